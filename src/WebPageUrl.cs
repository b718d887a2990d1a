/*
 * Client config: the web pages the client offers when the server sends none.
 */
using ZenmeTec;
using System.Collections.Generic;
using Thrift.Protocol;

[System.Serializable]
public class WebPageUrl : TBase
{
    /// <summary>
    /// The list Write sends; it is null until assigned or read.
    /// </summary>
    private List<URLInfo> _urlInfoList;

    public Isset __isset;

    public List<URLInfo> UrlInfoList
    {
        get { return _urlInfoList; }
        set
        {
            // Raising the flag here means an empty list still counts as set, and Write then sends
            // it as a list of zero elements.
            __isset.urlInfoList = true;
            _urlInfoList = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool urlInfoList;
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
                        // The new list is assigned before any element is read, so the flag is
                        // raised even for a zero-length list and elements show up in UrlInfoList
                        // as they are decoded; if an element read throws, the ones decoded so far
                        // remain.
                        UrlInfoList = new List<URLInfo>();
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            URLInfo elem = new URLInfo();
                            elem.Read(iprot);
                            UrlInfoList.Add(elem);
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
        oprot.WriteStructBegin(new TStruct("WebPageUrl"));
        TField field = new TField();
        // A null list is left out even when its flag is up, so clearing the list to null removes
        // the field from the output.
        if (UrlInfoList != null && __isset.urlInfoList)
        {
            field.Name = "urlInfoList";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The header carries the element type and the count taken before the loop; a list of 3
            // entries writes (Struct, 3) and then 3 struct bodies, each from URLInfo.Write.
            oprot.WriteListBegin(new TList(TType.Struct, UrlInfoList.Count));
            foreach (URLInfo elem in UrlInfoList)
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
        System.Text.StringBuilder sb = new System.Text.StringBuilder("WebPageUrl(");
        sb.Append("UrlInfoList: ");
        // Only the count is printed, never the entries; a null list shows as <null>.
        sb.Append((UrlInfoList == null ? "<null>" : UrlInfoList.Count.ToString()));
        sb.Append(")");
        return sb.ToString();
    }
}
