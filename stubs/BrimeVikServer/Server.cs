// Stand-in for the BrimeVik family-library REST server: the routes BrimeVik.Service calls, served on 127.0.0.1 by HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrimeVikServer
{
    /// <summary>A reply whose envelope carries an error code instead of "success".</summary>
    public class ServiceError : Exception
    {
        public readonly string Code;
        public ServiceError(string code, string message) : base(message) { Code = code; }
    }

    /// <summary>
    /// Every reply is HTTP 200 with the envelope {code, data, message, nonce}. A request names its
    /// virtual user in the Authorization header (RSA-encrypted with the data file's key, carrying
    /// the query's nonce); a virtual user is granted per machine and a sign-in binds a user to it
    /// for SessionLifetime. The private library, upload and invite routes need a live sign-in.
    /// </summary>
    public class Server : IDisposable
    {
        class VirtualUser { public long Id; public string MachineCode; public JObject User; public string SessionId; public DateTime Expires; }

        readonly HttpListener listener = new HttpListener();
        readonly JObject data;
        readonly Dictionary<long, VirtualUser> virtualUsers = new Dictionary<long, VirtualUser>();
        readonly Dictionary<string, byte[]> blobs = new Dictionary<string, byte[]>();
        long nextId = 1000;
        public readonly string Prefix;
        public TimeSpan SessionLifetime = TimeSpan.FromMinutes(120);
        /// <summary>The feedback events received, newest last.</summary>
        public readonly List<JObject> Feedbacks = new List<JObject>();

        public Server(string dataFile, int port)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            Prefix = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Prefix);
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
            var path = req.Url.AbsolutePath.Trim('/');
            var status = 200;
            byte[] reply;
            var envelope = new JObject { ["code"] = "success", ["data"] = null, ["message"] = "", ["nonce"] = req.QueryString["nonce"] };
            try
            {
                var body = ReadAll(req.InputStream);
                if (path.StartsWith("files/") && req.HttpMethod == "GET")
                {
                    reply = ServeFile(Uri.UnescapeDataString(path.Substring(6)));
                    if (reply == null) throw new KeyNotFoundException("No file " + path);
                }
                else if (path == "oss/upload" && req.HttpMethod == "POST")
                {
                    lock (data) envelope["data"] = Upload(req.ContentType, body);
                    reply = Encoding.UTF8.GetBytes(envelope.ToString(Formatting.None));
                }
                else
                {
                    lock (data) envelope["data"] = Route(req, path.Split('/'), Encoding.UTF8.GetString(body));
                    reply = Encoding.UTF8.GetBytes(envelope.ToString(Formatting.None));
                }
            }
            catch (ServiceError e)
            {
                envelope["code"] = e.Code;
                envelope["message"] = e.Message;
                reply = Encoding.UTF8.GetBytes(envelope.ToString(Formatting.None));
            }
            catch (HttpListenerException) { return; }
            catch (Exception e)
            {
                status = e is KeyNotFoundException ? 404 : e is UnauthorizedAccessException ? 403 : 200;
                envelope["code"] = "system.error";
                envelope["message"] = e.Message;
                reply = Encoding.UTF8.GetBytes(status == 200 ? envelope.ToString(Formatting.None) : e.Message);
            }
            Console.WriteLine("{0} /{1} -> {2} {3}", req.HttpMethod, path, status, status == 200 ? envelope["code"] : "");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = path.StartsWith("files/") ? "application/octet-stream" : "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        static byte[] ReadAll(Stream stream)
        {
            using (var memory = new MemoryStream()) { stream.CopyTo(memory); return memory.ToArray(); }
        }

        static ServiceError Error(string code, string message) { return new ServiceError(code, message); }

        static ServiceError BadArgument(string message) { return Error("illegal.argument", message); }

        /// <summary>The body as JSON; a body that isn't JSON is taken as a plain string.</summary>
        static JToken Body(string body)
        {
            if (string.IsNullOrWhiteSpace(body)) return null;
            try { return JToken.Parse(body); } catch (JsonException) { return new JValue(body); }
        }

        static int? Int(string value) { int i; return int.TryParse(value, out i) ? i : (int?)null; }

        JToken Route(HttpListenerRequest req, string[] p, string body)
        {
            var q = req.QueryString;
            var route = req.HttpMethod + " " + string.Join("/", p.Select((s, i) => i > 0 && (Int(s) != null) ? "{id}" : s));
            switch (route)
            {
                case "POST grant/access": return Grant(Body(body));
                case "GET upgrade": return Upgrade(q["desktopVersion"]);
            }
            var vu = Caller(req);
            long id = p.Length > 1 ? Int(p[1]) ?? 0 : 0;
            switch (route)
            {
                case "POST signin": return SignIn(vu, Body(body));
                case "POST signin/validate": return Validate(vu, Body(body));
                case "PUT signout": return SignOut(vu);
                case "GET category/modules": return Categories(Int(q["moduleVersion"]), q["parentId"], Files());
                case "GET modules": return List(Files(), Int(q["version"]), q["categoryId"], null, null, q, false);
                case "GET modules/search": return List(Files(), Int(q["version"]), q["categoryId"], q["keyword"] ?? "", req.Headers["Local-Source"], q, true);
                case "GET downloads/{id}": return Download(vu, id.ToString(), Int(q["version"]));
                case "GET metadata/{id}/familyType": return FindFile(vu, id.ToString())?["familyTypes"] ?? throw BadArgument("No family " + id);
                case "GET ribbon/configuration": return Ribbon(req.Headers["Local-host-version"]);
                case "POST behavior/data": return Feedback(vu, Body(body));
            }
            var user = SignedIn(vu);
            var mine = (JArray)(data["arrange"][(string)user["id"]] ?? (data["arrange"][(string)user["id"]] = new JArray()));
            switch (route)
            {
                case "GET arrange": return List(mine.Cast<JObject>(), Int(q["version"]), q["categoryId"], null, null, q, false);
                case "GET arrange/search": return List(mine.Cast<JObject>(), Int(q["version"]), q["categoryId"], q["keyword"] ?? "", null, q, true);
                case "GET arrange/count": return Counts(mine, Int(q["version"]));
                case "POST arrange/{id}": return Favourite(mine, id.ToString());
                case "PUT arrange/{id}/name": return Rename(mine, id.ToString(), (string)Body(body));
                case "PUT arrange/{id}/category": return Move(mine, new[] { id.ToString() }, Body(body));
                case "PUT arrange/batch/category": return Move(mine, Ids(Body(body)), q["categoryId"]);
                case "DELETE arrange/{id}": return Delete(mine, new[] { id.ToString() });
                case "DELETE arrange/batch": return Delete(mine, Ids(Body(body)));
                case "GET upload/check": return Check(q["name"], q["md5"]);
                case "GET upload/policy": return Policy(user, q["name"], q["md5"], req.Headers["Local-host-version"]);
                case "POST sourceFile/process/status": return ProcessStatus(user, Ids(Body(body)));
                case "PUT activity/invite": return Invite(user, (string)Body(body));
            }
            throw new KeyNotFoundException("Unknown route " + route);
        }

        // ---- virtual users and sign-in

        JToken Grant(JToken machine)
        {
            var code = (string)machine?["machineCode"];
            if (string.IsNullOrWhiteSpace(code)) throw BadArgument("machineCode is missing");
            var vu = new VirtualUser { Id = ++nextId, MachineCode = code };
            virtualUsers[vu.Id] = vu;
            return vu.Id;
        }

        /// <summary>The virtual user named by the Authorization header, whose nonce must be the query's.</summary>
        VirtualUser Caller(HttpListenerRequest req)
        {
            JObject token;
            try { token = JObject.Parse(Decrypt(req.Headers["Authorization"])); }
            catch (Exception) { throw Error("authentication.failed", "Authorization is missing or unreadable"); }
            VirtualUser vu;
            if ((string)token["nonce"] != req.QueryString["nonce"] || !virtualUsers.TryGetValue((long?)token["virtualUserId"] ?? 0, out vu))
                throw Error("authentication.failed", "Unknown virtual user");
            return vu;
        }

        /// <summary>The user signed in on the virtual user; an expired sign-in is dropped.</summary>
        JObject SignedIn(VirtualUser vu)
        {
            if (vu.User != null && vu.Expires <= DateTime.Now)
            {
                vu.User = null;
                throw Error("authentication.failed", "The sign-in has expired");
            }
            return vu.User ?? throw Error("authentication.failed", "Not signed in");
        }

        string Decrypt(string base64)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString((string)data["privateKey"]);
                var bytes = Convert.FromBase64String(base64);
                var block = rsa.KeySize / 8;
                var plain = new List<byte>();
                for (var i = 0; i < bytes.Length; i += block)
                    plain.AddRange(rsa.Decrypt(bytes.Skip(i).Take(block).ToArray(), false));
                return Encoding.UTF8.GetString(plain.ToArray());
            }
        }

        JToken SignIn(VirtualUser vu, JToken signin)
        {
            var name = (string)signin?["loginname"];
            string password;
            try { password = Decrypt((string)signin?["password"]); }
            catch (Exception) { throw BadArgument("The password is unreadable"); }
            var user = data["users"].Cast<JObject>().FirstOrDefault(u =>
                (string)u["loginname"] == name || (string)u["email"] == name || (string)u["mobile"] == name);
            if (user == null || (string)user["password"] != password)
                throw Error("authentication.failed", "Wrong account or password");
            vu.User = user;
            vu.SessionId = Guid.NewGuid().ToString("N");
            vu.Expires = DateTime.Now + SessionLifetime;
            return UserEntity(vu);
        }

        JToken UserEntity(VirtualUser vu)
        {
            var entity = (JObject)vu.User.DeepClone();
            entity.Remove("password");
            entity["sessionId"] = vu.SessionId;
            entity["accessToken"] = Md5(Encoding.UTF8.GetBytes(vu.SessionId + vu.Id));
            entity["remind"] = false;
            return entity;
        }

        JToken Validate(VirtualUser vu, JToken machineCode)
        {
            if ((string)machineCode != vu.MachineCode) throw Error("authentication.failed", "Another machine's session");
            if (vu.User == null) return null;
            SignedIn(vu);
            return UserEntity(vu);
        }

        /// <summary>Ends the sign-in: the virtual user is retired and the machine gets a new one.</summary>
        JToken SignOut(VirtualUser vu)
        {
            virtualUsers.Remove(vu.Id);
            var next = new VirtualUser { Id = ++nextId, MachineCode = vu.MachineCode };
            virtualUsers[next.Id] = next;
            return new JObject { ["id"] = next.Id };
        }

        JToken Invite(JObject user, string code)
        {
            var codes = (JArray)data["inviteCodes"];
            var found = codes.FirstOrDefault(c => (string)c == code) ?? throw BadArgument("Unknown or used invite code");
            found.Remove();
            ((JArray)(data["invited"] ?? (data["invited"] = new JArray()))).Add(new JObject { ["user"] = user["id"], ["code"] = code });
            return true;
        }

        // ---- categories and files

        IEnumerable<JObject> Files() { return data["files"].Cast<JObject>(); }

        JObject FindFile(VirtualUser vu, string id)
        {
            var mine = vu.User == null ? null : data["arrange"][(string)vu.User["id"]];
            return (mine ?? new JArray()).Concat(data["files"]).Cast<JObject>().FirstOrDefault(f => (string)f["id"] == id);
        }

        static bool Fits(JObject file, int? version) { return version == null || file["versions"].Any(v => (int)v <= version); }

        /// <summary>The category and every category under it.</summary>
        HashSet<string> Subtree(string categoryId)
        {
            var ids = new HashSet<string> { categoryId };
            for (var added = true; added;)
                added = data["categories"].Where(c => ids.Contains((string)c["parentId"])).Count(c => ids.Add((string)c["categoryId"])) > 0;
            return ids;
        }

        /// <summary>The tree under parentId (roots when none), keeping the categories that hold a file of the version.</summary>
        JArray Categories(int? version, string parentId, IEnumerable<JObject> files)
        {
            var used = new HashSet<string>(files.Where(f => Fits(f, version)).Select(f => (string)f["categoryId"]));
            var nodes = new JArray();
            foreach (var c in data["categories"].Where(c => (string)c["parentId"] == (string.IsNullOrEmpty(parentId) ? null : parentId)).OrderBy(c => (double)c["weight"]))
            {
                var id = (string)c["categoryId"];
                if (!Subtree(id).Overlaps(used)) continue;
                var node = (JObject)c.DeepClone();
                node["children"] = Categories(version, id, files);
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>One page of the files of a category (with those under it) that fit the version; a search also matches the keyword and source, and gives the categories of its hits.</summary>
        JToken List(IEnumerable<JObject> files, int? version, string categoryId, string keyword, string source, System.Collections.Specialized.NameValueCollection q, bool search)
        {
            int page = Int(q["pageNo"]) ?? 1, size = Int(q["pageSize"]) ?? 30;
            if (page < 1 || size < 1) throw BadArgument("pageNo and pageSize start at 1");
            if (search && keyword.Trim().Length == 0) throw BadArgument("The keyword is empty");
            var inCategory = string.IsNullOrEmpty(categoryId) ? null : Subtree(categoryId);
            var hits = files.Where(f => Fits(f, version) && (inCategory == null || inCategory.Contains((string)f["categoryId"])))
                .Where(f => keyword == null || ((string)f["name"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0
                            || f["familyTypes"].Any(t => ((string)t).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0))
                .Where(f => string.IsNullOrEmpty(source) || (string)f["origin"] == source || Enum.GetName(typeof(Origin), (int)f["origin"]) == source)
                .OrderBy(f => long.Parse((string)f["id"])).ToList();
            var result = new JObject
            {
                ["list"] = new JArray(hits.Skip((page - 1) * size).Take(size).Select(f => new JObject(((JObject)f.DeepClone()).Properties().Where(pr => pr.Name != "familyTypes")))),
                ["page"] = new JObject { ["pageSize"] = size, ["totalCount"] = hits.Count }
            };
            if (search) result["categoryTrees"] = Categories(null, null, hits);
            return result;
        }

        enum Origin { Upload, Collection, Extraction }

        JToken Counts(JArray mine, int? version)
        {
            var files = mine.Cast<JObject>().Where(f => Fits(f, version)).ToList();
            return new JObject
            {
                ["categoryCounts"] = new JArray(files.GroupBy(f => (string)f["categoryId"]).Select(g => new JObject
                {
                    ["categoryId"] = g.Key == null ? null : (int?)int.Parse(g.Key),
                    ["count"] = g.Count(),
                    ["name"] = g.Key == null ? "未分类" : (string)data["categories"].First(c => (string)c["categoryId"] == g.Key)["nameZh"]
                })),
                ["total"] = files.Count
            };
        }

        JToken Download(VirtualUser vu, string id, int? version)
        {
            var file = FindFile(vu, id) ?? throw Error("get.download.url.excption", "No family " + id);
            var best = file["versions"].Select(v => (int)v).Where(v => version == null || v <= version).DefaultIfEmpty(0).Max();
            if (best == 0) throw Error("rfa.version.absent", "Family " + id + " has no version for Revit " + version);
            return Prefix + "files/" + (string)(file["objectKey"] ?? ("rfa/" + file["rfaId"] + "/" + best + ".rfa"));
        }

        byte[] ServeFile(string key)
        {
            byte[] bytes;
            lock (data)
                if (blobs.TryGetValue(key, out bytes)) return bytes;
            return key.StartsWith("rfa/") ? Encoding.UTF8.GetBytes("placeholder family " + key) : null;
        }

        // ---- the private library

        static JObject Mine(JArray mine, string id) { return mine.Cast<JObject>().FirstOrDefault(f => (string)f["id"] == id) ?? throw BadArgument("No private family " + id); }

        static string[] Ids(JToken ids) { return ids is JArray ? ids.Select(i => (string)i).ToArray() : throw BadArgument("A list of ids is expected"); }

        JToken Favourite(JArray mine, string id)
        {
            var file = Files().FirstOrDefault(f => (string)f["id"] == id) ?? throw BadArgument("No family " + id);
            if (mine.Any(f => (string)f["id"] == id)) throw Error("rfa.already.exist", file["name"] + " is already in the library");
            var copy = (JObject)file.DeepClone();
            copy["favorites"] = true;
            copy["jobStatus"] = 99;
            mine.Add(copy);
            return true;
        }

        JToken Rename(JArray mine, string id, string name)
        {
            var file = Mine(mine, id);
            if (string.IsNullOrWhiteSpace(name)) throw BadArgument("The new name is empty");
            file["name"] = name.Trim();
            return true;
        }

        JToken Move(JArray mine, string[] ids, JToken categoryId)
        {
            var category = (string)categoryId;
            if (category != null && !data["categories"].Any(c => (string)c["categoryId"] == category)) throw BadArgument("No category " + category);
            foreach (var file in ids.Select(id => Mine(mine, id)).ToList()) file["categoryId"] = category;
            return true;
        }

        JToken Delete(JArray mine, string[] ids)
        {
            foreach (var file in ids.Select(id => Mine(mine, id)).ToList()) file.Remove();
            return true;
        }

        // ---- upload: check, policy, the storage's multipart POST, processing status

        JToken Check(string name, string md5)
        {
            if (string.IsNullOrEmpty(md5)) throw BadArgument("md5 is missing");
            var known = data["sourceFiles"].FirstOrDefault(s => (string)s["md5"] == md5) ?? throw Error("md5.not.found", "No file with md5 " + md5);
            return known["id"];
        }

        JToken Policy(JObject user, string name, string md5, string hostVersion)
        {
            if (string.IsNullOrEmpty(name) || !name.EndsWith(".rfa", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(md5))
                throw BadArgument("An .rfa name and its md5 are expected");
            var expire = DateTimeOffset.UtcNow.AddMinutes(10).ToUnixTimeSeconds();
            var key = "uploads/" + user["id"] + "/" + md5 + "/" + name;
            var policy = Base64(new JObject { ["expiration"] = expire, ["key"] = key, ["md5"] = md5 });
            var version = Int(new string((hostVersion ?? "").Where(char.IsDigit).ToArray())) ?? 2019;
            return new JObject
            {
                ["accessId"] = (string)data["uploadAccessId"], ["host"] = Prefix + "oss/upload", ["objectKey"] = key, ["expire"] = expire, ["policy"] = policy,
                ["signature"] = Sign(policy),
                ["callbackBody"] = Base64(new JObject { ["user"] = user["id"], ["name"] = name, ["md5"] = md5, ["version"] = version })
            };
        }

        static string Base64(JObject o) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(o.ToString(Formatting.None))); }

        string Sign(string policy)
        {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes((string)data["uploadSecret"])))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(policy)));
        }

        /// <summary>
        /// The storage's POST: checks the signed policy, stores the file, then does what its callback
        /// asks: records the source file and processes it into a private family (an .rfa that isn't
        /// empty succeeds).
        /// </summary>
        JToken Upload(string contentType, byte[] body)
        {
            var boundary = contentType?.Split(new[] { "boundary=" }, StringSplitOptions.None).ElementAtOrDefault(1) ?? throw BadArgument("Not multipart");
            var form = Multipart(body, boundary.Trim('"'));
            byte[] content;
            if (!form.TryGetValue("file", out content) || !form.ContainsKey("policy") || Text(form, "OSSAccessKeyId") != (string)data["uploadAccessId"]
                || Text(form, "Signature") != Sign(Text(form, "policy")))
                throw new UnauthorizedAccessException("SignatureDoesNotMatch");
            var policy = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Text(form, "policy"))));
            if ((long)policy["expiration"] < DateTimeOffset.UtcNow.ToUnixTimeSeconds()) throw new UnauthorizedAccessException("Policy expired");
            if ((string)policy["key"] != Text(form, "key")) throw new UnauthorizedAccessException("The key is not the policy's");
            var md5 = Md5(content);
            if (md5 != (string)policy["md5"]) throw BadArgument("The file's md5 is not the policy's");
            blobs[Text(form, "key")] = content;

            var callback = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Text(form, "callback"))));
            var mine = (JArray)(data["arrange"][(string)callback["user"]] ?? (data["arrange"][(string)callback["user"]] = new JArray()));
            var name = Path.GetFileNameWithoutExtension((string)callback["name"]);
            if (mine.Any(f => (string)f["name"] == name)) throw Error("rfa.already.exist", name + " is already in the library");
            var ok = content.Length > 0 && ((string)callback["name"]).EndsWith(".rfa", StringComparison.OrdinalIgnoreCase);
            var source = new JObject { ["id"] = ++nextId, ["name"] = callback["name"], ["md5"] = md5, ["owner"] = callback["user"], ["status"] = ok ? 99 : -1 };
            ((JArray)data["sourceFiles"]).Add(source);
            if (ok)
                mine.Add(new JObject
                {
                    ["id"] = (++nextId).ToString(), ["rfaId"] = (nextId + 5000).ToString(), ["name"] = name, ["categoryId"] = null, ["favorites"] = false,
                    ["origin"] = 0, ["versions"] = new JArray(callback["version"]), ["jobStatus"] = 99, ["familyTypes"] = new JArray(), ["objectKey"] = Text(form, "key")
                });
            return source["id"];
        }

        static string Text(Dictionary<string, byte[]> form, string name)
        {
            byte[] value;
            return form.TryGetValue(name, out value) ? Encoding.UTF8.GetString(value) : null;
        }

        /// <summary>The parts of a multipart/form-data body by name.</summary>
        static Dictionary<string, byte[]> Multipart(byte[] body, string boundary)
        {
            var parts = new Dictionary<string, byte[]>();
            var latin = Encoding.GetEncoding("ISO-8859-1");
            var text = latin.GetString(body);
            foreach (var part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0) continue;
                var headers = part.Substring(0, split);
                var start = headers.IndexOf("name=\"", StringComparison.Ordinal) + 6;
                var name = headers.Substring(start, headers.IndexOf('"', start) - start);
                var value = part.Substring(split + 4);
                parts[name] = latin.GetBytes(value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value);
            }
            return parts;
        }

        JToken ProcessStatus(JObject user, string[] ids)
        {
            return new JArray(data["sourceFiles"].Where(s => ids.Contains((string)s["id"]) && (string)s["owner"] == (string)user["id"])
                .Select(s => new JObject { ["sourceFileId"] = s["id"], ["status"] = s["status"] }));
        }

        // ---- upgrade, ribbon, feedback

        JToken Upgrade(string desktopVersion)
        {
            if (string.IsNullOrEmpty(desktopVersion)) throw BadArgument("desktopVersion is missing");
            var releases = data["releases"].OrderBy(r => new Version((string)r["version"])).ToList();
            if (!releases.Any(r => (string)r["version"] == desktopVersion)) throw Error("desktop.exception", "Unknown desktop version " + desktopVersion);
            var latest = releases.Last();
            return new JObject
            {
                ["cloudVersion"] = latest["version"], ["description"] = latest["description"], ["upgradeType"] = latest["upgradeType"],
                ["downloadHost"] = Prefix + "files/setup/" + latest["version"] + "/",
                ["hasUpgrade"] = new Version((string)latest["version"]) > new Version(desktopVersion)
            };
        }

        /// <summary>The ribbon commands for the caller's Revit version (Local-host-version, e.g. Revit2019).</summary>
        JToken Ribbon(string hostVersion)
        {
            var version = Int(new string((hostVersion ?? "").Where(char.IsDigit).ToArray()));
            return new JArray(data["ribbon"].Where(r => r["versions"] == null || r["versions"].Any(v => (int)v == version))
                .Select(r => new JObject { ["configuration"] = r["configuration"] }));
        }

        JToken Feedback(VirtualUser vu, JToken feedback)
        {
            if (string.IsNullOrWhiteSpace((string)feedback?["event"])) throw BadArgument("The event is missing");
            var entry = new JObject { ["virtualUser"] = vu.Id, ["event"] = feedback["event"], ["content"] = feedback["content"], ["time"] = DateTime.Now };
            Feedbacks.Add(entry);
            Console.WriteLine("feedback: " + entry.ToString(Formatting.None));
            return true;
        }

        static string Md5(byte[] bytes)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("x2")));
        }
    }
}
