/*
 * Static wrappers around REST calls for attribute groups and the attributes nested under them.
 * Each method fills a route template by replacing its placeholders, collects optional query values
 * into a string dictionary, serializes any data argument to a JSON body with Newtonsoft.Json, and
 * hands everything with an HTTP verb to Gateway.PerformRequest, whose typed result it returns.
 * Each method makes one Gateway.PerformRequest call, shares no state with the others and can be
 * called in any order. ConfigureAwait(false) lets each continuation run without the caller's
 * synchronization context.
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
	/// Every member is static, so callers use the class by name and nothing is kept between calls.
	/// </summary>
	public class PmCategoryAttrGroups : CRUDInterface<PmCategoryAttrGroup>
	{

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.findByIdAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @param {string} fk Foreign key for attributes
        /// @description Find a related item by id for attributes.
        /// </summary>
        public static async Task<PmCategoryAttribute> findByIdAttributes(string id, string fk)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            // The body stays empty for the GET and DELETE calls here; only methods that take a
            // data argument fill it.
            string __body = "";
            // Any percent-encoded placeholder is first turned back into its colon form so both
            // spellings get filled. For example, id "g1" and fk "a7" turn the template into
            // PmCategoryAttrGroups/g1/attributes/a7. A null value removes the placeholder, as
            // String.Replace does with a null replacement, leaving an empty segment.
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);

            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.destroyByIdAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @param {string} fk Foreign key for attributes
        /// @description Delete a related item by id for attributes.
        /// </summary>
        public static async Task destroyByIdAttributes(string id, string fk)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);

            // The reply is typed as string and dropped; awaiting still lets an exception thrown by
            // Gateway.PerformRequest reach the caller.
            await Gateway.PerformRequest<string>(uri, __body, "DELETE", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.updateByIdAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @param {string} fk Foreign key for attributes
        /// @description Update a related item by id for attributes.
        /// </summary>
        public static async Task<PmCategoryAttribute> updateByIdAttributes(PmCategoryAttribute data, string id, string fk)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/:fk";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            // Newtonsoft.Json serializes data with default settings; a null data becomes the text
            // null.
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id).Replace("%3Afk", ":fk").Replace(":fk", fk);
            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "PUT", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.getAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Queries attributes of PmCategoryAttrGroup.
        /// </summary>
        public static async Task<IList<PmCategoryAttribute>> getAttributes(string id, string filter = null)
        {
            string path = "PmCategoryAttrGroups/:id/attributes";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // The filter key is always added, with a null value when no filter is given; how a
            // null value is sent is left to Gateway.PerformRequest.
            parameters.Add("filter", filter != null ? filter+"" : null);

            // The deserialized array is returned as the IList, so the result has a fixed size and
            // Add or Remove on it throws NotSupportedException.
            return await Gateway.PerformRequest<PmCategoryAttribute[]>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.createAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Creates a new instance in attributes of this model.
        /// </summary>
        public static async Task<PmCategoryAttribute> createAttributes(PmCategoryAttribute data, string id)
        {
            string path = "PmCategoryAttrGroups/:id/attributes";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            return await Gateway.PerformRequest<PmCategoryAttribute>(uri, __body, "POST", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.deleteAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Deletes all attributes of this model.
        /// </summary>
        public static async Task deleteAttributes(string id)
        {
            string path = "PmCategoryAttrGroups/:id/attributes";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            await Gateway.PerformRequest<string>(uri, __body, "DELETE", parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// @function <i>PmCategoryAttrGroups.countAttributes</i>
        /// @param {string} id PmCategoryAttrGroup id
        /// @description Counts attributes of PmCategoryAttrGroup.
        /// </summary>
        public static async Task<double> countAttributes(string id, string where = null)
        {
            string path = "PmCategoryAttrGroups/:id/attributes/count";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            parameters.Add("where", where != null ? where+"" : null);

            // The reply is rendered to text and parsed again as a JSON object. First is its first
            // property and First again is that property's value, so a reply of {"count": 3} yields
            // 3.0. A reply that is not an object makes JObject.Parse throw, and an empty object
            // leaves First null, so the next access throws.
            return JObject.Parse((await Gateway.PerformRequest<object>(uri, __body, "GET", parameters).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }

        public static async Task<PmCategoryAttrGroup> replaceOrCreate(PmCategoryAttrGroup data)
        {
            // There is no placeholder here, so the template is passed unchanged as the route and
            // data goes in the body.
            string path = "PmCategoryAttrGroups/replaceOrCreate";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmCategoryAttrGroup>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttrGroup> upsertWithWhere(PmCategoryAttrGroup data, string where = null)
        {
            string path = "PmCategoryAttrGroups/upsertWithWhere";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            // where travels as a query value while data goes in the body of the same POST.
            parameters.Add("where", where != null ? where+"" : null);
            return await Gateway.PerformRequest<PmCategoryAttrGroup>(path, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttrGroup> replaceById(PmCategoryAttrGroup data, string id)
        {
            string path = "PmCategoryAttrGroups/:id/replace";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            __body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);
            // Replacing by id uses POST to the replace sub-route, while the nested attribute
            // update above uses PUT.
            return await Gateway.PerformRequest<PmCategoryAttrGroup>(uri, __body, "POST", parameters).ConfigureAwait(false);
        }

        public static async Task<PmCategoryAttrGroup> getForPmCategoryAttribute(string id, bool refresh = false)
        {
            // This reads from the PmCategoryAttributes route, so id here is an attribute id. The
            // reply is deserialized as a PmCategoryAttrGroup; PmCategoryAttributes.getGroup uses
            // the same route.
            string path = "PmCategoryAttributes/:id/group";
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            string __body = "";
            string uri = path.Replace("%3Aid", ":id").Replace(":id", id);

            // bool.ToString gives "True" or "False" with a capital letter, and the value is always
            // sent, even at the default false.
            parameters.Add("refresh", refresh.ToString());

            return await Gateway.PerformRequest<PmCategoryAttrGroup>(uri, __body, "GET", parameters).ConfigureAwait(false);
        }
    }
}
