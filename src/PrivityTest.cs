/*
 * One question of the intimacy (privity) test and its answers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A question row keyed by ID; its fourth field is a list of strings, the only part read and
/// written element by element.
/// </summary>
[Serializable]
public class PrivityTest : TBase
{
    private int _ID;
    private string _FirestQuestion;
    private string _SecondQuestion;
    /// <summary>
    /// Null until assigned or read; Read replaces it with a new list rather than appending to it.
    /// </summary>
    private List<string> _Answers;

    /// <summary>
    /// One flag per field. Setting Answers flags it even when the list is empty, and an empty list
    /// is still written, as a list header with count 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool FirestQuestion;
        public bool SecondQuestion;
        public bool Answers;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public string FirestQuestion
    {
        get { return _FirestQuestion; }
        set { __isset.FirestQuestion = true; _FirestQuestion = value; }
    }

    public string SecondQuestion
    {
        get { return _SecondQuestion; }
        set { __isset.SecondQuestion = true; _SecondQuestion = value; }
    }

    public List<string> Answers
    {
        get { return _Answers; }
        set { __isset.Answers = true; _Answers = value; }
    }

    /// <summary>
    /// Fields 1 to 4 are matched by ID and wire type; mismatches and unknown IDs are skipped so the
    /// stream stays aligned. Fields absent from the stream keep their previous values.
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
                    if (field.Type == TType.String)
                    {
                        FirestQuestion = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        SecondQuestion = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        {
                            // A new list replaces any earlier one, so reading twice does not merge
                            // answers. The loop reads exactly the count from the list header; with
                            // a count of 0 the result is an empty, non-null, flagged list.
                            Answers = new List<string>();
                            TList _list11 = iprot.ReadListBegin();
                            for (int _i11 = 0; _i11 < _list11.Count; ++_i11)
                            {
                                string _elem11;
                                _elem11 = iprot.ReadString();
                                Answers.Add(_elem11);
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
    /// Sends flagged fields in ID order and ends with Stop; the string and list fields also need a
    /// non-null value.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("PrivityTest"));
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
        if (FirestQuestion != null && __isset.FirestQuestion)
        {
            field.Name = "FirestQuestion";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FirestQuestion);
            oprot.WriteFieldEnd();
        }
        if (SecondQuestion != null && __isset.SecondQuestion)
        {
            field.Name = "SecondQuestion";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SecondQuestion);
            oprot.WriteFieldEnd();
        }
        if (Answers != null && __isset.Answers)
        {
            field.Name = "Answers";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
                // The header declares Answers.Count strings and the loop writes that many, so the
                // list must not change during the write; the foreach throws if it does.
                oprot.WriteListBegin(new TList(TType.String, Answers.Count));
                foreach (string _iter12 in Answers)
                {
                    oprot.WriteString(_iter12);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("PrivityTest(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",FirestQuestion: ");
        sb.Append(FirestQuestion);
        sb.Append(",SecondQuestion: ");
        sb.Append(SecondQuestion);
        sb.Append(",Answers: ");
        // Answers is passed to Append as an object, so the list's own ToString is used rather than
        // its items; a null list appends nothing.
        sb.Append(Answers);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class PrivityTestArray : TableArray<PrivityTest>
{
    /// <summary>
    /// Gets and sets the base type's Rows under this table's name.
    /// </summary>
    public List<PrivityTest> VPrivityTest
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class PrivityTestReader
{
    /// <summary>
    /// Indexes rows by ID in the caller's Hashtable, keeping the first row per ID and any existing
    /// entries; later duplicates are dropped without error. The map must be non-null, and rows with
    /// no ID set share key 0.
    /// </summary>
    public static void Array2Hash(PrivityTestArray vPrivityTest, ref Hashtable mapPrivityTest)
    {
        foreach (PrivityTest row in vPrivityTest.VPrivityTest)
        {
            if (!mapPrivityTest.Contains(row.ID))
            {
                mapPrivityTest.Add(row.ID, row);
            }
        }
    }
}
