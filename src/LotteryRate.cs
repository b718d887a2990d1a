/*
 * The weight with which one rarity of a lottery is drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// ShowRate is the only field; its setter raises __isset.ShowRate, and that flag decides whether
/// Write sends it.
/// </summary>
[Serializable]
public class LotteryRate : TBase
{
    private int _ShowRate;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ShowRate;
    }

    public int ShowRate
    {
        get { return _ShowRate; }
        set { __isset.ShowRate = true; _ShowRate = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Reads headers until Stop; only id 1 with type I32 is stored, and any other id or type is
        // skipped so the remaining fields still parse.
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ShowRate = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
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
        oprot.WriteStructBegin(new TStruct("LotteryRate"));
        TField field = new TField();
        // An object whose ShowRate was never assigned or read writes just the stop marker, while
        // one set to 0 writes field 1 with the value 0.
        if (__isset.ShowRate)
        {
            field.Name = "ShowRate";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ShowRate);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows ShowRate as 0 when it is unset, the same as when it was set to 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("LotteryRate(");
        sb.Append("ShowRate: ");
        sb.Append(ShowRate);
        sb.Append(")");
        return sb.ToString();
    }
}
