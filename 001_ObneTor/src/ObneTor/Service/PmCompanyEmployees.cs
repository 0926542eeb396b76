/*
 * Static wrappers that turn each employee-related REST call into one awaited
 * Gateway.PerformRequest call. Each method fills a relative URL template by replacing its :id and,
 * where present, :fk placeholders, collects query values in a fresh dictionary, and serializes any
 * payload to JSON with Json.NET. The class has no fields, so calls share no state here and need no
 * particular order. Most methods return the deserialized entity directly. The count, status and
 * user-info calls instead reparse an untyped reply and unwrap the first property of the JSON
 * object it holds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service
{
    /// <summary>
    /// All members are static and read no instance state, so callers use them through the class
    /// name rather than through an instance.
    /// </summary>
    public class PmCompanyEmployees : CRUDInterface<PmCompanyEmployee>
    {
        public static async Task<AccessToken> findByIdAccessTokens(string id, string fk)
        {
            // Placeholders are filled by plain string replacement, :id first and then :fk, with no
            // URL escaping. For example, id "7" and fk "3" give
            // PmCompanyEmployees/7/accessTokens/3. A null id removes its placeholder, as
            // string.Replace does with a null replacement, giving
            // PmCompanyEmployees//accessTokens/3.
            var _url = "PmCompanyEmployees/:id/accessTokens/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context; nothing after the await here needs that context.
            AccessToken _result = await Gateway.PerformRequest<AccessToken>(_url.Replace(":id", id).Replace(":fk", fk), _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task destroyByIdAccessTokens(string id, string fk)
        {
            var _url = "PmCompanyEmployees/:id/accessTokens/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The reply is requested as string and thrown away. The task completes once Gateway
            // finishes the DELETE, and any exception Gateway throws reaches the caller through the
            // await.
            await Gateway.PerformRequest<string>(_url.Replace(":id", id).Replace(":fk", fk), _body, "DELETE", _param).ConfigureAwait(false);
            return;
        }
        public static async Task<AccessToken> updateByIdAccessTokens(AccessToken data, string id, string fk)
        {
            var _url = "PmCompanyEmployees/:id/accessTokens/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The body is the Json.NET serialization of data with default settings; the :id and
            // :fk path, not the body, selects which token of which employee is replaced.
            _body = JsonConvert.SerializeObject(data);
            AccessToken _result = await Gateway.PerformRequest<AccessToken>(_url.Replace(":id", id).Replace(":fk", fk), _body, "PUT", _param).ConfigureAwait(false);
            
            
            return _result;
        }
        public static async Task<PmCompanyEmployee> getCreateBy(string id, bool refresh = false)
        {
            var _url = "PmCompanyEmployees/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            // The refresh key is added on every call: false stores a null value and true stores
            // "True", the bool.ToString form. How a null entry is sent is left to Gateway.
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        /// <summary>
        /// Same request shape as getCreateBy, following the updateBy relation instead.
        /// </summary>
        public static async Task<PmCompanyEmployee> getUpdateBy(string id, bool refresh = false)
        {
            var _url = "PmCompanyEmployees/:id/updateBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyOrg> getCompanyOrg(string id, bool refresh = false)
        {
            var _url = "PmCompanyEmployees/:id/companyOrg";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyOrg _result = await Gateway.PerformRequest<PmCompanyOrg>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompany> getCompanyInfo(string id, bool refresh = false)
        {
            var _url = "PmCompanyEmployees/:id/companyInfo";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompany _result = await Gateway.PerformRequest<PmCompany>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<IList<AccessToken>> getAccessTokens(string id, string filter = null)
        {
            var _url = "PmCompanyEmployees/:id/accessTokens";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            // A null filter still adds the key with a null value, and a non-null filter string is
            // passed unchanged, so the caller must supply it already in the form the server
            // expects.
            _param.Add("filter",filter!=null?filter.ToString() : null);
            AccessToken[] _result = await Gateway.PerformRequest<AccessToken[]>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            // The array converts implicitly to IList, so the returned list has a fixed size and
            // Add or Remove throw NotSupportedException.
            return _result;
        }
        public static async Task<AccessToken> createAccessTokens(AccessToken data, string id)
        {
            var _url = "PmCompanyEmployees/:id/accessTokens";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The new token's fields travel as the POST body, while the owning employee is chosen
            // only by the id in the path.
            _body = JsonConvert.SerializeObject(data);
            AccessToken _result = await Gateway.PerformRequest<AccessToken>(_url.Replace(":id", id), _body, "POST", _param).ConfigureAwait(false);
            
            
            return _result;
        }
        public static async Task deleteAccessTokens(string id)
        {
            var _url = "PmCompanyEmployees/:id/accessTokens";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Only :id is in the path, so this DELETE addresses the whole accessTokens collection
            // of that employee rather than a single token.
            await Gateway.PerformRequest<string>(_url.Replace(":id", id), _body, "DELETE", _param).ConfigureAwait(false);
            return;
        }
        public static async Task<double> countAccessTokens(string id, string where = null)
        {
            var _url = "PmCompanyEmployees/:id/accessTokens/count";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("where",where!=null?where.ToString() : null);
            // The reply is fetched untyped, turned back into text and reparsed as a JSON object,
            // so a reply that is not a JSON object makes Parse throw.
            object _result = await Gateway.PerformRequest<object>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            var _json = JObject.Parse(_result.ToString());
            // First is the object's first property and First.First is that property's value. For
            // example, a reply of {"count": 4} yields 4.0. An object with no properties leaves
            // First null.
            double _data = _json.First.First.ToObject<double>();
            return _data;
        }
        public static async Task<JObject> login(PmCompanyEmployee credentials, string include = null)
        {
            // The path already carries include=User as a literal query, and the include argument
            // goes separately into the parameter dictionary; how the two combine in the final URL
            // depends on Gateway.
            var _url = "PmCompanyEmployees/login?include=User";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The whole credentials object is serialized into the POST body.
            _body = JsonConvert.SerializeObject(credentials);
            _param.Add("include",include!=null?include.ToString() : null);
            // The reply stays an untyped JObject, so callers read whatever fields the login
            // response holds.
            JObject _result = await Gateway.PerformRequest<JObject>(_url, _body, "POST", _param).ConfigureAwait(false);
            
            return _result;
        }
        public static async Task<JObject> getcompanyInfo(string infoId)
        {
            // infoId is appended by concatenation rather than placeholder replacement; a null
            // infoId leaves just PmCompanies/.
            var _url = "PmCompanies/" + infoId;
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The untyped reply is cast with as, so any result that is not a JObject, such as an
            // array, becomes null instead of throwing.
            JObject _result = await Gateway.PerformRequest<object>(_url, _body, "GET", _param).ConfigureAwait(false) as JObject;
            return _result;
        }
        public static async Task logout()
        {
            var _url = "PmCompanyEmployees/logout";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Sends an empty POST with no query values; the string reply is discarded.
            await Gateway.PerformRequest<string>(_url, _body, "POST", _param).ConfigureAwait(false);
            return;
        }
        public static async Task confirm(string uid = null, string token = null, string redirect = null)
        {
            var _url = "PmCompanyEmployees/confirm";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Each of uid, token and redirect becomes a query key, with a null value for any
            // argument left unset.
            _param.Add("uid",uid!=null?uid.ToString() : null);
            _param.Add("token",token!=null?token.ToString() : null);
            _param.Add("redirect",redirect!=null?redirect.ToString() : null);
            await Gateway.PerformRequest<string>(_url, _body, "GET", _param).ConfigureAwait(false);
            return;
        }
        public static async Task resetPassword(PmCompanyEmployee options)
        {
            var _url = "PmCompanyEmployees/reset";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // options is serialized whole as the POST body. Nothing is returned, so success shows
            // only as the task completing without an exception.
            _body = JsonConvert.SerializeObject(options);
            await Gateway.PerformRequest<string>(_url, _body, "POST", _param).ConfigureAwait(false);
            
            return;
        }
        public static async Task<double> changeStatus(string id = null)
        {
            var _url = "PmCompanyEmployees/changeStatus";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The id travels as a query value, not in the path or body.
            _param.Add("id",id!=null?id.ToString() : null);
            object _result = await Gateway.PerformRequest<object>(_url, _body, "POST", _param).ConfigureAwait(false);
            var _json = JObject.Parse(_result.ToString());
            // The value of the reply's first property is converted to double, whatever that
            // property is named, so {"result": 1} gives 1.0.
            double _data = _json.First.First.ToObject<double>();
            return _data;
        }
        public static async Task<JObject> updateUserInfo(string employee = null)
        {
            var _url = "PmCompanyEmployees/updateUserInfo";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // employee is sent as a query string value while the body stays empty, so callers must
            // pass it already serialized.
            _param.Add("employee",employee!=null?employee.ToString() : null);
            object _result = await Gateway.PerformRequest<object>(_url, _body, "POST", _param).ConfigureAwait(false);
            var _json = JObject.Parse(_result.ToString());
            // The first property's value of the parsed reply is what gets returned, converted to
            // JObject.
            JObject _data = _json.First.First.ToObject<JObject>();
            return _data;
        }
        public static async Task<PmCompanyEmployee> getForPmModelFile(string id, bool refresh = false)
        {
            // Follows the uploadedByEm relation of a PmModelFiles record, so id here is a model
            // file id, not an employee id.
            var _url = "PmModelFiles/:id/uploadedByEm";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyOrg(string id, bool refresh = false)
        {
            // id is a PmCompanyOrgs id; the result is the employee behind that org's createBy
            // relation.
            var _url = "PmCompanyOrgs/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyOrg1(string id, bool refresh = false)
        {
            // Same as getForPmCompanyOrg but through the org's updateBy relation.
            var _url = "PmCompanyOrgs/:id/updateBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyEmployee(string id, bool refresh = false)
        {
            // Issues exactly the same request as getCreateBy above.
            var _url = "PmCompanyEmployees/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyEmployee1(string id, bool refresh = false)
        {
            // Issues exactly the same request as getUpdateBy above.
            var _url = "PmCompanyEmployees/:id/updateBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyModelType(string id, bool refresh = false)
        {
            // Same request as PmCompanyModelTypes.getCreateBy; id is a model type id.
            var _url = "PmCompanyModelTypes/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyModelType1(string id, bool refresh = false)
        {
            // Same request as PmCompanyModelTypes.getUpdateBy; id is a model type id.
            var _url = "PmCompanyModelTypes/:id/updateBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getForPmCompanyModelFile(string id, bool refresh = false)
        {
            // Same request as PmCompanyModelFiles.getCreateBy; id is a company model file id.
            var _url = "PmCompanyModelFiles/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
    }
}
