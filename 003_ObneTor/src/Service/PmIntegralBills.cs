/*
 * Fetches the two records a bill points to: the user and the model file. Each method puts the bill
 * id into its path template, adds a refresh flag and issues a GET. Gateway.PerformRequest
 * deserializes the reply directly into PmUser or PmModelFile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    public class PmIntegralBills : CRUDInterface<PmIntegralBill>
    {
        // Interface - PmIntegralBill 账单(PmIntegralBill 账单)
        
        

        
        
        /// <summary>
        ///Fetches belongsTo relation user.
        /// </summary>
        public static async Task<PmUser> getUser(string id, bool refresh = false)
        {
            // For id "b1" the path becomes "PmIntegralBills/b1/user". A null id removes the
            // placeholder and leaves an empty path segment.
            var url = "PmIntegralBills/:id/user";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // A true flag is sent as "True". A false flag still adds the key, with a null value.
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
            // The "model" relation is read as a PmModelFile. The id substitution and refresh flag
            // work as in getUser.
            var url = "PmIntegralBills/:id/model";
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
