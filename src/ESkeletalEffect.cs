/*
 * Pairs an integer effect ID with a string naming a skeleton bone, and moves both to and from a
 * Thrift stream as fields 1 and 2. As in DynLoversPowerCfg, the setters raise __isset flags, Write
 * emits only flagged fields, and Read restores them by ID through the same setters.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class ESkeletalEffect : TBase {
    private int _EffectID;
    private string _Skeletal;

    public ESkeletalEffect() {
    }

    public int EffectID
    {
        set {
            __isset.EffectID = true;
            this._EffectID = value;
        }
        get {
            return this._EffectID;
        }
    }

    public string Skeletal
    {
        set {
            // Assigning null still raises the flag, but Write also requires a non-null value, so a
            // null bone name never reaches the stream.
            __isset.Skeletal = true;
            this._Skeletal = value;
        }
        get {
            return this._Skeletal;
        }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool EffectID;
        public bool Skeletal;
    }

    /// <summary>
    /// ID 1 must carry type I32 and ID 2 type String; other types and unknown IDs are skipped.
    /// Fields absent from the stream keep their earlier values on a reused instance.
    /// </summary>
    public void Read (TProtocol iprot) {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32) {
                        EffectID = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.String) {
                        Skeletal = iprot.ReadString();
                    } else { 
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

    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("ESkeletalEffect");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.EffectID) {
            field.Name = "EffectID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EffectID);
            oprot.WriteFieldEnd();
        }
        // Both tests matter here: for a flagged null nothing is written, so reading that output
        // back leaves Skeletal null and its flag false.
        if (Skeletal != null && __isset.Skeletal) {
            field.Name = "Skeletal";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Skeletal);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null Skeletal appends nothing, giving "Skeletal: )", and an unassigned EffectID prints 0.
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("ESkeletalEffect(");
        __sb.Append("EffectID: ");
        __sb.Append(EffectID);
        __sb.Append(",Skeletal: ");
        __sb.Append(Skeletal);
        __sb.Append(")");
        return __sb.ToString();
    }

}
