/*
 * Wraps four captcha endpoints of the remote service as static async calls. Each method puts its
 * arguments into a string dictionary and passes Gateway.PerformRequest the endpoint path, an empty
 * body string, the HTTP verb and that dictionary. It then parses the reply again as JSON and
 * returns the value of its first top-level property as a JObject. The methods keep no shared state
 * on the client side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    /// <summary>
    /// Every member here is static, so no instance of this class is needed to make these calls.
    /// </summary>
    public class Captchas : CRUDInterface<Captcha>
    {
        // Interface - Captcha 验证码(Captcha 验证码)
        
        

        
        
        /// <summary>
        ///build
        /// </summary>
        public static async Task<JObject> build(double ctype = 0)
        {
            // The path has no placeholders, so it is sent exactly as written.
            var url = "Captchas/build";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            // ctype goes out through double.ToString(), so the default 0 is sent as "0". The key
            // is present on every call.
            sendDatas.Add("ctype",  
                           ctype.ToString()
            );
            // The reply is turned into text and parsed again. First.First takes the value of the
            // first property, so {"data": {"id": "x"}} yields {"id": "x"}. An empty reply object
            // {} has no first property and ends in a NullReferenceException.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        

        
        
        /// <summary>
        ///get
        /// </summary>
        public static async Task<JObject> get(string id = null)
        {
            var url = "Captchas/get";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            // The "id" key is added even when id is null; in that case it carries a null value.
            sendDatas.Add("id",  
                           id != null ? id.ToString() : null
            );
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "GET", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        

        
        
        /// <summary>
        ///rebuild
        /// </summary>
        public static async Task<JObject> rebuild(string captchaId = null)
        {
            var url = "Captchas/rebuild";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            // As in get, a null captchaId still adds its key, with a null value.
            sendDatas.Add("captchaId",  
                           captchaId != null ? captchaId.ToString() : null
            );
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        

        
        
        /// <summary>
        ///check
        /// </summary>
        public static async Task<JObject> check(string captchaId = null, string captchaInput = null)
        {
            var url = "Captchas/check";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            sendDatas.Add("captchaId",  
                           captchaId != null ? captchaId.ToString() : null
            );
            sendDatas.Add("captchaInput",  
                           captchaInput != null ? captchaInput.ToString() : null
            );
            // Both keys are always added, each possibly with a null value. The reply is unwrapped
            // the same way as in build.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        
    }
}
