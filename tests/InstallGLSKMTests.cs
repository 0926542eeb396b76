/*
 * Tests an installer executable by laying out an install tree under a temporary folder, running
 * the executable with an action argument, and then checking the Revit add-in manifests, the copied
 * files and the AutoCAD loader entries in a registry folder under the test home. Install builds
 * the tree and gives each year a manifest that points at an old assembly path. Run puts the
 * certificate next to the executable, runs it, and then removes the certificate from two machine
 * stores, returning whether it was in both. The tests compare actions "2", "1" and "0". The
 * manifest folder is a fixed absolute path, so every test overwrites the same files, and the class
 * shares the FixedFolders collection.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Xunit;

// InstallGLSKM.exe run from install\Start as its users start it; HOME points Mono's registry at the test folder.
[Collection("FixedFolders")]
public class InstallGLSKMTests
{
    /// <summary>
    /// Written by Install and read by Assembly; each test rewrites the manifests for all six years
    /// here, so tests share this folder.
    /// </summary>
    const string Addins = "/usr/share/Autodesk/Revit/Addins/";
    /// <summary>
    /// Relative to the test home folder, which holds this registry tree.
    /// </summary>
    const string AutoCad = ".mono/registry/CurrentUser/software/autodesk/autocad/r18.0/acad-8001:804/";
    static readonly string[] Years = { "2014", "2015", "2016", "2017", "2018", "2019" };

    /// <summary>
    /// Builds the install folder and the loader folder, and returns the install path that Run and
    /// the asserts use.
    /// </summary>
    static string Install(FixedFolders f)
    {
        var install = Path.Combine(f.Temp, "install");
        Directory.CreateDirectory(Path.Combine(install, "config"));
        Directory.CreateDirectory(Path.Combine(install, "2016"));
        Directory.CreateDirectory(Path.Combine(f.Temp, "home", AutoCad));
        // The copy list names one file, GLS.dll, to go from \Support to \2016; the 2016 folder is
        // created above as its destination.
        File.WriteAllText(Path.Combine(install, "config", "plugins.cpy"),
            "[FileCopySetting]\r\nCount=1\r\nFromFolder=\\Support\r\nToFolder=\\2016\r\n[FileList]\r\n1=GLS.dll\r\n");
        Directory.CreateDirectory(Path.Combine(install, "Support"));
        File.WriteAllText(Path.Combine(install, "Support", "GLS.dll"), "dll");
        // Each year starts out pointing at C:\old, so a test can tell which years an action
        // rewrote.
        foreach (var year in Years)
        {
            Directory.CreateDirectory(Addins + year);
            File.WriteAllText(Addins + year + "/!BrirodorRevitKM.addin",
                "<RevitAddIns><AddIn Type=\"Application\"><Assembly>C:\\old\\RevitKM.dll</Assembly></AddIn></RevitAddIns>");
        }
        return install;
    }

    // Runs the installer; true if it imported the certificate into both machine stores (taken out again here).
    static bool Run(FixedFolders f, string install, string action)
    {
        var start = Path.Combine(install, "Start");
        Directory.CreateDirectory(start);
        // The certificate comes from data/019, two levels up from the test binaries folder.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../data/019/BRIRODORCert.cer"), Path.Combine(start, "BRIRODORCert.cer"));
        bool imported;
        try
        {
            FixedFolders.Run(start, "InstallGLSKM.exe", action, Path.Combine(f.Temp, "home"));
        }
        finally
        {
            // The non-short-circuit & runs both removals even when the first finds nothing; with
            // && the second store could be left holding the certificate.
            imported = RemoveCert(StoreName.Root, start) & RemoveCert(StoreName.TrustedPublisher, start);
        }
        return imported;
    }

    /// <summary>
    /// Returns true only if exactly one certificate with the file's thumbprint was in the store.
    /// The certificate is removed either way, so the machine stores end up as they began.
    /// </summary>
    static bool RemoveCert(StoreName name, string start)
    {
        var cert = new X509Certificate2(Path.Combine(start, "BRIRODORCert.cer"));
        var store = new X509Store(name, StoreLocation.LocalMachine);
        store.Open(OpenFlags.ReadWrite);
        var found = store.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false).Count == 1;
        store.Remove(cert);
        store.Close();
        return found;
    }

    static string Assembly(string year) => File.ReadAllText(Addins + year + "/!BrirodorRevitKM.addin");

    [Fact]
    public void InstallRepointsManifestsCopiesFilesAndRegistersCadLoader()
    {
        using (var f = new FixedFolders())
        {
            var install = Install(f);
            // Action "2" is expected to import the certificate into both stores.
            Assert.True(Run(f, install, "2"));

            // Action 2 rewrites 2016 to 2019, each to install\year\RevitKM.dll.
            foreach (var year in new[] { "2016", "2017", "2018", "2019" })
                Assert.Contains("<Assembly>" + install + "\\" + year + "\\RevitKM.dll</Assembly>", Assembly(year));
            Assert.Equal("dll", File.ReadAllText(Path.Combine(install, "2016", "GLS.dll")));
            var values = File.ReadAllText(Path.Combine(f.Temp, "home", AutoCad, "applications/glskm/values.xml"));
            Assert.Contains("RevitKM.bundle\\Contents\\Windows\\CAD2010~2012_x64\\fff.arx</value>", values);
        }
    }

    [Fact]
    public void ActionOneHandlesRevit2014And2015Only()
    {
        using (var f = new FixedFolders())
        {
            var install = Install(f);
            // The import result is ignored here; only the manifests are checked.
            Run(f, install, "1");

            Assert.Contains(install + "\\2014\\RevitKM.dll", Assembly("2014"));
            Assert.Contains(install + "\\2015\\RevitKM.dll", Assembly("2015"));
            // Years outside action 1 keep the path written by Install.
            foreach (var year in new[] { "2016", "2017", "2018", "2019" })
                Assert.Contains("C:\\old\\RevitKM.dll", Assembly(year));
        }
    }

    [Fact]
    public void UninstallDeletesCadLoaderAndCopiedFiles()
    {
        using (var f = new FixedFolders())
        {
            var install = Install(f);
            // The loader folder and the copied file are created first, so uninstall has something
            // to delete.
            Directory.CreateDirectory(Path.Combine(f.Temp, "home", AutoCad, "applications/glskm"));
            File.WriteAllText(Path.Combine(install, "2016", "GLS.dll"), "dll");
            Run(f, install, "0");

            Assert.False(Directory.Exists(Path.Combine(f.Temp, "home", AutoCad, "applications/glskm")));
            Assert.False(File.Exists(Path.Combine(install, "2016", "GLS.dll")));
            // Only the copy in 2016 is deleted; the source in Support stays.
            Assert.True(File.Exists(Path.Combine(install, "Support", "GLS.dll")));
        }
    }
}
