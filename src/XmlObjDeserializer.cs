/*
 * Builds an object of a caller-chosen type from an XML stream with XmlSerializer; any failure
 * while reading is rethrown as a plain Exception whose message is the original exception's text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public class XmlObjDeserializer
{
    public static T DeserialObj<T>(Stream stream)
    {
        //ŚŹćŚļŹŚąóŚĆĖŚĮĻŤĪ°
        // Every Thrift struct nests a struct named Isset; its presence flags are no data, so they
        // stay out of the XML, which also keeps those same-named types from clashing.
        XmlAttributeOverrides overrides = new XmlAttributeOverrides();
        XmlAttributes ignore = new XmlAttributes();
        ignore.XmlIgnore = true;
        foreach (Type type in typeof(T).Assembly.GetTypes())
        {
            if (type.GetField("__isset") != null)
            {
                overrides.Add(type, "__isset", ignore);
            }
        }
        XmlSerializer serializer = new XmlSerializer(typeof(T), overrides);

        object obj = null;
        try
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With no resolver, the reader fetches no external entities or documents.
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                obj = serializer.Deserialize(reader);
            }
        }
        catch (Exception e)
        {
            throw new System.Exception(e.ToString());
        }

        return (T)obj;
    }
}
