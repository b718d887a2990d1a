/*
 * Turns an XML stream into a ClientCfg by handing it to XmlObjDeserializer.DeserialObj and
 * returning that result unchanged.
 */
using System.IO;

public class ClientCfgReader
{
    public static ClientCfg ParseClientCfg(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<ClientCfg>(stream);
    }
}
