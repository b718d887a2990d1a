/*
 * Deserializes a note library from an XML stream into a NoteLevDataLib through XmlObjDeserializer.
 */
using System.IO;

public class TrdNoteLibReader
{
    ///<summary>
    ///数据结构解析函数
    ///</summary>
    public static NoteLevDataLib ParseTrdNoteLib(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<NoteLevDataLib>(stream);
    }
}
