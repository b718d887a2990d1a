/*
 * Holds one customisation preset as 31 optional fields and moves it through a Thrift protocol.
 * Every property setter also sets the matching flag in __isset. Write looks only at those flags,
 * so a value reaches the stream only after it has been assigned through its property, or by Read,
 * which uses the same setters. Read and Write agree on field ids 1 to 31 in declaration order: ID
 * is I32, Name and the three texture names are String, and everything else is Double. ToString
 * ignores the flags and prints every value.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
[Serializable]
public class MallAvatarDiy : TBase
{
	/// <summary>
	/// Backing fields start at 0 or null. Assigning one directly instead of through its property
	/// leaves its __isset flag false, so that value would not be written.
	/// </summary>
	private int _ID;
	private string _Name;
	private double _SpecColor_R;
	private double _SpecColor_G;
	private double _SpecColor_B;
	private double _SpecColor_A;
	private double _SpecStrength;
	private double _Area1_R;
	private double _Area1_G;
	private double _Area1_B;
	private double _ColorAlpha1;
	private double _Area2_R;
	private double _Area2_G;
	private double _Area2_B;
	private double _ColorAlpha2;
	private double _Area3_R;
	private double _Area3_G;
	private double _Area3_B;
	private double _ColorAlpha3;
	private double _ColorBrightness;
	private string _Area1TexName;
	private double _AlphaBrightness1;
	private string _Area2TexName;
	private double _AlphaBrightness2;
	private string _Area3TexName;
	private double _AlphaBrightness3;
	private double _FresnelWeight;
	private double _FresnelAlpha;
	private double _ClothDark;
	private double _ClothLight;
	private double _ReflectAlpha;
	/// <summary>
	/// This is public, so a caller can clear a flag, for example preset.__isset.Name = false, to
	/// drop that field from the next Write while keeping the stored value. Because Isset is a
	/// struct, copying it into a local and changing the copy has no effect on the object.
	/// </summary>
	public MallAvatarDiy.Isset __isset;

	/// <summary>
	/// The setter sets the flag even when the value equals the default. So ID = 0 is still written
	/// as field 1 with value 0, while an ID that was never assigned is omitted and also reads back
	/// as 0.
	/// </summary>
	public int ID
	{
		get
		{
			return this._ID;
		}
		set
		{
			this.__isset.ID = true;
			this._ID = value;
		}
	}

	/// <summary>
	/// Assigning null still sets the flag, but Write also checks for null. A null Name is therefore
	/// left out of the stream and reads back as null.
	/// </summary>
	public string Name
	{
		get
		{
			return this._Name;
		}
		set
		{
			this.__isset.Name = true;
			this._Name = value;
		}
	}

	/// <summary>
	/// SpecColor_R to SpecColor_A are four independent doubles with ids 3 to 6. Nothing here clamps
	/// them or requires all four to be set together, so a partly assigned colour writes only the
	/// components that were assigned.
	/// </summary>
	public double SpecColor_R
	{
		get
		{
			return this._SpecColor_R;
		}
		set
		{
			this.__isset.SpecColor_R = true;
			this._SpecColor_R = value;
		}
	}

	public double SpecColor_G
	{
		get
		{
			return this._SpecColor_G;
		}
		set
		{
			this.__isset.SpecColor_G = true;
			this._SpecColor_G = value;
		}
	}

	public double SpecColor_B
	{
		get
		{
			return this._SpecColor_B;
		}
		set
		{
			this.__isset.SpecColor_B = true;
			this._SpecColor_B = value;
		}
	}

	public double SpecColor_A
	{
		get
		{
			return this._SpecColor_A;
		}
		set
		{
			this.__isset.SpecColor_A = true;
			this._SpecColor_A = value;
		}
	}

	public double SpecStrength
	{
		get
		{
			return this._SpecStrength;
		}
		set
		{
			this.__isset.SpecStrength = true;
			this._SpecStrength = value;
		}
	}

	/// <summary>
	/// Area1_R, Area1_G, Area1_B and ColorAlpha1 take ids 8 to 11. Area2 and Area3 repeat the same
	/// pattern at ids 12 to 15 and 16 to 19.
	/// </summary>
	public double Area1_R
	{
		get
		{
			return this._Area1_R;
		}
		set
		{
			this.__isset.Area1_R = true;
			this._Area1_R = value;
		}
	}

	public double Area1_G
	{
		get
		{
			return this._Area1_G;
		}
		set
		{
			this.__isset.Area1_G = true;
			this._Area1_G = value;
		}
	}

	public double Area1_B
	{
		get
		{
			return this._Area1_B;
		}
		set
		{
			this.__isset.Area1_B = true;
			this._Area1_B = value;
		}
	}

	public double ColorAlpha1
	{
		get
		{
			return this._ColorAlpha1;
		}
		set
		{
			this.__isset.ColorAlpha1 = true;
			this._ColorAlpha1 = value;
		}
	}

	public double Area2_R
	{
		get
		{
			return this._Area2_R;
		}
		set
		{
			this.__isset.Area2_R = true;
			this._Area2_R = value;
		}
	}

	public double Area2_G
	{
		get
		{
			return this._Area2_G;
		}
		set
		{
			this.__isset.Area2_G = true;
			this._Area2_G = value;
		}
	}

	public double Area2_B
	{
		get
		{
			return this._Area2_B;
		}
		set
		{
			this.__isset.Area2_B = true;
			this._Area2_B = value;
		}
	}

	public double ColorAlpha2
	{
		get
		{
			return this._ColorAlpha2;
		}
		set
		{
			this.__isset.ColorAlpha2 = true;
			this._ColorAlpha2 = value;
		}
	}

	public double Area3_R
	{
		get
		{
			return this._Area3_R;
		}
		set
		{
			this.__isset.Area3_R = true;
			this._Area3_R = value;
		}
	}

	public double Area3_G
	{
		get
		{
			return this._Area3_G;
		}
		set
		{
			this.__isset.Area3_G = true;
			this._Area3_G = value;
		}
	}

	public double Area3_B
	{
		get
		{
			return this._Area3_B;
		}
		set
		{
			this.__isset.Area3_B = true;
			this._Area3_B = value;
		}
	}

	public double ColorAlpha3
	{
		get
		{
			return this._ColorAlpha3;
		}
		set
		{
			this.__isset.ColorAlpha3 = true;
			this._ColorAlpha3 = value;
		}
	}

	public double ColorBrightness
	{
		get
		{
			return this._ColorBrightness;
		}
		set
		{
			this.__isset.ColorBrightness = true;
			this._ColorBrightness = value;
		}
	}

	/// <summary>
	/// The three texture names (ids 21, 23, 25) alternate with their AlphaBrightness doubles (ids
	/// 22, 24, 26). Like Name, they are skipped by Write when null.
	/// </summary>
	public string Area1TexName
	{
		get
		{
			return this._Area1TexName;
		}
		set
		{
			this.__isset.Area1TexName = true;
			this._Area1TexName = value;
		}
	}

	public double AlphaBrightness1
	{
		get
		{
			return this._AlphaBrightness1;
		}
		set
		{
			this.__isset.AlphaBrightness1 = true;
			this._AlphaBrightness1 = value;
		}
	}

	public string Area2TexName
	{
		get
		{
			return this._Area2TexName;
		}
		set
		{
			this.__isset.Area2TexName = true;
			this._Area2TexName = value;
		}
	}

	public double AlphaBrightness2
	{
		get
		{
			return this._AlphaBrightness2;
		}
		set
		{
			this.__isset.AlphaBrightness2 = true;
			this._AlphaBrightness2 = value;
		}
	}

	public string Area3TexName
	{
		get
		{
			return this._Area3TexName;
		}
		set
		{
			this.__isset.Area3TexName = true;
			this._Area3TexName = value;
		}
	}

	public double AlphaBrightness3
	{
		get
		{
			return this._AlphaBrightness3;
		}
		set
		{
			this.__isset.AlphaBrightness3 = true;
			this._AlphaBrightness3 = value;
		}
	}

	/// <summary>
	/// FresnelWeight through ReflectAlpha use ids 27 to 31. A new field needs an unused id with a
	/// matching case in Read and a matching block in Write; otherwise Read passes it to the default
	/// branch and silently skips it.
	/// </summary>
	public double FresnelWeight
	{
		get
		{
			return this._FresnelWeight;
		}
		set
		{
			this.__isset.FresnelWeight = true;
			this._FresnelWeight = value;
		}
	}

	public double FresnelAlpha
	{
		get
		{
			return this._FresnelAlpha;
		}
		set
		{
			this.__isset.FresnelAlpha = true;
			this._FresnelAlpha = value;
		}
	}

	public double ClothDark
	{
		get
		{
			return this._ClothDark;
		}
		set
		{
			this.__isset.ClothDark = true;
			this._ClothDark = value;
		}
	}

	public double ClothLight
	{
		get
		{
			return this._ClothLight;
		}
		set
		{
			this.__isset.ClothLight = true;
			this._ClothLight = value;
		}
	}

	public double ReflectAlpha
	{
		get
		{
			return this._ReflectAlpha;
		}
		set
		{
			this.__isset.ReflectAlpha = true;
			this._ReflectAlpha = value;
		}
	}

	/// <summary>
	/// Fills this object from the protocol, one field at a time, until the Stop marker. It does not
	/// reset anything first, so reading into a reused instance keeps earlier values and flags for
	/// any fields missing from the stream.
	/// </summary>
	public void Read(TProtocol iprot)
	{
		// Pairs with ReadStructEnd after the Stop field, mirroring the WriteStructBegin and
		// WriteStructEnd pair in Write.
		iprot.ReadStructBegin();
		for (;;)
		{
			TField tfield = iprot.ReadFieldBegin();
			// The loop has no other exit, so the Stop marker written by WriteFieldStop is required
			// to end the struct.
			if (tfield.Type == TType.Stop)
			{
				break;
			}
			// Dispatch uses only the numeric id. Binary Thrift encodings do not carry field names,
			// so renaming a property leaves the format unchanged, but changing an id does not.
			switch (tfield.ID)
			{
			case 1:
				// Checking the wire type before reading keeps the stream aligned. A field whose id
				// matches but whose type differs is skipped whole rather than misread, and its
				// property stays unset. For example, an ID sent as I64 leaves ID at 0 and
				// __isset.ID false.
				if (tfield.Type == TType.I32)
				{
					this.ID = iprot.ReadI32();
				}
				else
				{
					// Skip consumes all of a value of the given type, including nested structs and
					// lists, so the next ReadFieldBegin starts at a field header.
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 2:
				if (tfield.Type == TType.String)
				{
					// Assigning through the property rather than the backing field is what sets
					// __isset.Name. As a result, a preset that is read and then written again
					// carries the same string fields, except any that were null.
					this.Name = iprot.ReadString();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 3:
				// Every double field follows this shape. A value that arrives under this id with
				// any other wire type is skipped, not converted.
				if (tfield.Type == TType.Double)
				{
					this.SpecColor_R = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 4:
				if (tfield.Type == TType.Double)
				{
					this.SpecColor_G = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 5:
				if (tfield.Type == TType.Double)
				{
					this.SpecColor_B = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 6:
				if (tfield.Type == TType.Double)
				{
					this.SpecColor_A = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 7:
				if (tfield.Type == TType.Double)
				{
					this.SpecStrength = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 8:
				if (tfield.Type == TType.Double)
				{
					this.Area1_R = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 9:
				if (tfield.Type == TType.Double)
				{
					this.Area1_G = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 10:
				if (tfield.Type == TType.Double)
				{
					this.Area1_B = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 11:
				if (tfield.Type == TType.Double)
				{
					this.ColorAlpha1 = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 12:
				if (tfield.Type == TType.Double)
				{
					this.Area2_R = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 13:
				if (tfield.Type == TType.Double)
				{
					this.Area2_G = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 14:
				if (tfield.Type == TType.Double)
				{
					this.Area2_B = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 15:
				if (tfield.Type == TType.Double)
				{
					this.ColorAlpha2 = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 16:
				if (tfield.Type == TType.Double)
				{
					this.Area3_R = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 17:
				if (tfield.Type == TType.Double)
				{
					this.Area3_G = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 18:
				if (tfield.Type == TType.Double)
				{
					this.Area3_B = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 19:
				if (tfield.Type == TType.Double)
				{
					this.ColorAlpha3 = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 20:
				if (tfield.Type == TType.Double)
				{
					this.ColorBrightness = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 21:
				if (tfield.Type == TType.String)
				{
					this.Area1TexName = iprot.ReadString();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 22:
				if (tfield.Type == TType.Double)
				{
					this.AlphaBrightness1 = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 23:
				if (tfield.Type == TType.String)
				{
					this.Area2TexName = iprot.ReadString();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 24:
				if (tfield.Type == TType.Double)
				{
					this.AlphaBrightness2 = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 25:
				if (tfield.Type == TType.String)
				{
					this.Area3TexName = iprot.ReadString();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 26:
				if (tfield.Type == TType.Double)
				{
					this.AlphaBrightness3 = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 27:
				if (tfield.Type == TType.Double)
				{
					this.FresnelWeight = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 28:
				if (tfield.Type == TType.Double)
				{
					this.FresnelAlpha = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 29:
				if (tfield.Type == TType.Double)
				{
					this.ClothDark = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 30:
				if (tfield.Type == TType.Double)
				{
					this.ClothLight = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			case 31:
				if (tfield.Type == TType.Double)
				{
					this.ReflectAlpha = iprot.ReadDouble();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
				break;
			// Ids outside 1 to 31 are skipped, so streams with extra fields still load. Those
			// values are dropped and are not carried by a later Write.
			default:
				TProtocolUtil.Skip(iprot, tfield.Type);
				break;
			}
			// Runs after every field, including skipped ones, so each ReadFieldBegin is matched.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Writes the flagged fields in ascending id order and always ends with a Stop marker. If no
	/// flag is set, the result is an empty struct that reads back with every value at its default.
	/// </summary>
	public void Write(TProtocol oprot)
	{
		// The struct name goes to the protocol. Binary Thrift encodings do not put it on the wire.
		TStruct struc = new TStruct("MallAvatarDiy");
		oprot.WriteStructBegin(struc);
		// TField is a struct, so this one local is overwritten for each field, and WriteFieldBegin
		// receives a copy holding the current name, type and id.
		TField field = default(TField);
		// Value-type fields need no null test; the flag alone decides whether they are written.
		if (this.__isset.ID)
		{
			field.Name = "ID";
			field.Type = TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.ID);
			oprot.WriteFieldEnd();
		}
		// String fields need both conditions: the flag must be set and the value must be non-null.
		if (this.Name != null && this.__isset.Name)
		{
			field.Name = "Name";
			field.Type = TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.Name);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.SpecColor_R)
		{
			field.Name = "SpecColor_R";
			field.Type = TType.Double;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.SpecColor_R);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.SpecColor_G)
		{
			field.Name = "SpecColor_G";
			field.Type = TType.Double;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.SpecColor_G);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.SpecColor_B)
		{
			field.Name = "SpecColor_B";
			field.Type = TType.Double;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.SpecColor_B);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.SpecColor_A)
		{
			field.Name = "SpecColor_A";
			field.Type = TType.Double;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.SpecColor_A);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.SpecStrength)
		{
			field.Name = "SpecStrength";
			field.Type = TType.Double;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.SpecStrength);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area1_R)
		{
			field.Name = "Area1_R";
			field.Type = TType.Double;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area1_R);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area1_G)
		{
			field.Name = "Area1_G";
			field.Type = TType.Double;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area1_G);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area1_B)
		{
			field.Name = "Area1_B";
			field.Type = TType.Double;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area1_B);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ColorAlpha1)
		{
			field.Name = "ColorAlpha1";
			field.Type = TType.Double;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ColorAlpha1);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area2_R)
		{
			field.Name = "Area2_R";
			field.Type = TType.Double;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area2_R);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area2_G)
		{
			field.Name = "Area2_G";
			field.Type = TType.Double;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area2_G);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area2_B)
		{
			field.Name = "Area2_B";
			field.Type = TType.Double;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area2_B);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ColorAlpha2)
		{
			field.Name = "ColorAlpha2";
			field.Type = TType.Double;
			field.ID = 15;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ColorAlpha2);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area3_R)
		{
			field.Name = "Area3_R";
			field.Type = TType.Double;
			field.ID = 16;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area3_R);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area3_G)
		{
			field.Name = "Area3_G";
			field.Type = TType.Double;
			field.ID = 17;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area3_G);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.Area3_B)
		{
			field.Name = "Area3_B";
			field.Type = TType.Double;
			field.ID = 18;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.Area3_B);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ColorAlpha3)
		{
			field.Name = "ColorAlpha3";
			field.Type = TType.Double;
			field.ID = 19;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ColorAlpha3);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ColorBrightness)
		{
			field.Name = "ColorBrightness";
			field.Type = TType.Double;
			field.ID = 20;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ColorBrightness);
			oprot.WriteFieldEnd();
		}
		if (this.Area1TexName != null && this.__isset.Area1TexName)
		{
			field.Name = "Area1TexName";
			field.Type = TType.String;
			field.ID = 21;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.Area1TexName);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.AlphaBrightness1)
		{
			field.Name = "AlphaBrightness1";
			field.Type = TType.Double;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.AlphaBrightness1);
			oprot.WriteFieldEnd();
		}
		if (this.Area2TexName != null && this.__isset.Area2TexName)
		{
			field.Name = "Area2TexName";
			field.Type = TType.String;
			field.ID = 23;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.Area2TexName);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.AlphaBrightness2)
		{
			field.Name = "AlphaBrightness2";
			field.Type = TType.Double;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.AlphaBrightness2);
			oprot.WriteFieldEnd();
		}
		if (this.Area3TexName != null && this.__isset.Area3TexName)
		{
			field.Name = "Area3TexName";
			field.Type = TType.String;
			field.ID = 25;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.Area3TexName);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.AlphaBrightness3)
		{
			field.Name = "AlphaBrightness3";
			field.Type = TType.Double;
			field.ID = 26;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.AlphaBrightness3);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.FresnelWeight)
		{
			field.Name = "FresnelWeight";
			field.Type = TType.Double;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.FresnelWeight);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.FresnelAlpha)
		{
			field.Name = "FresnelAlpha";
			field.Type = TType.Double;
			field.ID = 28;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.FresnelAlpha);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ClothDark)
		{
			field.Name = "ClothDark";
			field.Type = TType.Double;
			field.ID = 29;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ClothDark);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ClothLight)
		{
			field.Name = "ClothLight";
			field.Type = TType.Double;
			field.ID = 30;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ClothLight);
			oprot.WriteFieldEnd();
		}
		if (this.__isset.ReflectAlpha)
		{
			field.Name = "ReflectAlpha";
			field.Type = TType.Double;
			field.ID = 31;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(this.ReflectAlpha);
			oprot.WriteFieldEnd();
		}
		// Read's loop ends only on this marker. When this struct is an element of a list, the next
		// element's bytes follow right after it.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Prints every field whether or not it was set, so an unset double shows as 0 and looks the
	/// same as an explicit 0. A null string appends nothing, leaving only its label.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("MallAvatarDiy(");
		stringBuilder.Append("ID: ");
		// StringBuilder.Append formats numbers with the current culture, so the decimal separator
		// can differ from one machine to another.
		stringBuilder.Append(this.ID);
		stringBuilder.Append(",Name: ");
		stringBuilder.Append(this.Name);
		stringBuilder.Append(",SpecColor_R: ");
		stringBuilder.Append(this.SpecColor_R);
		stringBuilder.Append(",SpecColor_G: ");
		stringBuilder.Append(this.SpecColor_G);
		stringBuilder.Append(",SpecColor_B: ");
		stringBuilder.Append(this.SpecColor_B);
		stringBuilder.Append(",SpecColor_A: ");
		stringBuilder.Append(this.SpecColor_A);
		stringBuilder.Append(",SpecStrength: ");
		stringBuilder.Append(this.SpecStrength);
		stringBuilder.Append(",Area1_R: ");
		stringBuilder.Append(this.Area1_R);
		stringBuilder.Append(",Area1_G: ");
		stringBuilder.Append(this.Area1_G);
		stringBuilder.Append(",Area1_B: ");
		stringBuilder.Append(this.Area1_B);
		stringBuilder.Append(",ColorAlpha1: ");
		stringBuilder.Append(this.ColorAlpha1);
		stringBuilder.Append(",Area2_R: ");
		stringBuilder.Append(this.Area2_R);
		stringBuilder.Append(",Area2_G: ");
		stringBuilder.Append(this.Area2_G);
		stringBuilder.Append(",Area2_B: ");
		stringBuilder.Append(this.Area2_B);
		stringBuilder.Append(",ColorAlpha2: ");
		stringBuilder.Append(this.ColorAlpha2);
		stringBuilder.Append(",Area3_R: ");
		stringBuilder.Append(this.Area3_R);
		stringBuilder.Append(",Area3_G: ");
		stringBuilder.Append(this.Area3_G);
		stringBuilder.Append(",Area3_B: ");
		stringBuilder.Append(this.Area3_B);
		stringBuilder.Append(",ColorAlpha3: ");
		stringBuilder.Append(this.ColorAlpha3);
		stringBuilder.Append(",ColorBrightness: ");
		stringBuilder.Append(this.ColorBrightness);
		stringBuilder.Append(",Area1TexName: ");
		stringBuilder.Append(this.Area1TexName);
		stringBuilder.Append(",AlphaBrightness1: ");
		stringBuilder.Append(this.AlphaBrightness1);
		stringBuilder.Append(",Area2TexName: ");
		stringBuilder.Append(this.Area2TexName);
		stringBuilder.Append(",AlphaBrightness2: ");
		stringBuilder.Append(this.AlphaBrightness2);
		stringBuilder.Append(",Area3TexName: ");
		stringBuilder.Append(this.Area3TexName);
		stringBuilder.Append(",AlphaBrightness3: ");
		stringBuilder.Append(this.AlphaBrightness3);
		stringBuilder.Append(",FresnelWeight: ");
		stringBuilder.Append(this.FresnelWeight);
		stringBuilder.Append(",FresnelAlpha: ");
		stringBuilder.Append(this.FresnelAlpha);
		stringBuilder.Append(",ClothDark: ");
		stringBuilder.Append(this.ClothDark);
		stringBuilder.Append(",ClothLight: ");
		stringBuilder.Append(this.ClothLight);
		stringBuilder.Append(",ReflectAlpha: ");
		stringBuilder.Append(this.ReflectAlpha);
		stringBuilder.Append(")");
		return stringBuilder.ToString();
	}

	/// <summary>
	/// One flag per field, all false in a new object. Read and the setters only ever set flags to
	/// true, so clearing one is left to callers.
	/// </summary>
	[Serializable]
	public struct Isset
	{
		public bool ID;
		public bool Name;
		public bool SpecColor_R;
		public bool SpecColor_G;
		public bool SpecColor_B;
		public bool SpecColor_A;
		public bool SpecStrength;
		public bool Area1_R;
		public bool Area1_G;
		public bool Area1_B;
		public bool ColorAlpha1;
		public bool Area2_R;
		public bool Area2_G;
		public bool Area2_B;
		public bool ColorAlpha2;
		public bool Area3_R;
		public bool Area3_G;
		public bool Area3_B;
		public bool ColorAlpha3;
		public bool ColorBrightness;
		public bool Area1TexName;
		public bool AlphaBrightness1;
		public bool Area2TexName;
		public bool AlphaBrightness2;
		public bool Area3TexName;
		public bool AlphaBrightness3;
		public bool FresnelWeight;
		public bool FresnelAlpha;
		public bool ClothDark;
		public bool ClothLight;
		public bool ReflectAlpha;
	}
}
