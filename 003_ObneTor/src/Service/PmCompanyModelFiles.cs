/*
 * Three static lookups each fetch one related record for a company model file id (its creator, its
 * model file or its company) by putting the id into a relation path and sending a bodiless GET
 * through Gateway.PerformRequest, which returns the typed result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Caching;
using ObneTor;
using ObneTor.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service {
    /// <summary>
    /// The methods are static and keep no state, so each call builds its own path, headers and
    /// empty body.
    /// </summary>
    public class PmCompanyModelFiles
        : CRUDInterface<ObneTor.Service.PmCompanyModelFile>
    {        

        /// <summary>
        /// Fetches belongsTo relation createBy.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelFile id
        /// </param>
        public static async Task<PmCompanyEmployee> getCreateBy(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyModelFiles/:id/createBy";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            // Fills the id into the template; for example "42" gives
            // "PmCompanyModelFiles/42/createBy", while a null id removes the placeholder and
            // leaves "PmCompanyModelFiles//createBy".
            string actionPath = resourcePath.Replace(":id", id);
            // A false refresh adds the key with a null value; true adds "True", the result of
            // bool.ToString.
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            var response = await Gateway.PerformRequest<PmCompanyEmployee>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation modelFile.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelFile id
        /// </param>
        public static async Task<PmModelFile> getModelFile(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyModelFiles/:id/modelFile";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            // The type argument sets how the reply is read; here it is a PmModelFile.
            var response = await Gateway.PerformRequest<PmModelFile>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

        /// <summary>
        /// Fetches belongsTo relation companyInfo.
        /// </summary>
        /// <param name="id">
        /// PmCompanyModelFile id
        /// </param>
        public static async Task<PmCompany> getCompanyInfo(string id, bool refresh = false)
        { 
            string resourcePath = "PmCompanyModelFiles/:id/companyInfo";

            IDictionary<string, string> headers = new Dictionary<string, string>();
            string postBody = "";

            string actionPath = resourcePath.Replace(":id", id);
            headers.Add("refresh", refresh != false ? refresh.ToString() : null);
            // Same steps as getCreateBy, but the reply is read as a PmCompany.
            var response = await Gateway.PerformRequest<PmCompany>(actionPath, postBody, "GET", headers).ConfigureAwait(false);
           return response; 
        }

    }

}
