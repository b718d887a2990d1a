/*
 * The list of rows that one data table package holds: a Thrift struct with a single list field
 * (id 1) of row structs. Each table's ...Array class names this list after its rows (VStageCfg,
 * VVIPLevel, ...), which is also the element name its XML form uses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class TableArray<T> : TBase where T : TBase, new()
{
    protected List<T> Rows;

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
            if (field.ID == 1 && field.Type == TType.List)
            {
                Rows = new List<T>();
                TList list = iprot.ReadListBegin();
                for (int i = 0; i < list.Count; ++i)
                {
                    T elem = new T();
                    elem.Read(iprot);
                    Rows.Add(elem);
                }
                iprot.ReadListEnd();
            }
            else
            {
                TProtocolUtil.Skip(iprot, field.Type);
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct(GetType().Name));
        if (Rows != null)
        {
            TField field = new TField();
            field.Name = "v" + typeof(T).Name;
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteListBegin(new TList(TType.Struct, Rows.Count));
            foreach (T row in Rows)
            {
                row.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        return GetType().Name + "(" + Rows + ")";
    }
}
