/*
 * The names offline robots are given: first and last names for male and female robots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A single object holding four string lists of robot first and last names, split by male and
/// female. The lists travel over Thrift as list fields 1 to 4.
/// </summary>
[Serializable]
public class RobotOfflineName : TBase
{
    private List<string> _vRobotFirstNameMale;
    private List<string> _vRobotLastNameMale;
    private List<string> _vRobotFirstNameFemale;
    private List<string> _vRobotLastNameFemale;

    /// <summary>
    /// Flags start false and are raised by the list setters, which Read uses when it builds each
    /// list.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool vRobotFirstNameMale;
        public bool vRobotLastNameMale;
        public bool vRobotFirstNameFemale;
        public bool vRobotLastNameFemale;
    }

    public List<string> vRobotFirstNameMale
    {
        // The getter returns the stored list itself. Adding names to it changes what Write sends
        // without touching the flag, which only the setter raises.
        get { return _vRobotFirstNameMale; }
        set { __isset.vRobotFirstNameMale = true; _vRobotFirstNameMale = value; }
    }

    public List<string> vRobotLastNameMale
    {
        get { return _vRobotLastNameMale; }
        set { __isset.vRobotLastNameMale = true; _vRobotLastNameMale = value; }
    }

    public List<string> vRobotFirstNameFemale
    {
        get { return _vRobotFirstNameFemale; }
        set { __isset.vRobotFirstNameFemale = true; _vRobotFirstNameFemale = value; }
    }

    public List<string> vRobotLastNameFemale
    {
        get { return _vRobotLastNameFemale; }
        set { __isset.vRobotLastNameFemale = true; _vRobotLastNameFemale = value; }
    }

    /// <summary>
    /// Reads field headers until Stop. Each of ids 1 to 4 must arrive as a List, and anything else
    /// is skipped whole.
    /// </summary>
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
                    if (field.Type == TType.List)
                    {
                        {
                            // A fresh list replaces any earlier one, so a field 1 met twice keeps
                            // only the names from its last occurrence; the two lists are not
                            // merged.
                            vRobotFirstNameMale = new List<string>();
                            TList _list9 = iprot.ReadListBegin();
                            // Reads exactly the count given in the list header, taking each
                            // element with ReadString. A count of 0 leaves an empty but non-null
                            // list with its flag set.
                            for (int _i9 = 0; _i9 < _list9.Count; ++_i9)
                            {
                                string _elem9;
                                _elem9 = iprot.ReadString();
                                vRobotFirstNameMale.Add(_elem9);
                            }
                            // ReadListEnd must follow the elements, before ReadFieldEnd, to keep
                            // the protocol's nesting balanced.
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.List)
                    {
                        {
                            vRobotLastNameMale = new List<string>();
                            TList _list10 = iprot.ReadListBegin();
                            for (int _i10 = 0; _i10 < _list10.Count; ++_i10)
                            {
                                string _elem10;
                                _elem10 = iprot.ReadString();
                                vRobotLastNameMale.Add(_elem10);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.List)
                    {
                        {
                            vRobotFirstNameFemale = new List<string>();
                            TList _list11 = iprot.ReadListBegin();
                            for (int _i11 = 0; _i11 < _list11.Count; ++_i11)
                            {
                                string _elem11;
                                _elem11 = iprot.ReadString();
                                vRobotFirstNameFemale.Add(_elem11);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        {
                            // The female last names are read the same way as the other three
                            // lists, each into its own new list.
                            vRobotLastNameFemale = new List<string>();
                            TList _list12 = iprot.ReadListBegin();
                            for (int _i12 = 0; _i12 < _list12.Count; ++_i12)
                            {
                                string _elem12;
                                _elem12 = iprot.ReadString();
                                vRobotLastNameFemale.Add(_elem12);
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
        oprot.WriteStructBegin(new TStruct("RobotOfflineName"));
        TField field = new TField();
        // A null list is skipped even when its flag is set. An empty list is still written as a
        // zero-length list, so Read restores it as empty rather than null.
        if (vRobotFirstNameMale != null && __isset.vRobotFirstNameMale)
        {
            field.Name = "vRobotFirstNameMale";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // The header records String as the element type and gives the list's current
                // Count. Read's loop depends on that count to know how many strings follow.
                oprot.WriteListBegin(new TList(TType.String, vRobotFirstNameMale.Count));
                foreach (string _iter13 in vRobotFirstNameMale)
                {
                    oprot.WriteString(_iter13);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (vRobotLastNameMale != null && __isset.vRobotLastNameMale)
        {
            field.Name = "vRobotLastNameMale";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.String, vRobotLastNameMale.Count));
                foreach (string _iter14 in vRobotLastNameMale)
                {
                    oprot.WriteString(_iter14);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (vRobotFirstNameFemale != null && __isset.vRobotFirstNameFemale)
        {
            field.Name = "vRobotFirstNameFemale";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.String, vRobotFirstNameFemale.Count));
                foreach (string _iter15 in vRobotFirstNameFemale)
                {
                    oprot.WriteString(_iter15);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (vRobotLastNameFemale != null && __isset.vRobotLastNameFemale)
        {
            field.Name = "vRobotLastNameFemale";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.String, vRobotLastNameFemale.Count));
                foreach (string _iter16 in vRobotLastNameFemale)
                {
                    oprot.WriteString(_iter16);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        // The stop marker ends the struct, which is what ends the field loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// StringBuilder.Append(object) uses the list's own ToString, so the output shows the list type
    /// rather than the names. A null list adds nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("RobotOfflineName(");
        sb.Append("vRobotFirstNameMale: ");
        sb.Append(vRobotFirstNameMale);
        sb.Append(",vRobotLastNameMale: ");
        sb.Append(vRobotLastNameMale);
        sb.Append(",vRobotFirstNameFemale: ");
        sb.Append(vRobotFirstNameFemale);
        sb.Append(",vRobotLastNameFemale: ");
        sb.Append(vRobotLastNameFemale);
        sb.Append(")");
        return sb.ToString();
    }
}

public class RobotOfflineNameReader
{
    /// <summary>
    /// Returns one RobotOfflineName built by XmlObjDeserializer from the stream. Callers read the
    /// four name lists from that object directly instead of going through a row map.
    /// </summary>
    public static RobotOfflineName ParseRobotOfflineName(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<RobotOfflineName>(stream);
    }

}
