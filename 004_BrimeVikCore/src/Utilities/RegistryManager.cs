/*
 * Reads and writes string values under one fixed key through RegistryHelper. Each property maps to
 * a value of its own name, except CurrentVersion, which uses the value name Version.
 */
using System;
using Microsoft.Win32;
using BrimeVik.Tools.OS;

namespace BrimeVik.Core.Utilities
{
    /// <summary>
    /// Singleton over the per-machine key Software\FENRIMEX\BrimeVik under HKEY_LOCAL_MACHINE.
    /// </summary>
    public class RegistryManager
    {
        public static readonly RegistryManager Manager = new RegistryManager();

        public string CurrentVersion
        {
            get
            {
                return GetData("Version");
            }
            set
            {
                SetData("Version", value);
            }
        }

        public string IgnoreVersion
        {
            get
            {
                return GetData(nameof(IgnoreVersion));
            }
            set
            {
                SetData(nameof(IgnoreVersion), value);
            }
        }

        public string InstallLocation
        {
            get
            {
                // Has no setter. The value feeds SyvitixRuntime.ProgramPath, which throws when it
                // is blank.
                return GetData(nameof(InstallLocation));
            }
        }

        public string MachineCode
        {
            get
            {
                return GetData(nameof(MachineCode));
            }
            set
            {
                SetData(nameof(MachineCode), value);
            }
        }

        public string PublishTime
        {
            get
            {
                return GetData(nameof(PublishTime));
            }
            set
            {
                SetData(nameof(PublishTime), value);
            }
        }

        public string SessionId
        {
            get
            {
                return GetData(nameof(SessionId));
            }
            set
            {
                SetData(nameof(SessionId), value);
            }
        }

        private RegistryManager()
        {
        }

        private static string GetData(string key)
        {
            // Each get goes to the registry without caching, so the latest stored value is
            // returned.
            return RegistryHelper.GetRegistryData(Registry.LocalMachine, "Software\\FENRIMEX\\BrimeVik", key);
        }

        private static void SetData(string key, object data)
        {
            // Any value is stored as its ToString() text, and a null value is passed on as null.
            RegistryHelper.SetRegistryData(Registry.LocalMachine, "Software\\FENRIMEX\\BrimeVik", key, data?.ToString());
        }
    }
}
