/*
 * Holds a large, flat record of numeric settings: integers, doubles, and lists of int and of
 * ScoreComboPower. The members fall into parallel groups prefixed TRA, DYN and Btl, plus unlock,
 * online robot and blending values. Each property reads its private backing field. Each setter
 * also raises the flag of the same name in the nested Isset struct, so the object records which
 * values were assigned through properties, not just what they hold. The constructor zeroes fields
 * directly and raises no flags. The backing fields and __isset are the only shared state, and the
 * shown members need no particular call order.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public partial class ScoreOption : TBase
{
  /// <summary>
  /// Backing fields for the properties below. Each one has a bool of the same name, without the
  /// leading underscore, in Isset. Values are stored exactly as given: no member shown here clamps,
  /// validates or converts them.
  /// </summary>
  private int _nTRA2Input0;
  private int _nTRA2Input1;
  private int _nTRA2Input2;
  private int _nTRA4Input0;
  private int _nTRA4Input1;
  private int _nTRA4Input2;
  private int _nTRA4Input3;
  private int _nTRAGood;
  private int _nTRAGreat;
  private int _nTRAPerfect;
  /// <summary>
  /// Each numbered combo rank (1 to 4) is three independent ints: Min, Max and a plain value.
  /// Nothing links them, so Min greater than Max, or overlapping ranges between ranks, are stored
  /// without complaint. A fresh object holds 0 in all three of every rank.
  /// </summary>
  private int _nTRAComboRank1Min;
  private int _nTRAComboRank1Max;
  private int _nTRAComboRank1;
  private int _nTRAComboRank2Min;
  private int _nTRAComboRank2Max;
  private int _nTRAComboRank2;
  private int _nTRAComboRank3Min;
  private int _nTRAComboRank3Max;
  private int _nTRAComboRank3;
  private int _nTRAComboRank4Min;
  private int _nTRAComboRank4Max;
  private int _nTRAComboRank4;
  private int _nTRAPerfectComboParam1;
  private int _nTRAPerfectComboParam2;
  private int _nTRAPerfectComboParam3;
  private int _nTRAPerfectComboParam4;
  private int _nTRAPlayer16CounterID;
  private int _nDYNInput0;
  private int _nDYNInput1;
  private int _nTRAParam1;
  private int _nTRAParam2;
  /// <summary>
  /// The constructor never writes these eight TRA2 energy doubles. They still start at 0.0 because
  /// C# zero-initialises fields, so they read the same as the fields the constructor does write.
  /// </summary>
  private double _TRA2ActivationEnergyEasy;
  private double _TRA2ActivationEnergyNormal;
  private double _TRA2ActivationEnergyHard;
  private double _TRA2ActivationEnergyCrazy;
  private double _TRA2EnergyTimeEasy;
  private double _TRA2EnergyTimeNormal;
  private double _TRA2EnergyTimeHard;
  private double _TRA2EnergyTimeCrazy;
  /// <summary>
  /// Rates are kept as six separate scalars per kind, ranks 0 through 5, rather than an array. Code
  /// that picks a rate by rank number has to map the number to the matching field itself, and a
  /// rank outside 0 to 5 has no slot.
  /// </summary>
  private double _TRA2Rank_0_PerfectRate;
  private double _TRA2Rank_1_PerfectRate;
  private double _TRA2Rank_2_PerfectRate;
  private double _TRA2Rank_3_PerfectRate;
  private double _TRA2Rank_4_PerfectRate;
  private double _TRA2Rank_5_PerfectRate;
  private double _TRA2Rank_0_MissRate;
  private double _TRA2Rank_1_MissRate;
  private double _TRA2Rank_2_MissRate;
  private double _TRA2Rank_3_MissRate;
  private double _TRA2Rank_4_MissRate;
  private double _TRA2Rank_5_MissRate;
  /// <summary>
  /// The DYN group repeats the TRA layout: inputs, Good/Great/Perfect, four combo ranks, perfect
  /// combo params, counter ID, two params, energies and rank rates. It adds more input slots,
  /// including an Origin/Other pair and an angle.
  /// </summary>
  private int _nDYNInput2;
  private int _nDYNInput3_Origin;
  private int _nDYNInput3_Other;
  private int _nDYNInput4;
  private int _DYNInput5;
  private int _DYNInput4Angle;
  private int _nDYNGood;
  private int _nDYNGreat;
  private int _nDYNPerfect;
  private int _nDYNComboRank1Min;
  private int _nDYNComboRank1Max;
  private int _nDYNComboRank1;
  private int _nDYNComboRank2Min;
  private int _nDYNComboRank2Max;
  private int _nDYNComboRank2;
  private int _nDYNComboRank3Min;
  private int _nDYNComboRank3Max;
  private int _nDYNComboRank3;
  private int _nDYNComboRank4Min;
  private int _nDYNComboRank4Max;
  private int _nDYNComboRank4;
  private int _nDYNPerfectComboParam1;
  private int _nDYNPerfectComboParam2;
  private int _nDYNPerfectComboParam3;
  private int _nDYNPerfectComboParam4;
  private int _nDYNPlayer16CounterID;
  private int _nDYNParam1;
  private int _nDYNParam2;
  private double _DYNActivationEnergyEasy;
  private double _DYNActivationEnergyNormal;
  private double _DYNActivationEnergyHard;
  private double _DYNActivationEnergyCrazy;
  private double _DYNEnergyTimeEasy;
  private double _DYNEnergyTimeNormal;
  private double _DYNEnergyTimeHard;
  private double _DYNEnergyTimeCrazy;
  private double _DYNRank_0_PerfectRate;
  private double _DYNRank_1_PerfectRate;
  private double _DYNRank_2_PerfectRate;
  private double _DYNRank_3_PerfectRate;
  private double _DYNRank_4_PerfectRate;
  private double _DYNRank_5_PerfectRate;
  private double _DYNRank_0_MissRate;
  private double _DYNRank_1_MissRate;
  private double _DYNRank_2_MissRate;
  private double _DYNRank_3_MissRate;
  private double _DYNRank_4_MissRate;
  private double _DYNRank_5_MissRate;
  /// <summary>
  /// The constructor leaves fStarParam and the nine Good/Great/Perfect radius doubles unassigned,
  /// so they start at the C# default of 0.0.
  /// </summary>
  private double _fStarParam;
  private double _fDYNGoodRadius;
  private double _fDYNGreatRadius;
  private double _fDYNPerfectRadius;
  private double _fTRAGoodRadius;
  private double _fTRAGreatRadius;
  private double _fTRAPerfectRadius;
  private double _fBtlGoodRadius;
  private double _fBtlGreatRadius;
  private double _fBtlPerfectRadius;
  /// <summary>
  /// The Btl group mirrors the TRA and DYN layouts, with three inputs. Its energy and rate doubles
  /// carry an f prefix.
  /// </summary>
  private int _nBtlInput0;
  private int _nBtlInput1;
  private int _nBtlInput2;
  private int _nBtlGood;
  private int _nBtlGreat;
  private int _nBtlPerfect;
  private int _nBtlComboRank1Min;
  private int _nBtlComboRank1Max;
  private int _nBtlComboRank1;
  private int _nBtlComboRank2Min;
  private int _nBtlComboRank2Max;
  private int _nBtlComboRank2;
  private int _nBtlComboRank3Min;
  private int _nBtlComboRank3Max;
  private int _nBtlComboRank3;
  private int _nBtlComboRank4Min;
  private int _nBtlComboRank4Max;
  private int _nBtlComboRank4;
  private int _nBtlPerfectComboParam1;
  private int _nBtlPerfectComboParam2;
  private int _nBtlPerfectComboParam3;
  private int _nBtlPerfectComboParam4;
  private int _nBtlPlayer16CounterID;
  private int _nBtlParam1;
  private int _nBtlParam2;
  private double _fBTLActivationEnergyEasy;
  private double _fBTLActivationEnergyNormal;
  private double _fBTLActivationEnergyHard;
  private double _fBTLActivationEnergyCrazy;
  private double _fBTLEnergyTimeEasy;
  private double _fBTLEnergyTimeNormal;
  private double _fBTLEnergyTimeHard;
  private double _fBTLEnergyTimeCrazy;
  private double _fBTLRank_0_PerfectRate;
  private double _fBTLRank_1_PerfectRate;
  private double _fBTLRank_2_PerfectRate;
  private double _fBTLRank_3_PerfectRate;
  private double _fBTLRank_4_PerfectRate;
  private double _fBTLRank_5_PerfectRate;
  private double _fBTLRank_0_MissRate;
  private double _fBTLRank_1_MissRate;
  private double _fBTLRank_2_MissRate;
  private double _fBTLRank_3_MissRate;
  private double _fBTLRank_4_MissRate;
  private double _fBTLRank_5_MissRate;
  /// <summary>
  /// The unlock rank and cost pairs cover only Normal, Hard and Crazy. There is no Easy entry,
  /// unlike the energy and robot score groups.
  /// </summary>
  private int _nUnlockRankNormal;
  private int _nUnlockRankHard;
  private int _nUnlockRankCrazy;
  private int _nUnlockCostNormal;
  private int _nUnlockCostHard;
  private int _nUnlockCostCrazy;
  /// <summary>
  /// The robot score defaults exist per difficulty for the TRA and DYN groups only; there is no Btl
  /// counterpart among these fields.
  /// </summary>
  private int _OnlineRobotScoreDefaultTRAEasy;
  private int _OnlineRobotScoreDefaultTRANormal;
  private int _OnlineRobotScoreDefaultTRAHard;
  private int _OnlineRobotScoreDefaultTRACrazy;
  private int _OnlineRobotScoreDefaultDYNEasy;
  private int _OnlineRobotScoreDefaultDYNNormal;
  private int _OnlineRobotScoreDefaultDYNHard;
  private int _OnlineRobotScoreDefaultDYNCrazy;
  /// <summary>
  /// The constructor writes FluctuationUp but not Fluctuation. Both still begin at 0.0 by language
  /// default.
  /// </summary>
  private double _OnlineRobotScoreFluctuation;
  private double _OnlineRobotScoreFluctuationUp;
  private int _OnlineRobotScoreTRAPerfect;
  private int _OnlineRobotScoreTRAGreat;
  private int _OnlineRobotScoreTRAGood;
  private int _OnlineRobotScoreTRAMiss;
  private int _BlendingDefaultTime;
  /// <summary>
  /// The eight List fields are never assigned by the constructor, so they start as null, not as
  /// empty lists. Any reader must test for null before iterating or indexing.
  /// </summary>
  private List<int> _Tra2InputBase;
  private List<int> _Tra2JudgePower;
  /// <summary>
  /// Elements are ScoreComboPower objects held by reference. This class does not copy them.
  /// </summary>
  private List<ScoreComboPower> _Tra2ComboPower;
  private List<ScoreComboPower> _Tra2PerfectComboPower;
  /// <summary>
  /// These two Sys counter IDs are not written by the constructor, so each starts at 0.
  /// </summary>
  private int _Tra2SysPlayer16CounterID;
  private List<int> _DYNInputBase;
  private List<int> _DYNJudgePower;
  private List<ScoreComboPower> _DYNComboPower;
  private List<ScoreComboPower> _DYNPerfectComboPower;
  private int _DYNSysPlayer16CounterID;
  /// <summary>
  /// The exact perfect radius and bonus come as a pair per group (DYN, TRA, BTL). All six start at
  /// 0.0 because the constructor leaves them alone.
  /// </summary>
  private double _DYNExactPerfectRadius;
  private double _DYNExactPerfectBonus;
  private double _TRAExactPerfectRadius;
  private double _TRAExactPerfectBonus;
  private double _BTLExactPerfectRadius;
  private double _BTLExactPerfectBonus;
  private double _DYNStartTime;

  /// <summary>
  /// A public field of struct type, not a property. So __isset.x = true in a setter changes this
  /// instance's own copy. Assigning __isset to a variable gives an independent snapshot that later
  /// sets do not update. All flags begin false.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// Holds 192 bools, one per backing field, in the same order. A flag records that the matching
  /// property setter ran at least once. It does not record that the value differs from zero.
  /// </summary>
  [Serializable]
  public struct Isset {
    /// <summary>
    /// No member shown here sets any flag back to false. Once raised by a setter, a flag stays true
    /// even if the value is later set back to 0.
    /// </summary>
    public bool nTRA2Input0;
    public bool nTRA2Input1;
    public bool nTRA2Input2;
    public bool nTRA4Input0;
    public bool nTRA4Input1;
    public bool nTRA4Input2;
    public bool nTRA4Input3;
    public bool nTRAGood;
    public bool nTRAGreat;
    public bool nTRAPerfect;
    public bool nTRAComboRank1Min;
    public bool nTRAComboRank1Max;
    public bool nTRAComboRank1;
    public bool nTRAComboRank2Min;
    public bool nTRAComboRank2Max;
    public bool nTRAComboRank2;
    public bool nTRAComboRank3Min;
    public bool nTRAComboRank3Max;
    public bool nTRAComboRank3;
    public bool nTRAComboRank4Min;
    public bool nTRAComboRank4Max;
    public bool nTRAComboRank4;
    public bool nTRAPerfectComboParam1;
    public bool nTRAPerfectComboParam2;
    public bool nTRAPerfectComboParam3;
    public bool nTRAPerfectComboParam4;
    public bool nTRAPlayer16CounterID;
    public bool nDYNInput0;
    public bool nDYNInput1;
    public bool nTRAParam1;
    public bool nTRAParam2;
    public bool TRA2ActivationEnergyEasy;
    public bool TRA2ActivationEnergyNormal;
    public bool TRA2ActivationEnergyHard;
    public bool TRA2ActivationEnergyCrazy;
    public bool TRA2EnergyTimeEasy;
    public bool TRA2EnergyTimeNormal;
    public bool TRA2EnergyTimeHard;
    public bool TRA2EnergyTimeCrazy;
    public bool TRA2Rank_0_PerfectRate;
    public bool TRA2Rank_1_PerfectRate;
    public bool TRA2Rank_2_PerfectRate;
    public bool TRA2Rank_3_PerfectRate;
    public bool TRA2Rank_4_PerfectRate;
    public bool TRA2Rank_5_PerfectRate;
    public bool TRA2Rank_0_MissRate;
    public bool TRA2Rank_1_MissRate;
    public bool TRA2Rank_2_MissRate;
    public bool TRA2Rank_3_MissRate;
    public bool TRA2Rank_4_MissRate;
    public bool TRA2Rank_5_MissRate;
    public bool nDYNInput2;
    public bool nDYNInput3_Origin;
    public bool nDYNInput3_Other;
    public bool nDYNInput4;
    public bool DYNInput5;
    public bool DYNInput4Angle;
    public bool nDYNGood;
    public bool nDYNGreat;
    public bool nDYNPerfect;
    public bool nDYNComboRank1Min;
    public bool nDYNComboRank1Max;
    public bool nDYNComboRank1;
    public bool nDYNComboRank2Min;
    public bool nDYNComboRank2Max;
    public bool nDYNComboRank2;
    public bool nDYNComboRank3Min;
    public bool nDYNComboRank3Max;
    public bool nDYNComboRank3;
    public bool nDYNComboRank4Min;
    public bool nDYNComboRank4Max;
    public bool nDYNComboRank4;
    public bool nDYNPerfectComboParam1;
    public bool nDYNPerfectComboParam2;
    public bool nDYNPerfectComboParam3;
    public bool nDYNPerfectComboParam4;
    public bool nDYNPlayer16CounterID;
    public bool nDYNParam1;
    public bool nDYNParam2;
    public bool DYNActivationEnergyEasy;
    public bool DYNActivationEnergyNormal;
    public bool DYNActivationEnergyHard;
    public bool DYNActivationEnergyCrazy;
    public bool DYNEnergyTimeEasy;
    public bool DYNEnergyTimeNormal;
    public bool DYNEnergyTimeHard;
    public bool DYNEnergyTimeCrazy;
    public bool DYNRank_0_PerfectRate;
    public bool DYNRank_1_PerfectRate;
    public bool DYNRank_2_PerfectRate;
    public bool DYNRank_3_PerfectRate;
    public bool DYNRank_4_PerfectRate;
    public bool DYNRank_5_PerfectRate;
    public bool DYNRank_0_MissRate;
    public bool DYNRank_1_MissRate;
    public bool DYNRank_2_MissRate;
    public bool DYNRank_3_MissRate;
    public bool DYNRank_4_MissRate;
    public bool DYNRank_5_MissRate;
    public bool fStarParam;
    public bool fDYNGoodRadius;
    public bool fDYNGreatRadius;
    public bool fDYNPerfectRadius;
    public bool fTRAGoodRadius;
    public bool fTRAGreatRadius;
    public bool fTRAPerfectRadius;
    public bool fBtlGoodRadius;
    public bool fBtlGreatRadius;
    public bool fBtlPerfectRadius;
    public bool nBtlInput0;
    public bool nBtlInput1;
    public bool nBtlInput2;
    public bool nBtlGood;
    public bool nBtlGreat;
    public bool nBtlPerfect;
    public bool nBtlComboRank1Min;
    public bool nBtlComboRank1Max;
    public bool nBtlComboRank1;
    public bool nBtlComboRank2Min;
    public bool nBtlComboRank2Max;
    public bool nBtlComboRank2;
    public bool nBtlComboRank3Min;
    public bool nBtlComboRank3Max;
    public bool nBtlComboRank3;
    public bool nBtlComboRank4Min;
    public bool nBtlComboRank4Max;
    public bool nBtlComboRank4;
    public bool nBtlPerfectComboParam1;
    public bool nBtlPerfectComboParam2;
    public bool nBtlPerfectComboParam3;
    public bool nBtlPerfectComboParam4;
    public bool nBtlPlayer16CounterID;
    public bool nBtlParam1;
    public bool nBtlParam2;
    public bool fBTLActivationEnergyEasy;
    public bool fBTLActivationEnergyNormal;
    public bool fBTLActivationEnergyHard;
    public bool fBTLActivationEnergyCrazy;
    public bool fBTLEnergyTimeEasy;
    public bool fBTLEnergyTimeNormal;
    public bool fBTLEnergyTimeHard;
    public bool fBTLEnergyTimeCrazy;
    public bool fBTLRank_0_PerfectRate;
    public bool fBTLRank_1_PerfectRate;
    public bool fBTLRank_2_PerfectRate;
    public bool fBTLRank_3_PerfectRate;
    public bool fBTLRank_4_PerfectRate;
    public bool fBTLRank_5_PerfectRate;
    public bool fBTLRank_0_MissRate;
    public bool fBTLRank_1_MissRate;
    public bool fBTLRank_2_MissRate;
    public bool fBTLRank_3_MissRate;
    public bool fBTLRank_4_MissRate;
    public bool fBTLRank_5_MissRate;
    public bool nUnlockRankNormal;
    public bool nUnlockRankHard;
    public bool nUnlockRankCrazy;
    public bool nUnlockCostNormal;
    public bool nUnlockCostHard;
    public bool nUnlockCostCrazy;
    public bool OnlineRobotScoreDefaultTRAEasy;
    public bool OnlineRobotScoreDefaultTRANormal;
    public bool OnlineRobotScoreDefaultTRAHard;
    public bool OnlineRobotScoreDefaultTRACrazy;
    public bool OnlineRobotScoreDefaultDYNEasy;
    public bool OnlineRobotScoreDefaultDYNNormal;
    public bool OnlineRobotScoreDefaultDYNHard;
    public bool OnlineRobotScoreDefaultDYNCrazy;
    public bool OnlineRobotScoreFluctuation;
    public bool OnlineRobotScoreFluctuationUp;
    public bool OnlineRobotScoreTRAPerfect;
    public bool OnlineRobotScoreTRAGreat;
    public bool OnlineRobotScoreTRAGood;
    public bool OnlineRobotScoreTRAMiss;
    public bool BlendingDefaultTime;
    /// <summary>
    /// The list flags follow the same rule as the scalar ones, so a list field can be null while
    /// its flag is false.
    /// </summary>
    public bool Tra2InputBase;
    public bool Tra2JudgePower;
    public bool Tra2ComboPower;
    public bool Tra2PerfectComboPower;
    public bool Tra2SysPlayer16CounterID;
    public bool DYNInputBase;
    public bool DYNJudgePower;
    public bool DYNComboPower;
    public bool DYNPerfectComboPower;
    public bool DYNSysPlayer16CounterID;
    public bool DYNExactPerfectRadius;
    public bool DYNExactPerfectBonus;
    public bool TRAExactPerfectRadius;
    public bool TRAExactPerfectBonus;
    public bool BTLExactPerfectRadius;
    public bool BTLExactPerfectBonus;
    public bool DYNStartTime;
  }

  /// <summary>
  /// Assigns zero straight to the backing fields instead of going through the properties. That way
  /// no Isset flag is raised, and a new instance reports every member as unset while reading 0.
  /// Fields not written here hold C# defaults: 0 or 0.0 for numbers, null for the lists.
  /// </summary>
  public ScoreOption() {
    this._nTRA2Input0 = 0;
    this._nTRA2Input1 = 0;
    this._nTRA2Input2 = 0;
    this._nTRA4Input0 = 0;
    this._nTRA4Input1 = 0;
    this._nTRA4Input2 = 0;
    this._nTRA4Input3 = 0;
    this._nTRAGood = 0;
    this._nTRAGreat = 0;
    this._nTRAPerfect = 0;
    this._nTRAComboRank1Min = 0;
    this._nTRAComboRank1Max = 0;
    this._nTRAComboRank1 = 0;
    this._nTRAComboRank2Min = 0;
    this._nTRAComboRank2Max = 0;
    this._nTRAComboRank2 = 0;
    this._nTRAComboRank3Min = 0;
    this._nTRAComboRank3Max = 0;
    this._nTRAComboRank3 = 0;
    this._nTRAComboRank4Min = 0;
    this._nTRAComboRank4Max = 0;
    this._nTRAComboRank4 = 0;
    this._nTRAPerfectComboParam1 = 0;
    this._nTRAPerfectComboParam2 = 0;
    this._nTRAPerfectComboParam3 = 0;
    this._nTRAPerfectComboParam4 = 0;
    this._nTRAPlayer16CounterID = 0;
    this._nDYNInput0 = 0;
    this._nDYNInput1 = 0;
    this._nTRAParam1 = 0;
    this._nTRAParam2 = 0;
    // The TRA2 activation energy and energy time doubles are skipped here. Their value is
    // unchanged, since the default is already 0.0.
    this._TRA2Rank_0_PerfectRate = 0;
    this._TRA2Rank_1_PerfectRate = 0;
    this._TRA2Rank_2_PerfectRate = 0;
    this._TRA2Rank_3_PerfectRate = 0;
    this._TRA2Rank_4_PerfectRate = 0;
    this._TRA2Rank_5_PerfectRate = 0;
    this._TRA2Rank_0_MissRate = 0;
    this._TRA2Rank_1_MissRate = 0;
    this._TRA2Rank_2_MissRate = 0;
    this._TRA2Rank_3_MissRate = 0;
    this._TRA2Rank_4_MissRate = 0;
    this._TRA2Rank_5_MissRate = 0;
    this._nDYNInput2 = 0;
    this._nDYNInput3_Origin = 0;
    this._nDYNInput3_Other = 0;
    this._nDYNInput4 = 0;
    this._DYNInput5 = 0;
    this._DYNInput4Angle = 0;
    this._nDYNGood = 0;
    this._nDYNGreat = 0;
    this._nDYNPerfect = 0;
    this._nDYNComboRank1Min = 0;
    this._nDYNComboRank1Max = 0;
    this._nDYNComboRank1 = 0;
    this._nDYNComboRank2Min = 0;
    this._nDYNComboRank2Max = 0;
    this._nDYNComboRank2 = 0;
    this._nDYNComboRank3Min = 0;
    this._nDYNComboRank3Max = 0;
    this._nDYNComboRank3 = 0;
    this._nDYNComboRank4Min = 0;
    this._nDYNComboRank4Max = 0;
    this._nDYNComboRank4 = 0;
    this._nDYNPerfectComboParam1 = 0;
    this._nDYNPerfectComboParam2 = 0;
    this._nDYNPerfectComboParam3 = 0;
    this._nDYNPerfectComboParam4 = 0;
    this._nDYNPlayer16CounterID = 0;
    this._nDYNParam1 = 0;
    this._nDYNParam2 = 0;
    this._DYNActivationEnergyEasy = 0;
    this._DYNActivationEnergyNormal = 0;
    this._DYNActivationEnergyHard = 0;
    this._DYNActivationEnergyCrazy = 0;
    this._DYNEnergyTimeEasy = 0;
    this._DYNEnergyTimeNormal = 0;
    this._DYNEnergyTimeHard = 0;
    this._DYNEnergyTimeCrazy = 0;
    this._DYNRank_0_PerfectRate = 0;
    this._DYNRank_1_PerfectRate = 0;
    this._DYNRank_2_PerfectRate = 0;
    this._DYNRank_3_PerfectRate = 0;
    this._DYNRank_4_PerfectRate = 0;
    this._DYNRank_5_PerfectRate = 0;
    this._DYNRank_0_MissRate = 0;
    this._DYNRank_1_MissRate = 0;
    this._DYNRank_2_MissRate = 0;
    this._DYNRank_3_MissRate = 0;
    this._DYNRank_4_MissRate = 0;
    this._DYNRank_5_MissRate = 0;
    // The Btl ints and fBTL doubles are zeroed in full, but the Btl radius doubles (fBtlGoodRadius
    // and its siblings) are not written. They rely on the 0.0 default.
    this._nBtlInput0 = 0;
    this._nBtlInput1 = 0;
    this._nBtlInput2 = 0;
    this._nBtlGood = 0;
    this._nBtlGreat = 0;
    this._nBtlPerfect = 0;
    this._nBtlComboRank1Min = 0;
    this._nBtlComboRank1Max = 0;
    this._nBtlComboRank1 = 0;
    this._nBtlComboRank2Min = 0;
    this._nBtlComboRank2Max = 0;
    this._nBtlComboRank2 = 0;
    this._nBtlComboRank3Min = 0;
    this._nBtlComboRank3Max = 0;
    this._nBtlComboRank3 = 0;
    this._nBtlComboRank4Min = 0;
    this._nBtlComboRank4Max = 0;
    this._nBtlComboRank4 = 0;
    this._nBtlPerfectComboParam1 = 0;
    this._nBtlPerfectComboParam2 = 0;
    this._nBtlPerfectComboParam3 = 0;
    this._nBtlPerfectComboParam4 = 0;
    this._nBtlPlayer16CounterID = 0;
    this._nBtlParam1 = 0;
    this._nBtlParam2 = 0;
    this._fBTLActivationEnergyEasy = 0;
    this._fBTLActivationEnergyNormal = 0;
    this._fBTLActivationEnergyHard = 0;
    this._fBTLActivationEnergyCrazy = 0;
    this._fBTLEnergyTimeEasy = 0;
    this._fBTLEnergyTimeNormal = 0;
    this._fBTLEnergyTimeHard = 0;
    this._fBTLEnergyTimeCrazy = 0;
    this._fBTLRank_0_PerfectRate = 0;
    this._fBTLRank_1_PerfectRate = 0;
    this._fBTLRank_2_PerfectRate = 0;
    this._fBTLRank_3_PerfectRate = 0;
    this._fBTLRank_4_PerfectRate = 0;
    this._fBTLRank_5_PerfectRate = 0;
    this._fBTLRank_0_MissRate = 0;
    this._fBTLRank_1_MissRate = 0;
    this._fBTLRank_2_MissRate = 0;
    this._fBTLRank_3_MissRate = 0;
    this._fBTLRank_4_MissRate = 0;
    this._fBTLRank_5_MissRate = 0;
    this._nUnlockRankNormal = 0;
    this._nUnlockRankHard = 0;
    this._nUnlockRankCrazy = 0;
    this._nUnlockCostNormal = 0;
    this._nUnlockCostHard = 0;
    this._nUnlockCostCrazy = 0;
    this._OnlineRobotScoreDefaultTRAEasy = 0;
    this._OnlineRobotScoreDefaultTRANormal = 0;
    this._OnlineRobotScoreDefaultTRAHard = 0;
    this._OnlineRobotScoreDefaultTRACrazy = 0;
    this._OnlineRobotScoreDefaultDYNEasy = 0;
    this._OnlineRobotScoreDefaultDYNNormal = 0;
    this._OnlineRobotScoreDefaultDYNHard = 0;
    this._OnlineRobotScoreDefaultDYNCrazy = 0;
    // Only FluctuationUp is written here; OnlineRobotScoreFluctuation keeps its 0.0 default.
    this._OnlineRobotScoreFluctuationUp = 0;
    this._OnlineRobotScoreTRAPerfect = 0;
    this._OnlineRobotScoreTRAGreat = 0;
    this._OnlineRobotScoreTRAGood = 0;
    this._OnlineRobotScoreTRAMiss = 0;
    // This is the last write in the constructor, so every list field and every exact perfect value
    // is left at its default when construction ends.
    this._BlendingDefaultTime = 0;
  }

  /// <summary>
  /// Every property shown has this shape: the getter returns the field, and the setter raises the
  /// flag, then stores the value. For example, on a new object NTRA2Input0 reads 0 with its flag
  /// false. After NTRA2Input0 = 0 it still reads 0, but the flag is true.
  /// </summary>
  public int NTRA2Input0 {
    get {
      return _nTRA2Input0;
    }
    set {
      // Both statements are plain field assignments that cannot throw. So the flag and the value
      // are always updated together, and their order has no visible effect within one thread.
      __isset.nTRA2Input0 = true;
      this._nTRA2Input0 = value;
    }
  }

  public int NTRA2Input1 {
    get {
      return _nTRA2Input1;
    }
    set {
      __isset.nTRA2Input1 = true;
      this._nTRA2Input1 = value;
    }
  }

  public int NTRA2Input2 {
    get {
      return _nTRA2Input2;
    }
    set {
      __isset.nTRA2Input2 = true;
      this._nTRA2Input2 = value;
    }
  }

  /// <summary>
  /// The TRA4 inputs have four slots (0 to 3), where the TRA2 inputs above have three (0 to 2).
  /// Each is set and flagged independently.
  /// </summary>
  public int NTRA4Input0 {
    get {
      return _nTRA4Input0;
    }
    set {
      __isset.nTRA4Input0 = true;
      this._nTRA4Input0 = value;
    }
  }

  public int NTRA4Input1 {
    get {
      return _nTRA4Input1;
    }
    set {
      __isset.nTRA4Input1 = true;
      this._nTRA4Input1 = value;
    }
  }

  public int NTRA4Input2 {
    get {
      return _nTRA4Input2;
    }
    set {
      __isset.nTRA4Input2 = true;
      this._nTRA4Input2 = value;
    }
  }

  public int NTRA4Input3 {
    get {
      return _nTRA4Input3;
    }
    set {
      __isset.nTRA4Input3 = true;
      this._nTRA4Input3 = value;
    }
  }

  /// <summary>
  /// Good, Great and Perfect here are ints, unlike the double radius fields of similar names. Any
  /// int, including a negative one, is accepted unchanged.
  /// </summary>
  public int NTRAGood {
    get {
      return _nTRAGood;
    }
    set {
      __isset.nTRAGood = true;
      this._nTRAGood = value;
    }
  }

  public int NTRAGreat {
    get {
      return _nTRAGreat;
    }
    set {
      __isset.nTRAGreat = true;
      this._nTRAGreat = value;
    }
  }

  public int NTRAPerfect {
    get {
      return _nTRAPerfect;
    }
    set {
      __isset.nTRAPerfect = true;
      this._nTRAPerfect = value;
    }
  }

  /// <summary>
  /// Setting Min raises only the Min flag. Max and the rank value keep their own flags, so a partly
  /// configured rank can read as 0 for the members never set.
  /// </summary>
  public int NTRAComboRank1Min {
    get {
      return _nTRAComboRank1Min;
    }
    set {
      __isset.nTRAComboRank1Min = true;
      this._nTRAComboRank1Min = value;
    }
  }

  public int NTRAComboRank1Max {
    get {
      return _nTRAComboRank1Max;
    }
    set {
      __isset.nTRAComboRank1Max = true;
      this._nTRAComboRank1Max = value;
    }
  }

  /// <summary>
  /// This is the rank value itself, kept apart from the Min/Max bounds. Setting it does not read or
  /// check those bounds.
  /// </summary>
  public int NTRAComboRank1 {
    get {
      return _nTRAComboRank1;
    }
    set {
      __isset.nTRAComboRank1 = true;
      this._nTRAComboRank1 = value;
    }
  }

  public int NTRAComboRank2Min {
    get {
      return _nTRAComboRank2Min;
    }
    set {
      __isset.nTRAComboRank2Min = true;
      this._nTRAComboRank2Min = value;
    }
  }

  public int NTRAComboRank2Max {
    get {
      return _nTRAComboRank2Max;
    }
    set {
      __isset.nTRAComboRank2Max = true;
      this._nTRAComboRank2Max = value;
    }
  }

  public int NTRAComboRank2 {
    get {
      return _nTRAComboRank2;
    }
    set {
      __isset.nTRAComboRank2 = true;
      this._nTRAComboRank2 = value;
    }
  }

  public int NTRAComboRank3Min {
    get {
      return _nTRAComboRank3Min;
    }
    set {
      __isset.nTRAComboRank3Min = true;
      this._nTRAComboRank3Min = value;
    }
  }

  public int NTRAComboRank3Max {
    get {
      return _nTRAComboRank3Max;
    }
    set {
      __isset.nTRAComboRank3Max = true;
      this._nTRAComboRank3Max = value;
    }
  }

  public int NTRAComboRank3 {
    get {
      return _nTRAComboRank3;
    }
    set {
      __isset.nTRAComboRank3 = true;
      this._nTRAComboRank3 = value;
    }
  }

  public int NTRAComboRank4Min {
    get {
      return _nTRAComboRank4Min;
    }
    set {
      __isset.nTRAComboRank4Min = true;
      this._nTRAComboRank4Min = value;
    }
  }

  public int NTRAComboRank4Max {
    get {
      return _nTRAComboRank4Max;
    }
    set {
      __isset.nTRAComboRank4Max = true;
      this._nTRAComboRank4Max = value;
    }
  }

  public int NTRAComboRank4 {
    get {
      return _nTRAComboRank4;
    }
    set {
      __isset.nTRAComboRank4 = true;
      this._nTRAComboRank4 = value;
    }
  }

  /// <summary>
  /// The four perfect combo params are stored like the other ints, and nothing here orders or
  /// relates them. For example, Param1 = 50 with Param2 = 10 is kept as given.
  /// </summary>
  public int NTRAPerfectComboParam1 {
    get {
      return _nTRAPerfectComboParam1;
    }
    set {
      __isset.nTRAPerfectComboParam1 = true;
      this._nTRAPerfectComboParam1 = value;
    }
  }

  public int NTRAPerfectComboParam2 {
    get {
      return _nTRAPerfectComboParam2;
    }
    set {
      __isset.nTRAPerfectComboParam2 = true;
      this._nTRAPerfectComboParam2 = value;
    }
  }

  public int NTRAPerfectComboParam3 {
    get {
      return _nTRAPerfectComboParam3;
    }
    set {
      __isset.nTRAPerfectComboParam3 = true;
      this._nTRAPerfectComboParam3 = value;
    }
  }

  public int NTRAPerfectComboParam4 {
    get {
      return _nTRAPerfectComboParam4;
    }
    set {
      __isset.nTRAPerfectComboParam4 = true;
      this._nTRAPerfectComboParam4 = value;
    }
  }

  /// <summary>
  /// The counter ID is kept as a plain int with no lookup or existence check, so any number can be
  /// stored, 0 included.
  /// </summary>
  public int NTRAPlayer16CounterID {
    get {
      return _nTRAPlayer16CounterID;
    }
    set {
      __isset.nTRAPlayer16CounterID = true;
      this._nTRAPlayer16CounterID = value;
    }
  }

  /// <summary>
  /// These DYN inputs sit among the TRA members in declaration order. Order plays no part in how
  /// the shown members behave; each property touches only its own field and flag.
  /// </summary>
  public int NDYNInput0 {
    get {
      return _nDYNInput0;
    }
    set {
      __isset.nDYNInput0 = true;
      this._nDYNInput0 = value;
    }
  }

  public int NDYNInput1 {
    get {
      return _nDYNInput1;
    }
    set {
      __isset.nDYNInput1 = true;
      this._nDYNInput1 = value;
    }
  }

  /// <summary>
  /// The two TRA params default to 0 and stay unflagged until assigned.
  /// </summary>
  public int NTRAParam1 {
    get {
      return _nTRAParam1;
    }
    set {
      __isset.nTRAParam1 = true;
      this._nTRAParam1 = value;
    }
  }

  public int NTRAParam2 {
    get {
      return _nTRAParam2;
    }
    set {
      __isset.nTRAParam2 = true;
      this._nTRAParam2 = value;
    }
  }

  /// <summary>
  /// The double properties use the same pattern as the int ones. No check rejects NaN, infinities
  /// or negatives, so a value of -1.0 or double.NaN is stored and reported as set.
  /// </summary>
  public double TRA2ActivationEnergyEasy {
    get {
      return _TRA2ActivationEnergyEasy;
    }
    set {
      __isset.TRA2ActivationEnergyEasy = true;
      this._TRA2ActivationEnergyEasy = value;
    }
  }

  public double TRA2ActivationEnergyNormal {
    get {
      return _TRA2ActivationEnergyNormal;
    }
    set {
      __isset.TRA2ActivationEnergyNormal = true;
      this._TRA2ActivationEnergyNormal = value;
    }
  }

  public double TRA2ActivationEnergyHard {
    get {
      return _TRA2ActivationEnergyHard;
    }
    set {
      __isset.TRA2ActivationEnergyHard = true;
      this._TRA2ActivationEnergyHard = value;
    }
  }

  public double TRA2ActivationEnergyCrazy {
    get {
      return _TRA2ActivationEnergyCrazy;
    }
    set {
      __isset.TRA2ActivationEnergyCrazy = true;
      this._TRA2ActivationEnergyCrazy = value;
    }
  }

  /// <summary>
  /// The energy time properties are four per-difficulty doubles, Easy to Crazy. Setting one
  /// difficulty leaves the other three and their flags untouched.
  /// </summary>
  public double TRA2EnergyTimeEasy {
    get {
      return _TRA2EnergyTimeEasy;
    }
    set {
      __isset.TRA2EnergyTimeEasy = true;
      this._TRA2EnergyTimeEasy = value;
    }
  }

  public double TRA2EnergyTimeNormal {
    get {
      return _TRA2EnergyTimeNormal;
    }
    set {
      __isset.TRA2EnergyTimeNormal = true;
      this._TRA2EnergyTimeNormal = value;
    }
  }

  public double TRA2EnergyTimeHard {
    get {
      return _TRA2EnergyTimeHard;
    }
    set {
      __isset.TRA2EnergyTimeHard = true;
      this._TRA2EnergyTimeHard = value;
    }
  }

  public double TRA2EnergyTimeCrazy {
    get {
      return _TRA2EnergyTimeCrazy;
    }
    set {
      __isset.TRA2EnergyTimeCrazy = true;
      this._TRA2EnergyTimeCrazy = value;
    }
  }

  /// <summary>
  /// Rates are not limited to any range. A value such as 1.5 or -0.2 is stored as given, so any
  /// bounds must be enforced by whatever consumes it.
  /// </summary>
  public double TRA2Rank_0_PerfectRate {
    get {
      return _TRA2Rank_0_PerfectRate;
    }
    set {
      __isset.TRA2Rank_0_PerfectRate = true;
      this._TRA2Rank_0_PerfectRate = value;
    }
  }

  public double TRA2Rank_1_PerfectRate {
    get {
      return _TRA2Rank_1_PerfectRate;
    }
    set {
      __isset.TRA2Rank_1_PerfectRate = true;
      this._TRA2Rank_1_PerfectRate = value;
    }
  }

  public double TRA2Rank_2_PerfectRate {
    get {
      return _TRA2Rank_2_PerfectRate;
    }
    set {
      __isset.TRA2Rank_2_PerfectRate = true;
      this._TRA2Rank_2_PerfectRate = value;
    }
  }

  public double TRA2Rank_3_PerfectRate {
    get {
      return _TRA2Rank_3_PerfectRate;
    }
    set {
      __isset.TRA2Rank_3_PerfectRate = true;
      this._TRA2Rank_3_PerfectRate = value;
    }
  }

  public double TRA2Rank_4_PerfectRate {
    get {
      return _TRA2Rank_4_PerfectRate;
    }
    set {
      __isset.TRA2Rank_4_PerfectRate = true;
      this._TRA2Rank_4_PerfectRate = value;
    }
  }

  public double TRA2Rank_5_PerfectRate {
    get {
      return _TRA2Rank_5_PerfectRate;
    }
    set {
      __isset.TRA2Rank_5_PerfectRate = true;
      this._TRA2Rank_5_PerfectRate = value;
    }
  }

  /// <summary>
  /// The miss rates form their own six slots, separate from the perfect rates above. Nothing here
  /// relates a rank's perfect rate to its miss rate, such as requiring the pair to sum to at most
  /// 1.
  /// </summary>
  public double TRA2Rank_0_MissRate {
    get {
      return _TRA2Rank_0_MissRate;
    }
    set {
      __isset.TRA2Rank_0_MissRate = true;
      this._TRA2Rank_0_MissRate = value;
    }
  }

  public double TRA2Rank_1_MissRate {
    get {
      return _TRA2Rank_1_MissRate;
    }
    set {
      __isset.TRA2Rank_1_MissRate = true;
      this._TRA2Rank_1_MissRate = value;
    }
  }

  public double TRA2Rank_2_MissRate {
    get {
      return _TRA2Rank_2_MissRate;
    }
    set {
      __isset.TRA2Rank_2_MissRate = true;
      this._TRA2Rank_2_MissRate = value;
    }
  }

  public double TRA2Rank_3_MissRate {
    get {
      return _TRA2Rank_3_MissRate;
    }
    set {
      __isset.TRA2Rank_3_MissRate = true;
      this._TRA2Rank_3_MissRate = value;
    }
  }

  public double TRA2Rank_4_MissRate {
    get {
      return _TRA2Rank_4_MissRate;
    }
    set {
      __isset.TRA2Rank_4_MissRate = true;
      this._TRA2Rank_4_MissRate = value;
    }
  }

  public double TRA2Rank_5_MissRate {
    get {
      return _TRA2Rank_5_MissRate;
    }
    set {
      __isset.TRA2Rank_5_MissRate = true;
      this._TRA2Rank_5_MissRate = value;
    }
  }

  /// <summary>
  /// The DYN properties start here and follow the same getter/setter pattern as the TRA ones.
  /// </summary>
  public int NDYNInput2 {
    get {
      return _nDYNInput2;
    }
    set {
      __isset.nDYNInput2 = true;
      this._nDYNInput2 = value;
    }
  }

  /// <summary>
  /// Origin and Other are two separate ints, each with its own flag. Setting one does not derive or
  /// change the other.
  /// </summary>
  public int NDYNInput3_Origin {
    get {
      return _nDYNInput3_Origin;
    }
    set {
      __isset.nDYNInput3_Origin = true;
      this._nDYNInput3_Origin = value;
    }
  }

  public int NDYNInput3_Other {
    get {
      return _nDYNInput3_Other;
    }
    set {
      __isset.nDYNInput3_Other = true;
      this._nDYNInput3_Other = value;
    }
  }

  public int NDYNInput4 {
    get {
      return _nDYNInput4;
    }
    set {
      __isset.nDYNInput4 = true;
      this._nDYNInput4 = value;
    }
  }

  /// <summary>
  /// This property has no N prefix, unlike its neighbours, but behaves the same. Its flag is named
  /// DYNInput5 to match the field.
  /// </summary>
  public int DYNInput5 {
    get {
      return _DYNInput5;
    }
    set {
      __isset.DYNInput5 = true;
      this._DYNInput5 = value;
    }
  }

  /// <summary>
  /// The angle is a plain int with no normalisation: setting 370 stores 370, not 10, and setting
  /// -90 stores -90.
  /// </summary>
  public int DYNInput4Angle {
    get {
      return _DYNInput4Angle;
    }
    set {
      __isset.DYNInput4Angle = true;
      this._DYNInput4Angle = value;
    }
  }

  /// <summary>
  /// These mirror NTRAGood and its siblings for the DYN group, with independent fields and flags.
  /// </summary>
  public int NDYNGood {
    get {
      return _nDYNGood;
    }
    set {
      __isset.nDYNGood = true;
      this._nDYNGood = value;
    }
  }

  public int NDYNGreat {
    get {
      return _nDYNGreat;
    }
    set {
      __isset.nDYNGreat = true;
      this._nDYNGreat = value;
    }
  }

  public int NDYNPerfect {
    get {
      return _nDYNPerfect;
    }
    set {
      __isset.nDYNPerfect = true;
      this._nDYNPerfect = value;
    }
  }

  /// <summary>
  /// The DYN combo ranks have the same three-part shape as the TRA ones. As there, Min, Max and
  /// value are unchecked against one another.
  /// </summary>
  public int NDYNComboRank1Min {
    get {
      return _nDYNComboRank1Min;
    }
    set {
      __isset.nDYNComboRank1Min = true;
      this._nDYNComboRank1Min = value;
    }
  }

  public int NDYNComboRank1Max {
    get {
      return _nDYNComboRank1Max;
    }
    set {
      __isset.nDYNComboRank1Max = true;
      this._nDYNComboRank1Max = value;
    }
  }

  public int NDYNComboRank1 {
    get {
      return _nDYNComboRank1;
    }
    set {
      __isset.nDYNComboRank1 = true;
      this._nDYNComboRank1 = value;
    }
  }

  public int NDYNComboRank2Min {
    get {
      return _nDYNComboRank2Min;
    }
    set {
      __isset.nDYNComboRank2Min = true;
      this._nDYNComboRank2Min = value;
    }
  }

  public int NDYNComboRank2Max {
    get {
      return _nDYNComboRank2Max;
    }
    set {
      __isset.nDYNComboRank2Max = true;
      this._nDYNComboRank2Max = value;
    }
  }

  public int NDYNComboRank2 {
    get {
      return _nDYNComboRank2;
    }
    set {
      __isset.nDYNComboRank2 = true;
      this._nDYNComboRank2 = value;
    }
  }

  public int NDYNComboRank3Min {
    get {
      return _nDYNComboRank3Min;
    }
    set {
      __isset.nDYNComboRank3Min = true;
      this._nDYNComboRank3Min = value;
    }
  }

  public int NDYNComboRank3Max {
    get {
      return _nDYNComboRank3Max;
    }
    set {
      __isset.nDYNComboRank3Max = true;
      this._nDYNComboRank3Max = value;
    }
  }

  public int NDYNComboRank3 {
    get {
      return _nDYNComboRank3;
    }
    set {
      __isset.nDYNComboRank3 = true;
      this._nDYNComboRank3 = value;
    }
  }

  public int NDYNComboRank4Min {
    get {
      return _nDYNComboRank4Min;
    }
    set {
      __isset.nDYNComboRank4Min = true;
      this._nDYNComboRank4Min = value;
    }
  }

  public int NDYNComboRank4Max {
    get {
      return _nDYNComboRank4Max;
    }
    set {
      __isset.nDYNComboRank4Max = true;
      this._nDYNComboRank4Max = value;
    }
  }

  public int NDYNComboRank4 {
    get {
      return _nDYNComboRank4;
    }
    set {
      __isset.nDYNComboRank4 = true;
      this._nDYNComboRank4 = value;
    }
  }

  /// <summary>
  /// The DYN perfect combo params are four independent ints, stored unchanged whatever their order
  /// or sign.
  /// </summary>
  public int NDYNPerfectComboParam1 {
    get {
      return _nDYNPerfectComboParam1;
    }
    set {
      __isset.nDYNPerfectComboParam1 = true;
      this._nDYNPerfectComboParam1 = value;
    }
  }

  public int NDYNPerfectComboParam2 {
    get {
      return _nDYNPerfectComboParam2;
    }
    set {
      __isset.nDYNPerfectComboParam2 = true;
      this._nDYNPerfectComboParam2 = value;
    }
  }

  public int NDYNPerfectComboParam3 {
    get {
      return _nDYNPerfectComboParam3;
    }
    set {
      __isset.nDYNPerfectComboParam3 = true;
      this._nDYNPerfectComboParam3 = value;
    }
  }

  /// <summary>
  /// This is the last property shown and matches the rest: assigning it marks
  /// nDYNPerfectComboParam4 in __isset and stores the int unchanged.
  /// </summary>
  public int NDYNPerfectComboParam4 {
    get {
      return _nDYNPerfectComboParam4;
    }
    set {
      __isset.nDYNPerfectComboParam4 = true;
      this._nDYNPerfectComboParam4 = value;
    }
  }
}
