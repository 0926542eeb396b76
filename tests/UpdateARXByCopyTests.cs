/*
 * Drives the ARX updater two ways and checks the files it leaves behind. The first way runs the
 * built UpdateARXByCopy.exe under Mono from a made install folder. FixedFolders moves the real
 * fixed output folders aside for that run and restores them afterwards. The second way calls
 * UpdateARXModule directly on temporary folders. Those tests pin two rules: the copy-time rule in
 * CopyNewFile, and UpdateARXModules stopping at the first missing source folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using UpdateARXByCopy;
using Xunit;

// The installers write to fixed folders (under Mono CommonApplicationData is /usr/share and ProgramFilesX86 is ""):
// tests that run them set those folders aside and put them back afterwards.
[CollectionDefinition("FixedFolders", DisableParallelization = true)]
public class FixedFoldersCollection { }

sealed class FixedFolders : IDisposable
{
    static readonly string[] Paths = { "/usr/share/Autodesk", "/Common Files" };
    /// <summary>
    /// A GUID in "N" format gives each instance its own empty folder, which Dispose deletes
    /// recursively.
    /// </summary>
    public readonly string Temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public FixedFolders()
    {
        // Moving rather than copying leaves each fixed path absent, so the run starts from nothing
        // while the real contents stay untouched.
        foreach (var p in Paths) if (Directory.Exists(p)) Directory.Move(p, p + ".testsaved");
        Directory.CreateDirectory(Temp);
    }

    public void Dispose()
    {
        foreach (var p in Paths)
        {
            // The run's output is deleted before the saved folder is moved back, because
            // Directory.Move needs the destination to be absent.
            if (Directory.Exists(p)) Directory.Delete(p, true);
            if (Directory.Exists(p + ".testsaved")) Directory.Move(p + ".testsaved", p);
        }
        Directory.Delete(Temp, true);
    }

    // Copies the program (with its .config, stand-ins and libkernel32.so) into folder and starts it there under Mono.
    public static string Run(string folder, string exe, string args = "", string home = null)
    {
        Directory.CreateDirectory(folder);
        var bin = AppDomain.CurrentDomain.BaseDirectory;
        // Overwrite is true so a second run into the same folder replaces the earlier copies
        // instead of throwing.
        foreach (var f in new[] { exe, exe + ".config", "RevitAddInUtility.dll", "libkernel32.so" })
            File.Copy(Path.Combine(bin, f), Path.Combine(folder, f), true);
        var psi = new ProcessStartInfo("mono", exe + " " + args) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        // MONO_IOMAP=all lets Mono map backslashes and resolve path case loosely in the child
        // process.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        if (home != null) psi.EnvironmentVariables["HOME"] = home;
        using (var p = Process.Start(psi))
        {
            // Stdout is read asynchronously while stderr is read to the end, so neither redirected
            // pipe can fill and block the child.
            var output = p.StandardOutput.ReadToEndAsync();
            var error = p.StandardError.ReadToEnd();
            // 60000 ms is a one-minute limit; a nonzero exit fails with the child's stderr as the
            // message.
            Assert.True(p.WaitForExit(60000), exe + " did not finish");
            Assert.True(p.ExitCode == 0, error);
            return output.Result;
        }
    }
}

[Collection("FixedFolders")]
public class UpdateARXByCopyTests
{
    const string Addins = "/usr/share/Autodesk/Revit/Addins/";
    const string Bundle = "/usr/share/Autodesk/ApplicationPlugins/RevitKM.bundle/";

    static void Write(string path, string text, DateTime? time = null)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        // The timestamp is set only when given, to make a bundle file older than its source.
        if (time != null) File.SetLastWriteTime(path, time.Value);
    }

    [Fact]
    public void UpdatesBundleManifestsAndTextures()
    {
        using (var fixedFolders = new FixedFolders())
        {
            var install = Path.Combine(fixedFolders.Temp, "install");
            foreach (var f in new[] { "CAD2010~2012_x64", "CAD2013~2014_x64", "CAD2015~2016_x64", "CAD2017~2019_x64", "Support" })
                Write(Path.Combine(install, f, "GLS.arx"), f);
            Write(Path.Combine(install, "PackageContents.xml"), "<PackageContents />");
            Write(Path.Combine(install, "Images/BrirodorMaterial/Brick.jpg"), "jpg");
            // An hour-old file already in the bundle must be overwritten by the newer source.
            Write(Bundle + "Contents/Windows/CAD2013~2014_x64/gls.arx", "old", DateTime.Now.AddHours(-1));
            Write(Addins + "2016/1BrirodorRevitKM.addin", "<RevitAddIns><AddIn Type=\"Application\"><Assembly>C:\\KM\\2016\\RevitKM.dll</Assembly>"
                + "<FullClassName>RevitKM.App</FullClassName></AddIn></RevitAddIns>");

            FixedFolders.Run(install, "UpdateARXByCopy.exe");

            Assert.Equal("CAD2010~2012_x64", File.ReadAllText(Bundle + "Contents/Windows/CAD2010~2012_x64/gls.arx"));
            Assert.Equal("CAD2013~2014_x64", File.ReadAllText(Bundle + "Contents/Windows/CAD2013~2014_x64/gls.arx"));
            Assert.Equal("CAD2017~2019_x64", File.ReadAllText(Bundle + "Contents/Windows/CAD2017~2019_x64/gls.arx"));
            Assert.Equal("Support", File.ReadAllText(Bundle + "Contents/windows/Support/gls.arx"));
            Assert.Equal("<PackageContents />", File.ReadAllText(Bundle + "PackageContents.xml"));
            foreach (var year in new[] { "2017", "2018", "2019" })
                Assert.Contains("<Assembly>" + install + "\\" + year + "\\RevitKM.dll</Assembly>", File.ReadAllText(Addins + year + "/1BrirodorRevitKM.addin"));
            Assert.Equal("jpg", File.ReadAllText("/Common Files/Autodesk Shared/Materials/Textures/BrirodorMaterial/brick.jpg"));
        }
    }

    [Fact]
    public void CopiesOnlyWhenSourceIsNewerByMoreThanThreeMinutes()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        var now = DateTime.Now;
        // The destination is stamped at now and the source at now+2 minutes, a gap of only 2
        // minutes.
        Write(Path.Combine(dir, "to.arx"), "old", now);
        Write(Path.Combine(dir, "from.arx"), "new", now.AddMinutes(2));
        var update = new UpdateARXModule();

        // A 2-minute gap still returns true, but the content stays "old" because no copy happens.
        Assert.True(update.CopyNewFile(Path.Combine(dir, "from.arx"), Path.Combine(dir, "to.arx")));
        Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "to.arx")));

        // At now+4 minutes the gap exceeds 3, so the file is copied and keeps the source's
        // timestamp.
        File.SetLastWriteTime(Path.Combine(dir, "from.arx"), now.AddMinutes(4));
        Assert.True(update.CopyNewFile(Path.Combine(dir, "from.arx"), Path.Combine(dir, "to.arx")));
        Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "to.arx")));
        Assert.Equal(now.AddMinutes(4), File.GetLastWriteTime(Path.Combine(dir, "to.arx")));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void MissingSourceFolderStopsTheUpdate()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // CAD2013~2014_x64 is left out, so only CAD2010~2012_x64 is expected to be copied.
        // CAD2015~2016_x64, Support and PackageContents.xml must not reach the bundle.
        Write(Path.Combine(dir, "install/CAD2010~2012_x64/GLS.arx"), "x");
        Write(Path.Combine(dir, "install/CAD2015~2016_x64/GLS.arx"), "x");
        Write(Path.Combine(dir, "install/Support/GLS.arx"), "x");
        Write(Path.Combine(dir, "install/PackageContents.xml"), "x");

        new UpdateARXModule().UpdateARXModules(Path.Combine(dir, "install"), Path.Combine(dir, "bundle"));

        Assert.True(File.Exists(Path.Combine(dir, "bundle/Contents/Windows/CAD2010~2012_x64/gls.arx")));
        Assert.False(Directory.Exists(Path.Combine(dir, "bundle/Contents/Windows/CAD2015~2016_x64")));
        Assert.False(File.Exists(Path.Combine(dir, "bundle/PackageContents.xml")));
        Directory.Delete(dir, true);
    }
}
