using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace ObneTor.Service
{
    /// <summary>
    /// Static wrappers over Gateway.PerformRequest for the PmCategories routes; each method builds
    /// the path by replacing :id and :fk placeholders, then awaits with ConfigureAwait(false) so
    /// callers on a UI thread do not need their context back.
    /// </summary>
    public class PmCategories : CRUDInterface<PmCategory>
    {
	/// <summary>
	/// Fetches belongsTo relation parent. 
	/// </summary>
	/// <param name="id">PmCategory id</param>
        public static async Task<PmCategory> getParent(string id, bool refresh = false)
        { 
		var url ="PmCategories/:id/parent";
		var parameters = new Dictionary<string, string>();
		var body = "";

		// Replace substitutes every ":id" occurrence with the raw id, which is not URL-encoded
		// here, so an id containing "/" or "?" changes the path.
		url = url.Replace(":id", id);
            // A false refresh adds the key with a null value, so the flag is only sent when true
            // and the server default applies otherwise.
            parameters.Add("refresh", refresh ? refresh.ToString() : null);

		var response = await Gateway.PerformRequest<PmCategory>(url, body, "GET", parameters).ConfigureAwait(false);
		return response;
        }

	/// <summary>
	/// Find a related item by id for children.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task<PmCategory> findByIdChildren(string id, string fk)
	{
		var url ="PmCategories/:id/children/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	// ":id" is replaced before ":fk"; an id that itself contains ":fk" would have that
	    	// text replaced by fk as well.
	    	var response = await Gateway.PerformRequest<PmCategory>(url.Replace(":id",id).Replace(":fk",fk), body, "GET", parameters).ConfigureAwait(false);
		return response;
	} 

	/// <summary>
	/// Delete a related item by id for children.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task destroyByIdChildren(string id, string fk)
	{
		var url ="PmCategories/:id/children/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	// The DELETE response is requested as a string and discarded; completion of the task
	    	// is the only result.
	    	var response = await Gateway.PerformRequest<string>(url.Replace(":id",id).Replace(":fk",fk), body, "DELETE", parameters).ConfigureAwait(false);
	} 

	/// <summary>
	/// Update a related item by id for children.
	/// </summary>
	/// <param name="data">An object of model property name/value pairs</param>
	/// <param name="id">PmCategory id</param>
    public static async Task<PmCategory> updateByIdChildren(PmCategory data, string id, string fk)
    { 
                 var url ="PmCategories/:id/children/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";
		// The whole object is serialized as the PUT body, so properties left at their defaults are
		// sent too and can overwrite stored values.
		body = Newtonsoft.Json.JsonConvert.SerializeObject(data);

	    var response = await Gateway.PerformRequest<PmCategory>(url.Replace(":id",id).Replace(":fk",fk), body, "PUT", parameters).ConfigureAwait(false);
		return response;
	}

	/// <summary>
	/// Find a related item by id for modelFiles.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
	{
		var url ="PmCategories/:id/modelFiles/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	var response = await Gateway.PerformRequest<PmModelFile>(url.Replace(":id",id).Replace(":fk",fk), body, "GET", parameters).ConfigureAwait(false);
		return response;
	} 

	/// <summary>
	/// Delete a related item by id for modelFiles.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task destroyByIdModelFiles(string id, string fk)
	{
		var url ="PmCategories/:id/modelFiles/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	var response = await Gateway.PerformRequest<string>(url.Replace(":id",id).Replace(":fk",fk), body, "DELETE", parameters).ConfigureAwait(false);
	} 

	/// <summary>
	/// Update a related item by id for modelFiles.
	/// </summary>
	/// <param name="data">An object of model property name/value pairs</param>
	/// <param name="id">PmCategory id</param>
    public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
    { 
                 var url ="PmCategories/:id/modelFiles/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";
		body = Newtonsoft.Json.JsonConvert.SerializeObject(data);

	    var response = await Gateway.PerformRequest<PmModelFile>(url.Replace(":id",id).Replace(":fk",fk), body, "PUT", parameters).ConfigureAwait(false);
		return response;
	}

	/// <summary>
	/// Queries children of PmCategory.
	/// </summary>
	/// <param name="id">PmCategory id</param>
        public static async Task<IList<PmCategory>> getChildren(string id, string filter = null)
        { 
		var url ="PmCategories/:id/children";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            // A null filter adds the key with a null value rather than omitting it, matching the
            // other optional query parameters in this class.
            parameters.Add("filter", filter != null ? filter.ToString() : null);

        var response = await Gateway.PerformRequest<PmCategory[]>(url, body, "GET", parameters).ConfigureAwait(false);
		return response;
        }

	/// <summary>
	/// Creates a new instance in children of this model.
	/// </summary>
	/// <param name="data">An object of model property name/value pairs</param>
	/// <param name="id">PmCategory id</param>
    public static async Task<PmCategory> createChildren(PmCategory data, string id)
    { 
                 var url ="PmCategories/:id/children";
		var parameters = new Dictionary<string, string>();
		var body = "";
		body = Newtonsoft.Json.JsonConvert.SerializeObject(data);

	    var response = await Gateway.PerformRequest<PmCategory>(url.Replace(":id",id), body, "POST", parameters).ConfigureAwait(false);
		return response;
	}

	/// <summary>
	/// Deletes all children of this model.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task deleteChildren(string id)
	{
		var url ="PmCategories/:id/children";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	// This removes every child of the category in one request, not a single related item.
	    	var response = await Gateway.PerformRequest<string>(url.Replace(":id",id), body, "DELETE", parameters).ConfigureAwait(false);
	} 

	/// <summary>
	/// Counts children of PmCategory. <br/>
	/// Data properties: <br/>
	/// <ul> 
	/// 	<li>count (number)</li> 
	/// 	<br/>
	/// 	<ul>
	public static async Task<Double> countChildren(string id, string where = null)
        { 
		var url ="PmCategories/:id/children/count";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            parameters.Add("where", where != null ? where.ToString() : null);

        var response = await Gateway.PerformRequest<Object>(url, body, "GET", parameters).ConfigureAwait(false);
	// The count response is read as its first property's value, so {"count": 3} yields 3.0; an
	// empty object makes First null and throws NullReferenceException.
	return JObject.Parse(response.ToString()).First.First.ToObject<Double>();
        }

	/// <summary>
	/// Queries modelFiles of PmCategory.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
	{ 
		var url ="PmCategories/:id/modelFiles";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
		parameters.Add("filter", filter != null ? filter.ToString() : null);

	    var response = await Gateway.PerformRequest<PmModelFile[]>(url, body, "GET", parameters).ConfigureAwait(false);
		return response;
	}  

	/// <summary>
	/// Creates a new instance in modelFiles of this model.
	/// </summary>
	/// <param name="data">An object of model property name/value pairs</param>
	/// <param name="id">PmCategory id</param>
    public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
    { 
                 var url ="PmCategories/:id/modelFiles";
		var parameters = new Dictionary<string, string>();
		var body = "";
		body = Newtonsoft.Json.JsonConvert.SerializeObject(data);

	    var response = await Gateway.PerformRequest<PmModelFile>(url.Replace(":id",id), body, "POST", parameters).ConfigureAwait(false);
		return response;
	}

	/// <summary>
	/// Deletes all modelFiles of this model.
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task deleteModelFiles(string id)
	{
		var url ="PmCategories/:id/modelFiles";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	// This removes every model file linked to the category in one request.
	    	var response = await Gateway.PerformRequest<string>(url.Replace(":id",id), body, "DELETE", parameters).ConfigureAwait(false);
	} 

	/// <summary>
	/// Counts modelFiles of PmCategory. <br/>
	/// Data properties: <br/>
	/// <ul> 
	/// 	<li>count (number)</li> 
	/// 	<br/>
	/// 	<ul>
	public static async Task<Double> countModelFiles(string id, string where = null)
        { 
		var url ="PmCategories/:id/modelFiles/count";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            parameters.Add("where", where != null ? where.ToString() : null);

        var response = await Gateway.PerformRequest<Object>(url, body, "GET", parameters).ConfigureAwait(false);
	// Same unwrapping as countChildren: the value of the first property, converted to Double, so
	// {"count": 12} gives 12.0.
	return JObject.Parse(response.ToString()).First.First.ToObject<Double>();
        }

	/// <summary>
	/// 'getCatByMfFilter'
	/// </summary>
	public static async Task<String> getCatByMfFilter(string filter = null)
	{ 
		var url ="PmCategories/getCatByMfFilter";
		var parameters = new Dictionary<string, string>();
		var body = "";

		parameters.Add("filter", filter != null ? filter.ToString() : null);

	    var response = await Gateway.PerformRequest<Object>(url, body, "POST", parameters).ConfigureAwait(false);
		// Returns the first property's value as text, so a nested object or array comes back as
		// its JSON string rather than parsed.
		return JObject.Parse(response.ToString()).First.First.ToString();		
	}  

	/// <summary>
	/// 'queryCategories'
	/// </summary>
	public static async Task<JObject> queryCategories(string categoryArray = null)
	{ 
		var url ="PmCategories/query-categories";
		var parameters = new Dictionary<string, string>();
		var body = "";

		// categoryArray goes as a query parameter on this POST while the body stays empty.
		parameters.Add("categoryArray", categoryArray != null ? categoryArray.ToString() : null);

	    var response = await Gateway.PerformRequest<Object>(url, body, "POST", parameters).ConfigureAwait(false);
		// The first property's value must be a JSON object; a scalar or array there makes
		// ToObject<JObject> throw.
		return JObject.Parse(response.ToString()).First.First.ToObject<JObject>();		
	}  

	/// <summary>
	/// 'queryModels'
	/// </summary>
	public static async Task<JObject> queryModels(string categoryArray = null)
	{ 
		var url ="PmCategories/query-models";
		var parameters = new Dictionary<string, string>();
		var body = "";
	    parameters.Add("categoryArray", categoryArray != null ? categoryArray.ToString() : null);

	    var response = await Gateway.PerformRequest<Object>(url, body, "POST", parameters).ConfigureAwait(false);
		return JObject.Parse(response.ToString()).First.First.ToObject<JObject>();		
	}  

	/// <summary>
	/// 'hasModels'
	/// </summary>
	public static async Task<Boolean> hasModels(string id = null)
	{ 
		var url ="PmCategories/has-models";
		var parameters = new Dictionary<string, string>();
		var body = "";

		// A null id still adds the key with a null value, so the server decides what an absent id
		// means.
		parameters.Add("id", id != null ? id.ToString() : null);

        var response = await Gateway.PerformRequest<Object>(url, body, "GET", parameters).ConfigureAwait(false);
	    // The first property's value is converted to Boolean, so {"hasModels": true} gives true; a
	    // missing value throws.
	    return JObject.Parse(response.ToString()).First.First.ToObject<Boolean>();		
	} 

	/// <summary>
	/// 'getCategoryLink'
	/// </summary>
	public static async Task<JObject> getCategoryLink(string condition = null)
	{ 
		var url ="PmCategories/getCategoryLink";
		var parameters = new Dictionary<string, string>();
		var body = "";

		parameters.Add("condition", condition != null ? condition.ToString() : null);

	    var response = await Gateway.PerformRequest<Object>(url, body, "POST", parameters).ConfigureAwait(false);
		// condition is sent as a query parameter and the reply unwrapped by its first property,
		// which must hold an object.
		return JObject.Parse(response.ToString()).First.First.ToObject<JObject>();		
	}  

	/// <summary>
	/// 'PmCategory.getParent'
	/// </summary>
	/// <param name="id">PmCategory id</param>

        public static async Task<PmCategory> getForPmCategory(string id, bool refresh = false)
        { 
		// Same route, parameters and handling as getParent.
		var url ="PmCategories/:id/parent";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            parameters.Add("refresh", refresh ? refresh.ToString() : null);

		var response = await Gateway.PerformRequest<PmCategory>(url, body, "GET", parameters).ConfigureAwait(false);
		return response;
        }

	/// <summary>
	/// 'PmCategory.children.findById'
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task<PmCategory> findByIdForPmCategory(string id, string fk)
	{
		// Same request as findByIdChildren.
		var url ="PmCategories/:id/children/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	var response = await Gateway.PerformRequest<PmCategory>(url.Replace(":id",id).Replace(":fk",fk), body, "GET", parameters).ConfigureAwait(false);
		return response;
	} 

	/// <summary>
	/// 'PmCategory.children.destroyById'
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task destroyByIdForPmCategory(string id, string fk)
	{
		var url ="PmCategories/:id/children/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	var response = await Gateway.PerformRequest<string>(url.Replace(":id",id).Replace(":fk",fk), body, "DELETE", parameters).ConfigureAwait(false);
	} 

	/// <summary>
	/// 'PmCategory.children.updateById'
	/// </summary>
	/// <param name="data">An object of model property name/value pairs</param>
	/// <param name="id">PmCategory id</param>
    public static async Task<PmCategory> updateByIdForPmCategory(PmCategory data, string id, string fk)
    { 
                 var url ="PmCategories/:id/children/:fk";
		var parameters = new Dictionary<string, string>();
		var body = "";
		body = Newtonsoft.Json.JsonConvert.SerializeObject(data);

	    var response = await Gateway.PerformRequest<PmCategory>(url.Replace(":id",id).Replace(":fk",fk), body, "PUT", parameters).ConfigureAwait(false);
		return response;
	}

	/// <summary>
	/// 'PmCategory.children'
	/// </summary>
	/// <param name="id">PmCategory id</param>
        public static async Task<IList<PmCategory>> getForPmCategory1(string id, string filter = null)
        { 
		// Same request as getChildren.
		var url ="PmCategories/:id/children";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            parameters.Add("filter", filter != null ? filter.ToString() : null);

        var response = await Gateway.PerformRequest<PmCategory[]>(url, body, "GET", parameters).ConfigureAwait(false);
		return response;
        }

	/// <summary>
	/// 'PmCategory.children.create'
	/// </summary>
	/// <param name="data">An object of model property name/value pairs</param>
	/// <param name="id">PmCategory id</param>
    public static async Task<PmCategory> createForPmCategory(PmCategory data, string id)
    { 
                 var url ="PmCategories/:id/children";
		var parameters = new Dictionary<string, string>();
		var body = "";
		body = Newtonsoft.Json.JsonConvert.SerializeObject(data);

	    var response = await Gateway.PerformRequest<PmCategory>(url.Replace(":id",id), body, "POST", parameters).ConfigureAwait(false);
		return response;
	}

	/// <summary>
	/// 'PmCategory.children.delete'
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task deleteForPmCategory(string id)
	{
		// Same request as deleteChildren, deleting all children of the category.
		var url ="PmCategories/:id/children";
		var parameters = new Dictionary<string, string>();
		var body = "";

	    	var response = await Gateway.PerformRequest<string>(url.Replace(":id",id), body, "DELETE", parameters).ConfigureAwait(false);
	} 

	/// <summary>
	/// 'PmCategory.children.count'
	/// </summary>
	/// <param name="id">PmCategory id</param>
	public static async Task<Double> countForPmCategory(string id, string where = null)
        { 
		var url ="PmCategories/:id/children/count";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            parameters.Add("where", where != null ? where.ToString() : null);
        
        var response = await Gateway.PerformRequest<Object>(url, body, "GET", parameters).ConfigureAwait(false);
	// Same first-property unwrapping as countChildren.
	return JObject.Parse(response.ToString()).First.First.ToObject<Double>();
        }

	/// <summary>
	/// 'PmModelFile.category'
	/// </summary>
	/// <param name="id">PmModelFile id</param>

        public static async Task<PmCategory> getForPmModelFile(string id, bool refresh = false)
        { 
		// This route starts from a model file id, not a category id, and fetches the category that
		// file belongs to.
		var url ="PmModelFiles/:id/category";
		var parameters = new Dictionary<string, string>();
		var body = "";

		url = url.Replace(":id", id);
            parameters.Add("refresh", refresh ? refresh.ToString() : null);

		var response = await Gateway.PerformRequest<PmCategory>(url, body, "GET", parameters).ConfigureAwait(false);
		return response;
        }

    }
}
