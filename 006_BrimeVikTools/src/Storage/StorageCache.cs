namespace BrimeVik.Tools.Storage
{
    /// <summary>
    /// A stored T kept in memory, as judged by an <see cref="ICacheStrategy{T}"/>; nothing reads one yet.
    /// </summary>
    public class StorageCache<T> where T : new()
    {
    }
}
