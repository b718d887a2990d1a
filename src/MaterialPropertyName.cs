/*
 * One texture of a material: the shader property it is set on and the texture's name.
 */
using Thrift.Protocol;

/// <summary>
/// Leaf struct of the material tree: two strings pairing a property name (id 1) with a texture name
/// (id 2). Each setter raises its own flag.
/// </summary>
[System.Serializable]
public class MaterialPropertyName : TBase
{
    private string _szPropertyName;
    private string _szTextureName;

    public Isset __isset;

    public string SzPropertyName
    {
        get { return _szPropertyName; }
        set
        {
            __isset.szPropertyName = true;
            _szPropertyName = value;
        }
    }

    public string SzTextureName
    {
        get { return _szTextureName; }
        set
        {
            __isset.szTextureName = true;
            _szTextureName = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool szPropertyName;
        public bool szTextureName;
    }

    /// <summary>
    /// Reads until Stop. Both fields must arrive as String; any other type, or any other id, is
    /// skipped so the stream stays aligned.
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
                    if (field.Type == TType.String)
                    {
                        SzPropertyName = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        SzTextureName = iprot.ReadString();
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
            // Ends each field before the next header, including after a skip.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("MaterialPropertyName"));
        TField field = new TField();
        // Each string is written only if it was set and is not null, so a pair can go out with
        // just one of its two names.
        if (SzPropertyName != null && __isset.szPropertyName)
        {
            field.Name = "szPropertyName";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzPropertyName);
            oprot.WriteFieldEnd();
        }
        if (SzTextureName != null && __isset.szTextureName)
        {
            field.Name = "szTextureName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzTextureName);
            oprot.WriteFieldEnd();
        }
        // Stop closes this struct, letting an enclosing list reader move on to the next pair.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both names as they are. A null name adds nothing after its label.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("MaterialPropertyName(");
        sb.Append("SzPropertyName: ");
        sb.Append(SzPropertyName);
        sb.Append(",SzTextureName: ");
        sb.Append(SzTextureName);
        sb.Append(")");
        return sb.ToString();
    }
}
