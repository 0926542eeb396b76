/*
 * Two static wrappers over Gateway.PerformRequest for fund coupon orders, each returning the raw
 * JObject reply. Check POSTs a list of ids, and getFundCouponOne GETs one record by id.
 */
using ObneTor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObneTor.Service
{
    /* <summary>
       PmFundCouponOrder Service API
         * </summary> */

    public class PmFundCouponOrders
    {
        /**
         * @param {string} ids
         */
        public static async Task<JObject> Check(List<string> ids)
        {
            var _url1 = @"PmFundCouponOrders/check";
            // The list is serialized as a JSON array, for example ["a","b"]. It travels as the
            // "ids" entry of the dictionary passed to PerformRequest, together with a constant
            // "type" of "PmModelFile", while the request body stays empty.
            var _body1 = Newtonsoft.Json.JsonConvert.SerializeObject(ids);
            IDictionary<string, string> _headerParams1 = new Dictionary<string, string>();

            var _body = "";
            _headerParams1.Add("type", "PmModelFile");
            _headerParams1.Add("ids", _body1 == null ? null : _body1);
            return await Gateway.PerformRequest<JObject>(_url1, _body, "POST", _headerParams1).ConfigureAwait(false);

        }

        public static async Task<JObject> getFundCouponOne(string id)
        {
            var _url = @"PmFundCouponOrders/getFundCouponOne/:id";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            // As in Open, the id fills the path and also goes as an "id" parameter; a null id
            // strips the placeholder from the path.
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("id", id == null ? null : id.ToString());
            return await Gateway.PerformRequest<JObject>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }




    }
}
