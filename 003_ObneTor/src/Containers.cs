/*
 * Calls a REST service's container and file endpoints, plus the container routes nested under a
 * PmUser, through static async methods that share no state. Each method copies a route template
 * and swaps its colon placeholders for the arguments with string.Replace. It then puts any
 * optional query values in a fresh dictionary, serializes a model with JsonConvert when one is
 * sent, and passes path, body, verb and dictionary to Gateway.PerformRequest. Replies are either
 * typed by Gateway directly or, where a single value is expected, re-parsed as a JSON object and
 * unwrapped to the value of its first property. Every await uses ConfigureAwait(false), so the
 * code after it does not resume on the caller's synchronization context.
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
/// Every member is static and goes straight to Gateway, so none of these calls reads or writes
/// instance state inherited from CRUDInterface&lt;Container&gt;.
/// </summary>
public class Containers : CRUDInterface<Container>
{
public static async Task<IList<string>> getContainers()
{

	string path = "containers";
				     // Neither the dictionary nor the body gets any content in this method, so the
				     // GET goes out with no query values and an empty body.
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     // Gateway deserializes the reply into a string[] that is returned as
				     // IList<string>, so the list is fixed-size and calling Add or Remove on it
				     // throws NotSupportedException.
				     var ___request_data___ = await Gateway.PerformRequest<string[]>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<Newtonsoft.Json.Linq.JObject> createContainer(ObneTor.Container options)
{

	string path = "containers";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       // The serialized options replace the empty body, and the reply is returned as an
		       // untyped JObject, so callers read its fields by name rather than through a
		       // Container.
		       _body = JsonConvert.SerializeObject(options);
				     var ___request_data___ = await Gateway.PerformRequest<Newtonsoft.Json.Linq.JObject>(path, _body, "POST", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task destroyContainer(string container)
{

	string path = "containers/:container";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     // string.Replace substitutes every occurrence of the placeholder. A null
				     // container removes it, so the path becomes "containers/".
				     path = path.Replace(":container", container);
				     string _body = "";
				      // The reply is requested as a string and then discarded; the caller only
				      // sees the task complete or fault.
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
public static async Task<Newtonsoft.Json.Linq.JObject> getContainer(string container)
{

	string path = "containers/:container";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":container", container);
				     var ___request_data___ = await Gateway.PerformRequest<Newtonsoft.Json.Linq.JObject>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<IList<string>> getFiles(string container)
{

	string path = "containers/:container/files";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":container", container);
				     var ___request_data___ = await Gateway.PerformRequest<string[]>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<Newtonsoft.Json.Linq.JObject> getFile(string container, string file)
{

	string path = "containers/:container/files/:file";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":container", container);
				     // The :container placeholder is filled before :file, so container "docs" and
				     // file "a.txt" give "containers/docs/files/a.txt".
				     path = path.Replace(":file", file);
				     var ___request_data___ = await Gateway.PerformRequest<Newtonsoft.Json.Linq.JObject>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task removeFile(string container, string file)
{

	string path = "containers/:container/files/:file";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":container", container);
				     path = path.Replace(":file", file);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
/// <summary>
/// The req and res arguments are not read.
/// </summary>
public static async Task<Newtonsoft.Json.Linq.JObject> upload(string container, string req, string res)
{

	string path = "containers/:container/upload";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":container", container);
				     // The Gateway result is turned back into text and parsed as a JSON object,
				     // and First.First takes the value of its first property, so a reply
				     // {"result":{...}} yields the inner object.
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "POST", _params).ConfigureAwait(false)).ToString());
				     // An empty reply object has no first property, so First is null and the
				     // second .First throws NullReferenceException.
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<Newtonsoft.Json.Linq.JObject>();
				     }
/// <summary>
/// The response is returned as a string.
/// </summary>
public static async Task<string> download(string container, string file, string req, string res)
{

	string path = "containers/:container/download/:file";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":container", container);
				     path = path.Replace(":file", file);
				     string _body = "";
				     // The file content is returned as whatever string Gateway produces; no stream
				     // or byte array is involved in this method.
				     return await Gateway.PerformRequest<string>(path, _body, "GET", _params).ConfigureAwait(false);
				     
				     }
public static async Task<string> status()
{

	string path = "containers/status";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "GET", _params).ConfigureAwait(false)).ToString());
				     // Uses the same first-property unwrapping as upload, but converts the value
				     // to a string, so {"status":"ok"} gives "ok".
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<string>();
				     }
public static async Task<ObneTor.Container> findByIdForPmUser(string id, string fk)
{

	string path = "PmUsers/:id/containers/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     // Unlike getContainer, this route is read into a typed Container by Gateway
				     // instead of a loose JObject.
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.Container>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task destroyByIdForPmUser(string id, string fk)
{

	string path = "PmUsers/:id/containers/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
public static async Task<ObneTor.Container> updateByIdForPmUser(ObneTor.Container data, string id, string fk)
{

	string path = "PmUsers/:id/containers/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.Container>(path, _body, "PUT", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<IList<ObneTor.Container>> getForPmUser(string id, string filter = null)
{

	string path = "PmUsers/:id/containers";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The filter key is always added, holding null when no filter is given. The
			      // filter text is passed exactly as the caller wrote it.
			      _params.Add("filter", filter != null ? filter.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.Container[]>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task<ObneTor.Container> createForPmUser(ObneTor.Container data, string id)
{

	string path = "PmUsers/:id/containers";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.Container>(path, _body, "POST", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
public static async Task deleteForPmUser(string id)
{

	string path = "PmUsers/:id/containers";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     // This route has no :fk segment, unlike destroyByIdForPmUser, so the DELETE
				     // addresses the user's whole containers collection.
				     path = path.Replace(":id", id);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
public static async Task<double> countForPmUser(string id, string where = null)
{

	string path = "PmUsers/:id/containers/count";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("where", where != null ? where.ToString() : null);
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "GET", _params).ConfigureAwait(false)).ToString());
				     // For a reply {"count":3} the first property is count, so First.First is 3
				     // and ToObject<double> returns 3.0; a value that cannot be converted to
				     // double makes ToObject throw.
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<double>();
				     }
}
}
}
