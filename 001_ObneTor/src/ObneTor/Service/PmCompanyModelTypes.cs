/*
 * Static REST wrappers for company model types linked to each other by parent and children
 * relations. A parent relation points up, and a children relation lets callers list, create,
 * update, count and delete the types below a given id. Every method substitutes ids into a
 * PmCompanyModelTypes path, serializes any payload with Json.NET and awaits
 * Gateway.PerformRequest. The count and updateOne calls reparse the untyped reply and unwrap its
 * first property. The later ForPmCompanyModelType methods repeat the parent and children requests
 * with identical URLs and verbs, so either name reaches the same endpoint.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service
{
    public class PmCompanyModelTypes : CRUDInterface<PmCompanyModelType>
    {
        public static async Task<PmCompanyModelType> getParent(string id, bool refresh = false)
        {
            // id is the child's id; the reply is the single model type found through its parent
            // relation.
            var _url = "PmCompanyModelTypes/:id/parent";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            // false stores a null value under refresh and true stores "True"; the key is present
            // either way.
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyModelType> findByIdChildren(string id, string fk)
        {
            // :id is the parent and :fk the child. Replacement runs in that order, so id "5" and
            // fk "9" give PmCompanyModelTypes/5/children/9. An id string that itself contains :fk
            // would also be rewritten by the second Replace.
            var _url = "PmCompanyModelTypes/:id/children/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_url.Replace(":id", id).Replace(":fk", fk), _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task destroyByIdChildren(string id, string fk)
        {
            var _url = "PmCompanyModelTypes/:id/children/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Removes only the child named by fk under parent id; the string reply is discarded.
            await Gateway.PerformRequest<string>(_url.Replace(":id", id).Replace(":fk", fk), _body, "DELETE", _param).ConfigureAwait(false);
            return;
        }
        public static async Task<PmCompanyModelType> updateByIdChildren(PmCompanyModelType data, string id, string fk)
        {
            var _url = "PmCompanyModelTypes/:id/children/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The child's new state goes in the PUT body, while the path picks which child of
            // which parent is replaced.
            _body = JsonConvert.SerializeObject(data);
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_url.Replace(":id", id).Replace(":fk", fk), _body, "PUT", _param).ConfigureAwait(false);
            
            
            return _result;
        }
        public static async Task<PmCompanyEmployee> getCreateBy(string id, bool refresh = false)
        {
            // Returns the employee behind the model type's createBy relation; the same request is
            // available as PmCompanyEmployees.getForPmCompanyModelType.
            var _url = "PmCompanyModelTypes/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyEmployee> getUpdateBy(string id, bool refresh = false)
        {
            // Same as getCreateBy but through the updateBy relation.
            var _url = "PmCompanyModelTypes/:id/updateBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompany> getCompanyInfo(string id, bool refresh = false)
        {
            // Reads the company linked to the model type through companyInfo.
            var _url = "PmCompanyModelTypes/:id/companyInfo";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompany _result = await Gateway.PerformRequest<PmCompany>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<IList<PmCompanyModelType>> getChildren(string id, string filter = null)
        {
            var _url = "PmCompanyModelTypes/:id/children";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            // A null filter still adds the key with a null value; a non-null filter is passed
            // unchanged and must already be in the server's expected form.
            _param.Add("filter",filter!=null?filter.ToString() : null);
            PmCompanyModelType[] _result = await Gateway.PerformRequest<PmCompanyModelType[]>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            // The array is handed back as IList, so the list has a fixed size and Add or Remove
            // throw NotSupportedException.
            return _result;
        }
        public static async Task<PmCompanyModelType> createChildren(PmCompanyModelType data, string id)
        {
            var _url = "PmCompanyModelTypes/:id/children";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // data becomes the POST body; the parent is fixed by the path id, and the created
            // child is returned as the server sends it back.
            _body = JsonConvert.SerializeObject(data);
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_url.Replace(":id", id), _body, "POST", _param).ConfigureAwait(false);
            
            
            return _result;
        }
        public static async Task deleteChildren(string id)
        {
            var _url = "PmCompanyModelTypes/:id/children";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Without :fk this DELETE addresses the whole children collection of the parent id,
            // not one child.
            await Gateway.PerformRequest<string>(_url.Replace(":id", id), _body, "DELETE", _param).ConfigureAwait(false);
            return;
        }
        public static async Task<double> countChildren(string id, string where = null)
        {
            var _url = "PmCompanyModelTypes/:id/children/count";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            // where is passed verbatim as a query value, with null when omitted.
            _param.Add("where",where!=null?where.ToString() : null);
            object _result = await Gateway.PerformRequest<object>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            // The untyped reply is turned into text and reparsed, so it must be a JSON object or
            // Parse throws.
            var _json = JObject.Parse(_result.ToString());
            // The first property's value becomes the count, so {"count": 2} yields 2.0. An object
            // with no properties leaves First null.
            double _data = _json.First.First.ToObject<double>();
            return _data;
        }
        public static async Task<JObject> updateOne(string pmCompanyModelType = null)
        {
            var _url = "PmCompanyModelTypes/updateOne";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // The model type is sent as a query string value named pmCompanyModelType while the
            // body stays empty, so callers serialize it themselves.
            _param.Add("pmCompanyModelType",pmCompanyModelType!=null?pmCompanyModelType.ToString() : null);
            object _result = await Gateway.PerformRequest<object>(_url, _body, "POST", _param).ConfigureAwait(false);
            var _json = JObject.Parse(_result.ToString());
            // The first property's value of the parsed reply is what gets returned, converted to
            // JObject.
            JObject _data = _json.First.First.ToObject<JObject>();
            return _data;
        }
        public static async Task<PmCompanyModelType> getForPmCompanyModelType(string id, bool refresh = false)
        {
            // Same request as getParent.
            var _url = "PmCompanyModelTypes/:id/parent";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyModelType> findByIdForPmCompanyModelType(string id, string fk)
        {
            // Same request as findByIdChildren; :id is the parent and :fk the child.
            var _url = "PmCompanyModelTypes/:id/children/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_url.Replace(":id", id).Replace(":fk", fk), _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task destroyByIdForPmCompanyModelType(string id, string fk)
        {
            // Same DELETE as destroyByIdChildren, removing one child only.
            var _url = "PmCompanyModelTypes/:id/children/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id).Replace(":fk", fk), _body, "DELETE", _param).ConfigureAwait(false);
            return;
        }
        public static async Task<PmCompanyModelType> updateByIdForPmCompanyModelType(PmCompanyModelType data, string id, string fk)
        {
            var _url = "PmCompanyModelTypes/:id/children/:fk";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Same PUT as updateByIdChildren; the body holds the child's new state.
            _body = JsonConvert.SerializeObject(data);
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_url.Replace(":id", id).Replace(":fk", fk), _body, "PUT", _param).ConfigureAwait(false);
            
            
            return _result;
        }
        public static async Task<IList<PmCompanyModelType>> getForPmCompanyModelType1(string id, string filter = null)
        {
            // Same request as getChildren, with the same fixed-size list result.
            var _url = "PmCompanyModelTypes/:id/children";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("filter",filter!=null?filter.ToString() : null);
            PmCompanyModelType[] _result = await Gateway.PerformRequest<PmCompanyModelType[]>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompanyModelType> createForPmCompanyModelType(PmCompanyModelType data, string id)
        {
            var _url = "PmCompanyModelTypes/:id/children";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            // Same POST as createChildren; the parent comes from the path id.
            _body = JsonConvert.SerializeObject(data);
            PmCompanyModelType _result = await Gateway.PerformRequest<PmCompanyModelType>(_url.Replace(":id", id), _body, "POST", _param).ConfigureAwait(false);
            
            
            return _result;
        }
        public static async Task deleteForPmCompanyModelType(string id)
        {
            // Same DELETE as deleteChildren, clearing the whole children collection of id.
            var _url = "PmCompanyModelTypes/:id/children";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id), _body, "DELETE", _param).ConfigureAwait(false);
            return;
        }
        public static async Task<double> countForPmCompanyModelType(string id, string where = null)
        {
            var _url = "PmCompanyModelTypes/:id/children/count";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("where",where!=null?where.ToString() : null);
            object _result = await Gateway.PerformRequest<object>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            // Same unwrapping as countChildren: the value of the reply's first property becomes
            // the double result.
            var _json = JObject.Parse(_result.ToString());
            double _data = _json.First.First.ToObject<double>();
            return _data;
        }
    }
}
