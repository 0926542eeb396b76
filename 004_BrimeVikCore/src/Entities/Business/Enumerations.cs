// ReSharper disable once CheckNamespace
namespace BrimeVik.Core.Entities.Business
{
    /// <summary>
    /// A signed byte lets Failed be -1; Success jumps to 99.
    /// </summary>
    public enum ProcessStatus : sbyte
    {
        Prepare = 0,
        Processing = 1,
        Success = 99,
        Failed = -1
    }

    /// <summary>
    /// Stored in one byte.
    /// </summary>
    public enum RfaSource : byte
    {
        Upload = 0,
        Collection = 1,
        Extraction = 2
    }

    /// <summary>
    /// Numbering starts at 1, so default(UpgradeType), which is 0, matches no member.
    /// </summary>
    public enum UpgradeType
    {
        Iteration = 1,

        BugFix = 2,

        InsiderPreview = 3,
    }
}
