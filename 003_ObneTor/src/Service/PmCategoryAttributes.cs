/*
 * Static REST wrappers for category attributes: reads of one attribute's category and group,
 * replace and upsert writes, a lookup by category id, and calls on the attributes nested under an
 * attribute group. Each method builds a route from a template, gathers query values, serializes
 * any data argument to a JSON body, and awaits Gateway.PerformRequest with an HTTP verb, returning
 * its typed result. The nested-group calls target the same PmCategoryAttrGroups routes as the
 * attributes methods of PmCategoryAttrGroups, so either class reaches them. No state is shared
 * between calls.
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
	/// All members are static; nothing is stored on instances.
	/// </summary>
	public class PmCategoryAttributes : CRUDInterface<PmCategoryAttribute>
	{

        public static async Task<PmCategory> getCategory(string id, bool refresh = false)
        {
            string path = "PmCategoryAttributes/:id/category";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // The colon placeholder is filled after any %3Aid spelling has been normalized, so id
            // "a7" gives PmCategoryAttributes/a7/category.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            // refresh is always sent, as "True" or "False".
            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmCategory>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttrGroup> getGroup(string id, bool refresh = false)
        {
            // Same route and result type as PmCategoryAttrGroups.getForPmCategoryAttribute.
            string path = "PmCategoryAttributes/:id/group";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmCategoryAttrGroup>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttribute> replaceOrCreate(PmCategoryAttribute data)
        {
            // The template has no placeholder and is used as the route unchanged.
            string path = "PmCategoryAttributes/replaceOrCreate";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmCategoryAttribute>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttribute> upsertWithWhere(PmCategoryAttribute data, string where = null)
        {
            string path = "PmCategoryAttributes/upsertWithWhere";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            // A null where still adds the key, with a null value; data travels in the body.
            parameters.Add("where", where != null ? where+"" : null);
            return await Gateway.PerformRequest<PmCategoryAttribute>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttribute> replaceById(PmCategoryAttribute data, string id)
        {
            string path = "PmCategoryAttributes/:id/replace";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // POST to the replace sub-route of the id, with the whole serialized data as the body.
            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<IList<string>> getByCategoryId(string id)
        {
            string path = "PmCategoryAttributes/getByCategoryId/:id";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Here the id comes at the end of the route: id "c3" gives
            // PmCategoryAttributes/getByCategoryId/c3.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);


            // The reply is read as an array of strings, not attribute objects, and returned as a
            // fixed-size IList.
            return await Gateway.PerformRequest<string[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.findByIdForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @param {string} fk Foreign key for attributes
        /// @description Find a related item by id for attributes.
        /// </summary>
        public static async Task<PmCategoryAttribute> findByIdForPmCategoryAttrGroup(string id, string fk)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // id is the group id and fk the attribute id; id "g1" and fk "a7" give
            // PmCategoryAttrGroups/g1/attributes/a7.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);

            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.destroyByIdForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @param {string} fk Foreign key for attributes
        /// @description Delete a related item by id for attributes.
        /// </summary>
        public static async Task destroyByIdForPmCategoryAttrGroup(string id, string fk)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);

            // The string-typed reply is discarded; only completion or a thrown exception reaches
            // the caller.
            await Gateway.PerformRequest<string>(uri, __body, "DELETE", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.updateByIdForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @param {string} fk Foreign key for attributes
        /// @description Update a related item by id for attributes.
        /// </summary>
        public static async Task<PmCategoryAttribute> updateByIdForPmCategoryAttrGroup(PmCategoryAttribute data, string id, string fk)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // data is serialized before the route is built; the two steps are independent, so
            // their order does not matter.
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);
            // Updates of a nested attribute use PUT, unlike replaceById, which uses POST.
            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "PUT", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.getForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Queries attributes of PmCategoryAttrGroup.
        /// </summary>
        public static async Task<IList<PmCategoryAttribute>> getForPmCategoryAttrGroup(string id, string filter = null)
        {
            string path = "PmCategoryAttrGroups/:id/attributes";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // The filter key is always present, with a null value when no filter is given.
            parameters.Add("filter", filter != null ? filter+"" : null);

            // The array becomes the returned IList through a reference conversion, so it has a
            // fixed size.
            return await Gateway.PerformRequest<PmCategoryAttribute[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.createForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Creates a new instance in attributes of this model.
        /// </summary>
        public static async Task<PmCategoryAttribute> createForPmCategoryAttrGroup(PmCategoryAttribute data, string id)
        {
            string path = "PmCategoryAttrGroups/:id/attributes";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // POST to the collection route under the group id; the reply is deserialized as a
            // PmCategoryAttribute.
            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "POST", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.deleteForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Deletes all attributes of this model.
        /// </summary>
        public static async Task deleteForPmCategoryAttrGroup(string id)
        {
            string path = "PmCategoryAttrGroups/:id/attributes";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            // DELETE goes to the collection route itself, without fk, so no single attribute is
            // named.
            await Gateway.PerformRequest<string>(uri, __body, "DELETE", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttributes.countForPmCategoryAttrGroup</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Counts attributes of PmCategoryAttrGroup.
        /// </summary>
        public static async Task<double> countForPmCategoryAttrGroup(string id, string where = null)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/count";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // where is sent as a query value; the key is added even when where is null.
            parameters.Add("where", where != null ? where+"" : null);

            // The count is the value of the first property of the reply object, so {"count": 12}
            // yields 12.0. A reply with no properties leaves First null and the call throws.
            return JObject.Parse((await Gateway.PerformRequest<object>(uri, __body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
    }
}
