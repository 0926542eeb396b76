namespace CommonHelper
{
    /// <summary>
    /// Section steels a support is made of.
    /// </summary>
    public static class HangerHelper
    {
        /// <summary>Channel steel (槽钢).</summary>
        public class C_steel
        {
        }

        /// <summary>Angle steel (角钢).</summary>
        public class L_steel
        {
        }
    }
}
