/*
 * Manages user folders and the model files placed in them. The first group addresses a folder's
 * modelFiles relation by folder id and model-file fk: find, update, destroy, list, create, delete
 * all, count, and link, unlink or test a link on the rel path. Four fixed-path POSTs
 * (addModelFile, rmModelFile, setDefaultFolder, updateFolderName) pass ids as query parameters and
 * return the reply's first property as a string. The ForPmUser group reaches folders through their
 * owning user. Every call goes through Gateway.PerformRequest, and only getModelFiles turns
 * failures into a null result.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class PmUserFolders : CRUDInterface<PmUserFolder>
  {

    /// <summary>
    /// findById<rel>
    /// </summary>
    public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
    {
      // Routes up to updateFolderName start with "pmUserFolders", with the folder id in :id. The
      // ForPmUser routes below use "PmUsers", with the user id in :id.
      string path = "pmUserFolders/:id/modelFiles/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // :id takes the folder id and :fk the model file id. The Replace calls run in that order, so
      // an id containing ":fk" would be altered by the second call.
      return await Gateway.PerformRequest<PmModelFile>(path.Replace(":id", id).Replace(":fk", fk), body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// destroyById<rel></returns>
    public static async Task destroyByIdModelFiles(string id, string fk)
    {
      string path = "pmUserFolders/:id/modelFiles/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // The DELETE reply is read as a string and ignored. The task completing without an exception
      // is the only success signal.
      await Gateway.PerformRequest<string>(path.Replace(":id", id).Replace(":fk", fk), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// updateById<rel>
    /// </summary>
    public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
    {
      string path = "pmUserFolders/:id/modelFiles/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // The PUT body is the full serialized PmModelFile. The ids in the path choose which file in
      // which folder is updated.
      return await Gateway.PerformRequest<PmModelFile>(path.Replace(":id", id).Replace(":fk", fk), body, "PUT", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// link<rel></returns>
    public static async Task<PmUserFolderPmModelFile> linkModelFiles(PmUserFolderPmModelFile data, string id, string fk)
    {
      // link, unlink and exists all use this rel path and differ only in verb: PUT with a
      // PmUserFolderPmModelFile body, DELETE, and HEAD.
      string path = "pmUserFolders/:id/modelFiles/rel/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // The link record is sent as JSON, and the reply is read back as the same link type.
      return await Gateway.PerformRequest<PmUserFolderPmModelFile>(path.Replace(":id", id).Replace(":fk", fk), body, "PUT", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// unlink<rel>
    /// </summary>
    public static async Task unlinkModelFiles(string id, string fk)
    {
      string path = "pmUserFolders/:id/modelFiles/rel/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Only the rel path is deleted here, so this differs from destroyByIdModelFiles, which
      // targets the modelFiles/:fk path.
      await Gateway.PerformRequest<string>(path.Replace(":id", id).Replace(":fk", fk), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// exists<rel>
    /// </summary>
    public static async Task<bool> existsModelFiles(string id, string fk)
    {
      string path = "pmUserFolders/:id/modelFiles/rel/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // HEAD carries no reply body, so the bool is whatever Gateway.PerformRequest makes of the
      // HEAD response. This method adds no handling of its own.
      return (await Gateway.PerformRequest<bool>(path.Replace(":id", id).Replace(":fk", fk), body, "HEAD", parameters).ConfigureAwait(false));
    }

    /// <summary>
    /// getCreateBy<rel>
    /// </summary>
    public static async Task<PmUser> getCreateBy(string id, bool refresh = false)
    {
      string path = "pmUserFolders/:id/createBy";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      // refresh false adds a null value under "refresh". True sends "True".
      return await Gateway.PerformRequest<PmUser>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<rel>
    /// </summary>
    public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
    {
      // Any exception, from path building, the request or deserialization, is caught here. The
      // caller gets null instead of an error, so a null result can mean either a failure or a null
      // reply and must be checked before use.
      try
      {
        string path = "pmUserFolders/:id/modelFiles";
        IDictionary<string, string> parameters = new Dictionary<string, string>();
        string body = ""; // 请求体 
        path = path.Replace(":id", id);
        parameters.Add("filter", filter != null ? filter.ToString() : null);
        // A successful call returns the array as a fixed-size IList, so Add or Remove on it
        // throws.
        return await Gateway.PerformRequest<PmModelFile[]>(path, body, "GET", parameters).ConfigureAwait(false);
      }
      catch (Exception)
      {
        return null;
      }

    }

    /// <summary>
    /// create<rel></returns>
    public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
    {
      string path = "pmUserFolders/:id/modelFiles";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // The new model file is serialized into the POST body, and the folder id goes into the path.
      body = JsonConvert.SerializeObject(data);
      return await Gateway.PerformRequest<PmModelFile>(path.Replace(":id", id), body, "POST", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// delete<rel>
    /// </summary>
    public static async Task deleteModelFiles(string id)
    {
      string path = "pmUserFolders/:id/modelFiles";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Deletes the whole modelFiles collection of folder id, not one file.
      await Gateway.PerformRequest<string>(path.Replace(":id", id), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// count<rel>
    /// </summary>
    public static async Task<double> countModelFiles(string id, string where = null)
    {
      string path = "pmUserFolders/:id/modelFiles/count";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("where", where != null ? where.ToString() : null);
      // For a reply like {"count": 2}, this returns 2.0, taken from the first property whatever
      // its key.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
    }

    /// <summary>
    /// Both ids go in the query string on a fixed path rather than in the route. Null arguments are
    /// added as null values.
    /// </summary>
    public static async Task<string> addModelFile(string id = null, string modelFileId = null)
    {
      string path = "pmUserFolders/addModelFile";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      parameters.Add("id", id != null ? id.ToString() : null);
      parameters.Add("modelFileId", modelFileId != null ? modelFileId.ToString() : null);
      // ToObject<string> returns a string value as is and turns 1 into "1". An object or array
      // value makes the conversion throw.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
    }

    public static async Task<string> rmModelFile(string id = null, string modelFileId = null)
    {
      string path = "pmUserFolders/rmModelFile";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      parameters.Add("id", id != null ? id.ToString() : null);
      parameters.Add("modelFileId", modelFileId != null ? modelFileId.ToString() : null);
      // Mirrors addModelFile's parameters and reply unwrapping on the rmModelFile path.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
    }

    public static async Task<string> setDefaultFolder(string id = null)
    {
      string path = "pmUserFolders/setDefaultFolder";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      parameters.Add("id", id != null ? id.ToString() : null);
      // Only the folder id is sent. The reply's first property value comes back as a string.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
    }

    public static async Task<string> updateFolderName(string id = null, string name = null)
    {
      string path = "pmUserFolders/updateFolderName";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      parameters.Add("id", id != null ? id.ToString() : null);
      // name is added as given, with no trimming or length check here.
      parameters.Add("name", name != null ? name.ToString() : null);
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
    }

    /// <summary>
    /// findById<rel>
    /// </summary>
    public static async Task<PmUserFolder> findByIdForPmUser(string id, string fk)
    {
      // Here :id is the user id and :fk the folder id, so these methods reach folders through
      // their owner.
      string path = "PmUsers/:id/folders/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      return await Gateway.PerformRequest<PmUserFolder>(path.Replace(":id", id).Replace(":fk", fk), body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// destroyById<rel></returns>
    public static async Task destroyByIdForPmUser(string id, string fk)
    {
      string path = "PmUsers/:id/folders/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Removes one folder of user id, and awaits the call so that errors propagate.
      await Gateway.PerformRequest<string>(path.Replace(":id", id).Replace(":fk", fk), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// updateById<rel>
    /// </summary>
    public static async Task<PmUserFolder> updateByIdForPmUser(PmUserFolder data, string id, string fk)
    {
      string path = "PmUsers/:id/folders/:fk";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // The whole PmUserFolder is serialized as the PUT body.
      return await Gateway.PerformRequest<PmUserFolder>(path.Replace(":id", id).Replace(":fk", fk), body, "PUT", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<rel>
    /// </summary>
    public static async Task<IList<PmUserFolder>> getForPmUser(string id, string filter = null)
    {
      string path = "PmUsers/:id/folders";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("filter", filter != null ? filter.ToString() : null);
      // Unlike getModelFiles, this list call does not catch exceptions, so failures reach the
      // caller.
      return await Gateway.PerformRequest<PmUserFolder[]>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// create<rel></returns>
    public static async Task<PmUserFolder> createForPmUser(PmUserFolder data, string id)
    {
      string path = "PmUsers/:id/folders";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      body = JsonConvert.SerializeObject(data);
      // The new folder goes in the POST body, and the owning user id goes in the path.
      return await Gateway.PerformRequest<PmUserFolder>(path.Replace(":id", id), body, "POST", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// delete<rel>
    /// </summary>
    public static async Task deleteForPmUser(string id)
    {
      string path = "PmUsers/:id/folders";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Deletes every folder under user id in one request.
      await Gateway.PerformRequest<string>(path.Replace(":id", id), body, "DELETE", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// count<rel>
    /// </summary>
    public static async Task<double> countForPmUser(string id, string where = null)
    {
      string path = "PmUsers/:id/folders/count";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("where", where != null ? where.ToString() : null);
      // Uses the same first-property unwrapping as countModelFiles, so {"count": 4} yields 4.0.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
    }

  }
}
