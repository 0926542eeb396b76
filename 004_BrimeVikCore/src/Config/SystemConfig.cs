/*
 * Machine and environment details (machine code, OS version string, app and runtime versions) are
 * kept as a config file under the users folder. Initialize gathers these values from the current
 * machine, and CreateOrRead passes loading or creating to ConfigBase.
 */
using BrimeVik.Core.Folders;
using BrimeVik.Core.Utilities;
using BrimeVik.Tools.OS;
using System;

namespace BrimeVik.Core.Config
{
    public class SystemConfig : ConfigBase
    {
        public string AppVersion { get; internal set; }

        public string FrameworkVersion { get; internal set; }

        public string HardwareInfo { get; internal set; }

        public string MachineCode { get; internal set; }

        public string OperatingSystem { get; internal set; }

        public SystemConfig(string configFilePath) : base(configFilePath) { }

        public static SystemConfig CreateOrRead(bool ignoreExistingFile = false)
        {
            return CreateOrRead<SystemConfig>(UsersFolder.Default.SystemConfigFilePath, ignoreExistingFile);
        }

        protected override void Initialize()
        {
            MachineCode = MachineIdentification.CalculateMachineIdentification();
            OperatingSystem = Environment.OSVersion.VersionString;
            AppVersion = RegistryManager.Manager.CurrentVersion;
            // ToString(4) gives all four parts, e.g. 4.0.30319.42000.
            FrameworkVersion = Environment.Version.ToString(4);
        }
    }
}
