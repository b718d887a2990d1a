/*
 * The material-to-texture reference list that ConfigUpdate downloads (MaterialRefTexture_N), one
 * entry per model.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Root struct of the material tree, with a single field: a list of MaterialInObject (id 1). Each
/// element holds a list of MaterialPropertyList, which in turn holds MaterialPropertyName pairs, so
/// one Read or Write walks all three levels.
/// </summary>
[System.Serializable]
public class MaterialRefTexture : TBase
{
    private List<MaterialInObject> _listObjectMaterial;

    public Isset __isset;

    public List<MaterialInObject> ListObjectMaterial
    {
        get { return _listObjectMaterial; }
        set
        {
            __isset.listObjectMaterial = true;
            _listObjectMaterial = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool listObjectMaterial;
    }

    /// <summary>
    /// Reads until Stop. Only a List under id 1 is taken; everything else is skipped.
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
                    if (field.Type == TType.List)
                    {
                        // The list is rebuilt from scratch on each id 1 field, so nothing from a
                        // previous value remains.
                        ListObjectMaterial = new List<MaterialInObject>();
                        TList list = iprot.ReadListBegin();
                        // Reads as many objects as the header counts, each of which reads its own
                        // nested lists.
                        for (int i = 0; i < list.Count; ++i)
                        {
                            MaterialInObject elem = new MaterialInObject();
                            elem.Read(iprot);
                            ListObjectMaterial.Add(elem);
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
        oprot.WriteStructBegin(new TStruct("MaterialRefTexture"));
        TField field = new TField();
        // Nothing but the Stop marker is written when the list is null or was never set.
        if (ListObjectMaterial != null && __isset.listObjectMaterial)
        {
            field.Name = "listObjectMaterial";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Writes a Struct-typed list header with the current count, then each object's full
            // subtree in order.
            oprot.WriteListBegin(new TList(TType.Struct, ListObjectMaterial.Count));
            foreach (MaterialInObject elem in ListObjectMaterial)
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
        System.Text.StringBuilder sb = new System.Text.StringBuilder("MaterialRefTexture(");
        sb.Append("ListObjectMaterial: ");
        // Gives only the object count, not the nested materials.
        sb.Append((ListObjectMaterial == null ? "<null>" : ListObjectMaterial.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
