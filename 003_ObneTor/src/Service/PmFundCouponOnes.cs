/*
 * Wraps one GET request that opens a fund coupon by id through Gateway.PerformRequest and returns
 * the raw JObject reply to the caller.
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
       PmFundCouponOne Service API
         * </summary> */

    public class PmFundCouponOnes
    {
        public static async Task<JObject> Open(string id)
        {
            var _url = @"PmFundCouponOnes/open/:id";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            // The id fills the :id placeholder in the path and is also sent as an "id" parameter.
            // If id is null, string.Replace removes the placeholder, leaving the path as
            // "PmFundCouponOnes/open/".
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("id", id == null ? null : id.ToString());
            return await Gateway.PerformRequest<JObject>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }




    }
}
