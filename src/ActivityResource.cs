/*
 * One VIP activity resource (decal, chat font colour, card ...): its style, the assets it loads,
 * its icon and colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Struct with ten optional fields, ids 1 to 10: four carried as i32 (one of them typed as
/// EVipResStyle), four strings, and two nested RGBAColor structs. Scalar fields are written when
/// flagged, while strings and colours must also be non-null.
/// </summary>
[Serializable]
public class ActivityResource : TBase
{
    private int _ID;
    /// <summary>
    /// Held as an enum in memory but carried on the wire as a plain i32. ActivityResourceReader
    /// groups rows by this value.
    /// </summary>
    private EVipResStyle _eStyle;
    /// <summary>
    /// IsDefault and IsLoad are plain ints. Nothing here restricts their values.
    /// </summary>
    private int _IsDefault;
    private int _IsLoad;
    private string _IconName;
    private string _Content;
    private string _Resource;
    private string _SampleResource;
    /// <summary>
    /// Nested struct references that stay null until Read meets fields 9 and 10 or a colour is
    /// assigned.
    /// </summary>
    private RGBAColor _RGBColor;
    private RGBAColor _OuterRGB;

    /// <summary>
    /// Public flags. Clearing one drops that field from Write while its value remains.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool eStyle;
        public bool IsDefault;
        public bool IsLoad;
        public bool IconName;
        public bool Content;
        public bool Resource;
        public bool SampleResource;
        public bool RGBColor;
        public bool OuterRGB;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    /// <summary>
    /// The setter raises the flag for any value, including one with no named member in
    /// EVipResStyle.
    /// </summary>
    public EVipResStyle eStyle
    {
        get { return _eStyle; }
        set { __isset.eStyle = true; _eStyle = value; }
    }

    public int IsDefault
    {
        get { return _IsDefault; }
        set { __isset.IsDefault = true; _IsDefault = value; }
    }

    public int IsLoad
    {
        get { return _IsLoad; }
        set { __isset.IsLoad = true; _IsLoad = value; }
    }

    public string IconName
    {
        get { return _IconName; }
        set { __isset.IconName = true; _IconName = value; }
    }

    public string Content
    {
        get { return _Content; }
        set { __isset.Content = true; _Content = value; }
    }

    public string Resource
    {
        get { return _Resource; }
        set { __isset.Resource = true; _Resource = value; }
    }

    public string SampleResource
    {
        get { return _SampleResource; }
        set { __isset.SampleResource = true; _SampleResource = value; }
    }

    public RGBAColor RGBColor
    {
        get { return _RGBColor; }
        set { __isset.RGBColor = true; _RGBColor = value; }
    }

    public RGBAColor OuterRGB
    {
        get { return _OuterRGB; }
        set { __isset.OuterRGB = true; _OuterRGB = value; }
    }

    /// <summary>
    /// Reads until Stop and dispatches by id, expecting I32 for ids 1 to 4, String for 5 to 8 and
    /// Struct for 9 and 10. Any mismatch or unknown id is skipped, so that property keeps its prior
    /// value and flag.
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
                    if (field.Type == TType.I32)
                    {
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        // The cast accepts any int, including values that match no named member of
                        // EVipResStyle. No range check is made here.
                        eStyle = (EVipResStyle)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        IsDefault = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        IsLoad = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.String)
                    {
                        IconName = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.String)
                    {
                        Content = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.String)
                    {
                        Resource = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 8:
                    if (field.Type == TType.String)
                    {
                        SampleResource = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 9:
                    if (field.Type == TType.Struct)
                    {
                        // A new RGBAColor is created before the nested Read, so channels from an
                        // earlier colour are not merged in. The nested Read consumes fields up to
                        // its own stop marker.
                        RGBColor = new RGBAColor();
                        RGBColor.Read(iprot);
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 10:
                    if (field.Type == TType.Struct)
                    {
                        // Same as RGBColor: a fresh instance per occurrence of field 10.
                        OuterRGB = new RGBAColor();
                        OuterRGB.Read(iprot);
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
    /// Writes flagged fields in id order and then the stop marker. Scalars depend on the flag
    /// alone, while strings and nested colours also need a non-null value.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ActivityResource"));
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        if (__isset.eStyle)
        {
            field.Name = "eStyle";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // The enum is converted back to its underlying int, so an unnamed value round-trips
            // unchanged.
            oprot.WriteI32((int)eStyle);
            oprot.WriteFieldEnd();
        }
        if (__isset.IsDefault)
        {
            field.Name = "IsDefault";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IsDefault);
            oprot.WriteFieldEnd();
        }
        if (__isset.IsLoad)
        {
            field.Name = "IsLoad";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IsLoad);
            oprot.WriteFieldEnd();
        }
        // A string set to null through the setter is flagged yet left out. An empty string is
        // still written.
        if (IconName != null && __isset.IconName)
        {
            field.Name = "IconName";
            field.Type = TType.String;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(IconName);
            oprot.WriteFieldEnd();
        }
        if (Content != null && __isset.Content)
        {
            field.Name = "Content";
            field.Type = TType.String;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Content);
            oprot.WriteFieldEnd();
        }
        if (Resource != null && __isset.Resource)
        {
            field.Name = "Resource";
            field.Type = TType.String;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Resource);
            oprot.WriteFieldEnd();
        }
        if (SampleResource != null && __isset.SampleResource)
        {
            field.Name = "SampleResource";
            field.Type = TType.String;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SampleResource);
            oprot.WriteFieldEnd();
        }
        if (RGBColor != null && __isset.RGBColor)
        {
            field.Name = "RGBColor";
            field.Type = TType.Struct;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            // The nested struct writes its own begin, fields, stop marker and end between this
            // field's begin and end markers.
            RGBColor.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (OuterRGB != null && __isset.OuterRGB)
        {
            field.Name = "OuterRGB";
            field.Type = TType.Struct;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            OuterRGB.Write(oprot);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whatever its flag. A null string or a null colour appends nothing after
    /// its label, and a colour is printed through RGBAColor.ToString.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ActivityResource(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",eStyle: ");
        sb.Append(eStyle);
        sb.Append(",IsDefault: ");
        sb.Append(IsDefault);
        sb.Append(",IsLoad: ");
        sb.Append(IsLoad);
        sb.Append(",IconName: ");
        sb.Append(IconName);
        sb.Append(",Content: ");
        sb.Append(Content);
        sb.Append(",Resource: ");
        sb.Append(Resource);
        sb.Append(",SampleResource: ");
        sb.Append(SampleResource);
        sb.Append(",RGBColor: ");
        sb.Append(RGBColor);
        sb.Append(",OuterRGB: ");
        sb.Append(OuterRGB);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table wrapper whose VActivityResource property reads and writes the Rows list of TableArray
/// directly.
/// </summary>
[Serializable]
public class ActivityResourceArray : TableArray<ActivityResource>
{
    public List<ActivityResource> VActivityResource
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

/// <summary>
/// Builds two lookups from the table in one pass, and both maps are filled consistently.
/// </summary>
public class ActivityResourceReader
{
    // Fills the table by id and, for each style, the list of that style's resources.
    public static void Array2Hash(ActivityResourceArray vActivityResource, ref Hashtable mapActivityResource, ref Hashtable mapActivityResourceByStyle)
    {
        // Rows are visited in list order, which sets both which duplicate wins and the order
        // inside each style list.
        foreach (ActivityResource row in vActivityResource.VActivityResource)
        {
            // A duplicate ID skips both maps, so each style list holds only rows that are also in
            // the id map. For example, rows (5, style A), (6, style A), (5, style B) give ids 5
            // and 6, style A holding both rows, and no entry for style B.
            if (mapActivityResource.Contains(row.ID))
            {
                continue;
            }
            mapActivityResource.Add(row.ID, row);

            // The Hashtable indexer returns null for a missing key. The as cast also yields null
            // if the key holds a value of another type, in which case the Add below throws
            // ArgumentException because the key already exists.
            List<ActivityResource> lst = mapActivityResourceByStyle[row.eStyle] as List<ActivityResource>;
            if (lst == null)
            {
                lst = new List<ActivityResource>();
                // The list is stored before it is filled. Later rows of the same style find this
                // same object and append to it.
                mapActivityResourceByStyle.Add(row.eStyle, lst);
            }
            // Rows are appended in source order, so the first row of a style is at index 0 of its
            // list.
            lst.Add(row);
        }
    }

}

/// <summary>
/// Colour struct with four optional i32 channels, R, G, B and A, ids 1 to 4. No range is checked on
/// any channel.
/// </summary>
[Serializable]
public class RGBAColor : TBase
{
    private int _R;
    private int _G;
    private int _B;
    private int _A;

    /// <summary>
    /// One flag per channel, raised by the setters and by Read.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool R;
        public bool G;
        public bool B;
        public bool A;
    }

    public int R
    {
        get { return _R; }
        set { __isset.R = true; _R = value; }
    }

    public int G
    {
        get { return _G; }
        set { __isset.G = true; _G = value; }
    }

    public int B
    {
        get { return _B; }
        set { __isset.B = true; _B = value; }
    }

    public int A
    {
        get { return _A; }
        set { __isset.A = true; _A = value; }
    }

    /// <summary>
    /// Reads channels until Stop, skipping a non-I32 type or an unknown id. Channels absent from
    /// the data keep their previous values and flags.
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
                    if (field.Type == TType.I32)
                    {
                        R = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        G = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        B = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        A = iprot.ReadI32();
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
    /// Writes only flagged channels. For example, a colour with just R assigned writes one field,
    /// and reading that back leaves G, B and A at 0 and unflagged.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("RGBAColor"));
        TField field = new TField();
        if (__isset.R)
        {
            field.Name = "R";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(R);
            oprot.WriteFieldEnd();
        }
        if (__isset.G)
        {
            field.Name = "G";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(G);
            oprot.WriteFieldEnd();
        }
        if (__isset.B)
        {
            field.Name = "B";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(B);
            oprot.WriteFieldEnd();
        }
        if (__isset.A)
        {
            field.Name = "A";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(A);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four channels regardless of their flags, so unset channels show as 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("RGBAColor(");
        sb.Append("R: ");
        sb.Append(R);
        sb.Append(",G: ");
        sb.Append(G);
        sb.Append(",B: ");
        sb.Append(B);
        sb.Append(",A: ");
        sb.Append(A);
        sb.Append(")");
        return sb.ToString();
    }
}
