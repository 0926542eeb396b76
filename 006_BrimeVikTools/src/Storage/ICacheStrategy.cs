/*
 * Contract that decides whether a given StorageCache passes validation; T needs a parameterless
 * constructor.
 */
namespace BrimeVik.Tools.Storage
{
    public interface ICacheStrategy<T> where T : new()
    {
        bool ValidateCache(StorageCache<T> cache);
    }
}
