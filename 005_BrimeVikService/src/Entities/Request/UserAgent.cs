/*
 * Builds a user-agent string from the OS version, screen resolutions, desktop version and Revit
 * version. Each part is followed by a semicolon, and the result is cached for later calls.
 */
using System.Linq;
using System.Text;
using BrimeVik.Core;
using BrimeVik.Tools.OS;

namespace BrimeVik.Service.Entities.Request
{
    static class UserAgent
    {
        private static string Cache { get; set; }

        private static string DesktopVersion => SyvitixRuntime.CurrentRuntime.BrimeVikVersion;

        private static string OsVersion => WindownsRegistry.OsVersion;

        private static string RevitVersion => $"Revit{SyvitixRuntime.CurrentRuntime.RevitVersion}";

        private static string ScreenResolution => string.Join(",",
            from size in Machine.ScreenResolutions()
            select $"{size.Width}x{size.Height}");

        public static string GetUserAgent()
        {
            // The first non-blank result is kept for the process lifetime, so later resolution
            // changes are not picked up. Example shape:
            // osversion;1920x1080,1280x1024;desktopversion;Revit2019;
            if (string.IsNullOrWhiteSpace(Cache))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(OsVersion).Append(";");
                sb.Append(ScreenResolution).Append(";");
                sb.Append(DesktopVersion).Append(";");
                sb.Append(RevitVersion).Append(";");
                Cache = sb.ToString();
            }
            return Cache;
        }
    }
}
