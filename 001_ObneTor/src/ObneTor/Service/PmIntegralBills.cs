/*
 * Reads the two single records an integral bill points to: the user and the model file. Each
 * method substitutes the bill id into its route and sends a GET with a refresh parameter through
 * Gateway.PerformRequest.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class PmIntegralBills : CRUDInterface<PmIntegralBill>
  {

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmUser> getUser(string id, bool refresh = false)
    {
      string path = "PmIntegralBills/:id/user";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // With a null id, String.Replace removes ":id" outright, giving "PmIntegralBills//user", so
      // the id has to be non-null and non-empty.
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmUser>(path, body, "GET", parameters).ConfigureAwait(false);
    }

    /// <summary>
    /// get<belongsTo></returns>
    public static async Task<PmModelFile> getModel(string id, bool refresh = false)
    {
      string path = "PmIntegralBills/:id/model";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      path = path.Replace(":id", id);
      parameters.Add("refresh", refresh ? refresh.ToString() : null);
      return await Gateway.PerformRequest<PmModelFile>(path, body, "GET", parameters).ConfigureAwait(false);
    }

  }
}
