/*
 * A list of avatar settings: the initial, robot or tutorial avatars of the base configuration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct with one optional list field (id 1) of AvatarSettings. Its setter raises
/// __isset.vAvatar.
/// </summary>
[Serializable]
public class InitAvatar : TBase
{
    private List<AvatarSettings> _vAvatar;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool vAvatar;
    }

    public List<AvatarSettings> vAvatar
    {
        get { return _vAvatar; }
        set { __isset.vAvatar = true; _vAvatar = value; }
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
                    // A field 1 with a non-list wire type is skipped, and vAvatar stays as it was.
                    if (field.Type == TType.List)
                    {
                        {
                            // Assigning through the property raises the flag at once. An empty
                            // list therefore counts as set and is written back as an empty list.
                            vAvatar = new List<AvatarSettings>();
                            TList _list21 = iprot.ReadListBegin();
                            // The count comes from the list header. Each element then reads itself
                            // from the same protocol, in order.
                            for (int _i21 = 0; _i21 < _list21.Count; ++_i21)
                            {
                                AvatarSettings _elem21;
                                _elem21 = new AvatarSettings();
                                _elem21.Read(iprot);
                                vAvatar.Add(_elem21);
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
        oprot.WriteStructBegin(new TStruct("InitAvatar"));
        TField field = new TField();
        // Both checks are needed because assigning null through the setter still raises the flag,
        // and vAvatar.Count would then throw.
        if (vAvatar != null && __isset.vAvatar)
        {
            field.Name = "vAvatar";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // The element type and count are written before the elements so that a reader
                // knows how many to read.
                oprot.WriteListBegin(new TList(TType.Struct, vAvatar.Count));
                foreach (AvatarSettings _iter22 in vAvatar)
                {
                    _iter22.Write(oprot);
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
        StringBuilder sb = new StringBuilder("InitAvatar(");
        sb.Append("vAvatar: ");
        // Appending the list object gives its type name rather than its elements, and a null list
        // appends nothing.
        sb.Append(vAvatar);
        sb.Append(")");
        return sb.ToString();
    }
}
