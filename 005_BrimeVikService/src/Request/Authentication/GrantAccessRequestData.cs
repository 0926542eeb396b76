using BrimeVik.Service.Entities.Request;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Authentication
{
    /// <summary>Grant access request information</summary>
    [RequestData("grant/access", "POST")]
    internal sealed class GrantAccessRequestData : RequestData
    {
        /// <summary>Gets or sets the machine information.</summary>
        /// <value>The machine information.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        public MachineInformation MachineInfo { get; set; }
    }
}
