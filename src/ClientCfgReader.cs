/*
 * Turns an XML stream into a ClientCfg by handing it to XmlObjDeserializer.DeserialObj and
 * returning that result unchanged.
 */
using System.IO;
using TALMETEC.Manager.ConfigMgr.Bean;
using TALMETEC.Manager.ConfigMgr;
using Bean = TALMETEC.Manager.ConfigMgr.Bean;

public class ClientCfgReader
{
    public static ClientCfg ParseClientCfg(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<ClientCfg>(stream);
    }
}
