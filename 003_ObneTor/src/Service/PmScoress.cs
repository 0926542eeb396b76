/*
 * Wraps score endpoints under the "PmScores" path. Two methods fetch the user and model file a
 * score points to, and deserialize the reply directly. gradeService posts a model id and a score,
 * then returns the value of the reply's first top-level property as a JObject. No state is kept
 * between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    /// <summary>
    /// The class name ends in "ss", but every path below starts with "PmScores".
    /// </summary>
    public class PmScoress : CRUDInterface<PmScores>
    {
        // Interface - PmScore 评分(PmScore 评分)
        
        

        
        
        /// <summary>
        ///Fetches belongsTo relation user.
        /// </summary>
        public static async Task<PmUser> getUser(string id, bool refresh = false)
        {
            // For id "s1" the path becomes "PmScores/s1/user". A null id removes the placeholder.
            var url = "PmScores/:id/user";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // True is sent as "True". False leaves the key in the dictionary with a null value.
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmUser>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Fetches belongsTo relation model.
        /// </summary>
        public static async Task<PmModelFile> getModel(string id, bool refresh = false)
        {
            // Same request shape as getUser, but the reply is read as a PmModelFile.
            var url = "PmScores/:id/model";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmModelFile>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///grade-service-score
        /// </summary>
        public static async Task<JObject> gradeService(string req, string res, string modelId = null, double score = 0)
        {
            // The body string stays empty. modelId and score travel only in the parameter
            // dictionary.
            var url = "PmScores/gradeService";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            // A null modelId still adds the key, with a null value.
            sendDatas.Add("modelId",  
                           modelId != null ? modelId.ToString() : null
            );
            // The score is always sent, even when it was not given, as "0". It uses
            // double.ToString under the invariant culture, so the decimal separator is always ".".
            sendDatas.Add("score",  
                           score.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
            // For a reply like {"result": {"ok": 1}}, First.First yields {"ok": 1}. A reply with
            // no properties throws a NullReferenceException.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        

        
    }
}
