// Stand-in for the ObneTor REST server's database: in-memory collections, filters and relations.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ObneTorServer
{
    /// <summary>
    /// Collections of JSON records keyed by model name ("PmModelFiles"), loaded from the data file,
    /// with the server's filter language (where/order/skip/limit/include) and its relations.
    /// </summary>
    public class Store
    {
        public readonly Dictionary<string, List<JObject>> Collections = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        readonly JObject relations;

        public Store(JObject data)
        {
            foreach (var p in ((JObject)data["collections"]).Properties())
                Collections[p.Name] = p.Value.Children<JObject>().ToList();
            relations = (JObject)data["relations"] ?? new JObject();
        }

        public List<JObject> Get(string model)
        {
            List<JObject> list;
            if (!Collections.TryGetValue(model, out list))
                Collections[model] = list = new List<JObject>();
            return list;
        }

        public JObject FindById(string model, string id)
        {
            return Get(model).FirstOrDefault(r => (string)r["id"] == id);
        }

        /// <summary>A relation "Model.name": {type: belongsTo|hasMany, model, key}, or null.</summary>
        public JObject Relation(string model, string name)
        {
            return relations.Properties().Where(p => p.Name.Equals(model + "." + name, StringComparison.OrdinalIgnoreCase)).Select(p => (JObject)p.Value).FirstOrDefault();
        }

        public JObject Insert(string model, JObject record)
        {
            if (record["id"] == null || record["id"].Type == JTokenType.Null)
                record["id"] = Guid.NewGuid().ToString("N").Substring(0, 24);
            Get(model).Add(record);
            return record;
        }

        public List<JObject> Query(string model, JObject filter, JObject extraWhere = null)
        {
            filter = filter ?? new JObject();
            var where = (JObject)Field(filter, "where");
            IEnumerable<JObject> rows = Get(model).Where(r => Matches(r, where) && Matches(r, extraWhere));
            var order = Field(filter, "order") ?? Field(filter, "sort");
            if (order != null)
            {
                var keys = order.Type == JTokenType.Array ? order.Select(o => (string)o).ToList() : new List<string> { (string)order };
                IOrderedEnumerable<JObject> sorted = null;
                foreach (var key in keys)
                {
                    var parts = key.Split(' ');
                    bool desc = parts.Length > 1 && parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                    Func<JObject, JToken> sel = r => Field(r, parts[0]);
                    var cmp = Comparer<JToken>.Create(Compare);
                    sorted = sorted == null ? (desc ? rows.OrderByDescending(sel, cmp) : rows.OrderBy(sel, cmp))
                        : (desc ? sorted.ThenByDescending(sel, cmp) : sorted.ThenBy(sel, cmp));
                }
                rows = sorted ?? rows;
            }
            var skip = Field(filter, "skip") ?? Field(filter, "offset");
            if (skip != null) rows = rows.Skip((int)skip);
            var limit = Field(filter, "limit");
            if (limit != null && (int)limit > 0) rows = rows.Take((int)limit);
            var result = rows.Select(r => (JObject)r.DeepClone()).ToList();
            var include = Field(filter, "include");
            if (include != null)
                foreach (var name in include.Type == JTokenType.Array ? include.Select(i => (string)i) : new[] { (string)include })
                    foreach (var r in result)
                        r[name] = Related(model, r, name);
            return result;
        }

        /// <summary>The record a belongsTo relation points at, or the list a hasMany holds.</summary>
        public JToken Related(string model, JObject record, string name)
        {
            var rel = Relation(model, name);
            if (rel == null) return null;
            if ((string)rel["type"] == "belongsTo")
            {
                var target = FindById((string)rel["model"], (string)Field(record, (string)rel["key"]));
                return target == null ? null : target.DeepClone();
            }
            return new JArray(Get((string)rel["model"]).Where(r => (string)Field(r, (string)rel["key"]) == (string)record["id"]).Select(r => r.DeepClone()));
        }

        /// <summary>A property by name, ignoring case ("Status" finds "status").</summary>
        public static JToken Field(JObject o, string name)
        {
            if (o == null || name == null) return null;
            var p = o.Property(name) ?? o.Properties().FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            return p == null || p.Value.Type == JTokenType.Null ? null : p.Value;
        }

        public static bool Matches(JObject record, JObject where)
        {
            if (where == null) return true;
            foreach (var cond in where.Properties())
            {
                if (cond.Name.Equals("and", StringComparison.OrdinalIgnoreCase))
                {
                    if (!cond.Value.Children<JObject>().All(w => Matches(record, w))) return false;
                }
                else if (cond.Name.Equals("or", StringComparison.OrdinalIgnoreCase))
                {
                    if (!cond.Value.Children<JObject>().Any(w => Matches(record, w))) return false;
                }
                else if (!Test(Field(record, cond.Name) ?? Derived(record, cond.Name), cond.Value)) return false;
            }
            return true;
        }

        /// <summary>
        /// What the libraries filter model files on that the records don't hold (a "Tag" field would clash with the
        /// included tag): a file's tags are its category code and its tag id; its compatible version tags, its tag id.
        /// </summary>
        static JToken Derived(JObject record, string name)
        {
            if (name.Equals("tag", StringComparison.OrdinalIgnoreCase))
                return new JArray(Field(record, "categoryCode"), Field(record, "pmTagId"));
            return name.Equals("CompatibleVersionTags", StringComparison.OrdinalIgnoreCase) ? Field(record, "pmTagId") : null;
        }

        static bool Test(JToken value, JToken cond)
        {
            var ops = cond as JObject;
            if (ops == null)
                return value is JArray ? value.Any(v => Equal(v, cond)) : Equal(value, cond);
            foreach (var op in ops.Properties())
            {
                var arg = op.Value;
                bool ok;
                switch (op.Name.ToLowerInvariant())
                {
                    case "options": continue;
                    case "neq": ok = !Equal(value, arg); break;
                    case "inq": ok = arg.Any(a => value is JArray ? value.Any(v => Equal(v, a)) : Equal(value, a)); break;
                    case "nin": ok = !arg.Any(a => Equal(value, a)); break;
                    case "gt": ok = value != null && Compare(value, arg) > 0; break;
                    case "gte": ok = value != null && Compare(value, arg) >= 0; break;
                    case "lt": ok = value != null && Compare(value, arg) < 0; break;
                    case "lte": ok = value != null && Compare(value, arg) <= 0; break;
                    case "between": ok = value != null && Compare(value, arg[0]) >= 0 && Compare(value, arg[1]) <= 0; break;
                    case "like":
                    case "nlike":
                        var opts = (string)Field(ops, "options") ?? "";
                        var rx = new Regex(LikePattern((string)arg), opts.Contains("i") ? RegexOptions.IgnoreCase : RegexOptions.None);
                        ok = value != null && (value as JArray ?? new JArray(value)).Any(v => rx.IsMatch(v.ToString())) == (op.Name.ToLowerInvariant() == "like");
                        break;
                    default: ok = Equal(value, ops); break;
                }
                if (!ok) return false;
            }
            return true;
        }

        /// <summary>SQL-style "%" and "_" wildcards anchor the match; other text matches as a regex.</summary>
        static string LikePattern(string like)
        {
            if (like == null) return "";
            if (!like.Contains("%") && !like.Contains("_")) return like;
            return "^" + Regex.Escape(like).Replace("%", ".*").Replace("_", ".") + "$";
        }

        static bool Equal(JToken a, JToken b)
        {
            if (a == null || a.Type == JTokenType.Null) return b == null || b.Type == JTokenType.Null;
            if (b == null || b.Type == JTokenType.Null) return false;
            return Compare(a, b) == 0;
        }

        static int Compare(JToken a, JToken b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            double x, y;
            if (double.TryParse(Text(a), NumberStyles.Float, CultureInfo.InvariantCulture, out x) &&
                double.TryParse(Text(b), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
            return string.CompareOrdinal(Text(a), Text(b));
        }

        static string Text(JToken t)
        {
            if (t.Type == JTokenType.Boolean) return (bool)t ? "true" : "false";
            if (t.Type == JTokenType.Date) return ((DateTime)t).ToString("o");
            return t.Type == JTokenType.Float ? ((double)t).ToString(CultureInfo.InvariantCulture) : t.ToString();
        }
    }
}
