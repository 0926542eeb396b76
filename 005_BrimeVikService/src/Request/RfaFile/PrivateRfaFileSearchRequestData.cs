/*
 * GET arrange/search with the inherited keyword, category and paging query values.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    [RequestData("arrange/search", "GET")]
    internal sealed class PrivateRfaFileSearchRequestData : RfaFileSearchRequestData { }
}
