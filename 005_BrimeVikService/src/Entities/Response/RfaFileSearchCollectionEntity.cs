/*
 * Search results: the paged RFA file list plus the category trees returned under categoryTrees.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class RfaFileSearchCollectionEntity : RfaFileCollectionEntity
    {
        [DataMember(Name = "categoryTrees")]
        public List<CategoryTreeNodeEntity> CategoryTrees { get; set; }
    }
}
