namespace CommonHelper
{
    /// <summary>
    /// Finds the elements a solid meets.
    /// </summary>
    public class FindRefBySolid
    {
        /// <summary>A found element.</summary>
        public struct FindElementResult
        {
        }
    }
}
