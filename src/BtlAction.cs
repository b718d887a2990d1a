/*
 * Base config: battle mode taunt and dismay actions.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// Two lists of ActionGroup structs under field IDs 1 and 2, each element read and written by
/// ActionGroup's own Read and Write on the same protocol.
/// </summary>
[System.Serializable]
public class BtlAction : TBase
{
    private List<ActionGroup> _defyAction;
    private List<ActionGroup> _dismayAction;

    /// <summary>
    /// Flags raised by the list setters, including the assignments inside Read. Write needs both
    /// the flag and a non-null list.
    /// </summary>
    public Isset __isset;

    public List<ActionGroup> DefyAction
    {
        get { return _defyAction; }
        set
        {
            __isset.defyAction = true;
            _defyAction = value;
        }
    }

    public List<ActionGroup> DismayAction
    {
        get { return _dismayAction; }
        set
        {
            __isset.dismayAction = true;
            _dismayAction = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool defyAction;
        public bool dismayAction;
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
                        // Assigning a fresh list before reading raises the flag and drops any
                        // earlier contents, so even a header with count 0 yields a flagged, empty
                        // list.
                        DefyAction = new List<ActionGroup>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            // A new ActionGroup for each element, whose Read is handed the same
                            // protocol; the loop runs as many times as the count in the list
                            // header.
                            ActionGroup elem = new ActionGroup();
                            elem.Read(iprot);
                            DefyAction.Add(elem);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        // A field 1 of another type is skipped, and DefyAction keeps any earlier
                        // value.
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.List)
                    {
                        // The same scheme as field 1, filling DismayAction instead.
                        DismayAction = new List<ActionGroup>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            ActionGroup elem = new ActionGroup();
                            elem.Read(iprot);
                            DismayAction.Add(elem);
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
        oprot.WriteStructBegin(new TStruct("BtlAction"));
        TField field = new TField();
        // A flagged list that is null is left out, while an empty list is still written with a
        // count of 0.
        if (DefyAction != null && __isset.defyAction)
        {
            field.Name = "defyAction";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header declares Struct elements and the current count, and the foreach then
            // writes that many ActionGroups.
            oprot.WriteListBegin(new TList(TType.Struct, DefyAction.Count));
            foreach (ActionGroup elem in DefyAction)
            {
                elem.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        if (DismayAction != null && __isset.dismayAction)
        {
            field.Name = "dismayAction";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteListBegin(new TList(TType.Struct, DismayAction.Count));
            foreach (ActionGroup elem in DismayAction)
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
        System.Text.StringBuilder sb = new System.Text.StringBuilder("BtlAction(");
        sb.Append("DefyAction: ");
        // Only the counts are printed, or <null>, not the groups themselves. For example, three
        // DefyAction groups and no dismay list give BtlAction(DefyAction: 3,DismayAction: <null>).
        sb.Append((DefyAction == null ? "<null>" : DefyAction.Count.ToString()));
        sb.Append(",DismayAction: ");
        sb.Append((DismayAction == null ? "<null>" : DismayAction.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
