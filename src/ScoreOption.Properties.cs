/*
 * Holds a flat set of numeric tuning values and lists as a Thrift structure, with every value
 * exposed through a property over its own private field. Each setter stores the value and also
 * raises a matching flag in the shared __isset member. Each getter only reads the field, so the
 * flags record which properties were assigned through these setters. The values fall into parallel
 * groups under the prefixes DYN, TRA, Tra2, Btl and BTL, and many come as Easy/Normal/Hard/Crazy
 * sets or as rank 0 to 5 sets. No setter checks a range or a relation between values, and nothing
 * here ever clears a flag.
 */
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ScoreOption : TBase
{
  /// <summary>
  /// The getter returns the backing field and leaves __isset alone. The setter raises
  /// __isset.nDYNPlayer16CounterID before storing, so even assigning 0, or the value already held,
  /// counts as set. Every property below follows this same get/set pattern with its own field and
  /// flag.
  /// </summary>
  public int NDYNPlayer16CounterID
  {
    get
    {
      return _nDYNPlayer16CounterID;
    }
    set
    {
      // Both steps are plain assignments, so their order has no visible effect. They must still
      // stay paired: a value stored without its flag looks unassigned to anything that reads
      // __isset.
      __isset.nDYNPlayer16CounterID = true;
      this._nDYNPlayer16CounterID = value;
    }
  }

  /// <summary>
  /// NDYNParam1 and NDYNParam2 are independent ints. Any int is accepted, including negatives and
  /// zero, and setting one leaves the other and its flag as they were.
  /// </summary>
  public int NDYNParam1
  {
    get
    {
      return _nDYNParam1;
    }
    set
    {
      __isset.nDYNParam1 = true;
      this._nDYNParam1 = value;
    }
  }

  public int NDYNParam2
  {
    get
    {
      return _nDYNParam2;
    }
    set
    {
      __isset.nDYNParam2 = true;
      this._nDYNParam2 = value;
    }
  }

  /// <summary>
  /// There is one double per Easy, Normal, Hard and Crazy level, each with its own flag. Assigning
  /// DYNActivationEnergyEasy raises only __isset.DYNActivationEnergyEasy, and the other three
  /// levels keep their values and flags. NaN or infinity pass through unchecked.
  /// </summary>
  public double DYNActivationEnergyEasy
  {
    get
    {
      return _DYNActivationEnergyEasy;
    }
    set
    {
      __isset.DYNActivationEnergyEasy = true;
      this._DYNActivationEnergyEasy = value;
    }
  }

  public double DYNActivationEnergyNormal
  {
    get
    {
      return _DYNActivationEnergyNormal;
    }
    set
    {
      __isset.DYNActivationEnergyNormal = true;
      this._DYNActivationEnergyNormal = value;
    }
  }

  public double DYNActivationEnergyHard
  {
    get
    {
      return _DYNActivationEnergyHard;
    }
    set
    {
      __isset.DYNActivationEnergyHard = true;
      this._DYNActivationEnergyHard = value;
    }
  }

  public double DYNActivationEnergyCrazy
  {
    get
    {
      return _DYNActivationEnergyCrazy;
    }
    set
    {
      __isset.DYNActivationEnergyCrazy = true;
      this._DYNActivationEnergyCrazy = value;
    }
  }

  /// <summary>
  /// These four timing values use the same four-level layout as the activation energies. For
  /// example, assigning only DYNEnergyTimeHard = 2.5 raises a single flag, so a reader of __isset
  /// sees one of the four levels set and the other three not set by this code.
  /// </summary>
  public double DYNEnergyTimeEasy
  {
    get
    {
      return _DYNEnergyTimeEasy;
    }
    set
    {
      __isset.DYNEnergyTimeEasy = true;
      this._DYNEnergyTimeEasy = value;
    }
  }

  public double DYNEnergyTimeNormal
  {
    get
    {
      return _DYNEnergyTimeNormal;
    }
    set
    {
      __isset.DYNEnergyTimeNormal = true;
      this._DYNEnergyTimeNormal = value;
    }
  }

  public double DYNEnergyTimeHard
  {
    get
    {
      return _DYNEnergyTimeHard;
    }
    set
    {
      __isset.DYNEnergyTimeHard = true;
      this._DYNEnergyTimeHard = value;
    }
  }

  public double DYNEnergyTimeCrazy
  {
    get
    {
      return _DYNEnergyTimeCrazy;
    }
    set
    {
      __isset.DYNEnergyTimeCrazy = true;
      this._DYNEnergyTimeCrazy = value;
    }
  }

  /// <summary>
  /// Perfect rates for ranks 0 to 5 are six separate fields rather than one array. Code that walks
  /// the ranks must name each property in turn. Adding a rank means adding a field, a property and
  /// an __isset flag together.
  /// </summary>
  public double DYNRank_0_PerfectRate
  {
    get
    {
      return _DYNRank_0_PerfectRate;
    }
    set
    {
      __isset.DYNRank_0_PerfectRate = true;
      this._DYNRank_0_PerfectRate = value;
    }
  }

  public double DYNRank_1_PerfectRate
  {
    get
    {
      return _DYNRank_1_PerfectRate;
    }
    set
    {
      __isset.DYNRank_1_PerfectRate = true;
      this._DYNRank_1_PerfectRate = value;
    }
  }

  public double DYNRank_2_PerfectRate
  {
    get
    {
      return _DYNRank_2_PerfectRate;
    }
    set
    {
      __isset.DYNRank_2_PerfectRate = true;
      this._DYNRank_2_PerfectRate = value;
    }
  }

  public double DYNRank_3_PerfectRate
  {
    get
    {
      return _DYNRank_3_PerfectRate;
    }
    set
    {
      __isset.DYNRank_3_PerfectRate = true;
      this._DYNRank_3_PerfectRate = value;
    }
  }

  public double DYNRank_4_PerfectRate
  {
    get
    {
      return _DYNRank_4_PerfectRate;
    }
    set
    {
      __isset.DYNRank_4_PerfectRate = true;
      this._DYNRank_4_PerfectRate = value;
    }
  }

  public double DYNRank_5_PerfectRate
  {
    get
    {
      return _DYNRank_5_PerfectRate;
    }
    set
    {
      __isset.DYNRank_5_PerfectRate = true;
      this._DYNRank_5_PerfectRate = value;
    }
  }

  /// <summary>
  /// The miss rates mirror the perfect rates rank by rank. Each DYNRank_n_MissRate is stored apart
  /// from DYNRank_n_PerfectRate, and no combined bound on the pair is checked here.
  /// </summary>
  public double DYNRank_0_MissRate
  {
    get
    {
      return _DYNRank_0_MissRate;
    }
    set
    {
      __isset.DYNRank_0_MissRate = true;
      this._DYNRank_0_MissRate = value;
    }
  }

  public double DYNRank_1_MissRate
  {
    get
    {
      return _DYNRank_1_MissRate;
    }
    set
    {
      __isset.DYNRank_1_MissRate = true;
      this._DYNRank_1_MissRate = value;
    }
  }

  public double DYNRank_2_MissRate
  {
    get
    {
      return _DYNRank_2_MissRate;
    }
    set
    {
      __isset.DYNRank_2_MissRate = true;
      this._DYNRank_2_MissRate = value;
    }
  }

  public double DYNRank_3_MissRate
  {
    get
    {
      return _DYNRank_3_MissRate;
    }
    set
    {
      __isset.DYNRank_3_MissRate = true;
      this._DYNRank_3_MissRate = value;
    }
  }

  public double DYNRank_4_MissRate
  {
    get
    {
      return _DYNRank_4_MissRate;
    }
    set
    {
      __isset.DYNRank_4_MissRate = true;
      this._DYNRank_4_MissRate = value;
    }
  }

  public double DYNRank_5_MissRate
  {
    get
    {
      return _DYNRank_5_MissRate;
    }
    set
    {
      __isset.DYNRank_5_MissRate = true;
      this._DYNRank_5_MissRate = value;
    }
  }

  /// <summary>
  /// FStarParam has no Easy-to-Crazy or rank siblings: it is a single double with its own field and
  /// flag.
  /// </summary>
  public double FStarParam
  {
    get
    {
      return _fStarParam;
    }
    set
    {
      __isset.fStarParam = true;
      this._fStarParam = value;
    }
  }

  /// <summary>
  /// FDYNGoodRadius, FDYNGreatRadius and FDYNPerfectRadius are three independent doubles. No
  /// ordering among them is enforced, so whoever assigns them must keep any ordering that callers
  /// rely on.
  /// </summary>
  public double FDYNGoodRadius
  {
    get
    {
      return _fDYNGoodRadius;
    }
    set
    {
      __isset.fDYNGoodRadius = true;
      this._fDYNGoodRadius = value;
    }
  }

  public double FDYNGreatRadius
  {
    get
    {
      return _fDYNGreatRadius;
    }
    set
    {
      __isset.fDYNGreatRadius = true;
      this._fDYNGreatRadius = value;
    }
  }

  public double FDYNPerfectRadius
  {
    get
    {
      return _fDYNPerfectRadius;
    }
    set
    {
      __isset.fDYNPerfectRadius = true;
      this._fDYNPerfectRadius = value;
    }
  }

  /// <summary>
  /// The TRA radii repeat the DYN triple with separate fields and flags. Changing a TRA radius
  /// never alters the matching DYN or Btl value.
  /// </summary>
  public double FTRAGoodRadius
  {
    get
    {
      return _fTRAGoodRadius;
    }
    set
    {
      __isset.fTRAGoodRadius = true;
      this._fTRAGoodRadius = value;
    }
  }

  public double FTRAGreatRadius
  {
    get
    {
      return _fTRAGreatRadius;
    }
    set
    {
      __isset.fTRAGreatRadius = true;
      this._fTRAGreatRadius = value;
    }
  }

  public double FTRAPerfectRadius
  {
    get
    {
      return _fTRAPerfectRadius;
    }
    set
    {
      __isset.fTRAPerfectRadius = true;
      this._fTRAPerfectRadius = value;
    }
  }

  /// <summary>
  /// The Btl radii form a third such triple, again with no ordering checked between Good, Great and
  /// Perfect.
  /// </summary>
  public double FBtlGoodRadius
  {
    get
    {
      return _fBtlGoodRadius;
    }
    set
    {
      __isset.fBtlGoodRadius = true;
      this._fBtlGoodRadius = value;
    }
  }

  public double FBtlGreatRadius
  {
    get
    {
      return _fBtlGreatRadius;
    }
    set
    {
      __isset.fBtlGreatRadius = true;
      this._fBtlGreatRadius = value;
    }
  }

  public double FBtlPerfectRadius
  {
    get
    {
      return _fBtlPerfectRadius;
    }
    set
    {
      __isset.fBtlPerfectRadius = true;
      this._fBtlPerfectRadius = value;
    }
  }

  /// <summary>
  /// NBtlInput0, NBtlInput1 and NBtlInput2 are numbered by name, not by index. Each is read and
  /// written separately, and each raises only its own flag.
  /// </summary>
  public int NBtlInput0
  {
    get
    {
      return _nBtlInput0;
    }
    set
    {
      __isset.nBtlInput0 = true;
      this._nBtlInput0 = value;
    }
  }

  public int NBtlInput1
  {
    get
    {
      return _nBtlInput1;
    }
    set
    {
      __isset.nBtlInput1 = true;
      this._nBtlInput1 = value;
    }
  }

  public int NBtlInput2
  {
    get
    {
      return _nBtlInput2;
    }
    set
    {
      __isset.nBtlInput2 = true;
      this._nBtlInput2 = value;
    }
  }

  /// <summary>
  /// NBtlGood, NBtlGreat and NBtlPerfect are plain ints with separate flags. Their relative sizes
  /// are not constrained here.
  /// </summary>
  public int NBtlGood
  {
    get
    {
      return _nBtlGood;
    }
    set
    {
      __isset.nBtlGood = true;
      this._nBtlGood = value;
    }
  }

  public int NBtlGreat
  {
    get
    {
      return _nBtlGreat;
    }
    set
    {
      __isset.nBtlGreat = true;
      this._nBtlGreat = value;
    }
  }

  public int NBtlPerfect
  {
    get
    {
      return _nBtlPerfect;
    }
    set
    {
      __isset.nBtlPerfect = true;
      this._nBtlPerfect = value;
    }
  }

  /// <summary>
  /// Each combo rank from 1 to 4 has a Min, a Max and a value: twelve ints in all, each with its
  /// own flag. A partly configured rank, such as Min assigned but Max not, shows up as only the Min
  /// flag raised by these setters.
  /// </summary>
  public int NBtlComboRank1Min
  {
    get
    {
      return _nBtlComboRank1Min;
    }
    set
    {
      __isset.nBtlComboRank1Min = true;
      this._nBtlComboRank1Min = value;
    }
  }

  public int NBtlComboRank1Max
  {
    get
    {
      return _nBtlComboRank1Max;
    }
    set
    {
      __isset.nBtlComboRank1Max = true;
      this._nBtlComboRank1Max = value;
    }
  }

  /// <summary>
  /// NBtlComboRank1 is stored apart from NBtlComboRank1Min and NBtlComboRank1Max. Nothing places it
  /// between them or checks that Min does not exceed Max.
  /// </summary>
  public int NBtlComboRank1
  {
    get
    {
      return _nBtlComboRank1;
    }
    set
    {
      __isset.nBtlComboRank1 = true;
      this._nBtlComboRank1 = value;
    }
  }

  /// <summary>
  /// Rank 2 repeats the rank 1 triple. Its fields share nothing with rank 1, so overlapping Min/Max
  /// spans across ranks are accepted.
  /// </summary>
  public int NBtlComboRank2Min
  {
    get
    {
      return _nBtlComboRank2Min;
    }
    set
    {
      __isset.nBtlComboRank2Min = true;
      this._nBtlComboRank2Min = value;
    }
  }

  public int NBtlComboRank2Max
  {
    get
    {
      return _nBtlComboRank2Max;
    }
    set
    {
      __isset.nBtlComboRank2Max = true;
      this._nBtlComboRank2Max = value;
    }
  }

  public int NBtlComboRank2
  {
    get
    {
      return _nBtlComboRank2;
    }
    set
    {
      __isset.nBtlComboRank2 = true;
      this._nBtlComboRank2 = value;
    }
  }

  public int NBtlComboRank3Min
  {
    get
    {
      return _nBtlComboRank3Min;
    }
    set
    {
      __isset.nBtlComboRank3Min = true;
      this._nBtlComboRank3Min = value;
    }
  }

  public int NBtlComboRank3Max
  {
    get
    {
      return _nBtlComboRank3Max;
    }
    set
    {
      __isset.nBtlComboRank3Max = true;
      this._nBtlComboRank3Max = value;
    }
  }

  public int NBtlComboRank3
  {
    get
    {
      return _nBtlComboRank3;
    }
    set
    {
      __isset.nBtlComboRank3 = true;
      this._nBtlComboRank3 = value;
    }
  }

  public int NBtlComboRank4Min
  {
    get
    {
      return _nBtlComboRank4Min;
    }
    set
    {
      __isset.nBtlComboRank4Min = true;
      this._nBtlComboRank4Min = value;
    }
  }

  public int NBtlComboRank4Max
  {
    get
    {
      return _nBtlComboRank4Max;
    }
    set
    {
      __isset.nBtlComboRank4Max = true;
      this._nBtlComboRank4Max = value;
    }
  }

  public int NBtlComboRank4
  {
    get
    {
      return _nBtlComboRank4;
    }
    set
    {
      __isset.nBtlComboRank4 = true;
      this._nBtlComboRank4 = value;
    }
  }

  /// <summary>
  /// There are four perfect-combo params, numbered 1 to 4 by name. Each is a separate int with a
  /// separate flag.
  /// </summary>
  public int NBtlPerfectComboParam1
  {
    get
    {
      return _nBtlPerfectComboParam1;
    }
    set
    {
      __isset.nBtlPerfectComboParam1 = true;
      this._nBtlPerfectComboParam1 = value;
    }
  }

  public int NBtlPerfectComboParam2
  {
    get
    {
      return _nBtlPerfectComboParam2;
    }
    set
    {
      __isset.nBtlPerfectComboParam2 = true;
      this._nBtlPerfectComboParam2 = value;
    }
  }

  public int NBtlPerfectComboParam3
  {
    get
    {
      return _nBtlPerfectComboParam3;
    }
    set
    {
      __isset.nBtlPerfectComboParam3 = true;
      this._nBtlPerfectComboParam3 = value;
    }
  }

  public int NBtlPerfectComboParam4
  {
    get
    {
      return _nBtlPerfectComboParam4;
    }
    set
    {
      __isset.nBtlPerfectComboParam4 = true;
      this._nBtlPerfectComboParam4 = value;
    }
  }

  /// <summary>
  /// This property parallels NDYNPlayer16CounterID. The two are distinct fields, so assigning one
  /// never updates the other. Tra2SysPlayer16CounterID and DYNSysPlayer16CounterID further down are
  /// also separate from both.
  /// </summary>
  public int NBtlPlayer16CounterID
  {
    get
    {
      return _nBtlPlayer16CounterID;
    }
    set
    {
      __isset.nBtlPlayer16CounterID = true;
      this._nBtlPlayer16CounterID = value;
    }
  }

  /// <summary>
  /// NBtlParam1 and NBtlParam2 mirror NDYNParam1 and NDYNParam2 but have their own storage and
  /// flags.
  /// </summary>
  public int NBtlParam1
  {
    get
    {
      return _nBtlParam1;
    }
    set
    {
      __isset.nBtlParam1 = true;
      this._nBtlParam1 = value;
    }
  }

  public int NBtlParam2
  {
    get
    {
      return _nBtlParam2;
    }
    set
    {
      __isset.nBtlParam2 = true;
      this._nBtlParam2 = value;
    }
  }

  /// <summary>
  /// The BTL energy values mirror the DYN activation energies. The backing field and flag names
  /// keep the lower-case f prefix, as in __isset.fBTLActivationEnergyEasy, while the property
  /// starts with F. Renaming one side means renaming the field, the flag and the property together.
  /// </summary>
  public double FBTLActivationEnergyEasy
  {
    get
    {
      return _fBTLActivationEnergyEasy;
    }
    set
    {
      __isset.fBTLActivationEnergyEasy = true;
      this._fBTLActivationEnergyEasy = value;
    }
  }

  public double FBTLActivationEnergyNormal
  {
    get
    {
      return _fBTLActivationEnergyNormal;
    }
    set
    {
      __isset.fBTLActivationEnergyNormal = true;
      this._fBTLActivationEnergyNormal = value;
    }
  }

  public double FBTLActivationEnergyHard
  {
    get
    {
      return _fBTLActivationEnergyHard;
    }
    set
    {
      __isset.fBTLActivationEnergyHard = true;
      this._fBTLActivationEnergyHard = value;
    }
  }

  public double FBTLActivationEnergyCrazy
  {
    get
    {
      return _fBTLActivationEnergyCrazy;
    }
    set
    {
      __isset.fBTLActivationEnergyCrazy = true;
      this._fBTLActivationEnergyCrazy = value;
    }
  }

  /// <summary>
  /// The BTL timing values repeat the Easy-to-Crazy layout with four independent doubles and four
  /// flags.
  /// </summary>
  public double FBTLEnergyTimeEasy
  {
    get
    {
      return _fBTLEnergyTimeEasy;
    }
    set
    {
      __isset.fBTLEnergyTimeEasy = true;
      this._fBTLEnergyTimeEasy = value;
    }
  }

  public double FBTLEnergyTimeNormal
  {
    get
    {
      return _fBTLEnergyTimeNormal;
    }
    set
    {
      __isset.fBTLEnergyTimeNormal = true;
      this._fBTLEnergyTimeNormal = value;
    }
  }

  public double FBTLEnergyTimeHard
  {
    get
    {
      return _fBTLEnergyTimeHard;
    }
    set
    {
      __isset.fBTLEnergyTimeHard = true;
      this._fBTLEnergyTimeHard = value;
    }
  }

  public double FBTLEnergyTimeCrazy
  {
    get
    {
      return _fBTLEnergyTimeCrazy;
    }
    set
    {
      __isset.fBTLEnergyTimeCrazy = true;
      this._fBTLEnergyTimeCrazy = value;
    }
  }

  /// <summary>
  /// The BTL perfect rates for ranks 0 to 5 are separate fields, laid out like the DYN rank rates
  /// but stored apart from them.
  /// </summary>
  public double FBTLRank_0_PerfectRate
  {
    get
    {
      return _fBTLRank_0_PerfectRate;
    }
    set
    {
      __isset.fBTLRank_0_PerfectRate = true;
      this._fBTLRank_0_PerfectRate = value;
    }
  }

  public double FBTLRank_1_PerfectRate
  {
    get
    {
      return _fBTLRank_1_PerfectRate;
    }
    set
    {
      __isset.fBTLRank_1_PerfectRate = true;
      this._fBTLRank_1_PerfectRate = value;
    }
  }

  public double FBTLRank_2_PerfectRate
  {
    get
    {
      return _fBTLRank_2_PerfectRate;
    }
    set
    {
      __isset.fBTLRank_2_PerfectRate = true;
      this._fBTLRank_2_PerfectRate = value;
    }
  }

  public double FBTLRank_3_PerfectRate
  {
    get
    {
      return _fBTLRank_3_PerfectRate;
    }
    set
    {
      __isset.fBTLRank_3_PerfectRate = true;
      this._fBTLRank_3_PerfectRate = value;
    }
  }

  public double FBTLRank_4_PerfectRate
  {
    get
    {
      return _fBTLRank_4_PerfectRate;
    }
    set
    {
      __isset.fBTLRank_4_PerfectRate = true;
      this._fBTLRank_4_PerfectRate = value;
    }
  }

  public double FBTLRank_5_PerfectRate
  {
    get
    {
      return _fBTLRank_5_PerfectRate;
    }
    set
    {
      __isset.fBTLRank_5_PerfectRate = true;
      this._fBTLRank_5_PerfectRate = value;
    }
  }

  /// <summary>
  /// The BTL miss rates pair by rank with the BTL perfect rates above. As in the DYN group, no
  /// bound ties a pair together.
  /// </summary>
  public double FBTLRank_0_MissRate
  {
    get
    {
      return _fBTLRank_0_MissRate;
    }
    set
    {
      __isset.fBTLRank_0_MissRate = true;
      this._fBTLRank_0_MissRate = value;
    }
  }

  public double FBTLRank_1_MissRate
  {
    get
    {
      return _fBTLRank_1_MissRate;
    }
    set
    {
      __isset.fBTLRank_1_MissRate = true;
      this._fBTLRank_1_MissRate = value;
    }
  }

  public double FBTLRank_2_MissRate
  {
    get
    {
      return _fBTLRank_2_MissRate;
    }
    set
    {
      __isset.fBTLRank_2_MissRate = true;
      this._fBTLRank_2_MissRate = value;
    }
  }

  public double FBTLRank_3_MissRate
  {
    get
    {
      return _fBTLRank_3_MissRate;
    }
    set
    {
      __isset.fBTLRank_3_MissRate = true;
      this._fBTLRank_3_MissRate = value;
    }
  }

  public double FBTLRank_4_MissRate
  {
    get
    {
      return _fBTLRank_4_MissRate;
    }
    set
    {
      __isset.fBTLRank_4_MissRate = true;
      this._fBTLRank_4_MissRate = value;
    }
  }

  public double FBTLRank_5_MissRate
  {
    get
    {
      return _fBTLRank_5_MissRate;
    }
    set
    {
      __isset.fBTLRank_5_MissRate = true;
      this._fBTLRank_5_MissRate = value;
    }
  }

  /// <summary>
  /// Unlock ranks exist only for Normal, Hard and Crazy; there is no Easy entry. Code that loops
  /// over all four levels must treat Easy separately.
  /// </summary>
  public int NUnlockRankNormal
  {
    get
    {
      return _nUnlockRankNormal;
    }
    set
    {
      __isset.nUnlockRankNormal = true;
      this._nUnlockRankNormal = value;
    }
  }

  public int NUnlockRankHard
  {
    get
    {
      return _nUnlockRankHard;
    }
    set
    {
      __isset.nUnlockRankHard = true;
      this._nUnlockRankHard = value;
    }
  }

  public int NUnlockRankCrazy
  {
    get
    {
      return _nUnlockRankCrazy;
    }
    set
    {
      __isset.nUnlockRankCrazy = true;
      this._nUnlockRankCrazy = value;
    }
  }

  /// <summary>
  /// Unlock costs cover the same three levels as the unlock ranks. Negative or zero costs are
  /// stored as given.
  /// </summary>
  public int NUnlockCostNormal
  {
    get
    {
      return _nUnlockCostNormal;
    }
    set
    {
      __isset.nUnlockCostNormal = true;
      this._nUnlockCostNormal = value;
    }
  }

  public int NUnlockCostHard
  {
    get
    {
      return _nUnlockCostHard;
    }
    set
    {
      __isset.nUnlockCostHard = true;
      this._nUnlockCostHard = value;
    }
  }

  public int NUnlockCostCrazy
  {
    get
    {
      return _nUnlockCostCrazy;
    }
    set
    {
      __isset.nUnlockCostCrazy = true;
      this._nUnlockCostCrazy = value;
    }
  }

  /// <summary>
  /// The TRA default robot scores come as four ints, one per level from Easy to Crazy, each flagged
  /// on its own.
  /// </summary>
  public int OnlineRobotScoreDefaultTRAEasy
  {
    get
    {
      return _OnlineRobotScoreDefaultTRAEasy;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultTRAEasy = true;
      this._OnlineRobotScoreDefaultTRAEasy = value;
    }
  }

  public int OnlineRobotScoreDefaultTRANormal
  {
    get
    {
      return _OnlineRobotScoreDefaultTRANormal;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultTRANormal = true;
      this._OnlineRobotScoreDefaultTRANormal = value;
    }
  }

  public int OnlineRobotScoreDefaultTRAHard
  {
    get
    {
      return _OnlineRobotScoreDefaultTRAHard;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultTRAHard = true;
      this._OnlineRobotScoreDefaultTRAHard = value;
    }
  }

  public int OnlineRobotScoreDefaultTRACrazy
  {
    get
    {
      return _OnlineRobotScoreDefaultTRACrazy;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultTRACrazy = true;
      this._OnlineRobotScoreDefaultTRACrazy = value;
    }
  }

  /// <summary>
  /// The DYN default robot scores repeat the four-level set, kept in fields separate from the TRA
  /// ones.
  /// </summary>
  public int OnlineRobotScoreDefaultDYNEasy
  {
    get
    {
      return _OnlineRobotScoreDefaultDYNEasy;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultDYNEasy = true;
      this._OnlineRobotScoreDefaultDYNEasy = value;
    }
  }

  public int OnlineRobotScoreDefaultDYNNormal
  {
    get
    {
      return _OnlineRobotScoreDefaultDYNNormal;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultDYNNormal = true;
      this._OnlineRobotScoreDefaultDYNNormal = value;
    }
  }

  public int OnlineRobotScoreDefaultDYNHard
  {
    get
    {
      return _OnlineRobotScoreDefaultDYNHard;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultDYNHard = true;
      this._OnlineRobotScoreDefaultDYNHard = value;
    }
  }

  public int OnlineRobotScoreDefaultDYNCrazy
  {
    get
    {
      return _OnlineRobotScoreDefaultDYNCrazy;
    }
    set
    {
      __isset.OnlineRobotScoreDefaultDYNCrazy = true;
      this._OnlineRobotScoreDefaultDYNCrazy = value;
    }
  }

  /// <summary>
  /// OnlineRobotScoreFluctuation and OnlineRobotScoreFluctuationUp are two independent doubles.
  /// Neither is derived from the other, and no sign or range is checked.
  /// </summary>
  public double OnlineRobotScoreFluctuation
  {
    get
    {
      return _OnlineRobotScoreFluctuation;
    }
    set
    {
      __isset.OnlineRobotScoreFluctuation = true;
      this._OnlineRobotScoreFluctuation = value;
    }
  }

  public double OnlineRobotScoreFluctuationUp
  {
    get
    {
      return _OnlineRobotScoreFluctuationUp;
    }
    set
    {
      __isset.OnlineRobotScoreFluctuationUp = true;
      this._OnlineRobotScoreFluctuationUp = value;
    }
  }

  /// <summary>
  /// The TRA robot scores come as Perfect, Great, Good and Miss ints, with four separate fields and
  /// flags.
  /// </summary>
  public int OnlineRobotScoreTRAPerfect
  {
    get
    {
      return _OnlineRobotScoreTRAPerfect;
    }
    set
    {
      __isset.OnlineRobotScoreTRAPerfect = true;
      this._OnlineRobotScoreTRAPerfect = value;
    }
  }

  public int OnlineRobotScoreTRAGreat
  {
    get
    {
      return _OnlineRobotScoreTRAGreat;
    }
    set
    {
      __isset.OnlineRobotScoreTRAGreat = true;
      this._OnlineRobotScoreTRAGreat = value;
    }
  }

  public int OnlineRobotScoreTRAGood
  {
    get
    {
      return _OnlineRobotScoreTRAGood;
    }
    set
    {
      __isset.OnlineRobotScoreTRAGood = true;
      this._OnlineRobotScoreTRAGood = value;
    }
  }

  public int OnlineRobotScoreTRAMiss
  {
    get
    {
      return _OnlineRobotScoreTRAMiss;
    }
    set
    {
      __isset.OnlineRobotScoreTRAMiss = true;
      this._OnlineRobotScoreTRAMiss = value;
    }
  }

  /// <summary>
  /// BlendingDefaultTime is a single int. Any value, zero or negative included, is stored and
  /// flagged.
  /// </summary>
  public int BlendingDefaultTime
  {
    get
    {
      return _BlendingDefaultTime;
    }
    set
    {
      __isset.BlendingDefaultTime = true;
      this._BlendingDefaultTime = value;
    }
  }

  /// <summary>
  /// The setter keeps the reference it is given and does not copy the list, so later changes made
  /// through the caller's reference show here. Assigning null still raises the flag, and the getter
  /// then returns null. Adding or removing items through the getter never touches __isset.
  /// </summary>
  public List<int> Tra2InputBase
  {
    get
    {
      return _Tra2InputBase;
    }
    set
    {
      __isset.Tra2InputBase = true;
      this._Tra2InputBase = value;
    }
  }

  /// <summary>
  /// Tra2JudgePower follows the same reference rules as Tra2InputBase. The two lists are
  /// independent, so no length match between them is enforced.
  /// </summary>
  public List<int> Tra2JudgePower
  {
    get
    {
      return _Tra2JudgePower;
    }
    set
    {
      __isset.Tra2JudgePower = true;
      this._Tra2JudgePower = value;
    }
  }

  /// <summary>
  /// This list holds ScoreComboPower elements, stored by reference like the int lists. Replacing
  /// the whole list raises the flag, but editing an element inside it does not.
  /// </summary>
  public List<ScoreComboPower> Tra2ComboPower
  {
    get
    {
      return _Tra2ComboPower;
    }
    set
    {
      __isset.Tra2ComboPower = true;
      this._Tra2ComboPower = value;
    }
  }

  /// <summary>
  /// Tra2PerfectComboPower is a second ScoreComboPower list, kept apart from Tra2ComboPower, with
  /// its own flag.
  /// </summary>
  public List<ScoreComboPower> Tra2PerfectComboPower
  {
    get
    {
      return _Tra2PerfectComboPower;
    }
    set
    {
      __isset.Tra2PerfectComboPower = true;
      this._Tra2PerfectComboPower = value;
    }
  }

  /// <summary>
  /// Tra2SysPlayer16CounterID is a separate int from the other counter IDs in this class.
  /// </summary>
  public int Tra2SysPlayer16CounterID
  {
    get
    {
      return _Tra2SysPlayer16CounterID;
    }
    set
    {
      __isset.Tra2SysPlayer16CounterID = true;
      this._Tra2SysPlayer16CounterID = value;
    }
  }

  /// <summary>
  /// The DYN lists repeat the Tra2 list set: input base, judge power, combo power and perfect combo
  /// power. Each is stored by reference with its own flag.
  /// </summary>
  public List<int> DYNInputBase
  {
    get
    {
      return _DYNInputBase;
    }
    set
    {
      __isset.DYNInputBase = true;
      this._DYNInputBase = value;
    }
  }

  public List<int> DYNJudgePower
  {
    get
    {
      return _DYNJudgePower;
    }
    set
    {
      __isset.DYNJudgePower = true;
      this._DYNJudgePower = value;
    }
  }

  /// <summary>
  /// As with the Tra2 version, editing DYNComboPower through the getter leaves
  /// __isset.DYNComboPower unchanged. Only assigning a new list, or null, raises the flag.
  /// </summary>
  public List<ScoreComboPower> DYNComboPower
  {
    get
    {
      return _DYNComboPower;
    }
    set
    {
      __isset.DYNComboPower = true;
      this._DYNComboPower = value;
    }
  }

  public List<ScoreComboPower> DYNPerfectComboPower
  {
    get
    {
      return _DYNPerfectComboPower;
    }
    set
    {
      __isset.DYNPerfectComboPower = true;
      this._DYNPerfectComboPower = value;
    }
  }

  /// <summary>
  /// DYNSysPlayer16CounterID closes the DYN list set and is unrelated in storage to
  /// NDYNPlayer16CounterID.
  /// </summary>
  public int DYNSysPlayer16CounterID
  {
    get
    {
      return _DYNSysPlayer16CounterID;
    }
    set
    {
      __isset.DYNSysPlayer16CounterID = true;
      this._DYNSysPlayer16CounterID = value;
    }
  }

  /// <summary>
  /// The exact-perfect values come as a radius and a bonus for each of DYN, TRA and BTL: six
  /// independent doubles. No relation is enforced between a radius here and the radius triples
  /// earlier in the class.
  /// </summary>
  public double DYNExactPerfectRadius
  {
    get
    {
      return _DYNExactPerfectRadius;
    }
    set
    {
      __isset.DYNExactPerfectRadius = true;
      this._DYNExactPerfectRadius = value;
    }
  }

  public double DYNExactPerfectBonus
  {
    get
    {
      return _DYNExactPerfectBonus;
    }
    set
    {
      __isset.DYNExactPerfectBonus = true;
      this._DYNExactPerfectBonus = value;
    }
  }

  public double TRAExactPerfectRadius
  {
    get
    {
      return _TRAExactPerfectRadius;
    }
    set
    {
      __isset.TRAExactPerfectRadius = true;
      this._TRAExactPerfectRadius = value;
    }
  }

  public double TRAExactPerfectBonus
  {
    get
    {
      return _TRAExactPerfectBonus;
    }
    set
    {
      __isset.TRAExactPerfectBonus = true;
      this._TRAExactPerfectBonus = value;
    }
  }

  public double BTLExactPerfectRadius
  {
    get
    {
      return _BTLExactPerfectRadius;
    }
    set
    {
      __isset.BTLExactPerfectRadius = true;
      this._BTLExactPerfectRadius = value;
    }
  }

  public double BTLExactPerfectBonus
  {
    get
    {
      return _BTLExactPerfectBonus;
    }
    set
    {
      __isset.BTLExactPerfectBonus = true;
      this._BTLExactPerfectBonus = value;
    }
  }

  /// <summary>
  /// DYNStartTime is the last double in the class and follows the same pattern: the setter raises
  /// its flag and then stores the value unchecked.
  /// </summary>
  public double DYNStartTime
  {
    get
    {
      return _DYNStartTime;
    }
    set
    {
      __isset.DYNStartTime = true;
      this._DYNStartTime = value;
    }
  }
}
