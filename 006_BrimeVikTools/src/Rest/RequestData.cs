/*
 * Describes a REST call declaratively. A subclass carries a RequestDataAttribute that gives the
 * endpoint template and the HTTP method, and it marks properties with RequestDataPropertyAttribute
 * as path values, query parameters, headers or the body. Reflection collects those properties,
 * path values fill the template's placeholders in Index order, and GenerateRequest turns
 * everything into a RestSharp request. The endpoint, queries, headers and path values are computed
 * once and kept in fields until Rebuild clears them; the body is read fresh on each
 * GenerateRequest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BrimeVik.Tools.Mixins;
using RestSharp;

namespace BrimeVik.Tools.Rest
{
    public abstract class RequestData
    {
        private IList<Tuple<string, string>> _headers;

        private IList<Tuple<string, string>> _queries;

        private object[] _resources;

        private string _endpoint;

        /// <summary>
        /// Only the first RequestDataAttribute counts; without one the template is null.
        /// </summary>
        private string EndpointTemplate =>
            GetType()
            .GetCustomAttributes(typeof(RequestDataAttribute), false)
            .Cast<RequestDataAttribute>()
            .FirstOrDefault()?
            .EndpointTemplate;

        /// <summary>
        /// Computed on first read and kept until Rebuild. Example: the template
        /// "/users/{0}/posts/{1}" with path values "7" and "3" gives "/users/7/posts/3"; a null
        /// template makes string.Format throw.
        /// </summary>
        public string Endpoint => _endpoint ?? (_endpoint = string.Format(EndpointTemplate, GetResources()));

        /// <summary>
        /// Set once at construction; RestClient uses it to stamp its request log line.
        /// </summary>
        public DateTime RequestTime { get; }

        protected RequestData()
        {
            RequestTime = DateTime.Now;
        }

        public string GetRequestUrl(string host)
        {
            return $"[{GetMethod()}] {host}{Endpoint}" +
                   $"{(GetQuerys().Any() ? "?" : "")}" +
                   $"{string.Join("&", GetQuerys().Select(q => q.Item1 + "=" + q.Item2))}";
        }

        /// <summary>
        /// Clears every cached piece so the next use reads the properties again; the return value
        /// is whatever OnRebuilding returns, which is true by default.
        /// </summary>
        public bool Rebuild()
        {
            _endpoint = null;
            _queries = null;
            _headers = null;
            _resources = null;

            return OnRebuilding();
        }

        /// <summary>
        /// Hook for subclasses that runs after the caches are cleared; its result becomes the
        /// return value of Rebuild.
        /// </summary>
        protected virtual bool OnRebuilding()
        {
            return true;
        }

        internal IRestRequest GenerateRequest()
        {
            var request = new RestRequest(Endpoint, GetMethod()) { JsonSerializer = RestSharpJsonSerializer.Instance };

            var tuple = GetBody();
            if (tuple != null)
                switch (tuple.Item2)
                {
                    case RequestDataFormat.Json:
                        request.AddJsonBody(tuple.Item1);
                        break;
                    case RequestDataFormat.File:
                        // A File body must be a Stream; anything else, or null, sends an empty
                        // byte array.
                        var stream = tuple.Item1 as Stream;
                        request.AddBinaryBody(stream?.ToByteArray() ?? (new byte[0]));
                        break;
                }

            var querys = GetQuerys();
            // Queries and headers with null values were dropped when they were collected, so only
            // properties that are set are sent.
            querys?.ToList().ForEach(query => request.AddQueryParameter(query.Item1, query.Item2));

            var headers = GetHeaders();
            headers?.ToList().ForEach(header => request.AddHeader(header.Item1, header.Item2));

            return request;
        }

        private Tuple<object, RequestDataFormat> GetBody()
        {
            var bodies = GetProperties(RequestDataType.Body,
                    (property, attribute) => new Tuple<object, RequestDataFormat>(property.GetValue(this), attribute.RequestDataFormat))
                .ToList();

            // At most one Body property is allowed; two or more throw.
            if (bodies.Count > 1)
                throw new Exception("More than two body section defined");
            if (bodies.Count == 0)
                return null;

            return bodies.First();
        }

        private IList<Tuple<string, string>> GetHeaders() => _headers ?? (_headers = GetProperties(RequestDataType.Header, (property, attribute) =>
        {
            var value = property.GetValue(this);

            return value == null
                ? null
                : new Tuple<string, string>(string.IsNullOrWhiteSpace(attribute.Alias) ? property.Name : attribute.Alias, value.ToString());
        }).ToList());

        /// <summary>
        /// Parse throws when the class has no RequestDataAttribute, because a null method string
        /// reaches ToUpper.
        /// </summary>
        private Method GetMethod() => RestMethodUtility.Parse(GetType()
                                                                 .GetCustomAttributes(typeof(RequestDataAttribute), false)
                                                                 .Cast<RequestDataAttribute>()
                                                                 .FirstOrDefault()?.HttpMethod);

        private IList<T> GetProperties<T>(RequestDataType type, Func<PropertyInfo, RequestDataPropertyAttribute, T> generator) where T : class
             => GetType()
            .GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty)

            // Get attrs
            .Select(property =>
            {
                // Inherited attributes count, and only the first RequestDataPropertyAttribute on a
                // property is used. A property of another kind, or one whose generator returns
                // null, yields null and is filtered out below.
                var attribute = property.GetCustomAttributes(typeof(RequestDataPropertyAttribute), true)
                                        .Cast<RequestDataPropertyAttribute>()
                                        .FirstOrDefault();

                return attribute != null && attribute.RequestDataType == type ? generator(property, attribute) : null;
            })
            .Where(x => x != null)
            .ToList();

        private IList<Tuple<string, string>> GetQuerys() => _queries ?? (_queries = GetProperties(RequestDataType.Query, (property, attribute) =>
                                                                    {
                                                                        var value = property.GetValue(this);

                                                                        return value == null
                                                                            ? null
                                                                            : new Tuple<string, string>(
                                                                                string.IsNullOrWhiteSpace(attribute.Alias)
                                                                                    ? property.Name
                                                                                    : attribute.Alias,
                                                                                value.ToString());
                                                                    }).ToList());

        private object[] GetResources() => _resources ?? (_resources = GetProperties(RequestDataType.Path, (property, attribute) =>
        {
            var value = property.GetValue(this);

            // Sorting by Index and then dropping it means only relative order matters: Index 2 and
            // 5 fill {0} and {1}. A null value is skipped, which shifts later values down to lower
            // placeholders.
            return value == null ? null : new Tuple<int, object>(attribute.Index, value.ToString());
        }).OrderBy(x => x.Item1).Select(x => x.Item2).ToArray());
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequestDataAttribute : Attribute
    {
        public string EndpointTemplate { get; }

        public string HttpMethod { get; }

        /// <summary>
        /// Must be set to true where the attribute is applied for CacheManager.RegisterCacheType to
        /// accept the class.
        /// </summary>
        public bool UsingCache { get; set; } = false;

        public RequestDataAttribute(string endpoint, string method)
        {
            EndpointTemplate = endpoint;
            HttpMethod = method;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RequestDataPropertyAttribute : Attribute
    {
        public string Alias { get; set; }

        /// <summary>
        /// Orders Path properties and is not read for other kinds.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Read only for Body properties, where Json and File are the formats that add a body.
        /// </summary>
        public RequestDataFormat RequestDataFormat { get; set; }

        public RequestDataType RequestDataType { get; set; }
    }
}
