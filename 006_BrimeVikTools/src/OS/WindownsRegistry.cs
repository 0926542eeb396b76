using Microsoft.Win32;

namespace BrimeVik.Tools.OS
{
    /// <summary>
    /// Class for simple operator wrapper APIs for Windows Registry.
    /// </summary>
	public class WindownsRegistry
	{
        /// <summary>
        /// Windows OS version.
        /// </summary>
        public static string OsVersion => RegistryHelper.GetRegistryData(Registry.LocalMachine,
            @"Software\Microsoft\Windows NT\CurrentVersion", "ProductName");
	}
}
