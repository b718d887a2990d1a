/*
 * One stage: its id, name, icon, VIP level and style, its light maps, the animations each room
 * position plays and the actions players enter a battle with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Nine fields with ids 1 to 9: six scalars, then three lists, which are LightMap of ints,
/// DefaultAnim of IdList structs and BattleEnterAction of PartnerAction structs. Setters raise
/// __isset flags and Write emits only flagged fields. String and list fields must also be non-null
/// to be written.
/// </summary>
[Serializable]
public class StageCfg : TBase
{
    private int _StageId;
    private string _StageName;
    private string _Icon;
    private int _VIP;
    /// <summary>
    /// Stored as an enum but carried as I32. Read casts any int, so a number with no named
    /// EStageType member is kept as it is and written back unchanged.
    /// </summary>
    private EStageType _Style;
    private int _DefaultLightMapId;
    /// <summary>
    /// The three lists stay null until Read meets their field or a caller assigns them, so code
    /// that uses them, such as the two getters below, must allow for null.
    /// </summary>
    private List<int> _LightMap;
    private List<IdList> _DefaultAnim;
    private List<PartnerAction> _BattleEnterAction;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool StageId;
        public bool StageName;
        public bool Icon;
        public bool VIP;
        public bool Style;
        public bool DefaultLightMapId;
        public bool LightMap;
        public bool DefaultAnim;
        public bool BattleEnterAction;
    }

    public int StageId
    {
        get { return _StageId; }
        set { __isset.StageId = true; _StageId = value; }
    }

    public string StageName
    {
        get { return _StageName; }
        set { __isset.StageName = true; _StageName = value; }
    }

    public string Icon
    {
        get { return _Icon; }
        set { __isset.Icon = true; _Icon = value; }
    }

    public int VIP
    {
        get { return _VIP; }
        set { __isset.VIP = true; _VIP = value; }
    }

    public EStageType Style
    {
        get { return _Style; }
        set { __isset.Style = true; _Style = value; }
    }

    public int DefaultLightMapId
    {
        get { return _DefaultLightMapId; }
        set { __isset.DefaultLightMapId = true; _DefaultLightMapId = value; }
    }

    public List<int> LightMap
    {
        get { return _LightMap; }
        set { __isset.LightMap = true; _LightMap = value; }
    }

    public List<IdList> DefaultAnim
    {
        get { return _DefaultAnim; }
        set { __isset.DefaultAnim = true; _DefaultAnim = value; }
    }

    public List<PartnerAction> BattleEnterAction
    {
        get { return _BattleEnterAction; }
        set { __isset.BattleEnterAction = true; _BattleEnterAction = value; }
    }

    // The animation ids of one room position, or null past the last position.
    public List<int> GetDefaultAnimList(int nIndex)
    {
        // Also returns null for a missing list, a negative index or a null entry. Example: with
        // three entries, index 2 returns entry 2's nIdArray, while 3 or -1 return null. A null
        // result doesn't say which case caused it.
        if (DefaultAnim == null || nIndex < 0 || nIndex >= DefaultAnim.Count || DefaultAnim[nIndex] == null)
            return null;
        return DefaultAnim[nIndex].nIdArray;
    }

    // The actions the player at a position enters the dance with; only the battle mode has them.
    public List<ActionGroup> GetDanceEnterActionGroup(int nIndex, EDanceMode eMode)
    {
        // The mode is checked first, so any mode other than DANCE_MODE_BATTLE gives null whatever
        // the index. In battle mode with two entries, index 1 returns entry 1's EnterAction, while
        // index 2, a null list or a null entry gives null.
        if (eMode != EDanceMode.DANCE_MODE_BATTLE || BattleEnterAction == null || nIndex < 0 || nIndex >= BattleEnterAction.Count || BattleEnterAction[nIndex] == null)
            return null;
        return BattleEnterAction[nIndex].EnterAction;
    }

    /// <summary>
    /// Reads until the stop marker. Scalars are taken only with their expected wire type and list
    /// fields only with type List; any other type, or an unknown id, is skipped.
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
                case 1:
                    if (field.Type == TType.I32)
                    {
                        StageId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        StageName = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        Icon = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        VIP = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        Style = (EStageType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        DefaultLightMapId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.List)
                    {
                        {
                            // Each time field 7 is read, a new list replaces the old one, so lists
                            // are never merged, even if the id appears twice in the input.
                            LightMap = new List<int>();
                            // The element count comes from the list header, and the loop reads
                            // exactly that many I32 values. A count of 0 leaves an empty list that
                            // is not null.
                            TList _list1 = iprot.ReadListBegin();
                            for (int _i1 = 0; _i1 < _list1.Count; ++_i1)
                            {
                                int _elem1;
                                _elem1 = iprot.ReadI32();
                                LightMap.Add(_elem1);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 8:
                    if (field.Type == TType.List)
                    {
                        {
                            DefaultAnim = new List<IdList>();
                            TList _list2 = iprot.ReadListBegin();
                            for (int _i2 = 0; _i2 < _list2.Count; ++_i2)
                            {
                                IdList _elem2;
                                // Each element is a new IdList that reads its own struct from the
                                // stream. Elements keep stream order, which is the index order
                                // GetDefaultAnimList looks up.
                                _elem2 = new IdList();
                                _elem2.Read(iprot);
                                DefaultAnim.Add(_elem2);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 9:
                    if (field.Type == TType.List)
                    {
                        {
                            // As with field 8, one new PartnerAction is made per element and kept
                            // in stream order, which is the index GetDanceEnterActionGroup looks
                            // up.
                            BattleEnterAction = new List<PartnerAction>();
                            TList _list3 = iprot.ReadListBegin();
                            for (int _i3 = 0; _i3 < _list3.Count; ++_i3)
                            {
                                PartnerAction _elem3;
                                _elem3 = new PartnerAction();
                                _elem3.Read(iprot);
                                BattleEnterAction.Add(_elem3);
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

    /// <summary>
    /// Writes each flagged field in id order, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("StageCfg"));
        TField field = new TField();
        if (__isset.StageId)
        {
            field.Name = "StageId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(StageId);
            oprot.WriteFieldEnd();
        }
        if (StageName != null && __isset.StageName)
        {
            field.Name = "StageName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(StageName);
            oprot.WriteFieldEnd();
        }
        if (Icon != null && __isset.Icon)
        {
            field.Name = "Icon";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Icon);
            oprot.WriteFieldEnd();
        }
        if (__isset.VIP)
        {
            field.Name = "VIP";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(VIP);
            oprot.WriteFieldEnd();
        }
        if (__isset.Style)
        {
            field.Name = "Style";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            // The enum is written as its underlying int, the inverse of the cast in Read.
            oprot.WriteI32((int)Style);
            oprot.WriteFieldEnd();
        }
        if (__isset.DefaultLightMapId)
        {
            field.Name = "DefaultLightMapId";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DefaultLightMapId);
            oprot.WriteFieldEnd();
        }
        if (LightMap != null && __isset.LightMap)
        {
            field.Name = "LightMap";
            field.Type = TType.List;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            {
                // The list header carries the element type and the count, which Read uses to know
                // how many values follow; the count is LightMap.Count at this moment.
                oprot.WriteListBegin(new TList(TType.I32, LightMap.Count));
                foreach (int _iter4 in LightMap)
                {
                    oprot.WriteI32(_iter4);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (DefaultAnim != null && __isset.DefaultAnim)
        {
            field.Name = "DefaultAnim";
            field.Type = TType.List;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            {
                // Elements are written through each struct's own Write in list order, so indexes
                // survive a round trip.
                oprot.WriteListBegin(new TList(TType.Struct, DefaultAnim.Count));
                foreach (IdList _iter5 in DefaultAnim)
                {
                    _iter5.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (BattleEnterAction != null && __isset.BattleEnterAction)
        {
            field.Name = "BattleEnterAction";
            field.Type = TType.List;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, BattleEnterAction.Count));
                foreach (PartnerAction _iter6 in BattleEnterAction)
                {
                    _iter6.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        // Ends the struct; Read relies on this marker to leave its loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Scalars print their values. The three lists print what List.ToString gives, which is the
    /// type name and not the elements, and null strings or lists print as nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("StageCfg(");
        sb.Append("StageId: ");
        sb.Append(StageId);
        sb.Append(",StageName: ");
        sb.Append(StageName);
        sb.Append(",Icon: ");
        sb.Append(Icon);
        sb.Append(",VIP: ");
        sb.Append(VIP);
        sb.Append(",Style: ");
        sb.Append(Style);
        sb.Append(",DefaultLightMapId: ");
        sb.Append(DefaultLightMapId);
        sb.Append(",LightMap: ");
        sb.Append(LightMap);
        sb.Append(",DefaultAnim: ");
        sb.Append(DefaultAnim);
        sb.Append(",BattleEnterAction: ");
        sb.Append(BattleEnterAction);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class StageCfgArray : TableArray<StageCfg>
{
    public List<StageCfg> VStageCfg
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class StageCfgReader
{
    /// <summary>
    /// Indexes stages by StageId as a boxed int. For a duplicate id, the first row, or an entry
    /// already in the map, is kept and later rows are dropped without notice. vStageCfg must not be
    /// null.
    /// </summary>
    public static void Array2Hash(StageCfgArray vStageCfg, ref Hashtable mapStageCfg)
    {
        foreach (StageCfg row in vStageCfg.VStageCfg)
        {
            if (!mapStageCfg.Contains(row.StageId))
            {
                mapStageCfg.Add(row.StageId, row);
            }
        }
    }

}
