/*
 * Collects a snapshot of the local machine into a DataContract for the service. The snapshot holds
 * installed Revit versions, screen resolutions, OS and bitness, desktop version, a machine code
 * and the add-ins detected for the running Revit version. VirtualUser calls Generate when it asks
 * the service for a new virtual user id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BrimeVik.Core;
using BrimeVik.Tools.OS;
using BrimeVik.Tools.Revit;
using Machine = BrimeVik.Tools.OS.Machine;

namespace BrimeVik.Service.Entities.Request
{
    [DataContract]
    public class MachineInformation
    {
        /// <summary>
        /// Sent under the wire name machineCompetings. It holds the add-ins found for the current
        /// Revit version.
        /// </summary>
        [DataMember(Name = "machineCompetings")]
        public IEnumerable<RevitAddinDetector.Addin> Addins { get; set; }

        [DataMember(Name = "appInfo")] public string[] AppInfo { get; set; }

        [DataMember(Name = "desktopVersion")]
        public string DesktopVersion { get; set; }

        [DataMember(Name = "machineCode")] public string MachineCode { get; set; }

        [DataMember(Name = "os")]
        public string Os { get; set; }

        [DataMember(Name = "resolution")] public string Resolution { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as MachineInformation;
            return other != null && Equals(other);
        }

        /// <summary>
        /// An empty or whitespace machineCode makes the method compute one from this machine. Any
        /// other value is kept unchanged.
        /// </summary>
        public static MachineInformation Generate(string machineCode = "")
        {
            var ri = RevitInstallationDetector.GetAllInstalledRevit();
            var sr = Machine.ScreenResolutions();
            // Resolution is a bracketed list of quoted sizes. For example, two screens of
            // 1920x1080 and 1280x1024 give ["1920x1080","1280x1024"]. AppInfo turns a detected
            // version 2019 into Revit2019. Os appends x64 or x32 depending on the operating
            // system's bitness.
            return new MachineInformation
            {
                AppInfo = ri.Select(v => $"Revit{v}").ToArray(),
                MachineCode = string.IsNullOrWhiteSpace(machineCode)? MachineIdentification.CalculateMachineIdentification(): machineCode,
                Resolution = $"[{string.Join(",", from size in sr select $"\"{size.Width}x{size.Height}\"")}]",
                DesktopVersion = SyvitixRuntime.CurrentRuntime.BrimeVikVersion,
                Addins = RevitAddinDetector.GetAllAddins(SyvitixRuntime.CurrentRuntime.RevitVersion.ToString()),
                Os = string.Format("{0} x{1}", WindownsRegistry.OsVersion, Environment.Is64BitOperatingSystem? 64: 32)
            };
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                var hashCode = (Resolution?.GetHashCode() ?? 0);
                // AppInfo and Addins contribute the hash of their reference, not of their
                // contents, so two arrays with equal items usually hash differently.
                hashCode = (hashCode*397) ^ (AppInfo?.GetHashCode() ?? 0);
                hashCode = (hashCode*397) ^ (DesktopVersion?.GetHashCode() ?? 0);
                hashCode = (hashCode*397) ^ (MachineCode?.GetHashCode() ?? 0);
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                hashCode = (hashCode*397) ^ (Os?.GetHashCode() ?? 0);
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                hashCode = (hashCode*397) ^ (Addins?.GetHashCode() ?? 0);
                return hashCode;
            }
        }

        protected bool Equals(MachineInformation other)
        {
            // Compares Resolution, AppInfo, DesktopVersion and MachineCode. AppInfo is compared by
            // array reference, so two separately generated instances match on it only when both
            // arrays are null.
            return string.Equals(Resolution, other.Resolution) && Equals(AppInfo, other.AppInfo) &&
                   string.Equals(DesktopVersion, other.DesktopVersion) && string.Equals(MachineCode, other.MachineCode);
        }
    }
}
