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
    /// Static wrappers over the portal's REST endpoints for employees and their related records.
    /// Each method fills the ":id" and ":fk" placeholders in a resource path and sends optional
    /// arguments as request headers, not in the query string. Each awaits Gateway.PerformRequest
    /// with ConfigureAwait(false), so the continuation does not resume on the caller's
    /// synchronization context.
    /// </summary>
    public class PmCompanyEmployees
        : CRUDInterface<ObneTor.Service.PmCompanyEmployee>
    {        

        /// <summary>
        /// Find a related item by id for accessTokens.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        /// <param name="fk">
        /// Foreign key for accessTokens
        /// </param>
        public static async Task<AccessToken> findByIdAccessTokens(string id, string fk)
        { 
            // The placeholders are filled by plain string replacement, ":id" first and then ":fk".
            // A null argument removes its placeholder, so a null id gives
            // "PmCompanyEmployees//accessTokens/...".
            string resourcePath = "PmCompanyEmployees/:id/accessTokens/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<AccessToken>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Delete a related item by id for accessTokens.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        /// <param name="fk">
        /// Foreign key for accessTokens
        /// </param>
        public static async Task destroyByIdAccessTokens(string id, string fk)
        { 
            string resourcePath = "PmCompanyEmployees/:id/accessTokens/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The DELETE response is read as a string and then dropped. The caller only learns
            // that the call finished or threw.
            var response = await Gateway.PerformRequest<string>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "DELETE", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Update a related item by id for accessTokens.
        /// </summary>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        /// <param name="fk">
        /// Foreign key for accessTokens
        /// </param>
        public static async Task<AccessToken> updateByIdAccessTokens(AccessToken data, string id, string fk)
        { 
            string resourcePath = "PmCompanyEmployees/:id/accessTokens/:fk";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The whole AccessToken becomes the JSON body. The record to change is picked by the
            // id and fk in the path, not by fields in the body.
            postBody = JsonConvert.SerializeObject(data);

            var response = await Gateway.PerformRequest<AccessToken>(resourcePath.Replace(":id", id).Replace(":fk", fk), postBody, "PUT", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<PmCompanyEmployee> getCreateBy(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyEmployees/:id/createBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            // The header value is "True", with a capital T from bool.ToString(), when refresh is
            // set. Otherwise the "refresh" key is still added, with a null value.
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation updateBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<PmCompanyEmployee> getUpdateBy(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyEmployees/:id/updateBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation companyOrg.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<PmCompanyOrg> getCompanyOrg(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyEmployees/:id/companyOrg";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyOrg>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation companyInfo.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<PmCompany> getCompanyInfo(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyEmployees/:id/companyInfo";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompany>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Queries accessTokens of PmCompanyEmployee.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<IList<AccessToken>> getAccessTokens(string id, string filter = null)
        { 
            string resourcePath = "PmCompanyEmployees/:id/accessTokens";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            // The filter string goes through unchanged as a header. When it is null, the key is
            // still added, with a null value.
            headers.Add("filter", filter != null ? filter.ToString() : null);
            var response = await Gateway.PerformRequest<AccessToken[]>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Creates a new instance in accessTokens of this model.
        /// </summary>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<AccessToken> createAccessTokens(AccessToken data, string id)
        { 
            string resourcePath = "PmCompanyEmployees/:id/accessTokens";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            postBody = JsonConvert.SerializeObject(data);

            var response = await Gateway.PerformRequest<AccessToken>(resourcePath.Replace(":id", id), postBody, "POST", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Deletes all accessTokens of this model.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task deleteAccessTokens(string id)
        { 
            string resourcePath = "PmCompanyEmployees/:id/accessTokens";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<string>(resourcePath.Replace(":id", id), postBody, "DELETE", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Counts accessTokens of PmCompanyEmployee.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        /// <param name="where">
        /// Criteria to match model instances
        /// </param>
        public static async Task<double> countAccessTokens(string id, string where = null)
        { 
            string resourcePath = "PmCompanyEmployees/:id/accessTokens/count";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("where", where != null ? where.ToString() : null);
            // The body is read as a plain object because the count arrives wrapped in a JSON
            // object, not as a bare number.
            var response = await Gateway.PerformRequest<object>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
            // The first First is the response's first property, and the second is that property's
            // value. For example {"count": 4} returns 4.0. An empty object makes the first First
            // null, so the chain throws. A body that is not a JSON object makes JObject.Parse
            // throw.
            return JObject.Parse(response.ToString()).First.First.ToObject<double>();
        }

        /// <summary>
        /// Login a user with username/email and password.
        /// </summary>
        /// <param name="credentials">
        /// An object of model property name/value pairs
        /// </param>
        /// <param name="include">
        /// Related objects to include in the response. See the description of return value for more details.
        /// </param>
        public static async Task<Newtonsoft.Json.Linq.JObject> login(PmCompanyEmployee credentials, string include = null)
        { 
            // The include=User query is fixed in the path. The include argument travels separately
            // as a header, so both reach PerformRequest.
            string resourcePath = "PmCompanyEmployees/login?include=User";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The credentials go out as the JSON body of the POST. The include value is not part
            // of the body.
            postBody = JsonConvert.SerializeObject(credentials);
            headers.Add("include", include != null ? include.ToString() : null);
            var response = await Gateway.PerformRequest<JObject>(resourcePath, postBody, "POST", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches a company by id.
        /// </summary>
        /// <param name="infoId">
        /// PmCompany id
        /// </param>
        public static async Task<Newtonsoft.Json.Linq.JObject> getcompanyInfo(string infoId)
        { 
            // The id is joined to the path as given. A null infoId gives "PmCompanies/".
            string resourcePath = "PmCompanies/" + infoId;

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";
            
            // await binds tighter than "as", so the cast applies to the awaited result. A result
            // that is not a JObject becomes null instead of throwing.
            var response = await Gateway.PerformRequest<object>(resourcePath, postBody, "GET", headers).ConfigureAwait(false) as JObject;
           return response; 
        }

        /// <summary>
        /// Logout a user with access token.
        /// </summary>
        public static async Task logout()
        { 
            // No token or body is passed here. Which session ends is not decided in this method.
            string resourcePath = "PmCompanyEmployees/logout";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            var response = await Gateway.PerformRequest<string>(resourcePath, postBody, "POST", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Confirm a user registration with email verification token.
        /// </summary>
        public static async Task confirm(string uid = null, string token = null, string redirect = null)
        { 
            string resourcePath = "PmCompanyEmployees/confirm";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // All three values go as headers, and each key is added even when its value is null.
            headers.Add("uid", uid != null ? uid.ToString() : null);
            headers.Add("token", token != null ? token.ToString() : null);
            headers.Add("redirect", redirect != null ? redirect.ToString() : null);
            var response = await Gateway.PerformRequest<string>(resourcePath, postBody, "GET", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Reset password for a user with email.
        /// </summary>
        /// <param name="options">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task resetPassword(PmCompanyEmployee options)
        { 
            string resourcePath = "PmCompanyEmployees/reset";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            postBody = JsonConvert.SerializeObject(options);

            var response = await Gateway.PerformRequest<string>(resourcePath, postBody, "POST", headers).ConfigureAwait(false);
            
        }

        /// <summary>
        /// Change emloyee account status.
        /// </summary>
        public static async Task<double> changeStatus(string id = null)
        { 
            string resourcePath = "PmCompanyEmployees/changeStatus";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The id travels as a header on a POST whose body is empty.
            headers.Add("id", id != null ? id.ToString() : null);
            var response = await Gateway.PerformRequest<object>(resourcePath, postBody, "POST", headers).ConfigureAwait(false);
            // The result is the value of the response object's first property, read as a double.
            // For example {"result": 1} gives 1.0. An empty object throws, as in
            // countAccessTokens.
            return JObject.Parse(response.ToString()).First.First.ToObject<double>();
        }

        /// <summary>
        /// update emloyee info.
        /// </summary>
        public static async Task<Newtonsoft.Json.Linq.JObject> updateUserInfo(string employee = null)
        { 
            string resourcePath = "PmCompanyEmployees/updateUserInfo";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // The employee argument is a string, so the caller must supply any JSON already
            // serialized. It is sent as a header, not as the body.
            headers.Add("employee", employee != null ? employee.ToString() : null);
            var response = await Gateway.PerformRequest<object>(resourcePath, postBody, "POST", headers).ConfigureAwait(false);
            // The value of the first property is returned as a JObject. For example {"data":
            // {...}} returns the inner object.
            return JObject.Parse(response.ToString()).First.First.ToObject<JObject>();
        }

        /// <summary>
        /// Fetches belongsTo relation uploadedByEm.
        /// </summary>
        /// <param name="id">
        /// PmModelFile id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmModelFile(string id, bool refresh = false)
        { 
            // This path starts at PmModelFiles. The id is a model file id, and the result is the
            // employee behind its uploadedByEm relation.
            string resourcePath = "PmModelFiles/:id/uploadedByEm";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyOrg id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmCompanyOrg(string id, bool refresh = false)
        { 
            // The id here is a PmCompanyOrg id, and the result is that organisation's creator.
            string resourcePath = "PmCompanyOrgs/:id/createBy";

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
        /// PmCompanyOrg id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmCompanyOrg1(string id, bool refresh = false)
        { 
            // The id here is a PmCompanyOrg id, and the result is that organisation's last
            // updater.
            string resourcePath = "PmCompanyOrgs/:id/updateBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmCompanyEmployee(string id, bool refresh = false)
        { 
            // This is the same endpoint and result type as getCreateBy above.
            string resourcePath = "PmCompanyEmployees/:id/createBy";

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
        /// PmCompanyEmployee id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmCompanyEmployee1(string id, bool refresh = false)
        { 
            // This is the same endpoint and result type as getUpdateBy above.
            string resourcePath = "PmCompanyEmployees/:id/updateBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelType id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmCompanyModelType(string id, bool refresh = false)
        { 
            // This is the same endpoint as PmCompanyModelTypes.getCreateBy.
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
        public static async Task<PmCompanyEmployee> getForPmCompanyModelType1(string id, bool refresh = false)
        { 
            // This is the same endpoint as PmCompanyModelTypes.getUpdateBy.
            string resourcePath = "PmCompanyModelTypes/:id/updateBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelFile id
        /// </param>
        public static async Task<PmCompanyEmployee> getForPmCompanyModelFile(string id, bool refresh = false)
        { 
            // This is the same endpoint as PmCompanyModelFiles.getCreateBy.
            string resourcePath = "PmCompanyModelFiles/:id/createBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

    }

}
