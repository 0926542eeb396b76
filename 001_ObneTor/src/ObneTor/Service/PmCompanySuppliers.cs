using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ObneTor.Service
{
	/// <summary>
	/// Static client for the PmCompanySuppliers endpoints. Each method builds a relative path,
	/// fills the ":name" placeholders, adds query parameters, and hands the request to
	/// Gateway.PerformRequest. Results are returned to the caller without any further checks.
	/// </summary>
	public class PmCompanySuppliers : CRUDInterface<PmCompanySupplier>
	{
		/// <summary>
		/// <p>根据审批人id获取用户</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmUser> getApprovedBy(string id, bool refresh=false)
		{
		    // The ":id" placeholder is filled by plain string replacement with no escaping. An id
		    // that contains '/' or '?' would therefore change the path that is sent.
		    var _url_path = "PmCompanySuppliers/:id/approvedBy";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // If id is null, string.Replace throws ArgumentNullException before any request is
		    // made.
		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    // ConfigureAwait(false) means the code after the await does not return to the calling
		    // thread. When a caller on the UI thread touches WPF or Revit objects, that caller
		    // must switch threads itself.
		    return await Gateway.PerformRequest<ObneTor.PmUser>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>根据供应商企业标识获取企业</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmCompany> getCompany(string id, bool refresh=false)
		{
		    var _url_path = "PmCompanySuppliers/:id/company";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCompany>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>根据被邀请企业标识获取企业</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmCompany> getSupplier(string id, bool refresh=false)
		{
		    var _url_path = "PmCompanySuppliers/:id/supplier";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCompany>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>根据邀请人标识获取用户</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmUser> getCreateBy(string id, bool refresh=false)
		{
		    var _url_path = "PmCompanySuppliers/:id/createBy";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmUser>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Replace an existing model instance or insert a new one into the data source.</p>
		/// </summary>
		/// <param name="PmCompanySupplier"> data for PmCompanySupplier.</param>
		public async static Task<PmCompanySupplier> replaceOrCreate(PmCompanySupplier data)
		{
		    var _url_path = "PmCompanySuppliers/replaceOrCreate";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    // A null data value serializes to the text "null", and that text is sent as the body.
		    _body = JsonConvert.SerializeObject(data);
		    
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Update an existing model instance or insert a new one into the data source based on the where criteria.</p>
		/// </summary>
		/// <param name="PmCompanySupplier"> data for PmCompanySupplier.</param>
		/// <param name="Object"> where.</param>
		public async static Task<PmCompanySupplier> upsertWithWhere(PmCompanySupplier data,string where=null)
		{
		    var _url_path = "PmCompanySuppliers/upsertWithWhere";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("where", where != null ? where.ToString() : null);
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Replace attributes for a model instance and persist it into the data source.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="PmCompanySupplier"> data for PmCompanySupplier.</param>
		public async static Task<PmCompanySupplier> replaceById(PmCompanySupplier data,string id)
		{
		    var _url_path = "PmCompanySuppliers/:id/replace";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    // The body is built before the ":id" substitution. The order does not matter, because
		    // the two steps touch separate values.
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id);
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>permission validated and filter par settings</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> validated(string id,string ctx)
		{
		    // The id goes at the end of this path, unlike the "/:id/" position used by the
		    // generated endpoints above.
		    var _url_path = "PmCompanySuppliers/validated/:id";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // This expects a JSON object and takes the value of its first property. For example,
		    // {"data":{...}} gives the inner object. An empty object makes First null and throws
		    // NullReferenceException. The ctx argument is never sent.
		    return JObject.Parse((await Gateway.PerformRequest<object>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
		}

		/// <summary>
		/// <p>修改排序</p>
		/// </summary>
		/// <param name="Number"> sort.</param>
		/// <param name="String"> id.</param>
		public async static Task changeSort(double sort=0,string id=null)
		{
		    var _url_path = "PmCompanySuppliers/changeSort";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("sort", sort.ToString(System.Globalization.CultureInfo.InvariantCulture));
		    
		
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("id", id != null ? id.ToString() : null);
		     
		
		    // The response is read as a string and then discarded. The caller only learns whether
		    // the request completed or threw.
		    await Gateway.PerformRequest<string>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>获取企业下的供应商组</p>
		/// </summary>
		/// <param name="String"> companyId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<IList<PmCompanySupplierGroup>> getGroups(string companyId=null,string ctx=null)
		{
		    var _url_path = "PmCompanySuppliers/getGroups";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("companyId", companyId != null ? companyId.ToString() : null);
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplierGroup[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>删除企业供应商组</p>
		/// </summary>
		/// <param name="String"> groupId.</param>
		/// <param name="String"> companyId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> deleteGroup(string groupId=null,string companyId=null,string ctx=null)
		{
		    var _url_path = "PmCompanySuppliers/deleteGroup";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("groupId", groupId != null ? groupId.ToString() : null);
		    
		
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("companyId", companyId != null ? companyId.ToString() : null);
		     
		
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>详细搜索供应商业绩</p>
		/// </summary>
		/// <param name="Object"> parameters.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> getSupplierApply(object parameters,string ctx = null)
		{
		    var _url_path = "PmCompanySuppliers/getSupplierApply";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    // parameters is serialized as it stands. Anonymous objects become JSON objects, and
		    // strings become JSON strings.
		    _body = JsonConvert.SerializeObject(parameters);
		    
		
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>获取供应商组织与分组</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> companyId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> getOrgAndGroup(string id,string companyId,string ctx)
		{
		    var _url_path = "PmCompanySuppliers/getOrgAndGroup/:id/:companyId";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // Replacements run in order, ":id" first. ":id" is not a prefix of ":companyId", so
		    // the first replacement leaves the second placeholder intact.
		    _url_path = _url_path.Replace(":id", id).Replace(":companyId", companyId);
		
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>删除供应商企业</p>
		/// </summary>
		/// <param name="String"> supplierId.</param>
		/// <param name="String"> companyId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> deleteSupplier(string supplierId,string companyId,string ctx)
		{
		    var _url_path = "PmCompanySuppliers/deleteSupplier/:supplierId/:companyId";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // ":supplierId" is replaced before ":companyId". Neither placeholder is a prefix of
		    // the other, so their order does not matter.
		    _url_path = _url_path.Replace(":supplierId", supplierId).Replace(":companyId", companyId);
		
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>获取供应商企业id</p>
		/// </summary>
		/// <param name="String"> supplierId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<IList<String>> getCompany1(string supplierId,string ctx)
		{
		    // This uses the route "getCompany/:supplierId", which is separate from "/:id/company"
		    // in getCompany. The suffix 1 only keeps the C# method names apart.
		    var _url_path = "PmCompanySuppliers/getCompany/:supplierId";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":supplierId", supplierId);
		
		    return await Gateway.PerformRequest<String[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>获取某个企业的组织机构信息</p>
		/// </summary>
		/// <param name="String"> companyId.</param>
		/// <param name="String"> supplierId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<IList<String>> getCompanyOrg(string companyId,string supplierId,string ctx)
		{
		    var _url_path = "PmCompanySuppliers/getCompanyOrg/:companyId/:supplierId";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // Path order is companyId then supplierId, the reverse of deleteSupplier. Argument
		    // order must match the route.
		    _url_path = _url_path.Replace(":companyId", companyId).Replace(":supplierId", supplierId);
		
		    return await Gateway.PerformRequest<String[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>将用户加入外部组织</p>
		/// </summary>
		/// <param name="PmCompanySupplier"> obj.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> addUserToOrg(PmCompanySupplier obj,string ctx)
		{
		    var _url_path = "PmCompanySuppliers/addUserToOrg";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(obj);
		    
		
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>获取人员组织机构</p>
		/// </summary>
		/// <param name="String"> userId.</param>
		/// <param name="String"> companyId.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<IList<String>> getUserOrg(string userId,string companyId,string ctx)
		{
		    var _url_path = "PmCompanySuppliers/getUserOrg/:userId/:companyId";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":userId", userId).Replace(":companyId", companyId);
		
		    return await Gateway.PerformRequest<String[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>供应商组织结构内的人员列表</p>
		/// </summary>
		/// <param name="String"> companyOrgId.</param>
		/// <param name="String"> supplierId.</param>
		/// <param name="String"> filter : search for key word.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> getUserByOrgId(string companyOrgId=null,string supplierId=null,string filter=null,string ctx=null)
		{
		    var _url_path = "PmCompanySuppliers/getUserByOrgId";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("companyOrgId", companyOrgId != null ? companyOrgId.ToString() : null);
		    
		
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("supplierId", supplierId != null ? supplierId.ToString() : null);
		    
		
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("filter", filter != null ? filter.ToString() : null);
		     
		
		    // This is sent as a POST with every value in the query string and an empty body.
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>将用户移除外部组织</p>
		/// </summary>
		/// <param name="PmCompanySupplier"> obj.</param>
		/// <param name="String"> ctx.</param>
		public async static Task<JObject> addUserTOneOrg(PmCompanySupplier obj,string ctx)
		{
		    // The summary describes removing a user from an external organisation. The method name
		    // and route stay as the server defines them.
		    var _url_path = "PmCompanySuppliers/addUserTOneOrg";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(obj);
		    
		
		    return await Gateway.PerformRequest<JObject>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Find a related item by id for PmCompanySuppliers.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		public async static Task<PmCompanySupplier> findByIdForPmCompany(string id,string fk)
		{
		    // This is the relation route under PmCompanies, where ":id" is the company and ":fk"
		    // is the supplier record. It is not the same as "PmCompanySuppliers/:id".
		    var _url_path = "PmCompanies/:id/suppliers/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // ":id" is replaced first. ":fk" does not contain ":id", so the later replacement is
		    // unaffected.
		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Delete a related item by id for PmCompanySuppliers.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		public async static Task destroyByIdForPmCompany(string id,string fk)
		{
		    var _url_path = "PmCompanies/:id/suppliers/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    // A DELETE on the relation route removes only the single related record named by fk.
		    await Gateway.PerformRequest<string>(_url_path, _body, "DELETE", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Update a related item by id for PmCompanySuppliers.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		/// <param name="PmCompanySupplier"> data for PmCompanySupplier.</param>
		public async static Task<PmCompanySupplier> updateByIdForPmCompany(PmCompanySupplier data,string id,string fk)
		{
		    var _url_path = "PmCompanies/:id/suppliers/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    // Update uses PUT on the relation route, while replaceById uses POST to ".../replace".
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier>(_url_path, _body, "PUT", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Queries suppliers of PmCompany.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="JObject"> filter.</param>
		public async static Task<IList<PmCompanySupplier>> getForPmCompany(string id,string filter=null)
		{
		    var _url_path = "PmCompanies/:id/suppliers";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("filter", filter != null ? filter.ToString() : null);
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Creates a new instance in suppliers of this model.</p>
		/// </summary>
		/// <param name="PmCompanySupplier"> data for PmCompanySupplier.</param>
		/// <param name="String"> id.</param>
		public async static Task<PmCompanySupplier> createForPmCompany(PmCompanySupplier data,string id)
		{
		    var _url_path = "PmCompanies/:id/suppliers";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id);
		
		    return await Gateway.PerformRequest<ObneTor.PmCompanySupplier>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Deletes all suppliers of this model.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		public async static Task deleteForPmCompany(string id)
		{
		    var _url_path = "PmCompanies/:id/suppliers";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);
		
		    // With no fk in the path, this DELETE removes every supplier of the company.
		    await Gateway.PerformRequest<string>(_url_path, _body, "DELETE", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Counts suppliers of PmCompany.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Object"> where.</param>
		public async static Task<double> countForPmCompany(string id,string where=null)
		{
		    var _url_path = "PmCompanies/:id/suppliers/count";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("where", where != null ? where.ToString() : null);
		     
		
		    // This expects a reply shaped like {"count":n} and returns the first property value as
		    // a double. An empty object throws, and a non-numeric value fails to convert.
		    return JObject.Parse((await Gateway.PerformRequest<object>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
		}
	}
}
