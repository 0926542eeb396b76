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
	/// Static client for the PmCategoryAttributes endpoints. It follows the same pattern as the
	/// supplier client: placeholder replacement, query parameters, and a Gateway.PerformRequest
	/// call.
	/// </summary>
	public class PmCategoryAttributes : CRUDInterface<PmCategoryAttribute>
	{
		/// <summary>
		/// <p>根据类目属性属性id获取类目属性</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmCategory> getCategory(string id, bool refresh=false)
		{
		    var _url_path = "PmCategoryAttributes/:id/category";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // A null id throws ArgumentNullException from string.Replace, so the request is never
		    // sent.
		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    // After ConfigureAwait(false), code that runs after the await may be on a thread-pool
		    // thread rather than the Revit or WPF thread.
		    return await Gateway.PerformRequest<ObneTor.PmCategory>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>根据类目属性属性项id获取类目属性项所在的属性分组</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmCategoryAttrGroup> getGroup(string id, bool refresh=false)
		{
		    var _url_path = "PmCategoryAttributes/:id/group";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttrGroup>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Replace an existing model instance or insert a new one into the data source.</p>
		/// </summary>
		/// <param name="PmCategoryAttribute"> data for PmCategoryAttribute.</param>
		public async static Task<PmCategoryAttribute> replaceOrCreate(PmCategoryAttribute data)
		{
		    var _url_path = "PmCategoryAttributes/replaceOrCreate";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		
		    // The model is serialized with the default JsonConvert settings. Properties that are
		    // null are still written as null.
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Update an existing model instance or insert a new one into the data source based on the where criteria.</p>
		/// </summary>
		/// <param name="PmCategoryAttribute"> data for PmCategoryAttribute.</param>
		/// <param name="Object"> where.</param>
		public async static Task<PmCategoryAttribute> upsertWithWhere(PmCategoryAttribute data,string where=null)
		{
		    var _url_path = "PmCategoryAttributes/upsertWithWhere";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("where", where != null ? where.ToString() : null);
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Replace attributes for a model instance and persist it into the data source.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="PmCategoryAttribute"> data for PmCategoryAttribute.</param>
		public async static Task<PmCategoryAttribute> replaceById(PmCategoryAttribute data,string id)
		{
		    var _url_path = "PmCategoryAttributes/:id/replace";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id);
		
		    // The replace route takes the whole object, so fields missing from data may be cleared
		    // on the server.
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>返回该类目属性下的属性项列表</p>
		/// </summary>
		/// <param name="String"> id.</param>
		public async static Task<IList<String>> getByCategoryId(string id)
		{
		    // Here id is the category id, and it sits at the end of the path.
		    var _url_path = "PmCategoryAttributes/getByCategoryId/:id";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);
		
		    return await Gateway.PerformRequest<String[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Find a related item by id for PmCategoryAttributes.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		public async static Task<PmCategoryAttribute> findByIdForPmCategoryAttrGroup(string id,string fk)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // The ":id" replacement cannot alter ":fk", so the order of the two calls is harmless.
		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Delete a related item by id for PmCategoryAttributes.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		public async static Task destroyByIdForPmCategoryAttrGroup(string id,string fk)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    // This removes one attribute of the group. deleteForPmCategoryAttrGroup removes all of
		    // them.
		    await Gateway.PerformRequest<string>(_url_path, _body, "DELETE", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Update a related item by id for PmCategoryAttributes.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		/// <param name="PmCategoryAttribute"> data for PmCategoryAttribute.</param>
		public async static Task<PmCategoryAttribute> updateByIdForPmCategoryAttrGroup(PmCategoryAttribute data,string id,string fk)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    // The relation update uses PUT, while replaceById uses POST to ".../replace".
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "PUT", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Queries attributes of PmCategoryAttrGroup.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="JObject"> filter.</param>
		public async static Task<IList<PmCategoryAttribute>> getForPmCategoryAttrGroup(string id,string filter=null)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("filter", filter != null ? filter.ToString() : null);
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute[]>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Creates a new instance in attributes of this model.</p>
		/// </summary>
		/// <param name="PmCategoryAttribute"> data for PmCategoryAttribute.</param>
		/// <param name="String"> id.</param>
		public async static Task<PmCategoryAttribute> createForPmCategoryAttrGroup(PmCategoryAttribute data,string id)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id);
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Deletes all attributes of this model.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		public async static Task deleteForPmCategoryAttrGroup(string id)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);
		
		    // Without fk, every attribute of the group is deleted.
		    await Gateway.PerformRequest<string>(_url_path, _body, "DELETE", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Counts attributes of PmCategoryAttrGroup.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Object"> where.</param>
		public async static Task<double> countForPmCategoryAttrGroup(string id,string where=null)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/count";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("where", where != null ? where.ToString() : null);
		     
		
		    // This expects {"count":n}. An empty object throws NullReferenceException at First.
		    return JObject.Parse((await Gateway.PerformRequest<object>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
		}
	}
}
