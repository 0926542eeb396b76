/*
 * GET modules with the inherited paging query values; UsingCache is true.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    [RequestData("modules", "GET", UsingCache = true)]
    internal class PublicRfaFileListRequestData : RfaFileListRequestData { }
}
