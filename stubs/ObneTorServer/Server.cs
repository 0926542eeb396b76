// Stand-in for the ObneTor REST server: the HTTP routes the SDK calls, served on 127.0.0.1 by HttpListener.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTorServer
{
    /// <summary>A reply with a status other than 200, sent as {"error": {statusCode, message}}.</summary>
    public class HttpError : Exception
    {
        public int Status;
        public HttpError(int status, string message) : base(message) { Status = status; }
    }

    /// <summary>
    /// The API lives under /api/ (generic find, count, findOne, create, update, delete and relation
    /// routes for every collection, plus the models' own remote methods); the data folder's files/
    /// are served under /files/. Calls other than sign-in, captcha, version check and install
    /// report need the token that sign-in issued, in the Authorization header.
    /// </summary>
    public class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Store store;
        readonly string filesDir;
        readonly Dictionary<string, JObject> tokens = new Dictionary<string, JObject>();
        readonly Dictionary<string, string> captchas = new Dictionary<string, string>();
        readonly Random random = new Random();
        public readonly string Prefix;

        public Server(string dataFile, int port)
        {
            store = new Store(JObject.Parse(File.ReadAllText(dataFile)));
            filesDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "files");
            Prefix = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Prefix);
            // a company's logos are files under files/: they are given as this server's addresses
            foreach (var logo in store.Get("PmCompanies").SelectMany(c => c.Properties()).Where(p => p.Name == "logoImg" || p.Name.StartsWith("tailorLog")).ToList())
                logo.Value = Prefix + "files/" + (string)logo.Value;
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { listener.Close(); }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            int status = 200;
            string reply;
            string path = req.Url.AbsolutePath.Trim('/');
            try
            {
                if (path.StartsWith("files/") && req.HttpMethod == "GET")
                {
                    ServeFile(ctx, Uri.UnescapeDataString(path.Substring(6)));
                    return;
                }
                var parts = path.Split('/');
                if (parts.Length == 5 && parts[1] == "containers" && parts[3] == "download" && req.HttpMethod == "GET")
                {
                    ServeFile(ctx, Uri.UnescapeDataString(parts[2]) + "/" + Uri.UnescapeDataString(parts[4]));
                    return;
                }
                if (!path.StartsWith("api/")) throw new HttpError(404, "Unknown path " + path);
                string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
                JToken result;
                lock (store)
                    result = Route(req.HttpMethod, path.Substring(4).Split('/').Select(Uri.UnescapeDataString).ToArray(), req, body);
                if (result == null) status = 204;
                reply = result == null ? "" : result.ToString(Formatting.None);
            }
            catch (HttpError e)
            {
                status = e.Status;
                reply = e.Message.StartsWith("{") ? e.Message : new JObject { ["error"] = new JObject { ["statusCode"] = status, ["name"] = "Error", ["message"] = e.Message } }.ToString(Formatting.None);
            }
            catch (Exception e)
            {
                status = e is JsonException || e is FormatException ? 400 : 500;
                reply = new JObject { ["error"] = new JObject { ["statusCode"] = status, ["message"] = e.Message } }.ToString(Formatting.None);
            }
            Console.WriteLine("{0} {1} -> {2}", req.HttpMethod, req.Url.PathAndQuery, status);
            var bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            if (req.HttpMethod != "HEAD" && status != 204) ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        void ServeFile(HttpListenerContext ctx, string relative)
        {
            var full = Path.GetFullPath(Path.Combine(filesDir, relative));
            if (!full.StartsWith(filesDir) || !File.Exists(full))
            {
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
                return;
            }
            var bytes = File.ReadAllBytes(full);
            ctx.Response.ContentType = full.EndsWith(".json") ? "application/json; charset=utf-8" : "application/octet-stream";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
            Console.WriteLine("GET /files/{0} -> 200", relative);
        }

        static JObject ParseJson(string text) { return string.IsNullOrWhiteSpace(text) ? null : JObject.Parse(text); }

        static JObject Wrap(string name, JToken value) { return new JObject { [name] = value }; }

        JObject User(HttpListenerRequest req)
        {
            var token = req.Headers["Authorization"] ?? req.QueryString["access_token"];
            JObject session;
            if (token == null || !tokens.TryGetValue(token, out session))
                throw new HttpError(401, "Authorization Required");
            return store.FindById((string)session["model"], (string)session["userId"]);
        }

        JToken Route(string verb, string[] s, HttpListenerRequest req, string body)
        {
            var q = req.QueryString;
            string model = s[0], action = s.Length > 1 ? s[1] : null;
            switch (verb + " " + model + "/" + action)
            {
                case "POST PmUsers/login":
                case "POST PmCompanyEmployees/login": return Login(model, ParseJson(body));
                case "POST Captchas/build": return Wrap("captcha", NewCaptcha(null));
                case "GET Captchas/get":
                    if (!captchas.ContainsKey(q["id"] ?? "")) throw new HttpError(404, "captcha not found");
                    return Wrap("captcha", CaptchaImage(q["id"]));
                case "POST Captchas/rebuild": return Wrap("captcha", NewCaptcha(q["captchaId"]));
                case "POST Captchas/check":
                    string code;
                    bool ok = captchas.TryGetValue(q["captchaId"] ?? "", out code) && code.Equals(q["captchaInput"], StringComparison.OrdinalIgnoreCase);
                    if (ok) captchas.Remove(q["captchaId"]);
                    return Wrap("result", new JObject { ["success"] = ok });
                case "POST PmPluginVersions/checkVersion": return CheckVersion(ParseJson(body));
                case "POST PmPluginCounts/": return store.Insert("PmPluginCounts", ParseJson(body));
            }
            var user = User(req);
            switch (verb + " " + model + "/" + action)
            {
                case "POST PmUsers/logout":
                case "POST PmCompanyEmployees/logout":
                    tokens.Remove(req.Headers["Authorization"] ?? q["access_token"]);
                    return null;
                case "GET PmUsers/getAccountInfo":
                case "GET PmCompanyEmployees/getAccountInfo": return Public(user);
                case "POST PmModelFiles/download": return Download(user, ParseJson(body));
                case "POST PmCategories/getCatByMfFilter": return CategoriesOfModelFiles(ParseJson(q["filter"]));
                case "GET PmCompanyOrgs/getByCompanyId": return CompanyOrgs(s[2], s[3] == "true", s[4] == "true");
                case "GET PmCompanySuppliers/getGroups":
                    return new JArray(store.Get("PmCompanySupplierGroups").Where(g => (string)g["companyId"] == q["companyId"]).Select(g =>
                    {
                        var group = (JObject)g.DeepClone();
                        group["count"] = store.Get("PmCompanySuppliers").Count(x => (string)x["groupId"] == (string)g["id"]);
                        return group;
                    }));
                case "POST PmCompanySuppliers/getSupplierApply": return SupplierApply(ParseJson(body));
                case "POST PmCompanySuppliers/getUserByOrgId":
                    return Wrap("data", new JArray(store.Get("PmCompanyEmployees").Where(e => (string)e["companyOrgId"] == q["companyOrgId"]).Select(Public)));
            }
            if (verb == "POST" && model == "containers" && s.Length == 3 && s[2] == "upload" && Directory.Exists(Path.Combine(filesDir, action)))
                return Wrap("result", new JObject { ["files"] = new JObject(), ["fields"] = new JObject() });
            return Generic(verb, s, q, body);
        }

        /// <summary>Find, count, findOne, create, upsert, update, exists, delete and relation routes of any collection.</summary>
        JToken Generic(string verb, string[] s, System.Collections.Specialized.NameValueCollection q, string body)
        {
            string model = s[0];
            if (s.Length == 1 || s[1] == "")
            {
                if (verb == "GET") return new JArray(store.Query(model, ParseJson(q["filter"])));
                if (verb == "POST") return store.Insert(model, ParseJson(body));
                if (verb == "PUT")
                {
                    var rec = ParseJson(body);
                    var old = store.FindById(model, (string)rec["id"]);
                    if (old == null) return store.Insert(model, rec);
                    old.Merge(rec);
                    return old;
                }
            }
            if (s.Length == 2)
            {
                switch (verb + " " + s[1])
                {
                    case "GET count": return Wrap("count", store.Query(model, new JObject { ["where"] = ParseJson(q["where"]) }).Count);
                    case "GET findOne":
                        var first = store.Query(model, ParseJson(q["filter"])).FirstOrDefault();
                        if (first == null) throw new HttpError(404, "Unknown \"" + model + "\" record");
                        return first;
                    case "POST update":
                        var where = ParseJson(q["where"]);
                        var rows = store.Get(model).Where(r => Store.Matches(r, where)).ToList();
                        rows.ForEach(r => r.Merge(ParseJson(body)));
                        return Wrap("count", rows.Count);
                }
                var record = store.FindById(model, s[1]);
                if (verb == "HEAD" || record == null && verb != "DELETE")
                {
                    if (record == null) throw new HttpError(404, "Unknown \"" + model + "\" id \"" + s[1] + "\".");
                    return new JObject();
                }
                if (verb == "GET") return record;
                if (verb == "PUT" || verb == "PATCH") { record.Merge(ParseJson(body)); return record; }
                if (verb == "DELETE") return Wrap("count", store.Get(model).Remove(record) ? 1 : 0);
            }
            if (s.Length == 3 && s[2] == "exists" && verb == "GET")
                return Wrap("exists", store.FindById(model, s[1]) != null);
            return RelationRoute(verb, s, q, body);
        }

        JToken RelationRoute(string verb, string[] s, System.Collections.Specialized.NameValueCollection q, string body)
        {
            var rel = s.Length >= 3 ? store.Relation(s[0], s[2]) : null;
            if (rel == null) throw new HttpError(404, "Shared class \"" + s[0] + "\" has no method handling " + verb + " /" + string.Join("/", s));
            var owner = store.FindById(s[0], s[1]);
            if (owner == null) throw new HttpError(404, "Unknown \"" + s[0] + "\" id \"" + s[1] + "\".");
            string target = (string)rel["model"], key = (string)rel["key"];
            if ((string)rel["type"] == "belongsTo")
            {
                var found = store.Related(s[0], owner, s[2]);
                if (found == null) throw new HttpError(404, "Relation \"" + s[2] + "\" is not defined for " + s[0] + " " + s[1]);
                return found;
            }
            var mine = new JObject { [key] = s[1] };
            if (s.Length == 3)
            {
                if (verb == "GET") return new JArray(store.Query(target, ParseJson(q["filter"]), mine));
                if (verb == "POST") { var rec = ParseJson(body); rec[key] = s[1]; return store.Insert(target, rec); }
                if (verb == "DELETE") { store.Get(target).RemoveAll(r => Store.Matches(r, mine)); return null; }
            }
            if (s.Length == 4 && s[3] == "count" && verb == "GET")
                return Wrap("count", store.Query(target, new JObject { ["where"] = ParseJson(q["where"]) }, mine).Count);
            var item = store.Get(target).FirstOrDefault(r => (string)r["id"] == s[3] && Store.Matches(r, mine));
            if (item == null) throw new HttpError(404, "Unknown \"" + target + "\" id \"" + s[3] + "\".");
            if (verb == "PUT") item.Merge(ParseJson(body));
            if (verb == "DELETE") { store.Get(target).Remove(item); return null; }
            return item;
        }

        static JObject Public(JObject user)
        {
            var copy = (JObject)user.DeepClone();
            copy.Remove("password");
            return copy;
        }

        /// <summary>Signs in by username, e-mail or phone number with the password; returns a new token with the user.</summary>
        JObject Login(string model, JObject credentials)
        {
            string password = (string)Store.Field(credentials, "password");
            var names = new[] { "username", "email", "cellPhoneNumber" }.Select(n => (string)Store.Field(credentials, n)).Where(n => n != null).ToList();
            var user = store.Get(model).FirstOrDefault(u => names.Any(n => n == (string)u["username"] || n == (string)u["email"] || n == (string)u["cellPhoneNumber"]));
            if (user == null || password == null || (string)user["password"] != password)
                throw new HttpError(401, "login failed");
            if ((string)user["status"] == "disabled")
                throw new HttpError(401, "{\"message\":\"isDisable\"}");
            var token = new JObject
            {
                ["id"] = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N"),
                ["ttl"] = 1209600,
                ["created"] = DateTime.UtcNow,
                ["userId"] = user["id"],
            };
            tokens[(string)token["id"]] = new JObject { ["model"] = model, ["userId"] = user["id"] };
            token["user"] = Public(user);
            return token;
        }

        JObject NewCaptcha(string id)
        {
            id = id ?? Guid.NewGuid().ToString("N");
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            captchas[id] = new string(Enumerable.Range(0, 4).Select(_ => letters[random.Next(letters.Length)]).ToArray());
            return CaptchaImage(id);
        }

        /// <summary>The captcha as a small SVG picture with its letters set at slanting angles.</summary>
        JObject CaptchaImage(string id)
        {
            var code = captchas[id];
            var svg = new StringBuilder("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100\" height=\"40\">");
            for (int i = 0; i < code.Length; i++)
                svg.AppendFormat("<text x=\"{0}\" y=\"28\" font-size=\"24\" transform=\"rotate({1} {0} 28)\">{2}</text>", 10 + i * 22, (i % 2 == 0 ? -12 : 12), code[i]);
            svg.Append("</svg>");
            return new JObject { ["id"] = id, ["image"] = "data:image/svg+xml;base64," + Convert.ToBase64String(Encoding.UTF8.GetBytes(svg.ToString())) };
        }

        /// <summary>
        /// Checks the download key (MD5 of model id, user id and today's date), then the user's points
        /// against the file's price; a paid download takes the points and counts the download.
        /// </summary>
        JObject Download(JObject user, JObject request)
        {
            string id = (string)request["id"], key = (string)request["opts"]?["key"];
            var now = DateTime.Now;
            var plain = id + (string)user["id"] + now.ToString("yyyy") + (now.Month - 1) + now.Day;
            string expected;
            using (var md5 = MD5.Create())
                expected = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(plain))).Replace("-", "").ToLower();
            if (key != expected) throw new HttpError(403, "invalid download key");
            var file = store.FindById("PmModelFiles", id);
            if (file == null) throw new HttpError(404, "Unknown \"PmModelFiles\" id \"" + id + "\".");
            double price = (double?)file["integral"] ?? 0, points = (double?)user["integral"] ?? 0;
            if (points < price)
                return Wrap("result", new JObject { ["type"] = "not enouth", ["integral"] = points, ["price"] = price });
            user["integral"] = points - price;
            file["downloadCount"] = ((int?)file["downloadCount"] ?? 0) + 1;
            return Wrap("result", new JObject { ["type"] = "download", ["url"] = Prefix + "files/" + (string)file["url"], ["integral"] = points - price });
        }

        /// <summary>The categories (with their parents) that hold model files matching the filter, as a nested tree.</summary>
        JObject CategoriesOfModelFiles(JObject filter)
        {
            var where = (JObject)Store.Field(filter ?? new JObject(), "where");
            var ids = new HashSet<string>(store.Get("PmModelFiles").Where(m => Store.Matches(m, where)).Select(m => (string)m["categoryId"]).Where(i => i != null));
            foreach (var id in ids.ToList())
                for (var c = store.FindById("PmCategories", id); c != null && (string)c["parentId"] != null; c = store.FindById("PmCategories", (string)c["parentId"]))
                    ids.Add((string)c["parentId"]);
            var nodes = store.Get("PmCategories").Where(c => ids.Contains((string)c["id"])).ToDictionary(c => (string)c["id"], c => (JObject)c.DeepClone());
            var roots = new JArray();
            foreach (var node in nodes.Values)
            {
                node["children"] = new JArray();
                node["count"] = store.Get("PmModelFiles").Count(m => (string)m["categoryId"] == (string)node["id"] && Store.Matches(m, where));
            }
            foreach (var node in nodes.Values)
            {
                JObject parent;
                if ((string)node["parentId"] != null && nodes.TryGetValue((string)node["parentId"], out parent)) ((JArray)parent["children"]).Add(node);
                else roots.Add(node);
            }
            return Wrap("data", roots);
        }

        /// <summary>The company's orgs as a flat list, or with children as a tree of its top orgs; counts are employees.</summary>
        JArray CompanyOrgs(string companyId, bool includeCount, bool includeChildren)
        {
            var orgs = store.Get("PmCompanyOrgs").Where(o => (string)o["companyInfoId"] == companyId).Select(o =>
            {
                var org = (JObject)o.DeepClone();
                if (includeCount) org["count"] = store.Get("PmCompanyEmployees").Count(e => (string)e["companyOrgId"] == (string)o["id"]);
                return org;
            }).ToList();
            if (!includeChildren) return new JArray(orgs);
            foreach (var org in orgs)
                org["children"] = new JArray(orgs.Where(c => (string)c["parentId"] == (string)org["id"]));
            return new JArray(orgs.Where(o => (string)o["parentId"] == null));
        }

        /// <summary>Supplier records the applying company (applierId) holds, each with its supplier company.</summary>
        JObject SupplierApply(JObject conditions)
        {
            var where = new JObject();
            foreach (var p in conditions.Properties())
                where[p.Name == "applierId" ? "companyId" : p.Name] = p.Value;
            var rows = store.Get("PmCompanySuppliers").Where(r => where.Properties().All(p => Store.Field(r, p.Name) == null && p.Name != "companyId" || Store.Matches(r, new JObject { [p.Name] = p.Value })));
            return Wrap("data", new JArray(rows.Select(r =>
            {
                var row = (JObject)r.DeepClone();
                row["supplier"] = store.FindById("PmCompanies", (string)r["supplierId"])?.DeepClone();
                return row;
            })));
        }

        /// <summary>The newest version published for the caller's platform and platform version.</summary>
        JObject CheckVersion(JObject platform)
        {
            string name = (string)platform["platform"], version = (string)platform["platformVersion"];
            var latest = store.Get("PmPluginVersions")
                .Where(v => (string)v["platform"] == name && ((string)v["platformVersion"] == null || (string)v["platformVersion"] == version))
                .OrderByDescending(v => Version.Parse((string)v["versionNumber"])).FirstOrDefault();
            if (latest == null) throw new HttpError(404, "no version for " + name + " " + version);
            var info = (JObject)latest.DeepClone();
            info["currentVersionNumber"] = (string)platform["pluginVersion"];
            info["url"] = Prefix + "files/" + (string)latest["url"];
            if (latest["patcherUrl"] != null) info["patcherUrl"] = Prefix + "files/" + (string)latest["patcherUrl"];
            return info;
        }
    }
}
