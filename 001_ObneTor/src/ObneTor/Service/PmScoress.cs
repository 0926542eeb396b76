/*
 * Reaches the user and model file a score record points to, and posts a grading call. The two
 * relation getters fill the score id into routes under "PmScores" and issue GETs with a refresh
 * flag. gradeService posts modelId and score as query parameters on a fixed path and unwraps the
 * first property of the reply.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class PmScoress : CRUDInterface<PmScores>
  {

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmUser> getUser(string id, bool refresh = false)
    {
      string path = "PmScores/:id/user";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmUser>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmModelFile> getModel(string id, bool refresh = false)
    {
      string path = "PmScores/:id/model";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmModelFile>(path, body, "GET", parameters).ConfigureAwait(false);
    }


    public static async Task<JObject> gradeService(string req, string res, string modelId = null, double score = 0)
    {
      string path = "PmScores/gradeService";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // A null modelId is kept as a null value under "modelId".
      parameters.Add("modelId", modelId != null ? modelId.ToString() : null);
      // score is formatted with the invariant culture, so the decimal separator does not vary by
      // locale.
      parameters.Add("score", score.ToString(System.Globalization.CultureInfo.InvariantCulture));
      // The reply must be a JSON object whose first property holds an object. For {"r": {"ok": 1}}
      // the result is {"ok": 1}.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
    }
  }
}
