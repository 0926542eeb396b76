/*
 * Paged list of private RFA files, using the same item-based comparison as
 * RfaFileCollectionEntity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class RfaFilePrivateCollectionEntity
    {
        [DataMember(Name = "list")]
        public IList<RfaFilePrivateEntity> List { get; set; }
        [DataMember(Name = "page")]
        public PageEntity Page { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as RfaFilePrivateCollectionEntity;
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                var hashCode = (List?.GetHashCode() ?? 0);
                hashCode = (hashCode*397) ^ (Page?.GetHashCode() ?? 0);
                return hashCode;
            }
        }

        protected bool Equals(RfaFilePrivateCollectionEntity other)
        {
            // Both lists must be non-null. Intersect drops duplicates before its count is compared
            // with other.List.Count, so with three distinct items on each side all three must be
            // shared. Items match by reference.
            return List.Count == other.List.Count && List.Intersect(other.List).Count() == other.List.Count &&Equals(Page, other.Page);
        }
    }
}
