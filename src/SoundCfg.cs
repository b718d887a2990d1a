/*
 * Base config: the sound ids of the dance scene.
 */
using Thrift.Protocol;

[System.Serializable]
public class SoundCfg : TBase
{
    /// <summary>
    /// Backing fields start at 0 and change only through the properties, which keeps each value and
    /// its __isset flag in step. Assigning a field directly would leave its flag false, and Write
    /// would then leave that value out.
    /// </summary>
    private int _showNow;
    private int _countdown;
    private int _noxEffect;
    private int _actionShow;
    private int _acclaim;
    private int _musicInfo;
    private int _gamePlayBestSound;
    private int _gameEndBGM;
    private int _gamePlayCurtaincallSound;
    private int _goSound;
    private int _showTime;
    private int _allComboSound;

    /// <summary>
    /// Public, so callers can read or clear the flags. A flag set back to false makes Write leave
    /// that field out, even though the property still holds its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Every property setter follows this pattern: it raises the matching flag before storing.
    /// Assigning 0 therefore counts as set and is written, while a value never assigned stays 0 and
    /// is left out of the output.
    /// </summary>
    public int ShowNow
    {
        get { return _showNow; }
        set
        {
            __isset.showNow = true;
            _showNow = value;
        }
    }

    public int Countdown
    {
        get { return _countdown; }
        set
        {
            __isset.countdown = true;
            _countdown = value;
        }
    }

    public int NoxEffect
    {
        get { return _noxEffect; }
        set
        {
            __isset.noxEffect = true;
            _noxEffect = value;
        }
    }

    public int ActionShow
    {
        get { return _actionShow; }
        set
        {
            __isset.actionShow = true;
            _actionShow = value;
        }
    }

    public int Acclaim
    {
        get { return _acclaim; }
        set
        {
            __isset.acclaim = true;
            _acclaim = value;
        }
    }

    public int MusicInfo
    {
        get { return _musicInfo; }
        set
        {
            __isset.musicInfo = true;
            _musicInfo = value;
        }
    }

    public int GamePlayBestSound
    {
        get { return _gamePlayBestSound; }
        set
        {
            __isset.gamePlayBestSound = true;
            _gamePlayBestSound = value;
        }
    }

    public int GameEndBGM
    {
        get { return _gameEndBGM; }
        set
        {
            __isset.gameEndBGM = true;
            _gameEndBGM = value;
        }
    }

    public int GamePlayCurtaincallSound
    {
        get { return _gamePlayCurtaincallSound; }
        set
        {
            __isset.gamePlayCurtaincallSound = true;
            _gamePlayCurtaincallSound = value;
        }
    }

    public int GoSound
    {
        get { return _goSound; }
        set
        {
            __isset.goSound = true;
            _goSound = value;
        }
    }

    public int ShowTime
    {
        get { return _showTime; }
        set
        {
            __isset.showTime = true;
            _showTime = value;
        }
    }

    public int AllComboSound
    {
        get { return _allComboSound; }
        set
        {
            __isset.allComboSound = true;
            _allComboSound = value;
        }
    }

