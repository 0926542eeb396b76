using BrimeVik.Tools.OS;

namespace BrimeVik.Tools.Storage
{
    /// <summary>
    /// Keeps one T in a file, as JSON in <see cref="ConfigFileHelper"/>'s encoded form; a missing or
    /// unreadable file reads as a new T.
    /// </summary>
    public class JsonFileStorage<T> : IStorage<T> where T : new()
    {
        private readonly string _filePath;

        public JsonFileStorage(string filePath)
        {
            _filePath = filePath;
        }

        public T Read()
        {
            var t = ConfigFileHelper.ReadFileEncrypt<T>(_filePath);
            return t == null ? new T() : t;
        }

        public void Store(T t)
        {
            ConfigFileHelper.WriteFileEncrypt(t, _filePath, false);
        }
    }
}
