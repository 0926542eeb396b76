using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    // sourceFileProcess {
    //    sourceFileId (integer, optional): 源文件Id ,
    //    status (processStatus, optional)
    // }
    /// <summary>
    /// 源文件加工状态
    /// </summary>
    [DataContract]
    public class SourceFileProcessEntity
    {
        /// <summary>
        /// 源文件Id
        /// </summary>
        [DataMember(Name = "sourceFileId")]
        public long? SourceFileId { get; set; }

        /// <summary>
        /// 处理状态
        /// </summary>
        [DataMember(Name = "status")]
        public ProcessStatus Status { get; set; }
    }
}
