/*
 * GET arrange with the inherited paging query values; UsingCache is false.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    [RequestData("arrange", "GET", UsingCache = false)]
    internal sealed class PrivateRfaFileListRequestData : RfaFileListRequestData { }
}
