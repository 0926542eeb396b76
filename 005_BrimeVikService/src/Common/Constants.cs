/*
 * Holds the error code strings that ExceptionFactory matches against BrimeVikException attributes
 * to choose an exception type. It also holds the service host address.
 */
namespace BrimeVik.Service.Common
{
    static class Constants
    {
        internal const string SystemErrorCode = "system.error";
        internal const string AuthenticationFailedCode = "authentication.failed";
        internal const string InvalidDesktopVersionCode = "desktop.exception";
        internal const string RfaVersionNotFoundCode = "rfa.version.absent";
        internal const string GetDownloadUrlFailedCode = "get.download.url.excption";
        internal const string InvalidArgumentCode = "illegal.argument";
        internal const string RfaAlreadyExistsCode = "rfa.already.exist";
        internal const string Md5NotFoundCode = "md5.not.found";

        /// <summary>
        /// The initializer runs once, when the type is first used. It reads the BrimeVikServiceHost
        /// app setting and falls back to the local address when the key is absent. Code in this
        /// assembly can reassign the value later.
        /// </summary>
        public static string ServiceHost { get; internal set; } = System.Configuration.ConfigurationManager.AppSettings["BrimeVikServiceHost"] ?? "http://127.0.0.1:8090";
    }
}
