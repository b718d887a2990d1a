/*
 * One entry of the list of items that can be given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class GiftList : TBase
{
    private int _ID;

    /// <summary>
    /// Presence flag for ID, set by its setter. Write leaves ID out unless it was assigned or read.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Field 1 as I32 fills ID. Every other field, and a field 1 of any other type, is skipped
        // until Stop.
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
        oprot.WriteStructBegin(new TStruct("GiftList"));
        TField field = new TField();
        // With the flag false, the output is an empty struct, and reading it back leaves ID at 0
        // with its flag false.
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        // Prints ID even when it is unset, showing 0.
        StringBuilder sb = new StringBuilder("GiftList(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class GiftListArray : TableArray<GiftList>
{
    /// <summary>
    /// An alias of the base table's Rows.
    /// </summary>
    public List<GiftList> VGiftList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class GiftListReader
{
    /// <summary>
    /// Keys rows by ID and keeps the first row for each ID, along with entries already in the map.
    /// For IDs 3, 3, 4 the map gains two entries, with 3 mapping to the first row.
    /// </summary>
    public static void Array2Hash(GiftListArray vGiftList, ref Hashtable mapGiftList)
    {
        foreach (GiftList row in vGiftList.VGiftList)
        {
            if (!mapGiftList.Contains(row.ID))
            {
                mapGiftList.Add(row.ID, row);
            }
        }
    }
}
