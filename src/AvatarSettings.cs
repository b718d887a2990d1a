/*
 * Holds one avatar's appearance record as integer fields plus one double, and moves it to and from
 * a Thrift TProtocol. Every public setter also raises a matching flag in __isset. Write emits only
 * flagged fields, and Read assigns through the setters, so every field it receives is flagged and
 * will be written again. getParts and GetIdByPart read the same properties and expose a subset of
 * them keyed by EAvatarParts; each returns 0 for slots it does not cover. The constructor writes
 * the private fields directly, so a fresh object starts with every flag false, and ToString prints
 * every value whether flagged or not.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Implements TBase so Thrift code can call Read and Write on it. [Serializable] lets .NET runtime
/// serialization copy it, including the private backing fields and the public __isset struct, which
/// is also marked [Serializable].
/// </summary>
[Serializable]
public class AvatarSettings : TBase {
    /// <summary>
    /// Backing storage for the properties below. Code inside the class that writes these fields
    /// directly, as the constructor does, skips the __isset bookkeeping, so such values are left
    /// out of Write until the matching property is set.
    /// </summary>
    private int _nId;
    private int _nSex;
    /// <summary>
    /// The only non-integer field. Read accepts it only when the wire type is TType.Double, and
    /// Write sends it with WriteDouble, so its encoding differs from every other member.
    /// </summary>
    private double _fDefScale;
    /// <summary>
    /// nMinScale and nMaxScale are ints beside the double fDefScale. Nothing here checks that the
    /// minimum is at most the maximum, or that the default lies between them.
    /// </summary>
    private int _nMinScale;
    private int _nMaxScale;
    private int _nSuitId;
    private int _nHairId;
    private int _nFaceId;
    private int _nEyeId;
    private int _nBodyId;
    private int _nHandId;
    private int _nGlassesId;
    private int _nEarringId;
    private int _nMasksId;
    private int _nWingId;
    private int _nBroochId;
    private int _nNecklaceId;
    private int _nWristId;
    private int _nRingId;
    private int _nWaistLeftId;
    private int _nWaistRightId;
    private int _nWaistMiddleId;
    private int _nFootAttachId;
    private int _HeadId;
    private int _ShoulderLeftId;
    private int _ShoulderRightId;
    private int _HandLeftId;
    private int _HandRightId;
    private int _TailId;
    private int _FootLeftId;
    private int _FootRightId;
    private int _Legs;
    private int _Shoes;
    private int _Skirt;
    private int _TitleMsgId;
    private int _Overhead;
    private int _IsCreatOpen;

    /// <summary>
    /// Sets each backing field to 0, which is already the C# default for int and double, and leaves
    /// __isset at its default of all false. Because the properties are bypassed, a new instance
    /// passed to Write produces a struct containing only the stop marker.
    /// </summary>
    public AvatarSettings() {
      this._nId = 0;
      this._nSex = 0;
      this._fDefScale = 0;
      this._nMinScale = 0;
      this._nMaxScale = 0;
      this._nSuitId = 0;
      this._nHairId = 0;
      this._nFaceId = 0;
      this._nEyeId = 0;
      this._nBodyId = 0;
      this._nHandId = 0;
      this._nGlassesId = 0;
      this._nEarringId = 0;
      this._nMasksId = 0;
      this._nWingId = 0;
      this._nBroochId = 0;
      this._nNecklaceId = 0;
      this._nWristId = 0;
      this._nRingId = 0;
      this._nWaistLeftId = 0;
      this._nWaistRightId = 0;
      this._nWaistMiddleId = 0;
      this._nFootAttachId = 0;
      this._HeadId = 0;
      this._ShoulderLeftId = 0;
      this._ShoulderRightId = 0;
      this._HandLeftId = 0;
      this._HandRightId = 0;
      this._TailId = 0;
      this._FootLeftId = 0;
      this._FootRightId = 0;
      this._Legs = 0;
      this._Shoes = 0;
      this._Skirt = 0;
      this._TitleMsgId = 0;
      this._Overhead = 0;
      this._IsCreatOpen = 0;
    }

    /// <summary>
    /// Builds a new array indexed by the integer value of EAvatarParts and copies one property into
    /// each listed slot; every other index stays 0. A fresh array is made on each call, so a caller
    /// can edit it without touching this object. Example: with nHairId = 1203 and nothing else set,
    /// parts[(int)EAvatarParts.Hair] is 1203 and all other entries are 0.
    /// </summary>
    public int[] getParts()
    {
        // The length is fixed, so an EAvatarParts member whose integer value is 51 or higher would
        // make its assignment throw IndexOutOfRangeException.
        var parts = new int[51];
        
        // Values are read through the property getters, which never touch __isset, so this method
        // has no effect on what Write sends.
        parts[(int)EAvatarParts.Hair] = nHairId;
        parts[(int)EAvatarParts.Face] = nFaceId;
        parts[(int)EAvatarParts.Eye] = nEyeId;
        parts[(int)EAvatarParts.Body] = nBodyId;
        parts[(int)EAvatarParts.Hand] = nHandId;
        // The Leg slot is fed from the Legs property. GetIdByPart uses the same pairing, and the
        // two lists must stay in step.
        parts[(int)EAvatarParts.Leg] = Legs;
        parts[(int)EAvatarParts.Skirt] = Skirt;
        parts[(int)EAvatarParts.Shoes] = Shoes;
        parts[(int)EAvatarParts.Glasses] = nGlassesId;
        parts[(int)EAvatarParts.Earring] = nEarringId;
        parts[(int)EAvatarParts.Masks] = nMasksId;
        parts[(int)EAvatarParts.Wing] = nWingId;

        // Fields with no entry in this list, such as nSuitId, nBroochId, nRingId, ShoulderLeftId
        // or HandLeftId, never reach the array.
        parts[(int)EAvatarParts.Necklace] = nNecklaceId;
        parts[(int)EAvatarParts.Head] = HeadId;
        parts[(int)EAvatarParts.HandRight] = HandRightId;
        parts[(int)EAvatarParts.Tail] = TailId;
        parts[(int)EAvatarParts.FootLeft] = FootLeftId;
        parts[(int)EAvatarParts.FootRight] = FootRightId;

        return parts;
    }

    /// <summary>
    /// Returns the stored item id for one slot, using the same part-to-property pairing as
    /// getParts. For any part listed in both, GetIdByPart(p) equals getParts()[(int)p].
    /// </summary>
    public int GetIdByPart(EAvatarParts ePart)
    {
		// The switch covers the same parts as getParts. Adding a slot to one without the other
		// makes the two methods disagree.
		switch (ePart) {
		case EAvatarParts.Hair:
        	return nHairId ;
		case EAvatarParts.Face:
			return nFaceId ;
		case EAvatarParts.Eye:
			return nEyeId ;
		case EAvatarParts.Body:
			return nBodyId ;
		case EAvatarParts.Hand:
			return nHandId ;
		case EAvatarParts.Leg:
			return Legs ;
		case EAvatarParts.Skirt:
			return Skirt ;
		case EAvatarParts.Shoes:
			return Shoes ;
		case EAvatarParts.Glasses:
			return nGlassesId ;
		case EAvatarParts.Earring:
			return nEarringId ;
		case EAvatarParts.Masks:
			return nMasksId ;
		case EAvatarParts.Wing:
			return nWingId ;

		case EAvatarParts.Necklace:
			return nNecklaceId ;
		case EAvatarParts.Head:
			return HeadId ;
        case EAvatarParts.HandRight:
			return HandRightId;
		case EAvatarParts.Tail:
			return TailId ;
		case EAvatarParts.FootLeft:
			return FootLeftId ;
		case EAvatarParts.FootRight:
			return FootRightId ;
		}

		// Any part not matched above ends here. A result of 0 therefore means either an uncovered
		// part or a covered slot whose id is 0, and callers cannot tell these apart from the
		// return value.
		return 0 ;
    }

    /// <summary>
    /// Every property follows this pattern: the getter returns the backing field, and the setter
    /// first raises the matching __isset flag, then stores the value. Setting 0, or the value
    /// already held, still marks the field as set, so Write will send it.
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

    /// <summary>
    /// Read stores whatever integer arrives. No range is enforced for this or any other id.
    /// </summary>
    public int nSex {
      get {
        return _nSex;
      }
      set {
        __isset.nSex = true;
        this._nSex = value;
      }
    }

    /// <summary>
    /// Assigning here marks fDefScale as set even when the value is 0.0, so Write then emits field
    /// 3 with a double payload.
    /// </summary>
    public double fDefScale {
      get {
        return _fDefScale;
      }
      set {
        __isset.fDefScale = true;
        this._fDefScale = value;
      }
    }

    public int nMinScale {
      get {
        return _nMinScale;
      }
      set {
        __isset.nMinScale = true;
        this._nMinScale = value;
      }
    }

    public int nMaxScale {
      get {
        return _nMaxScale;
      }
      set {
        __isset.nMaxScale = true;
        this._nMaxScale = value;
      }
    }

    /// <summary>
    /// Carried by Read, Write and ToString, but not returned by getParts or GetIdByPart.
    /// </summary>
    public int nSuitId {
      get {
        return _nSuitId;
      }
      set {
        __isset.nSuitId = true;
        this._nSuitId = value;
      }
    }

    public int nHairId {
      get {
        return _nHairId;
      }
      set {
        __isset.nHairId = true;
        this._nHairId = value;
      }
    }

    public int nFaceId {
      get {
        return _nFaceId;
      }
      set {
        __isset.nFaceId = true;
        this._nFaceId = value;
      }
    }

    public int nEyeId {
      get {
        return _nEyeId;
      }
      set {
        __isset.nEyeId = true;
        this._nEyeId = value;
      }
    }

    public int nBodyId {
      get {
        return _nBodyId;
      }
      set {
        __isset.nBodyId = true;
        this._nBodyId = value;
      }
    }

    public int nHandId {
      get {
        return _nHandId;
      }
      set {
        __isset.nHandId = true;
        this._nHandId = value;
      }
    }

    public int nGlassesId {
      get {
        return _nGlassesId;
      }
      set {
        __isset.nGlassesId = true;
        this._nGlassesId = value;
      }
    }

    public int nEarringId {
      get {
        return _nEarringId;
      }
      set {
        __isset.nEarringId = true;
        this._nEarringId = value;
      }
    }

    public int nMasksId {
      get {
        return _nMasksId;
      }
      set {
        __isset.nMasksId = true;
        this._nMasksId = value;
      }
    }

    public int nWingId {
      get {
        return _nWingId;
      }
      set {
        __isset.nWingId = true;
        this._nWingId = value;
      }
    }

    public int nBroochId {
      get {
        return _nBroochId;
      }
      set {
        __isset.nBroochId = true;
        this._nBroochId = value;
      }
    }

    public int nNecklaceId {
      get {
        return _nNecklaceId;
      }
      set {
        __isset.nNecklaceId = true;
        this._nNecklaceId = value;
      }
    }

    public int nWristId {
      get {
        return _nWristId;
      }
      set {
        __isset.nWristId = true;
        this._nWristId = value;
      }
    }

    public int nRingId {
      get {
        return _nRingId;
      }
      set {
        __isset.nRingId = true;
        this._nRingId = value;
      }
    }

    public int nWaistLeftId {
      get {
        return _nWaistLeftId;
      }
      set {
        __isset.nWaistLeftId = true;
        this._nWaistLeftId = value;
      }
    }

    public int nWaistRightId {
      get {
        return _nWaistRightId;
      }
      set {
        __isset.nWaistRightId = true;
        this._nWaistRightId = value;
      }
    }

    public int nWaistMiddleId {
      get {
        return _nWaistMiddleId;
      }
      set {
        __isset.nWaistMiddleId = true;
        this._nWaistMiddleId = value;
      }
    }

    public int nFootAttachId {
      get {
        return _nFootAttachId;
      }
      set {
        __isset.nFootAttachId = true;
        this._nFootAttachId = value;
      }
    }

    /// <summary>
    /// Properties from HeadId onward drop the n prefix but follow the same flag-then-store setter
    /// pattern. Their wire ids run on from 24.
    /// </summary>
    public int HeadId {
      get {
        return _HeadId;
      }
      set {
        __isset.HeadId = true;
        this._HeadId = value;
      }
    }

    public int ShoulderLeftId {
      get {
        return _ShoulderLeftId;
      }
      set {
        __isset.ShoulderLeftId = true;
        this._ShoulderLeftId = value;
      }
    }

    public int ShoulderRightId {
      get {
        return _ShoulderRightId;
      }
      set {
        __isset.ShoulderRightId = true;
        this._ShoulderRightId = value;
      }
    }

    public int HandLeftId {
      get {
        return _HandLeftId;
      }
      set {
        __isset.HandLeftId = true;
        this._HandLeftId = value;
      }
    }

    public int HandRightId {
      get {
        return _HandRightId;
      }
      set {
        __isset.HandRightId = true;
        this._HandRightId = value;
      }
    }

    public int TailId {
      get {
        return _TailId;
      }
      set {
        __isset.TailId = true;
        this._TailId = value;
      }
    }

    public int FootLeftId {
      get {
        return _FootLeftId;
      }
      set {
        __isset.FootLeftId = true;
        this._FootLeftId = value;
      }
    }

    public int FootRightId {
      get {
        return _FootRightId;
      }
      set {
        __isset.FootRightId = true;
        this._FootRightId = value;
      }
    }

    /// <summary>
    /// Backs the EAvatarParts.Leg slot in getParts and GetIdByPart.
    /// </summary>
    public int Legs {
      get {
        return _Legs;
      }
      set {
        __isset.Legs = true;
        this._Legs = value;
      }
    }

    public int Shoes {
      get {
        return _Shoes;
      }
      set {
        __isset.Shoes = true;
        this._Shoes = value;
      }
    }

    public int Skirt {
      get {
        return _Skirt;
      }
      set {
        __isset.Skirt = true;
        this._Skirt = value;
      }
    }

    /// <summary>
    /// Serialized as field 35 but not part of the slot mapping.
    /// </summary>
    public int TitleMsgId {
      get {
        return _TitleMsgId;
      }
      set {
        __isset.TitleMsgId = true;
        this._TitleMsgId = value;
      }
    }

    public int Overhead {
      get {
        return _Overhead;
      }
      set {
        __isset.Overhead = true;
        this._Overhead = value;
      }
    }

    /// <summary>
    /// Stored as an int like the others. Read takes it only when the wire type is I32, so field 37
    /// arriving as a bool would be skipped.
    /// </summary>
    public int IsCreatOpen {
      get {
        return _IsCreatOpen;
      }
      set {
        __isset.IsCreatOpen = true;
        this._IsCreatOpen = value;
      }
    }


    /// <summary>
    /// Public flag set that decides which fields Write emits. Because it is a field rather than a
    /// property, the setters can change one member in place. Callers may also clear a flag here to
    /// drop a field from the next Write without changing its stored value.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// A value type: copying __isset into a local gives an independent snapshot, and changes to
    /// that copy do not affect this object.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool nId;
      public bool nSex;
      public bool fDefScale;
      public bool nMinScale;
      public bool nMaxScale;
      public bool nSuitId;
      public bool nHairId;
      public bool nFaceId;
      public bool nEyeId;
      public bool nBodyId;
      public bool nHandId;
      public bool nGlassesId;
      public bool nEarringId;
      public bool nMasksId;
      public bool nWingId;
      public bool nBroochId;
      public bool nNecklaceId;
      public bool nWristId;
      public bool nRingId;
      public bool nWaistLeftId;
      public bool nWaistRightId;
      public bool nWaistMiddleId;
      public bool nFootAttachId;
      public bool HeadId;
      public bool ShoulderLeftId;
      public bool ShoulderRightId;
      public bool HandLeftId;
      public bool HandRightId;
      public bool TailId;
      public bool FootLeftId;
      public bool FootRightId;
      public bool Legs;
      public bool Shoes;
      public bool Skirt;
      public bool TitleMsgId;
      public bool Overhead;
      public bool IsCreatOpen;
    }

    /// <summary>
    /// Fills this object from the next struct on the protocol, one field at a time, until the stop
    /// marker. Values go through the property setters, so each field received is also flagged in
    /// __isset. Fields absent from the input keep whatever value and flag they already had, so
    /// reading into a reused instance can mix old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each field header carries a numeric id and a wire type. The name is not used for
        // matching, so the ids alone must agree with Write.
        TField field = iprot.ReadFieldBegin();
        // The stop marker written by WriteFieldStop ends the loop. Without it the reader would
        // keep asking for field headers past the end of this struct.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with a known id but an unexpected type is skipped rather than failing. For
            // example, field 1 arriving as a string leaves nId and its flag unchanged.
            if (field.Type == TType.I32) {
              nId = iprot.ReadI32();
            } else { 
              // TProtocolUtil.Skip consumes a value of the given type, so the next header is read
              // from the right position.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              nSex = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 is the only case expecting TType.Double. An I32 sent under id 3 would be
            // skipped, not converted.
            if (field.Type == TType.Double) {
              fDefScale = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              nMinScale = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              nMaxScale = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              nSuitId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              nHairId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              nFaceId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              nEyeId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              nBodyId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              nHandId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              nGlassesId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              nEarringId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              nMasksId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              nWingId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              nBroochId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              nNecklaceId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              nWristId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              nRingId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              nWaistLeftId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              nWaistRightId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              nWaistMiddleId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              nFootAttachId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              HeadId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.I32) {
              ShoulderLeftId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.I32) {
              ShoulderRightId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.I32) {
              HandLeftId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.I32) {
              HandRightId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.I32) {
              TailId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.I32) {
              FootLeftId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I32) {
              FootRightId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.I32) {
              Legs = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.I32) {
              Shoes = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.I32) {
              Skirt = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.I32) {
              TitleMsgId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.I32) {
              Overhead = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.I32) {
              IsCreatOpen = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids outside 1 to 37 are skipped, so input carrying extra fields still reads, with
          // those fields discarded.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes each field before the next header is read, which keeps the protocol's nesting in
        // step even for skipped fields.
        iprot.ReadFieldEnd();
      }
      // Matches ReadStructBegin. Reading stops at the end of this struct and leaves the protocol
      // positioned after it.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields, in ascending id order from 1 to 37, then the stop marker. Fields
    /// whose flag is false, including every field of a freshly constructed object, are omitted, so
    /// a reader keeps its own values for them.
    /// </summary>
    public void Write(TProtocol oprot) {
      // In Thrift's binary and compact protocols the struct name is not put on the wire; only
      // field ids and types identify the data there.
      TStruct struc = new TStruct("AvatarSettings");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Its Name, Type and ID are overwritten
      // before each WriteFieldBegin, so all three must be set in every block.
      TField field = new TField();
      // Checks the flag, not the value. A field set to 0 is still sent, while a flag cleared by
      // hand drops the field whatever it holds.
      if (__isset.nId) {
        field.Name = "nId";
        field.Type = TType.I32;
        // This id must equal the case label in Read, since matching is by id alone.
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nSex) {
        field.Name = "nSex";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nSex);
        oprot.WriteFieldEnd();
      }
      // Sent as TType.Double, the only type that Read's case 3 accepts.
      if (__isset.fDefScale) {
        field.Name = "fDefScale";
        field.Type = TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(fDefScale);
        oprot.WriteFieldEnd();
      }
      if (__isset.nMinScale) {
        field.Name = "nMinScale";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nMinScale);
        oprot.WriteFieldEnd();
      }
      if (__isset.nMaxScale) {
        field.Name = "nMaxScale";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nMaxScale);
        oprot.WriteFieldEnd();
      }
      if (__isset.nSuitId) {
        field.Name = "nSuitId";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nSuitId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nHairId) {
        field.Name = "nHairId";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nHairId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nFaceId) {
        field.Name = "nFaceId";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nFaceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nEyeId) {
        field.Name = "nEyeId";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nEyeId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nBodyId) {
        field.Name = "nBodyId";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nBodyId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nHandId) {
        field.Name = "nHandId";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nHandId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nGlassesId) {
        field.Name = "nGlassesId";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nGlassesId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nEarringId) {
        field.Name = "nEarringId";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nEarringId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nMasksId) {
        field.Name = "nMasksId";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nMasksId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nWingId) {
        field.Name = "nWingId";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nWingId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nBroochId) {
        field.Name = "nBroochId";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nBroochId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nNecklaceId) {
        field.Name = "nNecklaceId";
        field.Type = TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nNecklaceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nWristId) {
        field.Name = "nWristId";
        field.Type = TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nWristId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nRingId) {
        field.Name = "nRingId";
        field.Type = TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nRingId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nWaistLeftId) {
        field.Name = "nWaistLeftId";
        field.Type = TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nWaistLeftId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nWaistRightId) {
        field.Name = "nWaistRightId";
        field.Type = TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nWaistRightId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nWaistMiddleId) {
        field.Name = "nWaistMiddleId";
        field.Type = TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nWaistMiddleId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nFootAttachId) {
        field.Name = "nFootAttachId";
        field.Type = TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(nFootAttachId);
        oprot.WriteFieldEnd();
      }
      if (__isset.HeadId) {
        field.Name = "HeadId";
        field.Type = TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HeadId);
        oprot.WriteFieldEnd();
      }
      if (__isset.ShoulderLeftId) {
        field.Name = "ShoulderLeftId";
        field.Type = TType.I32;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShoulderLeftId);
        oprot.WriteFieldEnd();
      }
      if (__isset.ShoulderRightId) {
        field.Name = "ShoulderRightId";
        field.Type = TType.I32;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShoulderRightId);
        oprot.WriteFieldEnd();
      }
      if (__isset.HandLeftId) {
        field.Name = "HandLeftId";
        field.Type = TType.I32;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HandLeftId);
        oprot.WriteFieldEnd();
      }
      if (__isset.HandRightId) {
        field.Name = "HandRightId";
        field.Type = TType.I32;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HandRightId);
        oprot.WriteFieldEnd();
      }
      if (__isset.TailId) {
        field.Name = "TailId";
        field.Type = TType.I32;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TailId);
        oprot.WriteFieldEnd();
      }
      if (__isset.FootLeftId) {
        field.Name = "FootLeftId";
        field.Type = TType.I32;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FootLeftId);
        oprot.WriteFieldEnd();
      }
      if (__isset.FootRightId) {
        field.Name = "FootRightId";
        field.Type = TType.I32;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FootRightId);
        oprot.WriteFieldEnd();
      }
      // Legs, Shoes and Skirt use ids 32 to 34 even though getParts lists them beside the hand
      // slot. Wire order follows the ids, not the slot order.
      if (__isset.Legs) {
        field.Name = "Legs";
        field.Type = TType.I32;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Legs);
        oprot.WriteFieldEnd();
      }
      if (__isset.Shoes) {
        field.Name = "Shoes";
        field.Type = TType.I32;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Shoes);
        oprot.WriteFieldEnd();
      }
      if (__isset.Skirt) {
        field.Name = "Skirt";
        field.Type = TType.I32;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skirt);
        oprot.WriteFieldEnd();
      }
      if (__isset.TitleMsgId) {
        field.Name = "TitleMsgId";
        field.Type = TType.I32;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TitleMsgId);
        oprot.WriteFieldEnd();
      }
      if (__isset.Overhead) {
        field.Name = "Overhead";
        field.Type = TType.I32;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Overhead);
        oprot.WriteFieldEnd();
      }
      if (__isset.IsCreatOpen) {
        field.Name = "IsCreatOpen";
        field.Type = TType.I32;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IsCreatOpen);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's loop. Omitting it would make a reader run on into
      // whatever follows on the protocol.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every value in field-id order, whether or not its __isset flag is set. An unset field
    /// and one explicitly set to 0 therefore print the same.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AvatarSettings(");
      // Labels capitalize the first letter of each name and are separated by commas with no
      // spaces, e.g. AvatarSettings(NId: 5,NSex: 1,...).
      __sb.Append("NId: ");
      __sb.Append(nId);
      __sb.Append(",NSex: ");
      __sb.Append(nSex);
      __sb.Append(",FDefScale: ");
      // StringBuilder.Append(double) formats with the current culture, so the decimal separator in
      // this value can vary between machines.
      __sb.Append(fDefScale);
      __sb.Append(",NMinScale: ");
      __sb.Append(nMinScale);
      __sb.Append(",NMaxScale: ");
      __sb.Append(nMaxScale);
      __sb.Append(",NSuitId: ");
      __sb.Append(nSuitId);
      __sb.Append(",NHairId: ");
      __sb.Append(nHairId);
      __sb.Append(",NFaceId: ");
      __sb.Append(nFaceId);
      __sb.Append(",NEyeId: ");
      __sb.Append(nEyeId);
      __sb.Append(",NBodyId: ");
      __sb.Append(nBodyId);
      __sb.Append(",NHandId: ");
      __sb.Append(nHandId);
      __sb.Append(",NGlassesId: ");
      __sb.Append(nGlassesId);
      __sb.Append(",NEarringId: ");
      __sb.Append(nEarringId);
      __sb.Append(",NMasksId: ");
      __sb.Append(nMasksId);
      __sb.Append(",NWingId: ");
      __sb.Append(nWingId);
      __sb.Append(",NBroochId: ");
      __sb.Append(nBroochId);
      __sb.Append(",NNecklaceId: ");
      __sb.Append(nNecklaceId);
      __sb.Append(",NWristId: ");
      __sb.Append(nWristId);
      __sb.Append(",NRingId: ");
      __sb.Append(nRingId);
      __sb.Append(",NWaistLeftId: ");
      __sb.Append(nWaistLeftId);
      __sb.Append(",NWaistRightId: ");
      __sb.Append(nWaistRightId);
      __sb.Append(",NWaistMiddleId: ");
      __sb.Append(nWaistMiddleId);
      __sb.Append(",NFootAttachId: ");
      __sb.Append(nFootAttachId);
      __sb.Append(",HeadId: ");
      __sb.Append(HeadId);
      __sb.Append(",ShoulderLeftId: ");
      __sb.Append(ShoulderLeftId);
      __sb.Append(",ShoulderRightId: ");
      __sb.Append(ShoulderRightId);
      __sb.Append(",HandLeftId: ");
      __sb.Append(HandLeftId);
      __sb.Append(",HandRightId: ");
      __sb.Append(HandRightId);
      __sb.Append(",TailId: ");
      __sb.Append(TailId);
      __sb.Append(",FootLeftId: ");
      __sb.Append(FootLeftId);
      __sb.Append(",FootRightId: ");
      __sb.Append(FootRightId);
      __sb.Append(",Legs: ");
      __sb.Append(Legs);
      __sb.Append(",Shoes: ");
      __sb.Append(Shoes);
      __sb.Append(",Skirt: ");
      __sb.Append(Skirt);
      __sb.Append(",TitleMsgId: ");
      __sb.Append(TitleMsgId);
      __sb.Append(",Overhead: ");
      __sb.Append(Overhead);
      __sb.Append(",IsCreatOpen: ");
      __sb.Append(IsCreatOpen);
      // Closes the parenthesis opened by the builder's initial text.
      __sb.Append(")");
      return __sb.ToString();
    }

  }
