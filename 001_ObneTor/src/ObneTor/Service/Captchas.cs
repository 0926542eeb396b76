/*
 * Wraps four captcha endpoints as static async calls: build, get, rebuild and check. Each call
 * puts its arguments into a query-parameter dictionary, sends an empty body through
 * Gateway.PerformRequest, parses the reply's text as a JSON object, and returns the value of that
 * object's first property as a JObject.
 */
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace ObneTor.Service
{
  public class Captchas : CRUDInterface<Captcha>
  {

    public static async Task<JObject> build(double ctype = 0)
    {
      string path = "Captchas/build";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // ctype.ToString() uses the current culture, so 0 gives "0" but 1.5 can come out as "1,5"
      // under a culture with a comma separator.
      parameters.Add("ctype", ctype.ToString());
      // For a reply like {"x": {...}}, the first .First is the "x" property and the second is its
      // object value. Text that is not a JSON object makes JObject.Parse throw. An object with no
      // properties leaves .First null, so the chain throws NullReferenceException.
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
    }

    public static async Task<JObject> get(string id = null)
    {
      string path = "Captchas/get";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      // A null id is not skipped: it is added as a null value under the "id" key.
      parameters.Add("id", id != null ? id.ToString() : null);
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
    }

    public static async Task<JObject> rebuild(string captchaId = null)
    {
      string path = "Captchas/rebuild";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      parameters.Add("captchaId", captchaId != null ? captchaId.ToString() : null);
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
    }

    public static async Task<JObject> check(string captchaId = null, string captchaInput = null)
    {
      string path = "Captchas/check";
      IDictionary<string, string> parameters = new Dictionary<string, string>();
      string body = ""; // 请求体 
      parameters.Add("captchaId", captchaId != null ? captchaId.ToString() : null);
      // Both keys are always added, one per argument, so neither can collide in the dictionary.
      parameters.Add("captchaInput", captchaInput != null ? captchaInput.ToString() : null);
      return JObject.Parse((await Gateway.PerformRequest<System.Object>(path, body, "POST", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
    }

  }
}
