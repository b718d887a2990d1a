/*
 * One entry of the bad word or bad name list that the chat and naming filters refuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Single-field row: the word text, carried as Thrift field 1 of type string.
/// </summary>
[Serializable]
public class BadWord : TBase
{
    private string _SzBadWord;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool SzBadWord;
    }

    public string SzBadWord
    {
        get { return _SzBadWord; }
        // The setter flags the field even when given null, yet Write still leaves a null word out.
        set { __isset.SzBadWord = true; _SzBadWord = value; }
    }

    /// <summary>
    /// Reads until Stop. A non-string field 1 and every other id are skipped, leaving SzBadWord as
    /// it was.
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
                    if (field.Type == TType.String)
                    {
                        SzBadWord = iprot.ReadString();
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
    /// With SzBadWord unset or null, the output is an empty struct holding just the Stop field.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("BadWord"));
        TField field = new TField();
        if (SzBadWord != null && __isset.SzBadWord)
        {
            field.Name = "SzBadWord";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzBadWord);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BadWord(");
        sb.Append("SzBadWord: ");
        sb.Append(SzBadWord);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class BadWordArray : TableArray<BadWord>
{
    public List<BadWord> VBadWord
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BadWordReader
{
    /// <summary>
    /// Hands the whole stream to XmlObjDeserializer and returns its result unchanged; no keyed map
    /// is built for this table here.
    /// </summary>
    public static BadWordArray ParseBadWord(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<BadWordArray>(stream);
    }
}
