/*
 * Holds fifteen 32-bit tuning values and moves them to and from a Thrift protocol stream as
 * numbered fields 1 through 15. Every property setter also raises the matching flag in __isset,
 * and Write checks only those flags, so a value reaches the stream only if it was assigned through
 * its property or restored by Read. Read walks the incoming fields by numeric ID and passes each
 * recognised one back through the same setters, which rebuilds both the value and its flag. Each
 * name must have the same ID in Read as in Write, or saved data lands in the wrong setting.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// DynLoversPowerCfg.cs
/// 连接正反面爆气参数配置
/// </summary>
[Serializable]
public class DynLoversPowerCfg : TBase {
    /// <summary>
    /// Backing fields start at 0 on a new instance; assigning them directly bypasses the setters,
    /// leaves the __isset flag false, and Write then omits the value without any error.
    /// </summary>
    private int _BurstNumber;
    private int _MaxPower;
    private int _PerfectIncrease;
    private int _GreatIncrease;
    private int _GoodIncrease;
    private int _MissIncrease;
    private int _SamePerfectIncrease;
    private int _SameGreatIncrease;
    private int _SameGoodIncrease;
    private int _SameMissIncrease;
    private int _NormalEffectNumber;
    private int _EasyEffectNumber;
    private int _HardEffectNumber;
    private int _MaxBurstNumber;
    private int _MinBurstNumber;

    /// <summary>
    /// Leaves every value at 0 and every flag false, so calling Write straight away emits only the
    /// stop marker, and reading that output back changes nothing.
    /// </summary>
    public DynLoversPowerCfg() {
    }

    /// <summary>
    /// 爆气次数。
    /// 值为零时，节奏不会爆气；
    /// 值大于零时，只有全程pefect成功可以爆气，并且在一个正面状态释放会爆气指定的次数；
    /// 值小于零时，只要在一个正面状态释放会爆气指定的绝对值次数（不限制在此期间的连击情况）
    /// </summary>
    public int BurstNumber
    {
        // The flag is raised on every assignment, even of 0 or of the value already held, so an
        // explicit 0 is still written and can be told apart from a field that was never assigned.
        set {
            __isset.BurstNumber = true;
            this._BurstNumber = value;
        }
        get {
            return this._BurstNumber;
        }
    }

    /// <summary>
    /// 积分条能量
    /// </summary>
    public int MaxPower
    {
        set {
            __isset.MaxPower = true;
            this._MaxPower = value;
        }
        get {
            return this._MaxPower;
        }
    }

    /// <summary>
    /// 增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int PerfectIncrease
    {
        set {
            __isset.PerfectIncrease = true;
            this._PerfectIncrease = value;
        }
        get {
            return this._PerfectIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int GreatIncrease
    {
        set {
            __isset.GreatIncrease = true;
            this._GreatIncrease = value;
        }
        get {
            return this._GreatIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int GoodIncrease
    {
        set {
            __isset.GoodIncrease = true;
            this._GoodIncrease = value;
        }
        get {
            return this._GoodIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int MissIncrease
    {
        set {
            __isset.MissIncrease = true;
            this._MissIncrease = value;
        }
        get {
            return this._MissIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int SamePerfectIncrease
    {
        set {
            __isset.SamePerfectIncrease = true;
            this._SamePerfectIncrease = value;
        }
        get {
            return this._SamePerfectIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int SameGreatIncrease
    {
        set {
            __isset.SameGreatIncrease = true;
            this._SameGreatIncrease = value;
        }
        get {
            return this._SameGreatIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int SameGoodIncrease
    {
        set {
            __isset.SameGoodIncrease = true;
            this._SameGoodIncrease = value;
        }
        get {
            return this._SameGoodIncrease;
        }
    }

    /// <summary>
    ///  增加爆气值的数值，不同的操作有不同的数值
    /// </summary>
    public int SameMissIncrease
    {
        set {
            __isset.SameMissIncrease = true;
            this._SameMissIncrease = value;
        }
        get {
            return this._SameMissIncrease;
        }
    }

    /// <summary>
    /// 正面状态持续律动数值
    /// 这边这个数值表示达到这个数值之前正面状态会增加爆气
    /// 如果正反面判定总数超过这个数值，则两个正面判定不会增加爆气值（因为正面持续律动到底了）
    /// </summary>
    public int NormalEffectNumber
    {
        set {
            __isset.NormalEffectNumber = true;
            this._NormalEffectNumber = value;
        }
        get {
            return this._NormalEffectNumber;
        }
    }

    /// <summary>
    /// 如果达到此数值，会触发爆气
    /// 注意，这里的爆气不会增加任何积分
    /// </summary>
    public int EasyEffectNumber
    {
        set {
            __isset.EasyEffectNumber = true;
            this._EasyEffectNumber = value;
        }
        get {
            return this._EasyEffectNumber;
        }
    }

    /// <summary>
    /// Follows the same pattern as the other settings: it is ID 13 in both Read and Write, and its
    /// flag is raised on every assignment.
    /// </summary>
    public int HardEffectNumber
    {
        set {
            __isset.HardEffectNumber = true;
            this._HardEffectNumber = value;
        }
        get {
            return this._HardEffectNumber;
        }
    }

    /// <summary>
    /// 最大爆气次数
    /// </summary>
    public int MaxBurstNumber
    {
        // Stored as given with no comparison against MinBurstNumber, so any pairing of the two,
        // including a maximum below the minimum, round-trips unchanged.
        set {
            __isset.MaxBurstNumber = true;
            this._MaxBurstNumber = value;
        }
        get {
            return this._MaxBurstNumber;
        }
    }

    /// <summary>
    /// 最小爆气次数
    /// </summary>
    public int MinBurstNumber
    {
        set {
            __isset.MinBurstNumber = true;
            this._MinBurstNumber = value;
        }
        get {
            return this._MinBurstNumber;
        }
    }


    /// <summary>
    /// Public and a value type, so a new instance starts with all fifteen flags false; clearing a
    /// flag here drops that field from Write without changing the stored value, which ToString
    /// keeps showing.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
        public bool BurstNumber;
        public bool MaxPower;
        public bool PerfectIncrease;
        public bool GreatIncrease;
        public bool GoodIncrease;
        public bool MissIncrease;
        public bool SamePerfectIncrease;
        public bool SameGreatIncrease;
        public bool SameGoodIncrease;
        public bool SameMissIncrease;
        public bool NormalEffectNumber;
        public bool EasyEffectNumber;
        public bool HardEffectNumber;
        public bool MaxBurstNumber;
        public bool MinBurstNumber;
    }

    /// <summary>
    /// Reads field headers until the stop marker and routes each one by numeric ID. A known ID
    /// carrying type I32 is assigned through its property, so its flag is raised as well; unknown
    /// IDs and mismatched types are skipped. Nothing is reset first, so on a reused instance any
    /// field missing from the stream keeps its earlier value and flag.
    /// </summary>
    public void Read (TProtocol iprot) {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
            field = iprot.ReadFieldBegin();
            // Stop is the marker Write emits through WriteFieldStop, and it is the only way out of
            // this loop.
            if (field.Type == TType.Stop) { 
                break;
            }
            // Dispatch uses only field.ID; the field name that Write puts in the header plays no
            // part here.
            switch (field.ID)
            {
                case 1:
                    // The type check guards against a field that reuses this ID with another type;
                    // Skip consumes that value's bytes so the next header is read from the right
                    // place, and BurstNumber and its flag stay as they were.
                    if (field.Type == TType.I32) {
                        BurstNumber = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Cases 2 to 15 repeat the pattern of case 1, each with its own property; a
                // mismatched type leaves that property and its flag untouched.
                case 2:
                    if (field.Type == TType.I32) {
                        MaxPower = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32) {
                        PerfectIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32) {
                        GreatIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32) {
                        GoodIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == TType.I32) {
                        MissIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32) {
                        SamePerfectIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 8:
                    if (field.Type == TType.I32) {
                        SameGreatIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 9:
                    if (field.Type == TType.I32) {
                        SameGoodIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 10:
                    if (field.Type == TType.I32) {
                        SameMissIncrease = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 11:
                    if (field.Type == TType.I32) {
                        NormalEffectNumber = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 12:
                    if (field.Type == TType.I32) {
                        EasyEffectNumber = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 13:
                    if (field.Type == TType.I32) {
                        HardEffectNumber = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 14:
                    if (field.Type == TType.I32) {
                        MaxBurstNumber = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 15:
                    if (field.Type == TType.I32) {
                        MinBurstNumber = iprot.ReadI32();
                    } else { 
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Any ID outside 1–15 is skipped whole, so data that carries extra fields still
                // loads, with those fields dropped.
                default: 
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Called for every field, skipped ones included, so each ReadFieldBegin is paired with
            // its end.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in ascending ID order, then a stop marker. For example, if only
    /// MaxPower = 100 and MinBurstNumber = 1 were set, the output holds field 2 with 100 and field
    /// 15 with 1. Reading that into a new instance gives those two values with only their flags
    /// true, and the other thirteen stay 0 and unflagged.
    /// </summary>
    public void Write(TProtocol oprot) {
        // Read never looks at the struct name; it matches on field IDs only.
        TStruct struc = new TStruct("DynLoversPowerCfg");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every block; each block sets Name, Type and ID before
        // WriteFieldBegin, so no earlier field's header carries into the next.
        TField field = new TField();
        // Only the flag is tested, not the value, so a BurstNumber of 0 or a negative count is
        // written whenever it was assigned.
        if (__isset.BurstNumber) {
            field.Name = "BurstNumber";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(BurstNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.MaxPower) {
            field.Name = "MaxPower";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxPower);
            oprot.WriteFieldEnd();
        }
        if (__isset.PerfectIncrease) {
            field.Name = "PerfectIncrease";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PerfectIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.GreatIncrease) {
            field.Name = "GreatIncrease";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GreatIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.GoodIncrease) {
            field.Name = "GoodIncrease";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GoodIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.MissIncrease) {
            field.Name = "MissIncrease";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MissIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.SamePerfectIncrease) {
            field.Name = "SamePerfectIncrease";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(SamePerfectIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.SameGreatIncrease) {
            field.Name = "SameGreatIncrease";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(SameGreatIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.SameGoodIncrease) {
            field.Name = "SameGoodIncrease";
            field.Type = TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(SameGoodIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.SameMissIncrease) {
            field.Name = "SameMissIncrease";
            field.Type = TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(SameMissIncrease);
            oprot.WriteFieldEnd();
        }
        if (__isset.NormalEffectNumber) {
            field.Name = "NormalEffectNumber";
            field.Type = TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NormalEffectNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.EasyEffectNumber) {
            field.Name = "EasyEffectNumber";
            field.Type = TType.I32;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EasyEffectNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.HardEffectNumber) {
            field.Name = "HardEffectNumber";
            field.Type = TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(HardEffectNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.MaxBurstNumber) {
            field.Name = "MaxBurstNumber";
            field.Type = TType.I32;
            field.ID = 14;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxBurstNumber);
            oprot.WriteFieldEnd();
        }
        // IDs appear here in ascending order; a further setting would need an unused ID here and
        // its own case in Read.
        if (__isset.MinBurstNumber) {
            field.Name = "MinBurstNumber";
            field.Type = TType.I32;
            field.ID = 15;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MinBurstNumber);
            oprot.WriteFieldEnd();
        }
        // Read's loop ends only on this marker, so it must follow the last field even when no flag
        // is set.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all fifteen values whatever their flags, so an unassigned setting shows 0, the same
    /// as an explicit 0; only __isset tells the two apart.
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("DynLoversPowerCfg(");
        __sb.Append("BurstNumber: ");
        __sb.Append(BurstNumber);
        __sb.Append(",MaxPower: ");
        __sb.Append(MaxPower);
        __sb.Append(",PerfectIncrease: ");
        __sb.Append(PerfectIncrease);
        __sb.Append(",GreatIncrease: ");
        __sb.Append(GreatIncrease);
        __sb.Append(",GoodIncrease: ");
        __sb.Append(GoodIncrease);
        __sb.Append(",MissIncrease: ");
        __sb.Append(MissIncrease);
        __sb.Append(",SamePerfectIncrease: ");
        __sb.Append(SamePerfectIncrease);
        __sb.Append(",SameGreatIncrease: ");
        __sb.Append(SameGreatIncrease);
        __sb.Append(",SameGoodIncrease: ");
        __sb.Append(SameGoodIncrease);
        __sb.Append(",SameMissIncrease: ");
        __sb.Append(SameMissIncrease);
        __sb.Append(",NormalEffectNumber: ");
        __sb.Append(NormalEffectNumber);
        __sb.Append(",EasyEffectNumber: ");
        __sb.Append(EasyEffectNumber);
        __sb.Append(",HardEffectNumber: ");
        __sb.Append(HardEffectNumber);
        __sb.Append(",MaxBurstNumber: ");
        __sb.Append(MaxBurstNumber);
        __sb.Append(",MinBurstNumber: ");
        __sb.Append(MinBurstNumber);
        __sb.Append(")");
        return __sb.ToString();
    }

}
