/*
 * Fetches the two records an article points to: the user who created it and its article type. Each
 * method puts the article id into a path template and adds a refresh flag. Gateway.PerformRequest
 * then turns the GET reply directly into the typed result, without the JObject unwrapping other
 * services use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    public class PmArticles : CRUDInterface<PmArticle>
    {
        // Interface - 文章，场景(PmArticle 文章，场景)
        
        

        
        
        /// <summary>
        ///Fetches belongsTo relation createBy.
        /// </summary>
        public static async Task<PmUser> getCreateBy(string id, bool refresh = false)
        {
            // ":id" is replaced using String.Replace. A null id removes the placeholder, which
            // leaves "PmArticles//createBy".
            var url = "PmArticles/:id/createBy";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // When refresh is true it is sent as "True", with a capital T, from bool.ToString().
            // When it is false, the key carries a null value instead of "False".
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmUser>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Fetches belongsTo relation articleType.
        /// </summary>
        public static async Task<PmArticleType> getArticleType(string id, bool refresh = false)
        {
            // Same pattern as getCreateBy, but the reply is read as a PmArticleType.
            var url = "PmArticles/:id/articleType";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmArticleType>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
    }
}
