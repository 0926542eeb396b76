/*
 * Runs the SDK's static client calls against a local HTTP server started in this process and
 * seeded from a JSON data file beside the test binaries. The fixture picks a free loopback port,
 * starts the server, and repoints the gateway's global base URL and the file download base before
 * any test in the collection runs. Every class in the "ObneTor server" collection shares that one
 * fixture and the collection's tests do not run in parallel, because the base URL and the access
 * token are global. Tests that need an identity sign in themselves rather than relying on a token
 * left by another test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObneTor;
using ObneTor.Service;
using Xunit;

/// <summary>Starts the ObneTor server stand-in in this process on a free port and points the SDK at it.</summary>
public class ObneTorServerFixture : IDisposable
{
    /// <summary>
    /// Kept public so tests can build absolute URLs from its Prefix.
    /// </summary>
    public readonly ObneTorServer.Server Server;

    public ObneTorServerFixture()
    {
        // Binding to port 0 makes the OS choose a free port; the listener is stopped at once so
        // the server can bind the same number.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // The seed data is read relative to the test binaries' base directory, so the JSON must be
        // copied to the output under data/.
        Server = new ObneTorServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "obnetor-data.json"), port);
        Server.Start();
        // Prefix is joined to "api" and "files/" with no separator, so these addresses come out
        // right only when Prefix ends with a slash.
        Gateway.SetServerBaseURL(new Uri(Server.Prefix + "api"));
        // This static download base is process-wide: file paths such as "models/single-door.rfa"
        // in the tests are resolved against it.
        ObneTorEx.GBimUri = new Uri(Server.Prefix + "files/");
    }

    /// <summary>
    /// Runs once, after every test in the collection has finished.
    /// </summary>
    public void Dispose() { Server.Dispose(); }
}

/// <summary>The classes that talk to the one server stand-in (the gateway's address is global): run one at a time.</summary>
[CollectionDefinition("ObneTor server")]
public class ObneTorServerCollection : ICollectionFixture<ObneTorServerFixture> { }

[Collection("ObneTor server")]
public class ObneTorTests
{
    /// <summary>
    /// Held for its server Prefix, which the download test needs for an absolute URL.
    /// </summary>
    readonly ObneTorServerFixture fixture;
    public ObneTorTests(ObneTorServerFixture fixture) { this.fixture = fixture; }

    /// <summary>
    /// Logs in, stores the reply's "id" as the global access token and returns the reply's
    /// "userId". The token replaces whatever an earlier call set, and the returned id is what
    /// GetDownLoadUrl takes as the user.
    /// </summary>
    static async Task<string> SignIn(string email, string password)
    {
        // The anonymous object's property names become the body's "email" and "password" fields.
        var login = await PmUsers.login(new { email, password });
        Gateway.SetAccessToken(new AccessToken { id = login.Value<string>("id") });
        return (string)login["userId"];
    }

    [Fact]
    public async Task SignInAndAccount()
    {
        var captcha = await Captchas.build();
        // A fixed wrong guess must be refused: the check replies with "success" false.
        Assert.False((bool)(await Captchas.check((string)captcha["id"], "0000"))["success"]);
        // Clearing the token makes the next account call anonymous, which must throw.
        Gateway.SetAccessToken(null);
        await Assert.ThrowsAnyAsync<Exception>(() => PmUsers.getAccountInfo(null));
        await SignIn("alice@example.com", "alice123");
        Assert.Equal("Alice", (string)(await PmUsers.getAccountInfo(null))["name"]);
        // Company employees sign in through their own login call; its reply nests the employee's
        // company under "user".
        var employee = await PmCompanyEmployees.login(new PmCompanyEmployee { email = "carol@example.com", password = "carol123" });
        Assert.Equal("c1", (string)employee["user"]["companyInfoId"]);
    }

    [Fact]
    public async Task BrowseModelFilesAndDownload()
    {
        var alice = await SignIn("alice@example.com", "alice123");
        var where = new JObject { ["status"] = 4 };
        // The filter goes as a JSON string; the seed data holds three model files with status 4.
        Assert.Equal(3, await CRUDInterface<PmModelFile>.Count(where.ToString()));
        // Sorted by heatCount descending and cut to two rows, the status-4 files come back as m3
        // then m1, each with its tag relation filled in.
        var files = await CRUDInterface<PmModelFile>.Find(new JObject { ["where"] = where, ["order"] = "heatCount DESC", ["limit"] = 2, ["include"] = "tag" }.ToString());
        Assert.Equal(new[] { "m3", "m1" }, files.Select(f => f.id));
        Assert.Equal("2019", files[0].tag.name);
        // This call returns raw JSON text, deserialized here into the category tree; the filter's
        // key is "Where" with a capital letter.
        var tree = JsonConvert.DeserializeObject<PmCategory[]>(await PmCategories.getCatByMfFilter(new JObject { ["Where"] = where }.ToString()));
        Assert.Equal("Wooden doors", tree.Single(c => c.id == "cat1").children.Single().name);
        Assert.EndsWith("files/models/single-door.rfa", await ObneTorEx.GetDownLoadUrl("m1", alice));
        var bob = await SignIn("bob@example.com", "bob123");
        // A second account gets the IntegralNotEnough value back instead of a URL for m2.
        Assert.Equal(ObneTorEx.IntegralNotEnough, await ObneTorEx.GetDownLoadUrl("m2", bob));
    }

    [Fact]
    public async Task Companies()
    {
        await SignIn("alice@example.com", "alice123");
        Assert.Equal("Northwind Fixtures", (await CRUDInterface<PmCompany>.FindById("c1")).name);
        // The same company gives both orgs with the two flags false and only o1 with both true.
        Assert.Equal(new[] { "o1", "o2" }, (await PmCompanyOrgs.getByCompanyId("c1", false, false, null)).Select(o => o.id));
        Assert.Equal(new[] { "o1" }, (await PmCompanyOrgs.getByCompanyId("c1", true, true, null)).Select(o => o.id));
        Assert.Equal(new[] { "g1", "g2" }, (await PmCompanySuppliers.getGroups("c1")).Select(g => g.id));
        // The reply wraps its list in "data"; the filter's applierId picks company c1's
        // applications.
        var apply = (await PmCompanySuppliers.getSupplierApply(new { enable = true, status = 1, applierId = "c1" })).Value<JArray>("data");
        Assert.Equal("Contoso Glass", (string)apply.Single()["supplier"]["name"]);
        // The users of an org come back to the caller.
        Assert.Equal(new[] { "Carol", "Erin" }, (await PmCompanySuppliers.getUserByOrgId("o2")).Value<JArray>("data").Select(u => (string)u["name"]));
        Assert.Equal("Fire doors", (await PmCompanyModelTypes.getChildren("mt1")).Single().name);
    }

    [Fact]
    public async Task InstallReportAndVersionCheck()
    {
        // Install info is written without any sign-in.
        Assert.True(await InstallMeg.WriteInstallInfo(new InstallInfo { UserName = "tester" }));
        // The reply carries the newest version and echoes back the version number that was sent.
        var latest = await Gateway.CheckVersion(new PlatformInfo("revit", "2019", "2.3.0"));
        Assert.Equal("2.4.1", latest.versionNumber);
        Assert.Equal("2.3.0", latest.currentVersionNumber);
    }

    [Fact]
    public async Task FamilyTypesAndFileDownload()
    {
        // The path is relative to the files base; index 1 is the family's second type.
        var types = await ObneTorEx.GetRfaFamilyTypes("models/single-door.rfa");
        Assert.Equal("900", types[1].Parameters.Single(p => p.Name == "Width").DisplayValue);
        // A fresh GUID name keeps runs from reading each other's downloads.
        var local = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rfa");
        // Unlike GetRfaFamilyTypes, this download takes an absolute URL.
        Assert.True(await ObneTorEx.DownloadUrlFileTask(fixture.Server.Prefix + "files/models/double-door.rfa", local));
        Assert.Contains("type 1800 x 2100", File.ReadAllText(local));
        File.Delete(local);
        // A container's file comes back as its content, and upload goes to the named container.
        await SignIn("alice@example.com", "alice123");
        Assert.Contains("900 x 2100", await Containers.download("models", "single-door.json", null, null));
        // Upload with no file or options still returns a non-null reply.
        Assert.NotNull(await Containers.upload("models", null, null));
    }

    [Fact]
    public async Task RoutesQueriesAndFailures()
    {
        await SignIn("alice@example.com", "alice123");
        // ":id" is filled from the argument and "where" goes in the query; a null filter is left out.
        Assert.Equal(2, await PmCategories.countModelFiles("cat2", new JObject { ["status"] = 4 }.ToString()));
        // With no filter the same category gives three files, so one of them has another status.
        Assert.Equal(3, (await PmModelFiles.getForPmCategory("cat2")).Count);
        // A group's attribute is created and updated from the attribute's own fields.
        var attribute = await PmCategoryAttrGroups.createAttributes(new PmCategoryAttribute { name = "Width", unit = "mm" }, "ag1");
        Assert.Equal(new[] { "ag1", "mm" }, new[] { attribute.groupId, attribute.unit });
        // Only unit is set on the update; the reply shows the changed unit.
        Assert.Equal("cm", (await PmCategoryAttrGroups.updateByIdAttributes(new PmCategoryAttribute { unit = "cm" }, "ag1", attribute.id)).unit);
        // A missing record is a 404: FindById throws, Exists answers false, Find of a bad filter gives null.
        var missing = await Assert.ThrowsAnyAsync<Exception>(() => CRUDInterface<PmCompany>.FindById("nope"));
        Assert.Contains("Unknown", missing.Message);
        Assert.False(await CRUDInterface<PmCompany>.Exists("nope"));
        Assert.Null(await CRUDInterface<PmModelFile>.Find("{not json"));
        // With status handling on, the server's reply body rides in the inner exception.
        Gateway.RequestStatusCodeHandling(true);
        try
        {
            var failed = await Assert.ThrowsAnyAsync<Exception>(() => PmUsers.login(new { email = "alice@example.com", password = "no" }));
            // The inner exception's message is the raw JSON reply body, parsed here down to
            // error.message.
            Assert.Equal("login failed", (string)JObject.Parse(failed.InnerException.Message)["error"]["message"]);
        }
        finally { Gateway.RequestStatusCodeHandling(false); }
    }
}
