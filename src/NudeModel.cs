/*
 * The nude model names of one sex, one ModelItemArray per avatar part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class NudeModel : TBase
{
    /// <summary>
    /// One ModelItemArray per avatar part, found by using the EAvatarParts value as the index.
    /// </summary>
    private List<ModelItemArray> _vModel;

    /// <summary>
    /// Flags set by the property setter; Write emits a field only when its flag is set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool vModel;
    }

    public List<ModelItemArray> vModel
    {
        get { return _vModel; }
        // Assigning marks the field as set even when the value is null.
        set { __isset.vModel = true; _vModel = value; }
    }

    /// <summary>
    /// Returns null for a missing list or an out-of-range part, e.g. with three entries, part
    /// values 0 to 2 return entries and 3 returns null.
    /// </summary>
    public ModelItemArray getModelArrayByPart(EAvatarParts ePart)
    {
        if (vModel == null || (int)ePart < 0 || (int)ePart >= vModel.Count)
            return null;
        return vModel[(int)ePart];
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
                    // Field 1 with any other wire type is skipped and leaves vModel as it was.
                    if (field.Type == TType.List)
                    {
                        {
                            // A new list replaces any earlier one, so if field 1 appears twice
                            // only the last list read survives.
                            vModel = new List<ModelItemArray>();
                            TList _list23 = iprot.ReadListBegin();
                            for (int _i23 = 0; _i23 < _list23.Count; ++_i23)
                            {
                                ModelItemArray _elem23;
                                _elem23 = new ModelItemArray();
                                _elem23.Read(iprot);
                                vModel.Add(_elem23);
                            }
                            iprot.ReadListEnd();
                        }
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
        oprot.WriteStructBegin(new TStruct("NudeModel"));
        TField field = new TField();
        // Both checks are needed: a null list assigned through the setter is flagged but has
        // nothing to write.
        if (vModel != null && __isset.vModel)
        {
            field.Name = "vModel";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, vModel.Count));
                foreach (ModelItemArray _iter24 in vModel)
                {
                    _iter24.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("NudeModel(");
        sb.Append("vModel: ");
        // List<T> has no ToString override, so this prints the list's type name rather than its
        // entries.
        sb.Append(vModel);
        sb.Append(")");
        return sb.ToString();
    }
}
