/*
 * One social relationship pose: the animations of both players, who it is for and what it costs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct with five optional i32 fields, ids 1 to 5, with Type carried on the wire as a
/// plain i32 and cast to and from SocialAnimationType.
/// </summary>
[Serializable]
public class SocialAnimation : TBase
{
    private int _Id;
    private SocialAnimationType _Type;
    private int _LeftAnimation;
    private int _RightAnimation;
    private int _Cost;

    /// <summary>
    /// One flag per field, set by each setter and therefore by Read; Write sends only flagged
    /// fields, so a row read without, say, Cost writes back without it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Id;
        public bool Type;
        public bool LeftAnimation;
        public bool RightAnimation;
        public bool Cost;
    }

    public int Id
    {
        get { return _Id; }
        // Each setter marks its flag before storing, so assigning a default value such as 0 still
        // counts as present.
        set { __isset.Id = true; _Id = value; }
    }

    public SocialAnimationType Type
    {
        get { return _Type; }
        set { __isset.Type = true; _Type = value; }
    }

    public int LeftAnimation
    {
        get { return _LeftAnimation; }
        set { __isset.LeftAnimation = true; _LeftAnimation = value; }
    }

    public int RightAnimation
    {
        get { return _RightAnimation; }
        set { __isset.RightAnimation = true; _RightAnimation = value; }
    }

    public int Cost
    {
        get { return _Cost; }
        set { __isset.Cost = true; _Cost = value; }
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
                    // Each case reads only when the wire type is i32; a mismatched type is skipped
                    // and the field keeps its current value and flag.
                    if (field.Type == TType.I32)
                    {
                        Id = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        // A C# enum cast accepts any int, so a number with no named
                        // SocialAnimationType member is stored as it is and prints as that number
                        // in ToString.
                        Type = (SocialAnimationType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        LeftAnimation = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        RightAnimation = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        Cost = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Ids other than 1 to 5 are skipped by their type, so rows carrying extra fields
                // still read.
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
        oprot.WriteStructBegin(new TStruct("SocialAnimation"));
        TField field = new TField();
        // Fields are written in ascending id order, and each block runs only when its flag is set;
        // the one TField object is refilled for each.
        if (__isset.Id)
        {
            field.Name = "Id";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Id);
            oprot.WriteFieldEnd();
        }
        if (__isset.Type)
        {
            field.Name = "Type";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The enum is written back as its underlying int, the same form Read expects for id 2.
            oprot.WriteI32((int)Type);
            oprot.WriteFieldEnd();
        }
        if (__isset.LeftAnimation)
        {
            field.Name = "LeftAnimation";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LeftAnimation);
            oprot.WriteFieldEnd();
        }
        if (__isset.RightAnimation)
        {
            field.Name = "RightAnimation";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RightAnimation);
            oprot.WriteFieldEnd();
        }
        if (__isset.Cost)
        {
            field.Name = "Cost";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Cost);
            oprot.WriteFieldEnd();
        }
        // The stop marker closes the field list; Read's loop ends on it.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        // All five values are printed whether or not their flags are set, so unset fields show
        // their defaults.
        StringBuilder sb = new StringBuilder("SocialAnimation(");
        sb.Append("Id: ");
        sb.Append(Id);
        sb.Append(",Type: ");
        sb.Append(Type);
        sb.Append(",LeftAnimation: ");
        sb.Append(LeftAnimation);
        sb.Append(",RightAnimation: ");
        sb.Append(RightAnimation);
        sb.Append(",Cost: ");
        sb.Append(Cost);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of SocialAnimation rows; VSocialAnimation reads and writes the base Rows list directly, so
/// assigning it replaces the rows the table holds.
/// </summary>
[Serializable]
public class SocialAnimationArray : TableArray<SocialAnimation>
{
    public List<SocialAnimation> VSocialAnimation
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class SocialAnimationReader
{
    /// <summary>
    /// Adds each row of the array to the caller's Hashtable under its Id, keeping entries already
    /// present; for example, rows with Ids 2, 5, 2 leave the first row with Id 2 and the row with
    /// Id 5, and the later Id 2 row is dropped.
    /// </summary>
    public static void Array2Hash(SocialAnimationArray vSocialAnimation, ref Hashtable mapSocialAnimation)
    {
        foreach (SocialAnimation row in vSocialAnimation.VSocialAnimation)
        {
            // Contains and Add both use the boxed int Id, so a key matches only when it was also
            // stored as an int.
            if (!mapSocialAnimation.Contains(row.Id))
            {
                mapSocialAnimation.Add(row.Id, row);
            }
        }
    }
}
