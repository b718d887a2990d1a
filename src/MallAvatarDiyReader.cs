/*
 * Turns an XML stream into a MallAvatarDiyArray and indexes its presets by ID into a caller's
 * Hashtable, where the first preset with a given ID wins and later duplicates are ignored.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

public class MallAvatarDiyReader
{
	public static MallAvatarDiyArray ParseMallAvatarDiy(Stream stream)
	{
		MallAvatarDiyArray result = XmlObjDeserializer.DeserialObj<MallAvatarDiyArray>(stream);
		return result;
	}

	public static void Array2Hash(MallAvatarDiyArray vMallAvatarDiy, ref Hashtable mapMallAvatarDiy)
	{
		foreach (MallAvatarDiy current in vMallAvatarDiy.VMallAvatarDiy)
		{
			if (!mapMallAvatarDiy.Contains(current.ID))
			{
				mapMallAvatarDiy.Add(current.ID, current);
			}
		}
	}
}
