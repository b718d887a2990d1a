/*
 * One UI of the UI asset list: its id, the main view it loads (and its 3D view) and the common
 * views it shares.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A Thrift-serializable row with an I32 id (field 1), two strings (fields 2 and 3) and a list of
/// strings (field 4). The setters flag their fields in __isset, and Write emits only flagged ones.
/// </summary>
[Serializable]
public class UIAssetListTabLine : TBase
{
    private int _M_iId;
    private string _M_szMainUIName;
    private string _M_szMainUIName3d;
    private List<string> _M_szCommonUIName;

    /// <summary>
    /// The setters raise these flags. Assigning null to a string or list property still raises its
    /// flag, but Write also checks for null, so such a field is left out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool M_iId;
        public bool M_szMainUIName;
        public bool M_szMainUIName3d;
        public bool M_szCommonUIName;
    }

    public int M_iId
    {
        get { return _M_iId; }
        set { __isset.M_iId = true; _M_iId = value; }
    }

    public string M_szMainUIName
    {
        get { return _M_szMainUIName; }
        set { __isset.M_szMainUIName = true; _M_szMainUIName = value; }
    }

    public string M_szMainUIName3d
    {
        get { return _M_szMainUIName3d; }
        set { __isset.M_szMainUIName3d = true; _M_szMainUIName3d = value; }
    }

    public List<string> M_szCommonUIName
    {
        get { return _M_szCommonUIName; }
        set { __isset.M_szCommonUIName = true; _M_szCommonUIName = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Unknown IDs, and known IDs with an unexpected wire type, are skipped, and the
            // property keeps its previous value.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        M_iId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        M_szMainUIName = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        M_szMainUIName3d = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        {
                            // A new list is assigned before the elements are read, so reading
                            // replaces any earlier list rather than appending to it. A list header
                            // with count 0 yields an empty, non-null list, which is still written
                            // back.
                            M_szCommonUIName = new List<string>();
                            TList _list7 = iprot.ReadListBegin();
                            // Runs _list7.Count times and reads one string per element;
                            // ReadListEnd then closes the list before the field ends.
                            for (int _i7 = 0; _i7 < _list7.Count; ++_i7)
                            {
                                string _elem7;
                                _elem7 = iprot.ReadString();
                                M_szCommonUIName.Add(_elem7);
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

    /// <summary>
    /// Writes flagged, non-null fields in ID order, then a Stop marker. The list goes out as a
    /// header with element type String and the current Count, followed by that many strings. For
    /// example, a line with M_iId = 2 and a two-name common list but no main names writes only
    /// fields 1 and 4.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("UIAssetListTabLine"));
        TField field = new TField();
        if (__isset.M_iId)
        {
            field.Name = "M_iId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(M_iId);
            oprot.WriteFieldEnd();
        }
        if (M_szMainUIName != null && __isset.M_szMainUIName)
        {
            field.Name = "M_szMainUIName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(M_szMainUIName);
            oprot.WriteFieldEnd();
        }
        if (M_szMainUIName3d != null && __isset.M_szMainUIName3d)
        {
            field.Name = "M_szMainUIName3d";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(M_szMainUIName3d);
            oprot.WriteFieldEnd();
        }
        if (M_szCommonUIName != null && __isset.M_szCommonUIName)
        {
            field.Name = "M_szCommonUIName";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
                // The header's count is taken from the list just before iterating, so the list
                // must not change while Write runs, or the header and the strings that follow
                // would disagree.
                oprot.WriteListBegin(new TList(TType.String, M_szCommonUIName.Count));
                foreach (string _iter8 in M_szCommonUIName)
                {
                    oprot.WriteString(_iter8);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appends the values as they are: a null string appends nothing, and the list is appended
    /// through its own ToString rather than element by element.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("UIAssetListTabLine(");
        sb.Append("M_iId: ");
        sb.Append(M_iId);
        sb.Append(",M_szMainUIName: ");
        sb.Append(M_szMainUIName);
        sb.Append(",M_szMainUIName3d: ");
        sb.Append(M_szMainUIName3d);
        sb.Append(",M_szCommonUIName: ");
        sb.Append(M_szCommonUIName);
        sb.Append(")");
        return sb.ToString();
    }
}
