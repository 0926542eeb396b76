namespace CommonHelper
{
    /// <summary>
    /// A user's own database (catalogue) values for a support.
    /// </summary>
    public class DBData
    {
    }
}
