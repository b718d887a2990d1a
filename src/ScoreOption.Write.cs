/*
 * Serializes a ScoreOption instance to a Thrift TProtocol. It writes a struct header, then every
 * optional field whose __isset flag is true, then a field-stop marker and the struct footer.
 * Fields go out one at a time in ascending field-ID order, from 1 up to 196. Each scalar is
 * written as either a 32-bit integer or a double, and eight fields are written as lists. Four of
 * those lists hold ScoreComboPower elements, which serialize themselves onto the same protocol, so
 * their output is nested inline in this struct's stream. The method reads the object's properties
 * and __isset flags and assigns no member of the object.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ScoreOption : TBase
{
  /// <summary>
  /// A reader matches each value by its numeric field ID and wire type, so the ID and TType set in
  /// each block below form the contract with any reader. They must not change for an existing
  /// field, even if the property is renamed. A field whose flag is false produces no output at all,
  /// so unset and zero stay distinct. An __isset flag that is set with a value of 0 still puts a 0
  /// on the wire, while an unset flag leaves the field absent.
  /// </summary>
  public void Write(TProtocol oprot) {
    // The name passed to TStruct goes to the protocol with the struct header. Whether it appears
    // in the output depends on the protocol implementation, and readers that work from field IDs
    // do not rely on it.
    TStruct struc = new TStruct("ScoreOption");
    // The struct must be opened before any field call. WriteStructEnd at the bottom closes it, and
    // the nested ScoreComboPower elements written inside the list fields open and close their own
    // structs between these two calls.
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each block assigns Name, Type and ID before
    // WriteFieldBegin, so nothing from a previous block carries over. A new block must set all
    // three, or it would go out with the previous field's name, type or ID.
    TField field = new TField();
    // This starts the run of 32-bit integer fields with IDs 1 to 31. Each block tests its flag,
    // fills the descriptor, writes the field header, writes the value and closes the field. The
    // TType.I32 in the descriptor must agree with the WriteI32 call that follows. If they
    // disagreed, a reader would decode the bytes using the declared type and misread everything
    // after this field.
    if (__isset.nTRA2Input0) {
      field.Name = "nTRA2Input0";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The value comes from the property NTRA2Input0, while the guard reads the flag nTRA2Input0
      // in __isset. If the property holds a value but the flag is false, nothing is written. For
      // example, NTRA2Input0 = 5 with its flag set yields a field header with ID 1 and type I32,
      // followed by the integer 5.
      oprot.WriteI32(NTRA2Input0);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRA2Input1) {
      field.Name = "nTRA2Input1";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRA2Input1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRA2Input2) {
      field.Name = "nTRA2Input2";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRA2Input2);
      oprot.WriteFieldEnd();
    }
    // The nTRA4Input fields take IDs 4 to 7, directly after the three nTRA2Input fields at 1 to 3.
    // Each is independent, so any subset of the seven input fields can appear in the output.
    if (__isset.nTRA4Input0) {
      field.Name = "nTRA4Input0";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRA4Input0);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRA4Input1) {
      field.Name = "nTRA4Input1";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRA4Input1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRA4Input2) {
      field.Name = "nTRA4Input2";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRA4Input2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRA4Input3) {
      field.Name = "nTRA4Input3";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRA4Input3);
      oprot.WriteFieldEnd();
    }
    // A sparse object shows the effect of the flags. If only nTRAGood (ID 8) and fStarParam (ID
    // 102) have their flags set, the output is the struct header, field 8 as I32, field 102 as
    // Double, the stop marker and the struct footer. Every other block is skipped without writing
    // anything.
    if (__isset.nTRAGood) {
      field.Name = "nTRAGood";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAGood);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAGreat) {
      field.Name = "nTRAGreat";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAGreat);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAPerfect) {
      field.Name = "nTRAPerfect";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAPerfect);
      oprot.WriteFieldEnd();
    }
    // The Min, Max and plain entries for each combo rank are separate fields: 11, 12 and 13 for
    // rank 1, and so on in steps of three up to 22 for rank 4. This method writes them
    // independently, so it neither compares Min with Max nor requires all three of a rank to be
    // set together.
    if (__isset.nTRAComboRank1Min) {
      field.Name = "nTRAComboRank1Min";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank1Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank1Max) {
      field.Name = "nTRAComboRank1Max";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank1Max);
      oprot.WriteFieldEnd();
    }
    // The plain rank value is written as its own integer and is not computed here from its Min and
    // Max neighbours. Whatever the property holds is what goes out.
    if (__isset.nTRAComboRank1) {
      field.Name = "nTRAComboRank1";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank2Min) {
      field.Name = "nTRAComboRank2Min";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank2Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank2Max) {
      field.Name = "nTRAComboRank2Max";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank2Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank2) {
      field.Name = "nTRAComboRank2";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank3Min) {
      field.Name = "nTRAComboRank3Min";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank3Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank3Max) {
      field.Name = "nTRAComboRank3Max";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank3Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank3) {
      field.Name = "nTRAComboRank3";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank3);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank4Min) {
      field.Name = "nTRAComboRank4Min";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank4Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank4Max) {
      field.Name = "nTRAComboRank4Max";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank4Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAComboRank4) {
      field.Name = "nTRAComboRank4";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAComboRank4);
      oprot.WriteFieldEnd();
    }
    // The four nTRAPerfectComboParam fields take IDs 23 to 26. Like every scalar here, each is
    // optional on its own, and any 32-bit value, negative included, is written unchanged when its
    // flag is set.
    if (__isset.nTRAPerfectComboParam1) {
      field.Name = "nTRAPerfectComboParam1";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAPerfectComboParam1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAPerfectComboParam2) {
      field.Name = "nTRAPerfectComboParam2";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAPerfectComboParam2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAPerfectComboParam3) {
      field.Name = "nTRAPerfectComboParam3";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAPerfectComboParam3);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAPerfectComboParam4) {
      field.Name = "nTRAPerfectComboParam4";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAPerfectComboParam4);
      oprot.WriteFieldEnd();
    }
    // nTRAPlayer16CounterID at ID 27 is a separate field from Tra2SysPlayer16CounterID at 184
    // further down. Each has its own flag, so either can be written without the other.
    if (__isset.nTRAPlayer16CounterID) {
      field.Name = "nTRAPlayer16CounterID";
      field.Type = TType.I32;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAPlayer16CounterID);
      oprot.WriteFieldEnd();
    }
    // nDYNInput0 and nDYNInput1 take IDs 28 and 29, while nDYNInput2 and the later DYN inputs
    // appear much later, from 53. Placement is set by ID, so the DYN input fields are not
    // contiguous in the output even though their names form a sequence.
    if (__isset.nDYNInput0) {
      field.Name = "nDYNInput0";
      field.Type = TType.I32;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNInput0);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNInput1) {
      field.Name = "nDYNInput1";
      field.Type = TType.I32;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNInput1);
      oprot.WriteFieldEnd();
    }
    // nTRAParam1 and nTRAParam2 close the first integer run at IDs 30 and 31. The next block
    // switches to doubles, so the descriptor type and the write call change together at that
    // point.
    if (__isset.nTRAParam1) {
      field.Name = "nTRAParam1";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAParam1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nTRAParam2) {
      field.Name = "nTRAParam2";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NTRAParam2);
      oprot.WriteFieldEnd();
    }
    // This is the first double field, ID 32. From here through ID 52, each block pairs
    // TType.Double with WriteDouble. This method applies no range check, so any double held in the
    // property is handed to the protocol unchanged.
    if (__isset.TRA2ActivationEnergyEasy) {
      field.Name = "TRA2ActivationEnergyEasy";
      field.Type = TType.Double;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2ActivationEnergyEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2ActivationEnergyNormal) {
      field.Name = "TRA2ActivationEnergyNormal";
      field.Type = TType.Double;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2ActivationEnergyNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2ActivationEnergyHard) {
      field.Name = "TRA2ActivationEnergyHard";
      field.Type = TType.Double;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2ActivationEnergyHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2ActivationEnergyCrazy) {
      field.Name = "TRA2ActivationEnergyCrazy";
      field.Type = TType.Double;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2ActivationEnergyCrazy);
      oprot.WriteFieldEnd();
    }
    // The EnergyTime fields use IDs 36 to 39 in the order Easy, Normal, Hard, Crazy, the same
    // order as the ActivationEnergy fields at 32 to 35. A reader relies on the IDs rather than
    // this order, but keeping the two groups in step makes the difficulty pairing easy to follow.
    if (__isset.TRA2EnergyTimeEasy) {
      field.Name = "TRA2EnergyTimeEasy";
      field.Type = TType.Double;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2EnergyTimeEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2EnergyTimeNormal) {
      field.Name = "TRA2EnergyTimeNormal";
      field.Type = TType.Double;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2EnergyTimeNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2EnergyTimeHard) {
      field.Name = "TRA2EnergyTimeHard";
      field.Type = TType.Double;
      field.ID = 38;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2EnergyTimeHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2EnergyTimeCrazy) {
      field.Name = "TRA2EnergyTimeCrazy";
      field.Type = TType.Double;
      field.ID = 39;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2EnergyTimeCrazy);
      oprot.WriteFieldEnd();
    }
    // The perfect-rate fields for ranks 0 to 4 take consecutive IDs 40 to 44.
    if (__isset.TRA2Rank_0_PerfectRate) {
      field.Name = "TRA2Rank_0_PerfectRate";
      field.Type = TType.Double;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_0_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_1_PerfectRate) {
      field.Name = "TRA2Rank_1_PerfectRate";
      field.Type = TType.Double;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_1_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_2_PerfectRate) {
      field.Name = "TRA2Rank_2_PerfectRate";
      field.Type = TType.Double;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_2_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_3_PerfectRate) {
      field.Name = "TRA2Rank_3_PerfectRate";
      field.Type = TType.Double;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_3_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_4_PerfectRate) {
      field.Name = "TRA2Rank_4_PerfectRate";
      field.Type = TType.Double;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_4_PerfectRate);
      oprot.WriteFieldEnd();
    }
    // The ID for rank 5 is 46, not 45, so ID 45 is not written by this method. Thrift readers
    // locate fields by ID and skip IDs they do not know, so the jump does not disturb the
    // encoding. Giving 45 or 46 to a different field, however, would change what existing readers
    // decode.
    if (__isset.TRA2Rank_5_PerfectRate) {
      field.Name = "TRA2Rank_5_PerfectRate";
      field.Type = TType.Double;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_5_PerfectRate);
      oprot.WriteFieldEnd();
    }
    // The miss-rate fields for ranks 0 to 5 run contiguously from 47 to 52. The distance from a
    // rank's perfect rate to its miss rate is therefore seven for ranks 0 to 4 (40 to 47, 44 to
    // 51) but six for rank 5 (46 to 52). These IDs cannot be derived from one another by a single
    // offset.
    if (__isset.TRA2Rank_0_MissRate) {
      field.Name = "TRA2Rank_0_MissRate";
      field.Type = TType.Double;
      field.ID = 47;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_0_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_1_MissRate) {
      field.Name = "TRA2Rank_1_MissRate";
      field.Type = TType.Double;
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_1_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_2_MissRate) {
      field.Name = "TRA2Rank_2_MissRate";
      field.Type = TType.Double;
      field.ID = 49;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_2_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_3_MissRate) {
      field.Name = "TRA2Rank_3_MissRate";
      field.Type = TType.Double;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_3_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_4_MissRate) {
      field.Name = "TRA2Rank_4_MissRate";
      field.Type = TType.Double;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_4_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRA2Rank_5_MissRate) {
      field.Name = "TRA2Rank_5_MissRate";
      field.Type = TType.Double;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRA2Rank_5_MissRate);
      oprot.WriteFieldEnd();
    }
    // Integer fields resume at ID 53 with nDYNInput2. The run from 53 to 80 is all I32 again, so
    // the descriptor type switches back from Double here.
    if (__isset.nDYNInput2) {
      field.Name = "nDYNInput2";
      field.Type = TType.I32;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNInput2);
      oprot.WriteFieldEnd();
    }
    // nDYNInput3_Origin and nDYNInput3_Other at 54 and 55 are two independent fields. Setting one
    // flag does not cause the other to be written.
    if (__isset.nDYNInput3_Origin) {
      field.Name = "nDYNInput3_Origin";
      field.Type = TType.I32;
      field.ID = 54;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNInput3_Origin);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNInput3_Other) {
      field.Name = "nDYNInput3_Other";
      field.Type = TType.I32;
      field.ID = 55;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNInput3_Other);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNInput4) {
      field.Name = "nDYNInput4";
      field.Type = TType.I32;
      field.ID = 56;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNInput4);
      oprot.WriteFieldEnd();
    }
    // Here the flag, the name string and the property all share the spelling DYNInput5. In most
    // other blocks the property starts with a capital letter while the flag and name begin with a
    // lower-case prefix. The name string set on the descriptor follows the flag's spelling.
    if (__isset.DYNInput5) {
      field.Name = "DYNInput5";
      field.Type = TType.I32;
      field.ID = 57;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DYNInput5);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNInput4Angle) {
      field.Name = "DYNInput4Angle";
      field.Type = TType.I32;
      field.ID = 58;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DYNInput4Angle);
      oprot.WriteFieldEnd();
    }
    // The DYN Good, Great and Perfect fields occupy 59 to 61, mirroring TRA's 8 to 10 at an offset
    // of 51. That offset holds through nDYNPlayer16CounterID at 78 (TRA's is 27). It does not hold
    // for nDYNParam1 and nDYNParam2 at 79 and 80, whose TRA counterparts are 30 and 31.
    if (__isset.nDYNGood) {
      field.Name = "nDYNGood";
      field.Type = TType.I32;
      field.ID = 59;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNGood);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNGreat) {
      field.Name = "nDYNGreat";
      field.Type = TType.I32;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNGreat);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNPerfect) {
      field.Name = "nDYNPerfect";
      field.Type = TType.I32;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNPerfect);
      oprot.WriteFieldEnd();
    }
    // The DYN combo-rank triples at 62 to 73 follow the TRA layout. As there, nothing in this
    // method relates the Min, Max and rank values to each other.
    if (__isset.nDYNComboRank1Min) {
      field.Name = "nDYNComboRank1Min";
      field.Type = TType.I32;
      field.ID = 62;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank1Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank1Max) {
      field.Name = "nDYNComboRank1Max";
      field.Type = TType.I32;
      field.ID = 63;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank1Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank1) {
      field.Name = "nDYNComboRank1";
      field.Type = TType.I32;
      field.ID = 64;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank2Min) {
      field.Name = "nDYNComboRank2Min";
      field.Type = TType.I32;
      field.ID = 65;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank2Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank2Max) {
      field.Name = "nDYNComboRank2Max";
      field.Type = TType.I32;
      field.ID = 66;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank2Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank2) {
      field.Name = "nDYNComboRank2";
      field.Type = TType.I32;
      field.ID = 67;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank3Min) {
      field.Name = "nDYNComboRank3Min";
      field.Type = TType.I32;
      field.ID = 68;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank3Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank3Max) {
      field.Name = "nDYNComboRank3Max";
      field.Type = TType.I32;
      field.ID = 69;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank3Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank3) {
      field.Name = "nDYNComboRank3";
      field.Type = TType.I32;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank3);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank4Min) {
      field.Name = "nDYNComboRank4Min";
      field.Type = TType.I32;
      field.ID = 71;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank4Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank4Max) {
      field.Name = "nDYNComboRank4Max";
      field.Type = TType.I32;
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank4Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNComboRank4) {
      field.Name = "nDYNComboRank4";
      field.Type = TType.I32;
      field.ID = 73;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNComboRank4);
      oprot.WriteFieldEnd();
    }
    // The four nDYNPerfectComboParam fields take 74 to 77. Each is written only when its own flag
    // is set.
    if (__isset.nDYNPerfectComboParam1) {
      field.Name = "nDYNPerfectComboParam1";
      field.Type = TType.I32;
      field.ID = 74;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNPerfectComboParam1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNPerfectComboParam2) {
      field.Name = "nDYNPerfectComboParam2";
      field.Type = TType.I32;
      field.ID = 75;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNPerfectComboParam2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNPerfectComboParam3) {
      field.Name = "nDYNPerfectComboParam3";
      field.Type = TType.I32;
      field.ID = 76;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNPerfectComboParam3);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNPerfectComboParam4) {
      field.Name = "nDYNPerfectComboParam4";
      field.Type = TType.I32;
      field.ID = 77;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNPerfectComboParam4);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNPlayer16CounterID) {
      field.Name = "nDYNPlayer16CounterID";
      field.Type = TType.I32;
      field.ID = 78;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNPlayer16CounterID);
      oprot.WriteFieldEnd();
    }
    // nDYNParam1 and nDYNParam2 at IDs 79 and 80 end the second integer run. The DYN double fields
    // start at 81 with the activation energies.
    if (__isset.nDYNParam1) {
      field.Name = "nDYNParam1";
      field.Type = TType.I32;
      field.ID = 79;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNParam1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDYNParam2) {
      field.Name = "nDYNParam2";
      field.Type = TType.I32;
      field.ID = 80;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDYNParam2);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNActivationEnergyEasy) {
      field.Name = "DYNActivationEnergyEasy";
      field.Type = TType.Double;
      field.ID = 81;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNActivationEnergyEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNActivationEnergyNormal) {
      field.Name = "DYNActivationEnergyNormal";
      field.Type = TType.Double;
      field.ID = 82;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNActivationEnergyNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNActivationEnergyHard) {
      field.Name = "DYNActivationEnergyHard";
      field.Type = TType.Double;
      field.ID = 83;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNActivationEnergyHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNActivationEnergyCrazy) {
      field.Name = "DYNActivationEnergyCrazy";
      field.Type = TType.Double;
      field.ID = 84;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNActivationEnergyCrazy);
      oprot.WriteFieldEnd();
    }
    // DYNEnergyTimeEasy is at 86, so ID 85 is skipped between DYNActivationEnergyCrazy at 84 and
    // this block. As with 45 earlier, the gap is fixed by the numbers in the code. The
    // Easy-to-Crazy energy-time blocks keep 86 to 89.
    if (__isset.DYNEnergyTimeEasy) {
      field.Name = "DYNEnergyTimeEasy";
      field.Type = TType.Double;
      field.ID = 86;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNEnergyTimeEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNEnergyTimeNormal) {
      field.Name = "DYNEnergyTimeNormal";
      field.Type = TType.Double;
      field.ID = 87;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNEnergyTimeNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNEnergyTimeHard) {
      field.Name = "DYNEnergyTimeHard";
      field.Type = TType.Double;
      field.ID = 88;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNEnergyTimeHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNEnergyTimeCrazy) {
      field.Name = "DYNEnergyTimeCrazy";
      field.Type = TType.Double;
      field.ID = 89;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNEnergyTimeCrazy);
      oprot.WriteFieldEnd();
    }
    // The DYN rank rates, unlike the TRA ones, are contiguous from 90 to 101. Perfect rates take
    // 90 to 95 and miss rates take 96 to 101, so here each rank's miss rate sits exactly six IDs
    // after its perfect rate.
    if (__isset.DYNRank_0_PerfectRate) {
      field.Name = "DYNRank_0_PerfectRate";
      field.Type = TType.Double;
      field.ID = 90;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_0_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_1_PerfectRate) {
      field.Name = "DYNRank_1_PerfectRate";
      field.Type = TType.Double;
      field.ID = 91;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_1_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_2_PerfectRate) {
      field.Name = "DYNRank_2_PerfectRate";
      field.Type = TType.Double;
      field.ID = 92;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_2_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_3_PerfectRate) {
      field.Name = "DYNRank_3_PerfectRate";
      field.Type = TType.Double;
      field.ID = 93;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_3_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_4_PerfectRate) {
      field.Name = "DYNRank_4_PerfectRate";
      field.Type = TType.Double;
      field.ID = 94;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_4_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_5_PerfectRate) {
      field.Name = "DYNRank_5_PerfectRate";
      field.Type = TType.Double;
      field.ID = 95;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_5_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_0_MissRate) {
      field.Name = "DYNRank_0_MissRate";
      field.Type = TType.Double;
      field.ID = 96;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_0_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_1_MissRate) {
      field.Name = "DYNRank_1_MissRate";
      field.Type = TType.Double;
      field.ID = 97;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_1_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_2_MissRate) {
      field.Name = "DYNRank_2_MissRate";
      field.Type = TType.Double;
      field.ID = 98;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_2_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_3_MissRate) {
      field.Name = "DYNRank_3_MissRate";
      field.Type = TType.Double;
      field.ID = 99;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_3_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_4_MissRate) {
      field.Name = "DYNRank_4_MissRate";
      field.Type = TType.Double;
      field.ID = 100;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_4_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNRank_5_MissRate) {
      field.Name = "DYNRank_5_MissRate";
      field.Type = TType.Double;
      field.ID = 101;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNRank_5_MissRate);
      oprot.WriteFieldEnd();
    }
    // fStarParam at 102 starts a run of ten doubles ending at 111. The nine radius fields after it
    // come in groups of three, for DYN (103–105), TRA (106–108) and Btl (109–111), each ordered
    // Good, Great, Perfect.
    if (__isset.fStarParam) {
      field.Name = "fStarParam";
      field.Type = TType.Double;
      field.ID = 102;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FStarParam);
      oprot.WriteFieldEnd();
    }
    if (__isset.fDYNGoodRadius) {
      field.Name = "fDYNGoodRadius";
      field.Type = TType.Double;
      field.ID = 103;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FDYNGoodRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fDYNGreatRadius) {
      field.Name = "fDYNGreatRadius";
      field.Type = TType.Double;
      field.ID = 104;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FDYNGreatRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fDYNPerfectRadius) {
      field.Name = "fDYNPerfectRadius";
      field.Type = TType.Double;
      field.ID = 105;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FDYNPerfectRadius);
      oprot.WriteFieldEnd();
    }
    // These TRA radius fields use IDs 106 to 108, after the DYN radii, even though TRA fields come
    // first elsewhere in this struct. Only the IDs link them to a reader's fields.
    if (__isset.fTRAGoodRadius) {
      field.Name = "fTRAGoodRadius";
      field.Type = TType.Double;
      field.ID = 106;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FTRAGoodRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fTRAGreatRadius) {
      field.Name = "fTRAGreatRadius";
      field.Type = TType.Double;
      field.ID = 107;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FTRAGreatRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fTRAPerfectRadius) {
      field.Name = "fTRAPerfectRadius";
      field.Type = TType.Double;
      field.ID = 108;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FTRAPerfectRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBtlGoodRadius) {
      field.Name = "fBtlGoodRadius";
      field.Type = TType.Double;
      field.ID = 109;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBtlGoodRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBtlGreatRadius) {
      field.Name = "fBtlGreatRadius";
      field.Type = TType.Double;
      field.ID = 110;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBtlGreatRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBtlPerfectRadius) {
      field.Name = "fBtlPerfectRadius";
      field.Type = TType.Double;
      field.ID = 111;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBtlPerfectRadius);
      oprot.WriteFieldEnd();
    }
    // Integer fields return at 112 for the Btl group, which ends at 136. Its layout follows TRA's
    // integers: inputs, then Good, Great and Perfect, four combo-rank triples, four
    // PerfectComboParam values, Player16CounterID and two Params. Btl has three input fields
    // (112–114), where TRA has seven.
    if (__isset.nBtlInput0) {
      field.Name = "nBtlInput0";
      field.Type = TType.I32;
      field.ID = 112;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlInput0);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlInput1) {
      field.Name = "nBtlInput1";
      field.Type = TType.I32;
      field.ID = 113;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlInput1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlInput2) {
      field.Name = "nBtlInput2";
      field.Type = TType.I32;
      field.ID = 114;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlInput2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlGood) {
      field.Name = "nBtlGood";
      field.Type = TType.I32;
      field.ID = 115;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlGood);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlGreat) {
      field.Name = "nBtlGreat";
      field.Type = TType.I32;
      field.ID = 116;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlGreat);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlPerfect) {
      field.Name = "nBtlPerfect";
      field.Type = TType.I32;
      field.ID = 117;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlPerfect);
      oprot.WriteFieldEnd();
    }
    // The Btl combo-rank triples take 118 to 129, again Min, Max and then the plain value for
    // ranks 1 to 4. Each is written independently, with no check between them.
    if (__isset.nBtlComboRank1Min) {
      field.Name = "nBtlComboRank1Min";
      field.Type = TType.I32;
      field.ID = 118;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank1Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank1Max) {
      field.Name = "nBtlComboRank1Max";
      field.Type = TType.I32;
      field.ID = 119;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank1Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank1) {
      field.Name = "nBtlComboRank1";
      field.Type = TType.I32;
      field.ID = 120;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank2Min) {
      field.Name = "nBtlComboRank2Min";
      field.Type = TType.I32;
      field.ID = 121;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank2Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank2Max) {
      field.Name = "nBtlComboRank2Max";
      field.Type = TType.I32;
      field.ID = 122;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank2Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank2) {
      field.Name = "nBtlComboRank2";
      field.Type = TType.I32;
      field.ID = 123;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank3Min) {
      field.Name = "nBtlComboRank3Min";
      field.Type = TType.I32;
      field.ID = 124;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank3Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank3Max) {
      field.Name = "nBtlComboRank3Max";
      field.Type = TType.I32;
      field.ID = 125;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank3Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank3) {
      field.Name = "nBtlComboRank3";
      field.Type = TType.I32;
      field.ID = 126;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank3);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank4Min) {
      field.Name = "nBtlComboRank4Min";
      field.Type = TType.I32;
      field.ID = 127;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank4Min);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank4Max) {
      field.Name = "nBtlComboRank4Max";
      field.Type = TType.I32;
      field.ID = 128;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank4Max);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlComboRank4) {
      field.Name = "nBtlComboRank4";
      field.Type = TType.I32;
      field.ID = 129;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlComboRank4);
      oprot.WriteFieldEnd();
    }
    // The Btl PerfectComboParam fields take 130 to 133, followed by nBtlPlayer16CounterID at 134
    // and the two Params at 135 and 136.
    if (__isset.nBtlPerfectComboParam1) {
      field.Name = "nBtlPerfectComboParam1";
      field.Type = TType.I32;
      field.ID = 130;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlPerfectComboParam1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlPerfectComboParam2) {
      field.Name = "nBtlPerfectComboParam2";
      field.Type = TType.I32;
      field.ID = 131;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlPerfectComboParam2);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlPerfectComboParam3) {
      field.Name = "nBtlPerfectComboParam3";
      field.Type = TType.I32;
      field.ID = 132;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlPerfectComboParam3);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlPerfectComboParam4) {
      field.Name = "nBtlPerfectComboParam4";
      field.Type = TType.I32;
      field.ID = 133;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlPerfectComboParam4);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlPlayer16CounterID) {
      field.Name = "nBtlPlayer16CounterID";
      field.Type = TType.I32;
      field.ID = 134;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlPlayer16CounterID);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlParam1) {
      field.Name = "nBtlParam1";
      field.Type = TType.I32;
      field.ID = 135;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlParam1);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtlParam2) {
      field.Name = "nBtlParam2";
      field.Type = TType.I32;
      field.ID = 136;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtlParam2);
      oprot.WriteFieldEnd();
    }
    // The Btl double fields begin at 137. Their flags and name strings are spelled with a
    // lower-case f and BTL in capitals, while the properties start with FBTL. The descriptor names
    // follow the flag spelling, which matters to any protocol that records field names.
    if (__isset.fBTLActivationEnergyEasy) {
      field.Name = "fBTLActivationEnergyEasy";
      field.Type = TType.Double;
      field.ID = 137;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLActivationEnergyEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLActivationEnergyNormal) {
      field.Name = "fBTLActivationEnergyNormal";
      field.Type = TType.Double;
      field.ID = 138;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLActivationEnergyNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLActivationEnergyHard) {
      field.Name = "fBTLActivationEnergyHard";
      field.Type = TType.Double;
      field.ID = 139;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLActivationEnergyHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLActivationEnergyCrazy) {
      field.Name = "fBTLActivationEnergyCrazy";
      field.Type = TType.Double;
      field.ID = 140;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLActivationEnergyCrazy);
      oprot.WriteFieldEnd();
    }
    // The Btl energy-time fields take 141 to 144 in the same Easy-to-Crazy order as the activation
    // energies at 137 to 140.
    if (__isset.fBTLEnergyTimeEasy) {
      field.Name = "fBTLEnergyTimeEasy";
      field.Type = TType.Double;
      field.ID = 141;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLEnergyTimeEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLEnergyTimeNormal) {
      field.Name = "fBTLEnergyTimeNormal";
      field.Type = TType.Double;
      field.ID = 142;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLEnergyTimeNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLEnergyTimeHard) {
      field.Name = "fBTLEnergyTimeHard";
      field.Type = TType.Double;
      field.ID = 143;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLEnergyTimeHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLEnergyTimeCrazy) {
      field.Name = "fBTLEnergyTimeCrazy";
      field.Type = TType.Double;
      field.ID = 144;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLEnergyTimeCrazy);
      oprot.WriteFieldEnd();
    }
    // The Btl perfect rates for ranks 0 to 3 take 145 to 148.
    if (__isset.fBTLRank_0_PerfectRate) {
      field.Name = "fBTLRank_0_PerfectRate";
      field.Type = TType.Double;
      field.ID = 145;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_0_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_1_PerfectRate) {
      field.Name = "fBTLRank_1_PerfectRate";
      field.Type = TType.Double;
      field.ID = 146;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_1_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_2_PerfectRate) {
      field.Name = "fBTLRank_2_PerfectRate";
      field.Type = TType.Double;
      field.ID = 147;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_2_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_3_PerfectRate) {
      field.Name = "fBTLRank_3_PerfectRate";
      field.Type = TType.Double;
      field.ID = 148;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_3_PerfectRate);
      oprot.WriteFieldEnd();
    }
    // fBTLRank_4_PerfectRate takes ID 150, skipping 149 after rank 3 at 148. Rank 5 follows at
    // 151.
    if (__isset.fBTLRank_4_PerfectRate) {
      field.Name = "fBTLRank_4_PerfectRate";
      field.Type = TType.Double;
      field.ID = 150;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_4_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_5_PerfectRate) {
      field.Name = "fBTLRank_5_PerfectRate";
      field.Type = TType.Double;
      field.ID = 151;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_5_PerfectRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_0_MissRate) {
      field.Name = "fBTLRank_0_MissRate";
      field.Type = TType.Double;
      field.ID = 152;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_0_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_1_MissRate) {
      field.Name = "fBTLRank_1_MissRate";
      field.Type = TType.Double;
      field.ID = 153;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_1_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_2_MissRate) {
      field.Name = "fBTLRank_2_MissRate";
      field.Type = TType.Double;
      field.ID = 154;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_2_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_3_MissRate) {
      field.Name = "fBTLRank_3_MissRate";
      field.Type = TType.Double;
      field.ID = 155;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_3_MissRate);
      oprot.WriteFieldEnd();
    }
    // The miss rates for ranks 0 to 3 take 152 to 155, rank 4 jumps to 157 and rank 5 follows at
    // 158. With the skips at 45, 85, 149 and 156, this method can write every ID from 1 to 196
    // except those four.
    if (__isset.fBTLRank_4_MissRate) {
      field.Name = "fBTLRank_4_MissRate";
      field.Type = TType.Double;
      field.ID = 157;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_4_MissRate);
      oprot.WriteFieldEnd();
    }
    if (__isset.fBTLRank_5_MissRate) {
      field.Name = "fBTLRank_5_MissRate";
      field.Type = TType.Double;
      field.ID = 158;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FBTLRank_5_MissRate);
      oprot.WriteFieldEnd();
    }
    // The unlock-rank fields for Normal, Hard and Crazy take 159 to 161, and the unlock costs take
    // 162 to 164. Neither group has an Easy entry, unlike the energy groups and the robot default
    // scores.
    if (__isset.nUnlockRankNormal) {
      field.Name = "nUnlockRankNormal";
      field.Type = TType.I32;
      field.ID = 159;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUnlockRankNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUnlockRankHard) {
      field.Name = "nUnlockRankHard";
      field.Type = TType.I32;
      field.ID = 160;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUnlockRankHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUnlockRankCrazy) {
      field.Name = "nUnlockRankCrazy";
      field.Type = TType.I32;
      field.ID = 161;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUnlockRankCrazy);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUnlockCostNormal) {
      field.Name = "nUnlockCostNormal";
      field.Type = TType.I32;
      field.ID = 162;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUnlockCostNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUnlockCostHard) {
      field.Name = "nUnlockCostHard";
      field.Type = TType.I32;
      field.ID = 163;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUnlockCostHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUnlockCostCrazy) {
      field.Name = "nUnlockCostCrazy";
      field.Type = TType.I32;
      field.ID = 164;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUnlockCostCrazy);
      oprot.WriteFieldEnd();
    }
    // The eight robot default scores, TRA then DYN, each ordered Easy to Crazy, take 165 to 172 as
    // 32-bit integers.
    if (__isset.OnlineRobotScoreDefaultTRAEasy) {
      field.Name = "OnlineRobotScoreDefaultTRAEasy";
      field.Type = TType.I32;
      field.ID = 165;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultTRAEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultTRANormal) {
      field.Name = "OnlineRobotScoreDefaultTRANormal";
      field.Type = TType.I32;
      field.ID = 166;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultTRANormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultTRAHard) {
      field.Name = "OnlineRobotScoreDefaultTRAHard";
      field.Type = TType.I32;
      field.ID = 167;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultTRAHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultTRACrazy) {
      field.Name = "OnlineRobotScoreDefaultTRACrazy";
      field.Type = TType.I32;
      field.ID = 168;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultTRACrazy);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultDYNEasy) {
      field.Name = "OnlineRobotScoreDefaultDYNEasy";
      field.Type = TType.I32;
      field.ID = 169;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultDYNEasy);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultDYNNormal) {
      field.Name = "OnlineRobotScoreDefaultDYNNormal";
      field.Type = TType.I32;
      field.ID = 170;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultDYNNormal);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultDYNHard) {
      field.Name = "OnlineRobotScoreDefaultDYNHard";
      field.Type = TType.I32;
      field.ID = 171;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultDYNHard);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreDefaultDYNCrazy) {
      field.Name = "OnlineRobotScoreDefaultDYNCrazy";
      field.Type = TType.I32;
      field.ID = 172;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreDefaultDYNCrazy);
      oprot.WriteFieldEnd();
    }
    // OnlineRobotScoreFluctuation and OnlineRobotScoreFluctuationUp at 173 and 174 are the only
    // doubles in the 165–178 range. Changing either to an integer would require changing both the
    // descriptor type and the write call together.
    if (__isset.OnlineRobotScoreFluctuation) {
      field.Name = "OnlineRobotScoreFluctuation";
      field.Type = TType.Double;
      field.ID = 173;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(OnlineRobotScoreFluctuation);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreFluctuationUp) {
      field.Name = "OnlineRobotScoreFluctuationUp";
      field.Type = TType.Double;
      field.ID = 174;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(OnlineRobotScoreFluctuationUp);
      oprot.WriteFieldEnd();
    }
    // The robot per-judgement scores at 175 to 178 are ordered Perfect, Great, Good, Miss, the
    // reverse of the Good, Great, Perfect order used for the judgement counts above. The IDs, not
    // this order or the names, decide which value a reader receives.
    if (__isset.OnlineRobotScoreTRAPerfect) {
      field.Name = "OnlineRobotScoreTRAPerfect";
      field.Type = TType.I32;
      field.ID = 175;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreTRAPerfect);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreTRAGreat) {
      field.Name = "OnlineRobotScoreTRAGreat";
      field.Type = TType.I32;
      field.ID = 176;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreTRAGreat);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreTRAGood) {
      field.Name = "OnlineRobotScoreTRAGood";
      field.Type = TType.I32;
      field.ID = 177;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreTRAGood);
      oprot.WriteFieldEnd();
    }
    if (__isset.OnlineRobotScoreTRAMiss) {
      field.Name = "OnlineRobotScoreTRAMiss";
      field.Type = TType.I32;
      field.ID = 178;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OnlineRobotScoreTRAMiss);
      oprot.WriteFieldEnd();
    }
    // BlendingDefaultTime at 179 is the last scalar before the list fields.
    if (__isset.BlendingDefaultTime) {
      field.Name = "BlendingDefaultTime";
      field.Type = TType.I32;
      field.ID = 179;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BlendingDefaultTime);
      oprot.WriteFieldEnd();
    }
    // List fields need a non-null reference as well as a set flag. Because the null test comes
    // first, Tra2InputBase.Count is never read from a null reference. If the flag is set but the
    // list is null, the whole field, header included, is left out.
    if (Tra2InputBase != null && __isset.Tra2InputBase) {
      field.Name = "Tra2InputBase";
      field.Type = TType.List;
      field.ID = 180;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares the element type and count up front, with the count taken from
        // Count before the loop. For a list holding 5, 7 and 9, the header says I32 with count 3,
        // and the loop then makes three WriteI32 calls. An empty list still produces the field
        // with a count-0 header and no elements, which differs from an absent field.
        oprot.WriteListBegin(new TList(TType.I32, Tra2InputBase.Count));
        // A reader consumes exactly the count declared in the header. The list must therefore not
        // change between the Count read and the end of the loop, or the number of values written
        // would no longer match the header.
        foreach (int _iter0 in Tra2InputBase)          {
          oprot.WriteI32(_iter0);
        }
        // WriteListEnd closes the list before WriteFieldEnd closes the field, in the reverse of
        // the order they were opened.
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Tra2JudgePower at 181 uses the same integer-list layout and the same null-and-flag guard as
    // Tra2InputBase.
    if (Tra2JudgePower != null && __isset.Tra2JudgePower) {
      field.Name = "Tra2JudgePower";
      field.Type = TType.List;
      field.ID = 181;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Tra2JudgePower.Count));
        foreach (int _iter1 in Tra2JudgePower)          {
          oprot.WriteI32(_iter1);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Tra2ComboPower != null && __isset.Tra2ComboPower) {
      field.Name = "Tra2ComboPower";
      field.Type = TType.List;
      field.ID = 182;
      oprot.WriteFieldBegin(field);
      {
        // These elements are declared as TType.Struct. Each ScoreComboPower writes itself through
        // its own Write onto the same protocol, so each element's output appears inline inside
        // this list. The null test above covers only the list itself, and each element is called
        // directly.
        oprot.WriteListBegin(new TList(TType.Struct, Tra2ComboPower.Count));
        foreach (ScoreComboPower _iter2 in Tra2ComboPower)          {
          _iter2.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Tra2PerfectComboPower at 183 uses the same element type and layout as Tra2ComboPower at 182.
    // The two lists are guarded separately, so either can be written alone.
    if (Tra2PerfectComboPower != null && __isset.Tra2PerfectComboPower) {
      field.Name = "Tra2PerfectComboPower";
      field.Type = TType.List;
      field.ID = 183;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Tra2PerfectComboPower.Count));
        foreach (ScoreComboPower _iter3 in Tra2PerfectComboPower)          {
          _iter3.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Tra2SysPlayer16CounterID at 184 is a scalar placed between the Tra2 lists and the DYN lists.
    // It needs only its flag, with no null test.
    if (__isset.Tra2SysPlayer16CounterID) {
      field.Name = "Tra2SysPlayer16CounterID";
      field.Type = TType.I32;
      field.ID = 184;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Tra2SysPlayer16CounterID);
      oprot.WriteFieldEnd();
    }
    // The DYN lists at 185 to 188 repeat the Tra2 lists at 180 to 183 in the same order and
    // element types: two integer lists, then two ScoreComboPower lists.
    if (DYNInputBase != null && __isset.DYNInputBase) {
      field.Name = "DYNInputBase";
      field.Type = TType.List;
      field.ID = 185;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, DYNInputBase.Count));
        foreach (int _iter4 in DYNInputBase)          {
          oprot.WriteI32(_iter4);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (DYNJudgePower != null && __isset.DYNJudgePower) {
      field.Name = "DYNJudgePower";
      field.Type = TType.List;
      field.ID = 186;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, DYNJudgePower.Count));
        foreach (int _iter5 in DYNJudgePower)          {
          oprot.WriteI32(_iter5);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // DYNComboPower's elements serialize through their own Write calls, exactly as in the Tra2
    // combo list. The list count is fixed in the header before the first element is written.
    if (DYNComboPower != null && __isset.DYNComboPower) {
      field.Name = "DYNComboPower";
      field.Type = TType.List;
      field.ID = 187;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, DYNComboPower.Count));
        foreach (ScoreComboPower _iter6 in DYNComboPower)          {
          _iter6.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (DYNPerfectComboPower != null && __isset.DYNPerfectComboPower) {
      field.Name = "DYNPerfectComboPower";
      field.Type = TType.List;
      field.ID = 188;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, DYNPerfectComboPower.Count));
        foreach (ScoreComboPower _iter7 in DYNPerfectComboPower)          {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // DYNSysPlayer16CounterID at 189 follows the DYN lists, just as Tra2SysPlayer16CounterID
    // follows the Tra2 lists at 184.
    if (__isset.DYNSysPlayer16CounterID) {
      field.Name = "DYNSysPlayer16CounterID";
      field.Type = TType.I32;
      field.ID = 189;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DYNSysPlayer16CounterID);
      oprot.WriteFieldEnd();
    }
    // The exact-perfect radius and bonus pairs follow for DYN (190, 191), TRA (192, 193) and BTL
    // (194, 195), all written as doubles.
    if (__isset.DYNExactPerfectRadius) {
      field.Name = "DYNExactPerfectRadius";
      field.Type = TType.Double;
      field.ID = 190;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNExactPerfectRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.DYNExactPerfectBonus) {
      field.Name = "DYNExactPerfectBonus";
      field.Type = TType.Double;
      field.ID = 191;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNExactPerfectBonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRAExactPerfectRadius) {
      field.Name = "TRAExactPerfectRadius";
      field.Type = TType.Double;
      field.ID = 192;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRAExactPerfectRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.TRAExactPerfectBonus) {
      field.Name = "TRAExactPerfectBonus";
      field.Type = TType.Double;
      field.ID = 193;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TRAExactPerfectBonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.BTLExactPerfectRadius) {
      field.Name = "BTLExactPerfectRadius";
      field.Type = TType.Double;
      field.ID = 194;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(BTLExactPerfectRadius);
      oprot.WriteFieldEnd();
    }
    if (__isset.BTLExactPerfectBonus) {
      field.Name = "BTLExactPerfectBonus";
      field.Type = TType.Double;
      field.ID = 195;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(BTLExactPerfectBonus);
      oprot.WriteFieldEnd();
    }
    // DYNStartTime, ID 196, is the last field written. A new field needs an ID not used above, and
    // placing its block here keeps the output in ascending ID order.
    if (__isset.DYNStartTime) {
      field.Name = "DYNStartTime";
      field.Type = TType.Double;
      field.ID = 196;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DYNStartTime);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop marks the end of the field sequence. A reader loops over field headers until
    // it meets this marker, so without it the reader would run on into whatever bytes follow the
    // struct.
    oprot.WriteFieldStop();
    // WriteStructEnd pairs with the WriteStructBegin at the top. After it the protocol is back at
    // the level where this struct started, whether that is the top of a message or inside an
    // enclosing structure.
    oprot.WriteStructEnd();
  }

}
