/*
 * Converts objects to and from XML text with XmlSerializer, reading through a StringReader and
 * writing through a StringWriter.
 */
using System.Xml.Serialization;


namespace VeldaBex.Common.Utilities.Convertors
{
    public static class XmlSerialization
    {
        public static T Deserialize<T>(string input) where T : class
        {

            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        public static string Serialize<T>(T ObjectToSerialize)
        {
            // The serializer is built from the runtime type rather than T, so the members of a
            // derived type are written too.
            var ser = new XmlSerializer(ObjectToSerialize.GetType());
            using var stringWriter = new StringWriter();
            ser.Serialize(stringWriter, ObjectToSerialize);
            return stringWriter.ToString();
        }
    }
}
