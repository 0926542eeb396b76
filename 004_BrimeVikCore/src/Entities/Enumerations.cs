/*
 * BrimeVikFileType uses -1 for Unknown, so its default value 0 is Entrance.
 */
namespace BrimeVik.Core.Entities
{
    public enum BrimeVikFileType
    {
        Unknown = -1,
        Entrance = 0,
        Executive = 1,
        Library = 2,
        Manifest = 3,
        Plugin = 4
    }

    public enum UpgradeStatus
    {
        NoUpgrade,
        Quiet,
        Significant
    }

}
