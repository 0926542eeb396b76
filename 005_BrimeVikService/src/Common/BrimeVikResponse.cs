/*
 * Generic envelope for every service reply. DataContract maps the wire names code, data, message
 * and nonce onto these properties, and T types the payload.
 */
using BrimeVik.Tools.Rest;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Common
{
    [DataContract]
    public class BrimeVikResponse<T>
    {
        [DataMember(Name = "code")]
        public string Code { get; set; }

        [DataMember(Name = "data")]

        public T Data { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "nonce")]
        public string Nonce { get; set; }


    }
}
