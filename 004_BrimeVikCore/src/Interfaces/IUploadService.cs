/*
 * Uploads one local file and returns the processing status entities for a list of uploaded files.
 */
using BrimeVik.Core.Entities.Business;
using BrimeVik.Core.Entities.Internal;
using System.Collections.Generic;

namespace BrimeVik.Core.Interfaces
{
    public interface IUploadService
    {
        List<SourceFileProcessEntity> CheckRfaStatus(List<RfaFileEntity> rfaFiles);

        RfaFileEntity UploadRfa(RfaLocalFileEntity file);
    }
}
