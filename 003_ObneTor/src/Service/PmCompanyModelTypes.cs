using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Caching;
using ObneTor;
using ObneTor.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service {
    /// <summary>
    /// Static wrappers for the model-type tree, in which each type reaches its parent and its
    /// children through nested paths. The methods named ...ForPmCompanyModelType repeat the parent
    /// and children calls under other names and send identical requests. Optional arguments travel
    /// as headers, and a null key is still added with a null value.
    /// </summary>
    public class PmCompanyModelTypes
        : CRUDInterface<ObneTor.Service.PmCompanyModelType>
    {        

        /// <summary>
        /// Fetches belongsTo relation parent.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyModelType> getParent(string id, bool refresh = false)
        { 
            // This returns the single parent type. Whether a root type yields null or an error
            // depends on what PerformRequest does with the response.
            string resourcePath = "PmCompanyModelTypes/:id/parent";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyModelType>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Find a related item by id for children.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="fk">
        /// Foreign key for children
        /// </param>
        public static async Task<PmCompanyModelType> findByIdChildren(string id, string fk)
        { 
            // The fk is the child's id, nested under the parent's id. ":id" is replaced before
            // ":fk", and a null argument removes its placeholder.
            string resourcePath = "PmCompanyModelTypes/:id/children/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<PmCompanyModelType>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Delete a related item by id for children.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="fk">
        /// Foreign key for children
        /// </param>
        public static async Task destroyByIdChildren(string id, string fk)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/children/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The response is read as a string and dropped. Only this one child, chosen by fk, is
            // targeted.
            var response = await Gateway.PerformRequest<string>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "DELETE", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Update a related item by id for children.
        /// </summary>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="fk">
        /// Foreign key for children
        /// </param>
        public static async Task<PmCompanyModelType> updateByIdChildren(PmCompanyModelType data, string id, string fk)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/children/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The whole child object becomes the JSON body. The path picks which child of which
            // parent is updated.
            postBody = JsonConvert.SerializeObject(data);

            var response = await Gateway.PerformRequest<PmCompanyModelType>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "PUT", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyEmployee> getCreateBy(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/createBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation updateBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyEmployee> getUpdateBy(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/updateBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation companyInfo.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompany> getCompanyInfo(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/companyInfo";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompany>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Queries children of PmCompanyModelType.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<IList<PmCompanyModelType>> getChildren(string id, string filter = null)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/children";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            // The filter string is passed through as a header. With null, the key is present with
            // a null value.
            headers.Add("filter", filter != null ? filter.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyModelType[]>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Creates a new instance in children of this model.
        /// </summary>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyModelType> createChildren(PmCompanyModelType data, string id)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/children";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            postBody = JsonConvert.SerializeObject(data);

            // The POST on the collection path creates a new child under id, with the serialized
            // type as its body.
            var response = await Gateway.PerformRequest<PmCompanyModelType>(resourcePath.Replace(":id", id), postBody, "POST", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Deletes all children of this model.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task deleteChildren(string id)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/children";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // Unlike destroyByIdChildren, this targets the collection path with no fk, so it
            // addresses every child of id at once.
            var response = await Gateway.PerformRequest<string>(resourcePath.Replace(":id", id), postBody, "DELETE", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Counts children of PmCompanyModelType.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="where">
        /// Criteria to match model instances
        /// </param>
        public static async Task<double> countChildren(string id, string where = null)
        { 
            string resourcePath = "PmCompanyModelTypes/:id/children/count";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("where", where != null ? where.ToString() : null);
            var response = await Gateway.PerformRequest<object>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
            // The value of the first property of the response object is returned. For example
            // {"count": 2} gives 2.0. An empty object makes First null, and the chain throws.
            return JObject.Parse(response.ToString()).First.First.ToObject<double>();
        }

        /// <summary>
        /// update pmCompanModelType (include PmModelFilePmTag with newTagFlag=true).
        /// </summary>
        public static async Task<Newtonsoft.Json.Linq.JObject> updateOne(string pmCompanyModelType = null)
        { 
            // The model type travels as a header string, so the caller serializes it. The POST
            // body stays empty.
            string resourcePath = "PmCompanyModelTypes/updateOne";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            headers.Add("pmCompanyModelType", pmCompanyModelType != null ? pmCompanyModelType.ToString() : null);
            var response = await Gateway.PerformRequest<object>(resourcePath, postBody, "POST", headers).ConfigureAwait(false);
            // The value of the first response property is returned as a JObject. For example
            // {"data": {...}} returns the inner object.
            return JObject.Parse(response.ToString()).First.First.ToObject<JObject>();
        }

        /// <summary>
        /// Fetches belongsTo relation parent.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyModelType> getForPmCompanyModelType(string id, bool refresh = false)
        { 
            // This is the same request as getParent.
            string resourcePath = "PmCompanyModelTypes/:id/parent";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyModelType>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Find a related item by id for children.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="fk">
        /// Foreign key for children
        /// </param>
        public static async Task<PmCompanyModelType> findByIdForPmCompanyModelType(string id, string fk)
        { 
            // This is the same request as findByIdChildren.
            string resourcePath = "PmCompanyModelTypes/:id/children/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<PmCompanyModelType>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Delete a related item by id for children.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="fk">
        /// Foreign key for children
        /// </param>
        public static async Task destroyByIdForPmCompanyModelType(string id, string fk)
        { 
            // This is the same request as destroyByIdChildren.
            string resourcePath = "PmCompanyModelTypes/:id/children/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<string>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "DELETE", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Update a related item by id for children.
        /// </summary>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="fk">
        /// Foreign key for children
        /// </param>
        public static async Task<PmCompanyModelType> updateByIdForPmCompanyModelType(PmCompanyModelType data, string id, string fk)
        { 
            // This is the same request as updateByIdChildren.
            string resourcePath = "PmCompanyModelTypes/:id/children/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            postBody = JsonConvert.SerializeObject(data);

            var response = await Gateway.PerformRequest<PmCompanyModelType>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "PUT", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Queries children of PmCompanyModelType.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<IList<PmCompanyModelType>> getForPmCompanyModelType1(string id, string filter = null)
        { 
            // This is the same request as getChildren.
            string resourcePath = "PmCompanyModelTypes/:id/children";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("filter", filter != null ? filter.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyModelType[]>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Creates a new instance in children of this model.
        /// </summary>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyModelType> createForPmCompanyModelType(PmCompanyModelType data, string id)
        { 
            // This is the same request as createChildren.
            string resourcePath = "PmCompanyModelTypes/:id/children";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            postBody = JsonConvert.SerializeObject(data);

            var response = await Gateway.PerformRequest<PmCompanyModelType>(resourcePath.Replace(":id", id), postBody, "POST", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Deletes all children of this model.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task deleteForPmCompanyModelType(string id)
        { 
            // This is the same request as deleteChildren, so it addresses all children of id.
            string resourcePath = "PmCompanyModelTypes/:id/children";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<string>(resourcePath.Replace(":id", id), postBody, "DELETE", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Counts children of PmCompanyModelType.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        /// <param name="where">
        /// Criteria to match model instances
        /// </param>
        public static async Task<double> countForPmCompanyModelType(string id, string where = null)
        { 
            // This is the same request and parsing as countChildren.
            string resourcePath = "PmCompanyModelTypes/:id/children/count";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("where", where != null ? where.ToString() : null);
            var response = await Gateway.PerformRequest<object>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
            return JObject.Parse(response.ToString()).First.First.ToObject<double>();
        }

    }

}
