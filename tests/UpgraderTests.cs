using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrimeVik.Tools.Utilities;
using BrimeVik.Tools.Web;
using ObneTor;
using Xunit;

/// <summary>
/// BrimeVik.Upgrader's MainWindow is a WPF window, which Mono cannot load: these follow its two jobs
/// through the calls it makes (version check, download, unzip) on a made folder.
/// </summary>
[Collection("ObneTor server")]
public class UpgraderTests
{
    static readonly string Pack = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "files", "updates", "plugin-2.4.1.zip");

    static string NewFolder()
    {
        var dir = Path.Combine(Path.GetTempPath(), "upgrader-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public async Task UpgradeFromServerChecksDownloadsAndUnzips()
    {
        var latest = await Gateway.CheckVersion(new PlatformInfo("revit", "2019", "2.3.0"));
        var dir = NewFolder();
        var package = Path.Combine(dir, "newVersion.zip");
        Assert.True(WebHtmlOperations.DownLoadNewVersion(latest, package));
        Assert.False(WebHtmlOperations.DownLoadNewVersion(new PluginVersionInfo { patcherUrl = latest.url.Replace("2.4.1", "9.9.9") }, Path.Combine(dir, "x.zip")));
        Assert.True(ZipUtil.UnZip(package, Path.Combine(dir, "UpdateFiles")));
        Assert.True(File.Exists(Path.Combine(dir, "UpdateFiles", "FilesToUpdate", "SyvitixBrowser.RevitPlugin.dll")));
        Directory.Delete(dir, true);
    }

    /// <summary>The rule MainWindow upgrades by (the server's latest against the plugin, a file against the installed one).</summary>
    [Fact]
    public void NewerVersionIsComparedPartByPart()
    {
        // in an AppDomain of its own: the Upgrader's WPF types don't load under Mono, and BrimeVikDependency reads
        // every loaded BrimeVik assembly's types
        var domain = AppDomain.CreateDomain("BrimeVik.Upgrader", null, AppDomain.CurrentDomain.SetupInformation);
        try { domain.DoCallBack(CompareVersions); }
        finally { AppDomain.Unload(domain); }
    }

    static void CompareVersions()
    {
        Assert.True(BrimeVik.Upgrader.Versions.IsNewer("1.10.0", "1.9.5"));
        Assert.False(BrimeVik.Upgrader.Versions.IsNewer("1.9.5", "1.10.0"));
        Assert.False(BrimeVik.Upgrader.Versions.IsNewer("2.4.1", "2.4.1"));
    }

    [Fact]
    public void UpgradeFromPackUnzipsOverTheLastPack()
    {
        var dir = NewFolder();
        var unzip = Path.Combine(dir, "UpdateFiles");
        Directory.CreateDirectory(unzip);
        File.WriteAllText(Path.Combine(unzip, "Addin"), "stale");
        Assert.True(ZipUtil.UnZip(Pack, unzip));
        var addin = File.ReadAllLines(Path.Combine(unzip, "Addin"));
        Assert.Equal(new[] { "SyvitixBrowser.RevitPlugin.dll", "SyvitixBrowser.RevitPlugin.App" }, addin);
        Assert.Equal("SyvitixBrowser.Obsolete.dll", File.ReadAllLines(Path.Combine(unzip, "Delete")).Single());
        Assert.False(ZipUtil.UnZip(Path.Combine(dir, "missing.zip"), unzip));

        Directory.Delete(dir, true);
    }
}
