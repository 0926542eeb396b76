/*
 * Runs the BrimeVik core and tools against real files, a loopback HTTP server and the shared
 * singletons: logging, config reload and user configs, the REST client's cache, network detection,
 * aspect interceptors, machine identification, cargo manifests and default implementations. The
 * nested Endpoint serves both the REST test and the network test. The small nested classes either
 * reach into library state (ConfigCache) or supply controlled inputs (Fixed, Box, NotInBrimeVik).
 * Tests restore what they change in finally blocks where they can, such as the gateway URL and the
 * cache life span.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BrimeVik.Core.Aop;
using BrimeVik.Core.Config;
using BrimeVik.Core.DependencyInjection;
using BrimeVik.Core.Manifest;
using BrimeVik.Tools.Aop;
using BrimeVik.Tools.Aop.Definitions;
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.Network;
using BrimeVik.Tools.Network.Detectors;
using BrimeVik.Tools.OS;
using BrimeVik.Tools.Rest;
using BrimeVik.Tools.Rest.Cache;
using BrimeVikExample;
using ObneTor;
using Xunit;

/// <summary>These tests change process-wide state (log file, config.json, the gateway's URL): they run alone.</summary>
[CollectionDefinition("BrimeVik.Core", DisableParallelization = true)]
public class BrimeVikCoreCollection { }

[Collection("BrimeVik.Core")]
public class BrimeVikCoreTests
{
    /// <summary>A local endpoint: items/{id} as JSON counting hits, anything else as the NCSI text.</summary>
    class Endpoint : IDisposable
    {
        public readonly HttpListener Listener = new HttpListener();
        public int Hits;
        public string Url;
        public Endpoint()
        {
            // Binding to port 0 lets the OS choose a free port. The port number is read and the
            // probe stopped so the HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            Listener.Prefixes.Add(Url);
            Listener.Start();
            // Requests are answered one at a time on a background thread, so it never keeps the
            // test process alive. Once Listener.Close runs, GetContext throws and the empty catch
            // ends the loop.
            new Thread(() => { try { while (true) Answer(Listener.GetContext()); } catch (Exception) { } }) { IsBackground = true }.Start();
        }
        void Answer(HttpListenerContext c)
        {
            var id = c.Request.Url.Segments.Last();
            // For /items/5 the segment is "5" and the body is {"id":5,"hits":N}, where N counts
            // every item request so far. Any other path, such as ncsi.txt, gets the text the NCSI
            // detector compares against. Interlocked is used because the test thread reads Hits
            // while this thread writes it.
            var body = c.Request.Url.AbsolutePath.StartsWith("/items/") ? $"{{\"id\":{id},\"hits\":{Interlocked.Increment(ref Hits)}}}" : "Microsoft NCSI";
            var bytes = System.Text.Encoding.UTF8.GetBytes(body);
            c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }
        /// <summary>
        /// Closing also makes later requests to Url fail, which the network test relies on to see
        /// the connection lost.
        /// </summary>
        public void Dispose() { Listener.Close(); }
    }

    /// <summary>
    /// Lets a subclass reach ConfigBase's Configs so it can be emptied; after that, CreateOrRead
    /// builds a new object (the test checks NotSame).
    /// </summary>
    class ConfigCache : ConfigBase { ConfigCache() : base(null) { } public static void Clear() => Configs.Clear(); }

    /// <summary>
    /// A detector whose answer is fixed at construction, so the multi-detector rules can be checked
    /// without a network.
    /// </summary>
    class Fixed : NetworkDetector { readonly bool r; public Fixed(bool r) { this.r = r; } public override bool DetectNetwork() => r; }

    class UnregisteredAttribute : AopMethodAttribute { public UnregisteredAttribute() : base("Unregistered") { } }
    /// <summary>
    /// Size carries an aspect that no interceptor is registered for; the test expects the call to
    /// still return 4.
    /// </summary>
    [Aop] public class Box : ContextBoundObject { [Unregistered] public int Size() => 4; }

    public interface INotInBrimeVik { }
    /// <summary>
    /// The attribute sits on a type outside the BrimeVik assemblies, so CreateDefaultInstance must
    /// reject it.
    /// </summary>
    [DefaultImplementation(typeof(INotInBrimeVik))] public class NotInBrimeVik : INotInBrimeVik { }

    /// <summary>
    /// Every call makes a new folder named by a GUID, so tests never share files.
    /// </summary>
    static string Temp() { var d = Path.Combine(Path.GetTempPath(), "bvtests", Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

    [Fact]
    public void LoggerWritesAndBroadcastEntriesReachTheLogFile()
    {
        string heard = null;
        LogConfig.Config.CreateLogFile(Temp());
        LogBroadcaster.Broadcaster.LogGenerated += (s, e) => heard = e.Sender + ":" + e.Body;
        LogManager.Manager.GetLogger<BrimeVikCoreTests>().Error("written");
        LogBroadcaster.Broadcaster.Info("Some.Sender", "broadcast");
        string text;
        // FileShare.ReadWrite lets the file be read while the logger still holds it open for
        // writing.
        using (var r = new StreamReader(new FileStream(LogConfig.Config.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) text = r.ReadToEnd();
        // An entry reads level, sender, a third field and the body. That field is "Tests" for the
        // typed logger and empty for a broadcast.
        Assert.Contains("[Error] [BrimeVikCoreTests] [Tests] written", text);
        Assert.Contains("[Info] [Some.Sender] [] broadcast", text);
        Assert.Equal("Some.Sender:broadcast", heard);
    }

    [Fact]
    public void ConfMgrReloadSetsTheGatewayAndFallsBackToDefault()
    {
        var file = ConfMgr.Instance.GetConfPath();
        var before = Gateway.BASE_URL;
        var changes = 0;
        Constants.ConfChanged += mgr => changes++;
        try
        {
            // Only the second entry is active. So Name becomes "local", the gateway moves to its
            // URL and ConfChanged fires exactly once.
            File.WriteAllText(file, "[{\"IsActive\":false,\"Name\":\"off\"},{\"IsActive\":true,\"Name\":\"local\",\"PRIDEMEX_API_URL\":\"http://127.0.0.1:3999/api/\"}]");
            ConfMgr.Instance.ReloadConfig();
            Assert.Equal(("local", 1), (Constants.Name, changes));
            Assert.Equal(new Uri("http://127.0.0.1:3999/api/"), Gateway.BASE_URL);
            // The active entry sets no home URL, so that value falls back to Conf.Default's.
            Assert.Equal(Conf.Default.PRIDEMEX_HOME_URL, Constants.PRIDEMEX_HOME_URL);
            File.WriteAllText(file, "not json");
            // An unparsable file still yields the "production" conf. A deleted file (next lines)
            // yields an inactive one.
            Assert.Equal("production", new ConfMgr().GetActiveConf().Name);
            File.Delete(file);
            Assert.False(new ConfMgr().GetActiveConf().IsActive);
        }
        finally { File.Delete(file); Gateway.SetServerBaseURL(before); }
    }

    [Fact]
    public void UserConfigsAreSavedAndReadBack()
    {
        var records = UserRecordsConfig.CreateOrRead(true);
        records.WriteToFile();
        ConfigCache.Clear();
        var read = UserRecordsConfig.CreateOrRead();
        Assert.NotSame(records, read);
        // That is DateTime's default value in the universal sortable ("u") format.
        Assert.Equal("0001-01-01 00:00:00Z", read.CreateTime);
        var settings = UserSettingConfig.CreateOrRead(77);
        settings.ShowUploadProtocol = true;
        settings.Save();
        // The saved file does not name ShowUploadProtocol, yet reading user 77 back still gives
        // true.
        Assert.DoesNotContain("ShowUploadProtocol", File.ReadAllText(BrimeVik.Core.Folders.UsersFolder.Default.GetUserFolder(77).UserSettingFilePath));
        Assert.True(UserSettingConfig.CreateOrRead(77).ShowUploadProtocol);
    }

    [Fact]
    public void RestClientAnswersFromItsCacheUntilItExpires()
    {
        // Reflection reaches the cache sweeper's non-public LifeSpan so expiry can be shortened.
        // The finally block sets it back to 180000 ms (three minutes).
        var sweeper = typeof(CacheManager).GetProperty("Sweeper", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CacheManager.Manager);
        var lifeSpan = sweeper.GetType().GetProperty("LifeSpan", BindingFlags.NonPublic | BindingFlags.Instance);
        using (var endpoint = new Endpoint())
        {
            CacheManager.Manager.RegisterCacheType<ItemRequest>();
            var client = new RestClient(endpoint.Url);
            // Returns the server's hit counter as seen in the answer. When force is true, the call
            // bypasses the cache.
            Func<bool, int> hits = force => client.Invoke<Item>(new ItemRequest(5), new JsonHandler(), force).Hits;
            // Trace: the first call reaches the server (1). After 300 ms the cached answer is
            // still returned (1). A forced call reaches the server (2). With a 200 ms life span,
            // waiting 300 ms expires the entry, so the server is hit again (3).
            Assert.Equal(1, hits(false));
            Thread.Sleep(300);
            Assert.Equal(1, hits(false));
            Assert.Equal(2, hits(true));
            lifeSpan.SetValue(sweeper, 200);
            try { Thread.Sleep(300); Assert.Equal(3, hits(false)); }
            finally { lifeSpan.SetValue(sweeper, 3 * 60 * 1000); }
        }
        var status = ServiceStatus.Online;
        // Nothing listens on loopback port 1, so Invoke gives null and the status callback reports
        // ServerConnectionError.
        Assert.Null(new RestClient("http://127.0.0.1:1/", s => status = s).Invoke<Item>(new ItemRequest(6), new JsonHandler()));
        Assert.Equal(ServiceStatus.ServerConnectionError, status);
    }

    [Fact]
    public void IndicatorReportsNetworkRestoredThenLost()
    {
        var restored = new ManualResetEventSlim();
        var lost = new ManualResetEventSlim();
        // Waits for five Online work reports. The IsSet check matters because Signal on a
        // countdown already at zero throws InvalidOperationException.
        var online = new CountdownEvent(5);
        var endpoint = new Endpoint();
        // Each check, every 100 ms, fetches ncsi.txt from the endpoint and compares the answer
        // with the NCSI text.
        var indicator = new NetworkConnectivityIndicator { Detector = new NetworkRequestingDataDetector(endpoint.Url + "ncsi.txt", "Microsoft NCSI"), DetectionInterval = 100 };
        indicator.NetworkRestored += (s, e) => restored.Set();
        indicator.NetworkLost += (s, e) => lost.Set();
        indicator.IndicatorDoWork += (s, e) => { if (e.DetectionResult == NetworkStatus.Online && !online.IsSet) online.Signal(); };
        indicator.Start();
        Assert.True(restored.Wait(5000));
        Assert.True(online.Wait(5000));
        endpoint.Dispose();
        // After the endpoint closes, requests fail; the longer 15 s wait leaves room for the
        // indicator to report the loss.
        Assert.True(lost.Wait(15000));
        indicator.Stop();
    }

    [Fact]
    public void LogAspectGetsTheCallData()
    {
        AopHandler.RegisterInterceptor(new LogAttribute());
        AopHandler.RegisterInterceptor(new PerformanceAttribute());
        AopMethodDefinition logged = null;
        var times = 0;
        // Keeps the last AopMethodDefinition broadcast and counts the string bodies that start
        // with "Time:".
        LogBroadcaster.Broadcaster.LogGenerated += (s, e) => { logged = e.Body as AopMethodDefinition ?? logged; if ((e.Body as string)?.StartsWith("Time:") == true) times++; };
        var shelf = new Shelf();
        shelf.Put("door", 2);
        Assert.Equal(5, shelf.Put("window", 3));
        Assert.Equal("Put", logged.Name);
        // logged describes the last Put call: each parameter's name, declared type and passed
        // value.
        Assert.Equal(new[] { ("family", typeof(string), (object)"window"), ("count", typeof(int), 3) }, logged.Params.Select(p => (p.Name, p.ParamType, p.ParamValue)));
        // [Performance] times each call: its Before and After share the call's definition
        Assert.Equal(5, shelf.Count());
        Assert.Equal(5, shelf.Count());
        // Two Count calls give two "Time:" entries.
        Assert.Equal(2, times);
        // an aspect that no interceptor is registered for is skipped
        var box = new Box();
        Assert.Equal(4, box.Size());
    }

    [Fact]
    public void MultiDetectorNeedsOneHitOrAllHits()
    {
        var any = new NetworkMultiDetector();
        var all = new NetworkMultiDetector { HitOne = false };
        // HitOne is true by default. An empty detector list finds no network; once the list holds
        // one false and one true detector, one hit is enough.
        Assert.False(any.DetectNetwork());
        foreach (var d in new[] { any, all }) { d.InsertDetector(new Fixed(false)); d.InsertDetector(new Fixed(true)); }
        Assert.True(any.DetectNetwork());
        // With HitOne false, every inserted detector must hit.
        Assert.False(all.DetectNetwork());
    }

    [Fact]
    public void MachineIdentificationIsAStableHash()
    {
        var id = MachineIdentification.CalculateMachineIdentification();
        // The id is 32 lowercase hex characters, and SystemConfig stores the same value as
        // MachineCode.
        Assert.Matches("^[0-9a-f]{32}$", id);
        Assert.Equal(id, SystemConfig.CreateOrRead(true).MachineCode);
    }

    [Fact]
    public void ManifestsAreWrittenAndRead()
    {
        var dir = Temp();
        // SaveAs writes the manifest under ManifestName in the given folder; Read returns null
        // both for malformed JSON and for a missing file.
        new CargoManifest { Files = new[] { new CargoFile { FileName = "a.dll", Digest = "d1", FileType = CargoFileType.Plugin } } }.SaveAs(dir);
        var read = CargoManifest.Read(Path.Combine(dir, CargoManifest.ManifestName));
        Assert.Equal(("a.dll", CargoFileType.Plugin), (read.Files[0].FileName, read.Files[0].FileType));
        File.WriteAllText(Path.Combine(dir, "broken.json"), "{");
        Assert.Null(CargoManifest.Read(Path.Combine(dir, "broken.json")));
        Assert.Null(CargoManifest.Read(Path.Combine(dir, "missing.json")));
    }

    [Fact]
    public void DefaultImplementationsComeOnlyFromBrimeVikAssemblies()
    {
        // IGreeter's default implementation is found in the BrimeVikExample assembly.
        Assert.IsType<Greeter>(BrimeVikDependency.CreateDefaultInstance<IGreeter>());
        Assert.ThrowsAny<ArgumentException>(() => BrimeVikDependency.CreateDefaultInstance<INotInBrimeVik>());
    }
}
