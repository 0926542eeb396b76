namespace BrimeVik.Core.Manifest
{
    /// <summary>
    /// Same values as BrimeVikFileType, so one converts to the other by number.
    /// </summary>
    public enum CargoFileType
    {
        Unknown = -1,
        Entrance = 0,
        Executive = 1,
        Library = 2,
        Manifest = 3,
        Plugin = 4
    }

}
