using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace ObneTor
{
    #region Global Service

    #region Service

    namespace Service
    {
        #region PmCompanies
        /// <summary>
        /// Static calls for company records and their model files. Each call builds a route
        /// template, fills its ":name" placeholders, and hands the path, body, verb and query map
        /// to Gateway.PerformRequest.
        /// </summary>
        public class PmCompanies : CRUDInterface<PmCompany>
        {

            /**
             * Fetches a related item by id for modelFiles.
             *
             * - id.required - {any} - PmCompany id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             * @returns {PmModelFile} The response body (represented by PmModelFile)
             *
             */

            public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
            {
                // The template is relative. The base address and any auth are added by Gateway.
                var path = "PmCompanies/:id/modelFiles/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // string.Replace swaps every occurrence, so ":id" is filled before ":fk". If the
                // id text itself contained ":fk", the next line would rewrite it too, so ids must
                // not carry placeholder text. A null id removes the placeholder and leaves an
                // empty path segment, e.g. "PmCompanies//modelFiles/5".
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // The request goes out with an empty body. ConfigureAwait(false) keeps the
                // continuation off the captured context, so callers that block on this task from
                // the WPF or Revit thread do not deadlock on the return hop.
                var res = await Gateway.PerformRequest<PmModelFile>(path, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Deletes a related item by id for modelFiles.
             *
             * - id.required - {any} - PmCompany id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             */

            public static async Task destroyByIdModelFiles(string id, string fk)
            {
                var path = "PmCompanies/:id/modelFiles/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // The response body is parsed as a string and then discarded. Only a failure
                // surfaced by Gateway reaches the caller.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Fetches belongsTo relation createBy.
             *
             * - id.required - {any} - PmCompany id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmUser} The response body (represented by PmUser)
             *
             */

            public static async Task<PmUser> getCreateBy(string id, bool refresh = false)
            {
                // This is the belongsTo lookup of the user who created the company. It needs only
                // the company id.
                var path = "PmCompanies/:id/createBy";
                var urlParams = new Dictionary<string, string>();
                string postBody = "";
                // When refresh is false the key is still added, with a null value, so the query
                // map always holds a "refresh" entry. What a null value turns into on the wire is
                // decided by Gateway. True is sent as "True", from bool.ToString().
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmUser>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Fetches belongsTo relation updateBy.
             *
             * - id.required - {any} - PmCompany id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmUser} The response body (represented by PmUser)
             *
             */

            public static async Task<PmUser> getUpdateBy(string id, bool refresh = false)
            {
                // This is the same pattern as getCreateBy, aimed at the user who last updated the
                // company.
                var path = "PmCompanies/:id/updateBy";
                var urlParams = new Dictionary<string, string>();
                string postBody = "";
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmUser>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }

            /// <summary>
            /// This endpoint is not a templated route. The company id travels in the query map, and
            /// the POST body stays empty.
            /// </summary>
            public static async Task<double> changeStatus(String id = null)
            {
                var path = "PmCompanies/changeStatus";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // A null id adds the key with a null value. Dictionary.Add throws on a repeated
                // key, so each parameter must be added once.
                urlParams.Add("id", id == null ? null : id.ToString());
                // The first property of the response object is read as a number. For {"count": 3},
                // First is the "count" property and First.First is its value, giving 3.0. If the
                // response object is empty, First is null and this line throws
                // NullReferenceException instead of returning.
                return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "POST", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<Double>();
            }

            /// <summary>
            /// Every field is sent as a query parameter on a POST with an empty body. Nulls still
            /// add their key, so the service sees every name listed here.
            /// </summary>
            public static async Task<JObject> createCompanyinfo(String companyName = null, String logo = null, String logo1 = null, String logo2 = null, String logoBrand = null, String typeId = null, String username = null, String password = null, Double status = 0, String createById = null, DateTime createDate = default(DateTime))
            {
                var path = "PmCompanies/createCompanyinfo";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The null checks only stop ToString from being called on null. The key is added
                // in both cases.
                urlParams.Add("companyName", companyName == null ? null : companyName.ToString());
                urlParams.Add("logo", logo == null ? null : logo.ToString());
                urlParams.Add("logo1", logo1 == null ? null : logo1.ToString());
                urlParams.Add("logo2", logo2 == null ? null : logo2.ToString());
                urlParams.Add("logoBrand", logoBrand == null ? null : logoBrand.ToString());
                urlParams.Add("typeId", typeId == null ? null : typeId.ToString());
                urlParams.Add("username", username == null ? null : username.ToString());
                urlParams.Add("password", password == null ? null : password.ToString());
                // double.ToString() uses the current thread culture. For example, 1.5 becomes
                // "1,5" where the comma is the decimal separator, so the text the service receives
                // depends on the machine's locale.
                urlParams.Add("status", status.ToString());
                urlParams.Add("createById", createById == null ? null : createById.ToString());
                // DateTime.ToString() uses the current culture's format. With the default
                // parameter this sends DateTime.MinValue (year 1), not "no date", so callers must
                // pass a real date when one matters.
                urlParams.Add("createDate", createDate.ToString());
                // The record is the value of the first property of the response object. If that
                // value is not a JSON object, ToObject<JObject> fails. If the response has no
                // properties, the dereference throws.
                return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "POST", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
            }

            /// <summary>
            /// Update counterpart of createCompanyinfo. The company is picked by id in the query
            /// and not in the path.
            /// </summary>
            public static async Task<JObject> updateCompanyinfo(String id = null, String logo = null, String logo1 = null, String logo2 = null, String logoBrand = null, Double status = 0, String updateById = null, DateTime updateDate = default(DateTime), String name = null)
            {
                var path = "PmCompanies/updateCompanyinfo";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("id", id == null ? null : id.ToString());
                urlParams.Add("logo", logo == null ? null : logo.ToString());
                urlParams.Add("logo1", logo1 == null ? null : logo1.ToString());
                urlParams.Add("logo2", logo2 == null ? null : logo2.ToString());
                urlParams.Add("logoBrand", logoBrand == null ? null : logoBrand.ToString());
                // status always goes out, so leaving it at its default sends "0" rather than
                // leaving the status untouched.
                urlParams.Add("status", status.ToString());
                urlParams.Add("updateById", updateById == null ? null : updateById.ToString());
                // As in createCompanyinfo, the default updateDate is DateTime.MinValue and is
                // still sent, formatted in the current culture.
                urlParams.Add("updateDate", updateDate.ToString());
                urlParams.Add("name", name == null ? null : name.ToString());
                // The same unwrapping as in createCompanyinfo: only the first property's value is
                // returned, and any other properties are dropped.
                return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "POST", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
            }
            /**
             * Fetches belongsTo relation company.
             *
             * - id.required - {any} - PmModelFile id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmCompany} The response body (represented by PmCompany)
             *
             */

            public static async Task<PmCompany> getForPmModelFile(string id, bool refresh = false)
            {
                // The route starts from a model file but yields its owning company, which is why
                // this sits in PmCompanies.
                var path = "PmModelFiles/:id/company";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmCompany>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Fetches belongsTo relation companyInfo.
             *
             * - id.required - {any} - PmCompanyOrg id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmCompany} The response body (represented by PmCompany)
             *
             */

            public static async Task<PmCompany> getForPmCompanyOrg(string id, bool refresh = false)
            {
                // The route starts from PmCompanyOrgs. This is the reverse lookup from an org
                // record to its company.
                var path = "PmCompanyOrgs/:id/companyInfo";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmCompany>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Fetches belongsTo relation companyInfo.
             *
             * - id.required - {any} - PmCompanyEmployee id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmCompany} The response body (represented by PmCompany)
             *
             */

            public static async Task<PmCompany> getForPmCompanyEmployee(string id, bool refresh = false)
            {
                // This is the reverse lookup from an employee record to its company.
                var path = "PmCompanyEmployees/:id/companyInfo";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmCompany>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Fetches belongsTo relation companyInfo.
             *
             * - id.required - {any} - PmCompanyModelType id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmCompany} The response body (represented by PmCompany)
             *
             */

            public static async Task<PmCompany> getForPmCompanyModelType(string id, bool refresh = false)
            {
                // This is the reverse lookup from a model-type record to its company.
                var path = "PmCompanyModelTypes/:id/companyInfo";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmCompany>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Fetches belongsTo relation companyInfo.
             *
             * - id.required - {any} - PmCompanyModelFile id (no description)
             *
             * - refresh - {any} - 
             *
             * @returns {PmCompany} The response body (represented by PmCompany)
             *
             */

            public static async Task<PmCompany> getForPmCompanyModelFile(string id, bool refresh = false)
            {
                // This is the reverse lookup from a company-model-file record to its company.
                var path = "PmCompanyModelFiles/:id/companyInfo";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("refresh", refresh ? refresh.ToString() : null);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmCompany>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Update a related item by id for modelFiles.
             *
             * - id.required - {any} - PmCompany id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {PmModelFile} The response body (represented by PmModelFile)
             *
             */
            

            public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
            {
                var path = "PmCompanies/:id/modelFiles/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The whole object is serialized with default Newtonsoft settings, so null members
                // are sent as JSON nulls. A PUT here may clear fields the caller left unset.
                postBody = JsonConvert.SerializeObject(data);
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // The result is the server's copy after the update, not the data object passed in.
                var res = await Gateway.PerformRequest<PmModelFile>(path, postBody, "PUT", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Queries modelFiles of PmCompany.
             *
             * - id.required - {any} - PmCompany id (no description)
             *
             * - filter - {any} - 
             *
             * @returns {Array.<PmModelFile>} The response body (represented by PmModelFile[])
             *
             */

            public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
            {
                var path = "PmCompanies/:id/modelFiles";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // filter is passed through as raw text. A JSON filter string must already be built
                // by the caller.
                urlParams.Add("filter", filter == null ? null : filter.ToString());
                var resPath = path.Replace(":id", id);
                // A JSON array is parsed into an array and returned as IList. Because it is an
                // array, Add and Remove on the result throw NotSupportedException.
                var res = await Gateway.PerformRequest<PmModelFile[]>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Creates a new instance in modelFiles of this model.
             *
             * - id.required - {any} - PmCompany id
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {PmModelFile} The response body (represented by PmModelFile)
             *
             */
            

            public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
            {
                var path = "PmCompanies/:id/modelFiles";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The parent company comes from the route, so it does not need to be set in data.
                postBody = JsonConvert.SerializeObject(data);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmModelFile>(resPath, postBody, "POST", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Deletes all modelFiles of this model.
             *
             * - id.required - {any} - PmCompany id
             *
             */

            public static async Task deleteModelFiles(string id)
            {
                var path = "PmCompanies/:id/modelFiles";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // A single DELETE removes all of the company's model files, not one file.
                path = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Counts modelFiles of PmCompany.
             *
             * - id.required - {any} - PmCompany id (no description)
             *
             * - where - {any} - Criteria to match model instances
             *
             * @returns {Object} An object reflecting the count of the query, has form {count: INT}
             *
             */

            public static async Task<Double> countModelFiles(string id, string where = null)
            {
                // The literal "count" segment comes after ":id", so only the id placeholder is
                // filled here.
                var path = "PmCompanies/:id/modelFiles/count";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // where is raw criteria text. Null still adds the key.
                urlParams.Add("where", where == null ? null : where.ToString());
                var resPath = path.Replace(":id", id);
                // For {"count": 12} this returns 12.0. The count is returned as a double, not an
                // int.
                return JObject.Parse((await Gateway.PerformRequest<object>(resPath, postBody, "GET", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<Double>();
            }
        }
        #endregion
        #region Containers
        /// <summary>
        /// 容器管理
        /// </summary>
       
        public class Containers : CRUDInterface<Container>
        {

            /**
             * Get the list of containers.
             *
             * @returns {Array.<string>} The response body (represented by string[])
             *
             */

            public static async Task<IList<string>> getContainers()
            {
                // The response is a list of container names, parsed as strings.
                var path = "containers";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                var res = await Gateway.PerformRequest<string[]>(path, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Create a container.
             *
             * - options - {object} - The custom options to create a container instance.
             *
             * @returns {object} Container JSON object.
             *
             */
            

            public static async Task<JObject> createContainer( Container options)
            {
                var path = "containers";
                var urlParams = new Dictionary<string, string>();
                
                string postBody = "";
                // The options object is serialized as the request body. The service answers with
                // the container as untyped JSON.
                postBody = JsonConvert.SerializeObject(options);
                var res = await Gateway.PerformRequest<JObject>(path, postBody, "POST", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Delete a container.
             *
             * - container.required - {any} - Container name.
             *
             */

            public static async Task destroyContainer(string container)
            {
                var path = "containers/:container";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The container name is inserted as given. A name with "/" would add path
                // segments.
                path = path.Replace(":container", container);
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Get the container by name.
             *
             * - container.required - {any} - Container name.
             *
             * @returns {object} Container JSON object.
             *
             */

            public static async Task<JObject> getContainer(string container)
            {
                var path = "containers/:container";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // resPath keeps the template unchanged. The result is identical to replacing in
                // place.
                var resPath = path.Replace(":container", container);
                var res = await Gateway.PerformRequest<JObject>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Get all files in the container.
             *
             * - container.required - {any} - Container name.
             *
             * @returns {Array.<string>} The response body (represented by string[])
             *
             */

            public static async Task<IList<string>> getFiles(string container)
            {
                var path = "containers/:container/files";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                var resPath = path.Replace(":container", container);
                // The names of the files in the container are returned as an array in an IList.
                var res = await Gateway.PerformRequest<string[]>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Get the specified file info in the container by name.
             *
             * - container.required - {any} - Container name.
             *
             * - file.required - {any} - File name.
             *
             * @returns {object} Container JSON object.
             *
             */

            public static async Task<JObject> getFile(string container, string file)
            {
                var path = "containers/:container/files/:file";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The two replacements are chained, container first and file second. A container
                // name holding ":file" would be rewritten by the second Replace.
                var resPath = path.Replace(":container", container).Replace(":file", file);
                var res = await Gateway.PerformRequest<JObject>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Delete the specified file in the container by name.
             *
             * - container.required - {any} - Container name.
             *
             * - file.required - {any} - File name.
             *
             */

            public static async Task removeFile(string container, string file)
            {
                var path = "containers/:container/files/:file";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The file is deleted by name within the named container. The response body is
                // ignored.
                path = path.Replace(":container", container);
                path = path.Replace(":file", file);
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Upload a file to the container.
             *
             * - container.required - {any} - Container name.
             *
             * - req.required - {any} - 
             *
             * - res.required - {any} - 
             *
             * @returns {object} The response body (represented by Object)
             *
             */

            public static async Task<JObject> upload(string container, string req, string res)
            {
                var path = "containers/:container/upload";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":container", container);
                // This uses the same first-property unwrapping as the company calls: only the
                // value of the first property of the response object is returned.
                return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "POST", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
            }
            /**
             * Download a file from a given container.
             *
             * - container.required - {any} - Container name.
             *
             * - file.required - {any} - File name.
             *
             * - req.required - {any} - 
             *
             * - res.required - {any} - 
             *
             */

            public static async Task<string> download(string container, string file, string req, string res)
            {
                var path = "containers/:container/download/:file";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":container", container);
                path = path.Replace(":file", file);
                // The response body is returned as a string.
                return await Gateway.PerformRequest<string>(path, postBody, "GET", urlParams).ConfigureAwait(false);
            }

            public static async Task<string> status()
            {
                var path = "containers/status";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The first property value of the response object is returned as a string. If that
                // property is an object, ToObject<string> throws.
                return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "GET", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<string>();
            }
            /**
             * Fetch a related item by id for containers.
             *
             * - id.required - {any} - PmUser id
             *
             * - fk.required - {any} - Foreign key for containers
             *
             * @returns {Container} The response body (represented by Container)
             *
             */

            public static async Task<Container> findByIdForPmUser(string id, string fk)
            {
                // The route starts from a user. Containers are reached through their owning user.
                var path = "PmUsers/:id/containers/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<Container>(path, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Delete a related item by id for containers.
             *
             * - id.required - {any} - PmUser id
             *
             * - fk.required - {any} - Foreign key for containers
             *
             */

            public static async Task destroyByIdForPmUser(string id, string fk)
            {
                var path = "PmUsers/:id/containers/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // Only the named container link under this user is deleted.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Update a related item by id for containers.
             *
             * - id.required - {any} - PmUser id
             *
             * - fk.required - {any} - Foreign key for containers
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {Container} The response body (represented by Container)
             *
             */
            

            public static async Task<Container> updateByIdForPmUser(Container data, string id, string fk)
            {
                var path = "PmUsers/:id/containers/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // Default serialization sends unset members as nulls on this PUT.
                postBody = JsonConvert.SerializeObject(data);
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<Container>(path, postBody, "PUT", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Queries containers of PmUser.
             *
             * - id.required - {any} - PmUser id (no description)
             *
             * - filter - {any} - 
             *
             * @returns {Array.<Container>} The response body (represented by Container[])
             *
             */

            public static async Task<IList<Container>> getForPmUser(string id, string filter = null)
            {
                var path = "PmUsers/:id/containers";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // Raw filter text. A null value still adds the key.
                urlParams.Add("filter", filter == null ? null : filter.ToString());
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<Container[]>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Creates a new instance in containers of this model.
             *
             * - id.required - {any} - PmUser id
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {Container} The response body (represented by Container)
             *
             */
            

            public static async Task<Container> createForPmUser(Container data, string id)
            {
                var path = "PmUsers/:id/containers";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The owner comes from the route id.
                postBody = JsonConvert.SerializeObject(data);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<Container>(resPath, postBody, "POST", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Deletes all containers of this model.
             *
             * - id.required - {any} - PmUser id
             *
             */

            public static async Task deleteForPmUser(string id)
            {
                var path = "PmUsers/:id/containers";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                // This removes every container of the user in one call.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Counts containers of PmUser.
             *
             * - id.required - {any} - PmUser id (no description)
             *
             * - where - {any} - Criteria to match model instances
             *
             * @returns {Object} An object reflecting the count of the query, has form {count: INT}
             *
             */

            public static async Task<Double> countForPmUser(string id, string where = null)
            {
                var path = "PmUsers/:id/containers/count";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("where", where == null ? null : where.ToString());
                var resPath = path.Replace(":id", id);
                // For {"count": 4} this returns 4.0. An empty response object throws.
                return JObject.Parse((await Gateway.PerformRequest<object>(resPath, postBody, "GET", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<Double>();
            }
        }
        #endregion
        #region PmSubjects
        /// <summary>
        /// Links between subjects and model files, reachable from either side. Routes with "rel"
        /// act on the link itself, not on the records it joins.
        /// </summary>
        public class PmSubjects : CRUDInterface<PmSubject>
        {

            /**
             * Fetch a related item by id for modelFiles.
             *
             * - id.required - {any} - PmSubject id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             * @returns {PmModelFile} The response body (represented by PmModelFile)
             *
             */

            public static async Task<PmModelFile> findByIdModelFiles(string id, string fk)
            {
                // The model file is fetched through the subject, so the subject id must match the
                // file's link for the route to resolve.
                var path = "PmSubjects/:id/modelFiles/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<PmModelFile>(path, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Delete a related item by id for modelFiles.
             *
             * - id.required - {any} - PmSubject id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             */

            public static async Task destroyByIdModelFiles(string id, string fk)
            {
                var path = "PmSubjects/:id/modelFiles/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // Plain item delete through the relation. Compare unlinkModelFiles, which uses the
                // "rel" route.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Update a related item by id for modelFiles.
             *
             * - id.required - {any} - PmSubject id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {PmModelFile} The response body (represented by PmModelFile)
             *
             */
            

            public static async Task<PmModelFile> updateByIdModelFiles(PmModelFile data, string id, string fk)
            {
                var path = "PmSubjects/:id/modelFiles/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                postBody = JsonConvert.SerializeObject(data);
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<PmModelFile>(path, postBody, "PUT", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Add a related item by id for modelFiles.
             *
             * - id.required - {any} - PmSubject id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             * - data - {object} - 
             *
             * @returns {Object} The response body (represented by PmSubjectPmModelFile)
             *
             */
            

            public static async Task<PmSubjectPmModelFile> linkModelFiles(PmSubjectPmModelFile data, string id, string fk)
            {
                // The "rel" route creates the link between the subject and the model file. The
                // body carries data for the through-model PmSubjectPmModelFile, not for the file.
                var path = "PmSubjects/:id/modelFiles/rel/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                postBody = JsonConvert.SerializeObject(data);
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<PmSubjectPmModelFile>(path, postBody, "PUT", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Remove the modelFiles relation to an item by id.
             *
             * - id.required - {any} - PmSubject id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             */

            public static async Task unlinkModelFiles(string id, string fk)
            {
                // The "rel" route drops only the link. Neither the subject nor the model file is
                // deleted by this route.
                var path = "PmSubjects/:id/modelFiles/rel/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Check the existence of modelFiles relation to an item by id.
             *
             * - id.required - {any} - PmSubject id
             *
             * - fk.required - {any} - Foreign key for modelFiles
             *
             * @returns {boolean} The response body (represented by Boolean)
             *
             */

            public static async Task<bool> existsModelFiles(string id, string fk)
            {
                var path = "PmSubjects/:id/modelFiles/rel/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // HEAD has no body, so the boolean result comes from how Gateway maps the
                // response.
                var res = await Gateway.PerformRequest<Boolean>(path, postBody, "HEAD", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Queries modelFiles of PmSubject.
             *
             * - id.required - {any} - PmSubject id (no description)
             *
             * - filter - {any} - 
             *
             * @returns {Array.<PmModelFile>} The response body (represented by PmModelFile[])
             *
             */

            public static async Task<IList<PmModelFile>> getModelFiles(string id, string filter = null)
            {
                var path = "PmSubjects/:id/modelFiles";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // Raw filter text. A null value still adds the key.
                urlParams.Add("filter", filter == null ? null : filter.ToString());
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmModelFile[]>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Creates a new instance in modelFiles of this model.
             *
             * - id.required - {any} - PmSubject id
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {PmModelFile} The response body (represented by PmModelFile)
             *
             */
            

            public static async Task<PmModelFile> createModelFiles(PmModelFile data, string id)
            {
                var path = "PmSubjects/:id/modelFiles";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                // The subject comes from the route id.
                postBody = JsonConvert.SerializeObject(data);
                var resPath = path.Replace(":id", id);
                var res = await Gateway.PerformRequest<PmModelFile>(resPath, postBody, "POST", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Deletes all modelFiles of this model.
             *
             * - id.required - {any} - PmSubject id
             *
             */

            public static async Task deleteModelFiles(string id)
            {
                var path = "PmSubjects/:id/modelFiles";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                // Deletes all model files reached through this subject in one call.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Counts modelFiles of PmSubject.
             *
             * - id.required - {any} - PmSubject id (no description)
             *
             * - where - {any} - Criteria to match model instances
             *
             * @returns {Object} An object reflecting the count of the query, has form {count: INT}
             *
             */

            public static async Task<Double> countModelFiles(string id, string where = null)
            {
                var path = "PmSubjects/:id/modelFiles/count";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("where", where == null ? null : where.ToString());
                var resPath = path.Replace(":id", id);
                // A {count: N} response becomes N as a double.
                return JObject.Parse((await Gateway.PerformRequest<object>(resPath, postBody, "GET", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<Double>();
            }
            /**
             * Fetch a related item by id for subjects.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - fk.required - {any} - Foreign key for subjects
             *
             * @returns {PmSubject} The response body (represented by PmSubject)
             *
             */

            public static async Task<PmSubject> findByIdForPmModelFile(string id, string fk)
            {
                // Mirror of findByIdModelFiles, starting from the model file side.
                var path = "PmModelFiles/:id/subjects/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<PmSubject>(path, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Delete a related item by id for subjects.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - fk.required - {any} - Foreign key for subjects
             *
             */

            public static async Task destroyByIdForPmModelFile(string id, string fk)
            {
                var path = "PmModelFiles/:id/subjects/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // This is the item delete through the relation, not the "rel" unlink route.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Update a related item by id for subjects.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - fk.required - {any} - Foreign key for subjects
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {PmSubject} The response body (represented by PmSubject)
             *
             */
            

            public static async Task<PmSubject> updateByIdForPmModelFile(PmSubject data, string id, string fk)
            {
                var path = "PmModelFiles/:id/subjects/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                postBody = JsonConvert.SerializeObject(data);
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<PmSubject>(path, postBody, "PUT", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Add a related item by id for subjects.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - fk.required - {any} - Foreign key for subjects
             *
             * - data - {object} - 
             *
             * @returns {Object} The response body (represented by PmSubjectPmModelFile)
             *
             */
            

            public static async Task<PmSubjectPmModelFile> linkForPmModelFile(PmSubjectPmModelFile data, string id, string fk)
            {
                // Link created from the model file side. Same through-model body as
                // linkModelFiles.
                var path = "PmModelFiles/:id/subjects/rel/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                postBody = JsonConvert.SerializeObject(data);
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<PmSubjectPmModelFile>(path, postBody, "PUT", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Remove the subjects relation to an item by id.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - fk.required - {any} - Foreign key for subjects
             *
             */

            public static async Task unlinkForPmModelFile(string id, string fk)
            {
                // Removes only the link.
                var path = "PmModelFiles/:id/subjects/rel/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Check the existence of subjects relation to an item by id.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - fk.required - {any} - Foreign key for subjects
             *
             * @returns {boolean} The response body (represented by Boolean)
             *
             */

            public static async Task<bool> existsForPmModelFile(string id, string fk)
            {
                var path = "PmModelFiles/:id/subjects/rel/:fk";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                path = path.Replace(":fk", fk);
                // The boolean depends on Gateway's handling of the HEAD response.
                var res = await Gateway.PerformRequest<Boolean>(path, postBody, "HEAD", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Queries subjects of PmModelFile.
             *
             * - id.required - {any} - PmModelFile id (no description)
             *
             * - filter - {any} - 
             *
             * @returns {Array.<PmSubject>} The response body (represented by PmSubject[])
             *
             */

            public static async Task<IList<PmSubject>> getForPmModelFile(string id, string filter = null)
            {
                var path = "PmModelFiles/:id/subjects";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("filter", filter == null ? null : filter.ToString());
                var resPath = path.Replace(":id", id);
                // A JSON array is returned as an IList backed by an array, so its size is fixed.
                var res = await Gateway.PerformRequest<PmSubject[]>(resPath, postBody, "GET", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Creates a new instance in subjects of this model.
             *
             * - id.required - {any} - PmModelFile id
             *
             * - data - {object} - An object of model property name/value pairs
             *
             * @returns {PmSubject} The response body (represented by PmSubject)
             *
             */
            

            public static async Task<PmSubject> createForPmModelFile(PmSubject data, string id)
            {
                var path = "PmModelFiles/:id/subjects";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                postBody = JsonConvert.SerializeObject(data);
                var resPath = path.Replace(":id", id);
                // The model file comes from the route id.
                var res = await Gateway.PerformRequest<PmSubject>(resPath, postBody, "POST", urlParams).ConfigureAwait(false);
                return res;
            }
            /**
             * Deletes all subjects of this model.
             *
             * - id.required - {any} - PmModelFile id
             *
             */

            public static async Task deleteForPmModelFile(string id)
            {
                var path = "PmModelFiles/:id/subjects";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                path = path.Replace(":id", id);
                // Deletes all subjects reached through this model file.
                var res = await Gateway.PerformRequest<string>(path, postBody, "DELETE", urlParams).ConfigureAwait(false);
            }
            /**
             * Counts subjects of PmModelFile.
             *
             * - id.required - {any} - PmModelFile id (no description)
             *
             * - where - {any} - Criteria to match model instances
             *
             * @returns {Object} An object reflecting the count of the query, has form {count: INT}
             *
             */

            public static async Task<Double> countForPmModelFile(string id, string where = null)
            {
                var path = "PmModelFiles/:id/subjects/count";
                var urlParams = new Dictionary<string, string>();
                

                string postBody = "";
                urlParams.Add("where", where == null ? null : where.ToString());
                var resPath = path.Replace(":id", id);
                // A {count: N} response becomes N as a double. An empty response object throws.
                return JObject.Parse((await Gateway.PerformRequest<object>(resPath, postBody, "GET", urlParams).ConfigureAwait(false)).ToString()).First.First.ToObject<Double>();
            }
        }
        #endregion
    }
    #endregion
    #endregion
}
