/*
 * Calls a REST service's routes for the relation between subjects and model files, from both ends,
 * through static async methods that share no state. Routes under PmSubjects/:id/modelFiles work
 * from a subject, and routes under PmModelFiles/:id/subjects work from a model file. Each side
 * offers find, update and destroy by fk, link, unlink and exists on a rel route, list, create,
 * delete all, and count. Every method fills colon placeholders with string.Replace, collects query
 * values in a fresh dictionary, serializes any model into the body and hands the request to
 * Gateway.PerformRequest. Counts are read as the value of the first property of a JSON object
 * reply.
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
/// All members are static and go to Gateway directly; none touches instance state from
/// CRUDInterface&lt;PmSubject&gt;.
/// </summary>
public class PmSubjects : CRUDInterface<PmSubject>
{
public static async Task<ObneTor.PmModelFile> findByIdModelFiles(string id, string fk)
{

	string path = "PmSubjects/:id/modelFiles/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
				     // The :id placeholder is the subject and :fk is the model file, so id "3" and
				     // fk "9" give "PmSubjects/3/modelFiles/9".
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task destroyByIdModelFiles (string id, string fk)
	{

		string path = "PmSubjects/:id/modelFiles/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     string _body = "";
				      // The reply is read as a string and discarded; only completion or failure of
				      // the task reaches the caller.
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
	public static async Task<ObneTor.PmModelFile> updateByIdModelFiles (ObneTor.PmModelFile data, string id, string fk)
	{

		string path = "PmSubjects/:id/modelFiles/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       // The model file is serialized as the PUT body, and the reply is read back into a
		       // PmModelFile.
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile>(path, _body, "PUT", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task<ObneTor.PmSubjectPmModelFile> linkModelFiles (ObneTor.PmSubjectPmModelFile data, string id, string fk)
	{

		// The rel segment addresses the link between subject :id and model file :fk rather than
		// the model file record itself. The PmSubjectPmModelFile join record goes in the PUT body
		// and is read back as the same type.
		string path = "PmSubjects/:id/modelFiles/rel/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmSubjectPmModelFile>(path, _body, "PUT", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task unlinkModelFiles (string id, string fk)
	{

		// This DELETE uses the same rel route as linkModelFiles and sends no body. It differs from
		// destroyByIdModelFiles only by the rel segment.
		string path = "PmSubjects/:id/modelFiles/rel/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
	public static async Task<bool> existsModelFiles (string id, string fk)
	{

		string path = "PmSubjects/:id/modelFiles/rel/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     // A HEAD reply has no body to read JSON from, so the bool returned is
				     // whatever Gateway makes of the response itself.
				     var ___request_data___ = await Gateway.PerformRequest<bool>(path, _body, "HEAD", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task<IList<ObneTor.PmModelFile>> getModelFiles (string id, string filter = null)
	{

		string path = "PmSubjects/:id/modelFiles";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The filter key is always added, with null when no filter is given.
			      _params.Add("filter", filter != null ? filter.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile[]>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task<ObneTor.PmModelFile> createModelFiles (ObneTor.PmModelFile data, string id)
	{

		string path = "PmSubjects/:id/modelFiles";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       _body = JsonConvert.SerializeObject(data);
				     // The new model file goes in the body while the subject id is in the path, so
				     // the created file is requested under that subject.
				     path = path.Replace(":id", id);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmModelFile>(path, _body, "POST", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task deleteModelFiles (string id)
	{

		string path = "PmSubjects/:id/modelFiles";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     // The route has no :fk segment, so the DELETE addresses every model file
				     // under the subject rather than a single one.
				     path = path.Replace(":id", id);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
	public static async Task<double> countModelFiles (string id, string where = null)
	{

		string path = "PmSubjects/:id/modelFiles/count";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      _params.Add("where", where != null ? where.ToString() : null);
				     // The reply is re-parsed as a JSON object, and the value of its first
				     // property is converted to double, so {"count":4} gives 4.0. An empty object
				     // makes the second .First throw NullReferenceException.
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "GET", _params).ConfigureAwait(false)).ToString());
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<double>();
				     }
public static async Task<ObneTor.PmSubject> findByIdForPmModelFile(string id, string fk)
{

	// From here on the roles swap: :id is the model file and :fk is the subject, so id "9" and fk
	// "3" give "PmModelFiles/9/subjects/3".
	string path = "PmModelFiles/:id/subjects/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmSubject>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task destroyByIdForPmModelFile (string id, string fk)
	{

		string path = "PmModelFiles/:id/subjects/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     string _body = "";
				      // The reply is discarded, as with destroyByIdModelFiles on the subject side.
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
	public static async Task<ObneTor.PmSubject> updateByIdForPmModelFile (ObneTor.PmSubject data, string id, string fk)
	{

		string path = "PmModelFiles/:id/subjects/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       // The subject is serialized as the PUT body and read back into a PmSubject.
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmSubject>(path, _body, "PUT", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task<ObneTor.PmSubjectPmModelFile> linkForPmModelFile (ObneTor.PmSubjectPmModelFile data, string id, string fk)
	{

		string path = "PmModelFiles/:id/subjects/rel/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       // The same join type as linkModelFiles is sent, but through the model file's rel
		       // route, so the ids are given in the opposite order.
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmSubjectPmModelFile>(path, _body, "PUT", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task unlinkForPmModelFile (string id, string fk)
	{

		string path = "PmModelFiles/:id/subjects/rel/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     // The rel segment makes this DELETE address the link, not the subject record
				     // that destroyByIdForPmModelFile addresses.
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
	public static async Task<bool> existsForPmModelFile (string id, string fk)
	{

		string path = "PmModelFiles/:id/subjects/rel/:fk";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
				     path = path.Replace(":fk", fk);
				     // As with existsModelFiles, the bool comes from Gateway's handling of a
				     // bodiless HEAD reply.
				     var ___request_data___ = await Gateway.PerformRequest<bool>(path, _body, "HEAD", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task<IList<ObneTor.PmSubject>> getForPmModelFile (string id, string filter = null)
	{

		string path = "PmModelFiles/:id/subjects";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The filter value is passed unchanged, and the key holds null when no filter is
			      // given.
			      _params.Add("filter", filter != null ? filter.ToString() : null);
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmSubject[]>(path, _body, "GET", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task<ObneTor.PmSubject> createForPmModelFile (ObneTor.PmSubject data, string id)
	{

		string path = "PmModelFiles/:id/subjects";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
		       string _body = "";
		       _body = JsonConvert.SerializeObject(data);
				     path = path.Replace(":id", id);
				     // The new subject is requested under model file :id, with the subject's own
				     // fields taken from data.
				     var ___request_data___ = await Gateway.PerformRequest<ObneTor.PmSubject>(path, _body, "POST", _params).ConfigureAwait(false);
				     return ___request_data___;
				     }
	public static async Task deleteForPmModelFile (string id)
	{

		string path = "PmModelFiles/:id/subjects";
				     IDictionary<string, string> _params = new Dictionary<string, string>();

				     // Without a :fk segment, this DELETE addresses all subjects under the model
				     // file.
				     path = path.Replace(":id", id);
				     string _body = "";
				      await Gateway.PerformRequest<string>(path, _body, "DELETE", _params).ConfigureAwait(false);
				     
				     }
	public static async Task<double> countForPmModelFile (string id, string where = null)
	{

		string path = "PmModelFiles/:id/subjects/count";
				     IDictionary<string, string> _params = new Dictionary<string, string>();
			 		   string _body = "";
				     path = path.Replace(":id", id);
			      // The where key is always present, with null when no condition is given.
			      _params.Add("where", where != null ? where.ToString() : null);
				     JToken ___request_data___ = JObject.Parse((await Gateway.PerformRequest<object>(path, _body, "GET", _params).ConfigureAwait(false)).ToString());
				     // The reply's first property holds the count, so {"count":2} gives 2.0. A
				     // non-numeric value makes ToObject<double> throw.
				     ___request_data___ = ___request_data___.First.First;
				     return ___request_data___.ToObject<double>();
				     }
}
}
}
