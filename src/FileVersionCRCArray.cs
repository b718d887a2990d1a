/*
 * The server's CRC list of every asset file, by file name (FullCRC_Dic).
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// A Thrift struct with one map field, from file name to s_VersionCRC. The setter raises the flag,
/// so Write includes any map that was assigned.
/// </summary>
[System.Serializable]
public class FileVersionCRCArray : TBase
{
    private Dictionary<string, s_VersionCRC> _mapVersionCRC;

    public Isset __isset;

    public Dictionary<string, s_VersionCRC> MapVersionCRC
    {
        get { return _mapVersionCRC; }
        set
        {
            __isset.mapVersionCRC = true;
            _mapVersionCRC = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool mapVersionCRC;
    }

    /// <summary>
    /// Reads until Stop. Field 1 must be a Map; any other type or id is skipped.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.Map)
                    {
                        // A new dictionary replaces any earlier map, so a second field 1 in the
                        // same stream discards the first one's entries.
                        MapVersionCRC = new Dictionary<string, s_VersionCRC>();
                        TMap map = iprot.ReadMapBegin();
                        // Each entry is a string key followed by a struct that reads itself. A
                        // repeated key keeps the later value, because the indexer overwrites.
                        for (int i = 0; i < map.Count; ++i)
                        {
                            string key = iprot.ReadString();
                            s_VersionCRC val = new s_VersionCRC();
                            val.Read(iprot);
                            MapVersionCRC[key] = val;
                        }
                        iprot.ReadMapEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("FileVersionCRCArray"));
        TField field = new TField();
        // Needs both a non-null map and its flag. An empty map is still written, with a count of
        // 0.
        if (MapVersionCRC != null && __isset.mapVersionCRC)
        {
            field.Name = "mapVersionCRC";
            field.Type = TType.Map;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header declares string keys and struct values with the current count, which must
            // match the number of entries written below.
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, MapVersionCRC.Count));
            foreach (KeyValuePair<string, s_VersionCRC> kv in MapVersionCRC)
            {
                oprot.WriteString(kv.Key);
                kv.Value.Write(oprot);
            }
            oprot.WriteMapEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("FileVersionCRCArray(");
        sb.Append("MapVersionCRC: ");
        // Prints only the entry count, for example 3 for three files, or <null> when there is no
        // map.
        sb.Append(MapVersionCRC == null ? "<null>" : MapVersionCRC.Count.ToString());
        sb.Append(")");
        return sb.ToString();
    }
}
