/*
 * Client config: the message text of each player tag type.
 */
using System.Collections.Generic;
using Thrift.Protocol;

[System.Serializable]
public class PlayerTagCfg : TBase
{
    private List<int> _tagTypeMsg;

    /// <summary>
    /// Single presence flag, raised by the TagTypeMsg setter; Write checks it together with a
    /// non-null list.
    /// </summary>
    public Isset __isset;

    public List<int> TagTypeMsg
    {
        get { return _tagTypeMsg; }
        set
        {
            __isset.tagTypeMsg = true;
            _tagTypeMsg = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool tagTypeMsg;
    }

    /// <summary>
    /// A list field with ID 1 replaces any earlier list with a new one filled from the stream, its
    /// length taken from the list header; a field with ID 1 but another type, or any other ID, is
    /// skipped. Nothing is cleared first, so a stream without field 1 keeps the previous list.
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
                        TagTypeMsg = new List<int>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            TagTypeMsg.Add(iprot.ReadI32());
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
        oprot.WriteStructBegin(new TStruct("PlayerTagCfg"));
        TField field = new TField();
        if (TagTypeMsg != null && __isset.tagTypeMsg)
        {
            field.Name = "tagTypeMsg";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header carries the element type and Count, and the loop then writes exactly that
            // many values, so the list must not change while this runs; the foreach throws if it
            // does.
            oprot.WriteListBegin(new TList(TType.I32, TagTypeMsg.Count));
            foreach (int elem in TagTypeMsg)
            {
                oprot.WriteI32(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows only the number of entries, or &lt;null&gt;: a list holding 4 and 7 prints
    /// PlayerTagCfg(TagTypeMsg: 2).
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("PlayerTagCfg(");
        sb.Append("TagTypeMsg: ");
        sb.Append((TagTypeMsg == null ? "<null>" : TagTypeMsg.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
