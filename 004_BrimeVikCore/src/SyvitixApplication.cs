/*
 * Holds runtime settings and paths shared across the process. SyvitixRuntime.Initialize must run
 * first: it sets CurrentRuntime with the host version and creates the log file in RuntimeFolder,
 * and ProgramFolder and TemporaryFolder read CurrentRuntime when they are first built. ProgramPath
 * comes from the registry install location and is where CopyFileToRuntimeFolder searches before
 * copying a file into the per-version folder under the temp path. SyvitixApplication only exposes
 * folder and service properties with private setters.
 */
using BrimeVik.Core.Folders;
using BrimeVik.Core.Interfaces;
using BrimeVik.Core.Utilities;
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.OS;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BrimeVik.Core
{
    public class SyvitixApplication
    {
        public ContentFolder ContentFolder { get; private set; }

        public ProgramFolder ProgramFolder { get; private set; }

        public TemporaryFolder TempFolder { get; private set; }

        public UsersFolder UsersFolder { get; private set; }

        public IApplicationService ApplicationService { get; private set; }

        public IPublicService PublicService { get; private set; }

        public IPrivateService PrivateService { get; private set; }

        public IUploadService UploadService { get; private set; }

        internal SyvitixApplication()
        {
        }
    }

    public class SyvitixRuntime
    {
        private string _brimeVikVersion;

        private string _logPath;

        private string _programPath;

        private string _runtimeFolder;

        public static SyvitixRuntime CurrentRuntime
        {
            get;
            private set;
        }

        public string BrimeVikVersion
        {
            get
            {
                return "1.0.6";
            }
        }

        public string LogPath
        {
            get
            {
                // Built once per instance from the current time in LogConfig's date format and the
                // process id; for example, process 1234 gives BrimeVikLog-[<time>]-[1234].log
                // inside RuntimeFolder.
                if (string.IsNullOrWhiteSpace(this._logPath))
                {
                    string now = DateTime.Now.ToString(LogConfig.Config.DateFormat);
                    int id = Process.GetCurrentProcess().Id;
                    this._logPath = Path.Combine(this.RuntimeFolder, string.Format("BrimeVikLog-[{0}]-[{1}].log", now, id));
                }
                return this._logPath;
            }
        }

        public string ProgramPath
        {
            get
            {
                // A blank registry value throws and is not cached, so every later read tries the
                // registry again.
                if (string.IsNullOrWhiteSpace(this._programPath))
                {
                    this._programPath = BrimeVik.Core.Utilities.RegistryManager.Manager.InstallLocation;
                    if (string.IsNullOrWhiteSpace(this._programPath))
                    {
                        throw new Exception("No registry key found! Please consider to reinstall the product");
                    }
                }
                return this._programPath;
            }
        }

        public int RevitVersion { get; private set; }

        public string RuntimeFolder
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this._runtimeFolder))
                {
                    // Resolves to <temp>\<company folder>\BrimeVik\1.0.6\Plugin, and the folder is
                    // created again on any read after it was deleted.
                    this._runtimeFolder = Path.Combine(new string[] { Path.GetTempPath(), "FENRIMEX", "BrimeVik", this.BrimeVikVersion, "Plugin" });
                }
                if (!Directory.Exists(this._runtimeFolder))
                {
                    Directory.CreateDirectory(this._runtimeFolder);
                }
                return this._runtimeFolder;
            }
        }

        static SyvitixRuntime()
        {
            // Runs once, on first use of SyvitixRuntime, and its result is discarded.
            SyvitixRuntime.EnableUnsafeHeaderParsing();
        }

        private SyvitixRuntime()
        {
        }

        public string CopyFileToRuntimeFolder(string fileName, bool ignoreOnFileNotFound = false)
        {
            // A rooted path is reduced to its file name for the runtime copy and for the
            // program-folder search below.
            string name = (Path.IsPathRooted(fileName) ? Path.GetFileName(fileName) : fileName);
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }
            FileInfo fileInfo = new FileInfo(Path.Combine(this.RuntimeFolder, name));
            // An existing copy is returned without comparing it to the source, so a changed source
            // file is not copied again while the copy exists.
            if (fileInfo.Exists)
            {
                return fileInfo.FullName;
            }
            // Searches ProgramPath and all its subfolders and takes the first match; if several
            // files share the name, which one is copied is not fixed here.
            FileInfo sourceFile = new DirectoryInfo(this.ProgramPath).EnumerateFiles(name, SearchOption.AllDirectories).FirstOrDefault<FileInfo>();
            if (sourceFile == null)
            {
                if (!ignoreOnFileNotFound)
                {
                    throw new FileNotFoundException("Fail to find dependency", fileName);
                }
                return string.Empty;
            }
            // Copies with overwrite on; for example, fileName C:\lib\a.dll is looked up as a.dll
            // and copied to <RuntimeFolder>\a.dll.
            return sourceFile.CopyTo(fileInfo.FullName, true).FullName;
        }

        public static bool EnableUnsafeHeaderParsing()
        {
            // Turns on the .NET useUnsafeHeaderParsing setting at run time by reflection. It finds
            // the internal SettingsSectionInternal type in SettingsSection's assembly, reads its
            // static Section instance and sets the private field to true. Any lookup that returns
            // null ends the method with false.
            Assembly assemblies = Assembly.GetAssembly(typeof(SettingsSection));
            if (assemblies == null)
            {
                return false;
            }
            Type type = assemblies.GetType("System.Net.Configuration.SettingsSectionInternal");
            if (type == null)
            {
                return false;
            }
            object obj = type.InvokeMember("Section", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[0]);
            if (obj == null)
            {
                return false;
            }
            FieldInfo field = type.GetField("useUnsafeHeaderParsing", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field == null)
            {
                return false;
            }
            field.SetValue(obj, true);
            return true;
        }

        public static void Initialize(int revitVersion)
        {
            // Replaces any earlier runtime. RuntimeFolder is created before LogConfig writes the
            // log file there.
            SyvitixRuntime.CurrentRuntime = new SyvitixRuntime()
            {
                RevitVersion = revitVersion
            };
            LogConfig.Config.CreateLogFile(SyvitixRuntime.CurrentRuntime.RuntimeFolder);
        }
    }
}
