/*
 * Sends requests described by RequestData through RestSharp, with a cache check in front and a
 * cache store behind. Unless force is set, Invoke first asks CacheManager for a result. On a miss
 * it builds and executes the request, reports a status through the optional handler, turns the
 * response text into T with the supplied IResponseHandler, and offers the result back to the
 * cache. RestSharpJsonSerializer plugs the project's JSON serializer into RestSharp bodies, and
 * RestMethodUtility maps the attribute's method text to RestSharp's Method.
 */
using System;
using System.Net;
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.Rest.Cache;
using RestSharp;

namespace BrimeVik.Tools.Rest
{
    public class RestClient : IRestService
    {
        public ServiceStatus Status { get; private set; }

        private IRestClient Client { get; }

        private ILog Logger { get; } = LogManager.Manager.GetLogger<RestClient>();

        private Action<ServiceStatus> StatusHandler { get; }

        public RestClient(string domain, Action<ServiceStatus> statusHandler = null)
        {
            StatusHandler = statusHandler;
            // The connect timeout is 10 s and the read/write timeout 30 s, both given in
            // milliseconds.
            Client = new RestSharp.RestClient(domain) { Timeout = 10 * 1000, ReadWriteTimeout = 30 * 1000 };
        }

        public virtual T Invoke<T>(RequestData data, IResponseHandler handler, bool force = false)
        {
            // Round 1: Result in cache.
            if (!force)
            {
                var cachedResult = CacheManager.Manager.GetCachedResult<T>(data);
                // For reference types, a null result, which also covers an unregistered request
                // type, falls through to a network call.
                if (cachedResult != null)
                {
                    Logger.Info(data.GetType().Name + " : Result fetched directly from memory cache");
                    return cachedResult;
                }
            }

            // Round 2: Result not in cache, request for it.
            if (handler == null)
                throw new Exception("No response handler provided!");

            IRestResponse response = null;

            try
            {
                var request = data.GenerateRequest();

                response = Client.Execute(request);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }

            // Execution errors are logged and leave response null. Any status other than 200,
            // including other 2xx codes, counts as a connection error and returns default(T)
            // without caching.
            if (response == null || response.StatusCode != HttpStatusCode.OK)
            {
                StatusHandler?.Invoke(Status = ServiceStatus.ServerConnectionError);

                return default(T);
            }

            StatusHandler?.Invoke(Status = ServiceStatus.Streaming);

            Logger.Info($"[{data.RequestTime:yyyy-MM-dd hh:mm:ss}]{data.GetRequestUrl(Client.BaseUrl.AbsoluteUri)}");
            Logger.Debug("Result:" + response.Content);

            var result = handler.HandleResponse<T>(data, response.Content);

            // Round 3: Cache the result if needed.
            if (!force)
                CacheManager.Manager.AddOrUpdate(data, result);

            return result;
        }
    }

    internal class RestSharpJsonSerializer : RestSharp.Serializers.ISerializer
    {
        private RestSharpJsonSerializer()
        {
        }

        public string Serialize(object obj)
        {
            // Uses the DataContract-aware serializer from the project's Serialization namespace
            // for every JSON body.
            return Serialization.JsonSerializer.GetSerializer(Serialization.JsonSerializeType.DataContractSupported)
                .Serialize(obj);
        }

        public string DateFormat { get; set; }
        public string Namespace { get; set; }
        public string RootElement { get; set; }
        public string ContentType { get; set; } = "application/json";

        /// <summary>
        /// The private constructor and this instance give every request built by GenerateRequest
        /// one shared serializer.
        /// </summary>
        public static RestSharp.Serializers.ISerializer Instance { get; } = new RestSharpJsonSerializer();
    }

    internal static class RestMethodUtility
    {
        internal static Method Parse(string method)
        {
            // Matching ignores case through ToUpper. A null method throws NullReferenceException
            // here, and any verb not listed, such as OPTIONS, throws ArgumentException.
            switch (method.ToUpper())
            {
                case "GET":
                    return Method.GET;
                case "POST":
                    return Method.POST;
                case "PUT":
                    return Method.PUT;
                case "HEAD":
                    return Method.HEAD;
                case "PATCH":
                    return Method.PATCH;
                case "DELETE":
                    return Method.DELETE;
                default:
                    throw new ArgumentException("Unsupport method:" + method);
            }
        }
    }
}
