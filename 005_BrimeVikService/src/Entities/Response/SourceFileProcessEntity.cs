/*
 * Reports a source file's nullable id and its ProcessStatus, as sent by the service.
 */
using BrimeVik.Core.Entities.Business;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class SourceFileProcessEntity
    {
        [DataMember(Name = "sourceFileId")]
        public long? SourceFileId { get; set; }

        [DataMember(Name = "status")] 
        public ProcessStatus Status { get; set; }
    }
}
