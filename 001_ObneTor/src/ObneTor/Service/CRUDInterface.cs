/*
 * Maps model-level CRUD calls to REST paths and sends them through Gateway with the matching HTTP
 * verb, query and body. Most methods first build a lookup key from the model's runtime type name
 * and their own operation name through getAPIPath, fill any :id placeholder in the path, then
 * await a Gateway request. Service classes inherit it closed over one model type, so the same
 * static methods serve every resource listed in the table. Error handling differs by method: some
 * swallow exceptions and return null or false, while others let them reach the caller.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ObneTor.Service
{
    /// <summary>
    /// T's class name selects which table rows apply, and T must derive from SyvitixModel. Every
    /// member is static, so callers go through a closed type such as PmImages. The static
    /// dictionary exists once per closed generic type, so each model type gets its own copy of the
    /// table.
    /// </summary>
    public abstract class CRUDInterface<T> where T : SyvitixModel
    {
        /// <summary>
        /// The following dictionary is automatically generated using the C# Generator based of the LoopBack REST explorer.
        /// This mapping allows a singular C# method call to relate to the appropriate REST API. 
        /// </summary>
        private static readonly Dictionary<string, string> APIDictionary = new Dictionary<string, string>()
      {
          {"pmimage/create", "PmImages"},
          {"pmimage/upsert", "PmImages"},
          {"pmimage/exists", "PmImages/:id/exists"},
          {"pmimage/findbyid", "PmImages/:id"},
          {"pmimage/find", "PmImages"},
          {"pmimage/findone", "PmImages/findOne"},
          {"pmimage/updateall", "PmImages/update"},
          {"pmimage/deletebyid", "PmImages/:id"},
          {"pmimage/count", "PmImages/count"},
          {"pmimage/prototype$updateattributes", "PmImages/:id"},
          {"pmuser/create", "PmUsers"},
          {"pmuser/upsert", "PmUsers"},
          {"pmuser/exists", "PmUsers/:id/exists"},
          {"pmuser/findbyid", "PmUsers/:id"},
          {"pmuser/find", "PmUsers"},
          {"pmuser/findone", "PmUsers/findOne"},
          {"pmuser/updateall", "PmUsers/update"},
          {"pmuser/deletebyid", "PmUsers/:id"},
          {"pmuser/count", "PmUsers/count"},
          {"pmuser/prototype$updateattributes", "PmUsers/:id"},
          {"pmcategory/create", "PmCategories"},
          {"pmcategory/upsert", "PmCategories"},
          {"pmcategory/exists", "PmCategories/:id/exists"},
          {"pmcategory/findbyid", "PmCategories/:id"},
          {"pmcategory/find", "PmCategories"},
          {"pmcategory/findone", "PmCategories/findOne"},
          {"pmcategory/updateall", "PmCategories/update"},
          {"pmcategory/deletebyid", "PmCategories/:id"},
          {"pmcategory/count", "PmCategories/count"},
          {"pmcategory/prototype$updateattributes", "PmCategories/:id"},
          {"pmmodelfile/create", "PmModelFiles"},
          {"pmmodelfile/upsert", "PmModelFiles"},
          {"pmmodelfile/exists", "PmModelFiles/:id/exists"},
          {"pmmodelfile/findbyid", "PmModelFiles/:id"},
          {"pmmodelfile/find", "PmModelFiles"},
          {"pmmodelfile/findone", "PmModelFiles/findOne"},
          {"pmmodelfile/updateall", "PmModelFiles/update"},
          {"pmmodelfile/deletebyid", "PmModelFiles/:id"},
          {"pmmodelfile/count", "PmModelFiles/count"},
          {"pmmodelfile/prototype$updateattributes", "PmModelFiles/:id"},
          {"pmcompany/create", "PmCompanies"},
          {"pmcompany/upsert", "PmCompanies"},
          {"pmcompany/exists", "PmCompanies/:id/exists"},
          {"pmcompany/findbyid", "PmCompanies/:id"},
          {"pmcompany/find", "PmCompanies"},
          {"pmcompany/findone", "PmCompanies/findOne"},
          {"pmcompany/updateall", "PmCompanies/update"},
          {"pmcompany/deletebyid", "PmCompanies/:id"},
          {"pmcompany/count", "PmCompanies/count"},
          {"pmcompany/prototype$updateattributes", "PmCompanies/:id"},
          {"pmsubject/create", "PmSubjects"},
          {"pmsubject/upsert", "PmSubjects"},
          {"pmsubject/exists", "PmSubjects/:id/exists"},
          {"pmsubject/findbyid", "PmSubjects/:id"},
          {"pmsubject/find", "PmSubjects"},
          {"pmsubject/findone", "PmSubjects/findOne"},
          {"pmsubject/updateall", "PmSubjects/update"},
          {"pmsubject/deletebyid", "PmSubjects/:id"},
          {"pmsubject/count", "PmSubjects/count"},
          {"pmsubject/prototype$updateattributes", "PmSubjects/:id"},
          {"pmtag/create", "PmTags"},
          {"pmtag/upsert", "PmTags"},
          {"pmtag/exists", "PmTags/:id/exists"},
          {"pmtag/findbyid", "PmTags/:id"},
          {"pmtag/find", "PmTags"},
          {"pmtag/findone", "PmTags/findOne"},
          {"pmtag/updateall", "PmTags/update"},
          {"pmtag/deletebyid", "PmTags/:id"},
          {"pmtag/count", "PmTags/count"},
          {"pmtag/prototype$updateattributes", "PmTags/:id"},
          {"province/create", "Provinces"},
          {"province/upsert", "Provinces"},
          {"province/exists", "Provinces/:id/exists"},
          {"province/findbyid", "Provinces/:id"},
          {"province/find", "Provinces"},
          {"province/findone", "Provinces/findOne"},
          {"province/updateall", "Provinces/update"},
          {"province/deletebyid", "Provinces/:id"},
          {"province/count", "Provinces/count"},
          {"province/prototype$updateattributes", "Provinces/:id"},
          {"pmuserfolder/create", "pmUserFolders"},
          {"pmuserfolder/upsert", "pmUserFolders"},
          {"pmuserfolder/exists", "pmUserFolders/:id/exists"},
          {"pmuserfolder/findbyid", "pmUserFolders/:id"},
          {"pmuserfolder/find", "pmUserFolders"},
          {"pmuserfolder/findone", "pmUserFolders/findOne"},
          {"pmuserfolder/updateall", "pmUserFolders/update"},
          {"pmuserfolder/deletebyid", "pmUserFolders/:id"},
          {"pmuserfolder/count", "pmUserFolders/count"},
          {"pmuserfolder/prototype$updateattributes", "pmUserFolders/:id"},
          {"pmintegralbill/create", "PmIntegralBills"},
          {"pmintegralbill/upsert", "PmIntegralBills"},
          {"pmintegralbill/exists", "PmIntegralBills/:id/exists"},
          {"pmintegralbill/findbyid", "PmIntegralBills/:id"},
          {"pmintegralbill/find", "PmIntegralBills"},
          {"pmintegralbill/findone", "PmIntegralBills/findOne"},
          {"pmintegralbill/updateall", "PmIntegralBills/update"},
          {"pmintegralbill/deletebyid", "PmIntegralBills/:id"},
          {"pmintegralbill/count", "PmIntegralBills/count"},
          {"pmintegralbill/prototype$updateattributes", "PmIntegralBills/:id"},
          {"pmscores/create", "PmScores"},
          {"pmscores/upsert", "PmScores"},
          {"pmscores/exists", "PmScores/:id/exists"},
          {"pmscores/findbyid", "PmScores/:id"},
          {"pmscores/find", "PmScores"},
          {"pmscores/findone", "PmScores/findOne"},
          {"pmscores/updateall", "PmScores/update"},
          {"pmscores/deletebyid", "PmScores/:id"},
          {"pmscores/count", "PmScores/count"},
          {"pmscores/prototype$updateattributes", "PmScores/:id"},
          {"pmcompanyorg/create", "PmCompanyOrgs"},
          {"pmcompanyorg/upsert", "PmCompanyOrgs"},
          {"pmcompanyorg/exists", "PmCompanyOrgs/:id/exists"},
          {"pmcompanyorg/findbyid", "PmCompanyOrgs/:id"},
          {"pmcompanyorg/find", "PmCompanyOrgs"},
          {"pmcompanyorg/findone", "PmCompanyOrgs/findOne"},
          {"pmcompanyorg/updateall", "PmCompanyOrgs/update"},
          {"pmcompanyorg/deletebyid", "PmCompanyOrgs/:id"},
          {"pmcompanyorg/count", "PmCompanyOrgs/count"},
          {"pmcompanyorg/prototype$updateattributes", "PmCompanyOrgs/:id"},
          {"pmcompanyemployee/create", "PmCompanyEmployees"},
          {"pmcompanyemployee/upsert", "PmCompanyEmployees"},
          {"pmcompanyemployee/exists", "PmCompanyEmployees/:id/exists"},
          {"pmcompanyemployee/findbyid", "PmCompanyEmployees/:id"},
          {"pmcompanyemployee/find", "PmCompanyEmployees"},
          {"pmcompanyemployee/findone", "PmCompanyEmployees/findOne"},
          {"pmcompanyemployee/updateall", "PmCompanyEmployees/update"},
          {"pmcompanyemployee/deletebyid", "PmCompanyEmployees/:id"},
          {"pmcompanyemployee/count", "PmCompanyEmployees/count"},
          {"pmcompanyemployee/prototype$updateattributes", "PmCompanyEmployees/:id"},
          {"pmcompanymodeltype/create", "PmCompanyModelTypes"},
          {"pmcompanymodeltype/upsert", "PmCompanyModelTypes"},
          {"pmcompanymodeltype/exists", "PmCompanyModelTypes/:id/exists"},
          {"pmcompanymodeltype/findbyid", "PmCompanyModelTypes/:id"},
          {"pmcompanymodeltype/find", "PmCompanyModelTypes"},
          {"pmcompanymodeltype/findone", "PmCompanyModelTypes/findOne"},
          {"pmcompanymodeltype/updateall", "PmCompanyModelTypes/update"},
          {"pmcompanymodeltype/deletebyid", "PmCompanyModelTypes/:id"},
          {"pmcompanymodeltype/count", "PmCompanyModelTypes/count"},
          {"pmcompanymodeltype/prototype$updateattributes", "PmCompanyModelTypes/:id"},
          {"pmcompanymodelfile/create", "PmCompanyModelFiles"},
          {"pmcompanymodelfile/upsert", "PmCompanyModelFiles"},
          {"pmcompanymodelfile/exists", "PmCompanyModelFiles/:id/exists"},
          {"pmcompanymodelfile/findbyid", "PmCompanyModelFiles/:id"},
          {"pmcompanymodelfile/find", "PmCompanyModelFiles"},
          {"pmcompanymodelfile/findone", "PmCompanyModelFiles/findOne"},
          {"pmcompanymodelfile/updateall", "PmCompanyModelFiles/update"},
          {"pmcompanymodelfile/deletebyid", "PmCompanyModelFiles/:id"},
          {"pmcompanymodelfile/count", "PmCompanyModelFiles/count"},
          {"pmcompanymodelfile/prototype$updateattributes", "PmCompanyModelFiles/:id"},
          {"pmcompanysupplier/create", "PmCompanySuppliers"},
          {"pmcompanysupplier/upsert", "PmCompanySuppliers"},
          {"pmcompanysupplier/exists", "PmCompanySuppliers/:id/exists"},
          {"pmcompanysupplier/findbyid", "PmCompanySuppliers/:id"},
          {"pmcompanysupplier/find", "PmCompanySuppliers"},
          {"pmcompanysupplier/findone", "PmCompanySuppliers/findOne"},
          {"pmcompanysupplier/updateall", "PmCompanySuppliers/update"},
          {"pmcompanysupplier/deletebyid", "PmCompanySuppliers/:id"},
          {"pmcompanysupplier/count", "PmCompanySuppliers/count"},
          {"pmcompanysupplier/prototype$updateattributes", "PmCompanySuppliers/:id"},
      };

        /// <summary>
        /// Most interfaces in the SDK use this API path retrieval call; however some interfaces are static methods 
        /// or not able to use the getAPIPath method.
        /// Those interface methods should call the API Dictionary directly.
        /// </summary>
        protected static string getAPIPath(string crudMethodName)
        {
            // Type.Name is the short name, without namespace or generic arguments, and it forms
            // the key prefix.
            Type theType = typeof(T);
            // For example, T = PmCompanyModelFile with "FindOne" gives
            // "pmcompanymodelfile/findone", which resolves to "PmCompanyModelFiles/findOne".
            // Lowercasing lets callers pass mixed-case names such as "prototype$updateAttributes".
            string crudAPIMethod = string.Format("{0}/{1}", theType.Name, crudMethodName).ToLower();

            // Unknown API where a base URL is being passed instead, or a custom URL. 
            if (!APIDictionary.ContainsKey(crudAPIMethod))
            {
                Gateway.GetDebugMode();
                // A type or operation with no row ends here in an Exception that has no message. A
                // new model type therefore needs all ten of its rows added to the table before its
                // service class can make any call.
                throw new Exception();
            }
            // Resolved paths are relative, and some still contain the literal ":id" placeholder
            // for the caller to fill in.
            return APIDictionary[crudAPIMethod];
        }

        /// <summary>
        /// POSTs the model to the collection path and deserializes the response as T.
        /// </summary>
        public static async Task<T> Create(T theModel)
        {
            try
            {
                string getURL = getAPIPath("Create");
                return await Gateway.PerformPostRequest<T, T>(theModel, getURL).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Any failure, including an unknown key thrown by getAPIPath, becomes null here,
                // so callers of Create must check for null rather than catch.
                return null;
            }
        }

        /// <summary>
        /// Sends a PUT to the same collection path Create uses. Unlike Create, it does not catch,
        /// so exceptions propagate to the caller.
        /// </summary>
        public static async Task<T> Upsert(T theModel)
        {
            string getURL = getAPIPath("Upsert");
            return await Gateway.PerformPutRequest<T, T>(theModel, getURL).ConfigureAwait(false);
        }

        public static async Task<bool> Exists(string ID)
        {
            // String.Replace with a null ID removes the placeholder, turning "PmImages/:id/exists"
            // into "PmImages//exists".
            var jsonResponse = await Gateway.PerformGetRequest<object>(getAPIPath("Exists").Replace(":id", ID)).ConfigureAwait(false);
            // Reads the value of the response's first property, so {"exists": true} gives true. A
            // value that cannot convert to bool throws.
            return JObject.Parse(jsonResponse.ToString()).First.First.ToObject<bool>();
        }

        public static async Task<T> FindById(string ID)
        {
            try
            {
                // Issues a GET on the single-item path, for example "PmCompanies/:id" with ID "42"
                // becomes "PmCompanies/42".
                return await Gateway.PerformGetRequest<T>(getAPIPath("FindById").Replace(":id", ID)).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The bare throw rethrows the same exception with its original stack, so errors
                // reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// The filter string is passed as-is in the "filter" query parameter. The key is added even
        /// when the default empty string is used.
        /// </summary>
        public static async Task<IList<T>> Find(string filter = "")
        {
            try
            {
                string api = getAPIPath("Find");

                IDictionary<string, string> queryDictionary = new Dictionary<string, string>();
                queryDictionary.Add("filter", filter);
                // The server's JSON array is read as T[] and copied to a list, so no matches gives
                // an empty list rather than null.
                return (await Gateway.PerformGetRequest<T[]>(api, queryDictionary).ConfigureAwait(false)).ToList();
            }
            catch (Exception)
            {
                // Null means the request or deserialization failed, which callers can tell apart
                // from an empty result.
                return null;
            }
        }

        /// <summary>
        /// Works like Find but expects a single object. It has no catch, so failures propagate.
        /// </summary>
        public static async Task<T> FindOne(string filter = "")
        {
            string api = getAPIPath("FindOne");

            IDictionary<string, string> queryDictionary = new Dictionary<string, string>();
            queryDictionary.Add("filter", filter);
            return await Gateway.PerformGetRequest<T>(api, queryDictionary).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses a fixed path instead of getAPIPath, so the request always targets pmUserFolders
        /// whatever T is. It sends a GET with an empty body and deserializes the result as
        /// PmModelFile.
        /// </summary>
        public static async Task<PmModelFile> FindOneForfavor(string filter = "")
        {
            string api = "pmUserFolders/findOne";

            IDictionary<string, string> queryDictionary = new Dictionary<string, string>();
            queryDictionary.Add("filter", filter);
            return await Gateway.PerformRequest<PmModelFile>(api, "", "GET", queryDictionary).ConfigureAwait(false);
        }

        /// <summary>
        /// The where filter goes in the "where" query parameter. The model is POSTed as the set of
        /// changes, and the response is read as a string and discarded.
        /// </summary>
        public static async Task UpdateAll(T updateModel, string whereFilter)
        {
            string api = getAPIPath("UpdateAll");

            IDictionary<string, string> queryDictionary = new Dictionary<string, string>();
            queryDictionary.Add("where", whereFilter);
            await Gateway.PerformPostRequest<T, string>(updateModel, api, queryDictionary).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends a DELETE with an empty body. The JObject result is ignored, and failures
        /// propagate.
        /// </summary>
        public static async Task DeleteById(string ID)
        {
            await Gateway.PerformRequest<JObject>(getAPIPath("DeleteById").Replace(":id", ID), "", "DELETE").ConfigureAwait(false);
        }

        /// <summary>
        /// Counting uses "where" rather than "filter" as its query key, and an empty default still
        /// adds that key.
        /// </summary>
        public static async Task<int> Count(string whereFilter = "")
        {
            string api = getAPIPath("Count");

            IDictionary<string, string> queryDictionary = new Dictionary<string, string>();
            queryDictionary.Add("where", whereFilter);
            var jsonResponse = await Gateway.PerformGetRequest<object>(api, queryDictionary).ConfigureAwait(false);
            // Reads the first property's value, so {"count": 42} returns 42.
            return JObject.Parse(jsonResponse.ToString()).First.First.ToObject<int>();
        }

        public static async Task<T> UpdateById(string ID, T update)
        {
            // The mixed-case name works because getAPIPath lowercases the key, and it resolves to
            // the single-item path.
            string api = getAPIPath("prototype$updateAttributes");
            api = api.Replace(":id", ID);
            // The update is PUT to that item's path, and the server's returned model is
            // deserialized as T.
            return await Gateway.PerformPutRequest<T, T>(update, api).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts to a fixed PmCompanyModelFiles path for any T, with no body.
        /// </summary>
        public static async Task<bool> updateCompanyType(string typeId, string modelId = null)
        {
            bool result = false;
            try
            {
                string api = "PmCompanyModelFiles/updateCompanyType";
                IDictionary<string, string> queryDictionary = new Dictionary<string, string>();
                // A null modelId puts a null value under "modelId" instead of leaving the key out.
                // The same holds for typeId below.
                queryDictionary.Add("modelId", (modelId != null) ? modelId.ToString() : null);
                queryDictionary.Add("typeId", (typeId != null) ? typeId.ToString() : null);
                await Gateway.PerformRequest<object>(api, "", "POST", queryDictionary).ConfigureAwait(false);
                // Reached only if the request completes without throwing.
                result = true;
            }
            catch (Exception)
            {
            }
            // False means an exception was caught and discarded, and no error details are kept.
            return result;
        }

    }
}
