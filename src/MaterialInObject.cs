/*
 * The materials of one model (object) and their textures.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Middle struct of the material tree: one object name (id 1) and a list of MaterialPropertyList
/// entries (id 2). MaterialRefTexture holds a list of these.
/// </summary>
[System.Serializable]
public class MaterialInObject : TBase
{
    private string _szObjectName;
    private List<MaterialPropertyList> _listMaterialProperty;

    public Isset __isset;

    public string SzObjectName
    {
        get { return _szObjectName; }
        set
        {
            __isset.szObjectName = true;
            _szObjectName = value;
        }
    }

    public List<MaterialPropertyList> ListMaterialProperty
    {
        get { return _listMaterialProperty; }
        set
        {
            __isset.listMaterialProperty = true;
            _listMaterialProperty = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool szObjectName;
        public bool listMaterialProperty;
    }

    /// <summary>
    /// Reads until Stop. The string and the list are accepted only with their expected wire types;
    /// any mismatch or unknown id is skipped.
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
                        SzObjectName = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.List)
                    {
                        // A fresh list replaces any list set earlier, including one from a
                        // repeated id 2 in the same stream.
                        ListMaterialProperty = new List<MaterialPropertyList>();
                        TList list = iprot.ReadListBegin();
                        // The count in the list header drives the loop. Each element consumes its
                        // own struct, Stop marker included, through MaterialPropertyList.Read.
                        for (int i = 0; i < list.Count; ++i)
                        {
                            MaterialPropertyList elem = new MaterialPropertyList();
                            elem.Read(iprot);
                            ListMaterialProperty.Add(elem);
                        }
                        // Closes the list before ReadFieldEnd closes the field that holds it.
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
        oprot.WriteStructBegin(new TStruct("MaterialInObject"));
        TField field = new TField();
        // Written only when flagged and non-null, so a name set to null is left out.
        if (SzObjectName != null && __isset.szObjectName)
        {
            field.Name = "szObjectName";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzObjectName);
            oprot.WriteFieldEnd();
        }
        if (ListMaterialProperty != null && __isset.listMaterialProperty)
        {
            field.Name = "listMaterialProperty";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The list header records element type Struct and the current count. The reader relies
            // on that count, so the list must not change while it is written.
            oprot.WriteListBegin(new TList(TType.Struct, ListMaterialProperty.Count));
            // Elements are written in list order by their own Write, each ending with its own Stop
            // marker.
            foreach (MaterialPropertyList elem in ListMaterialProperty)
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
        System.Text.StringBuilder sb = new System.Text.StringBuilder("MaterialInObject(");
        sb.Append("SzObjectName: ");
        sb.Append(SzObjectName);
        sb.Append(",ListMaterialProperty: ");
        // Gives the list's element count, or "<null>", rather than its contents.
        sb.Append((ListMaterialProperty == null ? "<null>" : ListMaterialProperty.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
