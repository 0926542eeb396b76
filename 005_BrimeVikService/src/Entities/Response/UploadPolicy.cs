/*
 * Upload credentials issued by the service. They can be applied as an OSS Authorization header or
 * turned into a presigned URL whose query string carries the key, policy, callback, signature and
 * expiry.
 */
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.Web;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    internal class UploadPolicy
    {
        [DataMember(Name = "accessId")]
        internal string AccessId { get; set; }

        [DataMember(Name = "callbackBody")] internal string CallbackBody { get; set; }

        [DataMember(Name = "expire")]
        internal long Expire { get; set; }

        [DataMember(Name = "host")]
        internal string Host { get; set; }

        [DataMember(Name = "objectKey")]
        internal string ObjectKey { get; set; }

        [DataMember(Name = "policy")]
        internal string Policy { get; set; }
        [DataMember(Name = "signature")]
        internal string Signature { get; set; }

        internal void FillSignature(WebRequest request)
        {
            // Produces the header value OSS accessId:signature, using Signature exactly as the
            // service sent it.
            request.Headers.Add("Authorization", "OSS " + AccessId + ":" + Signature);
        }

        internal string GeneratePresignedUri()
        {
            // Every value is URL-encoded. Expires is the numeric Expire as text, and
            // success_action_status is always 200.
            List<string> parameters = new List<string>
            {
                "Key=" + HttpUtility.UrlEncode(ObjectKey),
                "Policy=" + HttpUtility.UrlEncode(Policy),
                "OSSAccessKeyId=" + HttpUtility.UrlEncode(AccessId),
                "Callback=" + HttpUtility.UrlEncode(CallbackBody),
                "Signature=" + HttpUtility.UrlEncode(Signature),
                "Expires=" + HttpUtility.UrlEncode(Expire.ToString()),
                "success_action_status=200",
            };
            // The parameters follow a single ?, so Host is expected to have no query string of its
            // own.
            return Host + "?" + string.Join("&", parameters);
        }
    }
}
