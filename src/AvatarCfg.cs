/*
 * Base config section for avatars; the client reads none of its fields.
 */
using Thrift.Protocol;

/// <summary>
/// Thrift struct with no fields.
/// </summary>
[System.Serializable]
public class AvatarCfg : TBase
{

    /// <summary>
    /// Empty, since there are no fields to flag.
    /// </summary>
    public Isset __isset;

    [System.Serializable]
    public struct Isset
    {
    }

    /// <summary>
    /// Every field in the input is skipped until Stop, so nothing from the input is kept.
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
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only the Stop marker, so a read-then-write round trip drops every field the input
    /// had.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AvatarCfg"));
        TField field = new TField();
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Always prints "AvatarCfg()".
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("AvatarCfg(");
        sb.Append(")");
        return sb.ToString();
    }
}
