using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Newtonsoft.Json;

namespace BrimeVik.Tools.Serialization
{
    /// <summary>
    /// Gives the <see cref="IDataSerialize"/> of each <see cref="JsonSerializeType"/>.
    /// </summary>
    public static class JsonSerializer
    {
        public static IDataSerialize GetSerializer(JsonSerializeType type)
        {
            switch (type)
            {
                case JsonSerializeType.NewtonsoftFormatted:
                    return new NewtonsoftSerializer(Formatting.Indented);
                case JsonSerializeType.DataContractSupported:
                    return new DataContractSerializer();
                default:
                    return new NewtonsoftSerializer(Formatting.None);
            }
        }

        private class NewtonsoftSerializer : IDataSerialize
        {
            private Formatting Formatting { get; }

            internal NewtonsoftSerializer(Formatting formatting)
            {
                Formatting = formatting;
            }

            public T Deserialize<T>(string @string) => JsonConvert.DeserializeObject<T>(@string);

            public string Serialize(object obj) => JsonConvert.SerializeObject(obj, Formatting);
        }

        private class DataContractSerializer : IDataSerialize
        {
            public T Deserialize<T>(string @string)
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(@string)))
                    return (T) new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }

            public string Serialize(object obj)
            {
                using (var stream = new MemoryStream())
                {
                    new DataContractJsonSerializer(obj.GetType()).WriteObject(stream, obj);
                    return Encoding.UTF8.GetString(stream.ToArray());
                }
            }
        }
    }
}
