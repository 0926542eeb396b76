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
	/// Static client for the PmCategoryAttrGroups endpoints. Its attribute methods use the same
	/// routes as the ...ForPmCategoryAttrGroup methods in PmCategoryAttributes.
	/// </summary>
	public class PmCategoryAttrGroups : CRUDInterface<PmCategoryAttrGroup>
	{
		/// <summary>
		/// <p>Find a related item by id for attributes.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		public async static Task<PmCategoryAttribute> findByIdAttributes(string id,string fk)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    // Here ":id" is the group and ":fk" is the attribute. The ":fk" text does not contain
		    // ":id", so replacing ":id" first leaves it intact.
		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Delete a related item by id for attributes.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		public async static Task destroyByIdAttributes(string id,string fk)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    // This removes one attribute from the group, and the response is discarded.
		    await Gateway.PerformRequest<string>(_url_path, _body, "DELETE", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Update a related item by id for attributes.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="String"> fk.</param>
		/// <param name="PmCategoryAttribute"> data for PmCategoryAttribute.</param>
		public async static Task<PmCategoryAttribute> updateByIdAttributes(PmCategoryAttribute data,string id,string fk)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/:fk";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id).Replace(":fk", fk);
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttribute>(_url_path, _body, "PUT", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Queries attributes of PmCategoryAttrGroup.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="JObject"> filter.</param>
		public async static Task<IList<PmCategoryAttribute>> getAttributes(string id,string filter=null)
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
		public async static Task<PmCategoryAttribute> createAttributes(PmCategoryAttribute data,string id)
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
		public async static Task deleteAttributes(string id)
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
		public async static Task<double> countAttributes(string id,string where=null)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/attributes/count";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("where", where != null ? where.ToString() : null);
		     
		
		    // This expects {"count":n}. An empty or non-object reply throws instead of returning
		    // 0.
		    return JObject.Parse((await Gateway.PerformRequest<object>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
		}

		/// <summary>
		/// <p>Replace an existing model instance or insert a new one into the data source.</p>
		/// </summary>
		/// <param name="PmCategoryAttrGroup"> data for PmCategoryAttrGroup.</param>
		public async static Task<PmCategoryAttrGroup> replaceOrCreate(PmCategoryAttrGroup data)
		{
		    var _url_path = "PmCategoryAttrGroups/replaceOrCreate";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttrGroup>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Update an existing model instance or insert a new one into the data source based on the where criteria.</p>
		/// </summary>
		/// <param name="PmCategoryAttrGroup"> data for PmCategoryAttrGroup.</param>
		/// <param name="Object"> where.</param>
		public async static Task<PmCategoryAttrGroup> upsertWithWhere(PmCategoryAttrGroup data,string where=null)
		{
		    var _url_path = "PmCategoryAttrGroups/upsertWithWhere";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("where", where != null ? where.ToString() : null);
		     
		
		    // where must already be a JSON string. It is always added as a key, with a null value
		    // when where is null.
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttrGroup>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Replace attributes for a model instance and persist it into the data source.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="PmCategoryAttrGroup"> data for PmCategoryAttrGroup.</param>
		public async static Task<PmCategoryAttrGroup> replaceById(PmCategoryAttrGroup data,string id)
		{
		    var _url_path = "PmCategoryAttrGroups/:id/replace";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";
		    _body = JsonConvert.SerializeObject(data);
		    
		    _url_path = _url_path.Replace(":id", id);
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttrGroup>(_url_path, _body, "POST", _urlParams).ConfigureAwait(false);
		}

		/// <summary>
		/// <p>Fetches belongsTo relation group.</p>
		/// </summary>
		/// <param name="String"> id.</param>
		/// <param name="Boolean"> refresh.</param>
		public async static Task<PmCategoryAttrGroup> getForPmCategoryAttribute(string id, bool refresh=false)
		{
		    // This route belongs under PmCategoryAttributes and is the same one used by
		    // PmCategoryAttributes.getGroup.
		    var _url_path = "PmCategoryAttributes/:id/group";
		    IDictionary<string, string> _urlParams = new Dictionary<string, string>();

		    string _body = "";

		    _url_path = _url_path.Replace(":id", id);

		    
		    // to support nullable parameter is provided or not
		    
		        _urlParams.Add("refresh", refresh.ToString());
		     
		
		    return await Gateway.PerformRequest<ObneTor.PmCategoryAttrGroup>(_url_path, _body, "GET", _urlParams).ConfigureAwait(false);
		}
	}
}
