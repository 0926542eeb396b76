/*
 * Internal subclass of RfaFileEntity that adds no members.
 */
using BrimeVik.Service.Entities.Response;

namespace BrimeVik.Service.Entities.Request
{
    class UpdatedRfaFile: RfaFileEntity
    {
    }
}
