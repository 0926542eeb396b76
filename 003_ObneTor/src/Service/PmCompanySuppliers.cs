/*
 * Static REST wrappers for PmCompanySupplier records and custom PmCompanySuppliers routes. Each
 * method fills a route template or adds query values to a string dictionary, serializes any object
 * argument to a JSON body with Newtonsoft.Json, and awaits Gateway.PerformRequest with an HTTP
 * verb, returning its typed reply. The reads of one record's related users and companies,
 * replaceOrCreate, upsertWithWhere and replaceById share one pattern. The custom routes return a
 * JObject, a string array or a list of groups, and the last methods work on the suppliers nested
 * under a PmCompany. Calls share no state and need no particular order.
 */
using System;
using System.Collections.Generic;
using ObneTor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using ObneTor.Service;

namespace ObneTor.Service
{
	/// <summary>
	/// All members are static; the class is used by name.
	/// </summary>
	public class PmCompanySuppliers : CRUDInterface<PmCompanySupplier>
	{

        public static async Task<PmUser> getApprovedBy(string id, bool refresh = false)
        {
            string path = "PmCompanySuppliers/:id/approvedBy";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // id "s1" gives PmCompanySuppliers/s1/approvedBy; a %3Aid spelling in the template
            // would be normalized to :id first.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            // The refresh flag is always sent, as "True" or "False".
            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmUser>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the company sub-route of one record and deserializes the reply as a PmCompany.
        /// </summary>
        public static async Task<PmCompany> getCompany(string id, bool refresh = false)
        {
            string path = "PmCompanySuppliers/:id/company";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmCompany>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCompany> getSupplier(string id, bool refresh = false)
        {
            // Same reply type as getCompany, but read from the supplier sub-route instead of the
            // company one.
            string path = "PmCompanySuppliers/:id/supplier";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmCompany>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the createBy sub-route; like getApprovedBy, the reply is deserialized as a PmUser.
        /// </summary>
        public static async Task<PmUser> getCreateBy(string id, bool refresh = false)
        {
            string path = "PmCompanySuppliers/:id/createBy";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmUser>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCompanySupplier> replaceOrCreate(PmCompanySupplier data)
        {
            // No placeholder here, so the template is used unchanged as the route.
            string path = "PmCompanySuppliers/replaceOrCreate";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // A null data serializes to the text null and is still posted.
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmCompanySupplier>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCompanySupplier> upsertWithWhere(PmCompanySupplier data, string where = null)
        {
            string path = "PmCompanySuppliers/upsertWithWhere";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            // A null where still adds the key, with a null value; data travels in the body of the
            // same POST.
            parameters.Add("where", where != null ? where+"" : null);
            return await Gateway.PerformRequest<PmCompanySupplier>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCompanySupplier> replaceById(PmCompanySupplier data, string id)
        {
            string path = "PmCompanySuppliers/:id/replace";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // Replacing by id posts the serialized data to the replace sub-route of that id.
            return await Gateway.PerformRequest<PmCompanySupplier>(uri, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<JObject> validated(string id, string ctx)
        {
            string path = "PmCompanySuppliers/validated/:id";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // The id comes at the end of the route: id "s1" gives PmCompanySuppliers/validated/s1.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);


            // The reply is reparsed as a JSON object and the value of its first property is
            // returned, so for {"result": {"ok": true}} the method returns {"ok": true}. The value
            // is converted with ToObject<JObject>, so it has to be a JSON object, and an empty
            // reply object leaves First null so the call throws.
            return JObject.Parse((await Gateway.PerformRequest<object>(uri, __body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }

        /// <summary>
        /// The default sort of 0 is still sent. sort is formatted with the invariant culture, so a
        /// fractional value such as 1.5 is always written with a point.
        /// </summary>
        public static async Task changeSort(double sort = 0, string id = null)
        {
            string path = "PmCompanySuppliers/changeSort";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            parameters.Add("sort", sort.ToString(System.Globalization.CultureInfo.InvariantCulture));
            parameters.Add("id", id != null ? id+"" : null);
            // Both sort and id go as query values with an empty POST body; id is added with a null
            // value when omitted.
            await Gateway.PerformRequest<string>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<IList<PmCompanySupplierGroup>> getGroups(string companyId = null, string ctx = null)
        {
            string path = "PmCompanySuppliers/getGroups";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Only companyId is sent, and it is added with a null value when omitted.
            parameters.Add("companyId", companyId != null ? companyId+"" : null);

            // The array of groups is returned as a fixed-size IList.
            return await Gateway.PerformRequest<PmCompanySupplierGroup[]>(path, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<JObject> deleteGroup(string groupId = null, string companyId = null, string ctx = null)
        {
            string path = "PmCompanySuppliers/deleteGroup";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Both ids travel as query values of a GET, not in the route or the body.
            parameters.Add("groupId", groupId != null ? groupId+"" : null);
            parameters.Add("companyId", companyId != null ? companyId+"" : null);

            // The reply is deserialized straight to JObject, with no reparse and no first-property
            // step as in validated.
            return await Gateway.PerformRequest<JObject>(path, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<JObject> getSupplierApply(object parameters, string ctx)
        {
            string path = "PmCompanySuppliers/getSupplierApply";
            // The argument already holds the name parameters, so the empty query dictionary needs
            // another name; the argument object itself becomes the JSON body.
            IDictionary<string, string> parameters1 = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(parameters);
            return await Gateway.PerformRequest<JObject>(path, __body, "POST", parameters1).ConfigureAwait(false);
        }

        public static async Task<JObject> getOrgAndGroup(string id, string companyId, string ctx)
        {
            string path = "PmCompanySuppliers/getOrgAndGroup/:id/:companyId";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Two placeholders are filled in turn, so id "s1" and companyId "c9" give
            // PmCompanySuppliers/getOrgAndGroup/s1/c9. The text :id does not occur inside
            // :companyId, so the first replacement leaves the second placeholder intact.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3AcompanyId", ":companyId").Replace(":companyId", companyId);

            // The reply is deserialized straight to a JObject.
            return await Gateway.PerformRequest<JObject>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<JObject> deleteSupplier(string supplierId, string companyId, string ctx)
        {
            string path = "PmCompanySuppliers/deleteSupplier/:supplierId/:companyId";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // The same two-step filling, with supplierId first: supplierId "s1" and companyId "c9"
            // give PmCompanySuppliers/deleteSupplier/s1/c9. The verb passed is GET.
            string uri = path.Replace("%3AsupplierId", ":supplierId").Replace(":supplierId", supplierId).Replace("%3AcompanyId", ":companyId").Replace(":companyId", companyId);

            return await Gateway.PerformRequest<JObject>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<IList<string>> getCompany1(string supplierId, string ctx)
        {
            // This targets the getCompany/:supplierId route, not the :id/company sub-route that
            // getCompany reads, and it returns strings instead of a PmCompany.
            string path = "PmCompanySuppliers/getCompany/:supplierId";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3AsupplierId", ":supplierId").Replace(":supplierId", supplierId);


            // The string array is returned as a fixed-size IList.
            return await Gateway.PerformRequest<string[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<IList<string>> getCompanyOrg(string companyId, string supplierId, string ctx)
        {
            string path = "PmCompanySuppliers/getCompanyOrg/:companyId/:supplierId";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Here companyId precedes supplierId, the reverse of deleteSupplier, so companyId "c9"
            // and supplierId "s1" give PmCompanySuppliers/getCompanyOrg/c9/s1.
            string uri = path.Replace("%3AcompanyId", ":companyId").Replace(":companyId", companyId).Replace("%3AsupplierId", ":supplierId").Replace(":supplierId", supplierId);

            return await Gateway.PerformRequest<string[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<JObject> addUserToOrg(PmCompanySupplier obj, string ctx)
        {
            string path = "PmCompanySuppliers/addUserToOrg";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // The whole PmCompanySupplier is serialized as the body; no route or query values are
            // added.
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            return await Gateway.PerformRequest<JObject>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<IList<string>> getUserOrg(string userId, string companyId, string ctx)
        {
            string path = "PmCompanySuppliers/getUserOrg/:userId/:companyId";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // userId "u4" and companyId "c9" give PmCompanySuppliers/getUserOrg/u4/c9; the reply
            // is read as an array of strings.
            string uri = path.Replace("%3AuserId", ":userId").Replace(":userId", userId).Replace("%3AcompanyId", ":companyId").Replace(":companyId", companyId);

            return await Gateway.PerformRequest<string[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// The query parameters go with a POST whose body is empty.
        /// </summary>
        public static async Task<JObject> getUserByOrgId(string companyOrgId = null, string supplierId = null, string filter = null, string ctx = null)
        {
            string path = "PmCompanySuppliers/getUserByOrgId";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Each of the three keys is added even when its argument is null, so a call with no
            // arguments passes three null-valued entries to Gateway.PerformRequest.
            parameters.Add("companyOrgId", companyOrgId != null ? companyOrgId+"" : null);
            parameters.Add("supplierId", supplierId != null ? supplierId+"" : null);
            parameters.Add("filter", filter != null ? filter+"" : null);
            return await Gateway.PerformRequest<JObject>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<JObject> addUserTOneOrg(PmCompanySupplier obj, string ctx)
        {
            string path = "PmCompanySuppliers/addUserTOneOrg";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            // Same shape as addUserToOrg, but posted to the addUserTOneOrg route.
            return await Gateway.PerformRequest<JObject>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.findByIdForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @param {string} fk Foreign key for suppliers
        /// @description Find a related item by id for suppliers.
        /// </summary>
        public static async Task<PmCompanySupplier> findByIdForPmCompany(string id, string fk)
        {
            string path = "PmCompanies/:id/suppliers/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // id is the company id and fk selects one related supplier record, so id "c9" and fk
            // "l2" give PmCompanies/c9/suppliers/l2.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);

            return await Gateway.PerformRequest<PmCompanySupplier>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.destroyByIdForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @param {string} fk Foreign key for suppliers
        /// @description Delete a related item by id for suppliers.
        /// </summary>
        public static async Task destroyByIdForPmCompany(string id, string fk)
        {
            string path = "PmCompanies/:id/suppliers/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);

            // The string-typed reply is discarded; only completion or a thrown exception reaches
            // the caller.
            await Gateway.PerformRequest<string>(uri, __body, "DELETE", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.updateByIdForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @param {string} fk Foreign key for suppliers
        /// @description Update a related item by id for suppliers.
        /// </summary>
        public static async Task<PmCompanySupplier> updateByIdForPmCompany(PmCompanySupplier data, string id, string fk)
        {
            string path = "PmCompanies/:id/suppliers/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Updates go through PUT to the nested route, while replaceById above uses POST.
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);
            return await Gateway.PerformRequest<PmCompanySupplier>(uri, __body, "PUT", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.getForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @description Queries suppliers of PmCompany.
        /// </summary>
        public static async Task<IList<PmCompanySupplier>> getForPmCompany(string id, string filter = null)
        {
            string path = "PmCompanies/:id/suppliers";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // The filter key is always present, with a null value when no filter is given.
            parameters.Add("filter", filter != null ? filter+"" : null);

            // The array becomes the returned IList through a reference conversion, so it has a
            // fixed size.
            return await Gateway.PerformRequest<PmCompanySupplier[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.createForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @description Creates a new instance in suppliers of this model.
        /// </summary>
        public static async Task<PmCompanySupplier> createForPmCompany(PmCompanySupplier data, string id)
        {
            string path = "PmCompanies/:id/suppliers";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // POST to the collection route under the company id; the reply is deserialized as a
            // PmCompanySupplier.
            return await Gateway.PerformRequest<PmCompanySupplier>(uri, __body, "POST", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.deleteForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @description Deletes all suppliers of this model.
        /// </summary>
        public static async Task deleteForPmCompany(string id)
        {
            string path = "PmCompanies/:id/suppliers";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            // DELETE goes to the collection route without fk, so no single supplier record is
            // named.
            await Gateway.PerformRequest<string>(uri, __body, "DELETE", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCompanySuppliers.countForPmCompany</i>
        /// @param {string} id PmCompany id
        /// @description Counts suppliers of PmCompany.
        /// </summary>
        public static async Task<double> countForPmCompany(string id, string where = null)
        {
            string path = "PmCompanies/:id/suppliers/count";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // where is sent as a query value; the key is added even when where is null.
            parameters.Add("where", where != null ? where+"" : null);

            // The count is the value of the first property of the reply object, so {"count": 5}
            // yields 5.0. A reply with no properties leaves First null and the call throws.
            return JObject.Parse((await Gateway.PerformRequest<object>(uri, __body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
    }
}
