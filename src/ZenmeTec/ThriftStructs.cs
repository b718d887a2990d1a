/*
 * Structs that the client and server messages carry.
 * Generated style of the Thrift compiler: every setter raises its __isset flag, Write sends only
 * the fields whose flag is raised (and whose value is not null), Read takes fields by id and wire
 * type and skips what it does not know, ToString dumps every value. Field ids follow the
 * alphabetical order of the field names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;

namespace ZenmeTec
{
  [Serializable]
  public class ActiveKeyData : TBase
  {
    private string _activityName;
    private int _activiyId;
    private string _content;
    private ItemPrize _itemPrize;
    private MoneyPrize _moneyCost;
    private int _numberMax;
    private int _numberRemain;

    public string ActivityName
    {
      get { return _activityName; }
      set { __isset.activityName = true; _activityName = value; }
    }

    public int ActiviyId
    {
      get { return _activiyId; }
      set { __isset.activiyId = true; _activiyId = value; }
    }

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public ItemPrize ItemPrize
    {
      get { return _itemPrize; }
      set { __isset.itemPrize = true; _itemPrize = value; }
    }

    public MoneyPrize MoneyCost
    {
      get { return _moneyCost; }
      set { __isset.moneyCost = true; _moneyCost = value; }
    }

    public int NumberMax
    {
      get { return _numberMax; }
      set { __isset.numberMax = true; _numberMax = value; }
    }

    public int NumberRemain
    {
      get { return _numberRemain; }
      set { __isset.numberRemain = true; _numberRemain = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityName;
      public bool activiyId;
      public bool content;
      public bool itemPrize;
      public bool moneyCost;
      public bool numberMax;
      public bool numberRemain;
    }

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
              ActivityName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ActiviyId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Struct)
            {
              ItemPrize _s1 = new ItemPrize();
              _s1.Read(iprot);
              ItemPrize = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Struct)
            {
              MoneyPrize _s1 = new MoneyPrize();
              _s1.Read(iprot);
              MoneyCost = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              NumberMax = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              NumberRemain = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("ActiveKeyData"));
      if (ActivityName != null && __isset.activityName)
      {
        oprot.WriteFieldBegin(new TField("activityName", TType.String, 1));
        oprot.WriteString(ActivityName);
        oprot.WriteFieldEnd();
      }
      if (__isset.activiyId)
      {
        oprot.WriteFieldBegin(new TField("activiyId", TType.I32, 2));
        oprot.WriteI32(ActiviyId);
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 3));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (ItemPrize != null && __isset.itemPrize)
      {
        oprot.WriteFieldBegin(new TField("itemPrize", TType.Struct, 4));
        ItemPrize.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (MoneyCost != null && __isset.moneyCost)
      {
        oprot.WriteFieldBegin(new TField("moneyCost", TType.Struct, 5));
        MoneyCost.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.numberMax)
      {
        oprot.WriteFieldBegin(new TField("numberMax", TType.I32, 6));
        oprot.WriteI32(NumberMax);
        oprot.WriteFieldEnd();
      }
      if (__isset.numberRemain)
      {
        oprot.WriteFieldBegin(new TField("numberRemain", TType.I32, 7));
        oprot.WriteI32(NumberRemain);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ActiveKeyData(");
      sb.Append("ActivityName: ");
      sb.Append(ActivityName);
      sb.Append(",ActiviyId: ");
      sb.Append(ActiviyId);
      sb.Append(",Content: ");
      sb.Append(Content);
      sb.Append(",ItemPrize: ");
      sb.Append(ItemPrize == null ? "<null>" : ItemPrize.ToString());
      sb.Append(",MoneyCost: ");
      sb.Append(MoneyCost == null ? "<null>" : MoneyCost.ToString());
      sb.Append(",NumberMax: ");
      sb.Append(NumberMax);
      sb.Append(",NumberRemain: ");
      sb.Append(NumberRemain);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ActivityPrizeInfo : TBase
  {
    private bool _canGetPrize;
    private List<string> _completedParam;
    private string _content;
    private byte _index;
    private List<ItemPrize> _itemPrizes;
    private List<MoneyPrize> _moneyPrizes;
    private List<string> _param;

    public bool CanGetPrize
    {
      get { return _canGetPrize; }
      set { __isset.canGetPrize = true; _canGetPrize = value; }
    }

    public List<string> CompletedParam
    {
      get { return _completedParam; }
      set { __isset.completedParam = true; _completedParam = value; }
    }

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public List<ItemPrize> ItemPrizes
    {
      get { return _itemPrizes; }
      set { __isset.itemPrizes = true; _itemPrizes = value; }
    }

    public List<MoneyPrize> MoneyPrizes
    {
      get { return _moneyPrizes; }
      set { __isset.moneyPrizes = true; _moneyPrizes = value; }
    }

    public List<string> Param
    {
      get { return _param; }
      set { __isset.param = true; _param = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool canGetPrize;
      public bool completedParam;
      public bool content;
      public bool index;
      public bool itemPrizes;
      public bool moneyPrizes;
      public bool param;
    }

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
            if (field.Type == TType.Bool)
              CanGetPrize = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              CompletedParam = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.List)
            {
              List<MoneyPrize> _c1 = new List<MoneyPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MoneyPrize _s4 = new MoneyPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MoneyPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              Param = _c1;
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
      oprot.WriteStructBegin(new TStruct("ActivityPrizeInfo"));
      if (__isset.canGetPrize)
      {
        oprot.WriteFieldBegin(new TField("canGetPrize", TType.Bool, 1));
        oprot.WriteBool(CanGetPrize);
        oprot.WriteFieldEnd();
      }
      if (CompletedParam != null && __isset.completedParam)
      {
        oprot.WriteFieldBegin(new TField("completedParam", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.String, CompletedParam.Count));
        foreach (string _e1 in CompletedParam)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 3));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 4));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (ItemPrizes != null && __isset.itemPrizes)
      {
        oprot.WriteFieldBegin(new TField("itemPrizes", TType.List, 5));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizes.Count));
        foreach (ItemPrize _e1 in ItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (MoneyPrizes != null && __isset.moneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("moneyPrizes", TType.List, 6));
        oprot.WriteListBegin(new TList(TType.Struct, MoneyPrizes.Count));
        foreach (MoneyPrize _e1 in MoneyPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Param != null && __isset.param)
      {
        oprot.WriteFieldBegin(new TField("param", TType.List, 7));
        oprot.WriteListBegin(new TList(TType.String, Param.Count));
        foreach (string _e1 in Param)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ActivityPrizeInfo(");
      sb.Append("CanGetPrize: ");
      sb.Append(CanGetPrize);
      sb.Append(",CompletedParam: ");
      sb.Append(CompletedParam);
      sb.Append(",Content: ");
      sb.Append(Content);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",ItemPrizes: ");
      sb.Append(ItemPrizes);
      sb.Append(",MoneyPrizes: ");
      sb.Append(MoneyPrizes);
      sb.Append(",Param: ");
      sb.Append(Param);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class AvatarDiyArea : TBase
  {
    private double _allBrightness;
    private List<AvatarDiyAreaItem> _diyAreas;

    public double AllBrightness
    {
      get { return _allBrightness; }
      set { __isset.allBrightness = true; _allBrightness = value; }
    }

    public List<AvatarDiyAreaItem> DiyAreas
    {
      get { return _diyAreas; }
      set { __isset.diyAreas = true; _diyAreas = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool allBrightness;
      public bool diyAreas;
    }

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
            if (field.Type == TType.Double)
              AllBrightness = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<AvatarDiyAreaItem> _c1 = new List<AvatarDiyAreaItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarDiyAreaItem _s4 = new AvatarDiyAreaItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              DiyAreas = _c1;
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
      oprot.WriteStructBegin(new TStruct("AvatarDiyArea"));
      if (__isset.allBrightness)
      {
        oprot.WriteFieldBegin(new TField("allBrightness", TType.Double, 1));
        oprot.WriteDouble(AllBrightness);
        oprot.WriteFieldEnd();
      }
      if (DiyAreas != null && __isset.diyAreas)
      {
        oprot.WriteFieldBegin(new TField("diyAreas", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, DiyAreas.Count));
        foreach (AvatarDiyAreaItem _e1 in DiyAreas)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("AvatarDiyArea(");
      sb.Append("AllBrightness: ");
      sb.Append(AllBrightness);
      sb.Append(",DiyAreas: ");
      sb.Append(DiyAreas);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class AvatarDiyAreaItem : TBase
  {
    private double _aplha;
    private double _brightness;
    private bool _change;
    private int _colorId;
    private int _texId;

    public double Aplha
    {
      get { return _aplha; }
      set { __isset.aplha = true; _aplha = value; }
    }

    public double Brightness
    {
      get { return _brightness; }
      set { __isset.brightness = true; _brightness = value; }
    }

    public bool Change
    {
      get { return _change; }
      set { __isset.change = true; _change = value; }
    }

    public int ColorId
    {
      get { return _colorId; }
      set { __isset.colorId = true; _colorId = value; }
    }

    public int TexId
    {
      get { return _texId; }
      set { __isset.texId = true; _texId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool aplha;
      public bool brightness;
      public bool change;
      public bool colorId;
      public bool texId;
    }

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
            if (field.Type == TType.Double)
              Aplha = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Double)
              Brightness = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Bool)
              Change = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              ColorId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              TexId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("AvatarDiyAreaItem"));
      if (__isset.aplha)
      {
        oprot.WriteFieldBegin(new TField("aplha", TType.Double, 1));
        oprot.WriteDouble(Aplha);
        oprot.WriteFieldEnd();
      }
      if (__isset.brightness)
      {
        oprot.WriteFieldBegin(new TField("brightness", TType.Double, 2));
        oprot.WriteDouble(Brightness);
        oprot.WriteFieldEnd();
      }
      if (__isset.change)
      {
        oprot.WriteFieldBegin(new TField("change", TType.Bool, 3));
        oprot.WriteBool(Change);
        oprot.WriteFieldEnd();
      }
      if (__isset.colorId)
      {
        oprot.WriteFieldBegin(new TField("colorId", TType.I32, 4));
        oprot.WriteI32(ColorId);
        oprot.WriteFieldEnd();
      }
      if (__isset.texId)
      {
        oprot.WriteFieldBegin(new TField("texId", TType.I32, 5));
        oprot.WriteI32(TexId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("AvatarDiyAreaItem(");
      sb.Append("Aplha: ");
      sb.Append(Aplha);
      sb.Append(",Brightness: ");
      sb.Append(Brightness);
      sb.Append(",Change: ");
      sb.Append(Change);
      sb.Append(",ColorId: ");
      sb.Append(ColorId);
      sb.Append(",TexId: ");
      sb.Append(TexId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class AvatarInfo : TBase
  {
    private AvatarDiyArea _diyAreas;
    private int _templateId;

    public AvatarDiyArea DiyAreas
    {
      get { return _diyAreas; }
      set { __isset.diyAreas = true; _diyAreas = value; }
    }

    public int TemplateId
    {
      get { return _templateId; }
      set { __isset.templateId = true; _templateId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool diyAreas;
      public bool templateId;
    }

    public AvatarInfo()
    {
    }

    public AvatarInfo(int templateId) : this()
    {
      this.TemplateId = templateId;
    }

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
            if (field.Type == TType.Struct)
            {
              AvatarDiyArea _s1 = new AvatarDiyArea();
              _s1.Read(iprot);
              DiyAreas = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              TemplateId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("AvatarInfo"));
      if (DiyAreas != null && __isset.diyAreas)
      {
        oprot.WriteFieldBegin(new TField("diyAreas", TType.Struct, 1));
        DiyAreas.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.templateId)
      {
        oprot.WriteFieldBegin(new TField("templateId", TType.I32, 2));
        oprot.WriteI32(TemplateId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("AvatarInfo(");
      sb.Append("DiyAreas: ");
      sb.Append(DiyAreas == null ? "<null>" : DiyAreas.ToString());
      sb.Append(",TemplateId: ");
      sb.Append(TemplateId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class AvatarItemInfo : TBase
  {
    private byte _bind;
    private Dictionary<byte, byte> _changedPoses;
    private int _count;
    private AvatarDiyArea _diyAreas;
    private long _instanceId;
    private int _templateId;
    private int _validTime;

    public byte Bind
    {
      get { return _bind; }
      set { __isset.bind = true; _bind = value; }
    }

    public Dictionary<byte, byte> ChangedPoses
    {
      get { return _changedPoses; }
      set { __isset.changedPoses = true; _changedPoses = value; }
    }

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public AvatarDiyArea DiyAreas
    {
      get { return _diyAreas; }
      set { __isset.diyAreas = true; _diyAreas = value; }
    }

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public int TemplateId
    {
      get { return _templateId; }
      set { __isset.templateId = true; _templateId = value; }
    }

    public int ValidTime
    {
      get { return _validTime; }
      set { __isset.validTime = true; _validTime = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bind;
      public bool changedPoses;
      public bool count;
      public bool diyAreas;
      public bool instanceId;
      public bool templateId;
      public bool validTime;
    }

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
            if (field.Type == TType.Byte)
              Bind = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Map)
            {
              Dictionary<byte, byte> _c1 = new Dictionary<byte, byte>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                byte _v5;
                _k4 = iprot.ReadByte();
                _v5 = iprot.ReadByte();
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              ChangedPoses = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Struct)
            {
              AvatarDiyArea _s1 = new AvatarDiyArea();
              _s1.Read(iprot);
              DiyAreas = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              TemplateId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              ValidTime = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("AvatarItemInfo"));
      if (__isset.bind)
      {
        oprot.WriteFieldBegin(new TField("bind", TType.Byte, 1));
        oprot.WriteByte(Bind);
        oprot.WriteFieldEnd();
      }
      if (ChangedPoses != null && __isset.changedPoses)
      {
        oprot.WriteFieldBegin(new TField("changedPoses", TType.Map, 2));
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.Byte, ChangedPoses.Count));
        foreach (byte _e1 in ChangedPoses.Keys)
        {
          oprot.WriteByte(_e1);
          oprot.WriteByte(ChangedPoses[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 3));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (DiyAreas != null && __isset.diyAreas)
      {
        oprot.WriteFieldBegin(new TField("diyAreas", TType.Struct, 4));
        DiyAreas.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 5));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.templateId)
      {
        oprot.WriteFieldBegin(new TField("templateId", TType.I32, 6));
        oprot.WriteI32(TemplateId);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTime)
      {
        oprot.WriteFieldBegin(new TField("validTime", TType.I32, 7));
        oprot.WriteI32(ValidTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("AvatarItemInfo(");
      sb.Append("Bind: ");
      sb.Append(Bind);
      sb.Append(",ChangedPoses: ");
      sb.Append(ChangedPoses);
      sb.Append(",Count: ");
      sb.Append(Count);
      sb.Append(",DiyAreas: ");
      sb.Append(DiyAreas == null ? "<null>" : DiyAreas.ToString());
      sb.Append(",InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(",TemplateId: ");
      sb.Append(TemplateId);
      sb.Append(",ValidTime: ");
      sb.Append(ValidTime);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BaseItemInfo : TBase
  {
    private byte _bind;
    private int _count;
    private AvatarDiyArea _diyAreas;
    private long _instanceId;
    private int _templateId;
    private int _type;
    private int _validTime;

    public byte Bind
    {
      get { return _bind; }
      set { __isset.bind = true; _bind = value; }
    }

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public AvatarDiyArea DiyAreas
    {
      get { return _diyAreas; }
      set { __isset.diyAreas = true; _diyAreas = value; }
    }

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public int TemplateId
    {
      get { return _templateId; }
      set { __isset.templateId = true; _templateId = value; }
    }

    public int Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public int ValidTime
    {
      get { return _validTime; }
      set { __isset.validTime = true; _validTime = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bind;
      public bool count;
      public bool diyAreas;
      public bool instanceId;
      public bool templateId;
      public bool type;
      public bool validTime;
    }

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
            if (field.Type == TType.Byte)
              Bind = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Struct)
            {
              AvatarDiyArea _s1 = new AvatarDiyArea();
              _s1.Read(iprot);
              DiyAreas = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              TemplateId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Type = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              ValidTime = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("BaseItemInfo"));
      if (__isset.bind)
      {
        oprot.WriteFieldBegin(new TField("bind", TType.Byte, 1));
        oprot.WriteByte(Bind);
        oprot.WriteFieldEnd();
      }
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 2));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (DiyAreas != null && __isset.diyAreas)
      {
        oprot.WriteFieldBegin(new TField("diyAreas", TType.Struct, 3));
        DiyAreas.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 4));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.templateId)
      {
        oprot.WriteFieldBegin(new TField("templateId", TType.I32, 5));
        oprot.WriteI32(TemplateId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 6));
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTime)
      {
        oprot.WriteFieldBegin(new TField("validTime", TType.I32, 7));
        oprot.WriteI32(ValidTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BaseItemInfo(");
      sb.Append("Bind: ");
      sb.Append(Bind);
      sb.Append(",Count: ");
      sb.Append(Count);
      sb.Append(",DiyAreas: ");
      sb.Append(DiyAreas == null ? "<null>" : DiyAreas.ToString());
      sb.Append(",InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(",TemplateId: ");
      sb.Append(TemplateId);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(",ValidTime: ");
      sb.Append(ValidTime);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BattleDanceGroupData : TBase
  {
    private int _index;
    private List<MusicalNote> _notes;

    public int Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public List<MusicalNote> Notes
    {
      get { return _notes; }
      set { __isset.notes = true; _notes = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool index;
      public bool notes;
    }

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
              Index = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<MusicalNote> _c1 = new List<MusicalNote>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MusicalNote _s4 = new MusicalNote();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Notes = _c1;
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
      oprot.WriteStructBegin(new TStruct("BattleDanceGroupData"));
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I32, 1));
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      if (Notes != null && __isset.notes)
      {
        oprot.WriteFieldBegin(new TField("notes", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, Notes.Count));
        foreach (MusicalNote _e1 in Notes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleDanceGroupData(");
      sb.Append("Index: ");
      sb.Append(Index);
      sb.Append(",Notes: ");
      sb.Append(Notes);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BattleDancePartData : TBase
  {
    private List<BattleDanceGroupData> _groups;
    private int _partIndex;

    public List<BattleDanceGroupData> Groups
    {
      get { return _groups; }
      set { __isset.groups = true; _groups = value; }
    }

    public int PartIndex
    {
      get { return _partIndex; }
      set { __isset.partIndex = true; _partIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool groups;
      public bool partIndex;
    }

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
              List<BattleDanceGroupData> _c1 = new List<BattleDanceGroupData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BattleDanceGroupData _s4 = new BattleDanceGroupData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Groups = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              PartIndex = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("BattleDancePartData"));
      if (Groups != null && __isset.groups)
      {
        oprot.WriteFieldBegin(new TField("groups", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Groups.Count));
        foreach (BattleDanceGroupData _e1 in Groups)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.partIndex)
      {
        oprot.WriteFieldBegin(new TField("partIndex", TType.I32, 2));
        oprot.WriteI32(PartIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleDancePartData(");
      sb.Append("Groups: ");
      sb.Append(Groups);
      sb.Append(",PartIndex: ");
      sb.Append(PartIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BattleDanceTeamInfo : TBase
  {
    private long _charId;
    private int _index;
    private int _teamId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public int TeamId
    {
      get { return _teamId; }
      set { __isset.teamId = true; _teamId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool index;
      public bool teamId;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Index = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              TeamId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("BattleDanceTeamInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I32, 2));
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamId)
      {
        oprot.WriteFieldBegin(new TField("teamId", TType.I32, 3));
        oprot.WriteI32(TeamId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleDanceTeamInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",TeamId: ");
      sb.Append(TeamId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BattleInfo : TBase
  {
    private short _coupon;
    private int _good;
    private int _great;
    private int _maxCombo;
    private int _maxPerfectCombo;
    private int _mss;
    private int _perfect;
    private List<BattleTeamResult> _teams;

    public short Coupon
    {
      get { return _coupon; }
      set { __isset.coupon = true; _coupon = value; }
    }

    public int Good
    {
      get { return _good; }
      set { __isset.good = true; _good = value; }
    }

    public int Great
    {
      get { return _great; }
      set { __isset.great = true; _great = value; }
    }

    public int MaxCombo
    {
      get { return _maxCombo; }
      set { __isset.maxCombo = true; _maxCombo = value; }
    }

    public int MaxPerfectCombo
    {
      get { return _maxPerfectCombo; }
      set { __isset.maxPerfectCombo = true; _maxPerfectCombo = value; }
    }

    public int Mss
    {
      get { return _mss; }
      set { __isset.mss = true; _mss = value; }
    }

    public int Perfect
    {
      get { return _perfect; }
      set { __isset.perfect = true; _perfect = value; }
    }

    public List<BattleTeamResult> Teams
    {
      get { return _teams; }
      set { __isset.teams = true; _teams = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool coupon;
      public bool good;
      public bool great;
      public bool maxCombo;
      public bool maxPerfectCombo;
      public bool mss;
      public bool perfect;
      public bool teams;
    }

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
            if (field.Type == TType.I16)
              Coupon = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Good = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Great = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              MaxCombo = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              MaxPerfectCombo = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Mss = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Perfect = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<BattleTeamResult> _c1 = new List<BattleTeamResult>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BattleTeamResult _s4 = new BattleTeamResult();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Teams = _c1;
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
      oprot.WriteStructBegin(new TStruct("BattleInfo"));
      if (__isset.coupon)
      {
        oprot.WriteFieldBegin(new TField("coupon", TType.I16, 1));
        oprot.WriteI16(Coupon);
        oprot.WriteFieldEnd();
      }
      if (__isset.good)
      {
        oprot.WriteFieldBegin(new TField("good", TType.I32, 2));
        oprot.WriteI32(Good);
        oprot.WriteFieldEnd();
      }
      if (__isset.great)
      {
        oprot.WriteFieldBegin(new TField("great", TType.I32, 3));
        oprot.WriteI32(Great);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxCombo)
      {
        oprot.WriteFieldBegin(new TField("maxCombo", TType.I32, 4));
        oprot.WriteI32(MaxCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxPerfectCombo)
      {
        oprot.WriteFieldBegin(new TField("maxPerfectCombo", TType.I32, 5));
        oprot.WriteI32(MaxPerfectCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.mss)
      {
        oprot.WriteFieldBegin(new TField("mss", TType.I32, 6));
        oprot.WriteI32(Mss);
        oprot.WriteFieldEnd();
      }
      if (__isset.perfect)
      {
        oprot.WriteFieldBegin(new TField("perfect", TType.I32, 7));
        oprot.WriteI32(Perfect);
        oprot.WriteFieldEnd();
      }
      if (Teams != null && __isset.teams)
      {
        oprot.WriteFieldBegin(new TField("teams", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.Struct, Teams.Count));
        foreach (BattleTeamResult _e1 in Teams)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleInfo(");
      sb.Append("Coupon: ");
      sb.Append(Coupon);
      sb.Append(",Good: ");
      sb.Append(Good);
      sb.Append(",Great: ");
      sb.Append(Great);
      sb.Append(",MaxCombo: ");
      sb.Append(MaxCombo);
      sb.Append(",MaxPerfectCombo: ");
      sb.Append(MaxPerfectCombo);
      sb.Append(",Mss: ");
      sb.Append(Mss);
      sb.Append(",Perfect: ");
      sb.Append(Perfect);
      sb.Append(",Teams: ");
      sb.Append(Teams);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BattleTeamMemberInfo : TBase
  {
    private long _charId;
    private int _score;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Score
    {
      get { return _score; }
      set { __isset.score = true; _score = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool score;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Score = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("BattleTeamMemberInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.score)
      {
        oprot.WriteFieldBegin(new TField("score", TType.I32, 2));
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleTeamMemberInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Score: ");
      sb.Append(Score);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BattleTeamResult : TBase
  {
    private List<BattleTeamMemberInfo> _data;
    private int _grade;
    private int _teamId;
    private byte _top;

    public List<BattleTeamMemberInfo> Data
    {
      get { return _data; }
      set { __isset.data = true; _data = value; }
    }

    public int Grade
    {
      get { return _grade; }
      set { __isset.grade = true; _grade = value; }
    }

    public int TeamId
    {
      get { return _teamId; }
      set { __isset.teamId = true; _teamId = value; }
    }

    public byte Top
    {
      get { return _top; }
      set { __isset.top = true; _top = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool data;
      public bool grade;
      public bool teamId;
      public bool top;
    }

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
              List<BattleTeamMemberInfo> _c1 = new List<BattleTeamMemberInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BattleTeamMemberInfo _s4 = new BattleTeamMemberInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Data = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Grade = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              TeamId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              Top = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("BattleTeamResult"));
      if (Data != null && __isset.data)
      {
        oprot.WriteFieldBegin(new TField("data", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Data.Count));
        foreach (BattleTeamMemberInfo _e1 in Data)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.grade)
      {
        oprot.WriteFieldBegin(new TField("grade", TType.I32, 2));
        oprot.WriteI32(Grade);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamId)
      {
        oprot.WriteFieldBegin(new TField("teamId", TType.I32, 3));
        oprot.WriteI32(TeamId);
        oprot.WriteFieldEnd();
      }
      if (__isset.top)
      {
        oprot.WriteFieldBegin(new TField("top", TType.Byte, 4));
        oprot.WriteByte(Top);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleTeamResult(");
      sb.Append("Data: ");
      sb.Append(Data);
      sb.Append(",Grade: ");
      sb.Append(Grade);
      sb.Append(",TeamId: ");
      sb.Append(TeamId);
      sb.Append(",Top: ");
      sb.Append(Top);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public partial class BusinessCardInfo : TBase
  {
    private List<AvatarInfo> _avatarList;
    private int _battleCount;
    private int _battleWinCount;
    private string _birthday;
    private long _charId;
    private int _charm;
    private byte _constellationId;
    private int _cupTotal;
    private int _dynamicCount;
    private int _dynamicWinCount;
    private int _financialTotal;
    private int _giftTotal;
    private long _guildId;
    private string _guildName;
    private string _headIconId;
    private int _height;
    private bool _isValidLocation;
    private int _largesse;
    private int _lastActivateTime;
    private double _latitude;
    private short _level;
    private string _location;
    private double _longitude;
    private short _modelId;
    private string _moodMessage;
    private string _moodMessageByVoice;
    private string _name;
    private bool _online;
    private bool _open;
    private int _point;
    private int _popularityLevel;
    private long _popularityTotal;
    private int _praiseTotal;
    private byte _sex;
    private int _skinColor;
    private byte _stature;
    private short _tagId;
    private int _traditionalCount;
    private int _traditionalWinCount;
    private List<AvatarInfo> _vipAvatarList;
    private Dictionary<byte, int> _vipDecalIds;
    private int _vipDiamond;
    private int _vipLevel;
    private int _weight;

    public List<AvatarInfo> AvatarList
    {
      get { return _avatarList; }
      set { __isset.avatarList = true; _avatarList = value; }
    }

    public int BattleCount
    {
      get { return _battleCount; }
      set { __isset.battleCount = true; _battleCount = value; }
    }

    public int BattleWinCount
    {
      get { return _battleWinCount; }
      set { __isset.battleWinCount = true; _battleWinCount = value; }
    }

    public string Birthday
    {
      get { return _birthday; }
      set { __isset.birthday = true; _birthday = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Charm
    {
      get { return _charm; }
      set { __isset.charm = true; _charm = value; }
    }

    public byte ConstellationId
    {
      get { return _constellationId; }
      set { __isset.constellationId = true; _constellationId = value; }
    }

    public int CupTotal
    {
      get { return _cupTotal; }
      set { __isset.cupTotal = true; _cupTotal = value; }
    }

    public int DynamicCount
    {
      get { return _dynamicCount; }
      set { __isset.dynamicCount = true; _dynamicCount = value; }
    }

    public int DynamicWinCount
    {
      get { return _dynamicWinCount; }
      set { __isset.dynamicWinCount = true; _dynamicWinCount = value; }
    }

    public int FinancialTotal
    {
      get { return _financialTotal; }
      set { __isset.financialTotal = true; _financialTotal = value; }
    }

    public int GiftTotal
    {
      get { return _giftTotal; }
      set { __isset.giftTotal = true; _giftTotal = value; }
    }

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public int Height
    {
      get { return _height; }
      set { __isset.height = true; _height = value; }
    }

    public bool isValidLocation
    {
      get { return _isValidLocation; }
      set { __isset.isValidLocation = true; _isValidLocation = value; }
    }

    public int Largesse
    {
      get { return _largesse; }
      set { __isset.largesse = true; _largesse = value; }
    }

    public int LastActivateTime
    {
      get { return _lastActivateTime; }
      set { __isset.lastActivateTime = true; _lastActivateTime = value; }
    }

    public double Latitude
    {
      get { return _latitude; }
      set { __isset.latitude = true; _latitude = value; }
    }

    public short Level
    {
      get { return _level; }
      set { __isset.level = true; _level = value; }
    }

    public string Location
    {
      get { return _location; }
      set { __isset.location = true; _location = value; }
    }

    public double Longitude
    {
      get { return _longitude; }
      set { __isset.longitude = true; _longitude = value; }
    }

    public short ModelId
    {
      get { return _modelId; }
      set { __isset.modelId = true; _modelId = value; }
    }

    public string MoodMessage
    {
      get { return _moodMessage; }
      set { __isset.moodMessage = true; _moodMessage = value; }
    }

    public string MoodMessageByVoice
    {
      get { return _moodMessageByVoice; }
      set { __isset.moodMessageByVoice = true; _moodMessageByVoice = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public bool Online
    {
      get { return _online; }
      set { __isset.online = true; _online = value; }
    }

    public bool Open
    {
      get { return _open; }
      set { __isset.open = true; _open = value; }
    }

    public int Point
    {
      get { return _point; }
      set { __isset.point = true; _point = value; }
    }

    public int PopularityLevel
    {
      get { return _popularityLevel; }
      set { __isset.popularityLevel = true; _popularityLevel = value; }
    }

    public long PopularityTotal
    {
      get { return _popularityTotal; }
      set { __isset.popularityTotal = true; _popularityTotal = value; }
    }

    public int PraiseTotal
    {
      get { return _praiseTotal; }
      set { __isset.praiseTotal = true; _praiseTotal = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public int SkinColor
    {
      get { return _skinColor; }
      set { __isset.skinColor = true; _skinColor = value; }
    }

    public byte Stature
    {
      get { return _stature; }
      set { __isset.stature = true; _stature = value; }
    }

    public short TagId
    {
      get { return _tagId; }
      set { __isset.tagId = true; _tagId = value; }
    }

    public int TraditionalCount
    {
      get { return _traditionalCount; }
      set { __isset.traditionalCount = true; _traditionalCount = value; }
    }

    public int TraditionalWinCount
    {
      get { return _traditionalWinCount; }
      set { __isset.traditionalWinCount = true; _traditionalWinCount = value; }
    }

    public List<AvatarInfo> VipAvatarList
    {
      get { return _vipAvatarList; }
      set { __isset.vipAvatarList = true; _vipAvatarList = value; }
    }

    public Dictionary<byte, int> VipDecalIds
    {
      get { return _vipDecalIds; }
      set { __isset.vipDecalIds = true; _vipDecalIds = value; }
    }

    public int VipDiamond
    {
      get { return _vipDiamond; }
      set { __isset.vipDiamond = true; _vipDiamond = value; }
    }

    public int VipLevel
    {
      get { return _vipLevel; }
      set { __isset.vipLevel = true; _vipLevel = value; }
    }

    public int Weight
    {
      get { return _weight; }
      set { __isset.weight = true; _weight = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool avatarList;
      public bool battleCount;
      public bool battleWinCount;
      public bool birthday;
      public bool charId;
      public bool charm;
      public bool constellationId;
      public bool cupTotal;
      public bool dynamicCount;
      public bool dynamicWinCount;
      public bool financialTotal;
      public bool giftTotal;
      public bool guildId;
      public bool guildName;
      public bool headIconId;
      public bool height;
      public bool isValidLocation;
      public bool largesse;
      public bool lastActivateTime;
      public bool latitude;
      public bool level;
      public bool location;
      public bool longitude;
      public bool modelId;
      public bool moodMessage;
      public bool moodMessageByVoice;
      public bool name;
      public bool online;
      public bool open;
      public bool point;
      public bool popularityLevel;
      public bool popularityTotal;
      public bool praiseTotal;
      public bool sex;
      public bool skinColor;
      public bool stature;
      public bool tagId;
      public bool traditionalCount;
      public bool traditionalWinCount;
      public bool vipAvatarList;
      public bool vipDecalIds;
      public bool vipDiamond;
      public bool vipLevel;
      public bool weight;
    }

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
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              AvatarList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              BattleCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              BattleWinCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              Birthday = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Charm = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              ConstellationId = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              CupTotal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I32)
              DynamicCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              DynamicWinCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              FinancialTotal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              GiftTotal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.I32)
              Height = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.Bool)
              isValidLocation = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 18:
            if (field.Type == TType.I32)
              Largesse = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 19:
            if (field.Type == TType.I32)
              LastActivateTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 20:
            if (field.Type == TType.Double)
              Latitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 21:
            if (field.Type == TType.I16)
              Level = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 22:
            if (field.Type == TType.String)
              Location = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 23:
            if (field.Type == TType.Double)
              Longitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 24:
            if (field.Type == TType.I16)
              ModelId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 25:
            if (field.Type == TType.String)
              MoodMessage = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 26:
            if (field.Type == TType.String)
              MoodMessageByVoice = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 27:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 28:
            if (field.Type == TType.Bool)
              Online = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 29:
            if (field.Type == TType.Bool)
              Open = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 30:
            if (field.Type == TType.I32)
              Point = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 31:
            if (field.Type == TType.I32)
              PopularityLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 32:
            if (field.Type == TType.I64)
              PopularityTotal = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 33:
            if (field.Type == TType.I32)
              PraiseTotal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 34:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 35:
            if (field.Type == TType.I32)
              SkinColor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 36:
            if (field.Type == TType.Byte)
              Stature = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 37:
            if (field.Type == TType.I16)
              TagId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 38:
            if (field.Type == TType.I32)
              TraditionalCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 39:
            if (field.Type == TType.I32)
              TraditionalWinCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 40:
            if (field.Type == TType.List)
            {
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              VipAvatarList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 41:
            if (field.Type == TType.Map)
            {
              Dictionary<byte, int> _c1 = new Dictionary<byte, int>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                int _v5;
                _k4 = iprot.ReadByte();
                _v5 = iprot.ReadI32();
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              VipDecalIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 42:
            if (field.Type == TType.I32)
              VipDiamond = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 43:
            if (field.Type == TType.I32)
              VipLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 44:
            if (field.Type == TType.I32)
              Weight = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("BusinessCardInfo"));
      if (AvatarList != null && __isset.avatarList)
      {
        oprot.WriteFieldBegin(new TField("avatarList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, AvatarList.Count));
        foreach (AvatarInfo _e1 in AvatarList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.battleCount)
      {
        oprot.WriteFieldBegin(new TField("battleCount", TType.I32, 2));
        oprot.WriteI32(BattleCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.battleWinCount)
      {
        oprot.WriteFieldBegin(new TField("battleWinCount", TType.I32, 3));
        oprot.WriteI32(BattleWinCount);
        oprot.WriteFieldEnd();
      }
      if (Birthday != null && __isset.birthday)
      {
        oprot.WriteFieldBegin(new TField("birthday", TType.String, 4));
        oprot.WriteString(Birthday);
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 5));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.charm)
      {
        oprot.WriteFieldBegin(new TField("charm", TType.I32, 6));
        oprot.WriteI32(Charm);
        oprot.WriteFieldEnd();
      }
      if (__isset.constellationId)
      {
        oprot.WriteFieldBegin(new TField("constellationId", TType.Byte, 7));
        oprot.WriteByte(ConstellationId);
        oprot.WriteFieldEnd();
      }
      if (__isset.cupTotal)
      {
        oprot.WriteFieldBegin(new TField("cupTotal", TType.I32, 8));
        oprot.WriteI32(CupTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.dynamicCount)
      {
        oprot.WriteFieldBegin(new TField("dynamicCount", TType.I32, 9));
        oprot.WriteI32(DynamicCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.dynamicWinCount)
      {
        oprot.WriteFieldBegin(new TField("dynamicWinCount", TType.I32, 10));
        oprot.WriteI32(DynamicWinCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.financialTotal)
      {
        oprot.WriteFieldBegin(new TField("financialTotal", TType.I32, 11));
        oprot.WriteI32(FinancialTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.giftTotal)
      {
        oprot.WriteFieldBegin(new TField("giftTotal", TType.I32, 12));
        oprot.WriteI32(GiftTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 13));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 14));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 15));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.height)
      {
        oprot.WriteFieldBegin(new TField("height", TType.I32, 16));
        oprot.WriteI32(Height);
        oprot.WriteFieldEnd();
      }
      if (__isset.isValidLocation)
      {
        oprot.WriteFieldBegin(new TField("isValidLocation", TType.Bool, 17));
        oprot.WriteBool(isValidLocation);
        oprot.WriteFieldEnd();
      }
      if (__isset.largesse)
      {
        oprot.WriteFieldBegin(new TField("largesse", TType.I32, 18));
        oprot.WriteI32(Largesse);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastActivateTime)
      {
        oprot.WriteFieldBegin(new TField("lastActivateTime", TType.I32, 19));
        oprot.WriteI32(LastActivateTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.latitude)
      {
        oprot.WriteFieldBegin(new TField("latitude", TType.Double, 20));
        oprot.WriteDouble(Latitude);
        oprot.WriteFieldEnd();
      }
      if (__isset.level)
      {
        oprot.WriteFieldBegin(new TField("level", TType.I16, 21));
        oprot.WriteI16(Level);
        oprot.WriteFieldEnd();
      }
      if (Location != null && __isset.location)
      {
        oprot.WriteFieldBegin(new TField("location", TType.String, 22));
        oprot.WriteString(Location);
        oprot.WriteFieldEnd();
      }
      if (__isset.longitude)
      {
        oprot.WriteFieldBegin(new TField("longitude", TType.Double, 23));
        oprot.WriteDouble(Longitude);
        oprot.WriteFieldEnd();
      }
      if (__isset.modelId)
      {
        oprot.WriteFieldBegin(new TField("modelId", TType.I16, 24));
        oprot.WriteI16(ModelId);
        oprot.WriteFieldEnd();
      }
      if (MoodMessage != null && __isset.moodMessage)
      {
        oprot.WriteFieldBegin(new TField("moodMessage", TType.String, 25));
        oprot.WriteString(MoodMessage);
        oprot.WriteFieldEnd();
      }
      if (MoodMessageByVoice != null && __isset.moodMessageByVoice)
      {
        oprot.WriteFieldBegin(new TField("moodMessageByVoice", TType.String, 26));
        oprot.WriteString(MoodMessageByVoice);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 27));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.online)
      {
        oprot.WriteFieldBegin(new TField("online", TType.Bool, 28));
        oprot.WriteBool(Online);
        oprot.WriteFieldEnd();
      }
      if (__isset.open)
      {
        oprot.WriteFieldBegin(new TField("open", TType.Bool, 29));
        oprot.WriteBool(Open);
        oprot.WriteFieldEnd();
      }
      if (__isset.point)
      {
        oprot.WriteFieldBegin(new TField("point", TType.I32, 30));
        oprot.WriteI32(Point);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularityLevel)
      {
        oprot.WriteFieldBegin(new TField("popularityLevel", TType.I32, 31));
        oprot.WriteI32(PopularityLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularityTotal)
      {
        oprot.WriteFieldBegin(new TField("popularityTotal", TType.I64, 32));
        oprot.WriteI64(PopularityTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.praiseTotal)
      {
        oprot.WriteFieldBegin(new TField("praiseTotal", TType.I32, 33));
        oprot.WriteI32(PraiseTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 34));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.skinColor)
      {
        oprot.WriteFieldBegin(new TField("skinColor", TType.I32, 35));
        oprot.WriteI32(SkinColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.stature)
      {
        oprot.WriteFieldBegin(new TField("stature", TType.Byte, 36));
        oprot.WriteByte(Stature);
        oprot.WriteFieldEnd();
      }
      if (__isset.tagId)
      {
        oprot.WriteFieldBegin(new TField("tagId", TType.I16, 37));
        oprot.WriteI16(TagId);
        oprot.WriteFieldEnd();
      }
      if (__isset.traditionalCount)
      {
        oprot.WriteFieldBegin(new TField("traditionalCount", TType.I32, 38));
        oprot.WriteI32(TraditionalCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.traditionalWinCount)
      {
        oprot.WriteFieldBegin(new TField("traditionalWinCount", TType.I32, 39));
        oprot.WriteI32(TraditionalWinCount);
        oprot.WriteFieldEnd();
      }
      if (VipAvatarList != null && __isset.vipAvatarList)
      {
        oprot.WriteFieldBegin(new TField("vipAvatarList", TType.List, 40));
        oprot.WriteListBegin(new TList(TType.Struct, VipAvatarList.Count));
        foreach (AvatarInfo _e1 in VipAvatarList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (VipDecalIds != null && __isset.vipDecalIds)
      {
        oprot.WriteFieldBegin(new TField("vipDecalIds", TType.Map, 41));
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, VipDecalIds.Count));
        foreach (byte _e1 in VipDecalIds.Keys)
        {
          oprot.WriteByte(_e1);
          oprot.WriteI32(VipDecalIds[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.vipDiamond)
      {
        oprot.WriteFieldBegin(new TField("vipDiamond", TType.I32, 42));
        oprot.WriteI32(VipDiamond);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipLevel)
      {
        oprot.WriteFieldBegin(new TField("vipLevel", TType.I32, 43));
        oprot.WriteI32(VipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.weight)
      {
        oprot.WriteFieldBegin(new TField("weight", TType.I32, 44));
        oprot.WriteI32(Weight);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BusinessCardInfo(");
      sb.Append("AvatarList: ");
      sb.Append(AvatarList);
      sb.Append(",BattleCount: ");
      sb.Append(BattleCount);
      sb.Append(",BattleWinCount: ");
      sb.Append(BattleWinCount);
      sb.Append(",Birthday: ");
      sb.Append(Birthday);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(",Charm: ");
      sb.Append(Charm);
      sb.Append(",ConstellationId: ");
      sb.Append(ConstellationId);
      sb.Append(",CupTotal: ");
      sb.Append(CupTotal);
      sb.Append(",DynamicCount: ");
      sb.Append(DynamicCount);
      sb.Append(",DynamicWinCount: ");
      sb.Append(DynamicWinCount);
      sb.Append(",FinancialTotal: ");
      sb.Append(FinancialTotal);
      sb.Append(",GiftTotal: ");
      sb.Append(GiftTotal);
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(",GuildName: ");
      sb.Append(GuildName);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",Height: ");
      sb.Append(Height);
      sb.Append(",isValidLocation: ");
      sb.Append(isValidLocation);
      sb.Append(",Largesse: ");
      sb.Append(Largesse);
      sb.Append(",LastActivateTime: ");
      sb.Append(LastActivateTime);
      sb.Append(",Latitude: ");
      sb.Append(Latitude);
      sb.Append(",Level: ");
      sb.Append(Level);
      sb.Append(",Location: ");
      sb.Append(Location);
      sb.Append(",Longitude: ");
      sb.Append(Longitude);
      sb.Append(",ModelId: ");
      sb.Append(ModelId);
      sb.Append(",MoodMessage: ");
      sb.Append(MoodMessage);
      sb.Append(",MoodMessageByVoice: ");
      sb.Append(MoodMessageByVoice);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Online: ");
      sb.Append(Online);
      sb.Append(",Open: ");
      sb.Append(Open);
      sb.Append(",Point: ");
      sb.Append(Point);
      sb.Append(",PopularityLevel: ");
      sb.Append(PopularityLevel);
      sb.Append(",PopularityTotal: ");
      sb.Append(PopularityTotal);
      sb.Append(",PraiseTotal: ");
      sb.Append(PraiseTotal);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",SkinColor: ");
      sb.Append(SkinColor);
      sb.Append(",Stature: ");
      sb.Append(Stature);
      sb.Append(",TagId: ");
      sb.Append(TagId);
      sb.Append(",TraditionalCount: ");
      sb.Append(TraditionalCount);
      sb.Append(",TraditionalWinCount: ");
      sb.Append(TraditionalWinCount);
      sb.Append(",VipAvatarList: ");
      sb.Append(VipAvatarList);
      sb.Append(",VipDecalIds: ");
      sb.Append(VipDecalIds);
      sb.Append(",VipDiamond: ");
      sb.Append(VipDiamond);
      sb.Append(",VipLevel: ");
      sb.Append(VipLevel);
      sb.Append(",Weight: ");
      sb.Append(Weight);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BuyItemInfo : TBase
  {
    private int _count;
    private AvatarDiyArea _diyareas;
    private int _itemId;
    private byte _validTimeType;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public AvatarDiyArea Diyareas
    {
      get { return _diyareas; }
      set { __isset.diyareas = true; _diyareas = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public byte ValidTimeType
    {
      get { return _validTimeType; }
      set { __isset.validTimeType = true; _validTimeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool diyareas;
      public bool itemId;
      public bool validTimeType;
    }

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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              AvatarDiyArea _s1 = new AvatarDiyArea();
              _s1.Read(iprot);
              Diyareas = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              ValidTimeType = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("BuyItemInfo"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (Diyareas != null && __isset.diyareas)
      {
        oprot.WriteFieldBegin(new TField("diyareas", TType.Struct, 2));
        Diyareas.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 3));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTimeType)
      {
        oprot.WriteFieldBegin(new TField("validTimeType", TType.Byte, 4));
        oprot.WriteByte(ValidTimeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BuyItemInfo(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",Diyareas: ");
      sb.Append(Diyareas == null ? "<null>" : Diyareas.ToString());
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",ValidTimeType: ");
      sb.Append(ValidTimeType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class BuyItemInfos : TBase
  {
    private List<BuyItemInfo> _items;
    private List<MoneyPrize> _moneyPrizeList;

    public List<BuyItemInfo> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public List<MoneyPrize> MoneyPrizeList
    {
      get { return _moneyPrizeList; }
      set { __isset.moneyPrizeList = true; _moneyPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool items;
      public bool moneyPrizeList;
    }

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
              List<BuyItemInfo> _c1 = new List<BuyItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BuyItemInfo _s4 = new BuyItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Items = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<MoneyPrize> _c1 = new List<MoneyPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MoneyPrize _s4 = new MoneyPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MoneyPrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("BuyItemInfos"));
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (BuyItemInfo _e1 in Items)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (MoneyPrizeList != null && __isset.moneyPrizeList)
      {
        oprot.WriteFieldBegin(new TField("moneyPrizeList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, MoneyPrizeList.Count));
        foreach (MoneyPrize _e1 in MoneyPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BuyItemInfos(");
      sb.Append("Items: ");
      sb.Append(Items);
      sb.Append(",MoneyPrizeList: ");
      sb.Append(MoneyPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CardExchangePrizeInfo : TBase
  {
    private List<CardItemInfo> _cardList;
    private string _content;
    private short _exchangedCount;
    private short _exchangeTotalCount;
    private byte _index;
    private List<ItemPrize> _itemPrizes;
    private List<NumberPrize> _numberPrizes;
    private string _prizeName;
    private string _title;

    public List<CardItemInfo> CardList
    {
      get { return _cardList; }
      set { __isset.cardList = true; _cardList = value; }
    }

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public short ExchangedCount
    {
      get { return _exchangedCount; }
      set { __isset.exchangedCount = true; _exchangedCount = value; }
    }

    public short ExchangeTotalCount
    {
      get { return _exchangeTotalCount; }
      set { __isset.exchangeTotalCount = true; _exchangeTotalCount = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public List<ItemPrize> ItemPrizes
    {
      get { return _itemPrizes; }
      set { __isset.itemPrizes = true; _itemPrizes = value; }
    }

    public List<NumberPrize> NumberPrizes
    {
      get { return _numberPrizes; }
      set { __isset.numberPrizes = true; _numberPrizes = value; }
    }

    public string PrizeName
    {
      get { return _prizeName; }
      set { __isset.prizeName = true; _prizeName = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool cardList;
      public bool content;
      public bool exchangedCount;
      public bool exchangeTotalCount;
      public bool index;
      public bool itemPrizes;
      public bool numberPrizes;
      public bool prizeName;
      public bool title;
    }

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
              List<CardItemInfo> _c1 = new List<CardItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CardItemInfo _s4 = new CardItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CardList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              ExchangedCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              ExchangeTotalCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.List)
            {
              List<NumberPrize> _c1 = new List<NumberPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                NumberPrize _s4 = new NumberPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              NumberPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.String)
              PrizeName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.String)
              Title = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CardExchangePrizeInfo"));
      if (CardList != null && __isset.cardList)
      {
        oprot.WriteFieldBegin(new TField("cardList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, CardList.Count));
        foreach (CardItemInfo _e1 in CardList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 2));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchangedCount)
      {
        oprot.WriteFieldBegin(new TField("exchangedCount", TType.I16, 3));
        oprot.WriteI16(ExchangedCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchangeTotalCount)
      {
        oprot.WriteFieldBegin(new TField("exchangeTotalCount", TType.I16, 4));
        oprot.WriteI16(ExchangeTotalCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 5));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (ItemPrizes != null && __isset.itemPrizes)
      {
        oprot.WriteFieldBegin(new TField("itemPrizes", TType.List, 6));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizes.Count));
        foreach (ItemPrize _e1 in ItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (NumberPrizes != null && __isset.numberPrizes)
      {
        oprot.WriteFieldBegin(new TField("numberPrizes", TType.List, 7));
        oprot.WriteListBegin(new TList(TType.Struct, NumberPrizes.Count));
        foreach (NumberPrize _e1 in NumberPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (PrizeName != null && __isset.prizeName)
      {
        oprot.WriteFieldBegin(new TField("prizeName", TType.String, 8));
        oprot.WriteString(PrizeName);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 9));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CardExchangePrizeInfo(");
      sb.Append("CardList: ");
      sb.Append(CardList);
      sb.Append(",Content: ");
      sb.Append(Content);
      sb.Append(",ExchangedCount: ");
      sb.Append(ExchangedCount);
      sb.Append(",ExchangeTotalCount: ");
      sb.Append(ExchangeTotalCount);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",ItemPrizes: ");
      sb.Append(ItemPrizes);
      sb.Append(",NumberPrizes: ");
      sb.Append(NumberPrizes);
      sb.Append(",PrizeName: ");
      sb.Append(PrizeName);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CardItemInfo : TBase
  {
    private int _itemId;
    private int _limitCount;

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public int LimitCount
    {
      get { return _limitCount; }
      set { __isset.limitCount = true; _limitCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemId;
      public bool limitCount;
    }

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
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              LimitCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CardItemInfo"));
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 1));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.limitCount)
      {
        oprot.WriteFieldBegin(new TField("limitCount", TType.I32, 2));
        oprot.WriteI32(LimitCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CardItemInfo(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(",LimitCount: ");
      sb.Append(LimitCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Channel360LoginParam : TBase
  {
    private string _code;

    public string Code
    {
      get { return _code; }
      set { __isset.code = true; _code = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool code;
    }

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
              Code = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("Channel360LoginParam"));
      if (Code != null && __isset.code)
      {
        oprot.WriteFieldBegin(new TField("code", TType.String, 1));
        oprot.WriteString(Code);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Channel360LoginParam(");
      sb.Append("Code: ");
      sb.Append(Code);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Channel3GLoginParam : TBase
  {
    private string _sid;
    private string _useId;

    public string Sid
    {
      get { return _sid; }
      set { __isset.sid = true; _sid = value; }
    }

    public string UseId
    {
      get { return _useId; }
      set { __isset.useId = true; _useId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool sid;
      public bool useId;
    }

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
              Sid = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              UseId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("Channel3GLoginParam"));
      if (Sid != null && __isset.sid)
      {
        oprot.WriteFieldBegin(new TField("sid", TType.String, 1));
        oprot.WriteString(Sid);
        oprot.WriteFieldEnd();
      }
      if (UseId != null && __isset.useId)
      {
        oprot.WriteFieldBegin(new TField("useId", TType.String, 2));
        oprot.WriteString(UseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Channel3GLoginParam(");
      sb.Append("Sid: ");
      sb.Append(Sid);
      sb.Append(",UseId: ");
      sb.Append(UseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Channel91DJLoginParam : TBase
  {
    private string _act;
    private int _appId;
    private string _sessionId;
    private string _userId;
    private string _version;

    public string Act
    {
      get { return _act; }
      set { __isset.act = true; _act = value; }
    }

    public int AppId
    {
      get { return _appId; }
      set { __isset.appId = true; _appId = value; }
    }

    public string SessionId
    {
      get { return _sessionId; }
      set { __isset.sessionId = true; _sessionId = value; }
    }

    public string UserId
    {
      get { return _userId; }
      set { __isset.userId = true; _userId = value; }
    }

    public string Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool act;
      public bool appId;
      public bool sessionId;
      public bool userId;
      public bool version;
    }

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
              Act = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              AppId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              SessionId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              UserId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Version = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("Channel91DJLoginParam"));
      if (Act != null && __isset.act)
      {
        oprot.WriteFieldBegin(new TField("act", TType.String, 1));
        oprot.WriteString(Act);
        oprot.WriteFieldEnd();
      }
      if (__isset.appId)
      {
        oprot.WriteFieldBegin(new TField("appId", TType.I32, 2));
        oprot.WriteI32(AppId);
        oprot.WriteFieldEnd();
      }
      if (SessionId != null && __isset.sessionId)
      {
        oprot.WriteFieldBegin(new TField("sessionId", TType.String, 3));
        oprot.WriteString(SessionId);
        oprot.WriteFieldEnd();
      }
      if (UserId != null && __isset.userId)
      {
        oprot.WriteFieldBegin(new TField("userId", TType.String, 4));
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      if (Version != null && __isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.String, 5));
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Channel91DJLoginParam(");
      sb.Append("Act: ");
      sb.Append(Act);
      sb.Append(",AppId: ");
      sb.Append(AppId);
      sb.Append(",SessionId: ");
      sb.Append(SessionId);
      sb.Append(",UserId: ");
      sb.Append(UserId);
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Channel91LoginParam : TBase
  {
    private int _appId;
    private string _appKey;
    private string _sessionId;
    private string _uin;

    public int AppId
    {
      get { return _appId; }
      set { __isset.appId = true; _appId = value; }
    }

    public string AppKey
    {
      get { return _appKey; }
      set { __isset.appKey = true; _appKey = value; }
    }

    public string SessionId
    {
      get { return _sessionId; }
      set { __isset.sessionId = true; _sessionId = value; }
    }

    public string Uin
    {
      get { return _uin; }
      set { __isset.uin = true; _uin = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool appId;
      public bool appKey;
      public bool sessionId;
      public bool uin;
    }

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
              AppId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              AppKey = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              SessionId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              Uin = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("Channel91LoginParam"));
      if (__isset.appId)
      {
        oprot.WriteFieldBegin(new TField("appId", TType.I32, 1));
        oprot.WriteI32(AppId);
        oprot.WriteFieldEnd();
      }
      if (AppKey != null && __isset.appKey)
      {
        oprot.WriteFieldBegin(new TField("appKey", TType.String, 2));
        oprot.WriteString(AppKey);
        oprot.WriteFieldEnd();
      }
      if (SessionId != null && __isset.sessionId)
      {
        oprot.WriteFieldBegin(new TField("sessionId", TType.String, 3));
        oprot.WriteString(SessionId);
        oprot.WriteFieldEnd();
      }
      if (Uin != null && __isset.uin)
      {
        oprot.WriteFieldBegin(new TField("uin", TType.String, 4));
        oprot.WriteString(Uin);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Channel91LoginParam(");
      sb.Append("AppId: ");
      sb.Append(AppId);
      sb.Append(",AppKey: ");
      sb.Append(AppKey);
      sb.Append(",SessionId: ");
      sb.Append(SessionId);
      sb.Append(",Uin: ");
      sb.Append(Uin);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelDJOYLoginParam : TBase
  {
    private string _app_key;
    private int _appId;
    private string _token;
    private string _userId;

    public string App_key
    {
      get { return _app_key; }
      set { __isset.app_key = true; _app_key = value; }
    }

    public int AppId
    {
      get { return _appId; }
      set { __isset.appId = true; _appId = value; }
    }

    public string Token
    {
      get { return _token; }
      set { __isset.token = true; _token = value; }
    }

    public string UserId
    {
      get { return _userId; }
      set { __isset.userId = true; _userId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool app_key;
      public bool appId;
      public bool token;
      public bool userId;
    }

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
              App_key = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              AppId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Token = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              UserId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelDJOYLoginParam"));
      if (App_key != null && __isset.app_key)
      {
        oprot.WriteFieldBegin(new TField("app_key", TType.String, 1));
        oprot.WriteString(App_key);
        oprot.WriteFieldEnd();
      }
      if (__isset.appId)
      {
        oprot.WriteFieldBegin(new TField("appId", TType.I32, 2));
        oprot.WriteI32(AppId);
        oprot.WriteFieldEnd();
      }
      if (Token != null && __isset.token)
      {
        oprot.WriteFieldBegin(new TField("token", TType.String, 3));
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (UserId != null && __isset.userId)
      {
        oprot.WriteFieldBegin(new TField("userId", TType.String, 4));
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelDJOYLoginParam(");
      sb.Append("App_key: ");
      sb.Append(App_key);
      sb.Append(",AppId: ");
      sb.Append(AppId);
      sb.Append(",Token: ");
      sb.Append(Token);
      sb.Append(",UserId: ");
      sb.Append(UserId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelOppoLoginParam : TBase
  {
    private string _tokenKey;
    private string _tokenSecret;
    private string _useId;

    public string TokenKey
    {
      get { return _tokenKey; }
      set { __isset.tokenKey = true; _tokenKey = value; }
    }

    public string TokenSecret
    {
      get { return _tokenSecret; }
      set { __isset.tokenSecret = true; _tokenSecret = value; }
    }

    public string UseId
    {
      get { return _useId; }
      set { __isset.useId = true; _useId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool tokenKey;
      public bool tokenSecret;
      public bool useId;
    }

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
              TokenKey = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              TokenSecret = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              UseId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelOppoLoginParam"));
      if (TokenKey != null && __isset.tokenKey)
      {
        oprot.WriteFieldBegin(new TField("tokenKey", TType.String, 1));
        oprot.WriteString(TokenKey);
        oprot.WriteFieldEnd();
      }
      if (TokenSecret != null && __isset.tokenSecret)
      {
        oprot.WriteFieldBegin(new TField("tokenSecret", TType.String, 2));
        oprot.WriteString(TokenSecret);
        oprot.WriteFieldEnd();
      }
      if (UseId != null && __isset.useId)
      {
        oprot.WriteFieldBegin(new TField("useId", TType.String, 3));
        oprot.WriteString(UseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelOppoLoginParam(");
      sb.Append("TokenKey: ");
      sb.Append(TokenKey);
      sb.Append(",TokenSecret: ");
      sb.Append(TokenSecret);
      sb.Append(",UseId: ");
      sb.Append(UseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelPPSLoginParam : TBase
  {
    private string _userId;

    public string UserId
    {
      get { return _userId; }
      set { __isset.userId = true; _userId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool userId;
    }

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
              UserId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelPPSLoginParam"));
      if (UserId != null && __isset.userId)
      {
        oprot.WriteFieldBegin(new TField("userId", TType.String, 1));
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelPPSLoginParam(");
      sb.Append("UserId: ");
      sb.Append(UserId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelSougLoginParam : TBase
  {
    private string _userId;

    public string UserId
    {
      get { return _userId; }
      set { __isset.userId = true; _userId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool userId;
    }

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
              UserId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelSougLoginParam"));
      if (UserId != null && __isset.userId)
      {
        oprot.WriteFieldBegin(new TField("userId", TType.String, 1));
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelSougLoginParam(");
      sb.Append("UserId: ");
      sb.Append(UserId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelTbtLoginParam : TBase
  {
    private string _sessionId;

    public string SessionId
    {
      get { return _sessionId; }
      set { __isset.sessionId = true; _sessionId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool sessionId;
    }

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
              SessionId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelTbtLoginParam"));
      if (SessionId != null && __isset.sessionId)
      {
        oprot.WriteFieldBegin(new TField("sessionId", TType.String, 1));
        oprot.WriteString(SessionId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelTbtLoginParam(");
      sb.Append("SessionId: ");
      sb.Append(SessionId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelUCLoginParam : TBase
  {
    private string _apiKey;
    private string _channelId;
    private int _cpId;
    private int _gameId;
    private int _serverId;
    private string _sid;

    public string ApiKey
    {
      get { return _apiKey; }
      set { __isset.apiKey = true; _apiKey = value; }
    }

    public string ChannelId
    {
      get { return _channelId; }
      set { __isset.channelId = true; _channelId = value; }
    }

    public int CpId
    {
      get { return _cpId; }
      set { __isset.cpId = true; _cpId = value; }
    }

    public int GameId
    {
      get { return _gameId; }
      set { __isset.gameId = true; _gameId = value; }
    }

    public int ServerId
    {
      get { return _serverId; }
      set { __isset.serverId = true; _serverId = value; }
    }

    public string Sid
    {
      get { return _sid; }
      set { __isset.sid = true; _sid = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool apiKey;
      public bool channelId;
      public bool cpId;
      public bool gameId;
      public bool serverId;
      public bool sid;
    }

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
              ApiKey = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              ChannelId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              CpId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              GameId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              ServerId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              Sid = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelUCLoginParam"));
      if (ApiKey != null && __isset.apiKey)
      {
        oprot.WriteFieldBegin(new TField("apiKey", TType.String, 1));
        oprot.WriteString(ApiKey);
        oprot.WriteFieldEnd();
      }
      if (ChannelId != null && __isset.channelId)
      {
        oprot.WriteFieldBegin(new TField("channelId", TType.String, 2));
        oprot.WriteString(ChannelId);
        oprot.WriteFieldEnd();
      }
      if (__isset.cpId)
      {
        oprot.WriteFieldBegin(new TField("cpId", TType.I32, 3));
        oprot.WriteI32(CpId);
        oprot.WriteFieldEnd();
      }
      if (__isset.gameId)
      {
        oprot.WriteFieldBegin(new TField("gameId", TType.I32, 4));
        oprot.WriteI32(GameId);
        oprot.WriteFieldEnd();
      }
      if (__isset.serverId)
      {
        oprot.WriteFieldBegin(new TField("serverId", TType.I32, 5));
        oprot.WriteI32(ServerId);
        oprot.WriteFieldEnd();
      }
      if (Sid != null && __isset.sid)
      {
        oprot.WriteFieldBegin(new TField("sid", TType.String, 6));
        oprot.WriteString(Sid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelUCLoginParam(");
      sb.Append("ApiKey: ");
      sb.Append(ApiKey);
      sb.Append(",ChannelId: ");
      sb.Append(ChannelId);
      sb.Append(",CpId: ");
      sb.Append(CpId);
      sb.Append(",GameId: ");
      sb.Append(GameId);
      sb.Append(",ServerId: ");
      sb.Append(ServerId);
      sb.Append(",Sid: ");
      sb.Append(Sid);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ChannelZaltenoLoginParam : TBase
  {
    private string _token;
    private string _uid;
    private string _uname;

    public string Token
    {
      get { return _token; }
      set { __isset.token = true; _token = value; }
    }

    public string Uid
    {
      get { return _uid; }
      set { __isset.uid = true; _uid = value; }
    }

    public string Uname
    {
      get { return _uname; }
      set { __isset.uname = true; _uname = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool token;
      public bool uid;
      public bool uname;
    }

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
              Token = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Uid = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Uname = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("ChannelZaltenoLoginParam"));
      if (Token != null && __isset.token)
      {
        oprot.WriteFieldBegin(new TField("token", TType.String, 1));
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (Uid != null && __isset.uid)
      {
        oprot.WriteFieldBegin(new TField("uid", TType.String, 2));
        oprot.WriteString(Uid);
        oprot.WriteFieldEnd();
      }
      if (Uname != null && __isset.uname)
      {
        oprot.WriteFieldBegin(new TField("uname", TType.String, 3));
        oprot.WriteString(Uname);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ChannelZaltenoLoginParam(");
      sb.Append("Token: ");
      sb.Append(Token);
      sb.Append(",Uid: ");
      sb.Append(Uid);
      sb.Append(",Uname: ");
      sb.Append(Uname);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CloseFriendInfo : TBase
  {
    private List<AvatarInfo> _avatarListFriend;
    private int _loveVal;
    private int _modeId;
    private string _moodMessageFriend;
    private string _moodMessageSelf;
    private PlayerBaseInfo _playerBaseInfo;
    private int _poseIdFriend;
    private int _poseIdSelf;
    private string _relationshipFriend;
    private string _relationshipSelf;
    private int _skinColor;
    private byte _stature;
    private List<AvatarInfo> _vipAvatarListFriend;
    private string _voiceMessageFriend;
    private string _voiceMessageSelf;

    public List<AvatarInfo> AvatarListFriend
    {
      get { return _avatarListFriend; }
      set { __isset.avatarListFriend = true; _avatarListFriend = value; }
    }

    public int LoveVal
    {
      get { return _loveVal; }
      set { __isset.loveVal = true; _loveVal = value; }
    }

    public int ModeId
    {
      get { return _modeId; }
      set { __isset.modeId = true; _modeId = value; }
    }

    public string MoodMessageFriend
    {
      get { return _moodMessageFriend; }
      set { __isset.moodMessageFriend = true; _moodMessageFriend = value; }
    }

    public string MoodMessageSelf
    {
      get { return _moodMessageSelf; }
      set { __isset.moodMessageSelf = true; _moodMessageSelf = value; }
    }

    public PlayerBaseInfo PlayerBaseInfo
    {
      get { return _playerBaseInfo; }
      set { __isset.playerBaseInfo = true; _playerBaseInfo = value; }
    }

    public int PoseIdFriend
    {
      get { return _poseIdFriend; }
      set { __isset.poseIdFriend = true; _poseIdFriend = value; }
    }

    public int PoseIdSelf
    {
      get { return _poseIdSelf; }
      set { __isset.poseIdSelf = true; _poseIdSelf = value; }
    }

    public string RelationshipFriend
    {
      get { return _relationshipFriend; }
      set { __isset.relationshipFriend = true; _relationshipFriend = value; }
    }

    public string RelationshipSelf
    {
      get { return _relationshipSelf; }
      set { __isset.relationshipSelf = true; _relationshipSelf = value; }
    }

    public int SkinColor
    {
      get { return _skinColor; }
      set { __isset.skinColor = true; _skinColor = value; }
    }

    public byte Stature
    {
      get { return _stature; }
      set { __isset.stature = true; _stature = value; }
    }

    public List<AvatarInfo> VipAvatarListFriend
    {
      get { return _vipAvatarListFriend; }
      set { __isset.vipAvatarListFriend = true; _vipAvatarListFriend = value; }
    }

    public string VoiceMessageFriend
    {
      get { return _voiceMessageFriend; }
      set { __isset.voiceMessageFriend = true; _voiceMessageFriend = value; }
    }

    public string VoiceMessageSelf
    {
      get { return _voiceMessageSelf; }
      set { __isset.voiceMessageSelf = true; _voiceMessageSelf = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool avatarListFriend;
      public bool loveVal;
      public bool modeId;
      public bool moodMessageFriend;
      public bool moodMessageSelf;
      public bool playerBaseInfo;
      public bool poseIdFriend;
      public bool poseIdSelf;
      public bool relationshipFriend;
      public bool relationshipSelf;
      public bool skinColor;
      public bool stature;
      public bool vipAvatarListFriend;
      public bool voiceMessageFriend;
      public bool voiceMessageSelf;
    }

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
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              AvatarListFriend = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              LoveVal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ModeId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              MoodMessageFriend = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              MoodMessageSelf = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayerBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              PoseIdFriend = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              PoseIdSelf = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.String)
              RelationshipFriend = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.String)
              RelationshipSelf = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              SkinColor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.Byte)
              Stature = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.List)
            {
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              VipAvatarListFriend = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.String)
              VoiceMessageFriend = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.String)
              VoiceMessageSelf = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CloseFriendInfo"));
      if (AvatarListFriend != null && __isset.avatarListFriend)
      {
        oprot.WriteFieldBegin(new TField("avatarListFriend", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, AvatarListFriend.Count));
        foreach (AvatarInfo _e1 in AvatarListFriend)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.loveVal)
      {
        oprot.WriteFieldBegin(new TField("loveVal", TType.I32, 2));
        oprot.WriteI32(LoveVal);
        oprot.WriteFieldEnd();
      }
      if (__isset.modeId)
      {
        oprot.WriteFieldBegin(new TField("modeId", TType.I32, 3));
        oprot.WriteI32(ModeId);
        oprot.WriteFieldEnd();
      }
      if (MoodMessageFriend != null && __isset.moodMessageFriend)
      {
        oprot.WriteFieldBegin(new TField("moodMessageFriend", TType.String, 4));
        oprot.WriteString(MoodMessageFriend);
        oprot.WriteFieldEnd();
      }
      if (MoodMessageSelf != null && __isset.moodMessageSelf)
      {
        oprot.WriteFieldBegin(new TField("moodMessageSelf", TType.String, 5));
        oprot.WriteString(MoodMessageSelf);
        oprot.WriteFieldEnd();
      }
      if (PlayerBaseInfo != null && __isset.playerBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playerBaseInfo", TType.Struct, 6));
        PlayerBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.poseIdFriend)
      {
        oprot.WriteFieldBegin(new TField("poseIdFriend", TType.I32, 7));
        oprot.WriteI32(PoseIdFriend);
        oprot.WriteFieldEnd();
      }
      if (__isset.poseIdSelf)
      {
        oprot.WriteFieldBegin(new TField("poseIdSelf", TType.I32, 8));
        oprot.WriteI32(PoseIdSelf);
        oprot.WriteFieldEnd();
      }
      if (RelationshipFriend != null && __isset.relationshipFriend)
      {
        oprot.WriteFieldBegin(new TField("relationshipFriend", TType.String, 9));
        oprot.WriteString(RelationshipFriend);
        oprot.WriteFieldEnd();
      }
      if (RelationshipSelf != null && __isset.relationshipSelf)
      {
        oprot.WriteFieldBegin(new TField("relationshipSelf", TType.String, 10));
        oprot.WriteString(RelationshipSelf);
        oprot.WriteFieldEnd();
      }
      if (__isset.skinColor)
      {
        oprot.WriteFieldBegin(new TField("skinColor", TType.I32, 11));
        oprot.WriteI32(SkinColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.stature)
      {
        oprot.WriteFieldBegin(new TField("stature", TType.Byte, 12));
        oprot.WriteByte(Stature);
        oprot.WriteFieldEnd();
      }
      if (VipAvatarListFriend != null && __isset.vipAvatarListFriend)
      {
        oprot.WriteFieldBegin(new TField("vipAvatarListFriend", TType.List, 13));
        oprot.WriteListBegin(new TList(TType.Struct, VipAvatarListFriend.Count));
        foreach (AvatarInfo _e1 in VipAvatarListFriend)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (VoiceMessageFriend != null && __isset.voiceMessageFriend)
      {
        oprot.WriteFieldBegin(new TField("voiceMessageFriend", TType.String, 14));
        oprot.WriteString(VoiceMessageFriend);
        oprot.WriteFieldEnd();
      }
      if (VoiceMessageSelf != null && __isset.voiceMessageSelf)
      {
        oprot.WriteFieldBegin(new TField("voiceMessageSelf", TType.String, 15));
        oprot.WriteString(VoiceMessageSelf);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CloseFriendInfo(");
      sb.Append("AvatarListFriend: ");
      sb.Append(AvatarListFriend);
      sb.Append(",LoveVal: ");
      sb.Append(LoveVal);
      sb.Append(",ModeId: ");
      sb.Append(ModeId);
      sb.Append(",MoodMessageFriend: ");
      sb.Append(MoodMessageFriend);
      sb.Append(",MoodMessageSelf: ");
      sb.Append(MoodMessageSelf);
      sb.Append(",PlayerBaseInfo: ");
      sb.Append(PlayerBaseInfo == null ? "<null>" : PlayerBaseInfo.ToString());
      sb.Append(",PoseIdFriend: ");
      sb.Append(PoseIdFriend);
      sb.Append(",PoseIdSelf: ");
      sb.Append(PoseIdSelf);
      sb.Append(",RelationshipFriend: ");
      sb.Append(RelationshipFriend);
      sb.Append(",RelationshipSelf: ");
      sb.Append(RelationshipSelf);
      sb.Append(",SkinColor: ");
      sb.Append(SkinColor);
      sb.Append(",Stature: ");
      sb.Append(Stature);
      sb.Append(",VipAvatarListFriend: ");
      sb.Append(VipAvatarListFriend);
      sb.Append(",VoiceMessageFriend: ");
      sb.Append(VoiceMessageFriend);
      sb.Append(",VoiceMessageSelf: ");
      sb.Append(VoiceMessageSelf);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CollectExchangeInfo : TBase
  {
    private List<CardExchangePrizeInfo> _prizeList;

    public List<CardExchangePrizeInfo> PrizeList
    {
      get { return _prizeList; }
      set { __isset.prizeList = true; _prizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool prizeList;
    }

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
              List<CardExchangePrizeInfo> _c1 = new List<CardExchangePrizeInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CardExchangePrizeInfo _s4 = new CardExchangePrizeInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              PrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("CollectExchangeInfo"));
      if (PrizeList != null && __isset.prizeList)
      {
        oprot.WriteFieldBegin(new TField("prizeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, PrizeList.Count));
        foreach (CardExchangePrizeInfo _e1 in PrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CollectExchangeInfo(");
      sb.Append("PrizeList: ");
      sb.Append(PrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CollectiveSignInAward : TBase
  {
    private int _dayAmount;
    private int _femaleAwardItemAmount;
    private int _femaleAwardItemId;
    private int _femaleAwardType;
    private int _maleAwardItemAmount;
    private int _maleAwardItemId;
    private int _maleAwardType;
    private List<VipSignAward> _vipAward;

    public int DayAmount
    {
      get { return _dayAmount; }
      set { __isset.dayAmount = true; _dayAmount = value; }
    }

    public int FemaleAwardItemAmount
    {
      get { return _femaleAwardItemAmount; }
      set { __isset.femaleAwardItemAmount = true; _femaleAwardItemAmount = value; }
    }

    public int FemaleAwardItemId
    {
      get { return _femaleAwardItemId; }
      set { __isset.femaleAwardItemId = true; _femaleAwardItemId = value; }
    }

    public int FemaleAwardType
    {
      get { return _femaleAwardType; }
      set { __isset.femaleAwardType = true; _femaleAwardType = value; }
    }

    public int MaleAwardItemAmount
    {
      get { return _maleAwardItemAmount; }
      set { __isset.maleAwardItemAmount = true; _maleAwardItemAmount = value; }
    }

    public int MaleAwardItemId
    {
      get { return _maleAwardItemId; }
      set { __isset.maleAwardItemId = true; _maleAwardItemId = value; }
    }

    public int MaleAwardType
    {
      get { return _maleAwardType; }
      set { __isset.maleAwardType = true; _maleAwardType = value; }
    }

    public List<VipSignAward> VipAward
    {
      get { return _vipAward; }
      set { __isset.vipAward = true; _vipAward = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dayAmount;
      public bool femaleAwardItemAmount;
      public bool femaleAwardItemId;
      public bool femaleAwardType;
      public bool maleAwardItemAmount;
      public bool maleAwardItemId;
      public bool maleAwardType;
      public bool vipAward;
    }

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
              DayAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              FemaleAwardItemAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              FemaleAwardItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              FemaleAwardType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              MaleAwardItemAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              MaleAwardItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              MaleAwardType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<VipSignAward> _c1 = new List<VipSignAward>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                VipSignAward _s4 = new VipSignAward();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              VipAward = _c1;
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
      oprot.WriteStructBegin(new TStruct("CollectiveSignInAward"));
      if (__isset.dayAmount)
      {
        oprot.WriteFieldBegin(new TField("dayAmount", TType.I32, 1));
        oprot.WriteI32(DayAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardItemAmount)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardItemAmount", TType.I32, 2));
        oprot.WriteI32(FemaleAwardItemAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardItemId)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardItemId", TType.I32, 3));
        oprot.WriteI32(FemaleAwardItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardType)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardType", TType.I32, 4));
        oprot.WriteI32(FemaleAwardType);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardItemAmount)
      {
        oprot.WriteFieldBegin(new TField("maleAwardItemAmount", TType.I32, 5));
        oprot.WriteI32(MaleAwardItemAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardItemId)
      {
        oprot.WriteFieldBegin(new TField("maleAwardItemId", TType.I32, 6));
        oprot.WriteI32(MaleAwardItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardType)
      {
        oprot.WriteFieldBegin(new TField("maleAwardType", TType.I32, 7));
        oprot.WriteI32(MaleAwardType);
        oprot.WriteFieldEnd();
      }
      if (VipAward != null && __isset.vipAward)
      {
        oprot.WriteFieldBegin(new TField("vipAward", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.Struct, VipAward.Count));
        foreach (VipSignAward _e1 in VipAward)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CollectiveSignInAward(");
      sb.Append("DayAmount: ");
      sb.Append(DayAmount);
      sb.Append(",FemaleAwardItemAmount: ");
      sb.Append(FemaleAwardItemAmount);
      sb.Append(",FemaleAwardItemId: ");
      sb.Append(FemaleAwardItemId);
      sb.Append(",FemaleAwardType: ");
      sb.Append(FemaleAwardType);
      sb.Append(",MaleAwardItemAmount: ");
      sb.Append(MaleAwardItemAmount);
      sb.Append(",MaleAwardItemId: ");
      sb.Append(MaleAwardItemId);
      sb.Append(",MaleAwardType: ");
      sb.Append(MaleAwardType);
      sb.Append(",VipAward: ");
      sb.Append(VipAward);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ComposeActivity : TBase
  {
    private short _activityId;
    private string _activityName;
    private long _beginTime;
    private List<ComposeActivityTime> _dayLimitTime;
    private string _description;
    private long _endTime;
    private CourseTaskData _exchangeCourse;
    private List<ComposeItemIndex> _itemIds;

    public short ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    public string ActivityName
    {
      get { return _activityName; }
      set { __isset.activityName = true; _activityName = value; }
    }

    public long BeginTime
    {
      get { return _beginTime; }
      set { __isset.beginTime = true; _beginTime = value; }
    }

    public List<ComposeActivityTime> DayLimitTime
    {
      get { return _dayLimitTime; }
      set { __isset.dayLimitTime = true; _dayLimitTime = value; }
    }

    public string Description
    {
      get { return _description; }
      set { __isset.description = true; _description = value; }
    }

    public long EndTime
    {
      get { return _endTime; }
      set { __isset.endTime = true; _endTime = value; }
    }

    public CourseTaskData ExchangeCourse
    {
      get { return _exchangeCourse; }
      set { __isset.exchangeCourse = true; _exchangeCourse = value; }
    }

    public List<ComposeItemIndex> ItemIds
    {
      get { return _itemIds; }
      set { __isset.itemIds = true; _itemIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
      public bool activityName;
      public bool beginTime;
      public bool dayLimitTime;
      public bool description;
      public bool endTime;
      public bool exchangeCourse;
      public bool itemIds;
    }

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
            if (field.Type == TType.I16)
              ActivityId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              ActivityName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              BeginTime = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.List)
            {
              List<ComposeActivityTime> _c1 = new List<ComposeActivityTime>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ComposeActivityTime _s4 = new ComposeActivityTime();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              DayLimitTime = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Description = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I64)
              EndTime = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Struct)
            {
              CourseTaskData _s1 = new CourseTaskData();
              _s1.Read(iprot);
              ExchangeCourse = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<ComposeItemIndex> _c1 = new List<ComposeItemIndex>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ComposeItemIndex _s4 = new ComposeItemIndex();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("ComposeActivity"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I16, 1));
        oprot.WriteI16(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (ActivityName != null && __isset.activityName)
      {
        oprot.WriteFieldBegin(new TField("activityName", TType.String, 2));
        oprot.WriteString(ActivityName);
        oprot.WriteFieldEnd();
      }
      if (__isset.beginTime)
      {
        oprot.WriteFieldBegin(new TField("beginTime", TType.I64, 3));
        oprot.WriteI64(BeginTime);
        oprot.WriteFieldEnd();
      }
      if (DayLimitTime != null && __isset.dayLimitTime)
      {
        oprot.WriteFieldBegin(new TField("dayLimitTime", TType.List, 4));
        oprot.WriteListBegin(new TList(TType.Struct, DayLimitTime.Count));
        foreach (ComposeActivityTime _e1 in DayLimitTime)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description)
      {
        oprot.WriteFieldBegin(new TField("description", TType.String, 5));
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (__isset.endTime)
      {
        oprot.WriteFieldBegin(new TField("endTime", TType.I64, 6));
        oprot.WriteI64(EndTime);
        oprot.WriteFieldEnd();
      }
      if (ExchangeCourse != null && __isset.exchangeCourse)
      {
        oprot.WriteFieldBegin(new TField("exchangeCourse", TType.Struct, 7));
        ExchangeCourse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ItemIds != null && __isset.itemIds)
      {
        oprot.WriteFieldBegin(new TField("itemIds", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.Struct, ItemIds.Count));
        foreach (ComposeItemIndex _e1 in ItemIds)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ComposeActivity(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",ActivityName: ");
      sb.Append(ActivityName);
      sb.Append(",BeginTime: ");
      sb.Append(BeginTime);
      sb.Append(",DayLimitTime: ");
      sb.Append(DayLimitTime);
      sb.Append(",Description: ");
      sb.Append(Description);
      sb.Append(",EndTime: ");
      sb.Append(EndTime);
      sb.Append(",ExchangeCourse: ");
      sb.Append(ExchangeCourse == null ? "<null>" : ExchangeCourse.ToString());
      sb.Append(",ItemIds: ");
      sb.Append(ItemIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ComposeActivityDetail : TBase
  {
    private string _composeDesc;
    private short _dayCount;
    private short _dayTotal;
    private short _index;
    private List<ItemPrize> _itemPrizes;
    private List<ComposeRequireItem> _requireItems;
    private short _total;
    private short _totalCount;

    public string ComposeDesc
    {
      get { return _composeDesc; }
      set { __isset.composeDesc = true; _composeDesc = value; }
    }

    public short DayCount
    {
      get { return _dayCount; }
      set { __isset.dayCount = true; _dayCount = value; }
    }

    public short DayTotal
    {
      get { return _dayTotal; }
      set { __isset.dayTotal = true; _dayTotal = value; }
    }

    public short Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public List<ItemPrize> ItemPrizes
    {
      get { return _itemPrizes; }
      set { __isset.itemPrizes = true; _itemPrizes = value; }
    }

    public List<ComposeRequireItem> RequireItems
    {
      get { return _requireItems; }
      set { __isset.requireItems = true; _requireItems = value; }
    }

    public short Total
    {
      get { return _total; }
      set { __isset.total = true; _total = value; }
    }

    public short TotalCount
    {
      get { return _totalCount; }
      set { __isset.totalCount = true; _totalCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool composeDesc;
      public bool dayCount;
      public bool dayTotal;
      public bool index;
      public bool itemPrizes;
      public bool requireItems;
      public bool total;
      public bool totalCount;
    }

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
              ComposeDesc = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              DayCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              DayTotal = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              Index = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.List)
            {
              List<ComposeRequireItem> _c1 = new List<ComposeRequireItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ComposeRequireItem _s4 = new ComposeRequireItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              RequireItems = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I16)
              Total = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I16)
              TotalCount = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("ComposeActivityDetail"));
      if (ComposeDesc != null && __isset.composeDesc)
      {
        oprot.WriteFieldBegin(new TField("composeDesc", TType.String, 1));
        oprot.WriteString(ComposeDesc);
        oprot.WriteFieldEnd();
      }
      if (__isset.dayCount)
      {
        oprot.WriteFieldBegin(new TField("dayCount", TType.I16, 2));
        oprot.WriteI16(DayCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.dayTotal)
      {
        oprot.WriteFieldBegin(new TField("dayTotal", TType.I16, 3));
        oprot.WriteI16(DayTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I16, 4));
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (ItemPrizes != null && __isset.itemPrizes)
      {
        oprot.WriteFieldBegin(new TField("itemPrizes", TType.List, 5));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizes.Count));
        foreach (ItemPrize _e1 in ItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (RequireItems != null && __isset.requireItems)
      {
        oprot.WriteFieldBegin(new TField("requireItems", TType.List, 6));
        oprot.WriteListBegin(new TList(TType.Struct, RequireItems.Count));
        foreach (ComposeRequireItem _e1 in RequireItems)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.total)
      {
        oprot.WriteFieldBegin(new TField("total", TType.I16, 7));
        oprot.WriteI16(Total);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalCount)
      {
        oprot.WriteFieldBegin(new TField("totalCount", TType.I16, 8));
        oprot.WriteI16(TotalCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ComposeActivityDetail(");
      sb.Append("ComposeDesc: ");
      sb.Append(ComposeDesc);
      sb.Append(",DayCount: ");
      sb.Append(DayCount);
      sb.Append(",DayTotal: ");
      sb.Append(DayTotal);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",ItemPrizes: ");
      sb.Append(ItemPrizes);
      sb.Append(",RequireItems: ");
      sb.Append(RequireItems);
      sb.Append(",Total: ");
      sb.Append(Total);
      sb.Append(",TotalCount: ");
      sb.Append(TotalCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ComposeActivityTime : TBase
  {
    private int _beginHour;
    private int _beginMinute;
    private int _endHour;
    private int _endMinute;

    public int BeginHour
    {
      get { return _beginHour; }
      set { __isset.beginHour = true; _beginHour = value; }
    }

    public int BeginMinute
    {
      get { return _beginMinute; }
      set { __isset.beginMinute = true; _beginMinute = value; }
    }

    public int EndHour
    {
      get { return _endHour; }
      set { __isset.endHour = true; _endHour = value; }
    }

    public int EndMinute
    {
      get { return _endMinute; }
      set { __isset.endMinute = true; _endMinute = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool beginHour;
      public bool beginMinute;
      public bool endHour;
      public bool endMinute;
    }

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
              BeginHour = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              BeginMinute = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              EndHour = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              EndMinute = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("ComposeActivityTime"));
      if (__isset.beginHour)
      {
        oprot.WriteFieldBegin(new TField("beginHour", TType.I32, 1));
        oprot.WriteI32(BeginHour);
        oprot.WriteFieldEnd();
      }
      if (__isset.beginMinute)
      {
        oprot.WriteFieldBegin(new TField("beginMinute", TType.I32, 2));
        oprot.WriteI32(BeginMinute);
        oprot.WriteFieldEnd();
      }
      if (__isset.endHour)
      {
        oprot.WriteFieldBegin(new TField("endHour", TType.I32, 3));
        oprot.WriteI32(EndHour);
        oprot.WriteFieldEnd();
      }
      if (__isset.endMinute)
      {
        oprot.WriteFieldBegin(new TField("endMinute", TType.I32, 4));
        oprot.WriteI32(EndMinute);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ComposeActivityTime(");
      sb.Append("BeginHour: ");
      sb.Append(BeginHour);
      sb.Append(",BeginMinute: ");
      sb.Append(BeginMinute);
      sb.Append(",EndHour: ");
      sb.Append(EndHour);
      sb.Append(",EndMinute: ");
      sb.Append(EndMinute);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ComposeItemIndex : TBase
  {
    private short _index;
    private int _itemId;

    public short Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool index;
      public bool itemId;
    }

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
            if (field.Type == TType.I16)
              Index = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("ComposeItemIndex"));
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I16, 1));
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 2));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ComposeItemIndex(");
      sb.Append("Index: ");
      sb.Append(Index);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ComposeRequireItem : TBase
  {
    private int _itemCount;
    private int _itemId;

    public int ItemCount
    {
      get { return _itemCount; }
      set { __isset.itemCount = true; _itemCount = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemCount;
      public bool itemId;
    }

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
              ItemCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("ComposeRequireItem"));
      if (__isset.itemCount)
      {
        oprot.WriteFieldBegin(new TField("itemCount", TType.I32, 1));
        oprot.WriteI32(ItemCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 2));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ComposeRequireItem(");
      sb.Append("ItemCount: ");
      sb.Append(ItemCount);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ConmmonSignInAward : TBase
  {
    private int _dayIndex;
    private int _femaleAwardItemAmount;
    private int _femaleAwardItemId;
    private int _femaleAwardType;
    private int _maleAwardItemAmount;
    private int _maleAwardItemId;
    private int _maleAwardType;
    private List<VipSignAward> _vipAward;

    public int DayIndex
    {
      get { return _dayIndex; }
      set { __isset.dayIndex = true; _dayIndex = value; }
    }

    public int FemaleAwardItemAmount
    {
      get { return _femaleAwardItemAmount; }
      set { __isset.femaleAwardItemAmount = true; _femaleAwardItemAmount = value; }
    }

    public int FemaleAwardItemId
    {
      get { return _femaleAwardItemId; }
      set { __isset.femaleAwardItemId = true; _femaleAwardItemId = value; }
    }

    public int FemaleAwardType
    {
      get { return _femaleAwardType; }
      set { __isset.femaleAwardType = true; _femaleAwardType = value; }
    }

    public int MaleAwardItemAmount
    {
      get { return _maleAwardItemAmount; }
      set { __isset.maleAwardItemAmount = true; _maleAwardItemAmount = value; }
    }

    public int MaleAwardItemId
    {
      get { return _maleAwardItemId; }
      set { __isset.maleAwardItemId = true; _maleAwardItemId = value; }
    }

    public int MaleAwardType
    {
      get { return _maleAwardType; }
      set { __isset.maleAwardType = true; _maleAwardType = value; }
    }

    public List<VipSignAward> VipAward
    {
      get { return _vipAward; }
      set { __isset.vipAward = true; _vipAward = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dayIndex;
      public bool femaleAwardItemAmount;
      public bool femaleAwardItemId;
      public bool femaleAwardType;
      public bool maleAwardItemAmount;
      public bool maleAwardItemId;
      public bool maleAwardType;
      public bool vipAward;
    }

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
              DayIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              FemaleAwardItemAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              FemaleAwardItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              FemaleAwardType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              MaleAwardItemAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              MaleAwardItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              MaleAwardType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<VipSignAward> _c1 = new List<VipSignAward>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                VipSignAward _s4 = new VipSignAward();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              VipAward = _c1;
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
      oprot.WriteStructBegin(new TStruct("ConmmonSignInAward"));
      if (__isset.dayIndex)
      {
        oprot.WriteFieldBegin(new TField("dayIndex", TType.I32, 1));
        oprot.WriteI32(DayIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardItemAmount)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardItemAmount", TType.I32, 2));
        oprot.WriteI32(FemaleAwardItemAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardItemId)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardItemId", TType.I32, 3));
        oprot.WriteI32(FemaleAwardItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardType)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardType", TType.I32, 4));
        oprot.WriteI32(FemaleAwardType);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardItemAmount)
      {
        oprot.WriteFieldBegin(new TField("maleAwardItemAmount", TType.I32, 5));
        oprot.WriteI32(MaleAwardItemAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardItemId)
      {
        oprot.WriteFieldBegin(new TField("maleAwardItemId", TType.I32, 6));
        oprot.WriteI32(MaleAwardItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardType)
      {
        oprot.WriteFieldBegin(new TField("maleAwardType", TType.I32, 7));
        oprot.WriteI32(MaleAwardType);
        oprot.WriteFieldEnd();
      }
      if (VipAward != null && __isset.vipAward)
      {
        oprot.WriteFieldBegin(new TField("vipAward", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.Struct, VipAward.Count));
        foreach (VipSignAward _e1 in VipAward)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ConmmonSignInAward(");
      sb.Append("DayIndex: ");
      sb.Append(DayIndex);
      sb.Append(",FemaleAwardItemAmount: ");
      sb.Append(FemaleAwardItemAmount);
      sb.Append(",FemaleAwardItemId: ");
      sb.Append(FemaleAwardItemId);
      sb.Append(",FemaleAwardType: ");
      sb.Append(FemaleAwardType);
      sb.Append(",MaleAwardItemAmount: ");
      sb.Append(MaleAwardItemAmount);
      sb.Append(",MaleAwardItemId: ");
      sb.Append(MaleAwardItemId);
      sb.Append(",MaleAwardType: ");
      sb.Append(MaleAwardType);
      sb.Append(",VipAward: ");
      sb.Append(VipAward);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ConstellationData : TBase
  {
    private StarItemState _itemState;
    private int _star;

    public StarItemState ItemState
    {
      get { return _itemState; }
      set { __isset.itemState = true; _itemState = value; }
    }

    public int Star
    {
      get { return _star; }
      set { __isset.star = true; _star = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemState;
      public bool star;
    }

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
              ItemState = (StarItemState)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Star = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("ConstellationData"));
      if (__isset.itemState)
      {
        oprot.WriteFieldBegin(new TField("itemState", TType.I32, 1));
        oprot.WriteI32((int)ItemState);
        oprot.WriteFieldEnd();
      }
      if (__isset.star)
      {
        oprot.WriteFieldBegin(new TField("star", TType.I32, 2));
        oprot.WriteI32(Star);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ConstellationData(");
      sb.Append("ItemState: ");
      sb.Append(ItemState);
      sb.Append(",Star: ");
      sb.Append(Star);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ConstellationLotteryItem : TBase
  {
    private bool _affiche;
    private int _count;
    private int _itemId;
    private int _rare;
    private int _rate;
    private int _validTime;

    public bool Affiche
    {
      get { return _affiche; }
      set { __isset.affiche = true; _affiche = value; }
    }

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public int Rare
    {
      get { return _rare; }
      set { __isset.rare = true; _rare = value; }
    }

    public int Rate
    {
      get { return _rate; }
      set { __isset.rate = true; _rate = value; }
    }

    public int ValidTime
    {
      get { return _validTime; }
      set { __isset.validTime = true; _validTime = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool affiche;
      public bool count;
      public bool itemId;
      public bool rare;
      public bool rate;
      public bool validTime;
    }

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
            if (field.Type == TType.Bool)
              Affiche = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Rare = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              Rate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              ValidTime = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("ConstellationLotteryItem"));
      if (__isset.affiche)
      {
        oprot.WriteFieldBegin(new TField("affiche", TType.Bool, 1));
        oprot.WriteBool(Affiche);
        oprot.WriteFieldEnd();
      }
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 2));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 3));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.rare)
      {
        oprot.WriteFieldBegin(new TField("rare", TType.I32, 4));
        oprot.WriteI32(Rare);
        oprot.WriteFieldEnd();
      }
      if (__isset.rate)
      {
        oprot.WriteFieldBegin(new TField("rate", TType.I32, 5));
        oprot.WriteI32(Rate);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTime)
      {
        oprot.WriteFieldBegin(new TField("validTime", TType.I32, 6));
        oprot.WriteI32(ValidTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ConstellationLotteryItem(");
      sb.Append("Affiche: ");
      sb.Append(Affiche);
      sb.Append(",Count: ");
      sb.Append(Count);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Rare: ");
      sb.Append(Rare);
      sb.Append(",Rate: ");
      sb.Append(Rate);
      sb.Append(",ValidTime: ");
      sb.Append(ValidTime);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CourseTaskData : TBase
  {
    private int _courseId;
    private List<CourseTaskProcess> _couterProcessList;
    private List<ItemPrize> _itemPrizeList;
    private List<NumberPrize> _numberPrizeList;
    private List<CourseTaskProcess> _otherProcessList;
    private CourseTaskState _state;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
    }

    public List<CourseTaskProcess> CouterProcessList
    {
      get { return _couterProcessList; }
      set { __isset.couterProcessList = true; _couterProcessList = value; }
    }

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public List<NumberPrize> NumberPrizeList
    {
      get { return _numberPrizeList; }
      set { __isset.numberPrizeList = true; _numberPrizeList = value; }
    }

    public List<CourseTaskProcess> OtherProcessList
    {
      get { return _otherProcessList; }
      set { __isset.otherProcessList = true; _otherProcessList = value; }
    }

    public CourseTaskState State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseId;
      public bool couterProcessList;
      public bool itemPrizeList;
      public bool numberPrizeList;
      public bool otherProcessList;
      public bool state;
    }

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
              CourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<CourseTaskProcess> _c1 = new List<CourseTaskProcess>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CourseTaskProcess _s4 = new CourseTaskProcess();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CouterProcessList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.List)
            {
              List<NumberPrize> _c1 = new List<NumberPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                NumberPrize _s4 = new NumberPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              NumberPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.List)
            {
              List<CourseTaskProcess> _c1 = new List<CourseTaskProcess>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CourseTaskProcess _s4 = new CourseTaskProcess();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              OtherProcessList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              State = (CourseTaskState)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CourseTaskData"));
      if (__isset.courseId)
      {
        oprot.WriteFieldBegin(new TField("courseId", TType.I32, 1));
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      if (CouterProcessList != null && __isset.couterProcessList)
      {
        oprot.WriteFieldBegin(new TField("couterProcessList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, CouterProcessList.Count));
        foreach (CourseTaskProcess _e1 in CouterProcessList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (NumberPrizeList != null && __isset.numberPrizeList)
      {
        oprot.WriteFieldBegin(new TField("numberPrizeList", TType.List, 4));
        oprot.WriteListBegin(new TList(TType.Struct, NumberPrizeList.Count));
        foreach (NumberPrize _e1 in NumberPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (OtherProcessList != null && __isset.otherProcessList)
      {
        oprot.WriteFieldBegin(new TField("otherProcessList", TType.List, 5));
        oprot.WriteListBegin(new TList(TType.Struct, OtherProcessList.Count));
        foreach (CourseTaskProcess _e1 in OtherProcessList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 6));
        oprot.WriteI32((int)State);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CourseTaskData(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(",CouterProcessList: ");
      sb.Append(CouterProcessList);
      sb.Append(",ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(",NumberPrizeList: ");
      sb.Append(NumberPrizeList);
      sb.Append(",OtherProcessList: ");
      sb.Append(OtherProcessList);
      sb.Append(",State: ");
      sb.Append(State);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CourseTaskProcess : TBase
  {
    private double _doubleCount;
    private int _intCount;
    private int _maxDoubleCount;
    private int _maxIntCount;
    private int _messageId;

    public double DoubleCount
    {
      get { return _doubleCount; }
      set { __isset.doubleCount = true; _doubleCount = value; }
    }

    public int IntCount
    {
      get { return _intCount; }
      set { __isset.intCount = true; _intCount = value; }
    }

    public int MaxDoubleCount
    {
      get { return _maxDoubleCount; }
      set { __isset.maxDoubleCount = true; _maxDoubleCount = value; }
    }

    public int MaxIntCount
    {
      get { return _maxIntCount; }
      set { __isset.maxIntCount = true; _maxIntCount = value; }
    }

    public int MessageId
    {
      get { return _messageId; }
      set { __isset.messageId = true; _messageId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool doubleCount;
      public bool intCount;
      public bool maxDoubleCount;
      public bool maxIntCount;
      public bool messageId;
    }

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
            if (field.Type == TType.Double)
              DoubleCount = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              IntCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              MaxDoubleCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              MaxIntCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              MessageId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CourseTaskProcess"));
      if (__isset.doubleCount)
      {
        oprot.WriteFieldBegin(new TField("doubleCount", TType.Double, 1));
        oprot.WriteDouble(DoubleCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.intCount)
      {
        oprot.WriteFieldBegin(new TField("intCount", TType.I32, 2));
        oprot.WriteI32(IntCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxDoubleCount)
      {
        oprot.WriteFieldBegin(new TField("maxDoubleCount", TType.I32, 3));
        oprot.WriteI32(MaxDoubleCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxIntCount)
      {
        oprot.WriteFieldBegin(new TField("maxIntCount", TType.I32, 4));
        oprot.WriteI32(MaxIntCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.messageId)
      {
        oprot.WriteFieldBegin(new TField("messageId", TType.I32, 5));
        oprot.WriteI32(MessageId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CourseTaskProcess(");
      sb.Append("DoubleCount: ");
      sb.Append(DoubleCount);
      sb.Append(",IntCount: ");
      sb.Append(IntCount);
      sb.Append(",MaxDoubleCount: ");
      sb.Append(MaxDoubleCount);
      sb.Append(",MaxIntCount: ");
      sb.Append(MaxIntCount);
      sb.Append(",MessageId: ");
      sb.Append(MessageId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class DanceMarkInfo : TBase
  {
    private short _appendMasterPerfectMark;
    private short _goodCount;
    private byte _grade;
    private short _greatCount;
    private double _latitude;
    private string _location;
    private double _longitude;
    private int _mark;
    private short _masterPerfectRate;
    private short _maxCombo;
    private short _maxPerfectCombo;
    private short _missCount;
    private string _name;
    private short _perfectCount;
    private PlayerBaseInfo _playerBaseInfo;
    private byte _rank;

    public short AppendMasterPerfectMark
    {
      get { return _appendMasterPerfectMark; }
      set { __isset.appendMasterPerfectMark = true; _appendMasterPerfectMark = value; }
    }

    public short GoodCount
    {
      get { return _goodCount; }
      set { __isset.goodCount = true; _goodCount = value; }
    }

    public byte Grade
    {
      get { return _grade; }
      set { __isset.grade = true; _grade = value; }
    }

    public short GreatCount
    {
      get { return _greatCount; }
      set { __isset.greatCount = true; _greatCount = value; }
    }

    public double Latitude
    {
      get { return _latitude; }
      set { __isset.latitude = true; _latitude = value; }
    }

    public string Location
    {
      get { return _location; }
      set { __isset.location = true; _location = value; }
    }

    public double Longitude
    {
      get { return _longitude; }
      set { __isset.longitude = true; _longitude = value; }
    }

    public int Mark
    {
      get { return _mark; }
      set { __isset.mark = true; _mark = value; }
    }

    public short MasterPerfectRate
    {
      get { return _masterPerfectRate; }
      set { __isset.masterPerfectRate = true; _masterPerfectRate = value; }
    }

    public short MaxCombo
    {
      get { return _maxCombo; }
      set { __isset.maxCombo = true; _maxCombo = value; }
    }

    public short MaxPerfectCombo
    {
      get { return _maxPerfectCombo; }
      set { __isset.maxPerfectCombo = true; _maxPerfectCombo = value; }
    }

    public short MissCount
    {
      get { return _missCount; }
      set { __isset.missCount = true; _missCount = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public short PerfectCount
    {
      get { return _perfectCount; }
      set { __isset.perfectCount = true; _perfectCount = value; }
    }

    public PlayerBaseInfo PlayerBaseInfo
    {
      get { return _playerBaseInfo; }
      set { __isset.playerBaseInfo = true; _playerBaseInfo = value; }
    }

    public byte Rank
    {
      get { return _rank; }
      set { __isset.rank = true; _rank = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool appendMasterPerfectMark;
      public bool goodCount;
      public bool grade;
      public bool greatCount;
      public bool latitude;
      public bool location;
      public bool longitude;
      public bool mark;
      public bool masterPerfectRate;
      public bool maxCombo;
      public bool maxPerfectCombo;
      public bool missCount;
      public bool name;
      public bool perfectCount;
      public bool playerBaseInfo;
      public bool rank;
    }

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
            if (field.Type == TType.I16)
              AppendMasterPerfectMark = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              GoodCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Grade = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              GreatCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Double)
              Latitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              Location = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Double)
              Longitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              Mark = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I16)
              MasterPerfectRate = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I16)
              MaxCombo = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I16)
              MaxPerfectCombo = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I16)
              MissCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.I16)
              PerfectCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayerBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.Byte)
              Rank = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("DanceMarkInfo"));
      if (__isset.appendMasterPerfectMark)
      {
        oprot.WriteFieldBegin(new TField("appendMasterPerfectMark", TType.I16, 1));
        oprot.WriteI16(AppendMasterPerfectMark);
        oprot.WriteFieldEnd();
      }
      if (__isset.goodCount)
      {
        oprot.WriteFieldBegin(new TField("goodCount", TType.I16, 2));
        oprot.WriteI16(GoodCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.grade)
      {
        oprot.WriteFieldBegin(new TField("grade", TType.Byte, 3));
        oprot.WriteByte(Grade);
        oprot.WriteFieldEnd();
      }
      if (__isset.greatCount)
      {
        oprot.WriteFieldBegin(new TField("greatCount", TType.I16, 4));
        oprot.WriteI16(GreatCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.latitude)
      {
        oprot.WriteFieldBegin(new TField("latitude", TType.Double, 5));
        oprot.WriteDouble(Latitude);
        oprot.WriteFieldEnd();
      }
      if (Location != null && __isset.location)
      {
        oprot.WriteFieldBegin(new TField("location", TType.String, 6));
        oprot.WriteString(Location);
        oprot.WriteFieldEnd();
      }
      if (__isset.longitude)
      {
        oprot.WriteFieldBegin(new TField("longitude", TType.Double, 7));
        oprot.WriteDouble(Longitude);
        oprot.WriteFieldEnd();
      }
      if (__isset.mark)
      {
        oprot.WriteFieldBegin(new TField("mark", TType.I32, 8));
        oprot.WriteI32(Mark);
        oprot.WriteFieldEnd();
      }
      if (__isset.masterPerfectRate)
      {
        oprot.WriteFieldBegin(new TField("masterPerfectRate", TType.I16, 9));
        oprot.WriteI16(MasterPerfectRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxCombo)
      {
        oprot.WriteFieldBegin(new TField("maxCombo", TType.I16, 10));
        oprot.WriteI16(MaxCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxPerfectCombo)
      {
        oprot.WriteFieldBegin(new TField("maxPerfectCombo", TType.I16, 11));
        oprot.WriteI16(MaxPerfectCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.missCount)
      {
        oprot.WriteFieldBegin(new TField("missCount", TType.I16, 12));
        oprot.WriteI16(MissCount);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 13));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.perfectCount)
      {
        oprot.WriteFieldBegin(new TField("perfectCount", TType.I16, 14));
        oprot.WriteI16(PerfectCount);
        oprot.WriteFieldEnd();
      }
      if (PlayerBaseInfo != null && __isset.playerBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playerBaseInfo", TType.Struct, 15));
        PlayerBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.rank)
      {
        oprot.WriteFieldBegin(new TField("rank", TType.Byte, 16));
        oprot.WriteByte(Rank);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("DanceMarkInfo(");
      sb.Append("AppendMasterPerfectMark: ");
      sb.Append(AppendMasterPerfectMark);
      sb.Append(",GoodCount: ");
      sb.Append(GoodCount);
      sb.Append(",Grade: ");
      sb.Append(Grade);
      sb.Append(",GreatCount: ");
      sb.Append(GreatCount);
      sb.Append(",Latitude: ");
      sb.Append(Latitude);
      sb.Append(",Location: ");
      sb.Append(Location);
      sb.Append(",Longitude: ");
      sb.Append(Longitude);
      sb.Append(",Mark: ");
      sb.Append(Mark);
      sb.Append(",MasterPerfectRate: ");
      sb.Append(MasterPerfectRate);
      sb.Append(",MaxCombo: ");
      sb.Append(MaxCombo);
      sb.Append(",MaxPerfectCombo: ");
      sb.Append(MaxPerfectCombo);
      sb.Append(",MissCount: ");
      sb.Append(MissCount);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",PerfectCount: ");
      sb.Append(PerfectCount);
      sb.Append(",PlayerBaseInfo: ");
      sb.Append(PlayerBaseInfo == null ? "<null>" : PlayerBaseInfo.ToString());
      sb.Append(",Rank: ");
      sb.Append(Rank);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class DanceRoomInfo : TBase
  {
    private int _chapterId;
    private int _curDanceSize;
    private int _curWatchSize;
    private PlayerBaseInfo _leaderBaseInfo;
    private byte _lockState;
    private int _lvl;
    private int _maxWatchSize;
    private int _memberSexInfo;
    private int _mode;
    private int _roomId;
    private CreateRoomType _roomType;
    private RoomState _state;
    private string _title;

    public int ChapterId
    {
      get { return _chapterId; }
      set { __isset.chapterId = true; _chapterId = value; }
    }

    public int CurDanceSize
    {
      get { return _curDanceSize; }
      set { __isset.curDanceSize = true; _curDanceSize = value; }
    }

    public int CurWatchSize
    {
      get { return _curWatchSize; }
      set { __isset.curWatchSize = true; _curWatchSize = value; }
    }

    public PlayerBaseInfo LeaderBaseInfo
    {
      get { return _leaderBaseInfo; }
      set { __isset.leaderBaseInfo = true; _leaderBaseInfo = value; }
    }

    public byte LockState
    {
      get { return _lockState; }
      set { __isset.lockState = true; _lockState = value; }
    }

    public int Lvl
    {
      get { return _lvl; }
      set { __isset.lvl = true; _lvl = value; }
    }

    public int MaxWatchSize
    {
      get { return _maxWatchSize; }
      set { __isset.maxWatchSize = true; _maxWatchSize = value; }
    }

    public int MemberSexInfo
    {
      get { return _memberSexInfo; }
      set { __isset.memberSexInfo = true; _memberSexInfo = value; }
    }

    public int Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public int RoomId
    {
      get { return _roomId; }
      set { __isset.roomId = true; _roomId = value; }
    }

    public CreateRoomType RoomType
    {
      get { return _roomType; }
      set { __isset.roomType = true; _roomType = value; }
    }

    public RoomState State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool chapterId;
      public bool curDanceSize;
      public bool curWatchSize;
      public bool leaderBaseInfo;
      public bool lockState;
      public bool lvl;
      public bool maxWatchSize;
      public bool memberSexInfo;
      public bool mode;
      public bool roomId;
      public bool roomType;
      public bool state;
      public bool title;
    }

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
              ChapterId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              CurDanceSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              CurWatchSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              LeaderBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              LockState = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Lvl = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              MaxWatchSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              MemberSexInfo = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I32)
              Mode = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              RoomId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              RoomType = (CreateRoomType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              State = (RoomState)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.String)
              Title = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("DanceRoomInfo"));
      if (__isset.chapterId)
      {
        oprot.WriteFieldBegin(new TField("chapterId", TType.I32, 1));
        oprot.WriteI32(ChapterId);
        oprot.WriteFieldEnd();
      }
      if (__isset.curDanceSize)
      {
        oprot.WriteFieldBegin(new TField("curDanceSize", TType.I32, 2));
        oprot.WriteI32(CurDanceSize);
        oprot.WriteFieldEnd();
      }
      if (__isset.curWatchSize)
      {
        oprot.WriteFieldBegin(new TField("curWatchSize", TType.I32, 3));
        oprot.WriteI32(CurWatchSize);
        oprot.WriteFieldEnd();
      }
      if (LeaderBaseInfo != null && __isset.leaderBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("leaderBaseInfo", TType.Struct, 4));
        LeaderBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.lockState)
      {
        oprot.WriteFieldBegin(new TField("lockState", TType.Byte, 5));
        oprot.WriteByte(LockState);
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl)
      {
        oprot.WriteFieldBegin(new TField("lvl", TType.I32, 6));
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxWatchSize)
      {
        oprot.WriteFieldBegin(new TField("maxWatchSize", TType.I32, 7));
        oprot.WriteI32(MaxWatchSize);
        oprot.WriteFieldEnd();
      }
      if (__isset.memberSexInfo)
      {
        oprot.WriteFieldBegin(new TField("memberSexInfo", TType.I32, 8));
        oprot.WriteI32(MemberSexInfo);
        oprot.WriteFieldEnd();
      }
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.I32, 9));
        oprot.WriteI32(Mode);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomId)
      {
        oprot.WriteFieldBegin(new TField("roomId", TType.I32, 10));
        oprot.WriteI32(RoomId);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomType)
      {
        oprot.WriteFieldBegin(new TField("roomType", TType.I32, 11));
        oprot.WriteI32((int)RoomType);
        oprot.WriteFieldEnd();
      }
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 12));
        oprot.WriteI32((int)State);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 13));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("DanceRoomInfo(");
      sb.Append("ChapterId: ");
      sb.Append(ChapterId);
      sb.Append(",CurDanceSize: ");
      sb.Append(CurDanceSize);
      sb.Append(",CurWatchSize: ");
      sb.Append(CurWatchSize);
      sb.Append(",LeaderBaseInfo: ");
      sb.Append(LeaderBaseInfo == null ? "<null>" : LeaderBaseInfo.ToString());
      sb.Append(",LockState: ");
      sb.Append(LockState);
      sb.Append(",Lvl: ");
      sb.Append(Lvl);
      sb.Append(",MaxWatchSize: ");
      sb.Append(MaxWatchSize);
      sb.Append(",MemberSexInfo: ");
      sb.Append(MemberSexInfo);
      sb.Append(",Mode: ");
      sb.Append(Mode);
      sb.Append(",RoomId: ");
      sb.Append(RoomId);
      sb.Append(",RoomType: ");
      sb.Append(RoomType);
      sb.Append(",State: ");
      sb.Append(State);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class DanceSyncMarkInfo : TBase
  {
    private long _charId;
    private short _combos;
    private short _index;
    private byte _keyResult;
    private LoversDynSyncMarkInfo _loversDynSyncMarkInfo;
    private LoversTrdSyncMarkInfo _loversTrdSyncMarkInfo;
    private int _mark;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public short Combos
    {
      get { return _combos; }
      set { __isset.combos = true; _combos = value; }
    }

    public short Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public byte KeyResult
    {
      get { return _keyResult; }
      set { __isset.keyResult = true; _keyResult = value; }
    }

    public LoversDynSyncMarkInfo LoversDynSyncMarkInfo
    {
      get { return _loversDynSyncMarkInfo; }
      set { __isset.loversDynSyncMarkInfo = true; _loversDynSyncMarkInfo = value; }
    }

    public LoversTrdSyncMarkInfo LoversTrdSyncMarkInfo
    {
      get { return _loversTrdSyncMarkInfo; }
      set { __isset.loversTrdSyncMarkInfo = true; _loversTrdSyncMarkInfo = value; }
    }

    public int Mark
    {
      get { return _mark; }
      set { __isset.mark = true; _mark = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool combos;
      public bool index;
      public bool keyResult;
      public bool loversDynSyncMarkInfo;
      public bool loversTrdSyncMarkInfo;
      public bool mark;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              Combos = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              Index = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              KeyResult = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Struct)
            {
              LoversDynSyncMarkInfo _s1 = new LoversDynSyncMarkInfo();
              _s1.Read(iprot);
              LoversDynSyncMarkInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Struct)
            {
              LoversTrdSyncMarkInfo _s1 = new LoversTrdSyncMarkInfo();
              _s1.Read(iprot);
              LoversTrdSyncMarkInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Mark = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("DanceSyncMarkInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.combos)
      {
        oprot.WriteFieldBegin(new TField("combos", TType.I16, 2));
        oprot.WriteI16(Combos);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I16, 3));
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.keyResult)
      {
        oprot.WriteFieldBegin(new TField("keyResult", TType.Byte, 4));
        oprot.WriteByte(KeyResult);
        oprot.WriteFieldEnd();
      }
      if (LoversDynSyncMarkInfo != null && __isset.loversDynSyncMarkInfo)
      {
        oprot.WriteFieldBegin(new TField("loversDynSyncMarkInfo", TType.Struct, 5));
        LoversDynSyncMarkInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LoversTrdSyncMarkInfo != null && __isset.loversTrdSyncMarkInfo)
      {
        oprot.WriteFieldBegin(new TField("loversTrdSyncMarkInfo", TType.Struct, 6));
        LoversTrdSyncMarkInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.mark)
      {
        oprot.WriteFieldBegin(new TField("mark", TType.I32, 7));
        oprot.WriteI32(Mark);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("DanceSyncMarkInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Combos: ");
      sb.Append(Combos);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",KeyResult: ");
      sb.Append(KeyResult);
      sb.Append(",LoversDynSyncMarkInfo: ");
      sb.Append(LoversDynSyncMarkInfo == null ? "<null>" : LoversDynSyncMarkInfo.ToString());
      sb.Append(",LoversTrdSyncMarkInfo: ");
      sb.Append(LoversTrdSyncMarkInfo == null ? "<null>" : LoversTrdSyncMarkInfo.ToString());
      sb.Append(",Mark: ");
      sb.Append(Mark);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Donate : TBase
  {
    private long _charId;
    private int _coupon;
    private string _headIconId;
    private int _ib;
    private string _name;
    private int _point;
    private byte _sex;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Coupon
    {
      get { return _coupon; }
      set { __isset.coupon = true; _coupon = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public int Ib
    {
      get { return _ib; }
      set { __isset.ib = true; _ib = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public int Point
    {
      get { return _point; }
      set { __isset.point = true; _point = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool coupon;
      public bool headIconId;
      public bool ib;
      public bool name;
      public bool point;
      public bool sex;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Coupon = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Ib = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Point = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("Donate"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.coupon)
      {
        oprot.WriteFieldBegin(new TField("coupon", TType.I32, 2));
        oprot.WriteI32(Coupon);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 3));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.ib)
      {
        oprot.WriteFieldBegin(new TField("ib", TType.I32, 4));
        oprot.WriteI32(Ib);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 5));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.point)
      {
        oprot.WriteFieldBegin(new TField("point", TType.I32, 6));
        oprot.WriteI32(Point);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 7));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Donate(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Coupon: ");
      sb.Append(Coupon);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",Ib: ");
      sb.Append(Ib);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Point: ");
      sb.Append(Point);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class DynamicInput : TBase
  {
    private List<DynamicInputInfo> _inputInfoList;

    public List<DynamicInputInfo> InputInfoList
    {
      get { return _inputInfoList; }
      set { __isset.inputInfoList = true; _inputInfoList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool inputInfoList;
    }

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
              List<DynamicInputInfo> _c1 = new List<DynamicInputInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                DynamicInputInfo _s4 = new DynamicInputInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              InputInfoList = _c1;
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
      oprot.WriteStructBegin(new TStruct("DynamicInput"));
      if (InputInfoList != null && __isset.inputInfoList)
      {
        oprot.WriteFieldBegin(new TField("inputInfoList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, InputInfoList.Count));
        foreach (DynamicInputInfo _e1 in InputInfoList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("DynamicInput(");
      sb.Append("InputInfoList: ");
      sb.Append(InputInfoList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class DynamicInputInfo : TBase
  {
    private byte _combo;
    private byte _inputType;
    private byte _result;

    public byte Combo
    {
      get { return _combo; }
      set { __isset.combo = true; _combo = value; }
    }

    public byte InputType
    {
      get { return _inputType; }
      set { __isset.inputType = true; _inputType = value; }
    }

    public byte Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool combo;
      public bool inputType;
      public bool result;
    }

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
            if (field.Type == TType.Byte)
              Combo = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              InputType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Result = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("DynamicInputInfo"));
      if (__isset.combo)
      {
        oprot.WriteFieldBegin(new TField("combo", TType.Byte, 1));
        oprot.WriteByte(Combo);
        oprot.WriteFieldEnd();
      }
      if (__isset.inputType)
      {
        oprot.WriteFieldBegin(new TField("inputType", TType.Byte, 2));
        oprot.WriteByte(InputType);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Byte, 3));
        oprot.WriteByte(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("DynamicInputInfo(");
      sb.Append("Combo: ");
      sb.Append(Combo);
      sb.Append(",InputType: ");
      sb.Append(InputType);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class FuncRespParam24 : TBase
  {
    private List<ItemPrize> _itemPrizeList;

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemPrizeList;
    }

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
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("FuncRespParam24"));
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("FuncRespParam24(");
      sb.Append("ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class FuncRespParam25 : TBase
  {
    private List<ItemPrize> _itemPrizeList;

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemPrizeList;
    }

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
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("FuncRespParam25"));
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("FuncRespParam25(");
      sb.Append("ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class FuncRespParam26 : TBase
  {
    private List<ItemPrize> _itemPrizeList;
    private string _recvCharName;
    private byte _recvSex;
    private string _sendCharName;
    private byte _senderSex;

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public string RecvCharName
    {
      get { return _recvCharName; }
      set { __isset.recvCharName = true; _recvCharName = value; }
    }

    public byte RecvSex
    {
      get { return _recvSex; }
      set { __isset.recvSex = true; _recvSex = value; }
    }

    public string SendCharName
    {
      get { return _sendCharName; }
      set { __isset.sendCharName = true; _sendCharName = value; }
    }

    public byte SenderSex
    {
      get { return _senderSex; }
      set { __isset.senderSex = true; _senderSex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemPrizeList;
      public bool recvCharName;
      public bool recvSex;
      public bool sendCharName;
      public bool senderSex;
    }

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
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              RecvCharName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              RecvSex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              SendCharName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              SenderSex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("FuncRespParam26"));
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (RecvCharName != null && __isset.recvCharName)
      {
        oprot.WriteFieldBegin(new TField("recvCharName", TType.String, 2));
        oprot.WriteString(RecvCharName);
        oprot.WriteFieldEnd();
      }
      if (__isset.recvSex)
      {
        oprot.WriteFieldBegin(new TField("recvSex", TType.Byte, 3));
        oprot.WriteByte(RecvSex);
        oprot.WriteFieldEnd();
      }
      if (SendCharName != null && __isset.sendCharName)
      {
        oprot.WriteFieldBegin(new TField("sendCharName", TType.String, 4));
        oprot.WriteString(SendCharName);
        oprot.WriteFieldEnd();
      }
      if (__isset.senderSex)
      {
        oprot.WriteFieldBegin(new TField("senderSex", TType.Byte, 5));
        oprot.WriteByte(SenderSex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("FuncRespParam26(");
      sb.Append("ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(",RecvCharName: ");
      sb.Append(RecvCharName);
      sb.Append(",RecvSex: ");
      sb.Append(RecvSex);
      sb.Append(",SendCharName: ");
      sb.Append(SendCharName);
      sb.Append(",SenderSex: ");
      sb.Append(SenderSex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class FuncRespParam63 : TBase
  {
    private int _cd;
    private int _durationTime;

    public int Cd
    {
      get { return _cd; }
      set { __isset.cd = true; _cd = value; }
    }

    public int DurationTime
    {
      get { return _durationTime; }
      set { __isset.durationTime = true; _durationTime = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool cd;
      public bool durationTime;
    }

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
              Cd = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              DurationTime = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("FuncRespParam63"));
      if (__isset.cd)
      {
        oprot.WriteFieldBegin(new TField("cd", TType.I32, 1));
        oprot.WriteI32(Cd);
        oprot.WriteFieldEnd();
      }
      if (__isset.durationTime)
      {
        oprot.WriteFieldBegin(new TField("durationTime", TType.I32, 2));
        oprot.WriteI32(DurationTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("FuncRespParam63(");
      sb.Append("Cd: ");
      sb.Append(Cd);
      sb.Append(",DurationTime: ");
      sb.Append(DurationTime);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class GMActivityInfo : TBase
  {
    private string _activityName;
    private short _activiyId;
    private List<int> _completedParam;
    private string _content;
    private string _icon;
    private List<ItemPrize> _itemPrizes;
    private List<MoneyPrize> _moneyPrizes;
    private List<int> _param;
    private List<string> _paramDesc;
    private int _state;
    private int _type;

    public string ActivityName
    {
      get { return _activityName; }
      set { __isset.activityName = true; _activityName = value; }
    }

    public short ActiviyId
    {
      get { return _activiyId; }
      set { __isset.activiyId = true; _activiyId = value; }
    }

    public List<int> CompletedParam
    {
      get { return _completedParam; }
      set { __isset.completedParam = true; _completedParam = value; }
    }

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public string Icon
    {
      get { return _icon; }
      set { __isset.icon = true; _icon = value; }
    }

    public List<ItemPrize> ItemPrizes
    {
      get { return _itemPrizes; }
      set { __isset.itemPrizes = true; _itemPrizes = value; }
    }

    public List<MoneyPrize> MoneyPrizes
    {
      get { return _moneyPrizes; }
      set { __isset.moneyPrizes = true; _moneyPrizes = value; }
    }

    public List<int> Param
    {
      get { return _param; }
      set { __isset.param = true; _param = value; }
    }

    public List<string> ParamDesc
    {
      get { return _paramDesc; }
      set { __isset.paramDesc = true; _paramDesc = value; }
    }

    public int State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public int Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityName;
      public bool activiyId;
      public bool completedParam;
      public bool content;
      public bool icon;
      public bool itemPrizes;
      public bool moneyPrizes;
      public bool param;
      public bool paramDesc;
      public bool state;
      public bool type;
    }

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
              ActivityName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              ActiviyId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              CompletedParam = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Icon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.List)
            {
              List<MoneyPrize> _c1 = new List<MoneyPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MoneyPrize _s4 = new MoneyPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MoneyPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              Param = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              ParamDesc = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              State = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              Type = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("GMActivityInfo"));
      if (ActivityName != null && __isset.activityName)
      {
        oprot.WriteFieldBegin(new TField("activityName", TType.String, 1));
        oprot.WriteString(ActivityName);
        oprot.WriteFieldEnd();
      }
      if (__isset.activiyId)
      {
        oprot.WriteFieldBegin(new TField("activiyId", TType.I16, 2));
        oprot.WriteI16(ActiviyId);
        oprot.WriteFieldEnd();
      }
      if (CompletedParam != null && __isset.completedParam)
      {
        oprot.WriteFieldBegin(new TField("completedParam", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.I32, CompletedParam.Count));
        foreach (int _e1 in CompletedParam)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 4));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (Icon != null && __isset.icon)
      {
        oprot.WriteFieldBegin(new TField("icon", TType.String, 5));
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      if (ItemPrizes != null && __isset.itemPrizes)
      {
        oprot.WriteFieldBegin(new TField("itemPrizes", TType.List, 6));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizes.Count));
        foreach (ItemPrize _e1 in ItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (MoneyPrizes != null && __isset.moneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("moneyPrizes", TType.List, 7));
        oprot.WriteListBegin(new TList(TType.Struct, MoneyPrizes.Count));
        foreach (MoneyPrize _e1 in MoneyPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Param != null && __isset.param)
      {
        oprot.WriteFieldBegin(new TField("param", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.I32, Param.Count));
        foreach (int _e1 in Param)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ParamDesc != null && __isset.paramDesc)
      {
        oprot.WriteFieldBegin(new TField("paramDesc", TType.List, 9));
        oprot.WriteListBegin(new TList(TType.String, ParamDesc.Count));
        foreach (string _e1 in ParamDesc)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 10));
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 11));
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("GMActivityInfo(");
      sb.Append("ActivityName: ");
      sb.Append(ActivityName);
      sb.Append(",ActiviyId: ");
      sb.Append(ActiviyId);
      sb.Append(",CompletedParam: ");
      sb.Append(CompletedParam);
      sb.Append(",Content: ");
      sb.Append(Content);
      sb.Append(",Icon: ");
      sb.Append(Icon);
      sb.Append(",ItemPrizes: ");
      sb.Append(ItemPrizes);
      sb.Append(",MoneyPrizes: ");
      sb.Append(MoneyPrizes);
      sb.Append(",Param: ");
      sb.Append(Param);
      sb.Append(",ParamDesc: ");
      sb.Append(ParamDesc);
      sb.Append(",State: ");
      sb.Append(State);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class GameNotice : TBase
  {
    private string _buttonName;
    private string _detailUrl;
    private string _name;
    private string _pageUrl;

    public string ButtonName
    {
      get { return _buttonName; }
      set { __isset.buttonName = true; _buttonName = value; }
    }

    public string DetailUrl
    {
      get { return _detailUrl; }
      set { __isset.detailUrl = true; _detailUrl = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public string PageUrl
    {
      get { return _pageUrl; }
      set { __isset.pageUrl = true; _pageUrl = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool buttonName;
      public bool detailUrl;
      public bool name;
      public bool pageUrl;
    }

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
              ButtonName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              DetailUrl = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              PageUrl = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("GameNotice"));
      if (ButtonName != null && __isset.buttonName)
      {
        oprot.WriteFieldBegin(new TField("buttonName", TType.String, 1));
        oprot.WriteString(ButtonName);
        oprot.WriteFieldEnd();
      }
      if (DetailUrl != null && __isset.detailUrl)
      {
        oprot.WriteFieldBegin(new TField("detailUrl", TType.String, 2));
        oprot.WriteString(DetailUrl);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 3));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (PageUrl != null && __isset.pageUrl)
      {
        oprot.WriteFieldBegin(new TField("pageUrl", TType.String, 4));
        oprot.WriteString(PageUrl);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("GameNotice(");
      sb.Append("ButtonName: ");
      sb.Append(ButtonName);
      sb.Append(",DetailUrl: ");
      sb.Append(DetailUrl);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",PageUrl: ");
      sb.Append(PageUrl);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class GuildBaseInfo : TBase
  {
    private int _applyFlag;
    private int _assistantCount;
    private int _assistantMaxCount;
    private short _averageLevel;
    private List<byte> _byteDayLoopCounterList;
    private byte[] _flags;
    private string _guildIcon;
    private long _guildId;
    private string _guildName;
    private int _honor;
    private List<int> _intCounterList;
    private List<int> _intDayLoopCounterList;
    private GuildMemInfo _leaderInfo;
    private int _level;
    private int _limitCount;
    private int _memberCount;
    private string _noticeBoard;
    private long _popularityCount;
    private List<short> _shortDayLoopCounterList;
    private int _vipExpCount;

    public int ApplyFlag
    {
      get { return _applyFlag; }
      set { __isset.applyFlag = true; _applyFlag = value; }
    }

    public int AssistantCount
    {
      get { return _assistantCount; }
      set { __isset.assistantCount = true; _assistantCount = value; }
    }

    public int AssistantMaxCount
    {
      get { return _assistantMaxCount; }
      set { __isset.assistantMaxCount = true; _assistantMaxCount = value; }
    }

    public short AverageLevel
    {
      get { return _averageLevel; }
      set { __isset.averageLevel = true; _averageLevel = value; }
    }

    public List<byte> ByteDayLoopCounterList
    {
      get { return _byteDayLoopCounterList; }
      set { __isset.byteDayLoopCounterList = true; _byteDayLoopCounterList = value; }
    }

    public byte[] Flags
    {
      get { return _flags; }
      set { __isset.flags = true; _flags = value; }
    }

    public string GuildIcon
    {
      get { return _guildIcon; }
      set { __isset.guildIcon = true; _guildIcon = value; }
    }

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public int Honor
    {
      get { return _honor; }
      set { __isset.honor = true; _honor = value; }
    }

    public List<int> IntCounterList
    {
      get { return _intCounterList; }
      set { __isset.intCounterList = true; _intCounterList = value; }
    }

    public List<int> IntDayLoopCounterList
    {
      get { return _intDayLoopCounterList; }
      set { __isset.intDayLoopCounterList = true; _intDayLoopCounterList = value; }
    }

    public GuildMemInfo LeaderInfo
    {
      get { return _leaderInfo; }
      set { __isset.leaderInfo = true; _leaderInfo = value; }
    }

    public int Level
    {
      get { return _level; }
      set { __isset.level = true; _level = value; }
    }

    public int LimitCount
    {
      get { return _limitCount; }
      set { __isset.limitCount = true; _limitCount = value; }
    }

    public int MemberCount
    {
      get { return _memberCount; }
      set { __isset.memberCount = true; _memberCount = value; }
    }

    public string NoticeBoard
    {
      get { return _noticeBoard; }
      set { __isset.noticeBoard = true; _noticeBoard = value; }
    }

    public long PopularityCount
    {
      get { return _popularityCount; }
      set { __isset.popularityCount = true; _popularityCount = value; }
    }

    public List<short> ShortDayLoopCounterList
    {
      get { return _shortDayLoopCounterList; }
      set { __isset.shortDayLoopCounterList = true; _shortDayLoopCounterList = value; }
    }

    public int VipExpCount
    {
      get { return _vipExpCount; }
      set { __isset.vipExpCount = true; _vipExpCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool applyFlag;
      public bool assistantCount;
      public bool assistantMaxCount;
      public bool averageLevel;
      public bool byteDayLoopCounterList;
      public bool flags;
      public bool guildIcon;
      public bool guildId;
      public bool guildName;
      public bool honor;
      public bool intCounterList;
      public bool intDayLoopCounterList;
      public bool leaderInfo;
      public bool level;
      public bool limitCount;
      public bool memberCount;
      public bool noticeBoard;
      public bool popularityCount;
      public bool shortDayLoopCounterList;
      public bool vipExpCount;
    }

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
              ApplyFlag = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              AssistantCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              AssistantMaxCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              AverageLevel = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              ByteDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              Flags = iprot.ReadBinary();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              GuildIcon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              Honor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.Struct)
            {
              GuildMemInfo _s1 = new GuildMemInfo();
              _s1.Read(iprot);
              LeaderInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.I32)
              Level = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.I32)
              LimitCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.I32)
              MemberCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.String)
              NoticeBoard = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 18:
            if (field.Type == TType.I64)
              PopularityCount = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 19:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ShortDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 20:
            if (field.Type == TType.I32)
              VipExpCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("GuildBaseInfo"));
      if (__isset.applyFlag)
      {
        oprot.WriteFieldBegin(new TField("applyFlag", TType.I32, 1));
        oprot.WriteI32(ApplyFlag);
        oprot.WriteFieldEnd();
      }
      if (__isset.assistantCount)
      {
        oprot.WriteFieldBegin(new TField("assistantCount", TType.I32, 2));
        oprot.WriteI32(AssistantCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.assistantMaxCount)
      {
        oprot.WriteFieldBegin(new TField("assistantMaxCount", TType.I32, 3));
        oprot.WriteI32(AssistantMaxCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.averageLevel)
      {
        oprot.WriteFieldBegin(new TField("averageLevel", TType.I16, 4));
        oprot.WriteI16(AverageLevel);
        oprot.WriteFieldEnd();
      }
      if (ByteDayLoopCounterList != null && __isset.byteDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("byteDayLoopCounterList", TType.List, 5));
        oprot.WriteListBegin(new TList(TType.Byte, ByteDayLoopCounterList.Count));
        foreach (byte _e1 in ByteDayLoopCounterList)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Flags != null && __isset.flags)
      {
        oprot.WriteFieldBegin(new TField("flags", TType.String, 6));
        oprot.WriteBinary(Flags);
        oprot.WriteFieldEnd();
      }
      if (GuildIcon != null && __isset.guildIcon)
      {
        oprot.WriteFieldBegin(new TField("guildIcon", TType.String, 7));
        oprot.WriteString(GuildIcon);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 8));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 9));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (__isset.honor)
      {
        oprot.WriteFieldBegin(new TField("honor", TType.I32, 10));
        oprot.WriteI32(Honor);
        oprot.WriteFieldEnd();
      }
      if (IntCounterList != null && __isset.intCounterList)
      {
        oprot.WriteFieldBegin(new TField("intCounterList", TType.List, 11));
        oprot.WriteListBegin(new TList(TType.I32, IntCounterList.Count));
        foreach (int _e1 in IntCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (IntDayLoopCounterList != null && __isset.intDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("intDayLoopCounterList", TType.List, 12));
        oprot.WriteListBegin(new TList(TType.I32, IntDayLoopCounterList.Count));
        foreach (int _e1 in IntDayLoopCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (LeaderInfo != null && __isset.leaderInfo)
      {
        oprot.WriteFieldBegin(new TField("leaderInfo", TType.Struct, 13));
        LeaderInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.level)
      {
        oprot.WriteFieldBegin(new TField("level", TType.I32, 14));
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.limitCount)
      {
        oprot.WriteFieldBegin(new TField("limitCount", TType.I32, 15));
        oprot.WriteI32(LimitCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.memberCount)
      {
        oprot.WriteFieldBegin(new TField("memberCount", TType.I32, 16));
        oprot.WriteI32(MemberCount);
        oprot.WriteFieldEnd();
      }
      if (NoticeBoard != null && __isset.noticeBoard)
      {
        oprot.WriteFieldBegin(new TField("noticeBoard", TType.String, 17));
        oprot.WriteString(NoticeBoard);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularityCount)
      {
        oprot.WriteFieldBegin(new TField("popularityCount", TType.I64, 18));
        oprot.WriteI64(PopularityCount);
        oprot.WriteFieldEnd();
      }
      if (ShortDayLoopCounterList != null && __isset.shortDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("shortDayLoopCounterList", TType.List, 19));
        oprot.WriteListBegin(new TList(TType.I16, ShortDayLoopCounterList.Count));
        foreach (short _e1 in ShortDayLoopCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.vipExpCount)
      {
        oprot.WriteFieldBegin(new TField("vipExpCount", TType.I32, 20));
        oprot.WriteI32(VipExpCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("GuildBaseInfo(");
      sb.Append("ApplyFlag: ");
      sb.Append(ApplyFlag);
      sb.Append(",AssistantCount: ");
      sb.Append(AssistantCount);
      sb.Append(",AssistantMaxCount: ");
      sb.Append(AssistantMaxCount);
      sb.Append(",AverageLevel: ");
      sb.Append(AverageLevel);
      sb.Append(",ByteDayLoopCounterList: ");
      sb.Append(ByteDayLoopCounterList);
      sb.Append(",Flags: ");
      sb.Append(Flags);
      sb.Append(",GuildIcon: ");
      sb.Append(GuildIcon);
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(",GuildName: ");
      sb.Append(GuildName);
      sb.Append(",Honor: ");
      sb.Append(Honor);
      sb.Append(",IntCounterList: ");
      sb.Append(IntCounterList);
      sb.Append(",IntDayLoopCounterList: ");
      sb.Append(IntDayLoopCounterList);
      sb.Append(",LeaderInfo: ");
      sb.Append(LeaderInfo == null ? "<null>" : LeaderInfo.ToString());
      sb.Append(",Level: ");
      sb.Append(Level);
      sb.Append(",LimitCount: ");
      sb.Append(LimitCount);
      sb.Append(",MemberCount: ");
      sb.Append(MemberCount);
      sb.Append(",NoticeBoard: ");
      sb.Append(NoticeBoard);
      sb.Append(",PopularityCount: ");
      sb.Append(PopularityCount);
      sb.Append(",ShortDayLoopCounterList: ");
      sb.Append(ShortDayLoopCounterList);
      sb.Append(",VipExpCount: ");
      sb.Append(VipExpCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class GuildMemInfo : TBase
  {
    private GuildDegree _degree;
    private int _donateValue;
    private int _lastSignInDate;
    private double _latitude;
    private string _location;
    private double _longitude;
    private string _moodMessage;
    private bool _online;
    private bool _open;
    private PlayerBaseInfo _playBaseInfo;

    public GuildDegree Degree
    {
      get { return _degree; }
      set { __isset.degree = true; _degree = value; }
    }

    public int DonateValue
    {
      get { return _donateValue; }
      set { __isset.donateValue = true; _donateValue = value; }
    }

    public int LastSignInDate
    {
      get { return _lastSignInDate; }
      set { __isset.lastSignInDate = true; _lastSignInDate = value; }
    }

    public double Latitude
    {
      get { return _latitude; }
      set { __isset.latitude = true; _latitude = value; }
    }

    public string Location
    {
      get { return _location; }
      set { __isset.location = true; _location = value; }
    }

    public double Longitude
    {
      get { return _longitude; }
      set { __isset.longitude = true; _longitude = value; }
    }

    public string MoodMessage
    {
      get { return _moodMessage; }
      set { __isset.moodMessage = true; _moodMessage = value; }
    }

    public bool Online
    {
      get { return _online; }
      set { __isset.online = true; _online = value; }
    }

    public bool Open
    {
      get { return _open; }
      set { __isset.open = true; _open = value; }
    }

    public PlayerBaseInfo PlayBaseInfo
    {
      get { return _playBaseInfo; }
      set { __isset.playBaseInfo = true; _playBaseInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool degree;
      public bool donateValue;
      public bool lastSignInDate;
      public bool latitude;
      public bool location;
      public bool longitude;
      public bool moodMessage;
      public bool online;
      public bool open;
      public bool playBaseInfo;
    }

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
              Degree = (GuildDegree)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              DonateValue = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              LastSignInDate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Double)
              Latitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Location = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Double)
              Longitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              MoodMessage = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Bool)
              Online = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.Bool)
              Open = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayBaseInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("GuildMemInfo"));
      if (__isset.degree)
      {
        oprot.WriteFieldBegin(new TField("degree", TType.I32, 1));
        oprot.WriteI32((int)Degree);
        oprot.WriteFieldEnd();
      }
      if (__isset.donateValue)
      {
        oprot.WriteFieldBegin(new TField("donateValue", TType.I32, 2));
        oprot.WriteI32(DonateValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastSignInDate)
      {
        oprot.WriteFieldBegin(new TField("lastSignInDate", TType.I32, 3));
        oprot.WriteI32(LastSignInDate);
        oprot.WriteFieldEnd();
      }
      if (__isset.latitude)
      {
        oprot.WriteFieldBegin(new TField("latitude", TType.Double, 4));
        oprot.WriteDouble(Latitude);
        oprot.WriteFieldEnd();
      }
      if (Location != null && __isset.location)
      {
        oprot.WriteFieldBegin(new TField("location", TType.String, 5));
        oprot.WriteString(Location);
        oprot.WriteFieldEnd();
      }
      if (__isset.longitude)
      {
        oprot.WriteFieldBegin(new TField("longitude", TType.Double, 6));
        oprot.WriteDouble(Longitude);
        oprot.WriteFieldEnd();
      }
      if (MoodMessage != null && __isset.moodMessage)
      {
        oprot.WriteFieldBegin(new TField("moodMessage", TType.String, 7));
        oprot.WriteString(MoodMessage);
        oprot.WriteFieldEnd();
      }
      if (__isset.online)
      {
        oprot.WriteFieldBegin(new TField("online", TType.Bool, 8));
        oprot.WriteBool(Online);
        oprot.WriteFieldEnd();
      }
      if (__isset.open)
      {
        oprot.WriteFieldBegin(new TField("open", TType.Bool, 9));
        oprot.WriteBool(Open);
        oprot.WriteFieldEnd();
      }
      if (PlayBaseInfo != null && __isset.playBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playBaseInfo", TType.Struct, 10));
        PlayBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("GuildMemInfo(");
      sb.Append("Degree: ");
      sb.Append(Degree);
      sb.Append(",DonateValue: ");
      sb.Append(DonateValue);
      sb.Append(",LastSignInDate: ");
      sb.Append(LastSignInDate);
      sb.Append(",Latitude: ");
      sb.Append(Latitude);
      sb.Append(",Location: ");
      sb.Append(Location);
      sb.Append(",Longitude: ");
      sb.Append(Longitude);
      sb.Append(",MoodMessage: ");
      sb.Append(MoodMessage);
      sb.Append(",Online: ");
      sb.Append(Online);
      sb.Append(",Open: ");
      sb.Append(Open);
      sb.Append(",PlayBaseInfo: ");
      sb.Append(PlayBaseInfo == null ? "<null>" : PlayBaseInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class GuildRankInfo : TBase
  {
    private int _guildLevel;
    private int _guildMemberCount;
    private string _guildName;
    private string _headIcon;

    public int GuildLevel
    {
      get { return _guildLevel; }
      set { __isset.guildLevel = true; _guildLevel = value; }
    }

    public int GuildMemberCount
    {
      get { return _guildMemberCount; }
      set { __isset.guildMemberCount = true; _guildMemberCount = value; }
    }

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public string HeadIcon
    {
      get { return _headIcon; }
      set { __isset.headIcon = true; _headIcon = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildLevel;
      public bool guildMemberCount;
      public bool guildName;
      public bool headIcon;
    }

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
              GuildLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              GuildMemberCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              HeadIcon = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("GuildRankInfo"));
      if (__isset.guildLevel)
      {
        oprot.WriteFieldBegin(new TField("guildLevel", TType.I32, 1));
        oprot.WriteI32(GuildLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildMemberCount)
      {
        oprot.WriteFieldBegin(new TField("guildMemberCount", TType.I32, 2));
        oprot.WriteI32(GuildMemberCount);
        oprot.WriteFieldEnd();
      }
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 3));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (HeadIcon != null && __isset.headIcon)
      {
        oprot.WriteFieldBegin(new TField("headIcon", TType.String, 4));
        oprot.WriteString(HeadIcon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("GuildRankInfo(");
      sb.Append("GuildLevel: ");
      sb.Append(GuildLevel);
      sb.Append(",GuildMemberCount: ");
      sb.Append(GuildMemberCount);
      sb.Append(",GuildName: ");
      sb.Append(GuildName);
      sb.Append(",HeadIcon: ");
      sb.Append(HeadIcon);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class InvitePlayerInfo : TBase
  {
    private long _charId;
    private string _headIconId;
    private string _name;
    private byte _relation;
    private byte _sex;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public byte Relation
    {
      get { return _relation; }
      set { __isset.relation = true; _relation = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool headIconId;
      public bool name;
      public bool relation;
      public bool sex;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              Relation = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("InvitePlayerInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 2));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 3));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.relation)
      {
        oprot.WriteFieldBegin(new TField("relation", TType.Byte, 4));
        oprot.WriteByte(Relation);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 5));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("InvitePlayerInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Relation: ");
      sb.Append(Relation);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class ItemPrize : TBase
  {
    private int _count;
    private int _itemId;
    private byte _validTimeType;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public byte ValidTimeType
    {
      get { return _validTimeType; }
      set { __isset.validTimeType = true; _validTimeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool itemId;
      public bool validTimeType;
    }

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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              ValidTimeType = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("ItemPrize"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 2));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTimeType)
      {
        oprot.WriteFieldBegin(new TField("validTimeType", TType.Byte, 3));
        oprot.WriteByte(ValidTimeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ItemPrize(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",ValidTimeType: ");
      sb.Append(ValidTimeType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LimitSaleActivity : TBase
  {
    private int _activityId;
    private string _description;
    private List<LimitSaleTime> _limitTime;
    private string _name;

    public int ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    public string Description
    {
      get { return _description; }
      set { __isset.description = true; _description = value; }
    }

    public List<LimitSaleTime> LimitTime
    {
      get { return _limitTime; }
      set { __isset.limitTime = true; _limitTime = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
      public bool description;
      public bool limitTime;
      public bool name;
    }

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
              ActivityId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Description = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<LimitSaleTime> _c1 = new List<LimitSaleTime>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                LimitSaleTime _s4 = new LimitSaleTime();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              LimitTime = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("LimitSaleActivity"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I32, 1));
        oprot.WriteI32(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description)
      {
        oprot.WriteFieldBegin(new TField("description", TType.String, 2));
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (LimitTime != null && __isset.limitTime)
      {
        oprot.WriteFieldBegin(new TField("limitTime", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, LimitTime.Count));
        foreach (LimitSaleTime _e1 in LimitTime)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 4));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LimitSaleActivity(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",Description: ");
      sb.Append(Description);
      sb.Append(",LimitTime: ");
      sb.Append(LimitTime);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LimitSaleItem : TBase
  {
    private int _count;
    private int _itemId;
    private int _price;
    private int _priceType;
    private int _remainTime;
    private byte _sex;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public int Price
    {
      get { return _price; }
      set { __isset.price = true; _price = value; }
    }

    public int PriceType
    {
      get { return _priceType; }
      set { __isset.priceType = true; _priceType = value; }
    }

    public int RemainTime
    {
      get { return _remainTime; }
      set { __isset.remainTime = true; _remainTime = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool itemId;
      public bool price;
      public bool priceType;
      public bool remainTime;
      public bool sex;
    }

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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Price = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              PriceType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              RemainTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("LimitSaleItem"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 2));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.price)
      {
        oprot.WriteFieldBegin(new TField("price", TType.I32, 3));
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      if (__isset.priceType)
      {
        oprot.WriteFieldBegin(new TField("priceType", TType.I32, 4));
        oprot.WriteI32(PriceType);
        oprot.WriteFieldEnd();
      }
      if (__isset.remainTime)
      {
        oprot.WriteFieldBegin(new TField("remainTime", TType.I32, 5));
        oprot.WriteI32(RemainTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 6));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LimitSaleItem(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Price: ");
      sb.Append(Price);
      sb.Append(",PriceType: ");
      sb.Append(PriceType);
      sb.Append(",RemainTime: ");
      sb.Append(RemainTime);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LimitSaleTime : TBase
  {
    private string _endTime;
    private string _startTime;

    public string EndTime
    {
      get { return _endTime; }
      set { __isset.endTime = true; _endTime = value; }
    }

    public string StartTime
    {
      get { return _startTime; }
      set { __isset.startTime = true; _startTime = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool endTime;
      public bool startTime;
    }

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
              EndTime = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              StartTime = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("LimitSaleTime"));
      if (EndTime != null && __isset.endTime)
      {
        oprot.WriteFieldBegin(new TField("endTime", TType.String, 1));
        oprot.WriteString(EndTime);
        oprot.WriteFieldEnd();
      }
      if (StartTime != null && __isset.startTime)
      {
        oprot.WriteFieldBegin(new TField("startTime", TType.String, 2));
        oprot.WriteString(StartTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LimitSaleTime(");
      sb.Append("EndTime: ");
      sb.Append(EndTime);
      sb.Append(",StartTime: ");
      sb.Append(StartTime);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversAQGameReq : TBase
  {
    private byte _index;

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool index;
    }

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
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("LoversAQGameReq"));
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 1));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversAQGameReq(");
      sb.Append("Index: ");
      sb.Append(Index);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversAQGameResp : TBase
  {
    private Dictionary<long, byte> _indexMap;
    private int _mark;
    private int _result;

    public Dictionary<long, byte> IndexMap
    {
      get { return _indexMap; }
      set { __isset.indexMap = true; _indexMap = value; }
    }

    public int Mark
    {
      get { return _mark; }
      set { __isset.mark = true; _mark = value; }
    }

    public int Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool indexMap;
      public bool mark;
      public bool result;
    }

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
            if (field.Type == TType.Map)
            {
              Dictionary<long, byte> _c1 = new Dictionary<long, byte>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                long _k4;
                byte _v5;
                _k4 = iprot.ReadI64();
                _v5 = iprot.ReadByte();
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              IndexMap = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Mark = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Result = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("LoversAQGameResp"));
      if (IndexMap != null && __isset.indexMap)
      {
        oprot.WriteFieldBegin(new TField("indexMap", TType.Map, 1));
        oprot.WriteMapBegin(new TMap(TType.I64, TType.Byte, IndexMap.Count));
        foreach (long _e1 in IndexMap.Keys)
        {
          oprot.WriteI64(_e1);
          oprot.WriteByte(IndexMap[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.mark)
      {
        oprot.WriteFieldBegin(new TField("mark", TType.I32, 2));
        oprot.WriteI32(Mark);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 3));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversAQGameResp(");
      sb.Append("IndexMap: ");
      sb.Append(IndexMap);
      sb.Append(",Mark: ");
      sb.Append(Mark);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversDynInit : TBase
  {
    private List<short> _heartPos;

    public List<short> HeartPos
    {
      get { return _heartPos; }
      set { __isset.heartPos = true; _heartPos = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool heartPos;
    }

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
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              HeartPos = _c1;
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
      oprot.WriteStructBegin(new TStruct("LoversDynInit"));
      if (HeartPos != null && __isset.heartPos)
      {
        oprot.WriteFieldBegin(new TField("heartPos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I16, HeartPos.Count));
        foreach (short _e1 in HeartPos)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversDynInit(");
      sb.Append("HeartPos: ");
      sb.Append(HeartPos);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversDynInput : TBase
  {
    private List<LoversDynInputInfo> _inputInfoList;

    public List<LoversDynInputInfo> InputInfoList
    {
      get { return _inputInfoList; }
      set { __isset.inputInfoList = true; _inputInfoList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool inputInfoList;
    }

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
              List<LoversDynInputInfo> _c1 = new List<LoversDynInputInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                LoversDynInputInfo _s4 = new LoversDynInputInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              InputInfoList = _c1;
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
      oprot.WriteStructBegin(new TStruct("LoversDynInput"));
      if (InputInfoList != null && __isset.inputInfoList)
      {
        oprot.WriteFieldBegin(new TField("inputInfoList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, InputInfoList.Count));
        foreach (LoversDynInputInfo _e1 in InputInfoList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversDynInput(");
      sb.Append("InputInfoList: ");
      sb.Append(InputInfoList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversDynInputInfo : TBase
  {
    private byte _combo;
    private byte _inputType;
    private byte _result;

    public byte Combo
    {
      get { return _combo; }
      set { __isset.combo = true; _combo = value; }
    }

    public byte InputType
    {
      get { return _inputType; }
      set { __isset.inputType = true; _inputType = value; }
    }

    public byte Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool combo;
      public bool inputType;
      public bool result;
    }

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
            if (field.Type == TType.Byte)
              Combo = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              InputType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Result = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("LoversDynInputInfo"));
      if (__isset.combo)
      {
        oprot.WriteFieldBegin(new TField("combo", TType.Byte, 1));
        oprot.WriteByte(Combo);
        oprot.WriteFieldEnd();
      }
      if (__isset.inputType)
      {
        oprot.WriteFieldBegin(new TField("inputType", TType.Byte, 2));
        oprot.WriteByte(InputType);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Byte, 3));
        oprot.WriteByte(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversDynInputInfo(");
      sb.Append("Combo: ");
      sb.Append(Combo);
      sb.Append(",InputType: ");
      sb.Append(InputType);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversDynSyncMarkInfo : TBase
  {
    private long _charId;
    private int _currentEnery;
    private int _mark;
    private bool _miss;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int CurrentEnery
    {
      get { return _currentEnery; }
      set { __isset.currentEnery = true; _currentEnery = value; }
    }

    public int Mark
    {
      get { return _mark; }
      set { __isset.mark = true; _mark = value; }
    }

    public bool Miss
    {
      get { return _miss; }
      set { __isset.miss = true; _miss = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool currentEnery;
      public bool mark;
      public bool miss;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              CurrentEnery = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Mark = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Bool)
              Miss = iprot.ReadBool();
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
      oprot.WriteStructBegin(new TStruct("LoversDynSyncMarkInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentEnery)
      {
        oprot.WriteFieldBegin(new TField("currentEnery", TType.I32, 2));
        oprot.WriteI32(CurrentEnery);
        oprot.WriteFieldEnd();
      }
      if (__isset.mark)
      {
        oprot.WriteFieldBegin(new TField("mark", TType.I32, 3));
        oprot.WriteI32(Mark);
        oprot.WriteFieldEnd();
      }
      if (__isset.miss)
      {
        oprot.WriteFieldBegin(new TField("miss", TType.Bool, 4));
        oprot.WriteBool(Miss);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversDynSyncMarkInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",CurrentEnery: ");
      sb.Append(CurrentEnery);
      sb.Append(",Mark: ");
      sb.Append(Mark);
      sb.Append(",Miss: ");
      sb.Append(Miss);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class LoversTrdInput : TBase
  {
    private bool _isMiss;
    private byte _result;

    public bool IsMiss
    {
      get { return _isMiss; }
      set { __isset.isMiss = true; _isMiss = value; }
    }

    public byte Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool isMiss;
      public bool result;
    }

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
            if (field.Type == TType.Bool)
              IsMiss = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Result = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("LoversTrdInput"));
      if (__isset.isMiss)
      {
        oprot.WriteFieldBegin(new TField("isMiss", TType.Bool, 1));
        oprot.WriteBool(IsMiss);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Byte, 2));
        oprot.WriteByte(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("LoversTrdInput(");
      sb.Append("IsMiss: ");
      sb.Append(IsMiss);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Mail : TBase
  {
    private string _content;
    private int _createTime;
    private long _mailId;
    private string _name;
    private string _title;
    private MailType _type;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public int CreateTime
    {
      get { return _createTime; }
      set { __isset.createTime = true; _createTime = value; }
    }

    public long MailId
    {
      get { return _mailId; }
      set { __isset.mailId = true; _mailId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public MailType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool createTime;
      public bool mailId;
      public bool name;
      public bool title;
      public bool type;
    }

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
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              CreateTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              MailId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Title = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Type = (MailType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("Mail"));
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.createTime)
      {
        oprot.WriteFieldBegin(new TField("createTime", TType.I32, 2));
        oprot.WriteI32(CreateTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.mailId)
      {
        oprot.WriteFieldBegin(new TField("mailId", TType.I64, 3));
        oprot.WriteI64(MailId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 4));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 5));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 6));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Mail(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",CreateTime: ");
      sb.Append(CreateTime);
      sb.Append(",MailId: ");
      sb.Append(MailId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public partial class MallItem : TBase
  {
    private int _discount;
    private int _foreverCurrencyCount;
    private int _foreverCurrencyType;
    private int _itemId;
    private string _itemName;
    private int _itemType;
    private byte _sex;
    private int _state;
    private bool _useBindIb;
    private int _weekCurrencyCount;
    private int _weekCurrencyType;

    public int Discount
    {
      get { return _discount; }
      set { __isset.discount = true; _discount = value; }
    }

    public int ForeverCurrencyCount
    {
      get { return _foreverCurrencyCount; }
      set { __isset.foreverCurrencyCount = true; _foreverCurrencyCount = value; }
    }

    public int ForeverCurrencyType
    {
      get { return _foreverCurrencyType; }
      set { __isset.foreverCurrencyType = true; _foreverCurrencyType = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public string ItemName
    {
      get { return _itemName; }
      set { __isset.itemName = true; _itemName = value; }
    }

    public int ItemType
    {
      get { return _itemType; }
      set { __isset.itemType = true; _itemType = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public int State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public bool UseBindIb
    {
      get { return _useBindIb; }
      set { __isset.useBindIb = true; _useBindIb = value; }
    }

    public int WeekCurrencyCount
    {
      get { return _weekCurrencyCount; }
      set { __isset.weekCurrencyCount = true; _weekCurrencyCount = value; }
    }

    public int WeekCurrencyType
    {
      get { return _weekCurrencyType; }
      set { __isset.weekCurrencyType = true; _weekCurrencyType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool discount;
      public bool foreverCurrencyCount;
      public bool foreverCurrencyType;
      public bool itemId;
      public bool itemName;
      public bool itemType;
      public bool sex;
      public bool state;
      public bool useBindIb;
      public bool weekCurrencyCount;
      public bool weekCurrencyType;
    }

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
              Discount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ForeverCurrencyCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ForeverCurrencyType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              ItemName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              ItemType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              State = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.Bool)
              UseBindIb = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              WeekCurrencyCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              WeekCurrencyType = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("MallItem"));
      if (__isset.discount)
      {
        oprot.WriteFieldBegin(new TField("discount", TType.I32, 1));
        oprot.WriteI32(Discount);
        oprot.WriteFieldEnd();
      }
      if (__isset.foreverCurrencyCount)
      {
        oprot.WriteFieldBegin(new TField("foreverCurrencyCount", TType.I32, 2));
        oprot.WriteI32(ForeverCurrencyCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.foreverCurrencyType)
      {
        oprot.WriteFieldBegin(new TField("foreverCurrencyType", TType.I32, 3));
        oprot.WriteI32(ForeverCurrencyType);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 4));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (ItemName != null && __isset.itemName)
      {
        oprot.WriteFieldBegin(new TField("itemName", TType.String, 5));
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemType)
      {
        oprot.WriteFieldBegin(new TField("itemType", TType.I32, 6));
        oprot.WriteI32(ItemType);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 7));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 8));
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.useBindIb)
      {
        oprot.WriteFieldBegin(new TField("useBindIb", TType.Bool, 9));
        oprot.WriteBool(UseBindIb);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekCurrencyCount)
      {
        oprot.WriteFieldBegin(new TField("weekCurrencyCount", TType.I32, 10));
        oprot.WriteI32(WeekCurrencyCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekCurrencyType)
      {
        oprot.WriteFieldBegin(new TField("weekCurrencyType", TType.I32, 11));
        oprot.WriteI32(WeekCurrencyType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("MallItem(");
      sb.Append("Discount: ");
      sb.Append(Discount);
      sb.Append(",ForeverCurrencyCount: ");
      sb.Append(ForeverCurrencyCount);
      sb.Append(",ForeverCurrencyType: ");
      sb.Append(ForeverCurrencyType);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",ItemName: ");
      sb.Append(ItemName);
      sb.Append(",ItemType: ");
      sb.Append(ItemType);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",State: ");
      sb.Append(State);
      sb.Append(",UseBindIb: ");
      sb.Append(UseBindIb);
      sb.Append(",WeekCurrencyCount: ");
      sb.Append(WeekCurrencyCount);
      sb.Append(",WeekCurrencyType: ");
      sb.Append(WeekCurrencyType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class MoneyPrize : TBase
  {
    private int _count;
    private byte _currencyType;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public byte CurrencyType
    {
      get { return _currencyType; }
      set { __isset.currencyType = true; _currencyType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool currencyType;
    }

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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              CurrencyType = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("MoneyPrize"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.currencyType)
      {
        oprot.WriteFieldBegin(new TField("currencyType", TType.Byte, 2));
        oprot.WriteByte(CurrencyType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("MoneyPrize(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",CurrencyType: ");
      sb.Append(CurrencyType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class MusicRankPrize : TBase
  {
    private BuyItemInfos _buyItemInfos;
    private string _rankDesc;

    public BuyItemInfos BuyItemInfos
    {
      get { return _buyItemInfos; }
      set { __isset.buyItemInfos = true; _buyItemInfos = value; }
    }

    public string RankDesc
    {
      get { return _rankDesc; }
      set { __isset.rankDesc = true; _rankDesc = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool buyItemInfos;
      public bool rankDesc;
    }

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
            if (field.Type == TType.Struct)
            {
              BuyItemInfos _s1 = new BuyItemInfos();
              _s1.Read(iprot);
              BuyItemInfos = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              RankDesc = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("MusicRankPrize"));
      if (BuyItemInfos != null && __isset.buyItemInfos)
      {
        oprot.WriteFieldBegin(new TField("buyItemInfos", TType.Struct, 1));
        BuyItemInfos.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RankDesc != null && __isset.rankDesc)
      {
        oprot.WriteFieldBegin(new TField("rankDesc", TType.String, 2));
        oprot.WriteString(RankDesc);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("MusicRankPrize(");
      sb.Append("BuyItemInfos: ");
      sb.Append(BuyItemInfos == null ? "<null>" : BuyItemInfos.ToString());
      sb.Append(",RankDesc: ");
      sb.Append(RankDesc);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class MusicRecordInfo : TBase
  {
    private long _charId;
    private string _headIconId;
    private int _maxScore;
    private PlayerBaseInfo _playerBaseInfo;
    private string _recordName;
    private byte _sex;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public int MaxScore
    {
      get { return _maxScore; }
      set { __isset.maxScore = true; _maxScore = value; }
    }

    public PlayerBaseInfo PlayerBaseInfo
    {
      get { return _playerBaseInfo; }
      set { __isset.playerBaseInfo = true; _playerBaseInfo = value; }
    }

    public string RecordName
    {
      get { return _recordName; }
      set { __isset.recordName = true; _recordName = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool headIconId;
      public bool maxScore;
      public bool playerBaseInfo;
      public bool recordName;
      public bool sex;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              MaxScore = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayerBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              RecordName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("MusicRecordInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 2));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxScore)
      {
        oprot.WriteFieldBegin(new TField("maxScore", TType.I32, 3));
        oprot.WriteI32(MaxScore);
        oprot.WriteFieldEnd();
      }
      if (PlayerBaseInfo != null && __isset.playerBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playerBaseInfo", TType.Struct, 4));
        PlayerBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RecordName != null && __isset.recordName)
      {
        oprot.WriteFieldBegin(new TField("recordName", TType.String, 5));
        oprot.WriteString(RecordName);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 6));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("MusicRecordInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",MaxScore: ");
      sb.Append(MaxScore);
      sb.Append(",PlayerBaseInfo: ");
      sb.Append(PlayerBaseInfo == null ? "<null>" : PlayerBaseInfo.ToString());
      sb.Append(",RecordName: ");
      sb.Append(RecordName);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class MusicalNote : TBase
  {
    private byte _continueCount;
    private byte _index;
    private int _type;

    public byte ContinueCount
    {
      get { return _continueCount; }
      set { __isset.continueCount = true; _continueCount = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public int Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool continueCount;
      public bool index;
      public bool type;
    }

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
            if (field.Type == TType.Byte)
              ContinueCount = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Type = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("MusicalNote"));
      if (__isset.continueCount)
      {
        oprot.WriteFieldBegin(new TField("continueCount", TType.Byte, 1));
        oprot.WriteByte(ContinueCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 2));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 3));
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("MusicalNote(");
      sb.Append("ContinueCount: ");
      sb.Append(ContinueCount);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Notification : TBase
  {
    private List<string> _langArgv;
    private short _langId;
    private List<string> _notificationArgv;
    private long _notificationId;
    private string _senderHeadIcon;
    private int _sendTime;
    private NotificationType _type;

    public List<string> LangArgv
    {
      get { return _langArgv; }
      set { __isset.langArgv = true; _langArgv = value; }
    }

    public short LangId
    {
      get { return _langId; }
      set { __isset.langId = true; _langId = value; }
    }

    public List<string> NotificationArgv
    {
      get { return _notificationArgv; }
      set { __isset.notificationArgv = true; _notificationArgv = value; }
    }

    public long NotificationId
    {
      get { return _notificationId; }
      set { __isset.notificationId = true; _notificationId = value; }
    }

    public string SenderHeadIcon
    {
      get { return _senderHeadIcon; }
      set { __isset.senderHeadIcon = true; _senderHeadIcon = value; }
    }

    public int SendTime
    {
      get { return _sendTime; }
      set { __isset.sendTime = true; _sendTime = value; }
    }

    public NotificationType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool langArgv;
      public bool langId;
      public bool notificationArgv;
      public bool notificationId;
      public bool senderHeadIcon;
      public bool sendTime;
      public bool type;
    }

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
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              LangArgv = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              LangId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              NotificationArgv = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              NotificationId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              SenderHeadIcon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              SendTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Type = (NotificationType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("Notification"));
      if (LangArgv != null && __isset.langArgv)
      {
        oprot.WriteFieldBegin(new TField("langArgv", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.String, LangArgv.Count));
        foreach (string _e1 in LangArgv)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.langId)
      {
        oprot.WriteFieldBegin(new TField("langId", TType.I16, 2));
        oprot.WriteI16(LangId);
        oprot.WriteFieldEnd();
      }
      if (NotificationArgv != null && __isset.notificationArgv)
      {
        oprot.WriteFieldBegin(new TField("notificationArgv", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.String, NotificationArgv.Count));
        foreach (string _e1 in NotificationArgv)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.notificationId)
      {
        oprot.WriteFieldBegin(new TField("notificationId", TType.I64, 4));
        oprot.WriteI64(NotificationId);
        oprot.WriteFieldEnd();
      }
      if (SenderHeadIcon != null && __isset.senderHeadIcon)
      {
        oprot.WriteFieldBegin(new TField("senderHeadIcon", TType.String, 5));
        oprot.WriteString(SenderHeadIcon);
        oprot.WriteFieldEnd();
      }
      if (__isset.sendTime)
      {
        oprot.WriteFieldBegin(new TField("sendTime", TType.I32, 6));
        oprot.WriteI32(SendTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 7));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Notification(");
      sb.Append("LangArgv: ");
      sb.Append(LangArgv);
      sb.Append(",LangId: ");
      sb.Append(LangId);
      sb.Append(",NotificationArgv: ");
      sb.Append(NotificationArgv);
      sb.Append(",NotificationId: ");
      sb.Append(NotificationId);
      sb.Append(",SenderHeadIcon: ");
      sb.Append(SenderHeadIcon);
      sb.Append(",SendTime: ");
      sb.Append(SendTime);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class NumberPrize : TBase
  {
    private int _count;
    private NumberType _numbertype;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public NumberType Numbertype
    {
      get { return _numbertype; }
      set { __isset.numbertype = true; _numbertype = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool numbertype;
    }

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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Numbertype = (NumberType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("NumberPrize"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.numbertype)
      {
        oprot.WriteFieldBegin(new TField("numbertype", TType.I32, 2));
        oprot.WriteI32((int)Numbertype);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("NumberPrize(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",Numbertype: ");
      sb.Append(Numbertype);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class PartnerInfo : TBase
  {
    private List<AvatarInfo> _avatarInfos;
    private long _charId;
    private string _headIconId;
    private short _modelId;
    private string _name;
    private PlayerBaseInfo _playerBaseInfo;
    private short _rank;
    private bool _robot;
    private List<byte> _robotKeyResultList;
    private int _robotScore;
    private byte _sex;
    private int _skinColor;
    private byte _stature;
    private List<AvatarInfo> _vipAvatarList;

    public List<AvatarInfo> AvatarInfos
    {
      get { return _avatarInfos; }
      set { __isset.avatarInfos = true; _avatarInfos = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public short ModelId
    {
      get { return _modelId; }
      set { __isset.modelId = true; _modelId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public PlayerBaseInfo PlayerBaseInfo
    {
      get { return _playerBaseInfo; }
      set { __isset.playerBaseInfo = true; _playerBaseInfo = value; }
    }

    public short Rank
    {
      get { return _rank; }
      set { __isset.rank = true; _rank = value; }
    }

    public bool Robot
    {
      get { return _robot; }
      set { __isset.robot = true; _robot = value; }
    }

    public List<byte> RobotKeyResultList
    {
      get { return _robotKeyResultList; }
      set { __isset.robotKeyResultList = true; _robotKeyResultList = value; }
    }

    public int RobotScore
    {
      get { return _robotScore; }
      set { __isset.robotScore = true; _robotScore = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public int SkinColor
    {
      get { return _skinColor; }
      set { __isset.skinColor = true; _skinColor = value; }
    }

    public byte Stature
    {
      get { return _stature; }
      set { __isset.stature = true; _stature = value; }
    }

    public List<AvatarInfo> VipAvatarList
    {
      get { return _vipAvatarList; }
      set { __isset.vipAvatarList = true; _vipAvatarList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool avatarInfos;
      public bool charId;
      public bool headIconId;
      public bool modelId;
      public bool name;
      public bool playerBaseInfo;
      public bool rank;
      public bool robot;
      public bool robotKeyResultList;
      public bool robotScore;
      public bool sex;
      public bool skinColor;
      public bool stature;
      public bool vipAvatarList;
    }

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
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              AvatarInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              ModelId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayerBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I16)
              Rank = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Bool)
              Robot = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              RobotKeyResultList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              RobotScore = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              SkinColor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.Byte)
              Stature = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.List)
            {
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              VipAvatarList = _c1;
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
      oprot.WriteStructBegin(new TStruct("PartnerInfo"));
      if (AvatarInfos != null && __isset.avatarInfos)
      {
        oprot.WriteFieldBegin(new TField("avatarInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, AvatarInfos.Count));
        foreach (AvatarInfo _e1 in AvatarInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 2));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 3));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.modelId)
      {
        oprot.WriteFieldBegin(new TField("modelId", TType.I16, 4));
        oprot.WriteI16(ModelId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 5));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (PlayerBaseInfo != null && __isset.playerBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playerBaseInfo", TType.Struct, 6));
        PlayerBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.rank)
      {
        oprot.WriteFieldBegin(new TField("rank", TType.I16, 7));
        oprot.WriteI16(Rank);
        oprot.WriteFieldEnd();
      }
      if (__isset.robot)
      {
        oprot.WriteFieldBegin(new TField("robot", TType.Bool, 8));
        oprot.WriteBool(Robot);
        oprot.WriteFieldEnd();
      }
      if (RobotKeyResultList != null && __isset.robotKeyResultList)
      {
        oprot.WriteFieldBegin(new TField("robotKeyResultList", TType.List, 9));
        oprot.WriteListBegin(new TList(TType.Byte, RobotKeyResultList.Count));
        foreach (byte _e1 in RobotKeyResultList)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.robotScore)
      {
        oprot.WriteFieldBegin(new TField("robotScore", TType.I32, 10));
        oprot.WriteI32(RobotScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 11));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.skinColor)
      {
        oprot.WriteFieldBegin(new TField("skinColor", TType.I32, 12));
        oprot.WriteI32(SkinColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.stature)
      {
        oprot.WriteFieldBegin(new TField("stature", TType.Byte, 13));
        oprot.WriteByte(Stature);
        oprot.WriteFieldEnd();
      }
      if (VipAvatarList != null && __isset.vipAvatarList)
      {
        oprot.WriteFieldBegin(new TField("vipAvatarList", TType.List, 14));
        oprot.WriteListBegin(new TList(TType.Struct, VipAvatarList.Count));
        foreach (AvatarInfo _e1 in VipAvatarList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("PartnerInfo(");
      sb.Append("AvatarInfos: ");
      sb.Append(AvatarInfos);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",ModelId: ");
      sb.Append(ModelId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",PlayerBaseInfo: ");
      sb.Append(PlayerBaseInfo == null ? "<null>" : PlayerBaseInfo.ToString());
      sb.Append(",Rank: ");
      sb.Append(Rank);
      sb.Append(",Robot: ");
      sb.Append(Robot);
      sb.Append(",RobotKeyResultList: ");
      sb.Append(RobotKeyResultList);
      sb.Append(",RobotScore: ");
      sb.Append(RobotScore);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",SkinColor: ");
      sb.Append(SkinColor);
      sb.Append(",Stature: ");
      sb.Append(Stature);
      sb.Append(",VipAvatarList: ");
      sb.Append(VipAvatarList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Picture : TBase
  {
    private int _downCount;
    private string _pic;
    private string _thumbnails;
    private int _upCount;

    public int DownCount
    {
      get { return _downCount; }
      set { __isset.downCount = true; _downCount = value; }
    }

    public string Pic
    {
      get { return _pic; }
      set { __isset.pic = true; _pic = value; }
    }

    public string Thumbnails
    {
      get { return _thumbnails; }
      set { __isset.thumbnails = true; _thumbnails = value; }
    }

    public int UpCount
    {
      get { return _upCount; }
      set { __isset.upCount = true; _upCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool downCount;
      public bool pic;
      public bool thumbnails;
      public bool upCount;
    }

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
              DownCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Pic = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Thumbnails = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              UpCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("Picture"));
      if (__isset.downCount)
      {
        oprot.WriteFieldBegin(new TField("downCount", TType.I32, 1));
        oprot.WriteI32(DownCount);
        oprot.WriteFieldEnd();
      }
      if (Pic != null && __isset.pic)
      {
        oprot.WriteFieldBegin(new TField("pic", TType.String, 2));
        oprot.WriteString(Pic);
        oprot.WriteFieldEnd();
      }
      if (Thumbnails != null && __isset.thumbnails)
      {
        oprot.WriteFieldBegin(new TField("thumbnails", TType.String, 3));
        oprot.WriteString(Thumbnails);
        oprot.WriteFieldEnd();
      }
      if (__isset.upCount)
      {
        oprot.WriteFieldBegin(new TField("upCount", TType.I32, 4));
        oprot.WriteI32(UpCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Picture(");
      sb.Append("DownCount: ");
      sb.Append(DownCount);
      sb.Append(",Pic: ");
      sb.Append(Pic);
      sb.Append(",Thumbnails: ");
      sb.Append(Thumbnails);
      sb.Append(",UpCount: ");
      sb.Append(UpCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class PlayerBaseInfo : TBase
  {
    private long _charId;
    private long _guildId;
    private string _guildName;
    private string _headIcon;
    private string _name;
    private int _popLevel;
    private byte _sex;
    private short _tagId;
    private Dictionary<byte, int> _vipDecalIds;
    private int _vipLevel;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public string HeadIcon
    {
      get { return _headIcon; }
      set { __isset.headIcon = true; _headIcon = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public int PopLevel
    {
      get { return _popLevel; }
      set { __isset.popLevel = true; _popLevel = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public short TagId
    {
      get { return _tagId; }
      set { __isset.tagId = true; _tagId = value; }
    }

    public Dictionary<byte, int> VipDecalIds
    {
      get { return _vipDecalIds; }
      set { __isset.vipDecalIds = true; _vipDecalIds = value; }
    }

    public int VipLevel
    {
      get { return _vipLevel; }
      set { __isset.vipLevel = true; _vipLevel = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool guildId;
      public bool guildName;
      public bool headIcon;
      public bool name;
      public bool popLevel;
      public bool sex;
      public bool tagId;
      public bool vipDecalIds;
      public bool vipLevel;
    }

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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              HeadIcon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              PopLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I16)
              TagId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.Map)
            {
              Dictionary<byte, int> _c1 = new Dictionary<byte, int>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                int _v5;
                _k4 = iprot.ReadByte();
                _v5 = iprot.ReadI32();
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              VipDecalIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              VipLevel = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("PlayerBaseInfo"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 2));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 3));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (HeadIcon != null && __isset.headIcon)
      {
        oprot.WriteFieldBegin(new TField("headIcon", TType.String, 4));
        oprot.WriteString(HeadIcon);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 5));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.popLevel)
      {
        oprot.WriteFieldBegin(new TField("popLevel", TType.I32, 6));
        oprot.WriteI32(PopLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 7));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.tagId)
      {
        oprot.WriteFieldBegin(new TField("tagId", TType.I16, 8));
        oprot.WriteI16(TagId);
        oprot.WriteFieldEnd();
      }
      if (VipDecalIds != null && __isset.vipDecalIds)
      {
        oprot.WriteFieldBegin(new TField("vipDecalIds", TType.Map, 9));
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, VipDecalIds.Count));
        foreach (byte _e1 in VipDecalIds.Keys)
        {
          oprot.WriteByte(_e1);
          oprot.WriteI32(VipDecalIds[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.vipLevel)
      {
        oprot.WriteFieldBegin(new TField("vipLevel", TType.I32, 10));
        oprot.WriteI32(VipLevel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("PlayerBaseInfo(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(",GuildName: ");
      sb.Append(GuildName);
      sb.Append(",HeadIcon: ");
      sb.Append(HeadIcon);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",PopLevel: ");
      sb.Append(PopLevel);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",TagId: ");
      sb.Append(TagId);
      sb.Append(",VipDecalIds: ");
      sb.Append(VipDecalIds);
      sb.Append(",VipLevel: ");
      sb.Append(VipLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class PointOrderInfo : TBase
  {
    private int _costPoint;
    private long _createTime;
    private int _orderId;
    private int _status;

    public int CostPoint
    {
      get { return _costPoint; }
      set { __isset.costPoint = true; _costPoint = value; }
    }

    public long CreateTime
    {
      get { return _createTime; }
      set { __isset.createTime = true; _createTime = value; }
    }

    public int OrderId
    {
      get { return _orderId; }
      set { __isset.orderId = true; _orderId = value; }
    }

    public int Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool costPoint;
      public bool createTime;
      public bool orderId;
      public bool status;
    }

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
              CostPoint = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              CreateTime = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              OrderId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Status = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("PointOrderInfo"));
      if (__isset.costPoint)
      {
        oprot.WriteFieldBegin(new TField("costPoint", TType.I32, 1));
        oprot.WriteI32(CostPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.createTime)
      {
        oprot.WriteFieldBegin(new TField("createTime", TType.I64, 2));
        oprot.WriteI64(CreateTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.orderId)
      {
        oprot.WriteFieldBegin(new TField("orderId", TType.I32, 3));
        oprot.WriteI32(OrderId);
        oprot.WriteFieldEnd();
      }
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.I32, 4));
        oprot.WriteI32(Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("PointOrderInfo(");
      sb.Append("CostPoint: ");
      sb.Append(CostPoint);
      sb.Append(",CreateTime: ");
      sb.Append(CreateTime);
      sb.Append(",OrderId: ");
      sb.Append(OrderId);
      sb.Append(",Status: ");
      sb.Append(Status);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class PrizeFieldInfo : TBase
  {
    private long _id;
    private long _param;
    private PrizeType _prizeType;

    public long Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public long Param
    {
      get { return _param; }
      set { __isset.param = true; _param = value; }
    }

    public PrizeType PrizeType
    {
      get { return _prizeType; }
      set { __isset.prizeType = true; _prizeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool param;
      public bool prizeType;
    }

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
            if (field.Type == TType.I64)
              Id = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              Param = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              PrizeType = (PrizeType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("PrizeFieldInfo"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I64, 1));
        oprot.WriteI64(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.param)
      {
        oprot.WriteFieldBegin(new TField("param", TType.I64, 2));
        oprot.WriteI64(Param);
        oprot.WriteFieldEnd();
      }
      if (__isset.prizeType)
      {
        oprot.WriteFieldBegin(new TField("prizeType", TType.I32, 3));
        oprot.WriteI32((int)PrizeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("PrizeFieldInfo(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",Param: ");
      sb.Append(Param);
      sb.Append(",PrizeType: ");
      sb.Append(PrizeType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class PrizeInfo : TBase
  {
    private List<ItemPrize> _itemPrizes;
    private List<MoneyPrize> _moneyPrizes;
    private string _prizeName;
    private string _reasonInfo;

    public List<ItemPrize> ItemPrizes
    {
      get { return _itemPrizes; }
      set { __isset.itemPrizes = true; _itemPrizes = value; }
    }

    public List<MoneyPrize> MoneyPrizes
    {
      get { return _moneyPrizes; }
      set { __isset.moneyPrizes = true; _moneyPrizes = value; }
    }

    public string PrizeName
    {
      get { return _prizeName; }
      set { __isset.prizeName = true; _prizeName = value; }
    }

    public string ReasonInfo
    {
      get { return _reasonInfo; }
      set { __isset.reasonInfo = true; _reasonInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemPrizes;
      public bool moneyPrizes;
      public bool prizeName;
      public bool reasonInfo;
    }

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
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<MoneyPrize> _c1 = new List<MoneyPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MoneyPrize _s4 = new MoneyPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MoneyPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              PrizeName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              ReasonInfo = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("PrizeInfo"));
      if (ItemPrizes != null && __isset.itemPrizes)
      {
        oprot.WriteFieldBegin(new TField("itemPrizes", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizes.Count));
        foreach (ItemPrize _e1 in ItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (MoneyPrizes != null && __isset.moneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("moneyPrizes", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, MoneyPrizes.Count));
        foreach (MoneyPrize _e1 in MoneyPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (PrizeName != null && __isset.prizeName)
      {
        oprot.WriteFieldBegin(new TField("prizeName", TType.String, 3));
        oprot.WriteString(PrizeName);
        oprot.WriteFieldEnd();
      }
      if (ReasonInfo != null && __isset.reasonInfo)
      {
        oprot.WriteFieldBegin(new TField("reasonInfo", TType.String, 4));
        oprot.WriteString(ReasonInfo);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("PrizeInfo(");
      sb.Append("ItemPrizes: ");
      sb.Append(ItemPrizes);
      sb.Append(",MoneyPrizes: ");
      sb.Append(MoneyPrizes);
      sb.Append(",PrizeName: ");
      sb.Append(PrizeName);
      sb.Append(",ReasonInfo: ");
      sb.Append(ReasonInfo);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class PurchaseInfo : TBase
  {
    private string _desc;
    private string _flag;
    private int _gold;
    private string _iconId;
    private string _id;
    private string _name;
    private string _price;

    public string Desc
    {
      get { return _desc; }
      set { __isset.desc = true; _desc = value; }
    }

    public string Flag
    {
      get { return _flag; }
      set { __isset.flag = true; _flag = value; }
    }

    public int Gold
    {
      get { return _gold; }
      set { __isset.gold = true; _gold = value; }
    }

    public string IconId
    {
      get { return _iconId; }
      set { __isset.iconId = true; _iconId = value; }
    }

    public string Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public string Price
    {
      get { return _price; }
      set { __isset.price = true; _price = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool desc;
      public bool flag;
      public bool gold;
      public bool iconId;
      public bool id;
      public bool name;
      public bool price;
    }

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
              Desc = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Flag = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Gold = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              IconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Id = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              Price = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("PurchaseInfo"));
      if (Desc != null && __isset.desc)
      {
        oprot.WriteFieldBegin(new TField("desc", TType.String, 1));
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      if (Flag != null && __isset.flag)
      {
        oprot.WriteFieldBegin(new TField("flag", TType.String, 2));
        oprot.WriteString(Flag);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold)
      {
        oprot.WriteFieldBegin(new TField("gold", TType.I32, 3));
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      if (IconId != null && __isset.iconId)
      {
        oprot.WriteFieldBegin(new TField("iconId", TType.String, 4));
        oprot.WriteString(IconId);
        oprot.WriteFieldEnd();
      }
      if (Id != null && __isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.String, 5));
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 6));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Price != null && __isset.price)
      {
        oprot.WriteFieldBegin(new TField("price", TType.String, 7));
        oprot.WriteString(Price);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("PurchaseInfo(");
      sb.Append("Desc: ");
      sb.Append(Desc);
      sb.Append(",Flag: ");
      sb.Append(Flag);
      sb.Append(",Gold: ");
      sb.Append(Gold);
      sb.Append(",IconId: ");
      sb.Append(IconId);
      sb.Append(",Id: ");
      sb.Append(Id);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Price: ");
      sb.Append(Price);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class QuickMatchDancer : TBase
  {
    private string _headIconId;
    private string _name;
    private PlayerBaseInfo _playerBaseInfo;
    private byte _sex;

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public PlayerBaseInfo PlayerBaseInfo
    {
      get { return _playerBaseInfo; }
      set { __isset.playerBaseInfo = true; _playerBaseInfo = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool headIconId;
      public bool name;
      public bool playerBaseInfo;
      public bool sex;
    }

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
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayerBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("QuickMatchDancer"));
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 1));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 2));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (PlayerBaseInfo != null && __isset.playerBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playerBaseInfo", TType.Struct, 3));
        PlayerBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 4));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("QuickMatchDancer(");
      sb.Append("HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",PlayerBaseInfo: ");
      sb.Append(PlayerBaseInfo == null ? "<null>" : PlayerBaseInfo.ToString());
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class RankMusicQueryParam : TBase
  {
    private int _lastLevel;
    private byte _level;
    private byte _mode;
    private short _musicId;

    public int LastLevel
    {
      get { return _lastLevel; }
      set { __isset.lastLevel = true; _lastLevel = value; }
    }

    public byte Level
    {
      get { return _level; }
      set { __isset.level = true; _level = value; }
    }

    public byte Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public short MusicId
    {
      get { return _musicId; }
      set { __isset.musicId = true; _musicId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool lastLevel;
      public bool level;
      public bool mode;
      public bool musicId;
    }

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
              LastLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Level = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Mode = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              MusicId = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("RankMusicQueryParam"));
      if (__isset.lastLevel)
      {
        oprot.WriteFieldBegin(new TField("lastLevel", TType.I32, 1));
        oprot.WriteI32(LastLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.level)
      {
        oprot.WriteFieldBegin(new TField("level", TType.Byte, 2));
        oprot.WriteByte(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.Byte, 3));
        oprot.WriteByte(Mode);
        oprot.WriteFieldEnd();
      }
      if (__isset.musicId)
      {
        oprot.WriteFieldBegin(new TField("musicId", TType.I16, 4));
        oprot.WriteI16(MusicId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("RankMusicQueryParam(");
      sb.Append("LastLevel: ");
      sb.Append(LastLevel);
      sb.Append(",Level: ");
      sb.Append(Level);
      sb.Append(",Mode: ");
      sb.Append(Mode);
      sb.Append(",MusicId: ");
      sb.Append(MusicId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class RechargeInfo : TBase
  {
    private List<TransactionInfo> _lstInfo;

    public List<TransactionInfo> lstInfo
    {
      get { return _lstInfo; }
      set { __isset.lstInfo = true; _lstInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool lstInfo;
    }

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
              List<TransactionInfo> _c1 = new List<TransactionInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                TransactionInfo _s4 = new TransactionInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              lstInfo = _c1;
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
      oprot.WriteStructBegin(new TStruct("RechargeInfo"));
      if (lstInfo != null && __isset.lstInfo)
      {
        oprot.WriteFieldBegin(new TField("lstInfo", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, lstInfo.Count));
        foreach (TransactionInfo _e1 in lstInfo)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("RechargeInfo(");
      sb.Append("lstInfo: ");
      sb.Append(lstInfo);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class RoomMemberInfo : TBase
  {
    private List<AvatarInfo> _avatarInfos;
    private long _charId;
    private string _headIconId;
    private short _modelId;
    private string _name;
    private PlayerBaseInfo _playerBaseInfo;
    private byte _prepareStatus;
    private byte _relation;
    private int _seatId;
    private byte _sex;
    private int _skinColor;
    private byte _stature;
    private long _theOneCharId;
    private List<AvatarInfo> _vipAvatarList;
    private VipRight _vipRight;

    public List<AvatarInfo> AvatarInfos
    {
      get { return _avatarInfos; }
      set { __isset.avatarInfos = true; _avatarInfos = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public short ModelId
    {
      get { return _modelId; }
      set { __isset.modelId = true; _modelId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public PlayerBaseInfo PlayerBaseInfo
    {
      get { return _playerBaseInfo; }
      set { __isset.playerBaseInfo = true; _playerBaseInfo = value; }
    }

    public byte PrepareStatus
    {
      get { return _prepareStatus; }
      set { __isset.prepareStatus = true; _prepareStatus = value; }
    }

    public byte Relation
    {
      get { return _relation; }
      set { __isset.relation = true; _relation = value; }
    }

    public int SeatId
    {
      get { return _seatId; }
      set { __isset.seatId = true; _seatId = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public int SkinColor
    {
      get { return _skinColor; }
      set { __isset.skinColor = true; _skinColor = value; }
    }

    public byte Stature
    {
      get { return _stature; }
      set { __isset.stature = true; _stature = value; }
    }

    public long TheOneCharId
    {
      get { return _theOneCharId; }
      set { __isset.theOneCharId = true; _theOneCharId = value; }
    }

    public List<AvatarInfo> VipAvatarList
    {
      get { return _vipAvatarList; }
      set { __isset.vipAvatarList = true; _vipAvatarList = value; }
    }

    public VipRight VipRight
    {
      get { return _vipRight; }
      set { __isset.vipRight = true; _vipRight = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool avatarInfos;
      public bool charId;
      public bool headIconId;
      public bool modelId;
      public bool name;
      public bool playerBaseInfo;
      public bool prepareStatus;
      public bool relation;
      public bool seatId;
      public bool sex;
      public bool skinColor;
      public bool stature;
      public bool theOneCharId;
      public bool vipAvatarList;
      public bool vipRight;
    }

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
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              AvatarInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              ModelId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              PlayerBaseInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              PrepareStatus = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Byte)
              Relation = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I32)
              SeatId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              SkinColor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.Byte)
              Stature = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.I64)
              TheOneCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.List)
            {
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              VipAvatarList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.Struct)
            {
              VipRight _s1 = new VipRight();
              _s1.Read(iprot);
              VipRight = _s1;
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
      oprot.WriteStructBegin(new TStruct("RoomMemberInfo"));
      if (AvatarInfos != null && __isset.avatarInfos)
      {
        oprot.WriteFieldBegin(new TField("avatarInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, AvatarInfos.Count));
        foreach (AvatarInfo _e1 in AvatarInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 2));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 3));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.modelId)
      {
        oprot.WriteFieldBegin(new TField("modelId", TType.I16, 4));
        oprot.WriteI16(ModelId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 5));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (PlayerBaseInfo != null && __isset.playerBaseInfo)
      {
        oprot.WriteFieldBegin(new TField("playerBaseInfo", TType.Struct, 6));
        PlayerBaseInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.prepareStatus)
      {
        oprot.WriteFieldBegin(new TField("prepareStatus", TType.Byte, 7));
        oprot.WriteByte(PrepareStatus);
        oprot.WriteFieldEnd();
      }
      if (__isset.relation)
      {
        oprot.WriteFieldBegin(new TField("relation", TType.Byte, 8));
        oprot.WriteByte(Relation);
        oprot.WriteFieldEnd();
      }
      if (__isset.seatId)
      {
        oprot.WriteFieldBegin(new TField("seatId", TType.I32, 9));
        oprot.WriteI32(SeatId);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 10));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.skinColor)
      {
        oprot.WriteFieldBegin(new TField("skinColor", TType.I32, 11));
        oprot.WriteI32(SkinColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.stature)
      {
        oprot.WriteFieldBegin(new TField("stature", TType.Byte, 12));
        oprot.WriteByte(Stature);
        oprot.WriteFieldEnd();
      }
      if (__isset.theOneCharId)
      {
        oprot.WriteFieldBegin(new TField("theOneCharId", TType.I64, 13));
        oprot.WriteI64(TheOneCharId);
        oprot.WriteFieldEnd();
      }
      if (VipAvatarList != null && __isset.vipAvatarList)
      {
        oprot.WriteFieldBegin(new TField("vipAvatarList", TType.List, 14));
        oprot.WriteListBegin(new TList(TType.Struct, VipAvatarList.Count));
        foreach (AvatarInfo _e1 in VipAvatarList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (VipRight != null && __isset.vipRight)
      {
        oprot.WriteFieldBegin(new TField("vipRight", TType.Struct, 15));
        VipRight.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("RoomMemberInfo(");
      sb.Append("AvatarInfos: ");
      sb.Append(AvatarInfos);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",ModelId: ");
      sb.Append(ModelId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",PlayerBaseInfo: ");
      sb.Append(PlayerBaseInfo == null ? "<null>" : PlayerBaseInfo.ToString());
      sb.Append(",PrepareStatus: ");
      sb.Append(PrepareStatus);
      sb.Append(",Relation: ");
      sb.Append(Relation);
      sb.Append(",SeatId: ");
      sb.Append(SeatId);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",SkinColor: ");
      sb.Append(SkinColor);
      sb.Append(",Stature: ");
      sb.Append(Stature);
      sb.Append(",TheOneCharId: ");
      sb.Append(TheOneCharId);
      sb.Append(",VipAvatarList: ");
      sb.Append(VipAvatarList);
      sb.Append(",VipRight: ");
      sb.Append(VipRight == null ? "<null>" : VipRight.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class SimpleMallItem : TBase
  {
    private int _count;
    private byte _currencyType;
    private int _itemId;
    private int _price;
    private byte _validTimeType;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public byte CurrencyType
    {
      get { return _currencyType; }
      set { __isset.currencyType = true; _currencyType = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public int Price
    {
      get { return _price; }
      set { __isset.price = true; _price = value; }
    }

    public byte ValidTimeType
    {
      get { return _validTimeType; }
      set { __isset.validTimeType = true; _validTimeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool currencyType;
      public bool itemId;
      public bool price;
      public bool validTimeType;
    }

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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              CurrencyType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Price = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              ValidTimeType = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("SimpleMallItem"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.currencyType)
      {
        oprot.WriteFieldBegin(new TField("currencyType", TType.Byte, 2));
        oprot.WriteByte(CurrencyType);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 3));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.price)
      {
        oprot.WriteFieldBegin(new TField("price", TType.I32, 4));
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTimeType)
      {
        oprot.WriteFieldBegin(new TField("validTimeType", TType.Byte, 5));
        oprot.WriteByte(ValidTimeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SimpleMallItem(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",CurrencyType: ");
      sb.Append(CurrencyType);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Price: ");
      sb.Append(Price);
      sb.Append(",ValidTimeType: ");
      sb.Append(ValidTimeType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class SlotDrawResult : TBase
  {
    private int _position;

    public int Position
    {
      get { return _position; }
      set { __isset.position = true; _position = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool position;
    }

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
              Position = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SlotDrawResult"));
      if (__isset.position)
      {
        oprot.WriteFieldBegin(new TField("position", TType.I32, 1));
        oprot.WriteI32(Position);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SlotDrawResult(");
      sb.Append("Position: ");
      sb.Append(Position);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class SpecialDay : TBase
  {
    private int _dayName;
    private int _time;

    public int DayName
    {
      get { return _dayName; }
      set { __isset.dayName = true; _dayName = value; }
    }

    public int Time
    {
      get { return _time; }
      set { __isset.time = true; _time = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dayName;
      public bool time;
    }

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
              DayName = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Time = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SpecialDay"));
      if (__isset.dayName)
      {
        oprot.WriteFieldBegin(new TField("dayName", TType.I32, 1));
        oprot.WriteI32(DayName);
        oprot.WriteFieldEnd();
      }
      if (__isset.time)
      {
        oprot.WriteFieldBegin(new TField("time", TType.I32, 2));
        oprot.WriteI32(Time);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SpecialDay(");
      sb.Append("DayName: ");
      sb.Append(DayName);
      sb.Append(",Time: ");
      sb.Append(Time);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class TeamInfo : TBase
  {
    private List<long> _charIds;
    private byte _teamId;

    public List<long> CharIds
    {
      get { return _charIds; }
      set { __isset.charIds = true; _charIds = value; }
    }

    public byte TeamId
    {
      get { return _teamId; }
      set { __isset.teamId = true; _teamId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charIds;
      public bool teamId;
    }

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
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              CharIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              TeamId = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("TeamInfo"));
      if (CharIds != null && __isset.charIds)
      {
        oprot.WriteFieldBegin(new TField("charIds", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I64, CharIds.Count));
        foreach (long _e1 in CharIds)
        {
          oprot.WriteI64(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.teamId)
      {
        oprot.WriteFieldBegin(new TField("teamId", TType.Byte, 2));
        oprot.WriteByte(TeamId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("TeamInfo(");
      sb.Append("CharIds: ");
      sb.Append(CharIds);
      sb.Append(",TeamId: ");
      sb.Append(TeamId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class TraditionalInput : TBase
  {
    private bool _isMiss;
    private byte _result;

    public bool IsMiss
    {
      get { return _isMiss; }
      set { __isset.isMiss = true; _isMiss = value; }
    }

    public byte Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool isMiss;
      public bool result;
    }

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
            if (field.Type == TType.Bool)
              IsMiss = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Result = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("TraditionalInput"));
      if (__isset.isMiss)
      {
        oprot.WriteFieldBegin(new TField("isMiss", TType.Bool, 1));
        oprot.WriteBool(IsMiss);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Byte, 2));
        oprot.WriteByte(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("TraditionalInput(");
      sb.Append("IsMiss: ");
      sb.Append(IsMiss);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class TransactionInfo : TBase
  {
    private int _accountID;
    private string _identifier;
    private string _info;
    private string _lineName;
    private int _quantity;
    private string _serverName;
    private int _status;
    private string _time;
    private string _token;
    private string _transactionIdentfier;

    public int AccountID
    {
      get { return _accountID; }
      set { __isset.accountID = true; _accountID = value; }
    }

    public string Identifier
    {
      get { return _identifier; }
      set { __isset.identifier = true; _identifier = value; }
    }

    public string Info
    {
      get { return _info; }
      set { __isset.info = true; _info = value; }
    }

    public string LineName
    {
      get { return _lineName; }
      set { __isset.lineName = true; _lineName = value; }
    }

    public int Quantity
    {
      get { return _quantity; }
      set { __isset.quantity = true; _quantity = value; }
    }

    public string ServerName
    {
      get { return _serverName; }
      set { __isset.serverName = true; _serverName = value; }
    }

    public int Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public string Time
    {
      get { return _time; }
      set { __isset.time = true; _time = value; }
    }

    public string Token
    {
      get { return _token; }
      set { __isset.token = true; _token = value; }
    }

    public string TransactionIdentfier
    {
      get { return _transactionIdentfier; }
      set { __isset.transactionIdentfier = true; _transactionIdentfier = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool accountID;
      public bool identifier;
      public bool info;
      public bool lineName;
      public bool quantity;
      public bool serverName;
      public bool status;
      public bool time;
      public bool token;
      public bool transactionIdentfier;
    }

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
              AccountID = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Identifier = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Info = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              LineName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              Quantity = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              ServerName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Status = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.String)
              Time = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.String)
              Token = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.String)
              TransactionIdentfier = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("TransactionInfo"));
      if (__isset.accountID)
      {
        oprot.WriteFieldBegin(new TField("accountID", TType.I32, 1));
        oprot.WriteI32(AccountID);
        oprot.WriteFieldEnd();
      }
      if (Identifier != null && __isset.identifier)
      {
        oprot.WriteFieldBegin(new TField("identifier", TType.String, 2));
        oprot.WriteString(Identifier);
        oprot.WriteFieldEnd();
      }
      if (Info != null && __isset.info)
      {
        oprot.WriteFieldBegin(new TField("info", TType.String, 3));
        oprot.WriteString(Info);
        oprot.WriteFieldEnd();
      }
      if (LineName != null && __isset.lineName)
      {
        oprot.WriteFieldBegin(new TField("lineName", TType.String, 4));
        oprot.WriteString(LineName);
        oprot.WriteFieldEnd();
      }
      if (__isset.quantity)
      {
        oprot.WriteFieldBegin(new TField("quantity", TType.I32, 5));
        oprot.WriteI32(Quantity);
        oprot.WriteFieldEnd();
      }
      if (ServerName != null && __isset.serverName)
      {
        oprot.WriteFieldBegin(new TField("serverName", TType.String, 6));
        oprot.WriteString(ServerName);
        oprot.WriteFieldEnd();
      }
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.I32, 7));
        oprot.WriteI32(Status);
        oprot.WriteFieldEnd();
      }
      if (Time != null && __isset.time)
      {
        oprot.WriteFieldBegin(new TField("time", TType.String, 8));
        oprot.WriteString(Time);
        oprot.WriteFieldEnd();
      }
      if (Token != null && __isset.token)
      {
        oprot.WriteFieldBegin(new TField("token", TType.String, 9));
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (TransactionIdentfier != null && __isset.transactionIdentfier)
      {
        oprot.WriteFieldBegin(new TField("transactionIdentfier", TType.String, 10));
        oprot.WriteString(TransactionIdentfier);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("TransactionInfo(");
      sb.Append("AccountID: ");
      sb.Append(AccountID);
      sb.Append(",Identifier: ");
      sb.Append(Identifier);
      sb.Append(",Info: ");
      sb.Append(Info);
      sb.Append(",LineName: ");
      sb.Append(LineName);
      sb.Append(",Quantity: ");
      sb.Append(Quantity);
      sb.Append(",ServerName: ");
      sb.Append(ServerName);
      sb.Append(",Status: ");
      sb.Append(Status);
      sb.Append(",Time: ");
      sb.Append(Time);
      sb.Append(",Token: ");
      sb.Append(Token);
      sb.Append(",TransactionIdentfier: ");
      sb.Append(TransactionIdentfier);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class URLInfo : TBase
  {
    private byte _id;
    private string _title;
    private string _url;

    public byte Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public string Url
    {
      get { return _url; }
      set { __isset.url = true; _url = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool title;
      public bool url;
    }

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
            if (field.Type == TType.Byte)
              Id = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Title = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Url = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("URLInfo"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.Byte, 1));
        oprot.WriteByte(Id);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 2));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (Url != null && __isset.url)
      {
        oprot.WriteFieldBegin(new TField("url", TType.String, 3));
        oprot.WriteString(Url);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("URLInfo(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(",Url: ");
      sb.Append(Url);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class UseItemCondition : TBase
  {
    private int _conditionValue;
    private int _currentValue;
    private int _msgId;

    public int ConditionValue
    {
      get { return _conditionValue; }
      set { __isset.conditionValue = true; _conditionValue = value; }
    }

    public int CurrentValue
    {
      get { return _currentValue; }
      set { __isset.currentValue = true; _currentValue = value; }
    }

    public int MsgId
    {
      get { return _msgId; }
      set { __isset.msgId = true; _msgId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool conditionValue;
      public bool currentValue;
      public bool msgId;
    }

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
              ConditionValue = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              CurrentValue = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              MsgId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("UseItemCondition"));
      if (__isset.conditionValue)
      {
        oprot.WriteFieldBegin(new TField("conditionValue", TType.I32, 1));
        oprot.WriteI32(ConditionValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentValue)
      {
        oprot.WriteFieldBegin(new TField("currentValue", TType.I32, 2));
        oprot.WriteI32(CurrentValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.msgId)
      {
        oprot.WriteFieldBegin(new TField("msgId", TType.I32, 3));
        oprot.WriteI32(MsgId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("UseItemCondition(");
      sb.Append("ConditionValue: ");
      sb.Append(ConditionValue);
      sb.Append(",CurrentValue: ");
      sb.Append(CurrentValue);
      sb.Append(",MsgId: ");
      sb.Append(MsgId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class VIPPrice : TBase
  {
    private int _itemId;
    private int _month;
    private int _price;

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public int Month
    {
      get { return _month; }
      set { __isset.month = true; _month = value; }
    }

    public int Price
    {
      get { return _price; }
      set { __isset.price = true; _price = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemId;
      public bool month;
      public bool price;
    }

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
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Month = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Price = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("VIPPrice"));
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 1));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.month)
      {
        oprot.WriteFieldBegin(new TField("month", TType.I32, 2));
        oprot.WriteI32(Month);
        oprot.WriteFieldEnd();
      }
      if (__isset.price)
      {
        oprot.WriteFieldBegin(new TField("price", TType.I32, 3));
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("VIPPrice(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Month: ");
      sb.Append(Month);
      sb.Append(",Price: ");
      sb.Append(Price);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class VipRight : TBase
  {
    private int _activeBuyDiamondRebate;
    private int _activeShoppingRebate;
    private Dictionary<byte, List<int>> _decalIdMap;
    private int _photoMax;
    private int _shoppingRebate;
    private int _songRebate;
    private int _vipFunc;
    private int _watchSize;

    public int ActiveBuyDiamondRebate
    {
      get { return _activeBuyDiamondRebate; }
      set { __isset.activeBuyDiamondRebate = true; _activeBuyDiamondRebate = value; }
    }

    public int ActiveShoppingRebate
    {
      get { return _activeShoppingRebate; }
      set { __isset.activeShoppingRebate = true; _activeShoppingRebate = value; }
    }

    public Dictionary<byte, List<int>> DecalIdMap
    {
      get { return _decalIdMap; }
      set { __isset.decalIdMap = true; _decalIdMap = value; }
    }

    public int PhotoMax
    {
      get { return _photoMax; }
      set { __isset.photoMax = true; _photoMax = value; }
    }

    public int ShoppingRebate
    {
      get { return _shoppingRebate; }
      set { __isset.shoppingRebate = true; _shoppingRebate = value; }
    }

    public int SongRebate
    {
      get { return _songRebate; }
      set { __isset.songRebate = true; _songRebate = value; }
    }

    public int VipFunc
    {
      get { return _vipFunc; }
      set { __isset.vipFunc = true; _vipFunc = value; }
    }

    public int WatchSize
    {
      get { return _watchSize; }
      set { __isset.watchSize = true; _watchSize = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activeBuyDiamondRebate;
      public bool activeShoppingRebate;
      public bool decalIdMap;
      public bool photoMax;
      public bool shoppingRebate;
      public bool songRebate;
      public bool vipFunc;
      public bool watchSize;
    }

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
              ActiveBuyDiamondRebate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ActiveShoppingRebate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Map)
            {
              Dictionary<byte, List<int>> _c1 = new Dictionary<byte, List<int>>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                List<int> _v5;
                _k4 = iprot.ReadByte();
                List<int> _c6 = new List<int>();
                TList _h7 = iprot.ReadListBegin();
                for (int _i8 = 0; _i8 < _h7.Count; ++_i8)
                {
                  _c6.Add(iprot.ReadI32());
                }
                iprot.ReadListEnd();
                _v5 = _c6;
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              DecalIdMap = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              PhotoMax = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              ShoppingRebate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              SongRebate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              VipFunc = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              WatchSize = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("VipRight"));
      if (__isset.activeBuyDiamondRebate)
      {
        oprot.WriteFieldBegin(new TField("activeBuyDiamondRebate", TType.I32, 1));
        oprot.WriteI32(ActiveBuyDiamondRebate);
        oprot.WriteFieldEnd();
      }
      if (__isset.activeShoppingRebate)
      {
        oprot.WriteFieldBegin(new TField("activeShoppingRebate", TType.I32, 2));
        oprot.WriteI32(ActiveShoppingRebate);
        oprot.WriteFieldEnd();
      }
      if (DecalIdMap != null && __isset.decalIdMap)
      {
        oprot.WriteFieldBegin(new TField("decalIdMap", TType.Map, 3));
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.List, DecalIdMap.Count));
        foreach (byte _e1 in DecalIdMap.Keys)
        {
          oprot.WriteByte(_e1);
          oprot.WriteListBegin(new TList(TType.I32, DecalIdMap[_e1].Count));
          foreach (int _e2 in DecalIdMap[_e1])
          {
            oprot.WriteI32(_e2);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.photoMax)
      {
        oprot.WriteFieldBegin(new TField("photoMax", TType.I32, 4));
        oprot.WriteI32(PhotoMax);
        oprot.WriteFieldEnd();
      }
      if (__isset.shoppingRebate)
      {
        oprot.WriteFieldBegin(new TField("shoppingRebate", TType.I32, 5));
        oprot.WriteI32(ShoppingRebate);
        oprot.WriteFieldEnd();
      }
      if (__isset.songRebate)
      {
        oprot.WriteFieldBegin(new TField("songRebate", TType.I32, 6));
        oprot.WriteI32(SongRebate);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipFunc)
      {
        oprot.WriteFieldBegin(new TField("vipFunc", TType.I32, 7));
        oprot.WriteI32(VipFunc);
        oprot.WriteFieldEnd();
      }
      if (__isset.watchSize)
      {
        oprot.WriteFieldBegin(new TField("watchSize", TType.I32, 8));
        oprot.WriteI32(WatchSize);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("VipRight(");
      sb.Append("ActiveBuyDiamondRebate: ");
      sb.Append(ActiveBuyDiamondRebate);
      sb.Append(",ActiveShoppingRebate: ");
      sb.Append(ActiveShoppingRebate);
      sb.Append(",DecalIdMap: ");
      sb.Append(DecalIdMap);
      sb.Append(",PhotoMax: ");
      sb.Append(PhotoMax);
      sb.Append(",ShoppingRebate: ");
      sb.Append(ShoppingRebate);
      sb.Append(",SongRebate: ");
      sb.Append(SongRebate);
      sb.Append(",VipFunc: ");
      sb.Append(VipFunc);
      sb.Append(",WatchSize: ");
      sb.Append(WatchSize);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class VipSignAward : TBase
  {
    private int _endLevel;
    private int _femaleAwardItemAmount;
    private int _femaleAwardItemId;
    private int _femaleAwardType;
    private int _maleAwardItemAmount;
    private int _maleAwardItemId;
    private int _maleAwardType;
    private long _startLevel;

    public int EndLevel
    {
      get { return _endLevel; }
      set { __isset.endLevel = true; _endLevel = value; }
    }

    public int FemaleAwardItemAmount
    {
      get { return _femaleAwardItemAmount; }
      set { __isset.femaleAwardItemAmount = true; _femaleAwardItemAmount = value; }
    }

    public int FemaleAwardItemId
    {
      get { return _femaleAwardItemId; }
      set { __isset.femaleAwardItemId = true; _femaleAwardItemId = value; }
    }

    public int FemaleAwardType
    {
      get { return _femaleAwardType; }
      set { __isset.femaleAwardType = true; _femaleAwardType = value; }
    }

    public int MaleAwardItemAmount
    {
      get { return _maleAwardItemAmount; }
      set { __isset.maleAwardItemAmount = true; _maleAwardItemAmount = value; }
    }

    public int MaleAwardItemId
    {
      get { return _maleAwardItemId; }
      set { __isset.maleAwardItemId = true; _maleAwardItemId = value; }
    }

    public int MaleAwardType
    {
      get { return _maleAwardType; }
      set { __isset.maleAwardType = true; _maleAwardType = value; }
    }

    public long StartLevel
    {
      get { return _startLevel; }
      set { __isset.startLevel = true; _startLevel = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool endLevel;
      public bool femaleAwardItemAmount;
      public bool femaleAwardItemId;
      public bool femaleAwardType;
      public bool maleAwardItemAmount;
      public bool maleAwardItemId;
      public bool maleAwardType;
      public bool startLevel;
    }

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
              EndLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              FemaleAwardItemAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              FemaleAwardItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              FemaleAwardType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              MaleAwardItemAmount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              MaleAwardItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              MaleAwardType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I64)
              StartLevel = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("VipSignAward"));
      if (__isset.endLevel)
      {
        oprot.WriteFieldBegin(new TField("endLevel", TType.I32, 1));
        oprot.WriteI32(EndLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardItemAmount)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardItemAmount", TType.I32, 2));
        oprot.WriteI32(FemaleAwardItemAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardItemId)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardItemId", TType.I32, 3));
        oprot.WriteI32(FemaleAwardItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleAwardType)
      {
        oprot.WriteFieldBegin(new TField("femaleAwardType", TType.I32, 4));
        oprot.WriteI32(FemaleAwardType);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardItemAmount)
      {
        oprot.WriteFieldBegin(new TField("maleAwardItemAmount", TType.I32, 5));
        oprot.WriteI32(MaleAwardItemAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardItemId)
      {
        oprot.WriteFieldBegin(new TField("maleAwardItemId", TType.I32, 6));
        oprot.WriteI32(MaleAwardItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleAwardType)
      {
        oprot.WriteFieldBegin(new TField("maleAwardType", TType.I32, 7));
        oprot.WriteI32(MaleAwardType);
        oprot.WriteFieldEnd();
      }
      if (__isset.startLevel)
      {
        oprot.WriteFieldBegin(new TField("startLevel", TType.I64, 8));
        oprot.WriteI64(StartLevel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("VipSignAward(");
      sb.Append("EndLevel: ");
      sb.Append(EndLevel);
      sb.Append(",FemaleAwardItemAmount: ");
      sb.Append(FemaleAwardItemAmount);
      sb.Append(",FemaleAwardItemId: ");
      sb.Append(FemaleAwardItemId);
      sb.Append(",FemaleAwardType: ");
      sb.Append(FemaleAwardType);
      sb.Append(",MaleAwardItemAmount: ");
      sb.Append(MaleAwardItemAmount);
      sb.Append(",MaleAwardItemId: ");
      sb.Append(MaleAwardItemId);
      sb.Append(",MaleAwardType: ");
      sb.Append(MaleAwardType);
      sb.Append(",StartLevel: ");
      sb.Append(StartLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class Wish : TBase
  {
    private int _createTime;
    private bool _isOver;
    private List<SimpleMallItem> _items;
    private long _overCharId;
    private string _overCharName;
    private string _overHeadIconId;
    private byte _overSex;
    private int _overTime;
    private long _wishId;

    public int CreateTime
    {
      get { return _createTime; }
      set { __isset.createTime = true; _createTime = value; }
    }

    public bool isOver
    {
      get { return _isOver; }
      set { __isset.isOver = true; _isOver = value; }
    }

    public List<SimpleMallItem> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public long OverCharId
    {
      get { return _overCharId; }
      set { __isset.overCharId = true; _overCharId = value; }
    }

    public string OverCharName
    {
      get { return _overCharName; }
      set { __isset.overCharName = true; _overCharName = value; }
    }

    public string OverHeadIconId
    {
      get { return _overHeadIconId; }
      set { __isset.overHeadIconId = true; _overHeadIconId = value; }
    }

    public byte OverSex
    {
      get { return _overSex; }
      set { __isset.overSex = true; _overSex = value; }
    }

    public int OverTime
    {
      get { return _overTime; }
      set { __isset.overTime = true; _overTime = value; }
    }

    public long WishId
    {
      get { return _wishId; }
      set { __isset.wishId = true; _wishId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool createTime;
      public bool isOver;
      public bool items;
      public bool overCharId;
      public bool overCharName;
      public bool overHeadIconId;
      public bool overSex;
      public bool overTime;
      public bool wishId;
    }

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
              CreateTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Bool)
              isOver = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<SimpleMallItem> _c1 = new List<SimpleMallItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                SimpleMallItem _s4 = new SimpleMallItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Items = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              OverCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              OverCharName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              OverHeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              OverSex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              OverTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I64)
              WishId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("Wish"));
      if (__isset.createTime)
      {
        oprot.WriteFieldBegin(new TField("createTime", TType.I32, 1));
        oprot.WriteI32(CreateTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.isOver)
      {
        oprot.WriteFieldBegin(new TField("isOver", TType.Bool, 2));
        oprot.WriteBool(isOver);
        oprot.WriteFieldEnd();
      }
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (SimpleMallItem _e1 in Items)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.overCharId)
      {
        oprot.WriteFieldBegin(new TField("overCharId", TType.I64, 4));
        oprot.WriteI64(OverCharId);
        oprot.WriteFieldEnd();
      }
      if (OverCharName != null && __isset.overCharName)
      {
        oprot.WriteFieldBegin(new TField("overCharName", TType.String, 5));
        oprot.WriteString(OverCharName);
        oprot.WriteFieldEnd();
      }
      if (OverHeadIconId != null && __isset.overHeadIconId)
      {
        oprot.WriteFieldBegin(new TField("overHeadIconId", TType.String, 6));
        oprot.WriteString(OverHeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.overSex)
      {
        oprot.WriteFieldBegin(new TField("overSex", TType.Byte, 7));
        oprot.WriteByte(OverSex);
        oprot.WriteFieldEnd();
      }
      if (__isset.overTime)
      {
        oprot.WriteFieldBegin(new TField("overTime", TType.I32, 8));
        oprot.WriteI32(OverTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.wishId)
      {
        oprot.WriteFieldBegin(new TField("wishId", TType.I64, 9));
        oprot.WriteI64(WishId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("Wish(");
      sb.Append("CreateTime: ");
      sb.Append(CreateTime);
      sb.Append(",isOver: ");
      sb.Append(isOver);
      sb.Append(",Items: ");
      sb.Append(Items);
      sb.Append(",OverCharId: ");
      sb.Append(OverCharId);
      sb.Append(",OverCharName: ");
      sb.Append(OverCharName);
      sb.Append(",OverHeadIconId: ");
      sb.Append(OverHeadIconId);
      sb.Append(",OverSex: ");
      sb.Append(OverSex);
      sb.Append(",OverTime: ");
      sb.Append(OverTime);
      sb.Append(",WishId: ");
      sb.Append(WishId);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
