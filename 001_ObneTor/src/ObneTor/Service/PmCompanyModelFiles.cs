/*
 * Static lookups that follow the relations of one company model file record. Each method puts the
 * record id into a fixed PmCompanyModelFiles/:id/... path, adds the refresh query key, and lets
 * Gateway.PerformRequest deserialize the GET reply into the related type. The methods share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service
{
    public class PmCompanyModelFiles : CRUDInterface<PmCompanyModelFile>
    {
        public static async Task<PmCompanyEmployee> getCreateBy(string id, bool refresh = false)
        {
            var _url = "PmCompanyModelFiles/:id/createBy";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            // refresh is always added as a key: false carries null and true carries "True".
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompanyEmployee _result = await Gateway.PerformRequest<PmCompanyEmployee>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmModelFile> getModelFile(string id, bool refresh = false)
        {
            // Returns the PmModelFile reached through the modelFile relation, a different model
            // type from this class's PmCompanyModelFile.
            var _url = "PmCompanyModelFiles/:id/modelFile";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmModelFile _result = await Gateway.PerformRequest<PmModelFile>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
        public static async Task<PmCompany> getCompanyInfo(string id, bool refresh = false)
        {
            var _url = "PmCompanyModelFiles/:id/companyInfo";
            IDictionary<string,string> _param = new Dictionary<string,string>();
            string _body = "";
            string _newUrl = _url.Replace(":id", id);
            _param.Add("refresh",refresh?refresh.ToString() : null);
            PmCompany _result = await Gateway.PerformRequest<PmCompany>(_newUrl, _body, "GET", _param).ConfigureAwait(false);
            return _result;
        }
    }
}
