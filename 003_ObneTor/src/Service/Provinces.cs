/*
 * Client calls for the model files under a province. Each method puts the province id, and for
 * single items the file id, into a "Provinces" path. It adds filter or where text where the method
 * takes it, and picks the HTTP verb. Bodies for create and update are the model file serialized
 * with Json.NET. Replies are deserialized directly into PmModelFile, except the count, which is
 * read from the first property of the reply object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    /// <summary>
    /// Only static members are declared here; nothing depends on instance state.
    /// </summary>
    public class Provinces : CRUDInterface<Province>
    {
        // Interface - Provinces belongsTo relation modelFiles(Provinces 的 belongsTo 关系 modelFiles)
        
        

        
        
        
        public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
        {
            // For id "p1" and fk "m2" the path becomes "Provinces/p1/modelFiles/m2".
            var url = "Provinces/:id/modelFiles/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            // fk is substituted after id, so an id that contains ":fk" would also receive the fk
            // value.
            url = url.Replace(":fk", fk);
            string data = "";
            
            return await Gateway.PerformRequest<PmModelFile>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// Same path as findByIdModelFiles, sent as a DELETE. The string reply is ignored.
        /// </summary>
        public static async Task destroyByIdModelFiles(string id, string fk)
        {
            var url = "Provinces/:id/modelFiles/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// The PUT body is the JSON form of data. A null argument is sent as "null".
        /// </summary>
        public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
        {
            var url = "Provinces/:id/modelFiles/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmModelFile>(url, sendData, "PUT", sendDatas).ConfigureAwait(false);
        }
        
        
        // 关联的函数

        
        
        /// <summary>
        ///Queries modelFiles of Provinces.
        /// </summary>
        public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
        {
            // Lists the model files of province id and passes the optional filter on unchanged.
            var url = "Provinces/:id/modelFiles";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // The "filter" key is added even when filter is null, in which case it carries a null
            // value.
            sendDatas.Add("filter",  
                           filter != null ? filter.ToString() : null
            );
            // The PmModelFile array from Gateway is returned through the IList interface.
            return await Gateway.PerformRequest<PmModelFile[]>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Creates a new instance in modelFiles of this model.
        /// </summary>
        public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
        {
            // Creates a model file under the province. The file is serialized into the POST body.
            var url = "Provinces/:id/modelFiles";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmModelFile>(url, sendData, "POST", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Deletes all modelFiles of this model.
        /// </summary>
        public static async Task deleteModelFiles(string id)
        {
            // One DELETE on the province's whole modelFiles collection. The reply is not read.
            var url = "Provinces/:id/modelFiles";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Counts modelFiles of Provinces.
        /// </summary>
        public static async Task<double> countModelFiles(string id, string where = null)
        {
            // The literal "count" segment follows the id, so for id "p1" the path becomes
            // "Provinces/p1/modelFiles/count".
            var url = "Provinces/:id/modelFiles/count";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // A null where still adds the key, with a null value.
            sendDatas.Add("where",  
                           where != null ? where.ToString() : null
            );
            // The first property value of the reply is the result, so {"count": 7} returns 7.0. An
            // empty reply object throws a NullReferenceException.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "GET", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        

        
    }
}
