/*
 * String serializer contract: Serialize turns an object into text, and Deserialize turns it back
 * into T.
 */
namespace BrimeVik.Tools.Serialization
{
    public interface IDataSerialize
    {
        T Deserialize<T>(string @string);
        string Serialize(object obj);
    }
}
