using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities
{
    /// <summary>
    /// Notification Entity
    /// </summary>
    [DataContract]
    public class NotificationEntity
    {
        /// <summary>
        /// Title
        /// </summary>
        [DataMember(Name = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Image
        /// </summary>
        [DataMember(Name = "image")]
        public string Image { get; set; }

        /// <summary>
        /// Content
        /// </summary>
        [DataMember(Name = "content")]
        public string[] Content { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        [DataMember(Name = "url")]
        public string Url { get; set; }
    }
}
