using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Misc
{
    /// <summary>RESTful API endpoints: /ribbon/configuration</summary>
    [RequestData("ribbon/configuration", "GET")]
    internal class DynamicUIRequestData : AuthenticationRequestData { }
}
