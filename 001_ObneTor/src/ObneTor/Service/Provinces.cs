/*
 * Handles a province's modelFiles relation: find, update and destroy one model file by fk, list
 * with a filter, create, delete all, and count with a where clause. Each method fills the province
 * id into :id and, where present, the model file id into :fk. It serializes a PmModelFile body for
 * PUT and POST and hands the request to Gateway.PerformRequest. Count replies are unwrapped from
 * the first JSON property.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class Provinces : CRUDInterface<Province>
  {

    public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
    {
      string path = "Provinces/:id/modelFiles/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // :id is replaced before :fk, so a province id containing ":fk" would be changed by the
      // second Replace.
      return await Gateway.PerformRequest<PmModelFile>(path.Replace(":id", id).Replace(":fk", fk), body, "GET", parameters).ConfigureAwait(false);
    }

    public static async Task destroyByIdModelFiles(string id, string fk)
    {
      string path = "Provinces/:id/modelFiles/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // The reply is read as a string and discarded. Only an exception signals failure.
      await Gateway.PerformRequest<string>(path.Replace(":id", id).Replace(":fk", fk), body, "DELETE", parameters).ConfigureAwait(false);
    }

    public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
    {
      string path = "Provinces/:id/modelFiles/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // The body is the whole serialized PmModelFile.
      return await Gateway.PerformRequest<PmModelFile>(path.Replace(":id", id).Replace(":fk", fk), body, "PUT", parameters).ConfigureAwait(false);
    }

    public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
    {
      string path = "Provinces/:id/modelFiles";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("filter", filter != null ? filter.ToString() : null);
      // The returned array is fixed-size, so Add or Remove on the IList throws
      // NotSupportedException.
      return await Gateway.PerformRequest<PmModelFile[]>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
    {
      string path = "Provinces/:id/modelFiles";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // The province id goes in the path, and the new model file goes in the POST body.
      return await Gateway.PerformRequest<PmModelFile>(path.Replace(":id", id), body, "POST", parameters).ConfigureAwait(false);
    }

    public static async Task deleteModelFiles(string id)
    {
      string path = "Provinces/:id/modelFiles";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // This clears the whole modelFiles collection of the province, not one entry.
      await Gateway.PerformRequest<string>(path.Replace(":id", id), body, "DELETE", parameters).ConfigureAwait(false);
    }

    public static async Task<double> countModelFiles(string id, string where = null)
    {
      string path = "Provinces/:id/modelFiles/count";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("where", where != null ? where.ToString() : null);
      // For {"count": 5}, this returns 5.0. A reply object with no properties makes the chained
      // .First throw NullReferenceException.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
    }

    /// <summary>
    /// Public parameterless constructor chaining to CRUDInterface&lt;Province&gt;. The static
    /// methods need no instance.
    /// </summary>
    public Provinces() : base() { }
  }
}
