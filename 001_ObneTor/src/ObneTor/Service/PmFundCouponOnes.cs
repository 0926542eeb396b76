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
    public class PmFundCouponOnes
    {
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="id">
        /// 优惠并id
        /// </param>
        public static async Task<JObject> Open(string id)
        {
            string  _url = "PmFundCouponOnes/open/:id";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            // The id is sent twice, in the path and as a parameter, in the same way as
            // getFundCouponOne.
            _queryStrings.Add("id", id == null ? null : id.ToString());
            return await Gateway.PerformRequest<JObject>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
    }
}
