/*
 * One constellation swap row: the goods a constellation at a star value swaps for, for male and
 * female players.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class ConstellationSwapLine : TBase
{
    /// <summary>
    /// ConsID and Star together form the lookup key that Array2Hash builds.
    /// </summary>
    private int _ConsID;
    private int _Star;
    /// <summary>
    /// The male and female goods lists each stay null until read or set.
    /// </summary>
    private List<ConsGoods> _Goods_M;
    private List<ConsGoods> _Goods_F;

    /// <summary>
    /// One flag per field. Write needs the flag, and for the two lists it also needs a non-null
    /// value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ConsID;
        public bool Star;
        public bool Goods_M;
        public bool Goods_F;
    }

    public int ConsID
    {
        get { return _ConsID; }
        set { __isset.ConsID = true; _ConsID = value; }
    }

    public int Star
    {
        get { return _Star; }
        set { __isset.Star = true; _Star = value; }
    }

    public List<ConsGoods> Goods_M
    {
        get { return _Goods_M; }
        // Assigning null still raises the flag, but Write skips a null list.
        set { __isset.Goods_M = true; _Goods_M = value; }
    }

    public List<ConsGoods> Goods_F
    {
        get { return _Goods_F; }
        set { __isset.Goods_F = true; _Goods_F = value; }
    }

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
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ConsID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Star = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    // Each goods list must arrive as a list; any other type is skipped and the old
                    // list is kept.
                    if (field.Type == TType.List)
                    {
                        {
                            // A new list replaces the old one, so a repeated field 3 keeps only
                            // its last occurrence.
                            Goods_M = new List<ConsGoods>();
                            TList _list7 = iprot.ReadListBegin();
                            for (int _i7 = 0; _i7 < _list7.Count; ++_i7)
                            {
                                ConsGoods _elem7;
                                _elem7 = new ConsGoods();
                                // Each element reads its own nested struct, Stop marker included,
                                // so reading resumes right at the next element or at the list end.
                                _elem7.Read(iprot);
                                Goods_M.Add(_elem7);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        {
                            // Same as Goods_M, but for field 4.
                            Goods_F = new List<ConsGoods>();
                            TList _list8 = iprot.ReadListBegin();
                            for (int _i8 = 0; _i8 < _list8.Count; ++_i8)
                            {
                                ConsGoods _elem8;
                                _elem8 = new ConsGoods();
                                _elem8.Read(iprot);
                                Goods_F.Add(_elem8);
                            }
                            iprot.ReadListEnd();
                        }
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
        oprot.WriteStructBegin(new TStruct("ConstellationSwapLine"));
        // One TField is reused; each block sets name, type and id before WriteFieldBegin.
        TField field = new TField();
        if (__isset.ConsID)
        {
            field.Name = "ConsID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ConsID);
            oprot.WriteFieldEnd();
        }
        if (__isset.Star)
        {
            field.Name = "Star";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Star);
            oprot.WriteFieldEnd();
        }
        // Written only when non-null and flagged. An empty list still writes a header with count
        // 0.
        if (Goods_M != null && __isset.Goods_M)
        {
            field.Name = "Goods_M";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
                // The header declares struct elements and the count, then each ConsGoods writes
                // itself. For example, two goods give a header (Struct, 2) and two nested structs.
                oprot.WriteListBegin(new TList(TType.Struct, Goods_M.Count));
                foreach (ConsGoods _iter9 in Goods_M)
                {
                    // Each nested ConsGoods writes only its own flagged fields, followed by its
                    // own Stop.
                    _iter9.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (Goods_F != null && __isset.Goods_F)
        {
            field.Name = "Goods_F";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, Goods_F.Count));
                foreach (ConsGoods _iter10 in Goods_F)
                {
                    _iter10.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ConstellationSwapLine(");
        sb.Append("ConsID: ");
        sb.Append(ConsID);
        sb.Append(",Star: ");
        sb.Append(Star);
        sb.Append(",Goods_M: ");
        sb.Append(Goods_M);
        sb.Append(",Goods_F: ");
        sb.Append(Goods_F);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class ConstellationSwapLineArray : TableArray<ConstellationSwapLine>
{
    /// <summary>
    /// Exposes Rows under the table's own name; get and set go straight to Rows.
    /// </summary>
    public List<ConstellationSwapLine> VConstellationSwapLine
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ConstellationSwapLineReader
{
    // Keyed by constellation id times ten plus star, the key GetConstellationSwapLine builds.
    public static void Array2Hash(ConstellationSwapLineArray vConstellationSwapLine, ref Hashtable mapConstellationSwapLine)
    {
        foreach (ConstellationSwapLine row in vConstellationSwapLine.VConstellationSwapLine)
        {
            // For example, ConsID 3 with Star 2 gives 32. Keys stay distinct only while Star is 0
            // to 9: ConsID 1 with Star 12 also gives 22, the same as ConsID 2 with Star 2.
            int id = row.ConsID * 10 + row.Star;
            // The first row per key wins. The check keeps Hashtable.Add from throwing on a
            // duplicate key, so a later row with the same key is simply dropped.
            if (!mapConstellationSwapLine.Contains(id))
            {
                mapConstellationSwapLine.Add(id, row);
            }
        }
    }

}
