/*
 * RFA file with a nullable job status, set to Error when built with new.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class RfaFilePrivateEntity : RfaFileEntity
    {
        [DataMember(Name = "jobStatus")]
        public RfaJobStatus? JobStatus { get; set; } = RfaJobStatus.Error;
    }
}
