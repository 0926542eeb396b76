/*
 * Calls a REST service's company routes through static async methods that share no state and
 * follow one pattern. Each method fills a route template's colon placeholders with string.Replace,
 * puts query values in a fresh dictionary, serializes a model into the body when one is sent, and
 * hands everything to Gateway.PerformRequest. The routes cover a company's model files, the users
 * in its createBy and updateBy relations, status changes, and creating or updating company info.
 * Several methods start from another record type and walk back to the company it belongs to.
 * Methods that expect one plain value parse the reply as a JSON object and take the value of its
 * first property.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
namespace ObneTor
{
namespace Service
{
/// <summary>
/// All members are static and talk to Gateway directly; none of them uses instance state from
/// CRUDInterface&lt;PmCompany&gt;.
/// </summary>
public class PmCompanies : CRUDInterface<PmCompany>
{
public static async Task<ObneTor.PmModelFile> findByIdModelFiles(string id, string fk)
{

	string path = "PmCompanies/:id/modelFiles/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
				     // Both placeholders come from the arguments, so id "7" and fk "42" give
				     // "PmCompanies/7/modelFiles/42".
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task destroyByIdModelFiles(string id, string fk)
{

	string path = "PmCompanies/:id/modelFiles/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     string _body = "";
				      // The DELETE reply is read as a string and dropped, so success or failure
				      // shows only through the returned task.
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
public static async Task<ObneTor.PmUser> getCreateBy(string id, bool refresh = false)
{

	string path = "PmCompanies/:id/createBy";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // Only a true refresh gets a value: true.ToString() yields "True", while false
			      // stores null under the key. The key is present in both cases.
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmUser>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmUser> getUpdateBy(string id, bool refresh = false)
{

	string path = "PmCompanies/:id/updateBy";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The same refresh rule applies here, with the route ending in updateBy instead
			      // of createBy.
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmUser>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<double> changeStatus(string id = null)
{

	string path = "PmCompanies/changeStatus";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
			      // The id travels as a query value rather than a path segment and the POST body
			      // stays empty; a null id leaves null under the key.
			      _params.Add("id", id != null ? id.ToString() : null);
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "POST", _params).ConfigureAwait(false)).ToString());
				     // The reply object's first property holds the result, so {"result":1} unwraps
				     // to 1 and converts to 1.0. An empty reply object makes the second .First
				     // throw NullReferenceException.
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<double>();
				     }
public static async Task<Newtonsoft.Json.Linq.JObject> createCompanyinfo(string companyName = null, string logo = null, string logo1 = null, string logo2 = null, string logoBrand = null, string typeId = null, string username = null, string password = null, double status = 0d, string createById = null, DateTime createDate = default(DateTime))
{

	string path = "PmCompanies/createCompanyinfo";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
			      // Every field is sent as a query value and the body stays empty. Each nullable
			      // argument still adds its key, with null when omitted, so the dictionary always
			      // holds all eleven keys.
			      _params.Add("companyName", companyName != null ? companyName.ToString() : null);
			      _params.Add("logo", logo != null ? logo.ToString() : null);
			      _params.Add("logo1", logo1 != null ? logo1.ToString() : null);
			      _params.Add("logo2", logo2 != null ? logo2.ToString() : null);
			      _params.Add("logoBrand", logoBrand != null ? logoBrand.ToString() : null);
			      _params.Add("typeId", typeId != null ? typeId.ToString() : null);
			      _params.Add("username", username != null ? username.ToString() : null);
			      _params.Add("password", password != null ? password.ToString() : null);
			      // status is a double and is always sent. ToString follows the current culture,
			      // so 1.5 becomes "1.5" or "1,5" depending on it, and the default 0 becomes "0".
			      _params.Add("status", status.ToString());
			      _params.Add("createById", createById != null ? createById.ToString() : null);
			      // DateTime cannot be null, so when the caller omits createDate the default value
			      // is still formatted in the current culture and sent.
			      _params.Add("createDate", createDate.ToString());
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "POST", _params).ConfigureAwait(false)).ToString());
				     ___request_data___ = ___request_data___.First.First;
				     // The first property's value is returned as an untyped JObject, leaving
				     // callers to read the created company's fields by name.
				     return ___request_data___.ToObject<Newtonsoft.Json.Linq.JObject>();
				     }
public static async Task<Newtonsoft.Json.Linq.JObject> updateCompanyinfo(string id = null, string logo = null, string logo1 = null, string logo2 = null, string logoBrand = null, double status = 0d, string updateById = null, DateTime updateDate = default(DateTime), string name = null)
{

	string path = "PmCompanies/updateCompanyinfo";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
			      // Here the company is chosen by the id query value, and its name goes under
			      // "name", not "companyName" as in createCompanyinfo.
			      _params.Add("id", id != null ? id.ToString() : null);
			      _params.Add("logo", logo != null ? logo.ToString() : null);
			      _params.Add("logo1", logo1 != null ? logo1.ToString() : null);
			      _params.Add("logo2", logo2 != null ? logo2.ToString() : null);
			      _params.Add("logoBrand", logoBrand != null ? logoBrand.ToString() : null);
			      _params.Add("status", status.ToString());
			      _params.Add("updateById", updateById != null ? updateById.ToString() : null);
			      // An omitted updateDate is formatted and sent just like an omitted createDate,
			      // never left out.
			      _params.Add("updateDate", updateDate.ToString());
			      _params.Add("name", name != null ? name.ToString() : null);
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "POST", _params).ConfigureAwait(false)).ToString());
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<Newtonsoft.Json.Linq.JObject>();
				     }
public static async Task<ObneTor.PmCompany> getForPmModelFile(string id, bool refresh = false)
{

	// The route starts from PmModelFiles and follows a model file's company relation back to its
	// PmCompany.
	string path = "PmModelFiles/:id/company";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmCompany>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmCompany> getForPmCompanyOrg(string id, bool refresh = false)
{

	// This route and the three below it end in companyInfo rather than company, so each differs
	// from getForPmModelFile in both its first and last segments.
	string path = "PmCompanyOrgs/:id/companyInfo";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmCompany>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmCompany> getForPmCompanyEmployee(string id, bool refresh = false)
{

	string path = "PmCompanyEmployees/:id/companyInfo";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmCompany>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmCompany> getForPmCompanyModelType(string id, bool refresh = false)
{

	string path = "PmCompanyModelTypes/:id/companyInfo";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmCompany>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmCompany> getForPmCompanyModelFile(string id, bool refresh = false)
{

	string path = "PmCompanyModelFiles/:id/companyInfo";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("refresh", refresh ? refresh.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmCompany>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmModelFile> updateByIdModelFiles(ObneTor.PmModelFile data, string id, string fk)
{

	string path = "PmCompanies/:id/modelFiles/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       // The whole PmModelFile is serialized as the PUT body, while the company and the
		       // model file are named by the id and fk placeholders.
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile>(path, _body, "PUT", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<IList<ObneTor.PmModelFile>> getModelFiles(string id, string filter = null)
{

	string path = "PmCompanies/:id/modelFiles";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The filter key is always present, holding null when no filter is given; a
			      // given filter string goes through unchanged.
			      _params.Add("filter", filter != null ? filter.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile[]>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.PmModelFile> createModelFiles(ObneTor.PmModelFile data, string id)
{

	string path = "PmCompanies/:id/modelFiles";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       // The body carries the new model file and the path carries the company id, so data
		       // does not have to include the company it belongs to.
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile>(path, _body, "POST", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task deleteModelFiles(string id)
{

	string path = "PmCompanies/:id/modelFiles";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     // The route has no :fk segment, so this DELETE addresses the company's whole
				     // modelFiles collection rather than one file.
				     path = path.Replace(":id", id);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
public static async Task<double> countModelFiles(string id, string where = null)
{

	string path = "PmCompanies/:id/modelFiles/count";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The where key is always added, with null when absent.
			      _params.Add("where", where != null ? where.ToString() : null);
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "GET", _params).ConfigureAwait(false)).ToString());
				     // A reply such as {"count":12} unwraps to 12 and is returned as 12.0. A value
				     // that is not numeric makes ToObject<double> throw.
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<double>();
				     }
}
}
}
