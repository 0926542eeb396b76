using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities
{
    /// <summary>
    /// Recent Family Info
    /// </summary>
    [DataContract]
    public class RecentFamilyInfo
    {
        /// <summary>
        /// Category Id
        /// </summary>
        [DataMember]
        public string CategoryId { get; set; }

        /// <summary>
        /// Document Name
        /// </summary>
        [DataMember]
        public string DocumentName { get; set; }

        /// <summary>
        /// Document Type
        /// </summary>
        [DataMember]
        public string DocumentType { get; set; }

        /// <summary>
        /// Family Name
        /// </summary>
        [DataMember]
        public string FamilyName { get; set; }

        /// <summary>
        /// RFA Id
        /// </summary>
        [DataMember]
        public long? RfaId { get; set; }
    }
}
