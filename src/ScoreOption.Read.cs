/*
 * Deserializes a ScoreOption from a Thrift protocol. It walks the struct's fields in whatever
 * order they arrive and routes each one by its numeric id to a property setter, after checking
 * that the wire type matches the type expected for that id. Scalar ids carry I32 or Double values.
 * A few ids carry lists, which two static helpers turn into new List<int> or List<ScoreComboPower>
 * objects; the second helper hands each element to ScoreComboPower.Read. Anything unrecognised or
 * mistyped is consumed with TProtocolUtil.Skip, so the stream stays aligned. The caller must
 * position the protocol at the start of a ScoreOption struct, and the method leaves it just past
 * that struct's end.
 */
using System.Collections.Generic;
using Thrift.Protocol;

// Read of ScoreOption, the counterpart of its Write (ScoreOption.Write.cs): the same field ids and types.
public partial class ScoreOption : TBase
{
  /// <summary>
  /// Updates this instance in place, and nothing is reset before the loop. Every property whose id
  /// is absent from the stream, or arrives with the wrong wire type, keeps the value it had before
  /// the call. Reading into a freshly constructed object leaves such properties at their defaults,
  /// while reusing an object can mix old and new values.
  /// </summary>
  public void Read(TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    // Fields may arrive in any order and in any subset. The Stop marker is the loop's only normal
    // exit, so each struct on the wire must end with one.
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // A Stop field has no id or value to dispatch, so the loop leaves before reaching the
      // switch.
      if (field.Type == TType.Stop) {
        break;
      }
      // Dispatch is by field id alone and the field name on the wire is never consulted, so
      // changing an id would stop data written under the old id from landing in the property. Each
      // case also checks the wire type. For example, id 32 sent as Double sets
      // TRA2ActivationEnergyEasy, while id 32 sent as I32 is skipped and the property keeps its
      // previous value.
      switch (field.ID)
      {
        // Ids 1 to 31 all expect I32. Ids 28 and 29 fill NDYNInput0 and NDYNInput1 in the middle
        // of the NTRA properties. ReadI32 yields a signed 32-bit int, so negative numbers pass
        // through as they are.
        case 1: if (field.Type == TType.I32) { NTRA2Input0 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 2: if (field.Type == TType.I32) { NTRA2Input1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 3: if (field.Type == TType.I32) { NTRA2Input2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 4: if (field.Type == TType.I32) { NTRA4Input0 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 5: if (field.Type == TType.I32) { NTRA4Input1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 6: if (field.Type == TType.I32) { NTRA4Input2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 7: if (field.Type == TType.I32) { NTRA4Input3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 8 to 10 hold three values in Good, Great, Perfect order. The same order recurs at 59
        // to 61 and at 115 to 117.
        case 8: if (field.Type == TType.I32) { NTRAGood = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 9: if (field.Type == TType.I32) { NTRAGreat = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 10: if (field.Type == TType.I32) { NTRAPerfect = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Each of the four combo ranks comes as a triple of ids in Min, Max, then value order: 11
        // to 13, 14 to 16, 17 to 19 and 20 to 22. Each id is stored on its own, and no relation
        // between Min and Max is checked here.
        case 11: if (field.Type == TType.I32) { NTRAComboRank1Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 12: if (field.Type == TType.I32) { NTRAComboRank1Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 13: if (field.Type == TType.I32) { NTRAComboRank1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 14: if (field.Type == TType.I32) { NTRAComboRank2Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 15: if (field.Type == TType.I32) { NTRAComboRank2Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 16: if (field.Type == TType.I32) { NTRAComboRank2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 17: if (field.Type == TType.I32) { NTRAComboRank3Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 18: if (field.Type == TType.I32) { NTRAComboRank3Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 19: if (field.Type == TType.I32) { NTRAComboRank3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 20: if (field.Type == TType.I32) { NTRAComboRank4Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 21: if (field.Type == TType.I32) { NTRAComboRank4Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 22: if (field.Type == TType.I32) { NTRAComboRank4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 23 to 26 fill four PerfectComboParam values. The DYN and Btl groups keep the same
        // four-value shape at 74 to 77 and at 130 to 133.
        case 23: if (field.Type == TType.I32) { NTRAPerfectComboParam1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 24: if (field.Type == TType.I32) { NTRAPerfectComboParam2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 25: if (field.Type == TType.I32) { NTRAPerfectComboParam3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 26: if (field.Type == TType.I32) { NTRAPerfectComboParam4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Id 27 is one of three single I32 Player16CounterID ids, at 27, 78 and 134. Two further
        // SysPlayer16CounterID ids come later, at 184 and 189.
        case 27: if (field.Type == TType.I32) { NTRAPlayer16CounterID = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 28: if (field.Type == TType.I32) { NDYNInput0 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 29: if (field.Type == TType.I32) { NDYNInput1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 30: if (field.Type == TType.I32) { NTRAParam1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 31: if (field.Type == TType.I32) { NTRAParam2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 32 to 52 switch to Double. A sender that writes any of them as I32 has them skipped,
        // not converted, so both sides must agree on the type for each id as well as on the id
        // itself.
        case 32: if (field.Type == TType.Double) { TRA2ActivationEnergyEasy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 33: if (field.Type == TType.Double) { TRA2ActivationEnergyNormal = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 34: if (field.Type == TType.Double) { TRA2ActivationEnergyHard = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 35: if (field.Type == TType.Double) { TRA2ActivationEnergyCrazy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 36 to 39 repeat the Easy, Normal, Hard, Crazy order of 32 to 35 for the energy time
        // values. The DYN properties use the same order at 81 to 84 and 86 to 89, and the FBTL
        // properties use it at 137 to 144.
        case 36: if (field.Type == TType.Double) { TRA2EnergyTimeEasy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 37: if (field.Type == TType.Double) { TRA2EnergyTimeNormal = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 38: if (field.Type == TType.Double) { TRA2EnergyTimeHard = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 39: if (field.Type == TType.Double) { TRA2EnergyTimeCrazy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 40: if (field.Type == TType.Double) { TRA2Rank_0_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 41: if (field.Type == TType.Double) { TRA2Rank_1_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 42: if (field.Type == TType.Double) { TRA2Rank_2_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 43: if (field.Type == TType.Double) { TRA2Rank_3_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 44: if (field.Type == TType.Double) { TRA2Rank_4_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // The numbering jumps from 44 to 46 here. No case handles id 45, so a field arriving with
        // that id falls through to default and is skipped like any unknown id.
        case 46: if (field.Type == TType.Double) { TRA2Rank_5_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 47 to 52 fill the six MissRate values for ranks 0 to 5. They mirror the PerfectRate
        // ids just above, which are 40 to 44 and 46.
        case 47: if (field.Type == TType.Double) { TRA2Rank_0_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 48: if (field.Type == TType.Double) { TRA2Rank_1_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 49: if (field.Type == TType.Double) { TRA2Rank_2_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 50: if (field.Type == TType.Double) { TRA2Rank_3_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 51: if (field.Type == TType.Double) { TRA2Rank_4_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 52: if (field.Type == TType.Double) { TRA2Rank_5_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // From 53 the values are I32 again. Ids 53 to 80 repeat the NTRA layout for the NDYN and
        // DYN properties: inputs, then Good, Great, Perfect, then Min, Max, value triples at 62 to
        // 73, then the four params, the counter id and two params.
        case 53: if (field.Type == TType.I32) { NDYNInput2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 54: if (field.Type == TType.I32) { NDYNInput3_Origin = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 55: if (field.Type == TType.I32) { NDYNInput3_Other = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 56: if (field.Type == TType.I32) { NDYNInput4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 57: if (field.Type == TType.I32) { DYNInput5 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 58: if (field.Type == TType.I32) { DYNInput4Angle = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 59: if (field.Type == TType.I32) { NDYNGood = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 60: if (field.Type == TType.I32) { NDYNGreat = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 61: if (field.Type == TType.I32) { NDYNPerfect = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 62: if (field.Type == TType.I32) { NDYNComboRank1Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 63: if (field.Type == TType.I32) { NDYNComboRank1Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 64: if (field.Type == TType.I32) { NDYNComboRank1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 65: if (field.Type == TType.I32) { NDYNComboRank2Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 66: if (field.Type == TType.I32) { NDYNComboRank2Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 67: if (field.Type == TType.I32) { NDYNComboRank2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 68: if (field.Type == TType.I32) { NDYNComboRank3Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 69: if (field.Type == TType.I32) { NDYNComboRank3Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 70: if (field.Type == TType.I32) { NDYNComboRank3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 71: if (field.Type == TType.I32) { NDYNComboRank4Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 72: if (field.Type == TType.I32) { NDYNComboRank4Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 73: if (field.Type == TType.I32) { NDYNComboRank4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 74: if (field.Type == TType.I32) { NDYNPerfectComboParam1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 75: if (field.Type == TType.I32) { NDYNPerfectComboParam2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 76: if (field.Type == TType.I32) { NDYNPerfectComboParam3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 77: if (field.Type == TType.I32) { NDYNPerfectComboParam4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 78: if (field.Type == TType.I32) { NDYNPlayer16CounterID = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 79: if (field.Type == TType.I32) { NDYNParam1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 80: if (field.Type == TType.I32) { NDYNParam2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 81 to 111 are Double again. They cover the DYN energy and rate values and then the
        // radius values.
        case 81: if (field.Type == TType.Double) { DYNActivationEnergyEasy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 82: if (field.Type == TType.Double) { DYNActivationEnergyNormal = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 83: if (field.Type == TType.Double) { DYNActivationEnergyHard = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 84: if (field.Type == TType.Double) { DYNActivationEnergyCrazy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // No case handles id 85, so the default branch skips it and the DYNEnergyTime values start
        // at 86.
        case 86: if (field.Type == TType.Double) { DYNEnergyTimeEasy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 87: if (field.Type == TType.Double) { DYNEnergyTimeNormal = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 88: if (field.Type == TType.Double) { DYNEnergyTimeHard = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 89: if (field.Type == TType.Double) { DYNEnergyTimeCrazy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 90 to 101 hold PerfectRate and then MissRate for ranks 0 to 5 with no gaps in the
        // numbering.
        case 90: if (field.Type == TType.Double) { DYNRank_0_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 91: if (field.Type == TType.Double) { DYNRank_1_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 92: if (field.Type == TType.Double) { DYNRank_2_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 93: if (field.Type == TType.Double) { DYNRank_3_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 94: if (field.Type == TType.Double) { DYNRank_4_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 95: if (field.Type == TType.Double) { DYNRank_5_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 96: if (field.Type == TType.Double) { DYNRank_0_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 97: if (field.Type == TType.Double) { DYNRank_1_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 98: if (field.Type == TType.Double) { DYNRank_2_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 99: if (field.Type == TType.Double) { DYNRank_3_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 100: if (field.Type == TType.Double) { DYNRank_4_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 101: if (field.Type == TType.Double) { DYNRank_5_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 102 to 111 each set a single Double. After FStarParam, the nine radius properties
        // come in groups of three per prefix (DYN, TRA, Btl), each group in Good, Great, Perfect
        // order.
        case 102: if (field.Type == TType.Double) { FStarParam = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 103: if (field.Type == TType.Double) { FDYNGoodRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 104: if (field.Type == TType.Double) { FDYNGreatRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 105: if (field.Type == TType.Double) { FDYNPerfectRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 106: if (field.Type == TType.Double) { FTRAGoodRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 107: if (field.Type == TType.Double) { FTRAGreatRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 108: if (field.Type == TType.Double) { FTRAPerfectRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 109: if (field.Type == TType.Double) { FBtlGoodRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 110: if (field.Type == TType.Double) { FBtlGreatRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 111: if (field.Type == TType.Double) { FBtlPerfectRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 112 to 136 return to I32 and follow the same sequence as the other I32 groups. The
        // order is inputs, Good, Great, Perfect, four Min, Max, value triples at 118 to 129, the
        // four perfect combo params, the Player16CounterID, and then two params.
        case 112: if (field.Type == TType.I32) { NBtlInput0 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 113: if (field.Type == TType.I32) { NBtlInput1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 114: if (field.Type == TType.I32) { NBtlInput2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 115: if (field.Type == TType.I32) { NBtlGood = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 116: if (field.Type == TType.I32) { NBtlGreat = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 117: if (field.Type == TType.I32) { NBtlPerfect = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 118: if (field.Type == TType.I32) { NBtlComboRank1Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 119: if (field.Type == TType.I32) { NBtlComboRank1Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 120: if (field.Type == TType.I32) { NBtlComboRank1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 121: if (field.Type == TType.I32) { NBtlComboRank2Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 122: if (field.Type == TType.I32) { NBtlComboRank2Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 123: if (field.Type == TType.I32) { NBtlComboRank2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 124: if (field.Type == TType.I32) { NBtlComboRank3Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 125: if (field.Type == TType.I32) { NBtlComboRank3Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 126: if (field.Type == TType.I32) { NBtlComboRank3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 127: if (field.Type == TType.I32) { NBtlComboRank4Min = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 128: if (field.Type == TType.I32) { NBtlComboRank4Max = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 129: if (field.Type == TType.I32) { NBtlComboRank4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 130: if (field.Type == TType.I32) { NBtlPerfectComboParam1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 131: if (field.Type == TType.I32) { NBtlPerfectComboParam2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 132: if (field.Type == TType.I32) { NBtlPerfectComboParam3 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 133: if (field.Type == TType.I32) { NBtlPerfectComboParam4 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 134: if (field.Type == TType.I32) { NBtlPlayer16CounterID = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 135: if (field.Type == TType.I32) { NBtlParam1 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 136: if (field.Type == TType.I32) { NBtlParam2 = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 137 to 158 are the Double values for the FBTL properties, laid out like 32 to 52.
        // Activation energy and energy time come per difficulty, followed by PerfectRate and
        // MissRate per rank.
        case 137: if (field.Type == TType.Double) { FBTLActivationEnergyEasy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 138: if (field.Type == TType.Double) { FBTLActivationEnergyNormal = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 139: if (field.Type == TType.Double) { FBTLActivationEnergyHard = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 140: if (field.Type == TType.Double) { FBTLActivationEnergyCrazy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 141: if (field.Type == TType.Double) { FBTLEnergyTimeEasy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 142: if (field.Type == TType.Double) { FBTLEnergyTimeNormal = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 143: if (field.Type == TType.Double) { FBTLEnergyTimeHard = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 144: if (field.Type == TType.Double) { FBTLEnergyTimeCrazy = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 145: if (field.Type == TType.Double) { FBTLRank_0_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 146: if (field.Type == TType.Double) { FBTLRank_1_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 147: if (field.Type == TType.Double) { FBTLRank_2_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 148: if (field.Type == TType.Double) { FBTLRank_3_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Id 149 has no case. FBTLRank_4_PerfectRate is read from id 150, and a field sent as 149
        // is skipped.
        case 150: if (field.Type == TType.Double) { FBTLRank_4_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 151: if (field.Type == TType.Double) { FBTLRank_5_PerfectRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 152: if (field.Type == TType.Double) { FBTLRank_0_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 153: if (field.Type == TType.Double) { FBTLRank_1_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 154: if (field.Type == TType.Double) { FBTLRank_2_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 155: if (field.Type == TType.Double) { FBTLRank_3_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Id 156 has no case either; FBTLRank_4_MissRate comes from id 157.
        case 157: if (field.Type == TType.Double) { FBTLRank_4_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 158: if (field.Type == TType.Double) { FBTLRank_5_MissRate = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 159 to 172 are plain I32 values. They are three unlock ranks and three unlock costs,
        // followed by eight OnlineRobotScoreDefault values covering TRA and DYN for each of the
        // four difficulty names.
        case 159: if (field.Type == TType.I32) { NUnlockRankNormal = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 160: if (field.Type == TType.I32) { NUnlockRankHard = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 161: if (field.Type == TType.I32) { NUnlockRankCrazy = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 162: if (field.Type == TType.I32) { NUnlockCostNormal = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 163: if (field.Type == TType.I32) { NUnlockCostHard = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 164: if (field.Type == TType.I32) { NUnlockCostCrazy = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 165: if (field.Type == TType.I32) { OnlineRobotScoreDefaultTRAEasy = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 166: if (field.Type == TType.I32) { OnlineRobotScoreDefaultTRANormal = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 167: if (field.Type == TType.I32) { OnlineRobotScoreDefaultTRAHard = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 168: if (field.Type == TType.I32) { OnlineRobotScoreDefaultTRACrazy = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 169: if (field.Type == TType.I32) { OnlineRobotScoreDefaultDYNEasy = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 170: if (field.Type == TType.I32) { OnlineRobotScoreDefaultDYNNormal = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 171: if (field.Type == TType.I32) { OnlineRobotScoreDefaultDYNHard = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 172: if (field.Type == TType.I32) { OnlineRobotScoreDefaultDYNCrazy = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // The Fluctuation values at 173 and 174 are the only Double fields between 159 and 179.
        // Every other id in that range expects I32.
        case 173: if (field.Type == TType.Double) { OnlineRobotScoreFluctuation = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 174: if (field.Type == TType.Double) { OnlineRobotScoreFluctuationUp = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 175 to 178 are I32 values in Perfect, Great, Good, Miss order, which differs from
        // the Good, Great, Perfect order used by the earlier groups.
        case 175: if (field.Type == TType.I32) { OnlineRobotScoreTRAPerfect = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 176: if (field.Type == TType.I32) { OnlineRobotScoreTRAGreat = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 177: if (field.Type == TType.I32) { OnlineRobotScoreTRAGood = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 178: if (field.Type == TType.I32) { OnlineRobotScoreTRAMiss = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Id 179 is the last single-int field before the list ids begin.
        case 179: if (field.Type == TType.I32) { BlendingDefaultTime = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // From 180 some ids carry a list, and only the outer wire type is compared against
        // TType.List. ReadIntList then reads each element with ReadI32. The property receives a
        // newly built list, so any previous list is replaced rather than extended.
        case 180: if (field.Type == TType.List) { Tra2InputBase = ReadIntList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 181: if (field.Type == TType.List) { Tra2JudgePower = ReadIntList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 182, 183, 187 and 188 hold lists of structs. Each element is decoded through
        // ScoreComboPower.Read, so an element may carry any subset of its three fields.
        case 182: if (field.Type == TType.List) { Tra2ComboPower = ReadComboPowerList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 183: if (field.Type == TType.List) { Tra2PerfectComboPower = ReadComboPowerList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // The single I32 ids 184 and 189 sit between the list groups: one follows the TRA2 lists
        // and the other follows the DYN lists.
        case 184: if (field.Type == TType.I32) { Tra2SysPlayer16CounterID = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 185: if (field.Type == TType.List) { DYNInputBase = ReadIntList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 186: if (field.Type == TType.List) { DYNJudgePower = ReadIntList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 187: if (field.Type == TType.List) { DYNComboPower = ReadComboPowerList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 188: if (field.Type == TType.List) { DYNPerfectComboPower = ReadComboPowerList(iprot); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 189: if (field.Type == TType.I32) { DYNSysPlayer16CounterID = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // Ids 190 to 196 are the trailing Double fields. They come in radius and bonus pairs for
        // DYN, TRA and BTL, with DYNStartTime last at 196.
        case 190: if (field.Type == TType.Double) { DYNExactPerfectRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 191: if (field.Type == TType.Double) { DYNExactPerfectBonus = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 192: if (field.Type == TType.Double) { TRAExactPerfectRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 193: if (field.Type == TType.Double) { TRAExactPerfectBonus = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 194: if (field.Type == TType.Double) { BTLExactPerfectRadius = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 195: if (field.Type == TType.Double) { BTLExactPerfectBonus = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        case 196: if (field.Type == TType.Double) { DYNStartTime = iprot.ReadDouble(); } else { TProtocolUtil.Skip(iprot, field.Type); } break;
        // This branch skips unknown ids, including gaps in the numbering and anything above 196.
        // Skip consumes the whole value by its wire type, nested structs and lists included, so
        // the next ReadFieldBegin starts at a field boundary.
        default:
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field that passed the Stop check is closed here, whether it was read, skipped for a
      // type mismatch or skipped as unknown, which keeps the begin and end calls paired.
      iprot.ReadFieldEnd();
    }
    // Closes the struct opened at the top. The protocol is then positioned just after this
    // ScoreOption, which is where whatever follows it on the wire begins.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Reads one list of 32-bit ints. ReadListBegin yields the header with the element count, the
  /// loop reads exactly that many values, and ReadListEnd closes the list. For a header count of 3
  /// followed by 10, 20 and 30, the result is [10, 20, 30]. A count of 0 yields an empty list, not
  /// null.
  /// </summary>
  private static List<int> ReadIntList(TProtocol iprot)
  {
    List<int> list = new List<int>();
    TList _list = iprot.ReadListBegin();
    // The header count alone drives the loop, and a count of zero or less runs it zero times.
    for (int _i = 0; _i < _list.Count; ++_i)
    {
      list.Add(iprot.ReadI32());
    }
    iprot.ReadListEnd();
    // Each call returns a distinct list instance, which the caller assigns to a property.
    return list;
  }

  /// <summary>
  /// Reads a list of ScoreComboPower structs in the same way as ReadIntList. Each element is a new
  /// object that parses its own struct, stop marker included, so after each element the protocol
  /// stands at the start of the next one. For a count of 2 the result holds two separate objects in
  /// wire order.
  /// </summary>
  private static List<ScoreComboPower> ReadComboPowerList(TProtocol iprot)
  {
    List<ScoreComboPower> list = new List<ScoreComboPower>();
    TList _list = iprot.ReadListBegin();
    for (int _i = 0; _i < _list.Count; ++_i)
    {
      // A new object per element matters because ScoreComboPower.Read leaves fields that were not
      // sent as they were. Reusing one instance would carry values from one element into the next
      // and add the same reference twice.
      ScoreComboPower _elem = new ScoreComboPower();
      _elem.Read(iprot);
      list.Add(_elem);
    }
    // Runs only after all counted elements have been consumed, pairing with the ReadListBegin
    // above.
    iprot.ReadListEnd();
    return list;
  }

}
