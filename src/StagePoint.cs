/*
 * One stand point layout of a stage: which stage, game model, point type, player count and lovers
 * flag it is for, and its four point names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Each property setter also raises the matching flag in __isset, and Write emits only flagged
/// fields. So a field counts as present only once it has been assigned, through code or through
/// Read, never merely because it holds a value. For example, a new StagePoint with only ID = 0
/// assigned writes field 1 with value 0 and nothing else.
/// </summary>
[Serializable]
public class StagePoint : TBase
{
    /// <summary>
    /// Key used by StagePointReader.Array2Hash; rows that share an ID collapse to the first one
    /// seen there.
    /// </summary>
    private int _ID;
    private EStageType _StageType;
    private EGameModel _GameModel;
    private EPointType _PointType;
    private int _PlayerNumber;
    private bool _IsLovers;
    private int _FirstPoint;
    private int _FirstPoint2;
    /// <summary>
    /// Returned by GetPointName(1); PointName2 to PointName4 answer 2 to 4 in the same way.
    /// </summary>
    private string _PointName1;
    private string _PointName2;
    private string _PointName3;
    private string _PointName4;

    /// <summary>
    /// One flag per field, raised by the property setters and never lowered by any code here; Write
    /// consults these flags, not the field values.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool StageType;
        public bool GameModel;
        public bool PointType;
        public bool PlayerNumber;
        public bool IsLovers;
        public bool FirstPoint;
        public bool FirstPoint2;
        public bool PointName1;
        public bool PointName2;
        public bool PointName3;
        public bool PointName4;
    }

    /// <summary>
    /// Assigning any value, including 0, raises the flag, so Write will then send field 1 even
    /// though 0 is also the unset default.
    /// </summary>
    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public EStageType StageType
    {
        get { return _StageType; }
        set { __isset.StageType = true; _StageType = value; }
    }

    public EGameModel GameModel
    {
        get { return _GameModel; }
        set { __isset.GameModel = true; _GameModel = value; }
    }

    public EPointType PointType
    {
        get { return _PointType; }
        set { __isset.PointType = true; _PointType = value; }
    }

    public int PlayerNumber
    {
        get { return _PlayerNumber; }
        set { __isset.PlayerNumber = true; _PlayerNumber = value; }
    }

    public bool IsLovers
    {
        get { return _IsLovers; }
        set { __isset.IsLovers = true; _IsLovers = value; }
    }

    public int FirstPoint
    {
        get { return _FirstPoint; }
        set { __isset.FirstPoint = true; _FirstPoint = value; }
    }

    public int FirstPoint2
    {
        get { return _FirstPoint2; }
        set { __isset.FirstPoint2 = true; _FirstPoint2 = value; }
    }

    /// <summary>
    /// Assigning null still raises the flag, but Write also requires a non-null string, so a null
    /// name is never written.
    /// </summary>
    public string PointName1
    {
        get { return _PointName1; }
        set { __isset.PointName1 = true; _PointName1 = value; }
    }

    public string PointName2
    {
        get { return _PointName2; }
        set { __isset.PointName2 = true; _PointName2 = value; }
    }

    public string PointName3
    {
        get { return _PointName3; }
        set { __isset.PointName3 = true; _PointName3 = value; }
    }

    public string PointName4
    {
        get { return _PointName4; }
        set { __isset.PointName4 = true; _PointName4 = value; }
    }

    // Points are numbered 1 to 4; any other number has no name.
    public string GetPointName(int nPoint)
    {
        // A name that was never set comes back as null, while a number outside 1 to 4 comes back
        // as string.Empty. For example, GetPointName(3) on a fresh row yields null and
        // GetPointName(0) yields "".
        switch (nPoint)
        {
            case 1: return PointName1;
            case 2: return PointName2;
            case 3: return PointName3;
            case 4: return PointName4;
        }
        return string.Empty;
    }

    /// <summary>
    /// Reads fields until the Stop marker, matching each one by its numeric id and expected wire
    /// type. Fields absent from the stream keep their current values and flags, so reading into a
    /// reused object can mix old and new data.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // The wire carries ids, not names, so these case numbers must stay in step with the
            // ids that Write uses.
            switch (field.ID)
            {
                case 1:
                    // A field whose id is known but whose type differs is skipped rather than
                    // read, which keeps the stream aligned for the next field.
                    if (field.Type == TType.I32)
                    {
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        // The cast does not check the value, so an int with no matching EStageType
                        // member is kept as a raw number.
                        StageType = (EStageType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        GameModel = (EGameModel)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        PointType = (EPointType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        PlayerNumber = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.Bool)
                    {
                        IsLovers = iprot.ReadBool();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        FirstPoint = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        FirstPoint2 = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 9:
                    if (field.Type == TType.String)
                    {
                        PointName1 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 10:
                    if (field.Type == TType.String)
                    {
                        PointName2 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 11:
                    if (field.Type == TType.String)
                    {
                        PointName3 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 12:
                    if (field.Type == TType.String)
                    {
                        PointName4 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown ids are skipped whole, including nested structs or lists, so newer data
                // with extra fields still parses.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Must run once per field before the next ReadFieldBegin, as the protocol expects.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in id order 1 to 12, then the Stop marker that Read's loop waits for.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("StagePoint"));
        // One TField is reused for every field; each block resets Name, Type and ID before
        // WriteFieldBegin, so none of those three may be dropped.
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        if (__isset.StageType)
        {
            field.Name = "StageType";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // Enums go out as their int value, the same form Read casts back from.
            oprot.WriteI32((int)StageType);
            oprot.WriteFieldEnd();
        }
        if (__isset.GameModel)
        {
            field.Name = "GameModel";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)GameModel);
            oprot.WriteFieldEnd();
        }
        if (__isset.PointType)
        {
            field.Name = "PointType";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)PointType);
            oprot.WriteFieldEnd();
        }
        if (__isset.PlayerNumber)
        {
            field.Name = "PlayerNumber";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PlayerNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.IsLovers)
        {
            field.Name = "IsLovers";
            field.Type = TType.Bool;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(IsLovers);
            oprot.WriteFieldEnd();
        }
        if (__isset.FirstPoint)
        {
            field.Name = "FirstPoint";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FirstPoint);
            oprot.WriteFieldEnd();
        }
        if (__isset.FirstPoint2)
        {
            field.Name = "FirstPoint2";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FirstPoint2);
            oprot.WriteFieldEnd();
        }
        // String fields need both a flag and a non-null value. The int and bool fields above need
        // only the flag.
        if (PointName1 != null && __isset.PointName1)
        {
            field.Name = "PointName1";
            field.Type = TType.String;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PointName1);
            oprot.WriteFieldEnd();
        }
        if (PointName2 != null && __isset.PointName2)
        {
            field.Name = "PointName2";
            field.Type = TType.String;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PointName2);
            oprot.WriteFieldEnd();
        }
        if (PointName3 != null && __isset.PointName3)
        {
            field.Name = "PointName3";
            field.Type = TType.String;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PointName3);
            oprot.WriteFieldEnd();
        }
        if (PointName4 != null && __isset.PointName4)
        {
            field.Name = "PointName4";
            field.Type = TType.String;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PointName4);
            oprot.WriteFieldEnd();
        }
        // Without this marker Read would never leave its loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whatever its flag, so unset ints show 0 and unset names print nothing
    /// after the colon.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("StagePoint(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",StageType: ");
        sb.Append(StageType);
        sb.Append(",GameModel: ");
        sb.Append(GameModel);
        sb.Append(",PointType: ");
        sb.Append(PointType);
        sb.Append(",PlayerNumber: ");
        sb.Append(PlayerNumber);
        sb.Append(",IsLovers: ");
        sb.Append(IsLovers);
        sb.Append(",FirstPoint: ");
        sb.Append(FirstPoint);
        sb.Append(",FirstPoint2: ");
        sb.Append(FirstPoint2);
        sb.Append(",PointName1: ");
        sb.Append(PointName1);
        sb.Append(",PointName2: ");
        sb.Append(PointName2);
        sb.Append(",PointName3: ");
        sb.Append(PointName3);
        sb.Append(",PointName4: ");
        sb.Append(PointName4);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Rows type for the StagePoint table; VStagePoint is the list name that this table's data uses.
/// </summary>
[Serializable]
public class StagePointArray : TableArray<StagePoint>
{
    public List<StagePoint> VStagePoint
    {
        // Hands out the inherited Rows list itself; it stays null until it is assigned here or
        // Read meets list field 1.
        get { return Rows; }
        set { Rows = value; }
    }
}

public class StagePointReader
{
    /// <summary>
    /// Adds each row under its ID in list order. An ID that is already in the map, from an earlier
    /// call or from an earlier row, is left alone. Rows with IDs 5, 7, 5 leave 5 mapped to the
    /// first row and 7 to the second. Both the array's list and the map must be non-null.
    /// </summary>
    public static void Array2Hash(StagePointArray vStagePoint, ref Hashtable mapStagePoint)
    {
        foreach (StagePoint row in vStagePoint.VStagePoint)
        {
            // Hashtable.Add throws on a duplicate key, so the check keeps the first entry instead.
            // Keys are boxed ints, so lookups must also use int keys.
            if (!mapStagePoint.Contains(row.ID))
            {
                mapStagePoint.Add(row.ID, row);
            }
        }
    }
}
