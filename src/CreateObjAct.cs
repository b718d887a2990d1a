/*
 * Client config: the actions of the role-select models.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// A Thrift struct carrying one string list under field ID 1. Read fills it through the property so
/// its flag rises, and Write emits it only when it is both flagged and non-null.
/// </summary>
[System.Serializable]
public class CreateObjAct : TBase
{
    private List<string> _szAct;

    public Isset __isset;

    public List<string> szAct
    {
        get { return _szAct; }
        set
        {
            // Assigning null still raises the flag; the null test in Write keeps that case out of
            // the output.
            __isset.szAct = true;
            _szAct = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool szAct;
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
                        // A new list replaces any earlier one, so a repeated field 1 keeps only
                        // its last copy.
                        szAct = new List<string>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            // Reads one string per element, as many as the list header counts.
                            szAct.Add(iprot.ReadString());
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
        oprot.WriteStructBegin(new TStruct("CreateObjAct"));
        TField field = new TField();
        if (szAct != null && __isset.szAct)
        {
            field.Name = "szAct";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header tells Read the element type and how many strings follow; a list of two
            // entries writes String with 2.
            oprot.WriteListBegin(new TList(TType.String, szAct.Count));
            foreach (string elem in szAct)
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
        System.Text.StringBuilder sb = new System.Text.StringBuilder("CreateObjAct(");
        sb.Append("szAct: ");
        // Prints the element count, not the strings themselves.
        sb.Append((szAct == null ? "<null>" : szAct.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
