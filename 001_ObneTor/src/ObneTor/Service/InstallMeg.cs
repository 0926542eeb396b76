/*
 * Posts an InstallInfo record to the PmPluginCounts endpoint and reports success as a bool instead
 * of throwing.
 */
using System.Threading.Tasks;
using ObneTor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ObneTor.Service
{
    /// <summary>
    /// A hierarchy of classes containing services.
    /// </summary>
    public class InstallMeg : CRUDInterface<PmUser>
    {
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="bool"/>
        /// <summary>
        /// <param name="installInfo">
        /// 
        /// </param>
        public static async Task<bool> WriteInstallInfo(InstallInfo installInfo)
        {
            // Stays false unless the gateway returns a non-null JObject; exceptions from
            // serializing or sending are caught and also give false.
            bool result = false;
            try
            {


                // No query strings are passed, so all data travels in the JSON body.
                string _url = "PmPluginCounts";
                string _body = "";
                _body = JsonConvert.SerializeObject(installInfo);
                if(await Gateway.PerformRequest<JObject>(_url, _body, "POST", null).ConfigureAwait(false) != null)
                {
                    result = true;
                }

            }
            catch (System.Exception)
            {
            }
            return result;
        }
    }
}
