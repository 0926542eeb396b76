/*
 * DELETE arrange/batch, sending the inherited RfaFileIds list in the body.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    [RequestData("arrange/batch", "DELETE")]
    internal sealed class PrivateRfaFileBatchDeleteEndpoint : RfaFileBatchRequestData { }
}
