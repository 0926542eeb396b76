/*
 * Sign-out reply whose id maps to the nullable VirtualUserId.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class SignOutEntity
    {
        [DataMember(Name = "id")]
        public long? VirtualUserId { get; set; }
    }
}
