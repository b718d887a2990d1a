/*
 * One wedding wish message; the client reads none of its values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class WishMessageData : TBase
{

    /// <summary>
    /// The flag struct has no members, so there is nothing to test before writing.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
    }

    /// <summary>
    /// Every incoming field falls to the default branch and is skipped, so a read consumes the
    /// whole struct up to its stop marker and changes nothing on this instance.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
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

    public void Write(TProtocol oprot)
    {
        // The output is an empty struct: the begin marker, a stop and the end marker, the same for
        // every instance.
        oprot.WriteStructBegin(new TStruct("WishMessageData"));
        TField field = new TField();
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("WishMessageData(");
        sb.Append(")");
        return sb.ToString();
    }
}
