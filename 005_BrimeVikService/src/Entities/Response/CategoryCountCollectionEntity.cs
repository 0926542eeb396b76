/*
 * Response for per-category counts. It holds a list of CategoryCountEntity items and an overall
 * total, mapped by their DataContract names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class CategoryCountCollectionEntity
    {
        [DataMember(Name = "categoryCounts")]
        public List<CategoryCountEntity> CategoryCounts { get; set; }

        [DataMember(Name = "total")]
        public int Total { get; set; }
    }
}
