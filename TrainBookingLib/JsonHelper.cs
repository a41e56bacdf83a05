/*
 * Turns objects into JSON text and back with DataContractJsonSerializer, passing through an
 * in-memory stream encoded as UTF-8 both ways, so text from one method reads back with the other.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace TrainBookingLib
{
    public class JsonHelper
    {
        public static string GetJsonSerializar<T>(T obj)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                // ToArray copies just the bytes written, whatever the stream's buffer size.
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static T ParseFromJson<T>(string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
