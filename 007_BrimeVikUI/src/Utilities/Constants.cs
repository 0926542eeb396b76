namespace BrimeVik.UI.Utilities
{
    /// <summary>
    /// The UI's names for the service addresses: each reads Conf's PRIDEMEX_* value through
    /// BrimeVik.Core.Config.Constants, the one place they are set.
    /// </summary>
    public static class Constants
    {
        public static string BIMDB_API_URL
        {
            get { return Core.Config.Constants.PRIDEMEX_API_URL; }
        }

        public static string BIMDB_HOME_URL
        {
            get { return Core.Config.Constants.PRIDEMEX_HOME_URL; }
        }

        public static string GBIM_URL
        {
            get { return Core.Config.Constants.GBIM_URL; }
        }

        public static string PRIDEMEX_COMPANY_HOME_URL
        {
            get { return Core.Config.Constants.PRIDEMEX_COMPANY_HOME_URL; }
        }

        /// <summary>
        /// Thumbnails are file names served beside the families.
        /// </summary>
        public static string TELNOREN_URL
        {
            get { return Core.Config.Constants.GBIM_URL; }
        }
    }
}
