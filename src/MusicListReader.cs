/*
 * Defines the song list record, a cover count plus a list of song entries, which reads and writes
 * itself as a Thrift struct. A static helper loads that record from a stream and copies its songs
 * into a Hashtable keyed by id. As in the level record, setters raise __isset flags that decide
 * which fields Write emits. ParseMusicList supplies the array, and Array2Hash then fills a table
 * the caller owns.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

#endregion

[System.Serializable]
public class MusicListArray : Thrift.Protocol.TBase
{
    private int _iCoverCount;
    private List<MusicListTabLine> _vMusic;
    public MusicListArray()
    {
        // The constructor zeroes the count directly instead of through the setter, so the count
        // flag stays false and Write omits field 1 until the property is assigned.
        _iCoverCount = 0;
    }

    public int ICoverCount
    {
        get { return _iCoverCount; }
        set
        {
            __isset.iCoverCount = true;
            _iCoverCount = value;
        }
    }

    public List<MusicListTabLine> VMusic
    {
        get { return _vMusic; }
        set
        {
            __isset.vMusic = true;
            _vMusic = value;
        }
    }

    public Isset __isset;
    [System.Serializable]
    public struct Isset
    {
        public bool iCoverCount;
        public bool vMusic;
    }

    public void Read(Thrift.Protocol.TProtocol iprot)
    {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
            field = iprot.ReadFieldBegin();
            if (field.Type == Thrift.Protocol.TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == Thrift.Protocol.TType.I32)
                    {
                        ICoverCount = iprot.ReadI32();
                    }
                    else
                    {
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == Thrift.Protocol.TType.List)
                    {
                        {
                            // Each received list field builds a fresh list that replaces any
                            // earlier one, and the loop runs for the element count given in the
                            // list header; every element decodes itself from the same protocol in
                            // order.
                            VMusic = new List<MusicListTabLine>();
                            Thrift.Protocol.TList _list141 = iprot.ReadListBegin();
                            for (int _i142 = 0; _i142 < _list141.Count; ++_i142)
                            {
                                MusicListTabLine _elem143 = new MusicListTabLine();
                                _elem143 = new MusicListTabLine();
                                _elem143.Read(iprot);
                                VMusic.Add(_elem143);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                    {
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

    public void Write(Thrift.Protocol.TProtocol oprot)
    {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MusicListArray");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (__isset.iCoverCount)
        {
            field.Name = "iCoverCount";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ICoverCount);
            oprot.WriteFieldEnd();
        }
        if (VMusic != null && __isset.vMusic)
        {
            field.Name = "vMusic";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
                // The list header carries the element type and count, so a reader knows how many
                // entries to decode; for example, three songs write a Struct header with count 3,
                // followed by three struct bodies.
                oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, VMusic.Count));
                foreach (MusicListTabLine _iter144 in VMusic)
                {
                    _iter144.Write(oprot);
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
        System.Text.StringBuilder __sb = new StringBuilder("MusicListArray(");
        __sb.Append("ICoverCount: ");
        __sb.Append(ICoverCount);
        __sb.Append(",VMusic: ");
        // Appending the list object adds the list's own ToString text, not the individual song
        // entries.
        __sb.Append(VMusic);
        __sb.Append(")");
        return __sb.ToString();
    }
}

public class MusicListReader
{
    public static MusicListArray ParseMusicList(Stream stream)
    {
        // Deserialization is handed to XmlObjDeserializer.DeserialObj, and its result is returned
        // unchanged.
        return XmlObjDeserializer.DeserialObj<MusicListArray>(stream);
    }


    //put the list to tablelist
    public static void Array2Hash(MusicListArray vMusicList, ref Hashtable mapMusicList)
    {
        // A null song list makes this foreach throw NullReferenceException. Hashtable.Add throws
        // ArgumentException on an existing key, so two songs that share an id stop the copy with
        // the earlier songs already added; for example, ids 5, 7, 5 leave 5 and 7 in the table
        // before the throw.
        foreach (MusicListTabLine it in vMusicList.VMusic)
        {
            mapMusicList.Add(it.M_wId, it);
        }
    }
}
