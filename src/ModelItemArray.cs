/*
 * The nude model files of one body part, by model index.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Wraps one Thrift list of strings at field 1 and adds a bounds-checked lookup by index.
/// </summary>
[System.Serializable]
public class ModelItemArray : TBase
{
    private List<string> _vModel;

    /// <summary>
    /// The vModel setter raises this flag, and Write needs it, along with a non-null list, before
    /// emitting field 1.
    /// </summary>
    public Isset __isset;

    public List<string> vModel
    {
        get { return _vModel; }
        set
        {
            __isset.vModel = true;
            _vModel = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool vModel;
    }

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
                        // A fresh list is created each time field 1 appears, so earlier contents
                        // are replaced rather than appended to. The loop count comes from the list
                        // header.
                        vModel = new List<string>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            vModel.Add(iprot.ReadString());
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
        oprot.WriteStructBegin(new TStruct("ModelItemArray"));
        TField field = new TField();
        // Field 1 is skipped when the list is null or was never assigned. An assigned empty list
        // is still written, with a count of 0.
        if (vModel != null && __isset.vModel)
        {
            field.Name = "vModel";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header declares String elements and the current Count, and the strings follow in
            // list order.
            oprot.WriteListBegin(new TList(TType.String, vModel.Count));
            foreach (string elem in vModel)
            {
                oprot.WriteString(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("ModelItemArray(");
        sb.Append("vModel: ");
        // Only the element count, or <null>, is shown, not the strings themselves.
        sb.Append((vModel == null ? "<null>" : vModel.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }


    /// <summary>
    /// Returns the string at nIndex, or string.Empty when the list is null or the index is out of
    /// range. With three entries, indices 0 to 2 return entries, while -1 and 3 return empty.
    /// </summary>
    public string getItemById(int nIndex)
    {
        if (vModel == null || nIndex < 0 || nIndex >= vModel.Count)
        {
            return string.Empty;
        }
        return vModel[nIndex];
    }
}
