/*
 * One RFA file record from the service. Some wire names differ from the property names, such as
 * favorites and origin. Version, ThumbnailPath and RfaPath have no DataMember, so they are
 * local-only and never serialized.
 */
using BrimeVik.Core.Entities.Business;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class RfaFileEntity
    {
        [DataMember(Name = "categoryId")]
        public string CategoryId { get; set; }
        [DataMember(Name = "favorites")]
        public bool Favourites { get; set; }
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "rfaId")]
        public string RfaId { get; set; }
        [DataMember(Name = "origin")]
        public RfaSource Source { get; set; }
        [DataMember(Name = "versions")]
        public int[] Versions { get; set; }
        public int Version { get; set; }
        public string ThumbnailPath { get; set; }
        public string RfaPath { get; set; }
    }
}
