/*
 * Carries a ribbon command configuration string, received under the wire name configuration.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class RibbonCommand
    {
        [DataMember(Name = "configuration")]
        public string CommandConfig { get; set; }
    }
}
