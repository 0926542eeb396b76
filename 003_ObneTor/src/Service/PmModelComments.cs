/*
 * Fetches the two records a comment points to: the user who wrote it and the model file it is
 * about. Both methods build the same kind of request: an id put into the path, a refresh flag in
 * the parameter dictionary, and a GET. The reply is deserialized directly into the typed result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    public class PmModelComments : CRUDInterface<PmModelComment>
    {
        // Interface - PmModelComment 评论(PmModelComment 评论)
        
        

        
        
        /// <summary>
        ///Fetches belongsTo relation commentBy.
        /// </summary>
        public static async Task<PmUser> getCommentBy(string id, bool refresh = false)
        {
            // For id "c7" the path becomes "PmModelComments/c7/commentBy". With a null id the
            // placeholder disappears and the path has an empty segment.
            var url = "PmModelComments/:id/commentBy";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // Only a true refresh produces a text value, "True". False is sent as a null value
            // under the same key.
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmUser>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Fetches belongsTo relation modelFile.
        /// </summary>
        public static async Task<PmModelFile> getModelFile(string id, bool refresh = false)
        {
            // Same request shape as getCommentBy. The reply is read as a PmModelFile.
            var url = "PmModelComments/:id/modelFile";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmModelFile>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
    }
}
