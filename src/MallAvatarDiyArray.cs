/*
 * Wraps a list of presets as Thrift field 1 so the whole table can be read or written in one call.
 * Reading builds a fresh list and fills each element through MallAvatarDiy.Read, and writing calls
 * each element's Write in list order.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MallAvatarDiyArray : TBase
{
	private List<MallAvatarDiy> _vMallAvatarDiy;
	public MallAvatarDiyArray.Isset __isset;

	public List<MallAvatarDiy> VMallAvatarDiy
	{
		get
		{
			return this._vMallAvatarDiy;
		}
		set
		{
			this.__isset.vMallAvatarDiy = true;
			this._vMallAvatarDiy = value;
		}
	}

	public void Read(TProtocol iprot)
	{
		iprot.ReadStructBegin();
		for (;;)
		{
			TField tfield = iprot.ReadFieldBegin();
			if (tfield.Type == TType.Stop)
			{
				break;
			}
			if (tfield.ID == 1)
			{
				if (tfield.Type == TType.List)
				{
					// A new list replaces any earlier one, so if field 1 appears twice, only the
					// last list read is kept.
					this.VMallAvatarDiy = new List<MallAvatarDiy>();
					TList tlist = iprot.ReadListBegin();
					// The element count comes from the list header. Elements are read in stream
					// order, and each MallAvatarDiy.Read consumes its own Stop marker.
					for (int i = 0; i < tlist.Count; i++)
					{
						MallAvatarDiy mallAvatarDiy = new MallAvatarDiy();
						mallAvatarDiy.Read(iprot);
						this.VMallAvatarDiy.Add(mallAvatarDiy);
					}
					iprot.ReadListEnd();
				}
				else
				{
					TProtocolUtil.Skip(iprot, tfield.Type);
				}
			}
			else
			{
				TProtocolUtil.Skip(iprot, tfield.Type);
			}
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	public void Write(TProtocol oprot)
	{
		TStruct struc = new TStruct("MallAvatarDiyArray");
		oprot.WriteStructBegin(struc);
		TField field = default(TField);
		if (this.VMallAvatarDiy != null && this.__isset.vMallAvatarDiy)
		{
			field.Name = "vMallAvatarDiy";
			field.Type = TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// The header carries Struct as the element type plus the count, which Read uses to
			// know how many elements follow.
			oprot.WriteListBegin(new TList(TType.Struct, this.VMallAvatarDiy.Count));
			foreach (MallAvatarDiy current in this.VMallAvatarDiy)
			{
				current.Write(oprot);
			}
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString()
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("MallAvatarDiyArray(");
		stringBuilder.Append("VMallAvatarDiy: ");
		// List ToString gives the type name, not the elements.
		stringBuilder.Append(this.VMallAvatarDiy);
		stringBuilder.Append(")");
		return stringBuilder.ToString();
	}

	[Serializable]
	public struct Isset
	{
		public bool vMallAvatarDiy;
	}
}
