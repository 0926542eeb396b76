/*
 * Gives the program static async calls to a remote REST API for model-file records and the records
 * linked to them. Every method fills in a path template such as "PmModelFiles/:id/tags/:fk" and
 * collects named values in a string dictionary that is passed as headers. It puts any JSON payload
 * in a body string and hands all of it, with an HTTP verb, to Gateway.PerformRequest. No state is
 * shared between methods, so they can be called in any order. Replies come back either as a typed
 * object from the gateway or as parsed JSON, from which most custom actions unwrap the first
 * property's value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service
{
    /// <summary>
    /// All members are static, and none of them reads or creates an instance. There are three
    /// groups. The first follows relations out of a model file: uploadedBy, approvedBy, category,
    /// company, tag, uploadedByEm, subjects and tags. The second holds custom actions under
    /// "PmModelFiles/" plus one under "UserModelInteracts/". The third starts from another record
    /// (category, company, subject, province, user folder, integral bill, comment, score, company
    /// model file) and leads back to model files.
    /// </summary>
    public class PmModelFiles : CRUDInterface<PmModelFile>
    {
		/// <summary>
		/// Fetches belongsTo relation uploadedBy.
		/// </summary>
		public static async Task<PmUser> getUploadedBy(string id, bool refresh = false)
		{
			try {
				// string.Replace swaps every occurrence of ":id", so each template holds the token
				// once. For example, id "42" turns this into "PmModelFiles/42/uploadedBy".
				string url = "PmModelFiles/:id/uploadedBy";
				
				// A new dictionary is built on every call. Dictionary.Add throws on a repeated
				// key, so each method adds a given header name only once.
				IDictionary<string, string> headers = new Dictionary<string, string>();
				// A GET sends no payload here, so the body stays the empty string.
				string body = "";
				url = url.Replace(":id", id);
				// A true flag becomes the text "True" through bool.ToString. A false flag still
				// adds the "refresh" key, but with a null value, so the key is present in both
				// cases; how a null value is sent is up to Gateway.PerformRequest.
				headers.Add("refresh", refresh ? refresh.ToString() : null);
				// The type argument tells the gateway to return a PmUser. ConfigureAwait(false)
				// lets the rest of the method resume without the caller's synchronisation context.
				var jResult = await Gateway
					.PerformRequest<PmUser>(url, body, "GET", headers)
					.ConfigureAwait(false);

				// The gateway's result is passed through unchanged, with no null check or copy.
				return jResult;
			} catch (Exception ex) {
				throw;
			}	
		}
		
		/// <summary>
		/// Fetches belongsTo relation approvedBy.
		/// </summary>
		public static async Task<PmUser> getApprovedBy(string id, bool refresh = false)
		{
			// The same single-token path pattern as getUploadedBy, here ending in "approvedBy". No
			// try block surrounds this call, so any exception from the gateway reaches the
			// awaiting caller.
			string url = "PmModelFiles/:id/approvedBy";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			// A refresh of false sends the key with a null value; true sends "True".
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmUser>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches belongsTo relation category.
		/// </summary>
		public static async Task<PmCategory> getCategory(string id, bool refresh = false)
		{
			// For id "42" the request goes to "PmModelFiles/42/category" and is deserialised as a
			// PmCategory.
			string url = "PmModelFiles/:id/category";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmCategory>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches belongsTo relation company.
		/// </summary>
		public static async Task<PmCompany> getCompany(string id, bool refresh = false)
		{
			// For id "42" the request goes to "PmModelFiles/42/company" and is deserialised as a
			// PmCompany.
			string url = "PmModelFiles/:id/company";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmCompany>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Find a related item by id for subjects.
		/// </summary>
		public static async Task<PmSubject> findByIdSubjects(string id, string fk)
		{
			// Two tokens are filled inline in the call below, ":id" first and then ":fk". With id
			// "42" and fk "7" the path becomes "PmModelFiles/42/subjects/7": the model file is 42
			// and the subject is 7.
			string url = "PmModelFiles/:id/subjects/:fk";
			
			// No header is added, so an empty dictionary is passed to the gateway.
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmSubject>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for subjects.
		/// </summary>
		public static async Task destroyByIdSubjects(string id, string fk)
		{
			// This is the same path as findByIdSubjects but sent with DELETE. It removes the
			// related subject record itself, not just the link (compare the "/rel/" path in
			// unlinkSubjects).
			string url = "PmModelFiles/:id/subjects/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The string type argument only gives the gateway something to deserialise into; the
			// method awaits the call for completion and discards the result.
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for subjects.
		/// </summary>
		public static async Task<PmSubject> updateByIdSubjects(PmSubject data, string id, string fk)
		{
			string url = "PmModelFiles/:id/subjects/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The whole PmSubject is serialised with Newtonsoft defaults and sent as the PUT body.
			// A null data argument becomes the JSON text "null".
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmSubject>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Add a related item by id for subjects.
		/// </summary>
		public static async Task<PmSubjectPmModelFile> linkSubjects(PmSubjectPmModelFile data, string id, string fk)
		{
			// The "rel" segment addresses the join between model file "id" and subject "fk". The
			// PUT body is a PmSubjectPmModelFile, and the server's copy of that join record is
			// returned.
			string url = "PmModelFiles/:id/subjects/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmSubjectPmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Remove the subjects relation to an item by id.
		/// </summary>
		public static async Task unlinkSubjects(string id, string fk)
		{
			// This differs from destroyByIdSubjects only by "/rel". The DELETE therefore targets
			// the join, not the subject record.
			string url = "PmModelFiles/:id/subjects/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Check the existence of subjects relation to an item by id.
		/// </summary>
		public static async Task<bool> existsSubjects(string id, string fk)
		{
			// The same "/rel/" path is sent with HEAD, and the answer is requested as a bool.
			// Turning a body-less HEAD reply into true or false happens inside
			// Gateway.PerformRequest.
			string url = "PmModelFiles/:id/subjects/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<bool>(url.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches belongsTo relation tag.
		/// </summary>
		public static async Task<PmTag> getTag(string id, bool refresh = false)
		{
			// "tag" in the singular is a single belongsTo record. The plural "tags" path used by
			// the next methods is a collection.
			string url = "PmModelFiles/:id/tag";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmTag>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Find a related item by id for tags.
		/// </summary>
		public static async Task<PmTag> findByIdTags(string id, string fk)
		{
			// With id "42" and fk "9" this becomes "PmModelFiles/42/tags/9" and returns that one
			// PmTag.
			string url = "PmModelFiles/:id/tags/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmTag>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for tags.
		/// </summary>
		public static async Task destroyByIdTags(string id, string fk)
		{
			// A DELETE on the tag path removes the tag record itself. Use unlinkTags to drop only
			// the link.
			string url = "PmModelFiles/:id/tags/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for tags.
		/// </summary>
		public static async Task<PmTag> updateByIdTags(PmTag data, string id, string fk)
		{
			string url = "PmModelFiles/:id/tags/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The PmTag is serialised whole into the PUT body for the tag addressed by fk.
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmTag>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Add a related item by id for tags.
		/// </summary>
		public static async Task<PmModelFilePmTag> linkTags(PmModelFilePmTag data, string id, string fk)
		{
			// The body is a PmModelFilePmTag join record; note that the two type names appear in
			// the opposite order from the subjects join type.
			string url = "PmModelFiles/:id/tags/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFilePmTag>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Remove the tags relation to an item by id.
		/// </summary>
		public static async Task unlinkTags(string id, string fk)
		{
			// A DELETE on "/tags/rel/:fk" removes the join between model file "id" and tag "fk".
			string url = "PmModelFiles/:id/tags/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Check the existence of tags relation to an item by id.
		/// </summary>
		public static async Task<bool> existsTags(string id, string fk)
		{
			// A HEAD request on the join path, read back as a bool by the gateway.
			string url = "PmModelFiles/:id/tags/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<bool>(url.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches belongsTo relation uploadedByEm.
		/// </summary>
		public static async Task<PmCompanyEmployee> getUploadedByEm(string id, bool refresh = false)
		{
			// For id "42" the request goes to "PmModelFiles/42/uploadedByEm", and the reply is
			// deserialised as a PmCompanyEmployee rather than a PmUser.
			string url = "PmModelFiles/:id/uploadedByEm";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmCompanyEmployee>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Queries subjects of PmModelFile.
		/// </summary>
		public static async Task<IList<PmSubject>> getSubjects(string id, string filter = null)
		{
			string url = "PmModelFiles/:id/subjects";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			// A null filter still adds the key, with a null value. A non-null filter is sent as
			// is, because string.ToString returns the same string.
			headers.Add("filter", filter != null ? filter.ToString() : null);
			// The reply is requested as an array. Arrays implement IList<T>, so it is returned as
			// IList<PmSubject> with no conversion; callers get a fixed-size list whose Add throws
			// NotSupportedException.
			var jResult = await Gateway
				.PerformRequest<PmSubject[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in subjects of this model.
		/// </summary>
		public static async Task<PmSubject> createSubjects(PmSubject data, string id)
		{
			string url = "PmModelFiles/:id/subjects";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The new subject is serialised and POSTed to the model file's subjects collection.
			// The created record from the reply is returned.
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmSubject>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all subjects of this model.
		/// </summary>
		public static async Task deleteSubjects(string id)
		{
			// Without an ":fk" token this DELETE addresses the whole subjects collection of model
			// file "id".
			string url = "PmModelFiles/:id/subjects";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts subjects of PmModelFile.
		/// </summary>
		public static async Task<double> countSubjects(string id, string where = null)
		{
			// For id "42" the path is "PmModelFiles/42/subjects/count". The optional where text
			// travels as a header, not in the path.
			string url = "PmModelFiles/:id/subjects/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("where", where != null ? where.ToString() : null);

			// The reply is taken as a plain object so it can be turned back into JSON text and
			// read by position.
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			// JObject.First is the first property and its First is that property's value. For a
			// reply {"count": 3} this gives 3.0. Only the first property is read, whatever its
			// name. A reply with no properties leaves First null, which makes the next access
			// throw.
			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// Queries tags of PmModelFile.
		/// </summary>
		public static async Task<IList<PmTag>> getTags(string id, string filter = null)
		{
			string url = "PmModelFiles/:id/tags";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			// Same rule as getSubjects: a null filter sends the key with a null value.
			headers.Add("filter", filter != null ? filter.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmTag[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in tags of this model.
		/// </summary>
		public static async Task<PmTag> createTags(PmTag data, string id)
		{
			string url = "PmModelFiles/:id/tags";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The PmTag is serialised and POSTed into the model file's tags collection.
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmTag>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all tags of this model.
		/// </summary>
		public static async Task deleteTags(string id)
		{
			// A DELETE on the collection path, with no fk, targeting every tag under model file
			// "id".
			string url = "PmModelFiles/:id/tags";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts tags of PmModelFile.
		/// </summary>
		public static async Task<double> countTags(string id, string where = null)
		{
			string url = "PmModelFiles/:id/tags/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			// A null where sends the key with a null value.
			headers.Add("where", where != null ? where.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			// The count is read as the first property's value. {"count": 5} yields 5.0.
			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// A POST with an optional key header, returning a single string.
		/// </summary>
		public static async Task<string> list(string key = null)
		{
			string url = "PmModelFiles/list";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// A null key still adds the "key" entry, with a null value.
			headers.Add("key", key != null ? key.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			// The first property's value is converted to string; a reply {"data": "abc"} yields
			// "abc". A non-string value such as 12 is converted to the text "12".
			return JObject.Parse(jResult.ToString()).First.First.ToObject<string>();

		}
		
		/// <summary>
		/// Both parameters default to null and are placed in a request body rather than in headers.
		/// </summary>
		public static async Task<JObject> download(string id = null, string opts = null)
		{
			// The request, the parse and the conversion are all inside this try. Any exception
			// from them ends at the return null below instead of reaching the caller.
			try {
				string url = "PmModelFiles/download";
			
				IDictionary<string, string> headers = new Dictionary<string, string>();
				string body = "{id:\"" + id + "\",opts:{\"key\":\"" + opts + "\"}}";

				var jResult = await Gateway
					.PerformRequest<object>(url, body, "POST", headers)
					.ConfigureAwait(false);

				// The first property's value must be a JSON object for ToObject<JObject> to
				// succeed. Any other shape throws, which leads to the null result.
				return JObject.Parse(jResult.ToString()).First.First.ToObject<JObject>();

			} catch (Exception ex) {
				
			}
			// Reached only after an exception was caught above, so null means the download call
			// failed somewhere.
			return null;
		}
		
		/// <summary>
		/// All inputs travel as headers, and the body stays empty.
		/// </summary>
		public static async Task<JObject> hasDownload(string id = null, string msg = null, string userId = null, bool isAdmin = false)
		{
			string url = "PmModelFiles/hasDownload";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// A null id, msg or userId is sent as the key with a null value.
			headers.Add("id", id != null ? id.ToString() : null);
			headers.Add("msg", msg != null ? msg.ToString() : null);
			headers.Add("userId", userId != null ? userId.ToString() : null);
			// isAdmin is always sent as "True" or "False". This differs from refresh in the
			// relation getters, where false becomes null.
			headers.Add("isAdmin", isAdmin.ToString());
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			// The first property's value is unwrapped and converted to a JObject. If that value is
			// not an object, ToObject throws.
			return JObject.Parse(jResult.ToString()).First.First.ToObject<JObject>();
		}
		
		/// <summary>
		/// Takes no input and sends an empty body with no headers; the result is the first
		/// property's value as a JObject.
		/// </summary>
		public static async Task<JObject> convertQueue()
		{
			string url = "PmModelFiles/convertQueue";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<JObject>();

		}
		
		public static async Task<JObject> reConvert(string id)
		{
			// The path segment is the lowercase "reconvert", which does not match the casing of
			// the method name.
			string url = "PmModelFiles/reconvert";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The id goes in a header. A null id still adds the key.
			headers.Add("id", id != null ? id.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<JObject>();
		}
		
		/// <summary>
		/// Unlike the other actions, the first property's value is returned as a raw JToken. It can
		/// therefore be an object, array or primitive, and the caller must check which.
		/// </summary>
		public static async Task<JToken> removeModel(string id = null)
		{
			string url = "PmModelFiles/removeModel";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			headers.Add("id", id != null ? id.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			// For a reply {"result": true} this returns the JValue true, not a bool.
			return JObject.Parse(jResult.ToString()).First.First;
		}
		
		/// <summary>
		/// This uses GET, although the other custom actions here use POST.
		/// </summary>
		public static async Task<string> countView(string id = null)
		{
			string url = "PmModelFiles/countView";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			headers.Add("id", id != null ? id.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			// The value is returned as a string. A numeric reply {"views": 10} yields "10".
			return JObject.Parse(jResult.ToString()).First.First.ToObject<string>();
		}
		
		/// <summary>
		/// Two headers are built from two different arguments, listed in the next two lines.
		/// </summary>
		public static async Task<JObject> updateOne(PmModelFile file, string modelFile = null)
		{
			string url = "PmModelFiles/updateOne";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The "id" header carries the modelFile string argument, and a null sends the key with
			// a null value.
			headers.Add("id", modelFile != null ? modelFile.ToString() : null);
			// The whole PmModelFile is serialised to JSON text and sent in the "modelFile" header.
			// A null file gives the text "null".
			headers.Add("modelFile", Newtonsoft.Json.JsonConvert.SerializeObject(file));
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<JObject>();
		}
		
		public static async Task<JObject> SendAction(string json)
		{
			// This is the only method that targets "UserModelInteracts" instead of a model-file
			// path. The caller supplies JSON text already built, and it is passed unchanged in the
			// "data" header.
			string url = "UserModelInteracts/setAction";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			headers.Add("data", json);
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			// The whole reply object is returned; unlike the other actions, it is not narrowed to
			// its first property.
			return JObject.Parse(jResult.ToString());
		}
		
		/// <summary>
		/// modelIds is passed as one string in a header. Any splitting into separate ids happens
		/// outside this method.
		/// </summary>
		public static async Task<bool> updateOnline(string modelIds = null, bool status = false)
		{
			string url = "PmModelFiles/updateOnline";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			headers.Add("modelIds", modelIds != null ? modelIds.ToString() : null);

			// status is always sent, as "True" or "False".
			headers.Add("status", status.ToString());
			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			// The first property's value is converted to bool, so a reply {"ok": true} yields
			// true. A value that cannot be read as a boolean throws.
			return JObject.Parse(jResult.ToString()).First.First.ToObject<bool>();
		}

		/// <summary>
		/// This shares the header handling of updateOnline but has no status flag. Its route,
		/// "PmModelFiles/delete", is a POST, separate from the relation DELETE calls.
		/// </summary>
		public static async Task<bool> delete(string modelIds = null)
		{
			string url = "PmModelFiles/delete";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			headers.Add("modelIds", modelIds != null ? modelIds.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "POST", headers)
				.ConfigureAwait(false);

			// A bool taken from the reply's first property.
			return JObject.Parse(jResult.ToString()).First.First.ToObject<bool>();
		}
		
		/// <summary>
		/// Find a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> findByIdForPmCategory(string id, string fk)
		{
			// From here on the path starts at the owning record. id is the category, and fk is the
			// model file under it: id "3" and fk "42" give "PmCategories/3/modelFiles/42".
			string url = "PmCategories/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for modelFiles.
		/// </summary>
		public static async Task destroyByIdForPmCategory(string id, string fk)
		{
			string url = "PmCategories/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// A DELETE on the category's modelFiles item path. The result is discarded once the
			// call completes.
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> updateByIdForPmCategory(PmModelFile data, string id, string fk)
		{
			string url = "PmCategories/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The PmModelFile is serialised and sent with PUT to replace the item "fk" under
			// category "id".
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Queries modelFiles of PmCategory.
		/// </summary>
		public static async Task<IList<PmModelFile>> getForPmCategory(string id, string filter = null)
		{
			// This queries the category's model files. The optional filter is sent as a header,
			// and the reply comes back as an array exposed as IList.
			string url = "PmCategories/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("filter", filter != null ? filter.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in modelFiles of this model.
		/// </summary>
		public static async Task<PmModelFile> createForPmCategory(PmModelFile data, string id)
		{
			string url = "PmCategories/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// The new model file is POSTed into category "id"'s collection, and the server's copy
			// is returned.
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all modelFiles of this model.
		/// </summary>
		public static async Task deleteForPmCategory(string id)
		{
			// With no fk, this DELETE targets the whole modelFiles collection of the category.
			string url = "PmCategories/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts modelFiles of PmCategory.
		/// </summary>
		public static async Task<double> countForPmCategory(string id, string where = null)
		{
			string url = "PmCategories/:id/modelFiles/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("where", where != null ? where.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			// The count is read as the first property's value, as in countSubjects.
			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// Find a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> findByIdForPmCompany(string id, string fk)
		{
			// The company side uses the same path layout: id "5" and fk "42" give
			// "PmCompanies/5/modelFiles/42".
			string url = "PmCompanies/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for modelFiles.
		/// </summary>
		public static async Task destroyByIdForPmCompany(string id, string fk)
		{
			string url = "PmCompanies/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> updateByIdForPmCompany(PmModelFile data, string id, string fk)
		{
			string url = "PmCompanies/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Queries modelFiles of PmCompany.
		/// </summary>
		public static async Task<IList<PmModelFile>> getForPmCompany(string id, string filter = null)
		{
			// This lists the company's model files, with the same handling of a null filter as the
			// other queries.
			string url = "PmCompanies/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("filter", filter != null ? filter.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in modelFiles of this model.
		/// </summary>
		public static async Task<PmModelFile> createForPmCompany(PmModelFile data, string id)
		{
			string url = "PmCompanies/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// Serialises the model file and POSTs it under company "id".
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all modelFiles of this model.
		/// </summary>
		public static async Task deleteForPmCompany(string id)
		{
			string url = "PmCompanies/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts modelFiles of PmCompany.
		/// </summary>
		public static async Task<double> countForPmCompany(string id, string where = null)
		{
			string url = "PmCompanies/:id/modelFiles/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// For id "5" the path becomes "PmCompanies/5/modelFiles/count".
			url = url.Replace(":id", id);
			headers.Add("where", where != null ? where.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// Find a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> findByIdForPmSubject(string id, string fk)
		{
			// From the subject side, id is the subject and fk is the model file, the reverse of
			// findByIdSubjects. Both calls reach the same pair of records.
			string url = "PmSubjects/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for modelFiles.
		/// </summary>
		public static async Task destroyByIdForPmSubject(string id, string fk)
		{
			string url = "PmSubjects/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> updateByIdForPmSubject(PmModelFile data, string id, string fk)
		{
			string url = "PmSubjects/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Add a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmSubjectPmModelFile> linkForPmSubject(PmSubjectPmModelFile data, string id, string fk)
		{
			// The subject-side join path. It takes the same PmSubjectPmModelFile type as
			// linkSubjects, but the id roles are reversed.
			string url = "PmSubjects/:id/modelFiles/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmSubjectPmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Remove the modelFiles relation to an item by id.
		/// </summary>
		public static async Task unlinkForPmSubject(string id, string fk)
		{
			// A DELETE on the subject-side "/rel/" path drops only the join, not the model file.
			string url = "PmSubjects/:id/modelFiles/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Check the existence of modelFiles relation to an item by id.
		/// </summary>
		public static async Task<bool> existsForPmSubject(string id, string fk)
		{
			// A HEAD request on the subject-side join path, read as a bool by the gateway.
			string url = "PmSubjects/:id/modelFiles/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<bool>(url.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Queries modelFiles of PmSubject.
		/// </summary>
		public static async Task<IList<PmModelFile>> getForPmSubject(string id, string filter = null)
		{
			string url = "PmSubjects/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("filter", filter != null ? filter.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in modelFiles of this model.
		/// </summary>
		public static async Task<PmModelFile> createForPmSubject(PmModelFile data, string id)
		{
			string url = "PmSubjects/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all modelFiles of this model.
		/// </summary>
		public static async Task deleteForPmSubject(string id)
		{
			string url = "PmSubjects/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts modelFiles of PmSubject.
		/// </summary>
		public static async Task<double> countForPmSubject(string id, string where = null)
		{
			// For subject "8" the path becomes "PmSubjects/8/modelFiles/count".
			string url = "PmSubjects/:id/modelFiles/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("where", where != null ? where.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// Find a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> findByIdForProvince(string id, string fk)
		{
			// The province side: id is the province and fk is the model file.
			string url = "Provinces/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for modelFiles.
		/// </summary>
		public static async Task destroyByIdForProvince(string id, string fk)
		{
			string url = "Provinces/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> updateByIdForProvince(PmModelFile data, string id, string fk)
		{
			string url = "Provinces/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Queries modelFiles of Province.
		/// </summary>
		public static async Task<IList<PmModelFile>> getForProvince(string id, string filter = null)
		{
			// This lists the model files of province "id", with the filter passed as a header.
			string url = "Provinces/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("filter", filter != null ? filter.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in modelFiles of this model.
		/// </summary>
		public static async Task<PmModelFile> createForProvince(PmModelFile data, string id)
		{
			string url = "Provinces/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all modelFiles of this model.
		/// </summary>
		public static async Task deleteForProvince(string id)
		{
			string url = "Provinces/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts modelFiles of Province.
		/// </summary>
		public static async Task<double> countForProvince(string id, string where = null)
		{
			string url = "Provinces/:id/modelFiles/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			// For province "1" the path becomes "Provinces/1/modelFiles/count".
			url = url.Replace(":id", id);
			headers.Add("where", where != null ? where.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// Find a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> findByIdForpmUserFolder(string id, string fk)
		{
			// The path begins with a lowercase "pmUserFolders", unlike the other collections, and
			// is sent exactly as written.
			string url = "pmUserFolders/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Delete a related item by id for modelFiles.
		/// </summary>
		public static async Task destroyByIdForpmUserFolder(string id, string fk)
		{
			string url = "pmUserFolders/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Update a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmModelFile> updateByIdForpmUserFolder(PmModelFile data, string id, string fk)
		{
			string url = "pmUserFolders/:id/modelFiles/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Add a related item by id for modelFiles.
		/// </summary>
		public static async Task<PmUserFolderPmModelFile> linkForpmUserFolder(PmUserFolderPmModelFile data, string id, string fk)
		{
			// The join body here is a PmUserFolderPmModelFile, which links folder "id" to model
			// file "fk".
			string url = "pmUserFolders/:id/modelFiles/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmUserFolderPmModelFile>(url.Replace(":id", id).Replace(":fk", fk), body, "PUT", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Remove the modelFiles relation to an item by id.
		/// </summary>
		public static async Task unlinkForpmUserFolder(string id, string fk)
		{
			// A DELETE on the folder's "/rel/" path removes only the folder-to-file join.
			string url = "pmUserFolders/:id/modelFiles/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id).Replace(":fk", fk), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Check the existence of modelFiles relation to an item by id.
		/// </summary>
		public static async Task<bool> existsForpmUserFolder(string id, string fk)
		{
			// A HEAD request on the folder's join path, returned as the gateway's bool.
			string url = "pmUserFolders/:id/modelFiles/rel/:fk";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			var jResult = await Gateway
				.PerformRequest<bool>(url.Replace(":id", id).Replace(":fk", fk), body, "HEAD", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Queries modelFiles of pmUserFolder.
		/// </summary>
		public static async Task<IList<PmModelFile>> getForpmUserFolder(string id, string filter = null)
		{
			string url = "pmUserFolders/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("filter", filter != null ? filter.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile[]>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Creates a new instance in modelFiles of this model.
		/// </summary>
		public static async Task<PmModelFile> createForpmUserFolder(PmModelFile data, string id)
		{
			string url = "pmUserFolders/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url.Replace(":id", id), body, "POST", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Deletes all modelFiles of this model.
		/// </summary>
		public static async Task deleteForpmUserFolder(string id)
		{
			string url = "pmUserFolders/:id/modelFiles";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			await Gateway
				.PerformRequest<string>(url.Replace(":id", id), body, "DELETE", headers)
				.ConfigureAwait(false);

			return;
		}
		
		/// <summary>
		/// Counts modelFiles of pmUserFolder.
		/// </summary>
		public static async Task<double> countForpmUserFolder(string id, string where = null)
		{
			// For folder "4" the path becomes "pmUserFolders/4/modelFiles/count".
			string url = "pmUserFolders/:id/modelFiles/count";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("where", where != null ? where.ToString() : null);

			var jResult = await Gateway
				.PerformRequest<object>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return JObject.Parse(jResult.ToString()).First.First.ToObject<double>();

		}
		
		/// <summary>
		/// Fetches hasOne relation model.
		/// </summary>
		public static async Task<PmModelFile> getForPmIntegralBill(string id, bool refresh = false)
		{
			// Starting from an integral bill, the "model" segment returns a single PmModelFile.
			// For id "11" the path is "PmIntegralBills/11/model".
			string url = "PmIntegralBills/:id/model";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches belongsTo relation modelFile.
		/// </summary>
		public static async Task<PmModelFile> getForPmModelComment(string id, bool refresh = false)
		{
			// From a comment, "modelFile" leads to the file that comment belongs to. The refresh
			// flag is handled as in the other single-relation getters.
			string url = "PmModelComments/:id/modelFile";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches hasOne relation model.
		/// </summary>
		public static async Task<PmModelFile> getForPmScores(string id, bool refresh = false)
		{
			// Scores use the segment "model" rather than "modelFile". For id "6" the path is
			// "PmScores/6/model".
			string url = "PmScores/:id/model";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
		
		/// <summary>
		/// Fetches hasOne relation modelFile.
		/// </summary>
		public static async Task<PmModelFile> getForPmCompanyModelFile(string id, bool refresh = false)
		{
			// A company model file record points to one PmModelFile. For id "2" the path is
			// "PmCompanyModelFiles/2/modelFile".
			string url = "PmCompanyModelFiles/:id/modelFile";
			
			IDictionary<string, string> headers = new Dictionary<string, string>();
			string body = "";
			url = url.Replace(":id", id);
			headers.Add("refresh", refresh ? refresh.ToString() : null);
			var jResult = await Gateway
				.PerformRequest<PmModelFile>(url, body, "GET", headers)
				.ConfigureAwait(false);

			return jResult;
		}
    }
}
