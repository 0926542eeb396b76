/*
 * Client calls for user folders and the model files inside them. Each method puts ids into a path
 * template or a parameter dictionary, then hands the path, a body string and the HTTP verb to
 * Gateway.PerformRequest. Typed replies are deserialized directly. Counts and the folder actions
 * (add, remove, set default, rename) instead return the value of the reply's first top-level
 * property. A second group, whose paths start with "PmUsers", reaches a user's folders.
 * getModelFiles is the only method that catches exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
    /// <summary>
    /// Every member is static, and no call depends on another call having been made first.
    /// </summary>
    public class PmUserFolders : CRUDInterface<PmUserFolder>
    {
        // Interface - PmUserFolder 采集夹(PmUserFolder 采集夹)
        
        

        
        
        
        public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
        {
            // The prefix is the lower-case "pmUserFolders". For id "f1" and fk "m9" the path
            // becomes "pmUserFolders/f1/modelFiles/m9".
            var url = "pmUserFolders/:id/modelFiles/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            // ":fk" is replaced after ":id", so an id that contains ":fk" would also receive fk.
            url = url.Replace(":fk", fk);
            string data = "";
            
            return await Gateway.PerformRequest<PmModelFile>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// Same path as findByIdModelFiles, sent as a DELETE. The string reply is discarded.
        /// </summary>
        public static async Task destroyByIdModelFiles(string id, string fk)
        {
            var url = "pmUserFolders/:id/modelFiles/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// The model file is serialized with Json.NET as the PUT body. A null data argument becomes
        /// "null".
        /// </summary>
        public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
        {
            var url = "pmUserFolders/:id/modelFiles/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmModelFile>(url, sendData, "PUT", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// This path adds a "rel" segment, so the PUT goes to the link between folder and file
        /// rather than to the file itself. The body is the serialized PmUserFolderPmModelFile.
        /// </summary>
        public static async Task<PmUserFolderPmModelFile> linkModelFiles(PmUserFolderPmModelFile data, string id, string fk)
        {
            var url = "pmUserFolders/:id/modelFiles/rel/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmUserFolderPmModelFile>(url, sendData, "PUT", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// DELETE on the same "rel" path as linkModelFiles. Nothing is read from the reply.
        /// </summary>
        public static async Task unlinkModelFiles(string id, string fk)
        {
            var url = "pmUserFolders/:id/modelFiles/rel/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// The HEAD request goes to the same "rel" path. The bool comes directly from
        /// Gateway.PerformRequest&lt;bool&gt;.
        /// </summary>
        public static async Task<bool> existsModelFiles(string id, string fk)
        {
            var url = "pmUserFolders/:id/modelFiles/rel/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            return await Gateway.PerformRequest<bool>(url, data, "HEAD", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        /// <summary>
        ///Fetches belongsTo relation createBy.
        /// </summary>
        public static async Task<PmUser> getCreateBy(string id, bool refresh = false)
        {
            // Fetches the folder's creating user. Only a true refresh flag produces a value,
            // "True".
            var url = "pmUserFolders/:id/createBy";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            // False still adds the "refresh" key, with a null value.
            sendDatas.Add("refresh",  
                           refresh ? refresh.ToString() : null
            );
            return await Gateway.PerformRequest<PmUser>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        
        
        // 关联的函数

        
        
        /// <summary>
        ///Queries modelFiles of pmUserFolders.
        /// </summary>
        public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
        {
            // Any exception thrown while building or sending this request is caught here.
            try {
                var url = "pmUserFolders/:id/modelFiles";
                IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
                // 处理传入的数据，拼凑成URL
                
                url = url.Replace(":id", id);
                string data = "";
                
                sendDatas.Add("filter",  
                               filter != null ? filter.ToString() : null
                );
                return await Gateway.PerformRequest<PmModelFile[]>(url, data, "GET", sendDatas).ConfigureAwait(false);
            } catch (Exception e) {
              // Callers get null instead of an exception, so a failed call cannot be told apart by
              // exception type and the result must be checked for null.
              return null;
            }
        }
        

        
        
        /// <summary>
        ///Creates a new instance in modelFiles of this model.
        /// </summary>
        public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
        {
            // The new model file is serialized into the POST body, and the created record is read
            // from the reply.
            var url = "pmUserFolders/:id/modelFiles";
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
            // A DELETE on the whole modelFiles collection of folder id.
            var url = "pmUserFolders/:id/modelFiles";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Counts modelFiles of pmUserFolders.
        /// </summary>
        public static async Task<double> countModelFiles(string id, string where = null)
        {
            // For id "f1" the path becomes "pmUserFolders/f1/modelFiles/count". A null where value
            // is still added under its key.
            var url = "pmUserFolders/:id/modelFiles/count";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("where",  
                           where != null ? where.ToString() : null
            );
            // The first property value of the reply becomes the count, so {"count": 12} returns
            // 12.0.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "GET", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        

        
        
        /// <summary>
        ///add one modelFile
        /// </summary>
        public static async Task<string> addModelFile(string id = null, string modelFileId = null)
        {
            // No placeholder: the folder id and the model file id both go in the parameter
            // dictionary, and the body string stays empty.
            var url = "pmUserFolders/addModelFile";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            sendDatas.Add("id",  
                           id != null ? id.ToString() : null
            );
            sendDatas.Add("modelFileId",  
                           modelFileId != null ? modelFileId.ToString() : null
            );
            // First.First.ToObject<string>() returns the first property value as text, so
            // {"result": "ok"} returns "ok".
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
        }
        

        
        
        /// <summary>
        ///remove modelFile
        /// </summary>
        public static async Task<string> rmModelFile(string id = null, string modelFileId = null)
        {
            // Same parameters as addModelFile, posted to the rmModelFile path. The reply is
            // unwrapped the same way.
            var url = "pmUserFolders/rmModelFile";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            sendDatas.Add("id",  
                           id != null ? id.ToString() : null
            );
            sendDatas.Add("modelFileId",  
                           modelFileId != null ? modelFileId.ToString() : null
            );
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
        }
        

        
        
        /// <summary>
        ///setDefaultFolder
        /// </summary>
        public static async Task<string> setDefaultFolder(string id = null)
        {
            // Only the folder id is sent. A null id still adds the key, with a null value.
            var url = "pmUserFolders/setDefaultFolder";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            sendDatas.Add("id",  
                           id != null ? id.ToString() : null
            );
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
        }
        

        
        
        /// <summary>
        ///updateFolderName
        /// </summary>
        public static async Task<string> updateFolderName(string id = null, string name = null)
        {
            // Both id and name are added under their own keys, and either may be null.
            var url = "pmUserFolders/updateFolderName";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            string data = "";
            
            sendDatas.Add("id",  
                           id != null ? id.ToString() : null
            );
            sendDatas.Add("name",  
                           name != null ? name.ToString() : null
            );
            // The first property value of the reply comes back as a string.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "POST", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
        }
        

        
         
        public static async Task<PmUserFolder> findByIdForPmUser(string id, string fk)
        {
            // The path starts with "PmUsers", so here id is the user and fk is the folder.
            var url = "PmUsers/:id/folders/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            return await Gateway.PerformRequest<PmUserFolder>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// DELETE on one of the user's folders. The string reply is discarded.
        /// </summary>
        public static async Task destroyByIdForPmUser(string id, string fk)
        {
            var url = "PmUsers/:id/folders/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        
        

        
        
        
        /// <summary>
        /// The folder is serialized as the PUT body. The updated folder is read from the reply.
        /// </summary>
        public static async Task<PmUserFolder> updateByIdForPmUser(PmUserFolder data, string id, string fk)
        {
            var url = "PmUsers/:id/folders/:fk";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();
            // url 里面的参数
            
            url = url.Replace(":id", id);
            url = url.Replace(":fk", fk);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmUserFolder>(url, sendData, "PUT", sendDatas).ConfigureAwait(false);
        }
        
        
        // 关联的函数

        
        
        /// <summary>
        ///Queries folders of PmUser.
        /// </summary>
        public static async Task<IList<PmUserFolder>> getForPmUser(string id, string filter = null)
        {
            // Lists the folders of user id. Unlike getModelFiles, any exception here reaches the
            // caller.
            var url = "PmUsers/:id/folders";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("filter",  
                           filter != null ? filter.ToString() : null
            );
            return await Gateway.PerformRequest<PmUserFolder[]>(url, data, "GET", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Creates a new instance in folders of this model.
        /// </summary>
        public static async Task<PmUserFolder> createForPmUser(PmUserFolder data, string id)
        {
            // Creates a folder under user id, with the folder serialized into the POST body.
            var url = "PmUsers/:id/folders";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string sendData = "";
            sendData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmUserFolder>(url, sendData, "POST", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Deletes all folders of this model.
        /// </summary>
        public static async Task deleteForPmUser(string id)
        {
            // A DELETE on every folder of the given user, as one request to the collection path.
            var url = "PmUsers/:id/folders";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            await Gateway.PerformRequest<string>(url, data, "DELETE", sendDatas).ConfigureAwait(false);
        }
        

        
        
        /// <summary>
        ///Counts folders of PmUser.
        /// </summary>
        public static async Task<double> countForPmUser(string id, string where = null)
        {
            // For id "u3" the path becomes "PmUsers/u3/folders/count".
            var url = "PmUsers/:id/folders/count";
            IDictionary<string, string> sendDatas = new Dictionary<string, string>();// 声明一个字典
            // 处理传入的数据，拼凑成URL
            
            url = url.Replace(":id", id);
            string data = "";
            
            sendDatas.Add("where",  
                           where != null ? where.ToString() : null
            );
            // Uses the same first-property unwrapping as countModelFiles, so {"count": 3} gives
            // 3.0.
            return JObject.Parse((await Gateway.PerformRequest<object>(url, data, "GET", sendDatas).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        

        
    }
}
