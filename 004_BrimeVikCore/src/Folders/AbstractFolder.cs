/*
 * Resolves and creates the on-disk folders the program uses, mostly through a static Default
 * instance of each AbstractFolder subclass. Each subclass constructor ends by calling Initialize,
 * which chooses the root path and then runs that subclass's CreateFolders, so the directories
 * exist as soon as the instance is built. Roots come from local application data (ContentFolder),
 * the registry install location through SyvitixRuntime (ProgramFolder), the temp path
 * (TemporaryFolder) and the Personal folder (UsersFolder), with one UserFolder per user id under
 * UsersFolder. Most properties only combine paths, but several ContentFolder properties also
 * create their directory on each read.
 */
using System.IO;
using System.Linq;

namespace BrimeVik.Core.Folders
{
    /// <summary>
    /// Subclasses supply GenerateDefaultRootPath and may override CreateFolders; neither one runs
    /// until a subclass calls Initialize.
    /// </summary>
    public abstract class AbstractFolder
    {
        public string RootPath { get; private set; }

        protected AbstractFolder(string rootPath = "")
        {
            this.RootPath = rootPath;
        }

        protected void CreateFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so one call
                // can build a whole chain.
                Directory.CreateDirectory(folder);
            }
        }

        protected virtual void CreateFolders()
        {
            // The base version creates only the root. Overrides that skip base.CreateFolders, as
            // TemporaryFolder does, get the root created as a parent of their subfolders.
            this.CreateFolder(this.RootPath);
        }

        protected abstract string GenerateDefaultRootPath();

        protected void Initialize(string rootPath = "")
        {
            // Chooses the root in this order: a non-blank argument, otherwise a non-blank RootPath
            // already set by the constructor, otherwise GenerateDefaultRootPath. The Default
            // instances pass empty strings, so they take the default. CreateFolders runs
            // afterwards, so it sees the final root.
            this.RootPath = (!string.IsNullOrWhiteSpace(rootPath) ? rootPath : (string.IsNullOrWhiteSpace(this.RootPath) ? this.GenerateDefaultRootPath() : this.RootPath));
            this.CreateFolders();
        }
    }

    /// <summary>
    /// Holds the fixed names that the folder classes combine with their roots.
    /// </summary>
    internal class Constants
    {
        internal static readonly string AllUserFolderName = "All Users";

        internal static readonly string CategoryDbName = "SpecialtyCategory.db";

        internal static readonly string CommonResourceFolder = "Resources";

        internal static readonly string FileInfoDbName = "FileInfo.db";

        internal static readonly string CompanyFolderName = "FENRIMEX";

        internal static readonly string FenrimexUserFolderName = "FENRIMEX Files";

        internal static readonly string AppFolderName = "BrimeVik";

        internal static readonly string InfoCenterDbName = "InfoCenter.db";

        internal static readonly string InfoCenterFolderName = "InfoCenter";

        internal static readonly string InstallerFolderName = "Installer";

        internal static readonly string ThemeFolderName = "Themes";

        internal static readonly string InstallLocationRegistryKeyx64 = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

        internal static readonly string InstallLocationRegistryKeyx86 = "Software\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

        internal static readonly string PluginFolderName = "Plugin";

        internal static readonly string ProgramName = "BrimeVik";

        internal static readonly string RevitFolderName = "Revit";

        internal static readonly string SystemConfigFileName = "System.guc";

        internal static readonly string ThumbnailFolderName = "Thumbnails";

        internal static readonly string UserRecordsFileName = "Registry.guc";

        internal static readonly string UserSettingFileName = "UserSetting.guc";

        internal static readonly string UserUploadRecordsFileName = "UserUploads.guc";
    }

    /// <summary>
    /// Roots at local application data plus CompanyFolderName and AppFolderName, and holds the
    /// Resources, InfoCenter, Thumbnails and Themes subfolders and two config file paths.
    /// </summary>
    public sealed class ContentFolder : AbstractFolder
    {
        public string CommonResourceFolder
        {
            get
            {
                // Each read checks for the folder and creates it if needed, so callers get an
                // existing directory even if it was deleted. InfoCenterFolder, ThumbnailFolder and
                // ThemeFoler do the same.
                string path = Path.Combine(new[] { this.RootPath, Constants.CommonResourceFolder });
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public string GuideConfigFile
        {
            get
            {
                // Only the path is built; the file is neither checked nor created, and the same
                // holds for ProtocolConfigFile.
                return Path.Combine(new[] { this.RootPath, "guide.config" });
            }
        }

        public string ProtocolConfigFile
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "protocol.config" });
            }
        }

        public string InfoCenterFolder
        {
            get
            {
                string path = Path.Combine(new[] { this.RootPath, Constants.InfoCenterFolderName });
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public string ThumbnailFolder
        {
            get
            {
                string path = Path.Combine(new[] { this.RootPath, Constants.ThumbnailFolderName });
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public string ThemeFoler
        {
            get
            {
                string path = Path.Combine(new[] { this.RootPath, Constants.ThemeFolderName });
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static ContentFolder Default { get; } = new ContentFolder("");

        private ContentFolder(string rootPath = "")
            : base(rootPath)
        {
            this.Initialize("");
        }
        
        public string BuildRfaFilePath(long rfaId, int revitVersion)
        {
            // For rfaId 42 and revitVersion 2020 the result is InfoCenterFolder\2020\42.rfa. Only
            // the version directory is created, not the file.
            string rfaFilePath = Path.Combine(new[] { this.InfoCenterFolder, revitVersion.ToString(), string.Format("{0}.rfa", rfaId) });
            string directoryName = Path.GetDirectoryName(rfaFilePath);
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            return rfaFilePath;
        }

        public string BuildRfaFilePath(int revitVersion, string rfaPath, string familyName)
        {
            // Unlike the other overload, this one starts at RootPath rather than InfoCenterFolder
            // and adds a folder named after rfaPath without its extension. For example, rfaPath
            // C:\x\Door.rfa, familyName Door-A and version 2020 give <root>\2020\Door\Door-A.rfa.
            string rfaFilePath = Path.Combine(new[] { this.RootPath, revitVersion.ToString(), Path.GetFileNameWithoutExtension(rfaPath), string.Concat(familyName, ".rfa") });
            string directoryName = Path.GetDirectoryName(rfaFilePath);
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            return rfaFilePath;
        }

        public string BuildThumbnailFilePath(string rfaId, string thumbnailPath)
        {
            return Path.Combine(new[] { this.ThumbnailFolder, rfaId, Path.GetFileName(thumbnailPath) });
        }

        public string GetRfaFile(long rfaId)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(this.InfoCenterFolder);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            // Searches only the top level of InfoCenterFolder, not its version subfolders, and
            // returns null when no <rfaId>.rfa is there.
            FileInfo fileInfo = directoryInfo.EnumerateFiles(string.Format("{0}.rfa", rfaId)).FirstOrDefault<FileInfo>();
            return fileInfo?.FullName;
        }

        public string GetThumbnail(long rfaId)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(this.ThumbnailFolder);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            // Looks for <rfaId>.png only at the top level of ThumbnailFolder and returns null when
            // it is absent.
            FileInfo fileInfo = directoryInfo.EnumerateFiles(string.Format("{0}.png", rfaId)).FirstOrDefault<FileInfo>();
            return fileInfo?.FullName;
        }

        protected override void CreateFolders()
        {
            // The InfoCenterFolder and ThumbnailFolder getters already create their directories,
            // so these CreateFolder calls find them present.
            base.CreateFolders();
            this.CreateFolder(this.InfoCenterFolder);
            this.CreateFolder(this.ThumbnailFolder);
        }
        protected override string GenerateDefaultRootPath()
        {
            return Path.Combine(new[] { System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Constants.CompanyFolderName, Constants.AppFolderName });
        }
    }

    /// <summary>
    /// Points at the install location. Its properties only build paths, and none of them checks
    /// that the target exists.
    /// </summary>
    public sealed class ProgramFolder : AbstractFolder
    {
        /// <summary>
        /// Built on first use of the type; it needs SyvitixRuntime.Initialize to have run already and
        /// throws if the registry holds no install location.
        /// </summary>
        public static ProgramFolder Default { get; } = new ProgramFolder();

        public string AddinConfig
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "AddinConfig.exe" });
            }
        }

        public string BackupFolder
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "Backups" });
            }
        }

        public string BinaryFolder
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "Bin" });
            }
        }

        public string Manifest
        {
            get
            {
                // Uses the same file name as BrimeVikManifest.ManifestName, written here as a
                // separate literal.
                return Path.Combine(new[] { this.RootPath, "manifest.json" });
            }
        }

        public string PluginFolder
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "Plugin" });
            }
        }

        public string RevitPluginFolder
        {
            get
            {
                return Path.Combine(new[] { this.PluginFolder, "Revit" });
            }
        }

        public string Upgrade
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "Upgrade.exe" });
            }
        }

        public string UpgradeFolder
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, "Upgrades" });
            }
        }

        private ProgramFolder()
            : base("")
        {
            this.Initialize("");
        }

        /// <summary>
        /// Left empty, so building Default creates no directories under the install location.
        /// </summary>
        protected override void CreateFolders()
        {
        }
        protected override string GenerateDefaultRootPath()
        {            
            return SyvitixRuntime.CurrentRuntime.ProgramPath;
        }
    }

    /// <summary>
    /// The constructor calls Initialize, so the default root under the temp path and its
    /// sub-folders are created on construction.
    /// </summary>
    public sealed class TemporaryFolder : AbstractFolder
    {
        private string InstallerFolder
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.InstallerFolderName });
            }
        }

        private string PluginFolder
        {
            get
            {
                // Includes SyvitixRuntime.CurrentRuntime.BrimeVikVersion, so
                // SyvitixRuntime.Initialize must run before TemporaryFolder is first used. The
                // path is the same folder as SyvitixRuntime.RuntimeFolder:
                // <temp>\<CompanyFolderName>\<AppFolderName>\1.0.6\Plugin.
                return Path.Combine(new[] { this.RootPath, SyvitixRuntime.CurrentRuntime.BrimeVikVersion, Constants.PluginFolderName });
            }
        }

        public static TemporaryFolder Default { get; } = new TemporaryFolder();

        private TemporaryFolder()
            : base("")
        {
            this.Initialize("");
        }

        public string GetInstallerFile(string versionNumber)
        {
            // For versionNumber 1.0.7 this gives InstallerFolder\1.0.7.exe; the file is not
            // checked.
            return Path.Combine(new[] { this.InstallerFolder, string.Concat(versionNumber, ".exe") });
        }

        public string GetRevitPluginFolder(string revitVersion)
        {
            // For revitVersion 2020 this gives PluginFolder\<RevitFolderName>\2020, which is not
            // created here.
            return Path.Combine(new[] { this.PluginFolder, Constants.RevitFolderName, revitVersion });
        }

        protected override void CreateFolders()
        {
            // Creating PluginFolder also creates the root and version folders above it, which
            // stands in for the skipped base.CreateFolders.
            this.CreateFolder(this.PluginFolder);
            this.CreateFolder(this.InstallerFolder);
        }
        protected override string GenerateDefaultRootPath()
        {
            return Path.Combine(new[] { Path.GetTempPath(), Constants.CompanyFolderName, Constants.AppFolderName });
        }
    }

    /// <summary>
    /// Represents one user's folder, &lt;UsersFolder root&gt;\&lt;userId&gt;. Only that directory
    /// is created; the database and record file paths are just built.
    /// </summary>
    public sealed class UserFolder : AbstractFolder
    {
        public string FileInfoDatabase
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.FileInfoDbName });
            }
        }

        public string InfoCenterDatabase
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.InfoCenterDbName });
            }
        }

        public string SpecialtyCategoryDatabase
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.CategoryDbName });
            }
        }

        public string UploadRecordsFilePath
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.UserUploadRecordsFileName });
            }
        }

        public long UserId { get; }

        public string UserSettingFilePath
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.UserSettingFileName });
            }
        }

        private string ParentFolder { get; }

        internal UserFolder(string parentFolder, long userId)
            : base("")
        {
            // ParentFolder and UserId must be set before Initialize, because
            // GenerateDefaultRootPath reads them. The base constructor already ran with an empty
            // root, so the default is used.
            this.ParentFolder = parentFolder;
            this.UserId = userId;
            base.Initialize("");
        }

        protected override string GenerateDefaultRootPath()
        {
            // For example, userId 1001 under parent D:\Docs\X gives D:\Docs\X\1001.
            return Path.Combine(this.ParentFolder, this.UserId.ToString());
        }
    }

    /// <summary>
    /// Roots under the Personal special folder and also creates the All Users subfolder that holds
    /// SystemConfigFilePath and UserRecordsFilePath.
    /// </summary>
    public sealed class UsersFolder : AbstractFolder
    {
        public static readonly UsersFolder Default = new UsersFolder("");

        public string SystemConfigFilePath
        {
            get
            {
                return Path.Combine(new[] { this.AllUserFolder, Constants.SystemConfigFileName });
            }
        }

        public string UserRecordsFilePath
        {
            get
            {
                return Path.Combine(new[] { this.AllUserFolder, Constants.UserRecordsFileName });
            }
        }

        private string AllUserFolder
        {
            get
            {
                return Path.Combine(new[] { this.RootPath, Constants.AllUserFolderName });
            }
        }

        private System.Collections.Generic.Dictionary<long, UserFolder> UserFolders { get; } = new System.Collections.Generic.Dictionary<long, UserFolder>();

        internal UsersFolder(string rootPath = "")
            : base(rootPath)
        {
            this.Initialize("");
        }

        public UserFolder GetUserFolder(long userId)
        {
            // Keeps one UserFolder per id in a plain Dictionary, so repeated calls return the same
            // instance and the directory is created only on the first request for an id.
            if (this.UserFolders.ContainsKey(userId))
            {
                return this.UserFolders[userId];
            }
            UserFolder userFolder = new UserFolder(this.RootPath, userId);
            this.UserFolders.Add(userId, userFolder);
            return userFolder;
        }

        protected override void CreateFolders()
        {
            base.CreateFolders();
            this.CreateFolder(this.AllUserFolder);
        }

        protected override string GenerateDefaultRootPath()
        {
            return Path.Combine(new[] { System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), Constants.FenrimexUserFolderName, Constants.AppFolderName });
        }
    }
}
