/*
 * Sign-in request body for DataContract serialization. MachineEntity goes out under the name
 * confidential.
 */
using System.Runtime.Serialization;
using BrimeVik.Tools.Logger;

namespace BrimeVik.Service.Entities.Request
{
    [DataContract]
    public class Signin
    {
        [DataMember(Name = "dest")]
        public string Destination { get; set; }

        private static ILog Logger { get; } = LogManager.Manager.GetLogger<Signin>();

        [DataMember(Name = "loginname")]
        public string LoginName { get; set; }

        [DataMember(Name = "confidential")]
        public string MachineEntity { get; set; }

        [DataMember(Name = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Sent as the string on unless a caller sets another value.
        /// </summary>
        [DataMember(Name = "rememberMe")]
        public string RememberMe { get; set; } = "on";
    }
}
