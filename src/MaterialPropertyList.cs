/*
 * The textures one material of a model uses, by shader property.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Struct for one material: its name (id 1) and a list of MaterialPropertyName pairs (id 2). It
/// sits between MaterialInObject and the leaf property/texture pairs.
/// </summary>
[System.Serializable]
public class MaterialPropertyList : TBase
{
    private string _szMaterialName;
    private List<MaterialPropertyName> _listNames;

    public Isset __isset;

    public string SzMaterialName
    {
        get { return _szMaterialName; }
        set
        {
            __isset.szMaterialName = true;
            _szMaterialName = value;
        }
    }

    public List<MaterialPropertyName> ListNames
    {
        get { return _listNames; }
        set
        {
            __isset.listNames = true;
            _listNames = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool szMaterialName;
        public bool listNames;
    }

    /// <summary>
    /// Reads until Stop. Field 1 must be a String and field 2 a List; other types and unknown ids
    /// are skipped whole.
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
                    if (field.Type == TType.String)
                    {
                        SzMaterialName = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.List)
                    {
                        // Replaces any earlier list rather than appending, so a second id 2 in one
                        // stream leaves only the last list.
                        ListNames = new List<MaterialPropertyName>();
                        TList list = iprot.ReadListBegin();
                        // Reads exactly the count given in the list header, each element through
                        // MaterialPropertyName.Read.
                        for (int i = 0; i < list.Count; ++i)
                        {
                            MaterialPropertyName elem = new MaterialPropertyName();
                            elem.Read(iprot);
                            ListNames.Add(elem);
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
        oprot.WriteStructBegin(new TStruct("MaterialPropertyList"));
        TField field = new TField();
        // Null names are left out even when flagged, because WriteString needs a value.
        if (SzMaterialName != null && __isset.szMaterialName)
        {
            field.Name = "szMaterialName";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzMaterialName);
            oprot.WriteFieldEnd();
        }
        // An empty but non-null list is still written, as a header with count 0.
        if (ListNames != null && __isset.listNames)
        {
            field.Name = "listNames";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The header's element count is taken from the list just before its elements are
            // written one by one.
            oprot.WriteListBegin(new TList(TType.Struct, ListNames.Count));
            foreach (MaterialPropertyName elem in ListNames)
            {
                elem.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("MaterialPropertyList(");
        sb.Append("SzMaterialName: ");
        sb.Append(SzMaterialName);
        sb.Append(",ListNames: ");
        // Only the number of pairs is shown, or "<null>" when no list is held.
        sb.Append((ListNames == null ? "<null>" : ListNames.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
