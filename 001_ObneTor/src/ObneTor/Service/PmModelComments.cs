/*
 * Reads the two single records a model comment points to: the commenting user and the model file.
 * Both methods fill the comment id into the route and issue a GET with an optional refresh flag
 * via Gateway.PerformRequest.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class PmModelComments : CRUDInterface<PmModelComment>
  {

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmUser> getCommentBy(string id, bool refresh = false)
    {
      string path = "PmModelComments/:id/commentBy";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmUser>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmModelFile> getModelFile(string id, bool refresh = false)
    {
      string path = "PmModelComments/:id/modelFile";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // Passing refresh false sends no true value: the key is added with null, exactly as when the
      // argument is omitted.
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmModelFile>(path, body, "GET", parameters).ConfigureAwait(false);
    }

  }
}
