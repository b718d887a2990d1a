/*
 * Holds a table of UIAssetListTabLine rows, moves it to and from a Thrift protocol as a list of
 * structs in field 1, and indexes the rows by M_iId. The VAssetList setter flags the list in
 * __isset, and Write emits the list only when it is both flagged and non-null. UIAssetListReader
 * gets the array from a stream through XmlObjDeserializer and then copies its rows into a
 * caller-supplied Hashtable.
 */
using System;
using System.Collections;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class UIAssetListArray : TBase
{
  private System.Collections.Generic.List<UIAssetListTabLine> _vAssetList;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool vAssetList;
  }

  public UIAssetListArray() {
  }

  public System.Collections.Generic.List<UIAssetListTabLine> VAssetList {
    get {
      return _vAssetList;
    }
    set {
      __isset.vAssetList = true;
      this._vAssetList = value;
    }
  }

  /// <summary>
  /// Each element is built and filled by UIAssetListTabLine.Read in stream order, and a repeated
  /// field 1 replaces the list rather than extending it.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              VAssetList = new System.Collections.Generic.List<UIAssetListTabLine>();
              TList _list254 = iprot.ReadListBegin();
              for( int _i255 = 0; _i255 < _list254.Count; ++_i255)
              {
                UIAssetListTabLine _elem256 = new UIAssetListTabLine();
                _elem256 = new UIAssetListTabLine();
                _elem256.Read(iprot);
                VAssetList.Add(_elem256);
              }
              iprot.ReadListEnd();
            }
          } else { 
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("UIAssetListArray");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (VAssetList != null && __isset.vAssetList) {
      field.Name = "vAssetList";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header count must match the number of rows the loop writes, because Read consumes
        // exactly that many.
        oprot.WriteListBegin(new TList(TType.Struct, VAssetList.Count));
        foreach (UIAssetListTabLine _iter257 in VAssetList)
        {
          _iter257.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("UIAssetListArray(");
    __sb.Append("VAssetList: ");
    __sb.Append(VAssetList);
    __sb.Append(")");
    return __sb.ToString();
  }
}

public class UIAssetListReader {
  public UIAssetListReader(){}
  public static UIAssetListArray ParseUIAssetList(System.IO.Stream stream)
  {
    return XmlObjDeserializer.DeserialObj<UIAssetListArray>(stream);
  }

  /// <summary>
  /// There is no Contains check here, so every M_iId must be unique and absent from the map.
  /// Otherwise Hashtable.Add throws ArgumentException, and rows added before that point remain in
  /// the map.
  /// </summary>
  public static void Array2Hash(UIAssetListArray vUIAssetList, ref Hashtable mapUIAssetList)
  { 
    foreach (UIAssetListTabLine item in vUIAssetList.VAssetList)
    { 
        mapUIAssetList.Add(item.M_iId, item);
    }
  }
}
