/*
 * Works with a tag's versions relation: find, update and destroy one version by fk, list with a
 * filter, create, delete all, and count with a where clause. Each method fills the :id and :fk
 * slots of its route, serializes a PmTag as the body for PUT and POST, and hands path, body, verb
 * and query parameters to Gateway.PerformRequest. The ForPmTag methods send the same routes and
 * verbs as their Versions counterparts. getForPmModelFile reaches a tag from the model-file side.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class PmTags : CRUDInterface<PmTag>
  {

    public static async Task<PmTag> findByIdVersions(string id, string fk)
    {
      string path = "PmTags/:id/versions/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // ":id" is replaced before ":fk". If id itself contained the text ":fk", the second Replace
      // would rewrite it too.
      return await Gateway.PerformRequest<PmTag>(path.Replace(":id", id).Replace(":fk", fk), body, "GET", parameters).ConfigureAwait(false);
    }

    public static async Task destroyByIdVersions(string id, string fk)
    {
      string path = "PmTags/:id/versions/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // The reply is read as a string and dropped. Awaiting means any exception from the gateway
      // reaches the caller.
      await Gateway.PerformRequest<string>(path.Replace(":id", id).Replace(":fk", fk), body, "DELETE", parameters).ConfigureAwait(false);
    }

    public static async Task<PmTag> updateByIdVersions(PmTag data, string id, string fk)
    {
      string path = "PmTags/:id/versions/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // The body is the JSON of the whole PmTag passed in, so the PUT carries every serialized
      // property, not only changed ones.
      body = JsonConvert.SerializeObject(data);
      return await Gateway.PerformRequest<PmTag>(path.Replace(":id", id).Replace(":fk", fk), body, "PUT", parameters).ConfigureAwait(false);
    }

    public static async Task<IList<PmTag>> getVersions(string id, string filter = null)
    {
      string path = "PmTags/:id/versions";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("filter", filter != null ? filter.ToString() : null);
      // The array is returned as IList<PmTag>. It is fixed-size, so calling Add or Remove on the
      // result throws NotSupportedException.
      return await Gateway.PerformRequest<PmTag[]>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    public static async Task<PmTag> createVersions(PmTag data, string id)
    {
      string path = "PmTags/:id/versions";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // Only :id is substituted here. The new version's own fields travel in the POST body.
      return await Gateway.PerformRequest<PmTag>(path.Replace(":id", id), body, "POST", parameters).ConfigureAwait(false);
    }

    public static async Task deleteVersions(string id)
    {
      string path = "PmTags/:id/versions";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // This DELETE targets the whole versions collection of tag id, not one version.
      await Gateway.PerformRequest<string>(path.Replace(":id", id), body, "DELETE", parameters).ConfigureAwait(false);
    }

    public static async Task<double> countVersions(string id, string where = null)
    {
      string path = "PmTags/:id/versions/count";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("where", where != null ? where.ToString() : null);
      // For a reply like {"count": 3}, this returns 3.0. The first property is taken whatever its
      // name, so the number must come first in the reply.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
    }

    public static async Task<PmTag> getForPmModelFile(string id, bool refresh = false)
    {
      // The route is under PmModelFiles, so id is a model file id and the result is the tag
      // reached from that file.
      string path = "PmModelFiles/:id/tag";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmTag>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// findById<version> - 数据里面没有“关联”直接查询版本
    /// </summary>
    public static async Task<PmTag> findByIdForPmTag(string id, string fk)
    {
      string path = "PmTags/:id/versions/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Same route and verb as findByIdVersions, so a route change belongs in both.
      return await Gateway.PerformRequest<PmTag>(path.Replace(":id", id).Replace(":fk", fk), body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// destroyById<version> - 数据里面没有“关联”直接删除
    /// </summary>
    public static async Task destroyByIdForPmTag(string id, string fk)
    {
      string path = "PmTags/:id/versions/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Same DELETE as destroyByIdVersions.
      await Gateway.PerformRequest<string>(path.Replace(":id", id).Replace(":fk", fk), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// updateById<version> - 数据里面没有“关联”直接修改版本
    /// </summary>
    public static async Task<PmTag> updateByIdForPmTag(PmTag data, string id, string fk)
    {
      string path = "PmTags/:id/versions/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // Same PUT and body as updateByIdVersions.
      return await Gateway.PerformRequest<PmTag>(path.Replace(":id", id).Replace(":fk", fk), body, "PUT", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<version> - 数据里面没有“关联”直接查询版本
    /// </summary>
    public static async Task<IList<PmTag>> getForPmTag(string id, string filter = null)
    {
      string path = "PmTags/:id/versions";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("filter", filter != null ? filter.ToString() : null);
      // Same GET and filter handling as getVersions.
      return await Gateway.PerformRequest<PmTag[]>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// create<version> - 数据里面没有“关联”直接创建版本
    /// </summary>
    public static async Task<PmTag> createForPmTag(PmTag data, string id)
    {
      string path = "PmTags/:id/versions";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // Same POST as createVersions.
      return await Gateway.PerformRequest<PmTag>(path.Replace(":id", id), body, "POST", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// delete<version> - 数据里面没有“关联”直接删除
    /// </summary>
    public static async Task deleteForPmTag(string id)
    {
      string path = "PmTags/:id/versions";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Same collection-wide DELETE as deleteVersions.
      await Gateway.PerformRequest<string>(path.Replace(":id", id), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// count<version> - 数据里面没有“关联”直接统计版本
    /// </summary>
    public static async Task<double> countForPmTag(string id, string where = null)
    {
      string path = "PmTags/:id/versions/count";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("where", where != null ? where.ToString() : null);
      // Same count request and first-property unwrapping as countVersions.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
    }

    /// <summary>
    /// Public parameterless constructor that chains to CRUDInterface&lt;PmTag&gt;. The static
    /// methods above are called without an instance.
    /// </summary>
    public PmTags() : base() { }
  }
}
