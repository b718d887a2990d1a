/*
 * One touch action: the animations, sounds and functions for a male and a female player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A Thrift-serializable row of nine 32-bit integer fields, tagged 1 to 9 on the wire in
/// declaration order. Each public setter also raises the matching flag in __isset, and Write emits
/// only flagged fields.
/// </summary>
[Serializable]
public class TouchAnimation : TBase
{
    private int _ID;
    private int _MaleAnimation;
    private int _FemaleAnimation;
    private int _MaleSound;
    private int _FemaleSound;
    private int _MaleFunc;
    private int _FemaleFunc;
    private int _MaleVIPFunc;
    private int _FemaleVIPFunc;

    /// <summary>
    /// Tracks which fields were assigned through their setters since construction. Flags are never
    /// cleared, so a field set to 0 still counts as present and is written, while a field never
    /// assigned is left out of Write even though its getter returns 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool MaleAnimation;
        public bool FemaleAnimation;
        public bool MaleSound;
        public bool FemaleSound;
        public bool MaleFunc;
        public bool FemaleFunc;
        public bool MaleVIPFunc;
        public bool FemaleVIPFunc;
    }

    /// <summary>
    /// Every property below follows one pattern: the setter flags its field in __isset before
    /// storing the value, so writing a backing field directly leaves that field out of Write.
    /// </summary>
    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public int MaleAnimation
    {
        get { return _MaleAnimation; }
        set { __isset.MaleAnimation = true; _MaleAnimation = value; }
    }

    public int FemaleAnimation
    {
        get { return _FemaleAnimation; }
        set { __isset.FemaleAnimation = true; _FemaleAnimation = value; }
    }

    public int MaleSound
    {
        get { return _MaleSound; }
        set { __isset.MaleSound = true; _MaleSound = value; }
    }

    public int FemaleSound
    {
        get { return _FemaleSound; }
        set { __isset.FemaleSound = true; _FemaleSound = value; }
    }

    public int MaleFunc
    {
        get { return _MaleFunc; }
        set { __isset.MaleFunc = true; _MaleFunc = value; }
    }

    public int FemaleFunc
    {
        get { return _FemaleFunc; }
        set { __isset.FemaleFunc = true; _FemaleFunc = value; }
    }

    public int MaleVIPFunc
    {
        get { return _MaleVIPFunc; }
        set { __isset.MaleVIPFunc = true; _MaleVIPFunc = value; }
    }

    public int FemaleVIPFunc
    {
        get { return _FemaleVIPFunc; }
        set { __isset.FemaleVIPFunc = true; _FemaleVIPFunc = value; }
    }

    /// <summary>
    /// Reads fields until the protocol reports a Stop field, so fields may arrive in any order, and
    /// missing ones keep their current value and flag.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Field IDs outside 1 to 9 fall to default and are skipped whole, so data that carries
            // extra fields still reads. A known ID with a type other than I32 is skipped the same
            // way, and that property stays unchanged.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        // Assigning through the property rather than _ID is what marks the field
                        // as set, so a row that is read and then written again keeps the same
                        // fields.
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        MaleAnimation = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        FemaleAnimation = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        MaleSound = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        FemaleSound = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        MaleFunc = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        FemaleFunc = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        MaleVIPFunc = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 9:
                    if (field.Type == TType.I32)
                    {
                        FemaleVIPFunc = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // ReadFieldEnd must follow every field, skipped ones included, to keep the protocol
            // positioned for the next ReadFieldBegin.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, each flagged field in ID order, then a Stop marker; a fresh object
    /// with nothing assigned writes only the header and Stop. For example, after setting only ID =
    /// 7 and MaleSound = 3, fields 1 and 4 are written and the other seven are absent, not zero.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("TouchAnimation"));
        // One TField is reused for every field, and each block overwrites Name, Type and ID before
        // WriteFieldBegin, so a new field block must set all three.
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
        if (__isset.MaleAnimation)
        {
            field.Name = "MaleAnimation";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaleAnimation);
            oprot.WriteFieldEnd();
        }
        if (__isset.FemaleAnimation)
        {
            field.Name = "FemaleAnimation";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FemaleAnimation);
            oprot.WriteFieldEnd();
        }
        if (__isset.MaleSound)
        {
            field.Name = "MaleSound";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaleSound);
            oprot.WriteFieldEnd();
        }
        if (__isset.FemaleSound)
        {
            field.Name = "FemaleSound";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FemaleSound);
            oprot.WriteFieldEnd();
        }
        if (__isset.MaleFunc)
        {
            field.Name = "MaleFunc";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaleFunc);
            oprot.WriteFieldEnd();
        }
        if (__isset.FemaleFunc)
        {
            field.Name = "FemaleFunc";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FemaleFunc);
            oprot.WriteFieldEnd();
        }
        if (__isset.MaleVIPFunc)
        {
            field.Name = "MaleVIPFunc";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaleVIPFunc);
            oprot.WriteFieldEnd();
        }
        if (__isset.FemaleVIPFunc)
        {
            field.Name = "FemaleVIPFunc";
            field.Type = TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FemaleVIPFunc);
            oprot.WriteFieldEnd();
        }
        // The Stop field ends the reading loop in Read; without it, a reader would consume the
        // bytes after this struct as fields.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all nine values whether set or not, so an unset field shows as 0 and cannot be told
    /// apart from one set to 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("TouchAnimation(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",MaleAnimation: ");
        sb.Append(MaleAnimation);
        sb.Append(",FemaleAnimation: ");
        sb.Append(FemaleAnimation);
        sb.Append(",MaleSound: ");
        sb.Append(MaleSound);
        sb.Append(",FemaleSound: ");
        sb.Append(FemaleSound);
        sb.Append(",MaleFunc: ");
        sb.Append(MaleFunc);
        sb.Append(",FemaleFunc: ");
        sb.Append(FemaleFunc);
        sb.Append(",MaleVIPFunc: ");
        sb.Append(MaleVIPFunc);
        sb.Append(",FemaleVIPFunc: ");
        sb.Append(FemaleVIPFunc);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// VTouchAnimation is another name for the base class's Rows: reading it returns that same list,
/// and assigning it replaces Rows.
/// </summary>
[Serializable]
public class TouchAnimationArray : TableArray<TouchAnimation>
{
    public List<TouchAnimation> VTouchAnimation
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class TouchAnimationReader
{
    /// <summary>
    /// Copies rows into the hashtable keyed by boxed ID and keeps any entry already present. If two
    /// rows share ID 4, only the first in list order is stored, and a key placed there before the
    /// call is never overwritten. The method only adds entries to the map it is given.
    /// </summary>
    public static void Array2Hash(TouchAnimationArray vTouchAnimation, ref Hashtable mapTouchAnimation)
    {
        foreach (TouchAnimation row in vTouchAnimation.VTouchAnimation)
        {
            if (!mapTouchAnimation.Contains(row.ID))
            {
                mapTouchAnimation.Add(row.ID, row);
            }
        }
    }
}
