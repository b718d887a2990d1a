/*
 * Carries five integer partner settings (DanceFunc, DevorceFunc and three maximum counts) and
 * moves them over an Apache Thrift protocol as i32 fields with IDs 1 to 5. Each setter marks its
 * field in __isset, and Read assigns through the setters, so only fields present on the wire
 * become flagged. Write then sends only flagged fields. A value never set reads back as 0 from its
 * getter, so callers cannot tell absent from zero without checking __isset.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
[System.Serializable]
public class PartnerCfg : Thrift.Protocol.TBase {
    private int _DanceFunc;
    private int _DevorceFunc;
    private int _MaxDanceNumber;
    private int _MaxGiftNumber;
    private int _MaxTouchNumber;
    /// <summary>
    /// Holds one flag per setting. It is public, so callers can test presence, or clear a flag to
    /// drop a field from the next Write without changing its value.
    /// </summary>
    public PartnerCfg.Isset __isset;
    public PartnerCfg() {
    }
    public int DanceFunc {
        get {
            return this._DanceFunc;
        }
        set {
            // The flag is raised for any assigned value, including 0 or negatives, since nothing
            // here checks ranges.
            this.__isset.DanceFunc = true;
            this._DanceFunc = value;
        }
    }
    public int DevorceFunc {
        get {
            return this._DevorceFunc;
        }
        set {
            this.__isset.DevorceFunc = true;
            this._DevorceFunc = value;
        }
    }
    public int MaxDanceNumber {
        get {
            return this._MaxDanceNumber;
        }
        set {
            this.__isset.MaxDanceNumber = true;
            this._MaxDanceNumber = value;
        }
    }
    public int MaxGiftNumber {
        get {
            return this._MaxGiftNumber;
        }
        set {
            this.__isset.MaxGiftNumber = true;
            this._MaxGiftNumber = value;
        }
    }
    public int MaxTouchNumber {
        get {
            return this._MaxTouchNumber;
        }
        set {
            this.__isset.MaxTouchNumber = true;
            this._MaxTouchNumber = value;
        }
    }
    public void Read (Thrift.Protocol.TProtocol iprot) {
        iprot.ReadStructBegin();
        while (true) {
            // Both the ID and the type must match. For example, a field tagged 3 but sent as a
            // non-i32 type is skipped, so MaxDanceNumber keeps whatever value and flag it had
            // before the call.
            Thrift.Protocol.TField field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.DanceFunc = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.DevorceFunc = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MaxDanceNumber = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MaxGiftNumber = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MaxTouchNumber = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // IDs outside 1 to 5 are skipped whole, including any nested data, so the reader
                // stays aligned with the stream.
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write (Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PartnerCfg");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field. Name, Type and ID are all overwritten
        // before each WriteFieldBegin, so each block must set all three.
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Int fields need only their flag because they cannot be null, so a flagged 0 is still
        // written.
        if (this.__isset.DanceFunc) {
            field.Name = "DanceFunc";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.DanceFunc);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.DevorceFunc) {
            field.Name = "DevorceFunc";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.DevorceFunc);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MaxDanceNumber) {
            field.Name = "MaxDanceNumber";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MaxDanceNumber);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MaxGiftNumber) {
            field.Name = "MaxGiftNumber";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MaxGiftNumber);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MaxTouchNumber) {
            field.Name = "MaxTouchNumber";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MaxTouchNumber);
            oprot.WriteFieldEnd();
        }
        // After the last flagged field, the Stop marker tells Read's loop to end; without it the
        // reader would run on into whatever follows.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values in declaration order and shows 0 for unset ones, so a logged 0 does
    /// not prove the field was sent.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("PartnerCfg(");
        __sb.Append("DanceFunc: ");
        __sb.Append(this.DanceFunc);
        __sb.Append(",DevorceFunc: ");
        __sb.Append(this.DevorceFunc);
        __sb.Append(",MaxDanceNumber: ");
        __sb.Append(this.MaxDanceNumber);
        __sb.Append(",MaxGiftNumber: ");
        __sb.Append(this.MaxGiftNumber);
        __sb.Append(",MaxTouchNumber: ");
        __sb.Append(this.MaxTouchNumber);
        __sb.Append(")");
        return __sb.ToString();
    }

    [System.Serializable]
    public struct Isset {
        public bool DanceFunc;
        public bool DevorceFunc;
        public bool MaxDanceNumber;
        public bool MaxGiftNumber;
        public bool MaxTouchNumber;
    }
}
