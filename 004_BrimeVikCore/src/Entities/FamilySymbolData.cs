/*
 * Holds one family name and type name pair with its optional RfaId, as FamilySymbolRecorder stores
 * them.
 */
namespace BrimeVik.Core.Entities
{
    public class FamilySymbolData
    {
        public string FamilyName { get; set; }

        public string FamilySymbolName { get; set; }

        public long? RfaId { get; set; }
    }
}
