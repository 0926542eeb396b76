using System.IO;
using Newtonsoft.Json;

namespace BrimeVik.Tools.Text
{
    /// <summary>
    /// JSON text and JSON files through Newtonsoft (which honours [DataContract]/[DataMember]).
    /// </summary>
    public class JsonHelper
    {
        public static JsonHelper Helper { get; } = new JsonHelper();

        private JsonHelper()
        {
        }

        public string Serialize(object obj) => JsonConvert.SerializeObject(obj, Formatting.Indented);

        /// <summary>
        /// Writes <paramref name="obj"/> to <paramref name="path"/>, creating its folder.
        /// </summary>
        public void Serialize(object obj, string path)
        {
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllText(path, Serialize(obj));
        }

        public T Deserialize<T>(string json) => JsonConvert.DeserializeObject<T>(json);

        public T DeserializeFromFile<T>(string path) => Deserialize<T>(File.ReadAllText(path));
    }
}
