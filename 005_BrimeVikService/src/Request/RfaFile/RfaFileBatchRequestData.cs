/*
 * Batch file operations add a body list of nullable file ids to the nonce and Authorization header
 * set by the authenticated base.
 */
using BrimeVik.Service.Request.Authentication;
using BrimeVik.Service.Request.RfaFile;
using BrimeVik.Tools.Rest;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// Sets no path or method; PrivateRfaFileBatchDeleteEndpoint and
    /// PrivateRfaFileBatchMoveCategoryRequestData supply them.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global"),
     SuppressMessage("ReSharper", "UnusedMember.Local")]
    internal abstract class RfaFileBatchRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the rfa file ids.</summary>
        /// <value>The rfa file ids.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        internal List<long?> RfaFileIds { get; set; }
    }
}
