/*
 * Extension methods that turn any type into an XML string with XmlSerializer and back. Serialize
 * writes the object's public fields into a StringWriter, and Deserialize parses that same text.
 */
using System.IO;
using System.Xml.Serialization;

public static class Helper
{
    public static string Serialize<T>(this T toSerialize)
    {
        XmlSerializer xml = new XmlSerializer(typeof(T));
        StringWriter writer = new StringWriter();
        xml.Serialize(writer, toSerialize);
        return writer.ToString();
    }

    public static T Deserialize<T>(this string toDeserialize)
    {
        XmlSerializer xml = new XmlSerializer(typeof(T));
        StringReader reader = new StringReader(toDeserialize);
        // The cast is needed because XmlSerializer.Deserialize returns object.
        return (T)xml.Deserialize(reader);
    }
}
