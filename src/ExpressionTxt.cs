/*
 * One chat expression (emotion): the symbol it is typed as, its description and the size it is
 * shown at.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A row of the expression table as a Thrift struct with five fields. Each setter raises that
/// field's flag in __isset, so Read marks what it finds and Write emits only those fields.
/// </summary>
[Serializable]
public class ExpressionTxt : TBase
{
    private int _NId;
    private string _SzDesc;
    private string _szExpression;
    private int _ShowWidth;
    private int _ShowHeight;

    /// <summary>
    /// Flags of the assigned fields. ToString ignores them and prints default values for unset
    /// fields.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NId;
        public bool SzDesc;
        public bool szExpression;
        public bool ShowWidth;
        public bool ShowHeight;
    }

    public int NId
    {
        get { return _NId; }
        set { __isset.NId = true; _NId = value; }
    }

    public string SzDesc
    {
        get { return _SzDesc; }
        set { __isset.SzDesc = true; _SzDesc = value; }
    }

    public string szExpression
    {
        get { return _szExpression; }
        set { __isset.szExpression = true; _szExpression = value; }
    }

    public int ShowWidth
    {
        get { return _ShowWidth; }
        set { __isset.ShowWidth = true; _ShowWidth = value; }
    }

    public int ShowHeight
    {
        get { return _ShowHeight; }
        set { __isset.ShowHeight = true; _ShowHeight = value; }
    }

    /// <summary>
    /// Loops until the Stop field. Ids 1, 4 and 5 must be I32, and ids 2 and 3 must be String. A
    /// known id with the wrong type, or any other id, is skipped and leaves the property and its
    /// flag unchanged.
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
                        // Going through the property sets NId's flag as well as its value.
                        NId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        SzDesc = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        szExpression = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        ShowWidth = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        ShowHeight = iprot.ReadI32();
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
    /// Emits the set fields in id order 1 to 5 and ends with the Stop marker that Read waits for.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ExpressionTxt"));
        TField field = new TField();
        if (__isset.NId)
        {
            field.Name = "NId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NId);
            oprot.WriteFieldEnd();
        }
        // String fields also need a non-null value. Setting SzDesc to null raises its flag, but
        // the field is then left out rather than written.
        if (SzDesc != null && __isset.SzDesc)
        {
            field.Name = "SzDesc";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzDesc);
            oprot.WriteFieldEnd();
        }
        if (szExpression != null && __isset.szExpression)
        {
            field.Name = "szExpression";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(szExpression);
            oprot.WriteFieldEnd();
        }
        // ShowWidth and ShowHeight are written whenever flagged, even when their value is 0.
        if (__isset.ShowWidth)
        {
            field.Name = "ShowWidth";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ShowWidth);
            oprot.WriteFieldEnd();
        }
        if (__isset.ShowHeight)
        {
            field.Name = "ShowHeight";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ShowHeight);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null string appends nothing, so an unset SzDesc shows as an empty slot after "SzDesc: ".
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ExpressionTxt(");
        sb.Append("NId: ");
        sb.Append(NId);
        sb.Append(",SzDesc: ");
        sb.Append(SzDesc);
        sb.Append(",szExpression: ");
        sb.Append(szExpression);
        sb.Append(",ShowWidth: ");
        sb.Append(ShowWidth);
        sb.Append(",ShowHeight: ");
        sb.Append(ShowHeight);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of expression rows. ListExpressionTxt is Rows under another name.
/// </summary>
[Serializable]
public class ExpressionTxtArray : TableArray<ExpressionTxt>
{
    public List<ExpressionTxt> ListExpressionTxt
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ExpressionTxtReader
{
    public static ExpressionTxtArray ParseExpressionTxt(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<ExpressionTxtArray>(stream);
    }

    /// <summary>
    /// Keys each row by its NId. The first row for an id wins and later duplicates are dropped, and
    /// an id already in the table keeps its entry. Keys are boxed ints, so a lookup must use an
    /// int: a boxed short or long with the same number misses.
    /// </summary>
    public static void Array2Hash(ExpressionTxtArray vExpressionTxt, ref Hashtable mapExpressionTxt)
    {
        foreach (ExpressionTxt row in vExpressionTxt.ListExpressionTxt)
        {
            if (!mapExpressionTxt.Contains(row.NId))
            {
                mapExpressionTxt.Add(row.NId, row);
            }
        }
    }

    // The inverse table: rows by their description.
    public static void Array2HashInv(ExpressionTxtArray vExpressionTxt, ref Hashtable mapExpressionTxtId)
    {
        foreach (ExpressionTxt row in vExpressionTxt.ListExpressionTxt)
        {
            // Rows without a description are skipped, since a Hashtable rejects a null key. For a
            // repeated description the earliest row stays.
            if (row.SzDesc != null && !mapExpressionTxtId.Contains(row.SzDesc))
            {
                mapExpressionTxtId.Add(row.SzDesc, row);
            }
        }
    }

}
