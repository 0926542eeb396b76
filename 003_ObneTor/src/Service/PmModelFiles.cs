using System;
using System.Collections.Generic;
using System.Linq;
using ObneTor.Service;
using ObneTor.Entities;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Collections;
using Newtonsoft.Json;

namespace ObneTor.Service
{
    /// <summary>
    /// Every member is static, so the class keeps no state between calls. Each method builds a
    /// route from a fixed template, fills in the ids, and hands the route, body, HTTP verb and
    /// parameter dictionary to Gateway.PerformRequest. The later methods address PmModelFile items
    /// through other parent resources such as categories, companies, subjects, provinces, user
    /// folders, bills, comments, scores and company links. In those methods, `id` is the parent's
    /// id and `fk` is the model file's id.
    /// </summary>
    public class PmModelFiles : CRUDInterface<PmModelFile>
    {
       
/**
         * Fetches belongsTo relation uploadedBy.
         *
         * var data = await PmModelFiles.prototype$__get__uploadedBy(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -         */
        public static async Task<PmUser> getUploadedBy(string id, bool refresh=false)
        {
          // The catch only rethrows with `throw;`, which keeps the original stack trace. The
          // method therefore fails exactly as if there were no try block.
          try {            
            string action = "PmModelFiles/:id/uploadedBy";
            IDictionary < string, string > headers = new Dictionary < string, string >();
            string body = "";
            // string.Replace changes every occurrence of ":id". If id is null, Replace treats the
            // new value as empty, so the path becomes "PmModelFiles//uploadedBy" and no exception
            // is thrown.
            action = action.Replace(":id", id);
            // When refresh is false, the "refresh" key is still added but with a null value. It is
            // not omitted and it is not "False". When refresh is true, the value is
            // bool.ToString(), which is "True" with a capital T. Gateway decides how a null value
            // is sent.
            headers.Add ("refresh", refresh ? refresh.ToString () : null);
            // ConfigureAwait(false) means the continuation does not resume on the caller's
            // synchronization context. This avoids a deadlock when a UI thread blocks on the
            // returned Task. It also means nothing after this await may touch UI objects.
            return await Gateway.PerformRequest<PmUser>(action, body, "GET", headers).ConfigureAwait(false);
        
          }
          catch (Exception)
          {            
            // A bare `throw` rethrows the same exception object. Writing `throw e` instead would
            // reset the stack trace to this line.
            throw;
          }
        }
/**
         * Fetches belongsTo relation approvedBy.
         *
         * var data = await PmModelFiles.prototype$__get__approvedBy(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -         */
        public static async Task<PmUser> getApprovedBy(string id, bool refresh=false)
        {
            string action = "PmModelFiles/:id/approvedBy";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmUser>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Fetches belongsTo relation category.
         *
         * var data = await PmModelFiles.prototype$__get__category(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -         */
        public static async Task<PmCategory> getCategory(string id, bool refresh=false)
        {
            string action = "PmModelFiles/:id/category";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmCategory>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Fetches belongsTo relation company.
         *
         * var data = await PmModelFiles.prototype$__get__company(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -         */
        public static async Task<PmCompany> getCompany(string id, bool refresh=false)
        {
            string action = "PmModelFiles/:id/company";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmCompany>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Find a related item by id for subjects.
         *
         * var data = await PmModelFiles.prototype$__findById__subjects(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for subjects
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `subjectId` – `{any=}` -         */
        public static async Task<PmSubject> findByIdSubjects(string id,string fk)
        {
            string action = "PmModelFiles/:id/subjects/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            // ":id" is replaced before ":fk". If the id text itself contained ":fk", the second
            // Replace would also rewrite that part of the id. For id "a1" and fk "b2", the path is
            // "PmModelFiles/a1/subjects/b2". A null id or fk collapses its segment to an empty
            // string.
            return await Gateway.PerformRequest<PmSubject>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for subjects.
         *
         * var data = await PmModelFiles.prototype$__destroyById__subjects(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for subjects
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `subjectId` – `{any=}` -         */
        public static async Task destroyByIdSubjects(string id,string fk)
        {
            string action = "PmModelFiles/:id/subjects/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            // The response is read as a string only so that PerformRequest has a type argument.
            // Its value is discarded, and only an exception signals failure.
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for subjects.
         *
         * var data = await PmModelFiles.prototype$__updateById__subjects(data,id,fk);
         *
         * @param {* | any} data PmSubjectPartial object
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for subjects
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `subjectId` – `{any=}` -         */
        public static async Task<PmSubject> updateByIdSubjects(PmSubject data,string id,string fk)
        {
            string action = "PmModelFiles/:id/subjects/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      // A null data object serializes to the text "null", and that text is still sent as the PUT
      // body. Serialization uses JsonConvert defaults, so null members of data are written as
      // explicit nulls. The back end therefore receives every property, not only the ones that
      // were set.
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmSubject>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Add a related item by id for subjects
         *
         * var data = await PmModelFiles.prototype$__link__subjects(data,id,fk);
         *
         * @param {* | any} data pmSubjectModel
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for subjects
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `subjectId` – `{any=}` -         */
        public static async Task<PmSubjectPmModelFile> linkSubjects(PmSubjectPmModelFile data,string id,string fk)
        {
            string action = "PmModelFiles/:id/subjects/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      // The link goes to the "rel" path, which creates or updates the through record joining the
      // two items. The plain ":fk" path used by updateByIdSubjects edits the related subject
      // itself.
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmSubjectPmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Remove the subjects relation to an item by id.
         *
         * var data = await PmModelFiles.prototype$__unlink__subjects(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for subjects
         
         *         */
        public static async Task unlinkSubjects(string id,string fk)
        {
            string action = "PmModelFiles/:id/subjects/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            // The rel path with DELETE removes only the link between the model file and the
            // subject. destroyByIdSubjects, which uses the path without "rel", deletes the related
            // subject itself.
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Check the existence of subjects relation to an item by id.
         *
         * var data = await PmModelFiles.prototype$__exists__subjects(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for subjects
         
         *         */
        public static async Task<bool> existsSubjects(string id,string fk)
        {
            string action = "PmModelFiles/:id/subjects/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            // HEAD asks only whether the link exists, and the request carries no body. How a
            // missing link maps onto the bool depends on Gateway.
            return await Gateway.PerformRequest<bool>(action.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers).ConfigureAwait(false);
      }
/**
         * Fetches hasOne relation tag.
         *
         * var data = await PmModelFiles.prototype$__get__tag(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -         */
        public static async Task<PmTag> getTag(string id, bool refresh=false)
        {
            string action = "PmModelFiles/:id/tag";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmTag>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Find a related item by id for tags.
         *
         * var data = await PmModelFiles.prototype$__findById__tags(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for tags
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `tagId` – `{any=}` -         */
        public static async Task<PmTag> findByIdTags(string id,string fk)
        {
            string action = "PmModelFiles/:id/tags/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<PmTag>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for tags.
         *
         * var data = await PmModelFiles.prototype$__destroyById__tags(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for tags
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `tagId` – `{any=}` -         */
        public static async Task destroyByIdTags(string id,string fk)
        {
            string action = "PmModelFiles/:id/tags/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for tags.
         *
         * var data = await PmModelFiles.prototype$__updateById__tags(data,id,fk);
         *
         * @param {* | any} data PmTagPartial object
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for tags
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `tagId` – `{any=}` -         */
        public static async Task<PmTag> updateByIdTags(PmTag data,string id,string fk)
        {
            string action = "PmModelFiles/:id/tags/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmTag>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Add a related item by id for tags
         *
         * var data = await PmModelFiles.prototype$__link__tags(data,id,fk);
         *
         * @param {* | any} data pmModelFilePmTagModel
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for tags
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `tagId` – `{any=}` -         */
        public static async Task<PmModelFilePmTag> linkTags(PmModelFilePmTag data,string id,string fk)
        {
            string action = "PmModelFiles/:id/tags/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFilePmTag>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Remove the tags relation to an item by id.
         *
         * var data = await PmModelFiles.prototype$__unlink__tags(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for tags
         
         *         */
        public static async Task unlinkTags(string id,string fk)
        {
            string action = "PmModelFiles/:id/tags/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Check the existence of tags relation to an item by id.
         *
         * var data = await PmModelFiles.prototype$__exists__tags(id,fk);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} fk Foreign key for tags
         
         *         */
        public static async Task<bool> existsTags(string id,string fk)
        {
            string action = "PmModelFiles/:id/tags/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<bool>(action.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers).ConfigureAwait(false);
      }
/**
         * Fetches belongsTo relation uploadedByEm.
         *
         * var data = await PmModelFiles.prototype$__get__uploadedByEm(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -         */
        public static async Task<PmCompanyEmployee> getUploadedByEm(string id, bool refresh=false)
        {
            string action = "PmModelFiles/:id/uploadedByEm";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmCompanyEmployee>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Queries subjects of PmModelFile.
         *
         * var data = await PmModelFile.prototype$__get__subjects(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {object} filter 
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `subjectId` – `{any=}` -         */
        public static async Task<IList<PmSubject>> getSubjects(string id,string filter=null)
        {
            string action = "PmModelFiles/:id/subjects";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
// The reply is deserialized as a PmSubject array and returned as IList. Arrays implement IList but
// are fixed size, so Add or Remove on the result throws NotSupportedException. A null filter is
// passed as a null value under "filter".
return await Gateway.PerformRequest<PmSubject[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in subjects of this model.
         *
         * var data = await PmModelFile.prototype$__create__subjects(data,id);
         *
         * @param {* | any} data PmSubjectPartial object
         *
         * @param {* | string} id PmModelFile id
         
         *         */
        public static async Task<PmSubject> createSubjects(PmSubject data,string id)
        {
            string action = "PmModelFiles/:id/subjects";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
// This is a POST to the collection path, which creates a new subject under this model file. The id
// is the parent's id, not an id for the new subject.
return await Gateway.PerformRequest<PmSubject>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes subjects of this model.
         *
         * var data = await PmModelFile.prototype$__delete__subjects(id);
         *
         * @param {* | string} id PmModelFile id
         
         *         */
        public static async Task deleteSubjects(string id)
        {
            string action = "PmModelFiles/:id/subjects";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            // With no ":fk" segment, this DELETE targets every subject under the model file, not a
            // single one.
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts subjects of PmModelFile.
         *
         * var data = await PmModelFile.prototype$__count__subjects(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} where Criteria to match model instances
         
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countSubjects(string id,string where=null)
        {
          // The count comes from the first property of the reply object. First gives that property
          // and the second First gives its value, so {"count":7} yields 7.0. Only position is
          // used, not the name, so a reply whose first property is something else is read as the
          // count. An empty object {} makes the first First null, and the second access then
          // throws NullReferenceException. A value that is not numeric makes ToObject<double>
          // throw.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/:id/subjects/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * Queries tags of PmModelFile.
         *
         * var data = await PmModelFile.prototype$__get__tags(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {object} filter 
         *
         
         *
         * Data properties:
         *
         *  - `modelFileId` – `{any=}` -
         *
         *  - `tagId` – `{any=}` -         */
        public static async Task<IList<PmTag>> getTags(string id,string filter=null)
        {
            string action = "PmModelFiles/:id/tags";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
// The result is returned as a fixed-size array typed as IList, the same as with subjects. Callers
// that need to add items must copy it into a List first.
return await Gateway.PerformRequest<PmTag[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in tags of this model.
         *
         * var data = await PmModelFile.prototype$__create__tags(data,id);
         *
         * @param {* | any} data PmTagPartial object
         *
         * @param {* | string} id PmModelFile id
         
         *         */
        public static async Task<PmTag> createTags(PmTag data,string id)
        {
            string action = "PmModelFiles/:id/tags";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmTag>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes tags of this model.
         *
         * var data = await PmModelFile.prototype$__delete__tags(id);
         *
         * @param {* | string} id PmModelFile id
         
         *         */
        public static async Task deleteTags(string id)
        {
            string action = "PmModelFiles/:id/tags";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts tags of PmModelFile.
         *
         * var data = await PmModelFile.prototype$__count__tags(id);
         *
         * @param {* | string} id PmModelFile id
         *
         * @param {* | string} where Criteria to match model instances
         
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countTags(string id,string where=null)
        {
          // This works the same way as countSubjects. The count is the first property's value of
          // the reply, so {"count":0} gives 0.0. An empty reply object throws
          // NullReferenceException.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/:id/tags/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * List pagination
         *
         * var data = await PmModelFiles.list(key);
         *
         * @param {* | string} key 
         *
         
         *
         * Data properties:
         *
         *  - `result` – `{any[]=}` -         */
        public static async Task<string> list(string key=null)
        {
          // The pagination key travels in the same dictionary that the other methods use for
          // "filter" and "where", not in the POST body, which is empty. The result is the first
          // property's value of the reply as a string. An empty reply object makes First null and
          // the chain throws.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/list", "", "POST", new Dictionary<string, string>(){{"key", key != null ? key.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
      }
/**
         * model download with password
         *
         * var data = await PmModelFiles.download(id,opts);
         *
         * @param {* | string} id 
         *
         * @param {any} opts Options for download
         *
         
         *
         * Data properties:
         *
         *  - `result` – `{PmModelDownload=}` -         */
        public static async Task<JObject> download(string id=null, string opts=null)
        {
          try{
          // The request body is assembled by hand, not through JsonConvert, so `id` and `opts` are
          // inserted exactly as given. For id "42" and opts "k", the body is
          // {id:"42",opts:{"key":"k"}}. The result is the first property's value of the reply,
          // read as a JObject. Any exception on the way, whether from the request, the parse or
          // the conversion, is swallowed by the empty catch, and the method then returns null. A
          // null result therefore means the download failed for some reason, and the reason is not
          // kept.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/download", "{id:\"" + id + "\",opts:{" + "\"key\":\"" + opts + "\"}}", "POST", new Dictionary<string, string>()).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
      }catch(System.Exception){}return null;
}
/**
         * check if it download
         *
         * var data = await PmModelFiles.hasDownload(id,msg,userId,isAdmin);
         *
         * @param {* | string} id 
         *
         * @param {* | string} msg 
         *
         * @param {* | string} userId 
         *
         * @param {any} isAdmin 

         
         *
         * Data properties:
         *
         *  - `result` – `{PmModelDownload=}` -         */
        public static async Task<JObject> hasDownload(string id=null, string msg=null, string userId=null, bool isAdmin=false)
        {
          // All four keys are always present. A null id, msg or userId is passed as a null value.
          // isAdmin is always sent, as "True" or "False", unlike refresh elsewhere, which becomes
          // null when false. The result is the first property's value of the reply, converted to a
          // JObject.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/hasDownload", "", "POST", new Dictionary<string, string>(){{"id", id != null ? id.ToString() : null},{"msg", msg != null ? msg.ToString() : null},{"userId", userId != null ? userId.ToString() : null},{"isAdmin", isAdmin.ToString()}}).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
      }
/**
         * Connect to ffmpeg server
         *
         * var data = await PmModelFiles.convertQueue();
         

         
         *
         * Data properties:
         *
         *  - `data` – `{any=}` - convert info from ffmpeg server         */
        public static async Task<JObject> convertQueue()
        {
          // This posts with no body and no parameters. Only the first property's value of the
          // reply is kept, and it must be a JSON object or ToObject<JObject> throws.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/convertQueue", "", "POST", new Dictionary<string, string>()).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
      }
/**
         * re-convert model
         *
         * var data = await PmModelFiles.reConvert(id);
         *
         * @param {* | string} id 
         

         
         *
         * Data properties:
         *
         *  - `ret` – `{any=}` -         */
        public static async Task<JObject> reConvert(string id)
        {
          // The route spelling is "reconvert" in lower case, which differs from the method name. A
          // null id is passed as a null value, not as an omitted key.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/reconvert", "", "POST", new Dictionary<string, string>(){{"id", id != null ? id.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
      }
/**
         * remove model
         *
         * var data = await PmModelFiles.removeModel(id);
         *
         * @param {* | string} id 
         

         
         *
         * Data properties:
         *
         *  - `ret` – `{any=}` -         */
        public static async Task<JToken> removeModel(string id=null)
        {
          // The first property's value is returned as a raw JToken, with no conversion, so it may
          // be any JSON type. Callers must inspect its Type before reading it.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/removeModel", "", "POST", new Dictionary<string, string>(){{"id", id != null ? id.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First;
      }
/**
         * Count all view
         *
         * var data = await PmModelFiles.countView(id);
         *
         * @param {* | string} id 
         

         
         *
         * Data properties:
         *
         *  - `view` – `{string=}` -         */
        public static async Task<string> countView(string id=null)
        {
          // The view count is returned as a string, not a number. A numeric value in the reply is
          // converted to its text form by ToObject<string>.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/countView", "", "GET", new Dictionary<string, string>(){{"id", id != null ? id.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
      }
/**
         * update model
         *
         * var data = await PmModelFiles.updateOne(file,modelFile);
         *
         * @param {* | object[]} file 
         *
         * @param {* | any} modelFile 

         
         *
         * Data properties:
         *
         *  - `ret` – `{string=}` -         */
        public static async Task<JObject> updateOne(PmModelFile file,string modelFile=null)
        {
          // The parameter named modelFile goes out under the key "id". The PmModelFile object is
          // serialized to JSON text and goes out under the key "modelFile". A null file serializes
          // to the text "null", so the key is still sent.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/updateOne", "", "POST", new Dictionary<string, string>(){
            {"id", modelFile != null ? modelFile.ToString() : null},
            {"modelFile", JsonConvert.SerializeObject(file)}
            }).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
      }
/**
         * Send a model interaction action
         *
         * var data = await PmModelFiles.SendAction(json);
         *
         * @param {* | string} json Info for Action
         
         *
         * Data properties:
         *
         *  - `json` – `{object=}` -         */
        public static async Task<JObject> SendAction(string json)
        {
          // This posts to the UserModelInteracts route, not a PmModelFiles route. Unlike the
          // neighbouring methods, it returns the whole parsed reply without unwrapping its first
          // property. The json argument is passed through as is under "data", and it is not parsed
          // or checked here.
          return JObject.Parse((await Gateway.PerformRequest<object>("UserModelInteracts/setAction", "", "POST", new Dictionary<string, string>(){{"data", json}}).ConfigureAwait(false)).ToString());
      }
      public static async Task<bool> updateOnline(string modelIds=null, bool status=false)
      {
        // status is always sent, as "True" or "False". modelIds is passed through as one string,
        // so any list format it carries is whatever the caller built. The result is the first
        // property's value of the reply, which must convert to bool or ToObject throws.
        return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/updateOnline", "", "POST", new Dictionary<string, string>(){{"modelIds", modelIds != null ? modelIds.ToString() : null},{"status", status.ToString()}}).ConfigureAwait(false)).ToString()).First.First.ToObject<bool>();
}
/**
         * delete model_file
         *
         * var data = await PmModelFiles.delete(modelIds);
         *
         * @param {* | string} modelIds 

         
         *
         * Data properties:
         *
         *  - `delete` – `{boolean=}` -         */
        public static async Task<bool> delete(string modelIds=null)
        {
        // This is a POST to a "delete" route with the ids as a single string value, not an HTTP
        // DELETE. The boolean result is the first property's value of the reply.
        return JObject.Parse((await Gateway.PerformRequest<object>("PmModelFiles/delete", "", "POST", new Dictionary<string, string>(){{"modelIds", modelIds != null ? modelIds.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<bool>();
      }
/**
         * Find a related item by id for modelFiles.
         *
         * var data = await PmCategories.findById__modelFiles(id,fk);
         *
         * @param {* | string} id PmCategory id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> findByIdForPmCategory(string id,string fk)
        {
            // Here `id` names the PmCategory and `fk` names the model file. The route is rooted at
            // "PmCategories", not at "PmModelFiles".
            string action = "PmCategories/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for modelFiles.
         *
         * var data = await PmCategories.destroyById__modelFiles(id,fk);
         *
         * @param {* | string} id PmCategory id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task destroyByIdForPmCategory(string id,string fk)
        {
            string action = "PmCategories/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for modelFiles.
         *
         * var data = await PmCategories.updateById__modelFiles(data,id,fk);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmCategory id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> updateByIdForPmCategory(PmModelFile data,string id,string fk)
        {
            string action = "PmCategories/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Queries modelFiles of PmCategory.
         *
         * var data = await PmCategories.prototype$__get__modelFiles(id);
         *
         * @param {* | string} id PmCategory id
         *
         * @param {object} filter 
         
         *         */
        public static async Task<IList<PmModelFile>> getForPmCategory(string id,string filter=null)
        {
            string action = "PmCategories/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
// The array result is fixed size even though it is typed as IList.
return await Gateway.PerformRequest<PmModelFile[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in modelFiles of this model.
         *
         * var data = await PmCategories.prototype$__create__modelFiles(data,id);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmCategory id
         
         *         */
        public static async Task<PmModelFile> createForPmCategory(PmModelFile data,string id)
        {
            string action = "PmCategories/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes modelFiles of this model.
         *
         * var data = await PmCategories.prototype$__delete__modelFiles(id);
         *
         * @param {* | string} id PmCategory id
         
         *         */
        public static async Task deleteForPmCategory(string id)
        {
            // With no ":fk" segment, this DELETE removes every model file under the category.
            string action = "PmCategories/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts modelFiles of PmCategory.
         *
         * var data = await PmCategories.prototype$__count__modelFiles(id);
         *
         * @param {* | string} id PmCategory id
         *
         * @param {* | string} where Criteria to match model instances
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countForPmCategory(string id,string where=null)
        {
          // The count is taken from the reply's first property by position, so a reply of
          // {"count":12} yields 12.0.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmCategories/:id/modelFiles/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * Find a related item by id for modelFiles.
         *
         * var data = await PmCompanies.findById__modelFiles(id,fk);
         *
         * @param {* | string} id PmCompany id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> findByIdForPmCompany(string id,string fk)
        {
            string action = "PmCompanies/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for modelFiles.
         *
         * var data = await PmCompanies.destroyById__modelFiles(id,fk);
         *
         * @param {* | string} id PmCompany id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task destroyByIdForPmCompany(string id,string fk)
        {
            string action = "PmCompanies/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for modelFiles.
         *
         * var data = await PmCompanies.updateById__modelFiles(data,id,fk);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmCompany id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> updateByIdForPmCompany(PmModelFile data,string id,string fk)
        {
            string action = "PmCompanies/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Queries modelFiles of PmCompany.
         *
         * var data = await PmCompanies.prototype$__get__modelFiles(id);
         *
         * @param {* | string} id PmCompany id
         *
         * @param {object} filter 
         
         *         */
        public static async Task<IList<PmModelFile>> getForPmCompany(string id,string filter=null)
        {
            string action = "PmCompanies/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
return await Gateway.PerformRequest<PmModelFile[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in modelFiles of this model.
         *
         * var data = await PmCompanies.prototype$__create__modelFiles(data,id);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmCompany id
         
         *         */
        public static async Task<PmModelFile> createForPmCompany(PmModelFile data,string id)
        {
            string action = "PmCompanies/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes modelFiles of this model.
         *
         * var data = await PmCompanies.prototype$__delete__modelFiles(id);
         *
         * @param {* | string} id PmCompany id
         
         *         */
        public static async Task deleteForPmCompany(string id)
        {
            // With no ":fk" segment, this DELETE removes every model file under the company.
            string action = "PmCompanies/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts modelFiles of PmCompany.
         *
         * var data = await PmCompanies.prototype$__count__modelFiles(id);
         *
         * @param {* | string} id PmCompany id
         *
         * @param {* | string} where Criteria to match model instances
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countForPmCompany(string id,string where=null)
        {
          // The count is taken by position from the reply's first property. An empty object throws
          // before a number is produced.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmCompanies/:id/modelFiles/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * Find a related item by id for modelFiles.
         *
         * var data = await PmSubjects.findById__modelFiles(id,fk);
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> findByIdForPmSubject(string id,string fk)
        {
            string action = "PmSubjects/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for modelFiles.
         *
         * var data = await PmSubjects.destroyById__modelFiles(id,fk);
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task destroyByIdForPmSubject(string id,string fk)
        {
            string action = "PmSubjects/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for modelFiles.
         *
         * var data = await PmSubjects.updateById__modelFiles(data,id,fk);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> updateByIdForPmSubject(PmModelFile data,string id,string fk)
        {
            string action = "PmSubjects/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Add a related item by id for modelFiles
         *
         * var data = await PmSubjects.link__modelFiles(data,id,fk);
         *
         * @param {* | any} data pmSubjectModel
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmSubjectPmModelFile> linkForPmSubject(PmSubjectPmModelFile data,string id,string fk)
        {
            // This creates the subject-to-model link from the subject side. It is the same join
            // that linkSubjects creates from the model file side.
            string action = "PmSubjects/:id/modelFiles/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmSubjectPmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Remove the modelFiles relation to an item by id.
         *
         * var data = await PmSubjects.unlink__modelFiles(id,fk);
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task unlinkForPmSubject(string id,string fk)
        {
            // This removes only the join record between the subject and the model file.
            string action = "PmSubjects/:id/modelFiles/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Check the existence of modelFiles relation to an item by id.
         *
         * var data = await PmSubjects.exists__modelFiles(id,fk);
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<bool> existsForPmSubject(string id,string fk)
        {
            string action = "PmSubjects/:id/modelFiles/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<bool>(action.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers).ConfigureAwait(false);
      }
/**
         * Queries modelFiles of PmSubject.
         *
         * var data = await PmSubjects.prototype$__get__modelFiles(id);
         *
         * @param {* | string} id PmSubject id
         *
         * @param {object} filter 
         
         *         */
        public static async Task<IList<PmModelFile>> getForPmSubject(string id,string filter=null)
        {
            string action = "PmSubjects/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
return await Gateway.PerformRequest<PmModelFile[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in modelFiles of this model.
         *
         * var data = await PmSubjects.prototype$__create__modelFiles(data,id);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmSubject id
         
         *         */
        public static async Task<PmModelFile> createForPmSubject(PmModelFile data,string id)
        {
            string action = "PmSubjects/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes modelFiles of this model.
         *
         * var data = await PmSubjects.prototype$__delete__modelFiles(id);
         *
         * @param {* | string} id PmSubject id
         
         *         */
        public static async Task deleteForPmSubject(string id)
        {
            // With no ":fk" segment, this DELETE removes every model file under the subject.
            string action = "PmSubjects/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts modelFiles of PmSubject.
         *
         * var data = await PmSubjects.prototype$__count__modelFiles(id);
         *
         * @param {* | string} id PmSubject id
         *
         * @param {* | string} where Criteria to match model instances
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countForPmSubject(string id,string where=null)
        {
          // The count is read positionally, in the same way as the other count methods.
          return JObject.Parse((await Gateway.PerformRequest<object>("PmSubjects/:id/modelFiles/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * Find a related item by id for modelFiles.
         *
         * var data = await Provinces.findById__modelFiles(id,fk);
         *
         * @param {* | string} id Province id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> findByIdForProvince(string id,string fk)
        {
            string action = "Provinces/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for modelFiles.
         *
         * var data = await Provinces.destroyById__modelFiles(id,fk);
         *
         * @param {* | string} id Province id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task destroyByIdForProvince(string id,string fk)
        {
            string action = "Provinces/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for modelFiles.
         *
         * var data = await Provinces.updateById__modelFiles(data,id,fk);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id Province id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> updateByIdForProvince(PmModelFile data,string id,string fk)
        {
            string action = "Provinces/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Queries modelFiles of Province.
         *
         * var data = await Provinces.prototype$__get__modelFiles(id);
         *
         * @param {* | string} id Province id
         *
         * @param {object} filter 
         
         *         */
        public static async Task<IList<PmModelFile>> getForProvince(string id,string filter=null)
        {
            string action = "Provinces/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
// The array result is fixed size even though it is typed as IList.
return await Gateway.PerformRequest<PmModelFile[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in modelFiles of this model.
         *
         * var data = await Provinces.prototype$__create__modelFiles(data,id);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id Province id
         
         *         */
        public static async Task<PmModelFile> createForProvince(PmModelFile data,string id)
        {
            string action = "Provinces/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes modelFiles of this model.
         *
         * var data = await Provinces.prototype$__delete__modelFiles(id);
         *
         * @param {* | string} id Province id
         
         *         */
        public static async Task deleteForProvince(string id)
        {
            // With no ":fk" segment, this DELETE removes every model file under the province.
            string action = "Provinces/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts modelFiles of Province.
         *
         * var data = await Provinces.prototype$__count__modelFiles(id);
         *
         * @param {* | string} id Province id
         *
         * @param {* | string} where Criteria to match model instances
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countForProvince(string id,string where=null)
        {
          // The count is read positionally, in the same way as the other count methods.
          return JObject.Parse((await Gateway.PerformRequest<object>("Provinces/:id/modelFiles/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * Find a related item by id for modelFiles.
         *
         * var data = await pmUserFolders.findById__modelFiles(id,fk);
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> findByIdForpmUserFolder(string id,string fk)
        {
            // The route begins with a lower-case "pmUserFolders", unlike the other parent routes.
            // It is kept exactly as written because the path must match the back end's route.
            string action = "pmUserFolders/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Delete a related item by id for modelFiles.
         *
         * var data = await pmUserFolders.destroyById__modelFiles(id,fk);
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task destroyByIdForpmUserFolder(string id,string fk)
        {
            string action = "pmUserFolders/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Update a related item by id for modelFiles.
         *
         * var data = await pmUserFolders.updateById__modelFiles(data,id,fk);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmModelFile> updateByIdForpmUserFolder(PmModelFile data,string id,string fk)
        {
            string action = "pmUserFolders/:id/modelFiles/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Add a related item by id for modelFiles
         *
         * var data = await pmUserFolders.link__modelFiles(data,id,fk);
         *
         * @param {* | any} data pmUserFolderModelFileModel
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<PmUserFolderPmModelFile> linkForpmUserFolder(PmUserFolderPmModelFile data,string id,string fk)
        {
            // This links an existing model file into the folder through the rel path. The body is
            // the serialized join record, not the model file.
            string action = "pmUserFolders/:id/modelFiles/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmUserFolderPmModelFile>(action.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers).ConfigureAwait(false);
      }
/**
         * Remove the modelFiles relation to an item by id.
         *
         * var data = await pmUserFolders.unlink__modelFiles(id,fk);
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task unlinkForpmUserFolder(string id,string fk)
        {
            // Only the folder-to-model link is removed. The model file itself remains.
            string action = "pmUserFolders/:id/modelFiles/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Check the existence of modelFiles relation to an item by id.
         *
         * var data = await pmUserFolders.exists__modelFiles(id,fk);
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} fk Foreign key for modelFiles
         
         *         */
        public static async Task<bool> existsForpmUserFolder(string id,string fk)
        {
            string action = "pmUserFolders/:id/modelFiles/rel/:fk";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            return await Gateway.PerformRequest<bool>(action.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers).ConfigureAwait(false);
      }
/**
         * Queries modelFiles of PmUserFolder.
         *
         * var data = await pmUserFolders.prototype$__get__modelFiles(id);
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {object} filter 
         
         *         */
        public static async Task<IList<PmModelFile>> getForpmUserFolder(string id,string filter=null)
        {
            string action = "pmUserFolders/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("filter", filter != null ? filter.ToString () : null);
return await Gateway.PerformRequest<PmModelFile[]>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Creates a new instance in modelFiles of this model.
         *
         * var data = await pmUserFolders.prototype$__create__modelFiles(data,id);
         *
         * @param {* | any} data PmModelFilePartial object
         *
         * @param {* | string} id PmUserFolder id
         
         *         */
        public static async Task<PmModelFile> createForpmUserFolder(PmModelFile data,string id)
        {
            string action = "pmUserFolders/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      body = JsonConvert.SerializeObject(data);
return await Gateway.PerformRequest<PmModelFile>(action.Replace(":id", id), body, "POST", headers).ConfigureAwait(false);
      }
/**
         * Deletes modelFiles of this model.
         *
         * var data = await pmUserFolders.prototype$__delete__modelFiles(id);
         *
         * @param {* | string} id PmUserFolder id
         
         *         */
        public static async Task deleteForpmUserFolder(string id)
        {
            // With no ":fk" segment, this DELETE removes every model file under the folder.
            string action = "pmUserFolders/:id/modelFiles";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
            await Gateway.PerformRequest<string>(action.Replace(":id", id), body, "DELETE", headers).ConfigureAwait(false);
      }
/**
         * Counts modelFiles of PmUserFolder.
         *
         * var data = await pmUserFolders.prototype$__count__modelFiles(id);
         *
         * @param {* | string} id PmUserFolder id
         *
         * @param {* | string} where Criteria to match model instances
         *
         * Data properties:
         *
         *  - `count` – `{number=}` -         */
        public static async Task<double> countForpmUserFolder(string id,string where=null)
        {
          // The count is read positionally, in the same way as the other count methods.
          return JObject.Parse((await Gateway.PerformRequest<object>("pmUserFolders/:id/modelFiles/count".Replace(":id", id), "", "GET", new Dictionary<string, string>(){{"where", where != null ? where.ToString() : null}}).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
      }
/**
         * Fetches hasOne relation model.
         *
         * var data = await PmIntegralBills.prototype$__get__model(id);
         *
         * @param {* | string} id PmIntegralBill id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         
         */
        public static async Task<PmModelFile> getForPmIntegralBill(string id, bool refresh=false)
        {
            // `id` is the bill's id. The reply is the single model file related to that bill.
            string action = "PmIntegralBills/:id/model";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmModelFile>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Fetches belongsTo relation modelFile.
         *
         * var data = await PmModelComments.prototype$__get__modelFile(id);
         *
         * @param {* | string} id PmModelComment id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         
         */
        public static async Task<PmModelFile> getForPmModelComment(string id, bool refresh=false)
        {
            // `id` is the comment's id. refresh follows the same rule as elsewhere: the key is
            // added with a null value when refresh is false.
            string action = "PmModelComments/:id/modelFile";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmModelFile>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Fetches belongsTo relation model.
         *
         * var data = await PmScores.prototype$__get__model(id);
         *
         * @param {* | string} id PmScore id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         
         */
        public static async Task<PmModelFile> getForPmScores(string id, bool refresh=false)
        {
            // `id` is the score's id. The model file it belongs to is returned.
            string action = "PmScores/:id/model";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmModelFile>(action, body, "GET", headers).ConfigureAwait(false);
      }
/**
         * Fetches belongsTo relation modelFile.
         *
         * var data = await PmCompanyModelFiles.prototype$__get__modelFile(id);
         *
         * @param {* | string} id PmCompanyModelFile id
         *
         * @param {boolean} refresh Disable cache. **default** `false`
         
         */
        public static async Task<PmModelFile> getForPmCompanyModelFile(string id, bool refresh=false)
        {
            // `id` is the company-model link record's id, not a company id and not a model file
            // id.
            string action = "PmCompanyModelFiles/:id/modelFile";
IDictionary<string, string> headers = new Dictionary<string, string>();
string body = "";
      action = action.Replace(":id", id);
headers.Add ("refresh", refresh ? refresh.ToString() : null);
return await Gateway.PerformRequest<PmModelFile>(action, body, "GET", headers).ConfigureAwait(false);
        }
    }
}
