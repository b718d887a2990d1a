/*
 * Holds a flat record of 44 integer and double settings and moves it to and from the Thrift wire
 * format. Each property setter stores its value and raises the matching flag in the nested Isset
 * struct, and those flags are the state Read and Write share. Read walks the incoming fields until
 * a Stop marker, routes each one by its numeric ID through the setters, and skips anything whose
 * ID or wire type it does not expect. Write emits only the flagged fields, in ID order from 1 to
 * 44, then a Stop marker. ToString prints every value whether flagged or not.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Marked Serializable, as is the nested Isset struct it holds in a public field; .NET
/// serialization of this class needs every field type it holds to be serializable, so the two
/// attributes go together.
/// </summary>
[Serializable]
public class TutorialConfig : TBase
{
    /// <summary>
    /// Backing fields for the 44 properties below, declared in the same order as their Thrift field
    /// IDs 1 to 44. Like any int or double field they start at zero, so a value that was never read
    /// or set looks the same as a real zero except through __isset. Assigning these fields directly
    /// bypasses the flag, so Write would then leave the value out.
    /// </summary>
    private int _nDynIndex;
    private int _nTrdIndex;
    /// <summary>
    /// Doubles for IDs 3 to 11.
    /// </summary>
    private double _fTrdBeatTime;
    private double _fTrdGoodTime;
    private double _fTrdPerfectTime;
    private double _fNextLater;
    private double _fDynFlyDurationTime;
    private double _fDynBtnActiveScaleTime;
    private double _fDynBtnActiveCenterTime;
    private double _fDynHoldPerBeatTime;
    private double _fDynSeriesTime;
    /// <summary>
    /// Integers for IDs 12 to 23.
    /// </summary>
    private int _IdleAction_M;
    private int _IdleAction_F;
    private int _DynMusic;
    private int _TrdMusic;
    private int _DynMusicStart;
    private int _DynMusicWin;
    private int _DynMusicLose;
    private int _TrdMusicStart;
    private int _TrdMusicWin;
    private int _TrdMusicLose;
    private int _TutorialStart;
    private int _TutoCamera;
    /// <summary>
    /// Doubles for IDs 24 to 32.
    /// </summary>
    private double _DynFlyingTime;
    private double _DynStopTime;
    private double _DynScaleTime;
    private double _DynBeatTime;
    private double _TrdFrontTime;
    private double _TrdFrontTotalTime;
    private double _TrdJudgeTime;
    private double _TrdJudgeTotalTime;
    private double _TrdJudgeBeatTime;
    /// <summary>
    /// Integers for IDs 33 to 37.
    /// </summary>
    private int _SkipID;
    private int _TrdStartID;
    private int _TrdEndID;
    private int _DynStartID;
    private int _DynEndID;
    /// <summary>
    /// Doubles for IDs 38 to 44.
    /// </summary>
    private double _DynClickStopTime;
    private double _DynClickScaleTime;
    private double _DynSlitherStopTime;
    private double _DynSlitherScaleTime;
    private double _DynHoldStopTime;
    private double _DynHoldScaleTime;
    /// <summary>
    /// Last backing field, paired with ID 44, the highest ID Read recognizes and Write emits.
    /// </summary>
    private double _MusicVolume;

    /// <summary>
    /// One flag per property, all false on construction. A flag goes true when the matching setter
    /// runs, whether from caller code or from Read, and no code here sets one back to false. Write
    /// consults only these flags to decide which fields go on the wire. Because this is a public
    /// mutable struct field, a caller can clear a flag directly to drop that field from the next
    /// Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Every property follows this pattern: the getter returns the backing field, and the setter
    /// raises the matching __isset flag before storing the value. Setting a value equal to the
    /// current one, even 0, still raises the flag, so Write will then emit it.
    /// </summary>
    public int NDynIndex
    {
      get
      {
        return _nDynIndex;
      }
      set
      {
        __isset.nDynIndex = true;
        this._nDynIndex = value;
      }
    }

    /// <summary>
    /// Field ID 2, read and written as a 32-bit integer; Read skips this ID if it arrives with any
    /// other wire type.
    /// </summary>
    public int NTrdIndex
    {
      get
      {
        return _nTrdIndex;
      }
      set
      {
        __isset.nTrdIndex = true;
        this._nTrdIndex = value;
      }
    }

    /// <summary>
    /// Field ID 3 and the first double. Each property's wire type follows its C# type: int travels
    /// as I32 and double as Double.
    /// </summary>
    public double FTrdBeatTime
    {
      get
      {
        return _fTrdBeatTime;
      }
      set
      {
        __isset.fTrdBeatTime = true;
        this._fTrdBeatTime = value;
      }
    }

    public double FTrdGoodTime
    {
      get
      {
        return _fTrdGoodTime;
      }
      set
      {
        __isset.fTrdGoodTime = true;
        this._fTrdGoodTime = value;
      }
    }

    public double FTrdPerfectTime
    {
      get
      {
        return _fTrdPerfectTime;
      }
      set
      {
        __isset.fTrdPerfectTime = true;
        this._fTrdPerfectTime = value;
      }
    }

    public double FNextLater
    {
      get
      {
        return _fNextLater;
      }
      set
      {
        __isset.fNextLater = true;
        this._fNextLater = value;
      }
    }

    public double FDynFlyDurationTime
    {
      get
      {
        return _fDynFlyDurationTime;
      }
      set
      {
        __isset.fDynFlyDurationTime = true;
        this._fDynFlyDurationTime = value;
      }
    }

    public double FDynBtnActiveScaleTime
    {
      get
      {
        return _fDynBtnActiveScaleTime;
      }
      set
      {
        __isset.fDynBtnActiveScaleTime = true;
        this._fDynBtnActiveScaleTime = value;
      }
    }

    public double FDynBtnActiveCenterTime
    {
      get
      {
        return _fDynBtnActiveCenterTime;
      }
      set
      {
        __isset.fDynBtnActiveCenterTime = true;
        this._fDynBtnActiveCenterTime = value;
      }
    }

    public double FDynHoldPerBeatTime
    {
      get
      {
        return _fDynHoldPerBeatTime;
      }
      set
      {
        __isset.fDynHoldPerBeatTime = true;
        this._fDynHoldPerBeatTime = value;
      }
    }

    public double FDynSeriesTime
    {
      get
      {
        return _fDynSeriesTime;
      }
      set
      {
        __isset.fDynSeriesTime = true;
        this._fDynSeriesTime = value;
      }
    }

    /// <summary>
    /// From ID 12 on, each Isset flag has exactly the property's name; for IDs 1 to 11 the flag and
    /// wire name start lower-case while the property starts upper-case.
    /// </summary>
    public int IdleAction_M
    {
      get
      {
        return _IdleAction_M;
      }
      set
      {
        __isset.IdleAction_M = true;
        this._IdleAction_M = value;
      }
    }

    public int IdleAction_F
    {
      get
      {
        return _IdleAction_F;
      }
      set
      {
        __isset.IdleAction_F = true;
        this._IdleAction_F = value;
      }
    }

    public int DynMusic
    {
      get
      {
        return _DynMusic;
      }
      set
      {
        __isset.DynMusic = true;
        this._DynMusic = value;
      }
    }

    public int TrdMusic
    {
      get
      {
        return _TrdMusic;
      }
      set
      {
        __isset.TrdMusic = true;
        this._TrdMusic = value;
      }
    }

    public int DynMusicStart
    {
      get
      {
        return _DynMusicStart;
      }
      set
      {
        __isset.DynMusicStart = true;
        this._DynMusicStart = value;
      }
    }

    public int DynMusicWin
    {
      get
      {
        return _DynMusicWin;
      }
      set
      {
        __isset.DynMusicWin = true;
        this._DynMusicWin = value;
      }
    }

    public int DynMusicLose
    {
      get
      {
        return _DynMusicLose;
      }
      set
      {
        __isset.DynMusicLose = true;
        this._DynMusicLose = value;
      }
    }

    public int TrdMusicStart
    {
      get
      {
        return _TrdMusicStart;
      }
      set
      {
        __isset.TrdMusicStart = true;
        this._TrdMusicStart = value;
      }
    }

    public int TrdMusicWin
    {
      get
      {
        return _TrdMusicWin;
      }
      set
      {
        __isset.TrdMusicWin = true;
        this._TrdMusicWin = value;
      }
    }

    public int TrdMusicLose
    {
      get
      {
        return _TrdMusicLose;
      }
      set
      {
        __isset.TrdMusicLose = true;
        this._TrdMusicLose = value;
      }
    }

    public int TutorialStart
    {
      get
      {
        return _TutorialStart;
      }
      set
      {
        __isset.TutorialStart = true;
        this._TutorialStart = value;
      }
    }

    public int TutoCamera
    {
      get
      {
        return _TutoCamera;
      }
      set
      {
        __isset.TutoCamera = true;
        this._TutoCamera = value;
      }
    }

    /// <summary>
    /// ID 24 starts a run of nine doubles, IDs 24 to 32, before the integer IDs 33 to 37.
    /// </summary>
    public double DynFlyingTime
    {
      get
      {
        return _DynFlyingTime;
      }
      set
      {
        __isset.DynFlyingTime = true;
        this._DynFlyingTime = value;
      }
    }

    public double DynStopTime
    {
      get
      {
        return _DynStopTime;
      }
      set
      {
        __isset.DynStopTime = true;
        this._DynStopTime = value;
      }
    }

    public double DynScaleTime
    {
      get
      {
        return _DynScaleTime;
      }
      set
      {
        __isset.DynScaleTime = true;
        this._DynScaleTime = value;
      }
    }

    public double DynBeatTime
    {
      get
      {
        return _DynBeatTime;
      }
      set
      {
        __isset.DynBeatTime = true;
        this._DynBeatTime = value;
      }
    }

    public double TrdFrontTime
    {
      get
      {
        return _TrdFrontTime;
      }
      set
      {
        __isset.TrdFrontTime = true;
        this._TrdFrontTime = value;
      }
    }

    public double TrdFrontTotalTime
    {
      get
      {
        return _TrdFrontTotalTime;
      }
      set
      {
        __isset.TrdFrontTotalTime = true;
        this._TrdFrontTotalTime = value;
      }
    }

    public double TrdJudgeTime
    {
      get
      {
        return _TrdJudgeTime;
      }
      set
      {
        __isset.TrdJudgeTime = true;
        this._TrdJudgeTime = value;
      }
    }

    public double TrdJudgeTotalTime
    {
      get
      {
        return _TrdJudgeTotalTime;
      }
      set
      {
        __isset.TrdJudgeTotalTime = true;
        this._TrdJudgeTotalTime = value;
      }
    }

    public double TrdJudgeBeatTime
    {
      get
      {
        return _TrdJudgeBeatTime;
      }
      set
      {
        __isset.TrdJudgeBeatTime = true;
        this._TrdJudgeBeatTime = value;
      }
    }

    /// <summary>
    /// IDs 33 to 37 are the last integer fields; everything after them is a double.
    /// </summary>
    public int SkipID
    {
      get
      {
        return _SkipID;
      }
      set
      {
        __isset.SkipID = true;
        this._SkipID = value;
      }
    }

    public int TrdStartID
    {
      get
      {
        return _TrdStartID;
      }
      set
      {
        __isset.TrdStartID = true;
        this._TrdStartID = value;
      }
    }

    public int TrdEndID
    {
      get
      {
        return _TrdEndID;
      }
      set
      {
        __isset.TrdEndID = true;
        this._TrdEndID = value;
      }
    }

    public int DynStartID
    {
      get
      {
        return _DynStartID;
      }
      set
      {
        __isset.DynStartID = true;
        this._DynStartID = value;
      }
    }

    public int DynEndID
    {
      get
      {
        return _DynEndID;
      }
      set
      {
        __isset.DynEndID = true;
        this._DynEndID = value;
      }
    }

    /// <summary>
    /// IDs 38 to 44 are doubles, ending with MusicVolume.
    /// </summary>
    public double DynClickStopTime
    {
      get
      {
        return _DynClickStopTime;
      }
      set
      {
        __isset.DynClickStopTime = true;
        this._DynClickStopTime = value;
      }
    }

    public double DynClickScaleTime
    {
      get
      {
        return _DynClickScaleTime;
      }
      set
      {
        __isset.DynClickScaleTime = true;
        this._DynClickScaleTime = value;
      }
    }

    public double DynSlitherStopTime
    {
      get
      {
        return _DynSlitherStopTime;
      }
      set
      {
        __isset.DynSlitherStopTime = true;
        this._DynSlitherStopTime = value;
      }
    }

    public double DynSlitherScaleTime
    {
      get
      {
        return _DynSlitherScaleTime;
      }
      set
      {
        __isset.DynSlitherScaleTime = true;
        this._DynSlitherScaleTime = value;
      }
    }

    public double DynHoldStopTime
    {
      get
      {
        return _DynHoldStopTime;
      }
      set
      {
        __isset.DynHoldStopTime = true;
        this._DynHoldStopTime = value;
      }
    }

    public double DynHoldScaleTime
    {
      get
      {
        return _DynHoldScaleTime;
      }
      set
      {
        __isset.DynHoldScaleTime = true;
        this._DynHoldScaleTime = value;
      }
    }

    /// <summary>
    /// ID 44, the final property; its flag is also the last one Write checks.
    /// </summary>
    public double MusicVolume
    {
      get
      {
        return _MusicVolume;
      }
      set
      {
        __isset.MusicVolume = true;
        this._MusicVolume = value;
      }
    }

    /// <summary>
    /// Being a struct, it is stored inline in each TutorialConfig. Assigning __isset from one
    /// instance to another copies all 44 flags at once rather than sharing them. Adding a field
    /// means adding a flag here, a property whose setter raises it, a case in Read and a block in
    /// Write.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool nDynIndex;
      public bool nTrdIndex;
      public bool fTrdBeatTime;
      public bool fTrdGoodTime;
      public bool fTrdPerfectTime;
      public bool fNextLater;
      public bool fDynFlyDurationTime;
      public bool fDynBtnActiveScaleTime;
      public bool fDynBtnActiveCenterTime;
      public bool fDynHoldPerBeatTime;
      public bool fDynSeriesTime;
      public bool IdleAction_M;
      public bool IdleAction_F;
      public bool DynMusic;
      public bool TrdMusic;
      public bool DynMusicStart;
      public bool DynMusicWin;
      public bool DynMusicLose;
      public bool TrdMusicStart;
      public bool TrdMusicWin;
      public bool TrdMusicLose;
      public bool TutorialStart;
      public bool TutoCamera;
      public bool DynFlyingTime;
      public bool DynStopTime;
      public bool DynScaleTime;
      public bool DynBeatTime;
      public bool TrdFrontTime;
      public bool TrdFrontTotalTime;
      public bool TrdJudgeTime;
      public bool TrdJudgeTotalTime;
      public bool TrdJudgeBeatTime;
      public bool SkipID;
      public bool TrdStartID;
      public bool TrdEndID;
      public bool DynStartID;
      public bool DynEndID;
      public bool DynClickStopTime;
      public bool DynClickScaleTime;
      public bool DynSlitherStopTime;
      public bool DynSlitherScaleTime;
      public bool DynHoldStopTime;
      public bool DynHoldScaleTime;
      public bool MusicVolume;
    }

    /// <summary>
    /// Leaves every backing field at zero and every __isset flag false, so Write on a fresh
    /// instance emits only the struct framing and the Stop marker.
    /// </summary>
    public TutorialConfig() {
    }

    /// <summary>
    /// Fills this instance from the protocol's current struct. Fields may arrive in any order
    /// because each is matched by ID, not position. Fields absent from the input keep whatever
    /// value and flag the instance already had, since nothing is reset first; reading into a reused
    /// object can therefore keep old values that Write will send again. If an ID appears twice, the
    /// later value overwrites the earlier one.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Opens the struct context; the matching ReadStructEnd runs only after the Stop marker ends
      // the loop.
      iprot.ReadStructBegin();
      // Runs once per field header; the only way out is the Stop check below, or an exception
      // thrown by the protocol.
      while (true)
      {
        // Reads only the header, meaning the wire type and numeric ID. The value is still in the
        // stream and must be consumed by a Read call or by Skip before ReadFieldEnd.
        TField field = iprot.ReadFieldBegin();
        // A Stop header carries no value and has no ReadFieldEnd after it, which is why the loop
        // breaks before the switch.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by ID alone; the field name that Write puts in each header plays no part in
        // reading.
        switch (field.ID)
        {
          // Each case accepts only the wire type Write uses for that ID. For example, if ID 1
          // arrives typed as Double, the value is skipped and NDynIndex and its flag stay as they
          // were instead of being misread as an integer.
          case 1:
            if (field.Type == TType.I32) {
              // Assigning through the property rather than the backing field is what raises the
              // isset flag, so a value read here will be written back by Write.
              NDynIndex = iprot.ReadI32();
            } else { 
              // Skip consumes the value according to its declared wire type, which keeps the
              // stream aligned for the next field header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              NTrdIndex = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Double) {
              FTrdBeatTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Double) {
              FTrdGoodTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Double) {
              FTrdPerfectTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Double) {
              FNextLater = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Double) {
              FDynFlyDurationTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Double) {
              FDynBtnActiveScaleTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Double) {
              FDynBtnActiveCenterTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Double) {
              FDynHoldPerBeatTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Double) {
              FDynSeriesTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 12 to 23 all expect I32, matching the integer properties.
          case 12:
            if (field.Type == TType.I32) {
              IdleAction_M = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              IdleAction_F = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              DynMusic = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              TrdMusic = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              DynMusicStart = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              DynMusicWin = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              DynMusicLose = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              TrdMusicStart = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              TrdMusicWin = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              TrdMusicLose = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              TutorialStart = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              TutoCamera = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 24 to 32 all expect Double.
          case 24:
            if (field.Type == TType.Double) {
              DynFlyingTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Double) {
              DynStopTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.Double) {
              DynScaleTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.Double) {
              DynBeatTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.Double) {
              TrdFrontTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.Double) {
              TrdFrontTotalTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.Double) {
              TrdJudgeTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Double) {
              TrdJudgeTotalTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Double) {
              TrdJudgeBeatTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 33 to 37 all expect I32.
          case 33:
            if (field.Type == TType.I32) {
              SkipID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.I32) {
              TrdStartID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.I32) {
              TrdEndID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.I32) {
              DynStartID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.I32) {
              DynEndID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 38 to 44 all expect Double.
          case 38:
            if (field.Type == TType.Double) {
              DynClickStopTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == TType.Double) {
              DynClickScaleTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Double) {
              DynSlitherStopTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.Double) {
              DynSlitherScaleTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.Double) {
              DynHoldStopTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.Double) {
              DynHoldScaleTime = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 44 is the highest recognized. Any larger ID, as well as zero or a negative one,
          // falls to the default branch.
          case 44:
            if (field.Type == TType.Double) {
              MusicVolume = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so input from a writer with more fields than this class still
          // reads, with the extra fields dropped. They are not kept anywhere, so a later Write
          // will not reproduce them.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field whether its value was read or skipped; this point is never reached for
        // the Stop header.
        iprot.ReadFieldEnd();
      }
      // Reached only after Stop. Nothing checks that any particular field was present, so every
      // field is effectively optional.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Serializes this instance as one Thrift struct. Only fields whose __isset flag is true are
    /// written, in ascending ID order, each with its name, wire type and ID. A field set to 0 is
    /// written, while a field never set is left out even though its getter also returns 0. Reading
    /// the output with Read into a fresh instance restores the same values and the same flags.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The name given here goes to the protocol with the struct header; Read never checks it.
      TStruct struc = new TStruct("TutorialConfig");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so all three must be set in every block, or a field would go out with the
      // previous field's header.
      TField field = new TField();
      // Each block pairs a flag, an ID and a wire type that must agree with the matching case in
      // Read. Changing one side alone would make Read skip the field.
      if (__isset.nDynIndex) {
        field.Name = "nDynIndex";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // Writes the value returned by the getter, which is the backing field unchanged.
        oprot.WriteI32(NDynIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.nTrdIndex) {
        field.Name = "nTrdIndex";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NTrdIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.fTrdBeatTime) {
        field.Name = "fTrdBeatTime";
        field.Type = TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FTrdBeatTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fTrdGoodTime) {
        field.Name = "fTrdGoodTime";
        field.Type = TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FTrdGoodTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fTrdPerfectTime) {
        field.Name = "fTrdPerfectTime";
        field.Type = TType.Double;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FTrdPerfectTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fNextLater) {
        field.Name = "fNextLater";
        field.Type = TType.Double;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FNextLater);
        oprot.WriteFieldEnd();
      }
      if (__isset.fDynFlyDurationTime) {
        field.Name = "fDynFlyDurationTime";
        field.Type = TType.Double;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FDynFlyDurationTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fDynBtnActiveScaleTime) {
        field.Name = "fDynBtnActiveScaleTime";
        field.Type = TType.Double;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FDynBtnActiveScaleTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fDynBtnActiveCenterTime) {
        field.Name = "fDynBtnActiveCenterTime";
        field.Type = TType.Double;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FDynBtnActiveCenterTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fDynHoldPerBeatTime) {
        field.Name = "fDynHoldPerBeatTime";
        field.Type = TType.Double;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FDynHoldPerBeatTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.fDynSeriesTime) {
        field.Name = "fDynSeriesTime";
        field.Type = TType.Double;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(FDynSeriesTime);
        oprot.WriteFieldEnd();
      }
      // From here on, field.Name equals the property name; for IDs 1 to 11 above it is the
      // lower-case-first form.
      if (__isset.IdleAction_M) {
        field.Name = "IdleAction_M";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IdleAction_M);
        oprot.WriteFieldEnd();
      }
      if (__isset.IdleAction_F) {
        field.Name = "IdleAction_F";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IdleAction_F);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynMusic) {
        field.Name = "DynMusic";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DynMusic);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdMusic) {
        field.Name = "TrdMusic";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TrdMusic);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynMusicStart) {
        field.Name = "DynMusicStart";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DynMusicStart);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynMusicWin) {
        field.Name = "DynMusicWin";
        field.Type = TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DynMusicWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynMusicLose) {
        field.Name = "DynMusicLose";
        field.Type = TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DynMusicLose);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdMusicStart) {
        field.Name = "TrdMusicStart";
        field.Type = TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TrdMusicStart);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdMusicWin) {
        field.Name = "TrdMusicWin";
        field.Type = TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TrdMusicWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdMusicLose) {
        field.Name = "TrdMusicLose";
        field.Type = TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TrdMusicLose);
        oprot.WriteFieldEnd();
      }
      if (__isset.TutorialStart) {
        field.Name = "TutorialStart";
        field.Type = TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TutorialStart);
        oprot.WriteFieldEnd();
      }
      if (__isset.TutoCamera) {
        field.Name = "TutoCamera";
        field.Type = TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TutoCamera);
        oprot.WriteFieldEnd();
      }
      // Doubles for IDs 24 to 32, in the same order as the Read cases.
      if (__isset.DynFlyingTime) {
        field.Name = "DynFlyingTime";
        field.Type = TType.Double;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynFlyingTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynStopTime) {
        field.Name = "DynStopTime";
        field.Type = TType.Double;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynStopTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynScaleTime) {
        field.Name = "DynScaleTime";
        field.Type = TType.Double;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynScaleTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynBeatTime) {
        field.Name = "DynBeatTime";
        field.Type = TType.Double;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynBeatTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdFrontTime) {
        field.Name = "TrdFrontTime";
        field.Type = TType.Double;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(TrdFrontTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdFrontTotalTime) {
        field.Name = "TrdFrontTotalTime";
        field.Type = TType.Double;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(TrdFrontTotalTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdJudgeTime) {
        field.Name = "TrdJudgeTime";
        field.Type = TType.Double;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(TrdJudgeTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdJudgeTotalTime) {
        field.Name = "TrdJudgeTotalTime";
        field.Type = TType.Double;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(TrdJudgeTotalTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdJudgeBeatTime) {
        field.Name = "TrdJudgeBeatTime";
        field.Type = TType.Double;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(TrdJudgeBeatTime);
        oprot.WriteFieldEnd();
      }
      // Integers for IDs 33 to 37.
      if (__isset.SkipID) {
        field.Name = "SkipID";
        field.Type = TType.I32;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkipID);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdStartID) {
        field.Name = "TrdStartID";
        field.Type = TType.I32;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TrdStartID);
        oprot.WriteFieldEnd();
      }
      if (__isset.TrdEndID) {
        field.Name = "TrdEndID";
        field.Type = TType.I32;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TrdEndID);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynStartID) {
        field.Name = "DynStartID";
        field.Type = TType.I32;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DynStartID);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynEndID) {
        field.Name = "DynEndID";
        field.Type = TType.I32;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DynEndID);
        oprot.WriteFieldEnd();
      }
      // Doubles for IDs 38 to 44.
      if (__isset.DynClickStopTime) {
        field.Name = "DynClickStopTime";
        field.Type = TType.Double;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynClickStopTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynClickScaleTime) {
        field.Name = "DynClickScaleTime";
        field.Type = TType.Double;
        field.ID = 39;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynClickScaleTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynSlitherStopTime) {
        field.Name = "DynSlitherStopTime";
        field.Type = TType.Double;
        field.ID = 40;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynSlitherStopTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynSlitherScaleTime) {
        field.Name = "DynSlitherScaleTime";
        field.Type = TType.Double;
        field.ID = 41;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynSlitherScaleTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynHoldStopTime) {
        field.Name = "DynHoldStopTime";
        field.Type = TType.Double;
        field.ID = 42;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynHoldStopTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.DynHoldScaleTime) {
        field.Name = "DynHoldScaleTime";
        field.Type = TType.Double;
        field.ID = 43;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DynHoldScaleTime);
        oprot.WriteFieldEnd();
      }
      // ID 44 is the last optional field before the Stop marker.
      if (__isset.MusicVolume) {
        field.Name = "MusicVolume";
        field.Type = TType.Double;
        field.ID = 44;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MusicVolume);
        oprot.WriteFieldEnd();
      }
      // The Stop marker tells Read where the field list ends; without it Read would keep reading
      // headers past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds one line of debug text listing all 44 properties in ID order as "Name: value" pairs
    /// joined by commas. Unlike Write, it ignores __isset, so unset fields print as 0 and cannot be
    /// told apart from values set to 0. For a fresh instance the text begins
    /// "TutorialConfig(NDynIndex: 0,NTrdIndex: 0,". Doubles go through StringBuilder.Append, so
    /// their formatting follows the current culture.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TutorialConfig(");
      // Labels use the property names such as NDynIndex, not the wire names such as nDynIndex that
      // Write sends.
      __sb.Append("NDynIndex: ");
      __sb.Append(NDynIndex);
      // Each later label starts with a comma and no space, so consecutive pairs read as "...:
      // 0,NTrdIndex: 0".
      __sb.Append(",NTrdIndex: ");
      __sb.Append(NTrdIndex);
      __sb.Append(",FTrdBeatTime: ");
      __sb.Append(FTrdBeatTime);
      __sb.Append(",FTrdGoodTime: ");
      __sb.Append(FTrdGoodTime);
      __sb.Append(",FTrdPerfectTime: ");
      __sb.Append(FTrdPerfectTime);
      __sb.Append(",FNextLater: ");
      __sb.Append(FNextLater);
      __sb.Append(",FDynFlyDurationTime: ");
      __sb.Append(FDynFlyDurationTime);
      __sb.Append(",FDynBtnActiveScaleTime: ");
      __sb.Append(FDynBtnActiveScaleTime);
      __sb.Append(",FDynBtnActiveCenterTime: ");
      __sb.Append(FDynBtnActiveCenterTime);
      __sb.Append(",FDynHoldPerBeatTime: ");
      __sb.Append(FDynHoldPerBeatTime);
      __sb.Append(",FDynSeriesTime: ");
      __sb.Append(FDynSeriesTime);
      __sb.Append(",IdleAction_M: ");
      __sb.Append(IdleAction_M);
      __sb.Append(",IdleAction_F: ");
      __sb.Append(IdleAction_F);
      __sb.Append(",DynMusic: ");
      __sb.Append(DynMusic);
      __sb.Append(",TrdMusic: ");
      __sb.Append(TrdMusic);
      __sb.Append(",DynMusicStart: ");
      __sb.Append(DynMusicStart);
      __sb.Append(",DynMusicWin: ");
      __sb.Append(DynMusicWin);
      __sb.Append(",DynMusicLose: ");
      __sb.Append(DynMusicLose);
      __sb.Append(",TrdMusicStart: ");
      __sb.Append(TrdMusicStart);
      __sb.Append(",TrdMusicWin: ");
      __sb.Append(TrdMusicWin);
      __sb.Append(",TrdMusicLose: ");
      __sb.Append(TrdMusicLose);
      __sb.Append(",TutorialStart: ");
      __sb.Append(TutorialStart);
      __sb.Append(",TutoCamera: ");
      __sb.Append(TutoCamera);
      __sb.Append(",DynFlyingTime: ");
      __sb.Append(DynFlyingTime);
      __sb.Append(",DynStopTime: ");
      __sb.Append(DynStopTime);
      __sb.Append(",DynScaleTime: ");
      __sb.Append(DynScaleTime);
      __sb.Append(",DynBeatTime: ");
      __sb.Append(DynBeatTime);
      __sb.Append(",TrdFrontTime: ");
      __sb.Append(TrdFrontTime);
      __sb.Append(",TrdFrontTotalTime: ");
      __sb.Append(TrdFrontTotalTime);
      __sb.Append(",TrdJudgeTime: ");
      __sb.Append(TrdJudgeTime);
      __sb.Append(",TrdJudgeTotalTime: ");
      __sb.Append(TrdJudgeTotalTime);
      __sb.Append(",TrdJudgeBeatTime: ");
      __sb.Append(TrdJudgeBeatTime);
      __sb.Append(",SkipID: ");
      __sb.Append(SkipID);
      __sb.Append(",TrdStartID: ");
      __sb.Append(TrdStartID);
      __sb.Append(",TrdEndID: ");
      __sb.Append(TrdEndID);
      __sb.Append(",DynStartID: ");
      __sb.Append(DynStartID);
      __sb.Append(",DynEndID: ");
      __sb.Append(DynEndID);
      __sb.Append(",DynClickStopTime: ");
      __sb.Append(DynClickStopTime);
      __sb.Append(",DynClickScaleTime: ");
      __sb.Append(DynClickScaleTime);
      __sb.Append(",DynSlitherStopTime: ");
      __sb.Append(DynSlitherStopTime);
      __sb.Append(",DynSlitherScaleTime: ");
      __sb.Append(DynSlitherScaleTime);
      __sb.Append(",DynHoldStopTime: ");
      __sb.Append(DynHoldStopTime);
      __sb.Append(",DynHoldScaleTime: ");
      __sb.Append(DynHoldScaleTime);
      // The last pair printed, for ID 44.
      __sb.Append(",MusicVolume: ");
      __sb.Append(MusicVolume);
      // Closes the parenthesis opened in the builder's initial text.
      __sb.Append(")");
      return __sb.ToString();
    }

}
