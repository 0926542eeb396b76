/*
 * Reads the API root and the files address from App.config, then runs one named demo job, or all
 * five in a fixed order, and prints what the SDK's calls return. Each job is awaited with Wait, so
 * a failure arrives wrapped in an AggregateException. Main catches it once, prints the inner
 * message and returns 1. All jobs share Gateway's static access token: SignIn stores it and later
 * calls carry it, which is why most jobs sign in again before their first protected call.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObneTor;
using ObneTor.Service;

namespace ObneTorExample
{
    /// <summary>
    /// Runs the SDK's jobs against the server named in App.config and prints what came back.
    /// Usage: ObneTorExample.exe [signin|browse|companies|install|ex|all]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The BASE_URL setter adds a missing final slash, so relative routes resolve beneath
            // the configured root and do not replace its last segment. A missing ApiUrl or
            // FilesUrl key makes new Uri throw here, before the try, so that failure never becomes
            // exit code 1.
            Gateway.SetServerBaseURL(new Uri(ConfigurationManager.AppSettings["ApiUrl"]));
            ObneTorEx.GBimUri = new Uri(ConfigurationManager.AppSettings["FilesUrl"]);
            // Only the first argument is read. A word that matches no job runs nothing and still
            // returns 0.
            var job = args.Length > 0 ? args[0] : "all";
            try
            {
                // All five checks sit in one try, so the first Wait that throws stops the
                // remaining jobs.
                if (job == "signin" || job == "all") SignInJob().Wait();
                if (job == "browse" || job == "all") BrowseJob().Wait();
                if (job == "companies" || job == "all") CompaniesJob().Wait();
                if (job == "install" || job == "all") InstallJob().Wait();
                if (job == "ex" || job == "all") ExJob().Wait();
                return 0;
            }
            catch (AggregateException e)
            {
                Console.WriteLine("failed: " + e.InnerException.Message);
                return 1;
            }
        }

        /// <summary>Signs in as a library user and keeps the token for the calls that follow.</summary>
        public static async Task<JObject> SignIn(string email, string password)
        {
            var result = await PmUsers.login(new { email, password });
            // Only the reply's id becomes the token, and Gateway sends it as the Authorization
            // header until the next SetAccessToken.
            Gateway.SetAccessToken(new AccessToken { id = result.Value<string>("id") });
            return result;
        }

        public static async Task SignInJob()
        {
            Console.WriteLine("== 1. sign-in and account");
            var captcha = await Captchas.build();
            Console.WriteLine("captcha {0}: {1} chars of image; check '0000' -> {2}", captcha["id"], ((string)captcha["image"]).Length,
                (await Captchas.check((string)captcha["id"], "0000"))["success"]);
            var login = await SignIn("alice@example.com", "alice123");
            // Substring(0, 8) throws if the token is shorter than eight characters, which ends the
            // job.
            Console.WriteLine("PmUsers.login: token {0}..., user {1}", login.Value<string>("id").Substring(0, 8), login["user"]["name"]);
            var account = await PmUsers.getAccountInfo(null);
            Console.WriteLine("getAccountInfo: {0}, {1} points, company {2}", account["name"], account["integral"], account["companyInfoId"]);
            // The employee login's reply is only printed and never passed to SetAccessToken, so
            // later calls still carry the token from SignIn above.
            var employee = await PmCompanyEmployees.login(new PmCompanyEmployee { email = "carol@example.com", password = "carol123" });
            Console.WriteLine("PmCompanyEmployees.login: {0} of company {1}", employee["user"]["name"], employee["user"]["companyInfoId"]);
            // With handling on, the wrong password makes Gateway throw an Exception whose message
            // is the status code and description. Its InnerException is a RestException built from
            // the reply body, and the catch prints both. The finally turns handling off, so later
            // jobs see the plain RestException.
            Gateway.RequestStatusCodeHandling(true);
            try { await PmUsers.login(new { email = "alice@example.com", password = "wrong" }); }
            catch (Exception e) { Console.WriteLine("wrong password: {0} {1}", e.Message, e.InnerException.Message); }
            finally { Gateway.RequestStatusCodeHandling(false); }
        }

        public static async Task BrowseJob()
        {
            Console.WriteLine("== 2. browse the model-file library");
            await SignIn("alice@example.com", "alice123");
            var where = new JObject { ["status"] = 4, ["online"] = 1 };
            // Count gets only the where part. Find also gets ordering by heatCount descending, the
            // related tag and a limit of 10 rows; tag can be null, hence the ?. read.
            var filter = new JObject { ["where"] = where, ["order"] = "heatCount DESC", ["include"] = "tag", ["limit"] = 10 };
            Console.WriteLine("Count(status 4, online): {0}", await CRUDInterface<PmModelFile>.Count(where.ToString()));
            foreach (var file in await CRUDInterface<PmModelFile>.Find(filter.ToString()))
                Console.WriteLine("  {0} {1,-16} heat {2} price {3} tag {4}", file.id, file.fileName, file.heatCount, file.integral, file.tag?.name);
            var doors = await PmCategories.getModelFiles("cat2", new JObject { ["where"] = where }.ToString());
            Console.WriteLine("model files in category cat2: {0}", string.Join(", ", doors.Select(f => f.fileName)));
            // getCatByMfFilter returns raw text, which is read here into categories. A category
            // whose children is null would make the inner Select throw.
            var tree = JsonConvert.DeserializeObject<PmCategory[]>(await PmCategories.getCatByMfFilter(new JObject { ["Where"] = where }.ToString()));
            Console.WriteLine("getCatByMfFilter: {0}", string.Join("; ", tree.Select(c => c.name + " [" + string.Join(", ", c.children.Select(s => s.name)) + "]")));
            // SignIn is repeated to get its reply's userId. The second SignIn replaces the stored
            // token, so each download link is requested under the account whose id is passed with
            // it.
            var login = await SignIn("alice@example.com", "alice123");
            Console.WriteLine("download m1 as alice: {0}", await ObneTorEx.GetDownLoadUrl("m1", (string)login["userId"]));
            login = await SignIn("bob@example.com", "bob123");
            Console.WriteLine("download m2 as bob: {0}", await ObneTorEx.GetDownLoadUrl("m2", (string)login["userId"]));
        }

        public static async Task CompaniesJob()
        {
            Console.WriteLine("== 3. companies");
            await SignIn("alice@example.com", "alice123");
            var company = await CRUDInterface<PmCompany>.FindById("c1");
            Console.WriteLine("FindById c1: {0} (status {1})", company.name, company.status);
            foreach (var org in await PmCompanyOrgs.getByCompanyId("c1", false, false, null))
                Console.WriteLine("  org {0} {1} parent {2}", org.id, org.name, org.parentId ?? "-");
            foreach (var group in await PmCompanySuppliers.getGroups("c1"))
                Console.WriteLine("  supplier group {0} {1} ({2})", group.id, group.name, group.count);
            foreach (JObject apply in (await PmCompanySuppliers.getSupplierApply(new { enable = true, status = 1, applierId = "c1" })).Value<JArray>("data"))
                Console.WriteLine("  supplier {0} in group {1}", apply["supplier"]["name"], apply["groupId"]);
            var types = await CRUDInterface<PmCompanyModelType>.Find(new JObject { ["where"] = new JObject { ["companyInfoId"] = "c1" } }.ToString());
            Console.WriteLine("company model types: {0}", string.Join(", ", types.Select(t => t.name)));
            Console.WriteLine("children of mt1: {0}", string.Join(", ", (await PmCompanyModelTypes.getChildren("mt1")).Select(t => t.name)));
        }

        public static async Task InstallJob()
        {
            Console.WriteLine("== 4. install report and version check");
            // This job has no SignIn, so the report and the version check go out with whatever
            // token an earlier job left, or with none when this job runs alone.
            var sent = await InstallMeg.WriteInstallInfo(new InstallInfo { UserName = Environment.UserName, SystemName = Environment.OSVersion.ToString(), revitVersion = "2019" });
            Console.WriteLine("WriteInstallInfo -> {0}", sent);
            // Gateway returns null for an empty reply body, and reading latest.versionNumber would
            // then throw inside the task.
            var latest = await Gateway.CheckVersion(new PlatformInfo("revit", "2019", "2.3.0"));
            Console.WriteLine("CheckVersion revit 2019 at 2.3.0: latest {0} ({1}) at {2}", latest.versionNumber, latest.versionDescription, latest.url);
        }

        public static async Task ExJob()
        {
            Console.WriteLine("== 5. ObneTorEx: family types and file download");
            // This call comes before the job's SignIn, so it runs under the token an earlier job
            // left, or none.
            foreach (var type in await ObneTorEx.GetRfaFamilyTypes("models/single-door.rfa"))
                Console.WriteLine("  type {0}: {1}", type.Name, string.Join(", ", type.Parameters.Select(p => p.Name + "=" + p.DisplayValue)));
            var login = await SignIn("alice@example.com", "alice123");
            var url = await ObneTorEx.GetDownLoadUrl("m3", (string)login["userId"]);
            var local = Path.Combine(Path.GetTempPath(), "casement-window.rfa");
            // Arguments are evaluated left to right, so the download is awaited before FileInfo
            // reads the size. If nothing was written at local, Length throws
            // FileNotFoundException.
            Console.WriteLine("downloaded {0} -> {1}: {2}, {3} bytes", url, local, await ObneTorEx.DownloadUrlFileTask(url, local), new FileInfo(local).Length);
        }
    }
}
