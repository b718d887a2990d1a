/*
 * Base config: time coefficients by music speed. vBpm holds rising BPM thresholds and
 * vCoefficient the coefficient from each threshold on.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Holds two parallel lists, integer BPM thresholds and double coefficients matched by index, and
/// moves them through a Thrift protocol. Read fills each list through its property, which raises
/// the matching Isset flag. Write emits only lists that are both flagged and non-null, so a field
/// missing from the input is also missing from the output. getCoefficient walks both lists together
/// to turn a BPM into a coefficient, while ToString reports only the list sizes.
/// </summary>
[System.Serializable]
public class ContractTimeCoefficient : TBase
{
    private List<int> _vBpm;
    private List<double> _vCoefficient;

    /// <summary>
    /// Records which lists were assigned through their setters; Write checks these flags, so a list
    /// stored straight into the private field is never written.
    /// </summary>
    public Isset __isset;

    public List<int> vBpm
    {
        get { return _vBpm; }
        set
        {
            // The flag is raised even when the value is null; the null check in Write then keeps
            // the field out.
            __isset.vBpm = true;
            _vBpm = value;
        }
    }

    public List<double> vCoefficient
    {
        get { return _vCoefficient; }
        set
        {
            __isset.vCoefficient = true;
            _vCoefficient = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool vBpm;
        public bool vCoefficient;
    }

    /// <summary>
    /// Reads field headers until the Stop marker. Field 1 fills vBpm and field 2 fills vCoefficient
    /// only when the header says list; any other type or ID is skipped whole, so the next header
    /// lines up.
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
                    if (field.Type == TType.List)
                    {
                        // A fresh list replaces any earlier one, so if field 1 appears twice only
                        // its last copy is kept.
                        vBpm = new List<int>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            vBpm.Add(iprot.ReadI32());
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.List)
                    {
                        vCoefficient = new List<double>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            vCoefficient.Add(iprot.ReadDouble());
                        }
                        iprot.ReadListEnd();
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
        oprot.WriteStructBegin(new TStruct("ContractTimeCoefficient"));
        TField field = new TField();
        if (vBpm != null && __isset.vBpm)
        {
            field.Name = "vBpm";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header carries the element type and count that the loop in Read uses to know how
            // many values follow.
            oprot.WriteListBegin(new TList(TType.I32, vBpm.Count));
            foreach (int elem in vBpm)
            {
                oprot.WriteI32(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        if (vCoefficient != null && __isset.vCoefficient)
        {
            field.Name = "vCoefficient";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteListBegin(new TList(TType.Double, vCoefficient.Count));
            foreach (double elem in vCoefficient)
            {
                oprot.WriteDouble(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        // Read stops at this marker; without it the reader would run past the struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("ContractTimeCoefficient(");
        sb.Append("vBpm: ");
        sb.Append((vBpm == null ? "<null>" : vBpm.Count.ToString()));
        sb.Append(",vCoefficient: ");
        sb.Append((vCoefficient == null ? "<null>" : vCoefficient.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }


    /// <summary>
    /// The coefficient of the highest threshold at or below the BPM; 1 below the first.
    /// </summary>
    public float getCoefficient(int nBpm)
    {
        // Returned unchanged when either list is null or when no threshold is reached.
        float fCoefficient = 1f;
        if (vBpm == null || vCoefficient == null)
        {
            return fCoefficient;
        }
        // Bounded by the shorter list, and later matches overwrite earlier ones because the loop
        // never breaks. With vBpm {0, 120, 160} and vCoefficient {1.0, 1.2, 1.5}, a BPM of 140
        // matches index 0, then index 1, and skips index 2, giving 1.2; a BPM of 120 also gives
        // 1.2.
        for (int i = 0; i < vBpm.Count && i < vCoefficient.Count; ++i)
        {
            if (nBpm >= vBpm[i])
            {
                // The stored double is narrowed to float here, so some precision can be lost.
                fCoefficient = (float)vCoefficient[i];
            }
        }
        return fCoefficient;
    }
}