    /// <summary>
    /// One flag for each property, named as the property in lower camel case. All flags start false
    /// in a new SoundCfg, so writing a fresh object gives an empty struct with only the stop
    /// marker.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
        public bool showNow;
        public bool countdown;
        public bool noxEffect;
        public bool actionShow;
        public bool acclaim;
        public bool musicInfo;
        public bool gamePlayBestSound;
        public bool gameEndBGM;
        public bool gamePlayCurtaincallSound;
        public bool goSound;
        public bool showTime;
        public bool allComboSound;
    }

    /// <summary>
    /// Fills the object from a Thrift struct, field by field, until the stop marker. Values go
    /// through the properties, so every field found also gets its flag set. Fields absent from the
    /// input keep their earlier values and flags, so reading into a reused object mixes old and new
    /// data.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // Each field header gives the id and the wire type; the value itself is read only
            // inside the matching case.
            TField field = iprot.ReadFieldBegin();
            // The stop marker, which Write emits through WriteFieldStop, is the only way out of
            // this loop.
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                // A value is taken only when its wire type is I32. A known id with any other type
                // is skipped whole rather than failing, and the property keeps its earlier value
                // and flag. Ids 2 to 12 follow the same rule.
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ShowNow = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Countdown = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        NoxEffect = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        ActionShow = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        Acclaim = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        MusicInfo = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        GamePlayBestSound = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        GameEndBGM = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 9:
                    if (field.Type == TType.I32)
                    {
                        GamePlayCurtaincallSound = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Id 10 feeds GoSound. Read and Write must keep every id paired with the same
                // property, or stored data loads into the wrong property.
                case 10:
                    if (field.Type == TType.I32)
                    {
                        GoSound = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 11:
                    if (field.Type == TType.I32)
                    {
                        ShowTime = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 12:
                    if (field.Type == TType.I32)
                    {
                        AllComboSound = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Ids outside 1 to 12 are skipped, so input written with extra fields still loads.
                // If the same id appears twice, the later value wins.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Called for every field, whether read or skipped, so each ReadFieldBegin is paired
            // with its end call.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits only the fields whose flag is set, in id order, then the stop marker. Values are
    /// written as they stand, with no range check.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("SoundCfg"));
        // One TField is reused for every field, so each block sets Name, Type and ID before
        // WriteFieldBegin. A block that left one out would carry the previous field's value for
        // it.
        TField field = new TField();
        if (__isset.showNow)
        {
            field.Name = "showNow";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ShowNow);
            oprot.WriteFieldEnd();
        }
        if (__isset.countdown)
        {
            field.Name = "countdown";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Countdown);
            oprot.WriteFieldEnd();
        }
        if (__isset.noxEffect)
        {
            field.Name = "noxEffect";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NoxEffect);
            oprot.WriteFieldEnd();
        }
        if (__isset.actionShow)
        {
            field.Name = "actionShow";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActionShow);
            oprot.WriteFieldEnd();
        }
        if (__isset.acclaim)
        {
            field.Name = "acclaim";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Acclaim);
            oprot.WriteFieldEnd();
        }
        if (__isset.musicInfo)
        {
            field.Name = "musicInfo";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MusicInfo);
            oprot.WriteFieldEnd();
        }
        if (__isset.gamePlayBestSound)
        {
            field.Name = "gamePlayBestSound";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GamePlayBestSound);
            oprot.WriteFieldEnd();
        }
        if (__isset.gameEndBGM)
        {
            field.Name = "gameEndBGM";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GameEndBGM);
            oprot.WriteFieldEnd();
        }
        if (__isset.gamePlayCurtaincallSound)
        {
            field.Name = "gamePlayCurtaincallSound";
            field.Type = TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GamePlayCurtaincallSound);
            oprot.WriteFieldEnd();
        }
        // Example: with only GoSound = 5 assigned, the output is field 10 as I32 5 followed by the
        // stop marker, and the other eleven blocks are passed over.
        if (__isset.goSound)
        {
            field.Name = "goSound";
            field.Type = TType.I32;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GoSound);
            oprot.WriteFieldEnd();
        }
        if (__isset.showTime)
        {
            field.Name = "showTime";
            field.Type = TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ShowTime);
            oprot.WriteFieldEnd();
        }
        if (__isset.allComboSound)
        {
            field.Name = "allComboSound";
            field.Type = TType.I32;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(AllComboSound);
            oprot.WriteFieldEnd();
        }
        // Without this marker, a reader such as Read above would go on reading field headers past
        // the end of the struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether or not its flag is set. A value never assigned shows as 0 and
    /// can't be told apart from an explicit 0; only __isset tells them apart.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("SoundCfg(");
        sb.Append("ShowNow: ");
        sb.Append(ShowNow);
        sb.Append(",Countdown: ");
        sb.Append(Countdown);
        sb.Append(",NoxEffect: ");
        sb.Append(NoxEffect);
        sb.Append(",ActionShow: ");
        sb.Append(ActionShow);
        sb.Append(",Acclaim: ");
        sb.Append(Acclaim);
        sb.Append(",MusicInfo: ");
        sb.Append(MusicInfo);
        sb.Append(",GamePlayBestSound: ");
        sb.Append(GamePlayBestSound);
        sb.Append(",GameEndBGM: ");
        sb.Append(GameEndBGM);
        sb.Append(",GamePlayCurtaincallSound: ");
        sb.Append(GamePlayCurtaincallSound);
        sb.Append(",GoSound: ");
        sb.Append(GoSound);
        sb.Append(",ShowTime: ");
        sb.Append(ShowTime);
        sb.Append(",AllComboSound: ");
        sb.Append(AllComboSound);
        sb.Append(")");
        return sb.ToString();
    }
}
