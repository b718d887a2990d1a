/*
 * One player tag (title): its type, sex (2 for both), title, word and colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Values enter through the properties or Read, and Write sends back only the fields whose presence
/// flag is set, so a row built in code with only ID assigned serializes as field 1 alone.
/// </summary>
[Serializable]
public class PlayerTag : TBase
{
    private int _ID;
    private int _Type;
    private int _Sex;
    private string _Title;
    private string _Word;
    private string _FontColor;
    private string _BgColor;

    /// <summary>
    /// Presence flags, one per field, all false on a new object. Being a public struct field, a
    /// flag can be cleared in place, as in row.__isset.Word = false, to keep that field out of
    /// Write while its value stays.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool Type;
        public bool Sex;
        public bool Title;
        public bool Word;
        public bool FontColor;
        public bool BgColor;
    }

    public int ID
    {
        get { return _ID; }
        // Each setter raises its flag even for 0 or null; assigning _ID directly instead would
        // change the value without Write ever sending it.
        set { __isset.ID = true; _ID = value; }
    }

    public int Type
    {
        get { return _Type; }
        set { __isset.Type = true; _Type = value; }
    }

    public int Sex
    {
        get { return _Sex; }
        set { __isset.Sex = true; _Sex = value; }
    }

    public string Title
    {
        get { return _Title; }
        set { __isset.Title = true; _Title = value; }
    }

    public string Word
    {
        get { return _Word; }
        set { __isset.Word = true; _Word = value; }
    }

    public string FontColor
    {
        get { return _FontColor; }
        set { __isset.FontColor = true; _FontColor = value; }
    }

    public string BgColor
    {
        get { return _BgColor; }
        set { __isset.BgColor = true; _BgColor = value; }
    }

    /// <summary>
    /// Reads fields in whatever order the stream holds them until the Stop marker. Fields that do
    /// not appear keep their previous values and flags, since nothing is reset first. An ID from 1
    /// to 7 with the wrong wire type, or any other ID, is skipped with TProtocolUtil.Skip so the
    /// stream stays aligned for the next field header.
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
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Type = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Sex = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.String)
                    {
                        Title = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.String)
                    {
                        Word = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.String)
                    {
                        FontColor = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.String)
                    {
                        BgColor = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    // Unknown IDs are skipped instead of failing, so data carrying extra fields
                    // still loads.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields in ID order, 1 through 7, then the Stop marker. One TField is reused; each
    /// block sets its name, type and ID before WriteFieldBegin, so nothing carries over between
    /// fields.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("PlayerTag"));
        TField field = new TField();
        // Integer fields go out whenever flagged, including a value of 0.
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        if (__isset.Type)
        {
            field.Name = "Type";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Type);
            oprot.WriteFieldEnd();
        }
        if (__isset.Sex)
        {
            field.Name = "Sex";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Sex);
            oprot.WriteFieldEnd();
        }
        // String fields need a flag and a non-null value: a property set to null is flagged but
        // skipped here, and a reader then sees the field as absent.
        if (Title != null && __isset.Title)
        {
            field.Name = "Title";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Title);
            oprot.WriteFieldEnd();
        }
        if (Word != null && __isset.Word)
        {
            field.Name = "Word";
            field.Type = TType.String;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Word);
            oprot.WriteFieldEnd();
        }
        if (FontColor != null && __isset.FontColor)
        {
            field.Name = "FontColor";
            field.Type = TType.String;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FontColor);
            oprot.WriteFieldEnd();
        }
        if (BgColor != null && __isset.BgColor)
        {
            field.Name = "BgColor";
            field.Type = TType.String;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BgColor);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whether set or not; unset integers show as 0 and a null string appends
    /// nothing, so an empty row reads PlayerTag(ID: 0,Type: 0,Sex: 0,Title: ,Word: ,FontColor:
    /// ,BgColor: ).
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("PlayerTag(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",Type: ");
        sb.Append(Type);
        sb.Append(",Sex: ");
        sb.Append(Sex);
        sb.Append(",Title: ");
        sb.Append(Title);
        sb.Append(",Word: ");
        sb.Append(Word);
        sb.Append(",FontColor: ");
        sb.Append(FontColor);
        sb.Append(",BgColor: ");
        sb.Append(BgColor);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class PlayerTagArray : TableArray<PlayerTag>
{
    /// <summary>
    /// Gets and sets the base type's Rows, giving that list a name specific to this table.
    /// </summary>
    public List<PlayerTag> VPlayerTag
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class PlayerTagReader
{
    /// <summary>
    /// Indexes the rows by ID into the caller's Hashtable, which must be non-null. The first row
    /// for an ID wins: rows with IDs 3, 5, 3 give keys 3 and 5, and the second 3 is dropped without
    /// error. Keys already in the map are kept, and rows with no ID set share key 0.
    /// </summary>
    public static void Array2Hash(PlayerTagArray vPlayerTag, ref Hashtable mapPlayerTag)
    {
        foreach (PlayerTag row in vPlayerTag.VPlayerTag)
        {
            // Contains compares the boxed int keys by value, which is what makes this duplicate
            // check work.
            if (!mapPlayerTag.Contains(row.ID))
            {
                mapPlayerTag.Add(row.ID, row);
            }
        }
    }
}
