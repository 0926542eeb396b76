/*
 * Wraps two PmFundCouponOrders endpoints on the shared Gateway. Check posts a list of ids as a
 * JSON-text query parameter tagged with type PmModelFile, and getFundCouponOne fetches one record
 * by id, putting the id both in the path and in the query string. Both return the gateway's
 * JObject unchanged.
 */
using System.Threading.Tasks;
using ObneTor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
namespace ObneTor.Service
{
    /// <summary>
    /// A hierarchy of classes containing services.
    /// </summary>
    public class PmFundCouponOrders
    {
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="ids">
        /// 
        /// </param>
        public static async Task<JObject> Check(List<string> ids)
        {
            string  _url = "PmFundCouponOrders/check";
            // Json.NET turns the list into JSON text, for example ["a","b"]; a null list becomes
            // the text null.
            string _ids = JsonConvert.SerializeObject(ids);
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("type", "PmModelFile");
            _queryStrings.Add("ids", _ids == null ? null : _ids);
            return await Gateway.PerformRequest<JObject>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="id">
        /// fundid
        /// </param>
        public static async Task<JObject> getFundCouponOne(string id)
        {
            string  _url = "PmFundCouponOrders/getFundCouponOne/:id";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // string.Replace with a null id removes the placeholder, giving
            // PmFundCouponOrders/getFundCouponOne/.
            _url = _url.Replace(":id", id);
            _queryStrings.Add("id", id == null ? null : id.ToString());
            return await Gateway.PerformRequest<JObject>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
    }
}
