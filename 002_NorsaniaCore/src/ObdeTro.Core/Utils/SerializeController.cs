/*
 * Converts objects to XML strings, and XML files back to objects, with XmlSerializer; a new
 * serializer is built on every call.
 */
using System.IO;
using System.Xml.Serialization;

namespace ObdeTro.Core.Utils
{
    public static class SerializeController
    {
        public static string SerializeObject(object value)
        {
            using (StringWriter writer = new StringWriter())
            {
                // Uses the value's runtime type, because the parameter is typed object; a null
                // value throws here.
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T DeSerializeObject<T>(FileInfo file)
        {
            using (StreamReader reader = new StreamReader(file.FullName))
            {
                // Malformed or mismatched XML throws here; ClientActivityConfigEntity.Load catches
                // that and returns null.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
