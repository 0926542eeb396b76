using System;
using System.Linq;
using BrimeVik.Core;
using BrimeVik.Core.Utilities;
using BrimeVik.Tools.OS;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request
{
    /// <summary>Generic request data offers offer same parameters all around</summary>
    public abstract class BaseRequestData : RequestData
    {
        /// <summary>Gets the client version and only returns once for performance requirement</summary>
        /// <value>The client version.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header, Alias = "Local-plugin-version")]
        public string DesktopVersion
        {
            get
            {
                // A failed registry read leaves the cache null, so the read is tried again on the
                // next access rather than caching the failure.
                if (_desktopVersion == null)
                {
                    try
                    {
                        // The registry lookup can throw; the catch keeps header building from
                        // failing and sends a null version instead.
                        _desktopVersion = RegistryManager.Manager.CurrentVersion;
                    }
                    catch (Exception)
                    {
                        // Storing null keeps the cache empty, which makes the next access try the
                        // lookup again.
                        _desktopVersion = null;
                    }
                }

                return _desktopVersion;
            }
        }

        /// <summary>Gets the machine code and only returns once for performance requirement</summary>
        /// <value>The machine code.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header, Alias = "Local-machine-code")]
        public string MachineCode => _machineCode ?? (_machineCode = MachineIdentification.CalculateMachineIdentification());

        /// <summary>Gets the operating system and only returns once for performance requirement</summary>
        /// <value>The os version.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header, Alias = "Local-os")]
        public string OsVersion => _osVersion ?? (_osVersion = WindownsRegistry.OsVersion);

        /// <summary>Gets the client application version and only returns once for performance requirement</summary>
        /// <value>The application version.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header, Alias = "Local-host-version")]
        public string RevitApplicationVersion
        {
            get
            {
                if (_revitApplicationVersion == null)
                {
                    try
                    {
                        // This yields "Revit" plus the runtime's RevitVersion, e.g. "Revit2019"
                        // when RevitVersion is 2019.
                        _revitApplicationVersion = $"Revit{SyvitixRuntime.CurrentRuntime.RevitVersion}";
                    }
                    catch (Exception)
                    {
                        // If the runtime is unavailable, the header stays null and the next access
                        // tries again.
                        _revitApplicationVersion = null;
                    }
                }

                return _revitApplicationVersion;
            }
        }

        /// <summary>Gets the desktop's screen resolutions and only returns once for performance requirement</summary>
        /// <value>The screen resolution.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header, Alias = "Local-resolution")]
        public string ScreenResolution
        {
            get
            {
                // The static field is copied to a local, so a concurrent write cannot change what
                // this call returns.
                var value = _screenResolutions;

                if (value == null)
                {
                    // Each screen becomes "WxH", joined by commas, e.g. "1920x1080,1280x1024";
                    // with no screens the result is "", which is cached.
                    value = string.Join(",", Machine.ScreenResolutions()
                                                    .Select(size => $"{size.Width}x{size.Height}"));
                    _screenResolutions = value;
                }

                return value;
            }
        }

        /// <summary>Caches the client version as HEADER property</summary>
        private static string _desktopVersion;

        /// <summary>Caches the machine code as HEADER property</summary>
        private static string _machineCode;

        /// <summary>Caches the OS version as HEADER property</summary>
        private static string _osVersion;

        /// <summary>Caches the Revit version as HEADER property</summary>
        private static string _revitApplicationVersion;

        /// <summary>Caches the screen resolutions as HEADER property</summary>
        private static string _screenResolutions;
    }
}
