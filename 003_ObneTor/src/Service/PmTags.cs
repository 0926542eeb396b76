/*
 * Client calls for the "versions" relation of a tag and for the tag a model file points to. Each
 * method puts ids into a path template, adds optional filter or where text, and picks GET, POST,
 * PUT or DELETE. Write methods serialize their argument to JSON as the body. Most replies are
 * deserialized directly; counts are read from the first property of the reply object. The methods
 * ending in ForPmTag send exactly the same requests as the ones ending in Versions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    /// <summary>
    /// Only static members are declared here; they use no instance state.
    /// </summary>
    public class PmTags : CRUDInterface<PmTag>
    {
        // Interface - Tags model version tags(Tags 型号的版本标签)
        
        

        
        
        
        public static async Task<PmTag> findByIdVersions(string id, string fk)
        {
            // The ":id" placeholder is replaced before ":fk". For id "t1" and fk "v2" the path
            // becomes "PmTags/t1/versions/v2".
            var url = "PmTags/:id/versions/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            // Because ":id" is replaced first, an id that itself contains ":fk" would also have fk
            // put into it.
            url = url.Replace(":fk", fk);
            string data = "";
            
            return await Gateway.PerformRequest<PmTag>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// Same path as findByIdVersions, sent as a DELETE.
        /// </summary>
        public static async Task destroyByIdVersions(string id, string fk)
        {
            var url = "PmTags/:id/versions/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            // The reply is requested as a string and then discarded. The Task finishes when the
            // request does, and any failure from the call propagates to the caller.
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// Replaces a single version. The tag is serialized with Json.NET and sent as the PUT body.
        /// </summary>
        public static async Task<PmTag> updateByIdVersions(PmTag data, string id, string fk)
        {
            var url = "PmTags/:id/versions/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string sendData = "";
            // JsonConvert.SerializeObject turns a null data argument into the text "null".
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmTag>(url, sendData, "PUT", sendDatas).ConfigureAwait(false);
        }
        
        
        // 关联的函数

        
        
        /// <summary>
        ///Queries versions of PmTags.
        /// </summary>
        public static async Task<IList<PmTag>> getVersions(string id, string filter = null)
        {
            // Lists all versions of tag id. The optional filter text is passed on unchanged.
            var url = "PmTags/:id/versions";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // A null filter still adds the "filter" key, with a null value.
            sendDatas.Add("filter",  
                           filter != null ? filter.ToString() : null
            );
            // The array Gateway returns is handed back as an IList, since arrays implement that
            // interface.
            return await Gateway.PerformRequest<PmTag[]>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Creates a new instance in versions of this model.
        /// </summary>
        public static async Task<PmTag> createVersions(PmTag data, string id)
        {
            // The new version is serialized into the POST body, and the created PmTag is read from
            // the reply.
            var url = "PmTags/:id/versions";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmTag>(url, sendData, "POST", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Deletes all versions of this model.
        /// </summary>
        public static async Task deleteVersions(string id)
        {
            // A DELETE on the whole versions collection of the given tag. Nothing is read from the
            // reply.
            var url = "PmTags/:id/versions";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Counts versions of PmTag.
        /// </summary>
        public static async Task<double> countVersions(string id, string where = null)
        {
            // The literal "count" segment comes after ":id", so for id "t1" the path becomes
            // "PmTags/t1/versions/count".
            var url = "PmTags/:id/versions/count";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("where",  
                           where != null ? where.ToString() : null
            );
            // The first property value of the reply becomes the result, so {"count": 4} returns
            // 4.0.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "GET", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        

        
        
        /// <summary>
        ///Fetches belongsTo relation tag.
        /// </summary>
        public static async Task<PmTag> getForPmModelFile(string id, bool refresh = false)
        {
            // This path starts with "PmModelFiles", not "PmTags", so id here is a model file id,
            // not a tag id.
            var url = "PmModelFiles/:id/tag";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmTag>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
         
        /// <summary>
        /// Sends the same GET, to the same path, as findByIdVersions.
        /// </summary>
        public static async Task<PmTag> findByIdForPmTag(string id, string fk)
        {
            var url = "PmTags/:id/versions/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            return await Gateway.PerformRequest<PmTag>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// Sends the same DELETE as destroyByIdVersions.
        /// </summary>
        public static async Task destroyByIdForPmTag(string id, string fk)
        {
            var url = "PmTags/:id/versions/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// Sends the same PUT, with the same serialized body, as updateByIdVersions.
        /// </summary>
        public static async Task<PmTag> updateByIdForPmTag(PmTag data, string id, string fk)
        {
            var url = "PmTags/:id/versions/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmTag>(url, sendData, "PUT", sendDatas).ConfigureAwait(false);
        }
        
        
        // 关联的函数

        
        
        /// <summary>
        ///Queries versions of PmTags.
        /// </summary>
        public static async Task<IList<PmTag>> getForPmTag(string id, string filter = null)
        {
            // Sends the same GET as getVersions, including a null filter value when filter is not
            // given.
            var url = "PmTags/:id/versions";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("filter",  
                           filter != null ? filter.ToString() : null
            );
            return await Gateway.PerformRequest<PmTag[]>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Creates a new instance in versions of this model.
        /// </summary>
        public static async Task<PmTag> createForPmTag(PmTag data, string id)
        {
            // Sends the same POST as createVersions.
            var url = "PmTags/:id/versions";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmTag>(url, sendData, "POST", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Deletes all versions of this model.
        /// </summary>
        public static async Task deleteForPmTag(string id)
        {
            // Sends the same DELETE as deleteVersions.
            var url = "PmTags/:id/versions";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Counts versions of PmTag.
        /// </summary>
        public static async Task<double> countForPmTag(string id, string where = null)
        {
            // Sends the same count request as countVersions. The result is unwrapped the same way,
            // so {"count": 2} gives 2.0.
            var url = "PmTags/:id/versions/count";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("where",  
                           where != null ? where.ToString() : null
            );
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "GET", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        

        
    }
}
