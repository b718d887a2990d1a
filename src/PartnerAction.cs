/*
 * Wraps one optional list of ActionGroup entries and serializes it over an Apache Thrift protocol,
 * passing each element's encoding to ActionGroup's own Read and Write. The list goes out as a
 * Thrift list of structs whose count prefix comes from the current list size. Read rebuilds a
 * fresh list from that count, so the whole list is replaced rather than merged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[System.Serializable]
public class PartnerAction : Thrift.Protocol.TBase {
    private List<ActionGroup> _enterAction;
    public PartnerAction.Isset __isset;
    public PartnerAction() {
    }
    /// <summary>
    /// The getter hands out the stored list itself, so adding to it afterwards changes what Write
    /// sends without touching the flag. Only assigning the property raises the flag.
    /// </summary>
    public List<ActionGroup> EnterAction {
        get {
            return this._enterAction;
        }
        set {
            this.__isset.enterAction = true;
            this._enterAction = value;
        }
    }
    public void Read (Thrift.Protocol.TProtocol iprot) {
        iprot.ReadStructBegin();
        while (true) {
            Thrift.Protocol.TField field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop) { 
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == Thrift.Protocol.TType.List) {
                        {
                            // A new list replaces any earlier one on each read, so reading into a
                            // reused object does not append to old entries. An empty list on the
                            // wire still sets the flag, with zero elements.
                            this.EnterAction = new List<ActionGroup>();
                            Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                            // Elements are decoded in stream order, so list order is kept. For
                            // example, a count of 3 reads three nested structs back to back.
                            for (int _i1 = 0; _i1 < _list0.Count; ++_i1) {
                                ActionGroup _elem2 = new ActionGroup();
                                _elem2 = new ActionGroup();
                                _elem2.Read(iprot);
                                this.EnterAction.Add(_elem2);
                            }
                            iprot.ReadListEnd();
                        }
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write (Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PartnerAction");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // A null list is left out even when flagged, while an empty one is written with count 0.
        if (this.EnterAction != null && this.__isset.enterAction) {
            field.Name = "enterAction";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // The count is taken before iterating, so the list must not change during Write;
                // otherwise the prefix and the elements actually written would disagree.
                oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, this.EnterAction.Count));
                foreach (ActionGroup _iter3 in this.EnterAction)
                {
                    _iter3.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        System.Text.StringBuilder __sb = new System.Text.StringBuilder("PartnerAction(");
        __sb.Append("EnterAction: ");
        __sb.Append(this.EnterAction);
        __sb.Append(")");
        return __sb.ToString();
    }

    [System.Serializable]
    public struct Isset {
        public bool enterAction;
    }
}
