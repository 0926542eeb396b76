using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;

namespace ObneTor
{
    /// <summary>
    /// The one HTTP door of the SDK: every service call hands its relative route, JSON body, verb and
    /// query map here. The route is sent to BASE_URL with the access token, and the reply is read as T.
    /// </summary>
    public static class Gateway
    {
        private static Uri _baseUrl = new Uri("http://127.0.0.1:3000/api/");
        private static AccessToken _accessToken;
        private static bool _debugMode;
        private static bool _statusCodeHandling;

        /// <summary>
        /// The server's API root; relative routes such as "PmModelFiles/:id" are resolved against it.
        /// </summary>
        public static Uri BASE_URL
        {
            get { return _baseUrl; }
            set { _baseUrl = value == null || value.ToString().EndsWith("/") ? value : new Uri(value + "/"); }
        }

        public static void SetServerBaseURL(Uri baseUrl) { BASE_URL = baseUrl; }

        /// <summary>
        /// The token sent with every later call; null signs out.
        /// </summary>
        public static void SetAccessToken(AccessToken accessToken) { _accessToken = accessToken; }

        public static void SetDebugMode(bool isDebugMode) { _debugMode = isDebugMode; }

        public static bool GetDebugMode() { return _debugMode; }

        /// <summary>
        /// A non-success reply always throws. With handling on, the exception carries the server's
        /// reply body as its InnerException message, so callers can read the server's own error.
        /// </summary>
        public static void RequestStatusCodeHandling(bool handle) { _statusCodeHandling = handle; }

        /// <summary>
        /// Asks the server for the newest plugin version of the given platform.
        /// </summary>
        public static Task<PluginVersionInfo> CheckVersion(PlatformInfo platformInfo)
        {
            return PerformRequest<PluginVersionInfo>("PmPluginVersions/checkVersion", JsonConvert.SerializeObject(platformInfo), "POST");
        }

        public static Task<T> PerformGetRequest<T>(string path, IDictionary<string, string> queryStrings = null)
        {
            return PerformRequest<T>(path, "", "GET", queryStrings);
        }

        public static Task<TResult> PerformPostRequest<TBody, TResult>(TBody objToPost, string path, IDictionary<string, string> queryStrings = null)
        {
            return PerformRequest<TResult>(path, JsonConvert.SerializeObject(objToPost), "POST", queryStrings);
        }

        public static Task<TResult> PerformPutRequest<TBody, TResult>(TBody objToPut, string path, IDictionary<string, string> queryStrings = null)
        {
            return PerformRequest<TResult>(path, JsonConvert.SerializeObject(objToPut), "PUT", queryStrings);
        }

        /// <summary>
        /// Sends one request. Query entries with a null value are left out. A string T gets the raw
        /// reply text; other types are read from JSON (object gives a JObject or JArray). A HEAD
        /// read as bool answers whether the status was a success.
        /// </summary>
        public static async Task<T> PerformRequest<T>(string path, string json, string method = "POST", IDictionary<string, string> queryStrings = null)
        {
            var verb = (Method)Enum.Parse(typeof(Method), method, true);
            var request = new RestRequest(path, verb);
            if (queryStrings != null)
            {
                foreach (var pair in queryStrings)
                {
                    if (pair.Value != null)
                        request.AddQueryParameter(pair.Key, pair.Value);
                }
            }
            if (!string.IsNullOrEmpty(json))
                request.AddParameter("application/json", json, ParameterType.RequestBody);
            request.AddHeader("Accept", "application/json");
            if (_accessToken != null && _accessToken.id != null)
                request.AddHeader("Authorization", _accessToken.id);

            var client = new RestClient(BASE_URL);
            var response = await client.ExecuteTaskAsync(request).ConfigureAwait(false);
            if (_debugMode)
                Trace.WriteLine(string.Format("{0} {1} -> {2} {3}", method, client.BuildUri(request), (int)response.StatusCode, response.Content));

            if (verb == Method.HEAD && typeof(T) == typeof(bool))
                return (T)(object)response.IsSuccessful;
            if (response.StatusCode == 0)
                throw new Exception(response.ErrorMessage, response.ErrorException);
            if (!response.IsSuccessful)
            {
                var error = new RestException(response.Content, (int)response.StatusCode);
                if (_statusCodeHandling)
                    throw new Exception(string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription), error);
                throw error;
            }
            if (typeof(T) == typeof(string))
                return (T)(object)response.Content;
            if (string.IsNullOrWhiteSpace(response.Content))
                return default(T);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }
    }
}
