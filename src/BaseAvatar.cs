/*
 * Holds one avatar item's definition as private fields behind paired properties, and moves it to
 * and from a Thrift protocol stream. Every setter, including the ones Read calls, raises a
 * matching flag in the __isset struct. Write emits a field only when its flag is set and, for
 * strings and lists, only when the value is also non-null, so the flags decide what goes on the
 * wire. Read walks field headers until a Stop marker, dispatches on the numeric field ID, and
 * skips anything with an unknown ID or an unexpected type. Helper members answer lookups over the
 * decoded data: GetModel and GetMaterial map slot and material indexes onto the numbered fields,
 * GetAttachBone and IsSpecialAttach read the install fields, and the Can* properties test single
 * bits of Attribute. A second set of lower-case properties exposes some of the same fields and
 * shares their storage and flags.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;



// BaseAvatar
[Serializable]
public class BaseAvatar : TBase
{

  /// <summary>
  /// Written as field ID 1 only when __isset.nId is true. Both NId and the lower-case nId read and
  /// write this one field.
  /// </summary>
  private int _nId;
  private string _szName;
  private string _szDescription;
  private string _szIcon;
  private int _eSex;
  /// <summary>
  /// This is a bit set. isAttrSet reads it for every Can* property, and CanFly passes it to
  /// CommonHeader.IsAtrribute. Each Can* property tests the single mask 1 &lt;&lt; (int)flag. For a
  /// flag valued 3 the mask is 8, so Attribute 10 (binary 1010) reports true. Only the PascalCase
  /// Attribute property reaches this field.
  /// </summary>
  private int _Attribute;
  private int _SendGiftEffect;
  private int _SendGiftSound;
  /// <summary>
  /// Reached through ConsumeBitId and also through the lower-case consumeBitId. The setters of both
  /// raise the same __isset.ConsumeBitId flag.
  /// </summary>
  private int _ConsumeBitId;
  /// <summary>
  /// GetModel indexes the four model paths as 0 to 3. A path stays null until it is assigned or
  /// read, while GetModel returns string.Empty for an index outside 0..3.
  /// </summary>
  private string _szModel01;
  private string _szModel02;
  private string _szModel03;
  private string _szModel04;
  /// <summary>
  /// No helper here indexes the textures. They are only exposed through properties and serialized
  /// under IDs 14 to 17.
  /// </summary>
  private string _szTex01;
  private string _szTex02;
  private string _szTex03;
  private string _szTex04;
  /// <summary>
  /// Carried on the wire as a plain I32 under ID 20. Read casts without a range check, so a number
  /// with no named member is kept and later written back unchanged.
  /// </summary>
  private EAvatarParts _ePart;
  private int _eAvatarExtType;
  private int _nEnterAct;
  private int _nEnterEffect;
  private int _nChangeAct;
  private int _nChangeEffect;
  private int _nWinAct;
  private int _nWinEffect;
  private int _nUIRelaxAct;
  private int _nUIRelaxEffect;
  private int _nWingAct;
  private int _nEffects;
  /// <summary>
  /// Null until a list is assigned or field 34 is read. Read always replaces it with a fresh list
  /// rather than appending to an earlier one.
  /// </summary>
  private List<AvatarCustom> _sCustom;
  private int _Worth;
  private int _nBuyLimit;
  private int _nBuyFunc;
  private int _nUseLimit;
  private int _nUseFunc;
  private int _SendGiftFunc;
  /// <summary>
  /// The twelve material names form a 4-by-3 grid. The first digit is the model slot, 1..4, which
  /// is GetMaterial's iIndex 0..3. The second digit is the material index, 1..3, chosen by
  /// iMatIndex 0, 1, or any other value. These fields have no lower-case aliases.
  /// </summary>
  private string _Material11;
  private string _Material12;
  private string _Material13;
  private string _Material21;
  private string _Material22;
  private string _Material23;
  private string _Material31;
  private string _Material32;
  private string _Material33;
  private string _Material41;
  private string _Material42;
  private string _Material43;
  private int _ShoesHeight;
  private int _ShoesType;
  /// <summary>
  /// Enum sent as its underlying int under ID 58. Like _ePart, it is cast back without validation.
  /// </summary>
  private ELegType _LegType;
  /// <summary>
  /// Each ESkeletalEffect element is a nested struct that serializes itself through its own Read
  /// and Write. The list is null until assigned or read.
  /// </summary>
  private List<ESkeletalEffect> _EffectGroup;
  private int _EnterIdle;
  private EFirstCategory _FirstCategory;
  private ESecondCategory _SecondCategory;
  private EThirdCategory _ThirdCategory;
  private int _MallAvatarDiyId;
  private int _SkirtConflict;
  private int _ShoesExtHeight;
  /// <summary>
  /// GetAttachBone returns this for index 0, and _Model_02_Install for index 1.
  /// </summary>
  private string _Model_01_Install;
  private string _Model_02_Install;
  /// <summary>
  /// IsSpecialAttach compares this with exactly 1. The default of 0 counts as not special.
  /// </summary>
  private int _InstallStyle;
  private int _UserEnterAct;
  private int _UserEnterIdle;
  private int _RidingEnterAct;
  private int _RidingEnterIdle;
  private int _UserEnterEffect;
  private int _UserChangeAct;
  private int _RidingChangeAct;
  private int _UserChangeEffect;
  private int _UserWinAct;
  private int _RidingWinAct;
  private int _UserWinEffect;
  private int _UserUIAct;
  private int _RidingUIAct;
  private int _UserUIEffect;
  private int _AvatarLoopAct;
  private int _AvatarRandomAct;
  private int _SpouseRingEffect;
  private string _SpouseRingRoot;
  private int _SpecialBoneIndex;
  private int _PutOnLimit;
  private int _PutOnFunc;
  private int _TakeOffLimit;
  private int _TakeOffFunc;

	/// <summary>
	/// Each PascalCase property has a setter that raises the matching __isset flag before storing
	/// the value. Write checks that flag, not the value, so assigning 0 still puts the field on the
	/// wire, while a field never assigned is left out.
	/// </summary>
	public int NId {
		get {
			return _nId;
		}
		set {
			__isset.nId = true;
			this._nId = value;
		}
	}

	/// <summary>
	/// For string properties the flag is raised even when null is assigned. Write still omits such
	/// a field because it also requires a non-null value.
	/// </summary>
	public string SzName {
		get {
			return _szName;
		}
		set {
			__isset.szName = true;
			this._szName = value;
		}
	}

	public string SzDescription {
		get {
			return _szDescription;
		}
		set {
			__isset.szDescription = true;
			this._szDescription = value;
		}
	}

	public string SzIcon {
		get {
			return _szIcon;
		}
		set {
			__isset.szIcon = true;
			this._szIcon = value;
		}
	}

	public int ESex {
		get {
			return _eSex;
		}
		set {
			__isset.eSex = true;
			this._eSex = value;
		}
	}

	/// <summary>
	/// Every Can* answer and CanFly derive from this one value, so assigning here changes all of
	/// them at once.
	/// </summary>
	public int Attribute {
		get {
			return _Attribute;
		}
		set {
			__isset.Attribute = true;
			this._Attribute = value;
		}
	}

	public int SendGiftEffect {
		get {
			return _SendGiftEffect;
		}
		set {
			__isset.SendGiftEffect = true;
			this._SendGiftEffect = value;
		}
	}

	public int SendGiftSound {
		get {
			return _SendGiftSound;
		}
		set {
			__isset.SendGiftSound = true;
			this._SendGiftSound = value;
		}
	}

	public int ConsumeBitId {
		get {
			return _ConsumeBitId;
		}
		set {
			__isset.ConsumeBitId = true;
			this._ConsumeBitId = value;
		}
	}

	public string SzModel01 {
		get {
			return _szModel01;
		}
		set {
			__isset.szModel01 = true;
			this._szModel01 = value;
		}
	}

	public string SzModel02 {
		get {
			return _szModel02;
		}
		set {
			__isset.szModel02 = true;
			this._szModel02 = value;
		}
	}

	public string SzModel03 {
		get {
			return _szModel03;
		}
		set {
			__isset.szModel03 = true;
			this._szModel03 = value;
		}
	}

	public string SzModel04 {
		get {
			return _szModel04;
		}
		set {
			__isset.szModel04 = true;
			this._szModel04 = value;
		}
	}

	public string SzTex01 {
		get {
			return _szTex01;
		}
		set {
			__isset.szTex01 = true;
			this._szTex01 = value;
		}
	}

	public string SzTex02 {
		get {
			return _szTex02;
		}
		set {
			__isset.szTex02 = true;
			this._szTex02 = value;
		}
	}

	public string SzTex03 {
		get {
			return _szTex03;
		}
		set {
			__isset.szTex03 = true;
			this._szTex03 = value;
		}
	}

	public string SzTex04 {
		get {
			return _szTex04;
		}
		set {
			__isset.szTex04 = true;
			this._szTex04 = value;
		}
	}

	/// <summary>
	/// Assigning any enum value, defined or not, raises __isset.ePart, and Write then sends it as
	/// (int)EPart.
	/// </summary>
	public EAvatarParts EPart {
		get {
			return _ePart;
		}
		set {
			__isset.ePart = true;
			this._ePart = value;
		}
	}

	public int EAvatarExtType {
		get {
			return _eAvatarExtType;
		}
		set {
			__isset.eAvatarExtType = true;
			this._eAvatarExtType = value;
		}
	}

	public int NEnterAct {
		get {
			return _nEnterAct;
		}
		set {
			__isset.nEnterAct = true;
			this._nEnterAct = value;
		}
	}

	public int NEnterEffect {
		get {
			return _nEnterEffect;
		}
		set {
			__isset.nEnterEffect = true;
			this._nEnterEffect = value;
		}
	}

	public int NChangeAct {
		get {
			return _nChangeAct;
		}
		set {
			__isset.nChangeAct = true;
			this._nChangeAct = value;
		}
	}

	public int NChangeEffect {
		get {
			return _nChangeEffect;
		}
		set {
			__isset.nChangeEffect = true;
			this._nChangeEffect = value;
		}
	}

	public int NWinAct {
		get {
			return _nWinAct;
		}
		set {
			__isset.nWinAct = true;
			this._nWinAct = value;
		}
	}

	public int NWinEffect {
		get {
			return _nWinEffect;
		}
		set {
			__isset.nWinEffect = true;
			this._nWinEffect = value;
		}
	}

	public int NUIRelaxAct {
		get {
			return _nUIRelaxAct;
		}
		set {
			__isset.nUIRelaxAct = true;
			this._nUIRelaxAct = value;
		}
	}

	public int NUIRelaxEffect {
		get {
			return _nUIRelaxEffect;
		}
		set {
			__isset.nUIRelaxEffect = true;
			this._nUIRelaxEffect = value;
		}
	}

	public int NWingAct {
		get {
			return _nWingAct;
		}
		set {
			__isset.nWingAct = true;
			this._nWingAct = value;
		}
	}

	public int NEffects {
		get {
			return _nEffects;
		}
		set {
			__isset.nEffects = true;
			this._nEffects = value;
		}
	}

	/// <summary>
	/// Stores the caller's list reference as given. Later changes to that list are what Write
	/// serializes, and Write takes its element count from Count at write time.
	/// </summary>
	public List<AvatarCustom> SCustom {
		get {
			return _sCustom;
		}
		set {
			__isset.sCustom = true;
			this._sCustom = value;
		}
	}

	public int Worth {
		get {
			return _Worth;
		}
		set {
			__isset.Worth = true;
			this._Worth = value;
		}
	}

	/// <summary>
	/// Stored and serialized only; no member of this class derives anything from the buy, use,
	/// put-on or take-off values.
	/// </summary>
	public int NBuyLimit {
		get {
			return _nBuyLimit;
		}
		set {
			__isset.nBuyLimit = true;
			this._nBuyLimit = value;
		}
	}

	public int NBuyFunc {
		get {
			return _nBuyFunc;
		}
		set {
			__isset.nBuyFunc = true;
			this._nBuyFunc = value;
		}
	}

	public int NUseLimit {
		get {
			return _nUseLimit;
		}
		set {
			__isset.nUseLimit = true;
			this._nUseLimit = value;
		}
	}

	public int NUseFunc {
		get {
			return _nUseFunc;
		}
		set {
			__isset.nUseFunc = true;
			this._nUseFunc = value;
		}
	}

	public int SendGiftFunc {
		get {
			return _SendGiftFunc;
		}
		set {
			__isset.SendGiftFunc = true;
			this._SendGiftFunc = value;
		}
	}

	/// <summary>
	/// Setting one material changes only the single GetMaterial cell that maps to it, here iIndex 0
	/// with iMatIndex 0.
	/// </summary>
	public string Material11 {
		get {
			return _Material11;
		}
		set {
			__isset.Material11 = true;
			this._Material11 = value;
		}
	}

	public string Material12 {
		get {
			return _Material12;
		}
		set {
			__isset.Material12 = true;
			this._Material12 = value;
		}
	}

	public string Material13 {
		get {
			return _Material13;
		}
		set {
			__isset.Material13 = true;
			this._Material13 = value;
		}
	}

	public string Material21 {
		get {
			return _Material21;
		}
		set {
			__isset.Material21 = true;
			this._Material21 = value;
		}
	}

	public string Material22 {
		get {
			return _Material22;
		}
		set {
			__isset.Material22 = true;
			this._Material22 = value;
		}
	}

	public string Material23 {
		get {
			return _Material23;
		}
		set {
			__isset.Material23 = true;
			this._Material23 = value;
		}
	}

	public string Material31 {
		get {
			return _Material31;
		}
		set {
			__isset.Material31 = true;
			this._Material31 = value;
		}
	}

	public string Material32 {
		get {
			return _Material32;
		}
		set {
			__isset.Material32 = true;
			this._Material32 = value;
		}
	}

	public string Material33 {
		get {
			return _Material33;
		}
		set {
			__isset.Material33 = true;
			this._Material33 = value;
		}
	}

	public string Material41 {
		get {
			return _Material41;
		}
		set {
			__isset.Material41 = true;
			this._Material41 = value;
		}
	}

	public string Material42 {
		get {
			return _Material42;
		}
		set {
			__isset.Material42 = true;
			this._Material42 = value;
		}
	}

	public string Material43 {
		get {
			return _Material43;
		}
		set {
			__isset.Material43 = true;
			this._Material43 = value;
		}
	}

	public int ShoesHeight {
		get {
			return _ShoesHeight;
		}
		set {
			__isset.ShoesHeight = true;
			this._ShoesHeight = value;
		}
	}

	public int ShoesType {
		get {
			return _ShoesType;
		}
		set {
			__isset.ShoesType = true;
			this._ShoesType = value;
		}
	}

	public ELegType LegType {
		get {
			return _LegType;
		}
		set {
			__isset.LegType = true;
			this._LegType = value;
		}
	}

	/// <summary>
	/// Same ownership rule as SCustom: the reference is stored, and Write serializes whatever the
	/// list holds when it runs.
	/// </summary>
	public List<ESkeletalEffect> EffectGroup {
		get {
			return _EffectGroup;
		}
		set {
			__isset.EffectGroup = true;
			this._EffectGroup = value;
		}
	}

	public int EnterIdle {
		get {
			return _EnterIdle;
		}
		set {
			__isset.EnterIdle = true;
			this._EnterIdle = value;
		}
	}

	public EFirstCategory FirstCategory {
		get {
			return _FirstCategory;
		}
		set {
			__isset.FirstCategory = true;
			this._FirstCategory = value;
		}
	}

	public ESecondCategory SecondCategory {
		get {
			return _SecondCategory;
		}
		set {
			__isset.SecondCategory = true;
			this._SecondCategory = value;
		}
	}

	public EThirdCategory ThirdCategory {
		get {
			return _ThirdCategory;
		}
		set {
			__isset.ThirdCategory = true;
			this._ThirdCategory = value;
		}
	}

	public int MallAvatarDiyId {
		get {
			return _MallAvatarDiyId;
		}
		set {
			__isset.MallAvatarDiyId = true;
			this._MallAvatarDiyId = value;
		}
	}

	public int SkirtConflict {
		get {
			return _SkirtConflict;
		}
		set {
			__isset.SkirtConflict = true;
			this._SkirtConflict = value;
		}
	}

	public int ShoesExtHeight {
		get {
			return _ShoesExtHeight;
		}
		set {
			__isset.ShoesExtHeight = true;
			this._ShoesExtHeight = value;
		}
	}

	/// <summary>
	/// Read through GetAttachBone(0) as well as directly. Null when never set.
	/// </summary>
	public string Model_01_Install {
		get {
			return _Model_01_Install;
		}
		set {
			__isset.Model_01_Install = true;
			this._Model_01_Install = value;
		}
	}

	public string Model_02_Install {
		get {
			return _Model_02_Install;
		}
		set {
			__isset.Model_02_Install = true;
			this._Model_02_Install = value;
		}
	}

	/// <summary>
	/// Only the value 1 makes IsSpecialAttach return true. Any other number, including the unset
	/// default 0, yields false.
	/// </summary>
	public int InstallStyle {
		get {
			return _InstallStyle;
		}
		set {
			__isset.InstallStyle = true;
			this._InstallStyle = value;
		}
	}

	public int UserEnterAct {
		get {
			return _UserEnterAct;
		}
		set {
			__isset.UserEnterAct = true;
			this._UserEnterAct = value;
		}
	}

	public int UserEnterIdle {
		get {
			return _UserEnterIdle;
		}
		set {
			__isset.UserEnterIdle = true;
			this._UserEnterIdle = value;
		}
	}

	public int RidingEnterAct {
		get {
			return _RidingEnterAct;
		}
		set {
			__isset.RidingEnterAct = true;
			this._RidingEnterAct = value;
		}
	}

	public int RidingEnterIdle {
		get {
			return _RidingEnterIdle;
		}
		set {
			__isset.RidingEnterIdle = true;
			this._RidingEnterIdle = value;
		}
	}

	public int UserEnterEffect {
		get {
			return _UserEnterEffect;
		}
		set {
			__isset.UserEnterEffect = true;
			this._UserEnterEffect = value;
		}
	}

	public int UserChangeAct {
		get {
			return _UserChangeAct;
		}
		set {
			__isset.UserChangeAct = true;
			this._UserChangeAct = value;
		}
	}

	public int RidingChangeAct {
		get {
			return _RidingChangeAct;
		}
		set {
			__isset.RidingChangeAct = true;
			this._RidingChangeAct = value;
		}
	}

	public int UserChangeEffect {
		get {
			return _UserChangeEffect;
		}
		set {
			__isset.UserChangeEffect = true;
			this._UserChangeEffect = value;
		}
	}

	public int UserWinAct {
		get {
			return _UserWinAct;
		}
		set {
			__isset.UserWinAct = true;
			this._UserWinAct = value;
		}
	}

	public int RidingWinAct {
		get {
			return _RidingWinAct;
		}
		set {
			__isset.RidingWinAct = true;
			this._RidingWinAct = value;
		}
	}

	public int UserWinEffect {
		get {
			return _UserWinEffect;
		}
		set {
			__isset.UserWinEffect = true;
			this._UserWinEffect = value;
		}
	}

	public int UserUIAct {
		get {
			return _UserUIAct;
		}
		set {
			__isset.UserUIAct = true;
			this._UserUIAct = value;
		}
	}

	public int RidingUIAct {
		get {
			return _RidingUIAct;
		}
		set {
			__isset.RidingUIAct = true;
			this._RidingUIAct = value;
		}
	}

	public int UserUIEffect {
		get {
			return _UserUIEffect;
		}
		set {
			__isset.UserUIEffect = true;
			this._UserUIEffect = value;
		}
	}

	public int AvatarLoopAct {
		get {
			return _AvatarLoopAct;
		}
		set {
			__isset.AvatarLoopAct = true;
			this._AvatarLoopAct = value;
		}
	}

	public int AvatarRandomAct {
		get {
			return _AvatarRandomAct;
		}
		set {
			__isset.AvatarRandomAct = true;
			this._AvatarRandomAct = value;
		}
	}

	public int SpouseRingEffect {
		get {
			return _SpouseRingEffect;
		}
		set {
			__isset.SpouseRingEffect = true;
			this._SpouseRingEffect = value;
		}
	}

	public string SpouseRingRoot {
		get {
			return _SpouseRingRoot;
		}
		set {
			__isset.SpouseRingRoot = true;
			this._SpouseRingRoot = value;
		}
	}

	public int SpecialBoneIndex {
		get {
			return _SpecialBoneIndex;
		}
		set {
			__isset.SpecialBoneIndex = true;
			this._SpecialBoneIndex = value;
		}
	}

	public int PutOnLimit {
		get {
			return _PutOnLimit;
		}
		set {
			__isset.PutOnLimit = true;
			this._PutOnLimit = value;
		}
	}

	public int PutOnFunc {
		get {
			return _PutOnFunc;
		}
		set {
			__isset.PutOnFunc = true;
			this._PutOnFunc = value;
		}
	}

	public int TakeOffLimit {
		get {
			return _TakeOffLimit;
		}
		set {
			__isset.TakeOffLimit = true;
			this._TakeOffLimit = value;
		}
	}

	public int TakeOffFunc {
		get {
			return _TakeOffFunc;
		}
		set {
			__isset.TakeOffFunc = true;
			this._TakeOffFunc = value;
		}
	}


	/// <summary>
	/// Fills this instance from iprot by reading field headers until a Stop marker. Fields absent
	/// from the stream are neither cleared nor flagged, so reading into a reused instance leaves
	/// earlier values and flags in place. Every assignment goes through a property setter, which is
	/// how the __isset flags come to match what was received.
	/// </summary>
	public void Read (TProtocol iprot)
	{
		TField field;
		// Opens the struct scope that ReadStructEnd closes once the Stop marker has been seen.
		iprot.ReadStructBegin();
		while (true)
		{
			// Each header carries the field's numeric ID and wire type, and dispatch uses only
			// those two.
			field = iprot.ReadFieldBegin();
			// TType.Stop is the marker Write emits through WriteFieldStop. Without it, the loop
			// would keep reading past the end of this struct.
			if (field.Type == TType.Stop) { 
				break;
			}
			// Dispatch is by ID alone, so these IDs must match the ones Write uses. IDs with no
			// case, such as 18, 19, 31, 33, 53, 54, 56 and 64 to 69, fall to the default branch
			// and are skipped.
			switch (field.ID)
			{
				case 1:
					// This type check guards against a peer that declares this ID with a different
					// type. The value is skipped instead of misread, and the field keeps its
					// previous value and flag.
					if (field.Type == TType.I32) {
						NId = iprot.ReadI32();
					} else { 
						// Skip consumes the whole value of the given type, nested containers
						// included, so the stream stays aligned for the next header.
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.String) {
						SzName = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.String) {
						SzDescription = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.String) {
						SzIcon = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == TType.I32) {
						ESex = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 6:
					if (field.Type == TType.I32) {
						Attribute = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 7:
					if (field.Type == TType.I32) {
						SendGiftEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 8:
					if (field.Type == TType.I32) {
						SendGiftSound = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 9:
					if (field.Type == TType.I32) {
						ConsumeBitId = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 10:
					if (field.Type == TType.String) {
						SzModel01 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 11:
					if (field.Type == TType.String) {
						SzModel02 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 12:
					if (field.Type == TType.String) {
						SzModel03 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 13:
					if (field.Type == TType.String) {
						SzModel04 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 14:
					if (field.Type == TType.String) {
						SzTex01 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 15:
					if (field.Type == TType.String) {
						SzTex02 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 16:
					if (field.Type == TType.String) {
						SzTex03 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 17:
					if (field.Type == TType.String) {
						SzTex04 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Cast from int without validation. For example, 99 becomes (EAvatarParts)99 even
				// if no member has that value, and Write later sends 99 back.
				case 20:
					if (field.Type == TType.I32) {
						EPart = (EAvatarParts)iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 21:
					if (field.Type == TType.I32) {
						EAvatarExtType = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 22:
					if (field.Type == TType.I32) {
						NEnterAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 23:
					if (field.Type == TType.I32) {
						NEnterEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 24:
					if (field.Type == TType.I32) {
						NChangeAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 25:
					if (field.Type == TType.I32) {
						NChangeEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 26:
					if (field.Type == TType.I32) {
						NWinAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 27:
					if (field.Type == TType.I32) {
						NWinEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 28:
					if (field.Type == TType.I32) {
						NUIRelaxAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 29:
					if (field.Type == TType.I32) {
						NUIRelaxEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 30:
					if (field.Type == TType.I32) {
						NWingAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// ID 32 follows 30 directly, and nothing reads an ID 31.
				case 32:
					if (field.Type == TType.I32) {
						NEffects = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// A new list is built each time this case runs, so if ID 34 arrived twice, the
				// second occurrence would replace the first.
				case 34:
					if (field.Type == TType.List) {
						{
							SCustom = new List<AvatarCustom>();
							// The returned header holds the element count that bounds the loop
							// below. A count of zero yields an empty, non-null list.
							TList _list29 = iprot.ReadListBegin();
							for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
							{
								AvatarCustom _elem31 = new AvatarCustom();
								_elem31 = new AvatarCustom();
								// Each element reads its own nested struct and advances iprot past
								// it before the next element starts.
								_elem31.Read(iprot);
								SCustom.Add(_elem31);
							}
							// Closes the list scope opened by ReadListBegin; this must happen
							// before ReadFieldEnd.
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 35:
					if (field.Type == TType.I32) {
						Worth = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 36:
					if (field.Type == TType.I32) {
						NBuyLimit = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 37:
					if (field.Type == TType.I32) {
						NBuyFunc = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 38:
					if (field.Type == TType.I32) {
						NUseLimit = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 39:
					if (field.Type == TType.I32) {
						NUseFunc = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 40:
					if (field.Type == TType.I32) {
						SendGiftFunc = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 41:
					if (field.Type == TType.String) {
						Material11 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 42:
					if (field.Type == TType.String) {
						Material12 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 43:
					if (field.Type == TType.String) {
						Material13 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 44:
					if (field.Type == TType.String) {
						Material21 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 45:
					if (field.Type == TType.String) {
						Material22 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 46:
					if (field.Type == TType.String) {
						Material23 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 47:
					if (field.Type == TType.String) {
						Material31 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 48:
					if (field.Type == TType.String) {
						Material32 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 49:
					if (field.Type == TType.String) {
						Material33 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 50:
					if (field.Type == TType.String) {
						Material41 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 51:
					if (field.Type == TType.String) {
						Material42 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 52:
					if (field.Type == TType.String) {
						Material43 = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// ID 55 comes straight after 52, and 53, 54 and 56 reach the default skip.
				case 55:
					if (field.Type == TType.I32) {
						ShoesHeight = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 57:
					if (field.Type == TType.I32) {
						ShoesType = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Cast from int with no range check, as for EPart.
				case 58:
					if (field.Type == TType.I32) {
						LegType = (ELegType)iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Built the same way as SCustom: a fresh list sized by the header's count, filled
				// by each ESkeletalEffect reading itself.
				case 59:
					if (field.Type == TType.List) {
						{
							EffectGroup = new List<ESkeletalEffect>();
							TList _list32 = iprot.ReadListBegin();
							for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
							{
								ESkeletalEffect _elem34 = new ESkeletalEffect();
								_elem34 = new ESkeletalEffect();
								_elem34.Read(iprot);
								EffectGroup.Add(_elem34);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 60:
					if (field.Type == TType.I32) {
						EnterIdle = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// The three category enums (IDs 61 to 63) are decoded independently. Nothing here
				// checks that they are consistent with each other.
				case 61:
					if (field.Type == TType.I32) {
						FirstCategory = (EFirstCategory)iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 62:
					if (field.Type == TType.I32) {
						SecondCategory = (ESecondCategory)iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 63:
					if (field.Type == TType.I32) {
						ThirdCategory = (EThirdCategory)iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// IDs jump from 63 to 70.
				case 70:
					if (field.Type == TType.I32) {
						MallAvatarDiyId = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 71:
					if (field.Type == TType.I32) {
						SkirtConflict = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 72:
					if (field.Type == TType.I32) {
						ShoesExtHeight = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 73:
					if (field.Type == TType.String) {
						Model_01_Install = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 74:
					if (field.Type == TType.String) {
						Model_02_Install = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 75:
					if (field.Type == TType.I32) {
						InstallStyle = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 76:
					if (field.Type == TType.I32) {
						UserEnterAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 77:
					if (field.Type == TType.I32) {
						UserEnterIdle = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 78:
					if (field.Type == TType.I32) {
						RidingEnterAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 79:
					if (field.Type == TType.I32) {
						RidingEnterIdle = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 80:
					if (field.Type == TType.I32) {
						UserEnterEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 81:
					if (field.Type == TType.I32) {
						UserChangeAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 82:
					if (field.Type == TType.I32) {
						RidingChangeAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 83:
					if (field.Type == TType.I32) {
						UserChangeEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 84:
					if (field.Type == TType.I32) {
						UserWinAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 85:
					if (field.Type == TType.I32) {
						RidingWinAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 86:
					if (field.Type == TType.I32) {
						UserWinEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 87:
					if (field.Type == TType.I32) {
						UserUIAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 88:
					if (field.Type == TType.I32) {
						RidingUIAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 89:
					if (field.Type == TType.I32) {
						UserUIEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 90:
					if (field.Type == TType.I32) {
						AvatarLoopAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 91:
					if (field.Type == TType.I32) {
						AvatarRandomAct = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 92:
					if (field.Type == TType.I32) {
						SpouseRingEffect = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 93:
					if (field.Type == TType.String) {
						SpouseRingRoot = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 94:
					if (field.Type == TType.I32) {
						SpecialBoneIndex = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 95:
					if (field.Type == TType.I32) {
						PutOnLimit = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 96:
					if (field.Type == TType.I32) {
						PutOnFunc = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 97:
					if (field.Type == TType.I32) {
						TakeOffLimit = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 98:
					if (field.Type == TType.I32) {
						TakeOffFunc = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Unknown IDs are skipped rather than rejected, so a stream that carries extra
				// fields still decodes.
				default: 
					TProtocolUtil.Skip(iprot, field.Type);
					break;
			}
			// Runs after every field, skipped ones included, which keeps each ReadFieldBegin
			// paired with an end call.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Serializes only the fields whose __isset flag is set, in ascending ID order, and ends with
	/// the Stop marker that Read's loop looks for. A freshly constructed instance with nothing
	/// assigned therefore writes an empty struct: only the begin, the stop and the end.
	/// </summary>
	public void Write(TProtocol oprot) {
		// Only protocols that record names use this struct name. Read dispatches purely on field
		// IDs.
		TStruct struc = new TStruct("BaseAvatar");
		oprot.WriteStructBegin(struc);
		// One TField is reused for every field. Each block sets Name, Type and ID before
		// WriteFieldBegin, so nothing carries over from the previous field.
		TField field = new TField();
		// Integer fields check only the flag, because an int cannot be null, so a set value of 0
		// is still written.
		if (__isset.nId) {
			field.Name = "nId";
			field.Type = TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NId);
			oprot.WriteFieldEnd();
		}
		// Strings need both a non-null value and the flag. Assigning null through SzName raises
		// the flag, but the field is still left out.
		if (SzName != null && __isset.szName) {
			field.Name = "szName";
			field.Type = TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzName);
			oprot.WriteFieldEnd();
		}
		if (SzDescription != null && __isset.szDescription) {
			field.Name = "szDescription";
			field.Type = TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzDescription);
			oprot.WriteFieldEnd();
		}
		if (SzIcon != null && __isset.szIcon) {
			field.Name = "szIcon";
			field.Type = TType.String;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzIcon);
			oprot.WriteFieldEnd();
		}
		if (__isset.eSex) {
			field.Name = "eSex";
			field.Type = TType.I32;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ESex);
			oprot.WriteFieldEnd();
		}
		if (__isset.Attribute) {
			field.Name = "Attribute";
			field.Type = TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Attribute);
			oprot.WriteFieldEnd();
		}
		if (__isset.SendGiftEffect) {
			field.Name = "SendGiftEffect";
			field.Type = TType.I32;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SendGiftEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.SendGiftSound) {
			field.Name = "SendGiftSound";
			field.Type = TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SendGiftSound);
			oprot.WriteFieldEnd();
		}
		if (__isset.ConsumeBitId) {
			field.Name = "ConsumeBitId";
			field.Type = TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ConsumeBitId);
			oprot.WriteFieldEnd();
		}
		if (SzModel01 != null && __isset.szModel01) {
			field.Name = "szModel01";
			field.Type = TType.String;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzModel01);
			oprot.WriteFieldEnd();
		}
		if (SzModel02 != null && __isset.szModel02) {
			field.Name = "szModel02";
			field.Type = TType.String;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzModel02);
			oprot.WriteFieldEnd();
		}
		if (SzModel03 != null && __isset.szModel03) {
			field.Name = "szModel03";
			field.Type = TType.String;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzModel03);
			oprot.WriteFieldEnd();
		}
		if (SzModel04 != null && __isset.szModel04) {
			field.Name = "szModel04";
			field.Type = TType.String;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzModel04);
			oprot.WriteFieldEnd();
		}
		if (SzTex01 != null && __isset.szTex01) {
			field.Name = "szTex01";
			field.Type = TType.String;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzTex01);
			oprot.WriteFieldEnd();
		}
		if (SzTex02 != null && __isset.szTex02) {
			field.Name = "szTex02";
			field.Type = TType.String;
			field.ID = 15;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzTex02);
			oprot.WriteFieldEnd();
		}
		if (SzTex03 != null && __isset.szTex03) {
			field.Name = "szTex03";
			field.Type = TType.String;
			field.ID = 16;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzTex03);
			oprot.WriteFieldEnd();
		}
		if (SzTex04 != null && __isset.szTex04) {
			field.Name = "szTex04";
			field.Type = TType.String;
			field.ID = 17;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SzTex04);
			oprot.WriteFieldEnd();
		}
		if (__isset.ePart) {
			field.Name = "ePart";
			field.Type = TType.I32;
			field.ID = 20;
			oprot.WriteFieldBegin(field);
			// The enum is written as its underlying int, the same I32 that Read casts back.
			oprot.WriteI32((int)EPart);
			oprot.WriteFieldEnd();
		}
		if (__isset.eAvatarExtType) {
			field.Name = "eAvatarExtType";
			field.Type = TType.I32;
			field.ID = 21;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(EAvatarExtType);
			oprot.WriteFieldEnd();
		}
		if (__isset.nEnterAct) {
			field.Name = "nEnterAct";
			field.Type = TType.I32;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NEnterAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.nEnterEffect) {
			field.Name = "nEnterEffect";
			field.Type = TType.I32;
			field.ID = 23;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NEnterEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.nChangeAct) {
			field.Name = "nChangeAct";
			field.Type = TType.I32;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NChangeAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.nChangeEffect) {
			field.Name = "nChangeEffect";
			field.Type = TType.I32;
			field.ID = 25;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NChangeEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.nWinAct) {
			field.Name = "nWinAct";
			field.Type = TType.I32;
			field.ID = 26;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NWinAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.nWinEffect) {
			field.Name = "nWinEffect";
			field.Type = TType.I32;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NWinEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.nUIRelaxAct) {
			field.Name = "nUIRelaxAct";
			field.Type = TType.I32;
			field.ID = 28;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NUIRelaxAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.nUIRelaxEffect) {
			field.Name = "nUIRelaxEffect";
			field.Type = TType.I32;
			field.ID = 29;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NUIRelaxEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.nWingAct) {
			field.Name = "nWingAct";
			field.Type = TType.I32;
			field.ID = 30;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NWingAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.nEffects) {
			field.Name = "nEffects";
			field.Type = TType.I32;
			field.ID = 32;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NEffects);
			oprot.WriteFieldEnd();
		}
		// An empty but non-null list is still written with a count of zero, so Read recreates an
		// empty list instead of leaving the field null.
		if (SCustom != null && __isset.sCustom) {
			field.Name = "sCustom";
			field.Type = TType.List;
			field.ID = 34;
			oprot.WriteFieldBegin(field);
			{
				// The header declares struct elements and the current Count. The foreach must
				// write exactly that many elements for a reader to stay aligned, and changing the
				// list during the loop would throw.
				oprot.WriteListBegin(new TList(TType.Struct, SCustom.Count));
				foreach (AvatarCustom _iter35 in SCustom)
				{
					// Each element writes its own nested struct, including that struct's own Stop
					// marker.
					_iter35.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (__isset.Worth) {
			field.Name = "Worth";
			field.Type = TType.I32;
			field.ID = 35;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Worth);
			oprot.WriteFieldEnd();
		}
		if (__isset.nBuyLimit) {
			field.Name = "nBuyLimit";
			field.Type = TType.I32;
			field.ID = 36;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NBuyLimit);
			oprot.WriteFieldEnd();
		}
		if (__isset.nBuyFunc) {
			field.Name = "nBuyFunc";
			field.Type = TType.I32;
			field.ID = 37;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NBuyFunc);
			oprot.WriteFieldEnd();
		}
		if (__isset.nUseLimit) {
			field.Name = "nUseLimit";
			field.Type = TType.I32;
			field.ID = 38;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NUseLimit);
			oprot.WriteFieldEnd();
		}
		if (__isset.nUseFunc) {
			field.Name = "nUseFunc";
			field.Type = TType.I32;
			field.ID = 39;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NUseFunc);
			oprot.WriteFieldEnd();
		}
		if (__isset.SendGiftFunc) {
			field.Name = "SendGiftFunc";
			field.Type = TType.I32;
			field.ID = 40;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SendGiftFunc);
			oprot.WriteFieldEnd();
		}
		if (Material11 != null && __isset.Material11) {
			field.Name = "Material11";
			field.Type = TType.String;
			field.ID = 41;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material11);
			oprot.WriteFieldEnd();
		}
		if (Material12 != null && __isset.Material12) {
			field.Name = "Material12";
			field.Type = TType.String;
			field.ID = 42;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material12);
			oprot.WriteFieldEnd();
		}
		if (Material13 != null && __isset.Material13) {
			field.Name = "Material13";
			field.Type = TType.String;
			field.ID = 43;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material13);
			oprot.WriteFieldEnd();
		}
		if (Material21 != null && __isset.Material21) {
			field.Name = "Material21";
			field.Type = TType.String;
			field.ID = 44;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material21);
			oprot.WriteFieldEnd();
		}
		if (Material22 != null && __isset.Material22) {
			field.Name = "Material22";
			field.Type = TType.String;
			field.ID = 45;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material22);
			oprot.WriteFieldEnd();
		}
		if (Material23 != null && __isset.Material23) {
			field.Name = "Material23";
			field.Type = TType.String;
			field.ID = 46;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material23);
			oprot.WriteFieldEnd();
		}
		if (Material31 != null && __isset.Material31) {
			field.Name = "Material31";
			field.Type = TType.String;
			field.ID = 47;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material31);
			oprot.WriteFieldEnd();
		}
		if (Material32 != null && __isset.Material32) {
			field.Name = "Material32";
			field.Type = TType.String;
			field.ID = 48;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material32);
			oprot.WriteFieldEnd();
		}
		if (Material33 != null && __isset.Material33) {
			field.Name = "Material33";
			field.Type = TType.String;
			field.ID = 49;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material33);
			oprot.WriteFieldEnd();
		}
		if (Material41 != null && __isset.Material41) {
			field.Name = "Material41";
			field.Type = TType.String;
			field.ID = 50;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material41);
			oprot.WriteFieldEnd();
		}
		if (Material42 != null && __isset.Material42) {
			field.Name = "Material42";
			field.Type = TType.String;
			field.ID = 51;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material42);
			oprot.WriteFieldEnd();
		}
		if (Material43 != null && __isset.Material43) {
			field.Name = "Material43";
			field.Type = TType.String;
			field.ID = 52;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Material43);
			oprot.WriteFieldEnd();
		}
		if (__isset.ShoesHeight) {
			field.Name = "ShoesHeight";
			field.Type = TType.I32;
			field.ID = 55;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ShoesHeight);
			oprot.WriteFieldEnd();
		}
		if (__isset.ShoesType) {
			field.Name = "ShoesType";
			field.Type = TType.I32;
			field.ID = 57;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ShoesType);
			oprot.WriteFieldEnd();
		}
		// Written as (int)LegType, so any value cast in by Read goes back out unchanged.
		if (__isset.LegType) {
			field.Name = "LegType";
			field.Type = TType.I32;
			field.ID = 58;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)LegType);
			oprot.WriteFieldEnd();
		}
		// Same rule as sCustom: non-null and flagged. An empty list is written as a zero-count
		// list.
		if (EffectGroup != null && __isset.EffectGroup) {
			field.Name = "EffectGroup";
			field.Type = TType.List;
			field.ID = 59;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, EffectGroup.Count));
				foreach (ESkeletalEffect _iter36 in EffectGroup)
				{
					_iter36.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (__isset.EnterIdle) {
			field.Name = "EnterIdle";
			field.Type = TType.I32;
			field.ID = 60;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(EnterIdle);
			oprot.WriteFieldEnd();
		}
		// Each category is written as its int value under its own ID, 61, 62 and 63.
		if (__isset.FirstCategory) {
			field.Name = "FirstCategory";
			field.Type = TType.I32;
			field.ID = 61;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)FirstCategory);
			oprot.WriteFieldEnd();
		}
		if (__isset.SecondCategory) {
			field.Name = "SecondCategory";
			field.Type = TType.I32;
			field.ID = 62;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)SecondCategory);
			oprot.WriteFieldEnd();
		}
		if (__isset.ThirdCategory) {
			field.Name = "ThirdCategory";
			field.Type = TType.I32;
			field.ID = 63;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)ThirdCategory);
			oprot.WriteFieldEnd();
		}
		if (__isset.MallAvatarDiyId) {
			field.Name = "MallAvatarDiyId";
			field.Type = TType.I32;
			field.ID = 70;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MallAvatarDiyId);
			oprot.WriteFieldEnd();
		}
		if (__isset.SkirtConflict) {
			field.Name = "SkirtConflict";
			field.Type = TType.I32;
			field.ID = 71;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SkirtConflict);
			oprot.WriteFieldEnd();
		}
		if (__isset.ShoesExtHeight) {
			field.Name = "ShoesExtHeight";
			field.Type = TType.I32;
			field.ID = 72;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ShoesExtHeight);
			oprot.WriteFieldEnd();
		}
		if (Model_01_Install != null && __isset.Model_01_Install) {
			field.Name = "Model_01_Install";
			field.Type = TType.String;
			field.ID = 73;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Model_01_Install);
			oprot.WriteFieldEnd();
		}
		if (Model_02_Install != null && __isset.Model_02_Install) {
			field.Name = "Model_02_Install";
			field.Type = TType.String;
			field.ID = 74;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Model_02_Install);
			oprot.WriteFieldEnd();
		}
		if (__isset.InstallStyle) {
			field.Name = "InstallStyle";
			field.Type = TType.I32;
			field.ID = 75;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(InstallStyle);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserEnterAct) {
			field.Name = "UserEnterAct";
			field.Type = TType.I32;
			field.ID = 76;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserEnterAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserEnterIdle) {
			field.Name = "UserEnterIdle";
			field.Type = TType.I32;
			field.ID = 77;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserEnterIdle);
			oprot.WriteFieldEnd();
		}
		if (__isset.RidingEnterAct) {
			field.Name = "RidingEnterAct";
			field.Type = TType.I32;
			field.ID = 78;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RidingEnterAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.RidingEnterIdle) {
			field.Name = "RidingEnterIdle";
			field.Type = TType.I32;
			field.ID = 79;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RidingEnterIdle);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserEnterEffect) {
			field.Name = "UserEnterEffect";
			field.Type = TType.I32;
			field.ID = 80;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserEnterEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserChangeAct) {
			field.Name = "UserChangeAct";
			field.Type = TType.I32;
			field.ID = 81;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserChangeAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.RidingChangeAct) {
			field.Name = "RidingChangeAct";
			field.Type = TType.I32;
			field.ID = 82;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RidingChangeAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserChangeEffect) {
			field.Name = "UserChangeEffect";
			field.Type = TType.I32;
			field.ID = 83;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserChangeEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserWinAct) {
			field.Name = "UserWinAct";
			field.Type = TType.I32;
			field.ID = 84;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserWinAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.RidingWinAct) {
			field.Name = "RidingWinAct";
			field.Type = TType.I32;
			field.ID = 85;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RidingWinAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserWinEffect) {
			field.Name = "UserWinEffect";
			field.Type = TType.I32;
			field.ID = 86;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserWinEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserUIAct) {
			field.Name = "UserUIAct";
			field.Type = TType.I32;
			field.ID = 87;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserUIAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.RidingUIAct) {
			field.Name = "RidingUIAct";
			field.Type = TType.I32;
			field.ID = 88;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RidingUIAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.UserUIEffect) {
			field.Name = "UserUIEffect";
			field.Type = TType.I32;
			field.ID = 89;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UserUIEffect);
			oprot.WriteFieldEnd();
		}
		if (__isset.AvatarLoopAct) {
			field.Name = "AvatarLoopAct";
			field.Type = TType.I32;
			field.ID = 90;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(AvatarLoopAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.AvatarRandomAct) {
			field.Name = "AvatarRandomAct";
			field.Type = TType.I32;
			field.ID = 91;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(AvatarRandomAct);
			oprot.WriteFieldEnd();
		}
		if (__isset.SpouseRingEffect) {
			field.Name = "SpouseRingEffect";
			field.Type = TType.I32;
			field.ID = 92;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SpouseRingEffect);
			oprot.WriteFieldEnd();
		}
		// SpouseRingRoot is the last string field and follows the same non-null-plus-flag rule as
		// the others.
		if (SpouseRingRoot != null && __isset.SpouseRingRoot) {
			field.Name = "SpouseRingRoot";
			field.Type = TType.String;
			field.ID = 93;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SpouseRingRoot);
			oprot.WriteFieldEnd();
		}
		if (__isset.SpecialBoneIndex) {
			field.Name = "SpecialBoneIndex";
			field.Type = TType.I32;
			field.ID = 94;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SpecialBoneIndex);
			oprot.WriteFieldEnd();
		}
		if (__isset.PutOnLimit) {
			field.Name = "PutOnLimit";
			field.Type = TType.I32;
			field.ID = 95;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(PutOnLimit);
			oprot.WriteFieldEnd();
		}
		if (__isset.PutOnFunc) {
			field.Name = "PutOnFunc";
			field.Type = TType.I32;
			field.ID = 96;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(PutOnFunc);
			oprot.WriteFieldEnd();
		}
		if (__isset.TakeOffLimit) {
			field.Name = "TakeOffLimit";
			field.Type = TType.I32;
			field.ID = 97;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(TakeOffLimit);
			oprot.WriteFieldEnd();
		}
		if (__isset.TakeOffFunc) {
			field.Name = "TakeOffFunc";
			field.Type = TType.I32;
			field.ID = 98;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(TakeOffFunc);
			oprot.WriteFieldEnd();
		}
		// The Stop marker ends the field sequence, and Read's loop only exits on it.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Builds a one-line dump of every field regardless of its __isset flag, so unset ints show 0.
	/// Null strings add nothing after their label. Enums show their member name, or the bare number
	/// when no member matches.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("BaseAvatar(");
		__sb.Append("NId: ");
		__sb.Append(NId);
		__sb.Append(",SzName: ");
		__sb.Append(SzName);
		__sb.Append(",SzDescription: ");
		__sb.Append(SzDescription);
		__sb.Append(",SzIcon: ");
		__sb.Append(SzIcon);
		__sb.Append(",ESex: ");
		__sb.Append(ESex);
		__sb.Append(",Attribute: ");
		__sb.Append(Attribute);
		__sb.Append(",SendGiftEffect: ");
		__sb.Append(SendGiftEffect);
		__sb.Append(",SendGiftSound: ");
		__sb.Append(SendGiftSound);
		__sb.Append(",ConsumeBitId: ");
		__sb.Append(ConsumeBitId);
		__sb.Append(",SzModel01: ");
		__sb.Append(SzModel01);
		__sb.Append(",SzModel02: ");
		__sb.Append(SzModel02);
		__sb.Append(",SzModel03: ");
		__sb.Append(SzModel03);
		__sb.Append(",SzModel04: ");
		__sb.Append(SzModel04);
		__sb.Append(",SzTex01: ");
		__sb.Append(SzTex01);
		__sb.Append(",SzTex02: ");
		__sb.Append(SzTex02);
		__sb.Append(",SzTex03: ");
		__sb.Append(SzTex03);
		__sb.Append(",SzTex04: ");
		__sb.Append(SzTex04);
		__sb.Append(",EPart: ");
		__sb.Append(EPart);
		__sb.Append(",EAvatarExtType: ");
		__sb.Append(EAvatarExtType);
		__sb.Append(",NEnterAct: ");
		__sb.Append(NEnterAct);
		__sb.Append(",NEnterEffect: ");
		__sb.Append(NEnterEffect);
		__sb.Append(",NChangeAct: ");
		__sb.Append(NChangeAct);
		__sb.Append(",NChangeEffect: ");
		__sb.Append(NChangeEffect);
		__sb.Append(",NWinAct: ");
		__sb.Append(NWinAct);
		__sb.Append(",NWinEffect: ");
		__sb.Append(NWinEffect);
		__sb.Append(",NUIRelaxAct: ");
		__sb.Append(NUIRelaxAct);
		__sb.Append(",NUIRelaxEffect: ");
		__sb.Append(NUIRelaxEffect);
		__sb.Append(",NWingAct: ");
		__sb.Append(NWingAct);
		__sb.Append(",NEffects: ");
		__sb.Append(NEffects);
		__sb.Append(",SCustom: ");
		// Appends the list object itself, which prints List<T>'s type name rather than the
		// AvatarCustom entries. EffectGroup behaves the same way below.
		__sb.Append(SCustom);
		__sb.Append(",Worth: ");
		__sb.Append(Worth);
		__sb.Append(",NBuyLimit: ");
		__sb.Append(NBuyLimit);
		__sb.Append(",NBuyFunc: ");
		__sb.Append(NBuyFunc);
		__sb.Append(",NUseLimit: ");
		__sb.Append(NUseLimit);
		__sb.Append(",NUseFunc: ");
		__sb.Append(NUseFunc);
		__sb.Append(",SendGiftFunc: ");
		__sb.Append(SendGiftFunc);
		__sb.Append(",Material11: ");
		__sb.Append(Material11);
		__sb.Append(",Material12: ");
		__sb.Append(Material12);
		__sb.Append(",Material13: ");
		__sb.Append(Material13);
		__sb.Append(",Material21: ");
		__sb.Append(Material21);
		__sb.Append(",Material22: ");
		__sb.Append(Material22);
		__sb.Append(",Material23: ");
		__sb.Append(Material23);
		__sb.Append(",Material31: ");
		__sb.Append(Material31);
		__sb.Append(",Material32: ");
		__sb.Append(Material32);
		__sb.Append(",Material33: ");
		__sb.Append(Material33);
		__sb.Append(",Material41: ");
		__sb.Append(Material41);
		__sb.Append(",Material42: ");
		__sb.Append(Material42);
		__sb.Append(",Material43: ");
		__sb.Append(Material43);
		__sb.Append(",ShoesHeight: ");
		__sb.Append(ShoesHeight);
		__sb.Append(",ShoesType: ");
		__sb.Append(ShoesType);
		__sb.Append(",LegType: ");
		__sb.Append(LegType);
		__sb.Append(",EffectGroup: ");
		__sb.Append(EffectGroup);
		__sb.Append(",EnterIdle: ");
		__sb.Append(EnterIdle);
		__sb.Append(",FirstCategory: ");
		__sb.Append(FirstCategory);
		__sb.Append(",SecondCategory: ");
		__sb.Append(SecondCategory);
		__sb.Append(",ThirdCategory: ");
		__sb.Append(ThirdCategory);
		__sb.Append(",MallAvatarDiyId: ");
		__sb.Append(MallAvatarDiyId);
		__sb.Append(",SkirtConflict: ");
		__sb.Append(SkirtConflict);
		__sb.Append(",ShoesExtHeight: ");
		__sb.Append(ShoesExtHeight);
		__sb.Append(",Model_01_Install: ");
		__sb.Append(Model_01_Install);
		__sb.Append(",Model_02_Install: ");
		__sb.Append(Model_02_Install);
		__sb.Append(",InstallStyle: ");
		__sb.Append(InstallStyle);
		__sb.Append(",UserEnterAct: ");
		__sb.Append(UserEnterAct);
		__sb.Append(",UserEnterIdle: ");
		__sb.Append(UserEnterIdle);
		__sb.Append(",RidingEnterAct: ");
		__sb.Append(RidingEnterAct);
		__sb.Append(",RidingEnterIdle: ");
		__sb.Append(RidingEnterIdle);
		__sb.Append(",UserEnterEffect: ");
		__sb.Append(UserEnterEffect);
		__sb.Append(",UserChangeAct: ");
		__sb.Append(UserChangeAct);
		__sb.Append(",RidingChangeAct: ");
		__sb.Append(RidingChangeAct);
		__sb.Append(",UserChangeEffect: ");
		__sb.Append(UserChangeEffect);
		__sb.Append(",UserWinAct: ");
		__sb.Append(UserWinAct);
		__sb.Append(",RidingWinAct: ");
		__sb.Append(RidingWinAct);
		__sb.Append(",UserWinEffect: ");
		__sb.Append(UserWinEffect);
		__sb.Append(",UserUIAct: ");
		__sb.Append(UserUIAct);
		__sb.Append(",RidingUIAct: ");
		__sb.Append(RidingUIAct);
		__sb.Append(",UserUIEffect: ");
		__sb.Append(UserUIEffect);
		__sb.Append(",AvatarLoopAct: ");
		__sb.Append(AvatarLoopAct);
		__sb.Append(",AvatarRandomAct: ");
		__sb.Append(AvatarRandomAct);
		__sb.Append(",SpouseRingEffect: ");
		__sb.Append(SpouseRingEffect);
		__sb.Append(",SpouseRingRoot: ");
		__sb.Append(SpouseRingRoot);
		__sb.Append(",SpecialBoneIndex: ");
		__sb.Append(SpecialBoneIndex);
		__sb.Append(",PutOnLimit: ");
		__sb.Append(PutOnLimit);
		__sb.Append(",PutOnFunc: ");
		__sb.Append(PutOnFunc);
		__sb.Append(",TakeOffLimit: ");
		__sb.Append(TakeOffLimit);
		__sb.Append(",TakeOffFunc: ");
		__sb.Append(TakeOffFunc);
		__sb.Append(")");
		return __sb.ToString();
	}


  /// <summary>
  /// Public and a value type. Code can clear a flag directly to drop a field from the next Write
  /// without touching its value, and a new BaseAvatar starts with every flag false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool nId;
    public bool szName;
    public bool szDescription;
    public bool szIcon;
    public bool eSex;
    public bool Attribute;
    public bool SendGiftEffect;
    public bool SendGiftSound;
    public bool ConsumeBitId;
    public bool szModel01;
    public bool szModel02;
    public bool szModel03;
    public bool szModel04;
    public bool szTex01;
    public bool szTex02;
    public bool szTex03;
    public bool szTex04;
    public bool ePart;
    public bool eAvatarExtType;
    public bool nEnterAct;
    public bool nEnterEffect;
    public bool nChangeAct;
    public bool nChangeEffect;
    public bool nWinAct;
    public bool nWinEffect;
    public bool nUIRelaxAct;
    public bool nUIRelaxEffect;
    public bool nWingAct;
    public bool nEffects;
    public bool sCustom;
    public bool Worth;
    public bool nBuyLimit;
    public bool nBuyFunc;
    public bool nUseLimit;
    public bool nUseFunc;
    public bool SendGiftFunc;
    public bool Material11;
    public bool Material12;
    public bool Material13;
    public bool Material21;
    public bool Material22;
    public bool Material23;
    public bool Material31;
    public bool Material32;
    public bool Material33;
    public bool Material41;
    public bool Material42;
    public bool Material43;
    public bool ShoesHeight;
    public bool ShoesType;
    public bool LegType;
    public bool EffectGroup;
    public bool EnterIdle;
    public bool FirstCategory;
    public bool SecondCategory;
    public bool ThirdCategory;
    public bool MallAvatarDiyId;
    public bool SkirtConflict;
    public bool ShoesExtHeight;
    public bool Model_01_Install;
    public bool Model_02_Install;
    public bool InstallStyle;
    public bool UserEnterAct;
    public bool UserEnterIdle;
    public bool RidingEnterAct;
    public bool RidingEnterIdle;
    public bool UserEnterEffect;
    public bool UserChangeAct;
    public bool RidingChangeAct;
    public bool UserChangeEffect;
    public bool UserWinAct;
    public bool RidingWinAct;
    public bool UserWinEffect;
    public bool UserUIAct;
    public bool RidingUIAct;
    public bool UserUIEffect;
    public bool AvatarLoopAct;
    public bool AvatarRandomAct;
    public bool SpouseRingEffect;
    public bool SpouseRingRoot;
    public bool SpecialBoneIndex;
    public bool PutOnLimit;
    public bool PutOnFunc;
    public bool TakeOffLimit;
    public bool TakeOffFunc;
  }
	
	/// <summary>
	/// Maps slot index 0..3 to szModel01..szModel04 through the lower-case aliases, which read the
	/// same fields as SzModel01..04. Any other index, including negatives, gives string.Empty. An
	/// in-range slot that was never set gives null, so callers that treat both as absent must test
	/// for both.
	/// </summary>
	public string GetModel(int iIndex)
	{
		switch(iIndex)
		{
		case 0:
			return szModel01;
		case 1:
			return szModel02;
		case 2:
			return szModel03;
		case 3:
			return szModel04;
		}
		// Reached only when iIndex is outside 0..3; GetModel(4) and GetModel(-1) both land here.
		return string.Empty;
	}
	
	/// <summary>
	/// Picks one of the twelve MaterialNM fields. iIndex 0..3 chooses N = 1..4. iMatIndex 0 chooses
	/// M = 1, 1 chooses M = 2, and every other value chooses M = 3. For example, GetMaterial(2, 1)
	/// returns _Material32 and GetMaterial(0, 7) returns _Material13. An iIndex outside 0..3 falls
	/// out of whichever switch ran and returns string.Empty, while an unset cell returns null.
	/// </summary>
	public string GetMaterial(int iIndex, int iMatIndex)
	{
		// The test on iMatIndex picks the column first, and the inner switch on iIndex then picks
		// the row.
		if(iMatIndex == 0)
		{
			switch(iIndex)
			{
			case 0:
				return _Material11;
			case 1:
				return _Material21;
			case 2:
				return _Material31;
			case 3:
				return _Material41;
			}
		}
		else if(iMatIndex == 1)
		{
			switch(iIndex)
			{
			case 0:
				return _Material12;
			case 1:
				return _Material22;
			case 2:
				return _Material32;
			case 3:
				return _Material42;
			}
		}
		else
		{
			// This branch catches every iMatIndex other than 0 and 1, so values such as 2, 5 or -1
			// map to the third material instead of failing.
			switch(iIndex)
			{
			case 0:
				return _Material13;
			case 1:
				return _Material23;
			case 2:
				return _Material33;
			case 3:
				return _Material43;
			}
		}
		
		// Reached only when iIndex matched no case in the chosen column.
		return string.Empty;
	}
	
	/// <summary>
	/// The answer depends only on Attribute and the fixed argument 2 passed to
	/// CommonHeader.IsAtrribute. It does not go through isAttrSet.
	/// </summary>
	public bool CanFly()
	{
		return CommonHeader.IsAtrribute(Attribute, 2);
	}
	
	/// <summary>
	/// Index 0 and 1 return Model_01_Install and Model_02_Install, and any other index returns
	/// string.Empty. As with GetModel, an unset field yields null rather than the empty string.
	/// </summary>
	public string GetAttachBone(int iIndex)
	{
		if(iIndex == 0)
		{
			return Model_01_Install;
		}
		else if(iIndex == 1)
		{
			return Model_02_Install;
		}
		
		return string.Empty;
	}
	
	/// <summary>
	/// True only when InstallStyle equals exactly 1. An instance that never received InstallStyle
	/// holds 0 and reports false.
	/// </summary>
	public bool IsSpecialAttach()
	{
		return (1 == InstallStyle);
	}
	
	// 是否可删除
	public bool CanDel
	{
		get
		{
			return isAttrSet(PropsItem.EItemAttr.NotDel);
		}
	}
	
	// 可赠送
	public bool CanGift
	{
		// Tests the Gift bit of Attribute through isAttrSet. Like every Can* getter it recomputes
		// on each call, so it follows later changes to Attribute.
		get
		{
			return isAttrSet(PropsItem.EItemAttr.Gift);
		}
	}
	
	// 可包装
	public bool CanWrap
	{
		// Same single-bit test, using the Wrap flag's numeric value as the bit position.
		get
		{
			return isAttrSet(PropsItem.EItemAttr.Wrap);
		}
	}
	
	// 可使用
	public bool CanUse
	{
		// True only when the CanUse bit is 1, regardless of the other bits.
		get
		{
			return isAttrSet(PropsItem.EItemAttr.CanUse);
		}
	}
	
	// 可自动使用
	public bool CanAutoUse
	{
		get
		{
			// Reads the AutoUse bit. Its result is independent of CanUse, because each getter
			// looks at one bit only.
			return isAttrSet(PropsItem.EItemAttr.AutoUse);
		}
	}
	
	// 可启动抽奖后自动领奖判断
	public bool CanRandGiftAutoAward
	{
		get
		{
			// Tests the RandGiftAutoAward bit through the same mask arithmetic.
			return isAttrSet(PropsItem.EItemAttr.RandGiftAutoAward);
		}
	}
	
	// 可选择赠送目标
	public bool CanUseTarget
	{
		get
		{
			// Tests the UseTarget bit.
			return isAttrSet(PropsItem.EItemAttr.UseTarget);
		}
	}
	
	// 是否显示赠送公告
	public bool CanBroadcast
	{
		get
		{
			// Tests the Broadcast bit.
			return isAttrSet(PropsItem.EItemAttr.Broadcast);
		}
	}
	
	// 是否能赠送自定义内容
	public bool CanLeaveMsg
	{
		get
		{
			// Tests the LeaveMsg bit. Like the others, it reports false when Attribute was never
			// set, because the default is 0.
			return isAttrSet(PropsItem.EItemAttr.LeaveMsg);
		}
	}
	
	/// <summary>
	/// Tests one bit of Attribute: the flag's numeric value is the bit position, and the result is
	/// true only when that bit is 1. For a flag valued 4, num is 16. Attribute 20 (binary 10100)
	/// gives 16 &amp; 20 = 16, so true; Attribute 12 (01100) gives 0, so false.
	/// </summary>
	private bool isAttrSet(PropsItem.EItemAttr attr)
	{
		int bit = (int)attr;
		// C# masks an int shift count to its low five bits, so a flag value of 32 would test bit 0
		// again. A value of 31 builds int.MinValue, and the equality check still works for that
		// sign bit.
		int num = 1 << bit;
		// Comparing with num instead of with zero gives the same result here, because num has
		// exactly one bit set.
		return ((num & Attribute) == num);
	}

	/// <summary>
	/// The lower-case properties below are a second view of a subset of the fields. Each reads the
	/// same backing field and raises the same __isset flag as its PascalCase twin, so assigning
	/// through either has the same effect on Write. Read and Write use only the PascalCase names.
	/// </summary>
	public int nId {
		get {
			return _nId;
		}
		set {
			__isset.nId = true;
			this._nId = value;
		}
	}

	public string szName {
		get {
			return _szName;
		}
		set {
			__isset.szName = true;
			this._szName = value;
		}
	}

	public string szDescription {
		get {
			return _szDescription;
		}
		set {
			__isset.szDescription = true;
			this._szDescription = value;
		}
	}

	public string szIcon {
		get {
			return _szIcon;
		}
		set {
			__isset.szIcon = true;
			this._szIcon = value;
		}
	}

	public int eSex {
		get {
			return _eSex;
		}
		set {
			__isset.eSex = true;
			this._eSex = value;
		}
	}

	/// <summary>
	/// Maps to _ConsumeBitId and the __isset.ConsumeBitId flag, the same storage and flag that
	/// ConsumeBitId uses.
	/// </summary>
	public int consumeBitId {
		get {
			return _ConsumeBitId;
		}
		set {
			__isset.ConsumeBitId = true;
			this._ConsumeBitId = value;
		}
	}

	/// <summary>
	/// GetModel reads the model paths through these four aliases, so they must keep returning the
	/// same fields as SzModel01..04.
	/// </summary>
	public string szModel01 {
		get {
			return _szModel01;
		}
		set {
			__isset.szModel01 = true;
			this._szModel01 = value;
		}
	}

	public string szModel02 {
		get {
			return _szModel02;
		}
		set {
			__isset.szModel02 = true;
			this._szModel02 = value;
		}
	}

	public string szModel03 {
		get {
			return _szModel03;
		}
		set {
			__isset.szModel03 = true;
			this._szModel03 = value;
		}
	}

	public string szModel04 {
		get {
			return _szModel04;
		}
		set {
			__isset.szModel04 = true;
			this._szModel04 = value;
		}
	}

	public string szTex01 {
		get {
			return _szTex01;
		}
		set {
			__isset.szTex01 = true;
			this._szTex01 = value;
		}
	}

	public string szTex02 {
		get {
			return _szTex02;
		}
		set {
			__isset.szTex02 = true;
			this._szTex02 = value;
		}
	}

	public string szTex03 {
		get {
			return _szTex03;
		}
		set {
			__isset.szTex03 = true;
			this._szTex03 = value;
		}
	}

	public string szTex04 {
		get {
			return _szTex04;
		}
		set {
			__isset.szTex04 = true;
			this._szTex04 = value;
		}
	}

	/// <summary>
	/// Shares _ePart and its flag with EPart. Either setter accepts any cast enum value.
	/// </summary>
	public EAvatarParts ePart {
		get {
			return _ePart;
		}
		set {
			__isset.ePart = true;
			this._ePart = value;
		}
	}

	public int eAvatarExtType {
		get {
			return _eAvatarExtType;
		}
		set {
			__isset.eAvatarExtType = true;
			this._eAvatarExtType = value;
		}
	}

	public int nEnterAct {
		get {
			return _nEnterAct;
		}
		set {
			__isset.nEnterAct = true;
			this._nEnterAct = value;
		}
	}

	public int nEnterEffect {
		get {
			return _nEnterEffect;
		}
		set {
			__isset.nEnterEffect = true;
			this._nEnterEffect = value;
		}
	}

	public int nChangeAct {
		get {
			return _nChangeAct;
		}
		set {
			__isset.nChangeAct = true;
			this._nChangeAct = value;
		}
	}

	public int nChangeEffect {
		get {
			return _nChangeEffect;
		}
		set {
			__isset.nChangeEffect = true;
			this._nChangeEffect = value;
		}
	}

	public int nWinAct {
		get {
			return _nWinAct;
		}
		set {
			__isset.nWinAct = true;
			this._nWinAct = value;
		}
	}

	public int nWinEffect {
		get {
			return _nWinEffect;
		}
		set {
			__isset.nWinEffect = true;
			this._nWinEffect = value;
		}
	}

	public int nUIRelaxAct {
		get {
			return _nUIRelaxAct;
		}
		set {
			__isset.nUIRelaxAct = true;
			this._nUIRelaxAct = value;
		}
	}

	public int nUIRelaxEffect {
		get {
			return _nUIRelaxEffect;
		}
		set {
			__isset.nUIRelaxEffect = true;
			this._nUIRelaxEffect = value;
		}
	}

	public int nWingAct {
		get {
			return _nWingAct;
		}
		set {
			__isset.nWingAct = true;
			this._nWingAct = value;
		}
	}

	public int nEffects {
		get {
			return _nEffects;
		}
		set {
			__isset.nEffects = true;
			this._nEffects = value;
		}
	}

	/// <summary>
	/// Shares _sCustom with SCustom. A list assigned here is what Write serializes under ID 34.
	/// </summary>
	public List<AvatarCustom> sCustom {
		get {
			return _sCustom;
		}
		set {
			__isset.sCustom = true;
			this._sCustom = value;
		}
	}

	/// <summary>
	/// The aliases end with nUseFunc. Fields such as Worth, Attribute, the materials and the
	/// install fields are reachable only through their PascalCase properties.
	/// </summary>
	public int nBuyLimit {
		get {
			return _nBuyLimit;
		}
		set {
			__isset.nBuyLimit = true;
			this._nBuyLimit = value;
		}
	}

	public int nBuyFunc {
		get {
			return _nBuyFunc;
		}
		set {
			__isset.nBuyFunc = true;
			this._nBuyFunc = value;
		}
	}

	public int nUseLimit {
		get {
			return _nUseLimit;
		}
		set {
			__isset.nUseLimit = true;
			this._nUseLimit = value;
		}
	}

	public int nUseFunc {
		get {
			return _nUseFunc;
		}
		set {
			__isset.nUseFunc = true;
			this._nUseFunc = value;
		}
	}
}
