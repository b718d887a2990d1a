/*
 * Holds the seventeen integer settings of the pass mode's missions and carries them over an Apache
 * Thrift protocol. Each is an i32 field whose ID follows declaration order, from 1 (MissionCount)
 * to 17 (MissionCountTotal). Setters raise a matching flag in __isset, Read assigns only through
 * those setters, and Write emits only flagged fields, so the flags record exactly which settings
 * were given or received. Code that consumes a PassModeCfg should check __isset before trusting a
 * 0, because an unset setting and a setting sent as 0 look the same through the getters.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[System.Serializable]
public class PassModeCfg : Thrift.Protocol.TBase {
    /// <summary>
    /// The backing fields start at 0 and change only through the properties below. Each field's
    /// wire ID equals its position here; for example, _MissionStarCount is 2, _MissionNormalHP is 9
    /// and _MissionRushBuyID is 14.
    /// </summary>
    private int _MissionCount;
    private int _MissionStarCount;
    private int _MissionMusicID;
    private int _MissionLevelID;
    private int _MissionModeID;
    private int _MissionLimitID;
    private int _MissionAwardID;
    private int _MissionNameID;
    /// <summary>
    /// These two are plain ints like the rest. Nothing checks that they are positive, so 0 or a
    /// negative value is stored, written and read back unchanged.
    /// </summary>
    private int _MissionNormalHP;
    private int _MissionBoxHP;
    private int _MissionNameStart;
    private int _MissionTotal;
    private int _MissionLoopStart;
    private int _MissionRushBuyID;
    private int _MissionMusicRefreshID;
    private int _MissionRushClickID;
    /// <summary>
    /// MissionCountTotal is independent of MissionCount (ID 1) in this code. Setting or reading one
    /// never touches the other, and nothing checks that they agree.
    /// </summary>
    private int _MissionCountTotal;
    /// <summary>
    /// Because this is a public struct field, reading it copies all seventeen flags. Assigning
    /// through it, e.g. cfg.__isset.MissionBoxHP = false, changes the object itself and drops that
    /// setting from the next Write without altering the stored value.
    /// </summary>
    public PassModeCfg.Isset __isset;
    public PassModeCfg() {
    }
    public int MissionCount {
        get {
            return this._MissionCount;
        }
        set {
            // Every setter follows this shape: flag first, then value, with no validation.
            // Assigning the same value again keeps the flag raised, and no property can lower a
            // flag; only the __isset field can.
            this.__isset.MissionCount = true;
            this._MissionCount = value;
        }
    }
    public int MissionStarCount {
        get {
            return this._MissionStarCount;
        }
        set {
            this.__isset.MissionStarCount = true;
            this._MissionStarCount = value;
        }
    }
    /// <summary>
    /// This and the other ID-named settings through ID 8 are stored as plain numbers. Nothing in
    /// this class looks them up, so an id that matches no entry anywhere is still accepted, stored
    /// and written.
    /// </summary>
    public int MissionMusicID {
        get {
            return this._MissionMusicID;
        }
        set {
            this.__isset.MissionMusicID = true;
            this._MissionMusicID = value;
        }
    }
    public int MissionLevelID {
        get {
            return this._MissionLevelID;
        }
        set {
            this.__isset.MissionLevelID = true;
            this._MissionLevelID = value;
        }
    }
    public int MissionModeID {
        get {
            return this._MissionModeID;
        }
        set {
            this.__isset.MissionModeID = true;
            this._MissionModeID = value;
        }
    }
    public int MissionLimitID {
        get {
            return this._MissionLimitID;
        }
        set {
            this.__isset.MissionLimitID = true;
            this._MissionLimitID = value;
        }
    }
    public int MissionAwardID {
        get {
            return this._MissionAwardID;
        }
        set {
            this.__isset.MissionAwardID = true;
            this._MissionAwardID = value;
        }
    }
    public int MissionNameID {
        get {
            return this._MissionNameID;
        }
        set {
            this.__isset.MissionNameID = true;
            this._MissionNameID = value;
        }
    }
    public int MissionNormalHP {
        get {
            return this._MissionNormalHP;
        }
        set {
            this.__isset.MissionNormalHP = true;
            this._MissionNormalHP = value;
        }
    }
    public int MissionBoxHP {
        get {
            return this._MissionBoxHP;
        }
        set {
            this.__isset.MissionBoxHP = true;
            this._MissionBoxHP = value;
        }
    }
    public int MissionNameStart {
        get {
            return this._MissionNameStart;
        }
        set {
            this.__isset.MissionNameStart = true;
            this._MissionNameStart = value;
        }
    }
    public int MissionTotal {
        get {
            return this._MissionTotal;
        }
        set {
            this.__isset.MissionTotal = true;
            this._MissionTotal = value;
        }
    }
    public int MissionLoopStart {
        get {
            return this._MissionLoopStart;
        }
        set {
            this.__isset.MissionLoopStart = true;
            this._MissionLoopStart = value;
        }
    }
    public int MissionRushBuyID {
        get {
            return this._MissionRushBuyID;
        }
        set {
            this.__isset.MissionRushBuyID = true;
            this._MissionRushBuyID = value;
        }
    }
    public int MissionMusicRefreshID {
        get {
            return this._MissionMusicRefreshID;
        }
        set {
            this.__isset.MissionMusicRefreshID = true;
            this._MissionMusicRefreshID = value;
        }
    }
    public int MissionRushClickID {
        get {
            return this._MissionRushClickID;
        }
        set {
            this.__isset.MissionRushClickID = true;
            this._MissionRushClickID = value;
        }
    }
    public int MissionCountTotal {
        get {
            return this._MissionCountTotal;
        }
        set {
            this.__isset.MissionCountTotal = true;
            this._MissionCountTotal = value;
        }
    }
    /// <summary>
    /// Reads one struct in a single pass: each loop turn gets a field header, sets at most one
    /// property, then closes the field. A field that appears twice keeps its last value. A field
    /// that never appears leaves its value and flag as they were before the call, so reading into a
    /// reused object can mix old and new settings.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
        iprot.ReadStructBegin();
        while (true) {
            Thrift.Protocol.TField field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
                break;
            }
            // The ID alone decides which property is set, so the numbers in these cases must stay
            // equal to those used in Write. Swapping, say, 9 and 10 would load MissionNormalHP
            // into MissionBoxHP on the other side without any error.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionCount = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionStarCount = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionMusicID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionLevelID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionModeID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionLimitID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionAwardID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 8:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionNameID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 9:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionNormalHP = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 10:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionBoxHP = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 11:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionNameStart = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 12:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionTotal = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 13:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionLoopStart = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 14:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionRushBuyID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 15:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionMusicRefreshID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 16:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionRushClickID = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // ID 17 is the highest known. Any larger, zero or negative ID goes to the default
                // branch.
                case 17:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        this.MissionCountTotal = iprot.ReadI32();
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Skip consumes the whole value of an unknown field by its type, including nested
                // structs, lists or maps, so the next ReadFieldBegin lands on a real header. A
                // peer that sends more than these seventeen fields can therefore still be read.
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Called after every field, handled or skipped, so that the protocol's begin and end
            // calls stay paired.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order, 1 to 17, then a Stop marker. Read accepts any
    /// order, but this fixed order makes the output for the same settings always identical.
    /// Example: a new object with only MissionMusicID = 12 and MissionModeID = 2 set produces field
    /// 3 holding 12, then field 5 holding 2, then Stop. A reader then gets those two flagged and
    /// the other fifteen at 0 and unflagged.
    /// </summary>
    public void Write (Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PassModeCfg");
        oprot.WriteStructBegin(struc);
        // One TField is reused for all seventeen fields. Each block rewrites Name, Type and ID
        // before WriteFieldBegin; a block that left one out would send a header carrying the
        // previous field's data.
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Int settings are checked only against their flag, never for null or range, so a flagged
        // 0 goes out as 0.
        if (this.__isset.MissionCount) {
            field.Name = "MissionCount";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionCount);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionStarCount) {
            field.Name = "MissionStarCount";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionStarCount);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionMusicID) {
            field.Name = "MissionMusicID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionMusicID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionLevelID) {
            field.Name = "MissionLevelID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionLevelID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionModeID) {
            field.Name = "MissionModeID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionModeID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionLimitID) {
            field.Name = "MissionLimitID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionLimitID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionAwardID) {
            field.Name = "MissionAwardID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionAwardID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionNameID) {
            field.Name = "MissionNameID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionNameID);
            oprot.WriteFieldEnd();
        }
        // Read matches only on the ID, so this name string can change without affecting how Read
        // in this code assigns the value, while changing the ID would.
        if (this.__isset.MissionNormalHP) {
            field.Name = "MissionNormalHP";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionNormalHP);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionBoxHP) {
            field.Name = "MissionBoxHP";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionBoxHP);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionNameStart) {
            field.Name = "MissionNameStart";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionNameStart);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionTotal) {
            field.Name = "MissionTotal";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionTotal);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionLoopStart) {
            field.Name = "MissionLoopStart";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionLoopStart);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionRushBuyID) {
            field.Name = "MissionRushBuyID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 14;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionRushBuyID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionMusicRefreshID) {
            field.Name = "MissionMusicRefreshID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 15;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionMusicRefreshID);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.MissionRushClickID) {
            field.Name = "MissionRushClickID";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 16;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionRushClickID);
            oprot.WriteFieldEnd();
        }
        // This is the last field. Adding an eighteenth setting needs a backing field, property,
        // Isset flag, Read case, Write block and ToString entry, all using the same new ID.
        if (this.__isset.MissionCountTotal) {
            field.Name = "MissionCountTotal";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 17;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.MissionCountTotal);
            oprot.WriteFieldEnd();
        }
        // Stop is written even when no flag is set. An empty PassModeCfg therefore serializes to a
        // struct with no fields, which Read turns back into an object with every flag false.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all seventeen values in ID order using the getters, so unset ones show as 0; compare
    /// with __isset to tell which were really sent.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("PassModeCfg(");
        __sb.Append("MissionCount: ");
        __sb.Append(this.MissionCount);
        __sb.Append(",MissionStarCount: ");
        __sb.Append(this.MissionStarCount);
        __sb.Append(",MissionMusicID: ");
        __sb.Append(this.MissionMusicID);
        __sb.Append(",MissionLevelID: ");
        __sb.Append(this.MissionLevelID);
        __sb.Append(",MissionModeID: ");
        __sb.Append(this.MissionModeID);
        __sb.Append(",MissionLimitID: ");
        __sb.Append(this.MissionLimitID);
        __sb.Append(",MissionAwardID: ");
        __sb.Append(this.MissionAwardID);
        __sb.Append(",MissionNameID: ");
        __sb.Append(this.MissionNameID);
        __sb.Append(",MissionNormalHP: ");
        __sb.Append(this.MissionNormalHP);
        __sb.Append(",MissionBoxHP: ");
        __sb.Append(this.MissionBoxHP);
        __sb.Append(",MissionNameStart: ");
        __sb.Append(this.MissionNameStart);
        __sb.Append(",MissionTotal: ");
        __sb.Append(this.MissionTotal);
        __sb.Append(",MissionLoopStart: ");
        __sb.Append(this.MissionLoopStart);
        __sb.Append(",MissionRushBuyID: ");
        __sb.Append(this.MissionRushBuyID);
        __sb.Append(",MissionMusicRefreshID: ");
        __sb.Append(this.MissionMusicRefreshID);
        __sb.Append(",MissionRushClickID: ");
        __sb.Append(this.MissionRushClickID);
        __sb.Append(",MissionCountTotal: ");
        __sb.Append(this.MissionCountTotal);
        __sb.Append(")");
        return __sb.ToString();
    }

    [System.Serializable]
    public struct Isset {
        public bool MissionCount;
        public bool MissionStarCount;
        public bool MissionMusicID;
        public bool MissionLevelID;
        public bool MissionModeID;
        public bool MissionLimitID;
        public bool MissionAwardID;
        public bool MissionNameID;
        public bool MissionNormalHP;
        public bool MissionBoxHP;
        public bool MissionNameStart;
        public bool MissionTotal;
        public bool MissionLoopStart;
        public bool MissionRushBuyID;
        public bool MissionMusicRefreshID;
        public bool MissionRushClickID;
        public bool MissionCountTotal;
    }
}
