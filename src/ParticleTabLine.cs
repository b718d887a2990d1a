/*
 * Holds one particle-table row of three fields (a short id and two strings) and moves it to and
 * from an Apache Thrift protocol stream. Each property setter records in the __isset flags that
 * its field was given a value. Read fills fields through those setters, so the flags mirror what
 * arrived, and Write emits only flagged fields, so a round trip keeps the same set of fields
 * present. ToString is for logging and prints all three values whether they were set or not.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ParticleTabLine : Thrift.Protocol.TBase {
    private short _m_wId;
    private string _m_szPKGName;
    private string _m_szName;
    /// <summary>
    /// Starts all false because Isset is a struct. Assigning the private backing fields directly
    /// does not touch the flags, so only the property setters make a value count for Write.
    /// </summary>
    public ParticleTabLine.Isset __isset;
    public ParticleTabLine() {
    }
    public short M_wId {
        get {
            return this._m_wId;
        }
        set {
            // The flag is raised even when the value is 0, so an explicit 0 is written while an
            // untouched id is left out; both read back as 0 from the getter.
            this.__isset.m_wId = true;
            this._m_wId = value;
        }
    }
    public string M_szPKGName {
        get {
            return this._m_szPKGName;
        }
        set {
            this.__isset.m_szPKGName = true;
            this._m_szPKGName = value;
        }
    }
    public string M_szName {
        get {
            return this._m_szName;
        }
        set {
            this.__isset.m_szName = true;
            this._m_szName = value;
        }
    }
    public void Read (Thrift.Protocol.TProtocol iprot) {
        iprot.ReadStructBegin();
        // Fields may arrive in any order. The loop dispatches on the numeric field ID, not the
        // name, and ends only when a Stop marker is read.
        while (true) {
            Thrift.Protocol.TField field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == Thrift.Protocol.TType.I16) {
                        this.M_wId = iprot.ReadI16();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == Thrift.Protocol.TType.String) {
                        this.M_szPKGName = iprot.ReadString();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == Thrift.Protocol.TType.String) {
                        this.M_szName = iprot.ReadString();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Unknown IDs are skipped by their type, so data written with extra fields still
                // parses.
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write (Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ParticleTabLine");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (this.__isset.m_wId) {
            field.Name = "m_wId";
            field.Type = Thrift.Protocol.TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(this.M_wId);
            oprot.WriteFieldEnd();
        }
        // A string field needs both the flag and a non-null value. Setting the property to null
        // raises the flag, but the field is still left out.
        if (this.M_szPKGName != null && this.__isset.m_szPKGName) {
            field.Name = "m_szPKGName";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.M_szPKGName);
            oprot.WriteFieldEnd();
        }
        if (this.M_szName != null && this.__isset.m_szName) {
            field.Name = "m_szName";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.M_szName);
            oprot.WriteFieldEnd();
        }
        // The Stop marker is written even when no field was flagged, giving an empty struct that
        // Read accepts.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("ParticleTabLine(");
        __sb.Append("M_wId: ");
        __sb.Append(this.M_wId);
        __sb.Append(",M_szPKGName: ");
        __sb.Append(this.M_szPKGName);
        __sb.Append(",M_szName: ");
        __sb.Append(this.M_szName);
        __sb.Append(")");
        return __sb.ToString();
    }

    [System.Serializable]
    public struct Isset {
        public bool m_wId;
        public bool m_szPKGName;
        public bool m_szName;
    }
}
