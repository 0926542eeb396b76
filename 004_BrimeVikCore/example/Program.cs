/*
 * Runs the chosen demo jobs of the BrimeVik libraries against a small HTTP endpoint that the
 * program hosts on loopback. Main starts the listener, hands it to Serve on a pool thread, and
 * then runs the jobs picked by the first argument in a fixed order. RestJob reads items from that
 * endpoint and uses the shared _hits counter to tell fresh replies from cached ones. NetworkJob
 * polls the endpoint's ncsi.txt path and then stops the listener, so in an "all" run it has to
 * come after RestJob. Every job prints what it saw to the console.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BrimeVik.Core;
using BrimeVik.Core.Aop;
using BrimeVik.Core.Config;
using BrimeVik.Core.DependencyInjection;
using BrimeVik.Core.Entities;
using BrimeVik.Core.Manifest;
using BrimeVik.Tools.Aop;
using BrimeVik.Tools.Aop.Definitions;
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.Network;
using BrimeVik.Tools.Network.Detectors;
using BrimeVik.Tools.OS;
using BrimeVik.Tools.Rest;
using BrimeVik.Tools.Rest.Cache;
using BrimeVik.Tools.Text;
using ObneTor;

namespace BrimeVikExample
{
    /// <summary>
    /// Runs the jobs of BrimeVik.Tools and BrimeVik.Core and prints what they did.
    /// Usage: BrimeVikExample.exe [log|config|rest|network|machine|manifest|di|aop|all]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Serve raises this with Interlocked because it runs on a pool thread; each item reply
        /// carries the new value, so equal counts mean no new request reached the endpoint.
        /// </summary>
        private static int _hits;

        public static int Main(string[] args)
        {
            // With no argument every job runs; an argument that matches no job runs none, and Main
            // still returns 0.
            var job = args.Length > 0 ? args[0] : "all";
            var port = ConfigurationManager.AppSettings["LocalPort"];
            var listener = new HttpListener { Prefixes = { $"http://127.0.0.1:{port}/" } };
            listener.Start();
            // Serving on a pool thread lets Main go on to the jobs; the loop in Serve ends once
            // NetworkJob stops the listener.
            ThreadPool.QueueUserWorkItem(_ => Serve(listener));
            SyvitixRuntime.Initialize(2019);
            if (job == "log" || job == "all") LogJob();
            if (job == "config" || job == "all") ConfigJob(ConfigurationManager.AppSettings["ApiUrl"]);
            if (job == "rest" || job == "all") RestJob($"http://127.0.0.1:{port}/");
            // NetworkJob gets the listener itself so it can stop it mid-run; since this stops the
            // endpoint RestJob reads, the order of these two lines matters.
            if (job == "network" || job == "all") NetworkJob(listener, $"http://127.0.0.1:{port}/ncsi.txt");
            if (job == "machine" || job == "all") MachineJob();
            if (job == "manifest" || job == "all") ManifestJob();
            // Greeter is the class marked DefaultImplementation for IGreeter, and its Greet text
            // is what this prints.
            if (job == "di" || job == "all") Console.WriteLine("== 7. dependency injection\n" + BrimeVikDependency.CreateDefaultInstance<IGreeter>().Greet());
            if (job == "aop" || job == "all") AopJob();
            return 0;
        }

        /// <summary>The local endpoint: items/{id} as JSON (counting the hits), ncsi.txt as text.</summary>
        private static void Serve(HttpListener listener)
        {
            // Stop makes IsListening false and the blocked GetContext throw; the catch below
            // swallows that, and this check then ends the loop.
            while (listener.IsListening)
            {
                // A failing request is swallowed so the serving thread keeps running.
                try
                {
                    var context = listener.GetContext();
                    var path = context.Request.Url.AbsolutePath;
                    // Only item paths count a hit; the last path segment becomes the id, so the
                    // third item request for /items/7 gets {"id":7,"name":"item 7","hits":3},
                    // while /ncsi.txt returns the fixed text that NetworkJob's detector expects.
                    var body = path == "/ncsi.txt" ? "Microsoft NCSI"
                        : $"{{\"id\":{path.Split('/').Last()},\"name\":\"item {path.Split('/').Last()}\",\"hits\":{Interlocked.Increment(ref _hits)}}}";
                    var bytes = Encoding.UTF8.GetBytes(body);
                    // The length is set before the body is written, so the reply goes out with a
                    // fixed length.
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception) { }
            }
        }

        private static void LogJob()
        {
            Console.WriteLine("== 1. logging");
            // In an "all" run this handler stays subscribed, so the entries made later by the
            // aspects in AopJob are printed by it as well.
            LogBroadcaster.Broadcaster.LogGenerated += (s, e) => Console.WriteLine($"broadcast: {e.LogType} from {e.Sender}: {e.Body}");
            LogManager.Manager.GetLogger<Item>().Info("a logger's entry");
            LogBroadcaster.Broadcaster.Error("a broadcast entry");
            // The log file is read through ReadShared, so the read works even if another handle
            // still has the file open for writing.
            Console.WriteLine($"log file {LogConfig.Config.LogFile}:\n" + ReadShared(LogConfig.Config.LogFile).Trim());
        }

        private static void ConfigJob(string apiUrl)
        {
            Console.WriteLine("== 2. configuration");
            // The handler prints the active configuration's name whenever ConfChanged fires, which
            // can happen on both reloads below.
            Constants.ConfChanged += mgr => Console.WriteLine("ConfChanged: active " + mgr.GetActiveConf().Name);
            var file = ConfMgr.Instance.GetConfPath();
            // The single entry is marked active and sets only the API URL, so the home URL printed
            // next keeps its default value.
            File.WriteAllText(file, "[{\"IsActive\":true,\"Name\":\"local\",\"PRIDEMEX_API_URL\":\"" + apiUrl + "\"}]");
            // Reloading is what makes Constants reflect the file just written; the delete and
            // second reload then show the values with no file at all.
            ConfMgr.Instance.ReloadConfig();
            Console.WriteLine($"{file}: {Constants.Name}, API {Constants.PRIDEMEX_API_URL}, home {Constants.PRIDEMEX_HOME_URL} (default); gateway {Gateway.BASE_URL}");
            File.Delete(file);
            ConfMgr.Instance.ReloadConfig();
            Console.WriteLine($"no file: {Constants.Name}, active {Constants.IsActive}");
            var records = UserRecordsConfig.CreateOrRead(true);
            records.WriteToFile();
            // Line breaks are removed so the whole file prints on one line.
            Console.WriteLine($"UserRecordsConfig {UsersFolder().UserRecordsFilePath}: {File.ReadAllText(UsersFolder().UserRecordsFilePath).Replace("\n", "").Replace("\r", "")}");
            var settings = UserSettingConfig.CreateOrRead(42);
            settings.ShowGuide = true;
            settings.Save();
            var path = UsersFolder().GetUserFolder(42).UserSettingFilePath;
            // Only the file's length is printed, because it is stored encoded; a fresh
            // CreateOrRead(42) then shows whether ShowGuide=true survived the save.
            Console.WriteLine($"UserSettingConfig {path}: {File.ReadAllText(path).Length} chars encoded; read back ShowGuide={UserSettingConfig.CreateOrRead(42).ShowGuide}");
        }

        private static void RestJob(string host)
        {
            Console.WriteLine("== 3. REST with cache");
            // Registering ItemRequest, whose attribute sets UsingCache, is what lets its replies
            // come from the cache.
            CacheManager.Manager.RegisterCacheType<ItemRequest>();
            var client = new RestClient(host, status => Console.WriteLine("status " + status));
            var first = client.Invoke<Item>(new ItemRequest(7), new JsonHandler());
            Thread.Sleep(300);
            // This request equals the first through ItemRequest.Equals, so a cached reply repeats
            // the first hit count: if the first shows 1, a cached second also shows 1.
            var second = client.Invoke<Item>(new ItemRequest(7), new JsonHandler());
            // The extra true argument marks this call as forced; a reply that really reaches the
            // endpoint shows a higher count, such as 2 after the example above.
            var forced = client.Invoke<Item>(new ItemRequest(7), new JsonHandler(), true);
            Console.WriteLine($"{first.Name}: hits {first.Hits}, again {second.Hits} (cache), forced {forced.Hits}");
            // This client points at port 9 on loopback; when Invoke yields null, the literal
            // "null" is printed instead.
            Console.WriteLine("missing server: " + (new RestClient("http://127.0.0.1:9/").Invoke<Item>(new ItemRequest(1), new JsonHandler())?.Name ?? "null"));
        }

        private static void NetworkJob(HttpListener listener, string url)
        {
            Console.WriteLine("== 4. network status");
            // The detector counts the endpoint as online when it can fetch this URL and gets the
            // same text that Serve writes for /ncsi.txt.
            var indicator = new NetworkConnectivityIndicator { Detector = new NetworkRequestingDataDetector(url, "Microsoft NCSI"), DetectionInterval = 200 };
            indicator.NetworkStatusChanged += (s, e) => Console.WriteLine("network " + e.CurrentNetworkStatus);
            var online = 0;
            indicator.IndicatorDoWork += (s, e) => { if (e.DetectionResult == NetworkStatus.Online) online++; };
            indicator.Start();
            Thread.Sleep(3000);
            Console.WriteLine($"{online} checks online, then the endpoint stops");
            // Once the listener is stopped, later checks can no longer get that text, and the wait
            // lets them run before the indicator is stopped.
            listener.Stop();
            Thread.Sleep(1500);
            indicator.Stop();
            Thread.Sleep(500);
        }

        private static void MachineJob()
        {
            Console.WriteLine("== 5. machine");
            Console.WriteLine("machine id " + MachineIdentification.CalculateMachineIdentification());
            Console.WriteLine("IPs " + string.Join(", ", GetSystemInfo.GetClientLocalIPv4AddressList()));
            Console.WriteLine($"memory {Machine.MemorySize(MemoryUnit.GigaByte):F1} GB, OS {Environment.OSVersion.VersionString}, CPU {GetSystemInfo.GetCpuID()}");
            Console.WriteLine("SystemConfig: " + JsonHelper.Helper.Serialize(SystemConfig.CreateOrRead(true)).Replace("\n", "").Replace("\r", ""));
        }

        private static void ManifestJob()
        {
            Console.WriteLine("== 6. manifests");
            var dir = Path.Combine(Path.GetTempPath(), "BrimeVikExample");
            // CreateDirectory does nothing when the folder already exists, so reruns reuse it.
            Directory.CreateDirectory(dir);
            new CargoManifest { Files = new[] { new CargoFile { FileName = "BrimeVik.Core.dll", Digest = "ab12", FileType = CargoFileType.Library } } }.SaveAs(dir);
            // The cargo manifest is read back through its own Read, while the BrimeVik manifest
            // below is read back with the general JSON deserializer.
            var cargo = CargoManifest.Read(Path.Combine(dir, CargoManifest.ManifestName));
            Console.WriteLine($"CargoManifest: {File.ReadAllText(Path.Combine(dir, CargoManifest.ManifestName))} -> {cargo.Files[0].FileName} {cargo.Files[0].FileType}");
            new BrimeVikManifest { Files = new[] { new BrimeVikFile { FileName = "BrimeVik.Tools.dll", Digest = "cd34" } } }.SaveAs(dir);
            var manifest = JsonHelper.Helper.DeserializeFromFile<BrimeVikManifest>(Path.Combine(dir, BrimeVikManifest.ManifestName));
            Console.WriteLine($"BrimeVikManifest: {manifest.Files.Count} file, {manifest.Files[0].FileName} {manifest.Files[0].Digest}");
        }

        private static void AopJob()
        {
            Console.WriteLine("== 8. aspects");
            AopHandler.RegisterInterceptor(new LogAttribute());
            AopHandler.RegisterInterceptor(new PerformanceAttribute());
            // Entries whose body is a method definition come from [Log], and text starting with
            // "Time:" comes from [Performance]; any other entry is ignored here.
            LogBroadcaster.Broadcaster.LogGenerated += (s, e) =>
            {
                if (e.Body is AopMethodDefinition call)
                    Console.WriteLine($"[Log] {call.Name}({string.Join(", ", call.Params.Select(p => $"{p.ParamType.Name} {p.Name} = {p.ParamValue}"))})");
                else if (e.Body is string text && text.StartsWith("Time:"))
                    Console.WriteLine("[Performance] " + text);
            };
            // Shelf is a ContextBoundObject marked [Aop], so its calls pass through the registered
            // interceptors.
            var shelf = new Shelf();
            shelf.Put("door", 2);
            // Put adds to the running total, so after "door" added 2 this returns 5; both Count
            // calls below then return 5.
            Console.WriteLine("Put returned " + shelf.Put("window", 3));
            Console.WriteLine("Count returned " + shelf.Count());
            Console.WriteLine("Count returned " + shelf.Count());
        }

        private static BrimeVik.Core.Folders.UsersFolder UsersFolder() => BrimeVik.Core.Folders.UsersFolder.Default;

        /// <summary>
        /// Opening with FileShare.ReadWrite lets the file be read while another handle writes to
        /// it.
        /// </summary>
        private static string ReadShared(string file)
        {
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }
    }

    /// <summary>
    /// Has the shape of the JSON that Serve writes for an item.
    /// </summary>
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Hits { get; set; }
    }

    /// <summary>
    /// The path template's {0} is filled from Id (path index 0), so ItemRequest(7) asks for items/7
    /// under the client's host.
    /// </summary>
    [RequestData("items/{0}", "GET", UsingCache = true)]
    public class ItemRequest : RequestData
    {
        [RequestDataProperty(RequestDataType = RequestDataType.Path, Index = 0)]
        public int Id { get; }

        public ItemRequest(int id) { Id = id; }

        /// <summary>
        /// Requests are equal when their Ids are equal, and the hash is the Id itself, so two
        /// separate ItemRequest(7) objects count as the same request.
        /// </summary>
        public override bool Equals(object obj) => obj is ItemRequest other && other.Id == Id;

        public override int GetHashCode() => Id;
    }

    public class JsonHandler : IResponseHandler
    {
        /// <summary>
        /// The content is cast to string, so this handler works only for replies that arrive as
        /// text.
        /// </summary>
        public T HandleResponse<T>(RequestData request, object content) => JsonHelper.Helper.Deserialize<T>((string)content);
    }

    /// <summary>A class whose calls pass through the aspects: Put is logged by [Log], Count timed by [Performance].</summary>
    [Aop]
    public class Shelf : ContextBoundObject
    {
        /// <summary>
        /// Put adds to this running total, and Count reads it.
        /// </summary>
        private int _count;

        [Log]
        public int Put(string family, int count) => _count += count;

        [Performance]
        public int Count() => _count;
    }

    public interface IGreeter
    {
        string Greet();
    }

    [DefaultImplementation(typeof(IGreeter))]
    public class Greeter : IGreeter
    {
        public string Greet() => "Greeter made by BrimeVikDependency for IGreeter";
    }
}
