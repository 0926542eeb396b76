using System.Runtime.Serialization;
using BrimeVik.Service.Entities.Request;
using BrimeVik.Service.Properties;
using BrimeVik.Tools.Rest;
using BrimeVik.Tools.Text;

namespace BrimeVik.Service.Request.Authentication
{
    /// <summary>Authentication related request data</summary>
    [DataContract]
    public abstract class AuthenticationRequestData : BaseRequestData
    {
        /// <summary>Initializes a new instance of the <see cref="AuthenticationRequestData" /> class</summary>
        protected AuthenticationRequestData()
        {
            // Authentation immutable parameters and reusable
            Nonce = System.Guid.NewGuid().ToString();

            // The shared current user is changed in place: its Nonce is overwritten for each
            // request built.
            var user = VirtualUser.CurrentUser;

            user.Nonce = Nonce;
            // The serialized user with this nonce is RSA-encrypted under the embedded public key,
            // so each request carries its own token.
            Authorization = Encrypting.RsaEncrypt(JsonHelper.Helper.Serialize(user), Resources.PublicKey);
        }

        /// <summary>Gets or sets the authorization.</summary>
        /// <value>The authorization.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header)]
        internal string Authorization { get; set; }

        /// <summary>Gets a value indicating whether the request may be rebuilt once more.</summary>
        /// <value><c>true</c> if a retry is allowed; otherwise, <c>false</c>.</value>
        internal bool CanRetry => RetryTimes < MaxRetryTimes;

        /// <summary>Gets or sets the nonce.</summary>
        /// <value>The nonce.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "nonce")]
        internal string Nonce { get; set; }

        /// <summary>Gets or sets how many times this request has been rebuilt.</summary>
        /// <value>The retry times.</value>
        private int RetryTimes { get; set; }

        /// <summary>Gets the maximum number of rebuilds.</summary>
        /// <value>The maximum retry times.</value>
        private static int MaxRetryTimes { get; } = 3;

        /// <inheritdoc />
        protected override bool OnRebuilding()
        {
            // The counter belongs to this request, so each request is rebuilt at most three times.
            if (!CanRetry)
            {
                return false;
            }

            RetryTimes++;
            // The cached user is cleared before re-reading CurrentUser, so the new token is built
            // from a fresh user.
            VirtualUser.ClearVirtualUser();

            // A new nonce is made so the rebuilt token differs from the rejected one.
            Nonce = System.Guid.NewGuid().ToString();

            var user = VirtualUser.CurrentUser;

            user.Nonce = Nonce;
            // Same steps as the constructor; the two must be kept in step.
            Authorization = Encrypting.RsaEncrypt(JsonHelper.Helper.Serialize(user), Resources.PublicKey);

            return true;
        }
    }
}
