/*
 * Reads the two single records an article points to: its createBy user and its article type. Both
 * methods put the article id into the route template, add a refresh query value, and return what
 * Gateway.PerformRequest produces for the target type.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class PmArticles : CRUDInterface<PmArticle>
  {

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmUser> getCreateBy(string id, bool refresh = false)
    {
      string path = "PmArticles/:id/createBy";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      // Only true is sent, as "True" from bool.ToString(). False adds a null value under
      // "refresh".
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmUser>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmArticleType> getArticleType(string id, bool refresh = false)
    {
      string path = "PmArticles/:id/articleType";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmArticleType>(path, body, "GET", parameters).ConfigureAwait(false);
    }
  }
}
