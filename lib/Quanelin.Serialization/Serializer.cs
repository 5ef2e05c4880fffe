using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Quanelin.Serialization
{
    /// <summary>
    /// Turns data contracts into text and back. The text is the JSON form of the contract as
    /// DataContractJsonSerializer writes it (UTF-8 inside, a plain string outside), so members a
    /// reader does not know are skipped and members a record lacks keep the defaults the contract's
    /// OnDeserializing hook sets.
    /// </summary>
    public static class Serializer
    {
        public static string Serialize<T>(T contract)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, contract);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T Deserialize<T>(string data)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
