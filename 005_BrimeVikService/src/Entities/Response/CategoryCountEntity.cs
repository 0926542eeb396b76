/*
 * One category's count in a count response. CategoryId is nullable, so a missing id deserializes
 * as null.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class CategoryCountEntity
    {
        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }
        [DataMember(Name = "count")]
        public int Count { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}
