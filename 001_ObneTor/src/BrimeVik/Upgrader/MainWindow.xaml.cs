/*
 * Replaces the files of an installed Revit add-in with those from a zip package, then repoints the
 * matching Revit .addin manifests at the new assembly. The window hides itself on load, reads the
 * versions and add-in details from the command line, and takes one of two paths: a local package
 * given as the sixth argument is applied at once, or the server is asked for the latest version
 * and, if that is newer, the package is downloaded and applied on a background task. Both paths
 * pass through UpdatePluginsFromZipFile, which unzips the package, copies and deletes files, and
 * then rewrites the manifests. The static fields set during load are shared with the background
 * task. Each outcome ends the process through Environment.Exit with an Errors code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Autodesk.RevitAddIns;
using BrimeVik.Tools.Utilities;
using ServiceInstallInfo = ObneTor.Service.InstallInfo;
using BrimeVik.Tools.Web;
using BrimeVik.Tools.OS;
using ObneTor;
using ObneTor.Service;

namespace BrimeVik.Upgrader {
  public partial class MainWindow {
    /// <summary>
    /// Result of one upgrade stage; callers copy fields from inner results into outer ones.
    /// </summary>
    public class AddonUpgradeResult {
      public string UpdateURL { get; set; }
      public string FailureInfo { get; set; }
      public List<string> UpdatedVersions { get; set; }
      public List<string> NonWritableFiles { get; set; }
      public List<string> WriteErrFiles { get; set; }
      public bool Success { get; set; }

      /// <summary>
      /// The lists start empty so callers can Add to them and read Count without null checks.
      /// </summary>
      public AddonUpgradeResult() {
        UpdatedVersions = new List<string>();
        NonWritableFiles = new List<string>();
        WriteErrFiles = new List<string>();
      }
    }

    public static string AddinId { get; private set; }
    public static string AddinFolder { get; private set; }

    /// <summary>
    /// Set only on the online path in AutoUpdateWin_Loaded and read by UpdatePlugins; stays null
    /// when a local package is used.
    /// </summary>
    public static PlatformInfo CURRENT_PLATFORM;
    public static PluginVersionInfo LATEST_VERSION_INFO;
    public static string PACKFILE = "";

    /// <summary>
    /// AddinId is set only when five or more arguments are given, so a shorter command line selects
    /// the browser mode for both the install root and the manifest matching.
    /// </summary>
    public static bool IsUpgradeFromSyvitixBrowser => AddinId == null;

    public MainWindow() { InitializeComponent(); }
    private void HandleException(Exception ex) {
    }

    private async void AutoUpdateWin_Loaded(object sender, RoutedEventArgs e) {
      // Hiding before any await keeps the window from showing while the progress bar is still
      // updated through its dispatcher.
      Hide();
      try {
        // Element 0 is the executable path, so the arguments are plugin version, Revit version,
        // then optional add-in id, add-in folder and package path.
        var args = Environment.GetCommandLineArgs();
        var pluginVersion = args[1];
        var revitVersion = args[2];
        if (args.Length >= 5) {
          AddinId = args[3];
          AddinFolder = args[4];
        }

        if (args.Length > 5) // 手动下载到本地升级
        {
          PACKFILE = args[5];
        } else {
          CURRENT_PLATFORM = new PlatformInfo("revit", revitVersion, pluginVersion);
          // The version check runs only without a local package, so a local package is applied
          // even if it is not newer.
          LATEST_VERSION_INFO = await Gateway.CheckVersion(CURRENT_PLATFORM);

          if (!Versions.IsNewer(LATEST_VERSION_INFO.versionNumber, pluginVersion))
            Environment.Exit((int)Errors.NotNeedRevit);
        }
      } catch (Exception) { Environment.Exit((int)Errors.Success); }

      // PACKFILE is still empty on the online path, and File.Exists returns false for it, so
      // control falls to the download branch.
      if (File.Exists(PACKFILE)) {
        try {
          String unzipFolder = AssemblyOperations.GetAssemblyPath + "\\UpdateFiles";
          AddonUpgradeResult upgradeResult;
          upgradeResult = UpdatePluginsFromZipFile(new AddonUpgradeResult(), unzipFolder, PACKFILE);
          if (upgradeResult.Success) {
            MessageBox.Show("升級成功");
            Environment.Exit((int)Errors.Success);
          } else {
            // UpdatedVersions is filled only by the manifest step, so a failure with no rewritten
            // manifest is reported with its own message and the NotFoundRevit code.
            if (upgradeResult.UpdatedVersions.Count == 0) {
              MessageBox.Show("无需升级或没安装软件");
              Environment.Exit((int)Errors.NotFoundRevit);
            } else {
              MessageBox.Show("升級失败，请重试");
              Environment.Exit((int)Errors.ReplaceFiles);
            }
          }
        } catch (Exception ex) {
          MessageBox.Show(ex.ToString(), "升级异常");
          Environment.Exit((int)Errors.RunError);
        }
      } else {
        if (CURRENT_PLATFORM == null && LATEST_VERSION_INFO == null) Environment.Exit((int)Errors.RunError);
        // The download and copying run off the UI thread; that is why progress updates go through
        // Dispatcher.Invoke.
        Task.Run(() => UpdatePlugins());
      }
    }

    private async Task UpdatePlugins() {
      try {
        // Waits up to about a minute for Revit to exit, since Revit can hold the add-in files
        // open.
        if (!IsRevitShutdown()) Environment.Exit((int)Errors.RunError);
        var curVersion = CURRENT_PLATFORM.PluginVersion;
        var remoteVersionInfo = LATEST_VERSION_INFO;
        var remoteVersion = remoteVersionInfo.versionNumber;
        String unzipFolder = AssemblyOperations.GetAssemblyPath + "\\UpdateFiles";
        if (string.IsNullOrWhiteSpace(LATEST_VERSION_INFO.versionNumber)) Environment.Exit((int)Errors.NotNeedRevit);
        if (Versions.IsNewer(LATEST_VERSION_INFO.versionNumber, CURRENT_PLATFORM.PluginVersion)) {
          // Process.Start returns without waiting, so Pre.exe and Post.exe may still be running
          // while files are replaced.
          RunPreExe(curVersion, AssemblyOperations.GetAssemblyPath, remoteVersion);
          var upgradeResult = UpdatePlugins(curVersion, unzipFolder, remoteVersionInfo);
          RunPostExe(curVersion, AssemblyOperations.GetAssemblyPath, remoteVersion);

          if (upgradeResult.Success) {
            var updatedVersions = string.Join(",", upgradeResult.UpdatedVersions);
            // Appended only on success, so the logged FailureInfo always carries this marker, even
            // when the list is empty.
            upgradeResult.FailureInfo += "|non writable files" + string.Join(",", upgradeResult.NonWritableFiles);
            if (!await WebLogUpgrade(updatedVersions, remoteVersion, upgradeResult.FailureInfo, upgradeResult.UpdateURL))
              Trace.TraceError("failed to send upgrade info");
          } else
            Environment.Exit((int)(upgradeResult.UpdatedVersions.Count == 0 ? Errors.NotFoundRevit : Errors.ReplaceFiles));
        }
      } catch (Exception ex) {
        Trace.TraceError("UpdatePlugins()" + ex.ToString());
        Environment.Exit((int)Errors.RunError);
      }
      Environment.Exit((int)Errors.Success);
    }

    /// <summary>
    /// Downloads the package to newVersion.zip beside this assembly and then applies it; the
    /// failure results returned here carry no UpdateURL.
    /// </summary>
    private AddonUpgradeResult UpdatePlugins(string localVersion, string unzippingFolder, PluginVersionInfo versionInfo) {
      var ur = new AddonUpgradeResult();
      var packagePath = AssemblyOperations.GetAssemblyPath + "\\newVersion.zip";
      try {
        Directory.CreateDirectory(unzippingFolder);
        // Removes a package left by an earlier run; File.Delete does not throw when the file is
        // absent.
        File.Delete(packagePath);
      } catch (Exception ex) {
        return new AddonUpgradeResult {
          FailureInfo = "create folder " + unzippingFolder + " failed or delete file " + packagePath + " failed - " + ex.ToString(),
          Success = false
        };
      }
      ur.UpdateURL = versionInfo.patcherUrl;
      if (!WebHtmlOperations.DownLoadNewVersion(versionInfo, packagePath))
        return new AddonUpgradeResult {
          FailureInfo = "failed to download " + versionInfo.patcherUrl + ", or failed save to " + packagePath,
          Success = false
        };

      return UpdatePluginsFromZipFile(ur, unzippingFolder, packagePath);
    }

    /// <summary>
    /// The package holds a FilesToUpdate folder, an optional Delete file with one path per line
    /// relative to the install root, and an optional Addin file.
    /// </summary>
    private AddonUpgradeResult UpdatePluginsFromZipFile(AddonUpgradeResult ur, string unzippingFolder, string zipFilePath) {
      if (!ZipUtil.UnZip(zipFilePath, unzippingFolder))
        return new AddonUpgradeResult {
          FailureInfo = "failed to unzip " + zipFilePath + " to folder " + unzippingFolder,
          Success = false
        };

      string[] filesToDelete = null;
      var toDeleteFile = Path.Combine(unzippingFolder, "Delete");
      if (File.Exists(toDeleteFile))
        filesToDelete = File.ReadAllLines(toDeleteFile);

      var installationPath =
        IsUpgradeFromSyvitixBrowser ? Path.GetDirectoryName(AssemblyOperations.GetAssemblyPath) : AssemblyOperations.GetAssemblyPath;
      var ret = UpdateFiles(Path.Combine(unzippingFolder, "FilesToUpdate"), installationPath, filesToDelete);
      ur.Success = ret.Success;
      ur.NonWritableFiles = ret.NonWritableFiles;
      ur.WriteErrFiles = ret.WriteErrFiles;
      ur.FailureInfo = ret.FailureInfo;
      var addinConfigFile = Path.Combine(unzippingFolder, "Addin");
      // Manifests are touched only after every file was copied, so a partial copy never points
      // Revit at a new assembly.
      if (ur.Success && File.Exists(addinConfigFile)) {
        var addinConfigResult = UpdateAddinConfig(addinConfigFile, installationPath);
        ur.Success = addinConfigResult.Success;
        ur.UpdatedVersions = addinConfigResult.UpdatedVersions;
        ur.FailureInfo += addinConfigResult.FailureInfo;
      }
      return ur;
    }

    /// <summary>
    /// The Addin file must hold exactly two lines: the assembly path relative to the install root,
    /// and the full class name.
    /// </summary>
    private AddonUpgradeResult UpdateAddinConfig(string addinConfigFile, string targetRootPath) {
      var upgradeResult = new AddonUpgradeResult();
      try {
        var content = File.ReadAllLines(addinConfigFile);
        if (content.Length == 2) {
          var newAddinAssembly = Path.Combine(targetRootPath, content[0]);
          if (File.Exists(newAddinAssembly)) {
            var addinFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
              + "\\Autodesk\\Revit\\AddIns\\";
            // Scans every .addin file under the all-users Revit AddIns folder, including version
            // subfolders.
            foreach (var addinConfig in Directory.GetFiles(addinFolder, "*.addin", SearchOption.AllDirectories)) {
              var updated = false;
              var addinConfigManifest = AddInManifestUtility.GetRevitAddInManifest(addinConfig);
              foreach (var application in addinConfigManifest.AddInApplications) {
                if (NeedUpdateAddin(application, newAddinAssembly, content[1], targetRootPath)) {
                  application.Assembly = newAddinAssembly;
                  application.FullClassName = content[1];
                  updated = true;
                }
              }
              if (updated) {
                try {
                  addinConfigManifest.Save();
                  // Records the name of the manifest's folder; for a manifest under AddIns\2020
                  // this is "2020".
                  upgradeResult.UpdatedVersions.Add(Path.GetFileName(Path.GetDirectoryName(addinConfig)));
                } catch {
                  // Each failed save overwrites the previous message, so only the last failure is
                  // kept.
                  upgradeResult.FailureInfo = $"|Addin config fail to save {addinConfig}";
                }
              }
            }
          } else {
            upgradeResult.FailureInfo = "|Addin config error: Assembly not exist";
          }
        } else {
          upgradeResult.FailureInfo = "|Addin config format error";
        }
      } catch {
        upgradeResult.FailureInfo = "|Addin config update error";
      }

      // Succeeds if at least one manifest was saved, or if no error was recorded; an empty scan
      // with no error also counts as success.
      upgradeResult.Success = (upgradeResult.UpdatedVersions.Count > 0) ? true
        : (upgradeResult.FailureInfo == null) ? true
        : false;

      return upgradeResult;
    }

    private bool NeedUpdateAddin(RevitAddInApplication application, string newAddinAssembly, string newFullClassName, string targetRootPath) {
      // Browser mode matches applications by a fixed class name whose assembly already lies under
      // the install root; otherwise it matches by add-in id, and only when the assembly or class
      // differs.
      if (IsUpgradeFromSyvitixBrowser)
        return (application.FullClassName == "SyvitixBrowser.RevitPlugin.App" && application.Assembly.StartsWith(targetRootPath));

      return (application.AddInId.ToString() == AddinId
        && (application.Assembly != newAddinAssembly || application.FullClassName != newFullClassName));
    }

    /// <summary>
    /// Checks are made for every file before anything changes: if any target cannot be written,
    /// nothing is copied or deleted.
    /// </summary>
    private AddonUpgradeResult UpdateFiles(string folderContainingFilesToUpdate, string targetRootPath, string[] filesToDelete) {
      var result = new AddonUpgradeResult();
      var installedVersions = result.UpdatedVersions;
      var toCopy = new List<Tuple<string, string>>();
      var toDelete = new List<string>();
      var unzippingFolder = folderContainingFilesToUpdate;
      var installPath = targetRootPath;

      var nonWriable = new List<string>();
      var filesCopyErr = new List<string>();
      var deleteErr = new List<string>();
      if (!Directory.Exists(installPath))
        return null;

      if (Directory.Exists(unzippingFolder)) {
        var updateFiles = Directory.GetFiles(unzippingFolder, "*", SearchOption.AllDirectories);
        foreach (var f in updateFiles) {
          // Only the file name is kept, so files from subfolders of the package all land directly
          // in the install root.
          var tFile = Path.Combine(installPath, Path.GetFileName(f));
          // don't update the same or older versions
          if (needUpdate(f, tFile)) {
            if (!writable(tFile)) {
              nonWriable.Add(tFile);
            } else {
              toCopy.Add(Tuple.Create(f, tFile));
            }
          }
        }
      }

      if (filesToDelete != null)
        foreach (var f in filesToDelete) {
          var tFile = Path.Combine(installPath, f);
          if (!writable(tFile)) {
            nonWriable.Add(tFile);
            continue;
          }

          if (File.Exists(tFile))
            toDelete.Add(tFile);
        }

      if (nonWriable.Count > 0) {
        result.NonWritableFiles.AddRange(nonWriable);
        result.Success = false;
      } else {
        m_progressBar.Dispatcher.Invoke(() => m_progressBar.Value = 0);
        var totalProgress = toCopy.Count + toDelete.Count;
        CopyFiles(toCopy, filesCopyErr, totalProgress);
        DeleteFiles(toDelete, deleteErr, totalProgress);
      }

      // Delete failures alone do not set Success to false; they appear in FailureInfo only when a
      // copy also failed.
      if (filesCopyErr.Count == 0) // all files updated, unless some were not writable
        result.Success = nonWriable.Count == 0;
      else {
        result.FailureInfo += "|files copyerror: " + string.Join(",", filesCopyErr) + "|files copyerror: " + string.Join(",", deleteErr);
        result.Success = false;
      }
      return result;
    }

    void CopyFiles(List<Tuple<string, string>> toCopy,  List<string> filesCopyErr, int totalProgress)
    {
      // A failed copy is recorded and the loop goes on, so one locked file does not stop the rest.
      for (var i = 0; i < toCopy.Count; i++) {
        var t = toCopy[i];
        try {
          File.Copy(t.Item1, t.Item2, true);
        } catch (Exception)
        {
          filesCopyErr.Add(t.Item2);
        }
        StepProgress(totalProgress, i + 1);
      }
    }

    void DeleteFiles(List<string> toDelete, List<string> deleteErr, int totalProgress)
    {
      // The step count restarts at 1 here, so the bar starts again from the low end during
      // deletion.
      for (var i = 0; i < toDelete.Count; i++) {
        var f = toDelete[i];
        try {
          File.Delete(f);
        } catch (Exception)
        {
          deleteErr.Add(f);
        }
        StepProgress(totalProgress, i + 1);
      }
    }

    void StepProgress(double totalProgress, double i)
    {
      // With 8 steps in total and the 3rd copy done, 3 / 8 * 100 gives 37.5.
      var progress = Math.Round(i / totalProgress * 100, 1);
      // Invoke blocks until the UI thread has applied the value, since this runs on the background
      // task.
      m_progressBar.Dispatcher.Invoke(() => m_progressBar.Value = progress);
      m_txtProgress.Dispatcher.Invoke(() => m_txtProgress.Text = progress.ToString() + "%");
    }

    private bool writable(string targetFile) {
      try {
        // A missing target counts as writable because copying can create it.
        if (!File.Exists(targetFile))
          return true;
        // OpenWrite opens without truncating, so the probe tests for locks and permissions without
        // changing the content.
        using (File.OpenWrite(targetFile)) { }
        return true;
      } catch (Exception) {
        return false;
      }
    }

    /// <summary>
    /// A missing target is always copied; when both files carry a FileVersion, the copy is made
    /// only if the source is strictly newer.
    /// </summary>
    private bool needUpdate(string srcFile, string desFile) {
      if (!File.Exists(desFile))
        return true;
      var srcV = FileVersionInfo.GetVersionInfo(srcFile);
      var desV = FileVersionInfo.GetVersionInfo(desFile);

      if (srcV?.FileVersion != null && desV?.FileVersion != null)
        return Versions.IsNewer(srcV.FileVersion, desV.FileVersion);

      // Files without version resources, such as data or config files, are always copied.
      if (srcV?.FileVersion == null && desV?.FileVersion == null)
        return true;
      // When only one side has a version, every file except uninstall.exe is copied.
      return (!"uninstall.exe".Equals(Path.GetFileName(srcFile), StringComparison.CurrentCultureIgnoreCase));
    }

    private static bool IsRevitShutdown() {
      var revitProcess = Process.GetProcessesByName("Revit");
      // Polls every 2 seconds while i runs 0, 2, ..., 60, at most 31 sleeps or about 62 seconds,
      // and stops early once no Revit process remains.
      for (int i = 0; (revitProcess.Count() >= 1 && i <= 60); i += 2) {
        Thread.Sleep(2000);
        revitProcess = Process.GetProcessesByName("Revit");
      }

      // A final check after the wait decides the result even if the loop ran out.
      revitProcess = Process.GetProcessesByName("Revit");
      if (revitProcess.Count() > 0)
        return false;
      return true;
    }

    /// <summary>
    /// Sends machine identifiers with the upgrade outcome to the install-info service and returns
    /// whether that write succeeded.
    /// </summary>
    private async Task<bool> WebLogUpgrade(string versions, string syvitixVersion, string wrongInfo, string upgradeUrl) {
      var info = new ServiceInstallInfo();
      info.CpuID = GetSystemInfo.GetCpuID();
      info.DiskID = GetSystemInfo.GetDiskID();
      var addresses = GetSystemInfo.GetMacAddresses();
      // Joins the addresses with commas; for A and B the seed gives ",A,B", and trimming leaves
      // "A,B". "<0>" is sent when there are none.
      info.mac = addresses.Any() ? addresses.Aggregate("", (ss, el) => ss + "," + el).TrimStart(',') : "<0>";
      info.MotherBoardID = GetSystemInfo.GetMotherBoardID();

      info.SystemName = GetSystemInfo.GetSystemName();
      info.SystemType = GetSystemInfo.GetSystemType();
      info.TotalPhysicalMemory = GetSystemInfo.GetTotalPhysicalMemory();
      info.UserName = GetSystemInfo.GetUserName();
      info.revitVersion = versions;
      info.version = syvitixVersion;
      info.installFrom = "fenrimexAutoUpdate";
      info.type = "upgrade";
      info.failedInfo = wrongInfo;
      info.upgradeUrl = upgradeUrl;
      return await InstallMeg.WriteInstallInfo(info);
    }

    /// <summary>
    /// Starts Pre.exe from the given folder, elevated through the runas verb and hidden, with the
    /// old version, the folder and the new version as arguments; a failed start is passed to
    /// HandleException.
    /// </summary>
    private void RunPreExe(string oldVersion, string folderPath, string newVersion) {
      var processInfo = new ProcessStartInfo();
      processInfo.UseShellExecute = true;
      processInfo.WorkingDirectory = Environment.CurrentDirectory;
      processInfo.Arguments = oldVersion + " " + folderPath + " " + newVersion;
      processInfo.FileName = folderPath + @"\Pre.exe";
      processInfo.WindowStyle = ProcessWindowStyle.Hidden;
      processInfo.Verb = "runas";
      try {
        Process.Start(processInfo);
      } catch (Exception ex) {
        HandleException(ex);
      }
    }

    /// <summary>
    /// Same as RunPreExe but starts Post.exe; it is called after the files and manifests have been
    /// processed.
    /// </summary>
    private void RunPostExe(string oldVersion, string folderPath, string newVersion) {
      var processInfo = new ProcessStartInfo();
      processInfo.UseShellExecute = true;
      processInfo.WorkingDirectory = Environment.CurrentDirectory;
      processInfo.Arguments = oldVersion + " " + folderPath + " " + newVersion;
      processInfo.FileName = folderPath + @"\Post.exe";
      processInfo.WindowStyle = ProcessWindowStyle.Hidden;
      processInfo.Verb = "runas";
      try {
        Process.Start(processInfo);
      } catch (Exception ex) {
        HandleException(ex);
      }
    }
  }

  /// <summary>Version numbers ("1.10.0") compared part by part; outside the window, so that it loads without WPF.</summary>
  public static class Versions {
    /// <summary>
    /// System.Version compares numerically, so "1.10.0" is newer than "1.9.3", and equal versions
    /// give false; input that Version cannot parse throws.
    /// </summary>
    public static bool IsNewer(string version, string than) => new Version(version) > new Version(than);
  }
}
