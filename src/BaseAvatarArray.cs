/*
 * The avatar table: its rows (BaseAvatar), kept by avatar id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Holds the BaseAvatar rows, with VBaseAvatar as a second name for Rows.
/// </summary>
[Serializable]
public class BaseAvatarArray : TableArray<BaseAvatar>
{
    public List<BaseAvatar> VBaseAvatar
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BaseAvatarReader
{
    public static BaseAvatarArray ParseBaseAvatar(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<BaseAvatarArray>(stream);
    }

    /// <summary>
    /// Builds a map from NId to row, keeping the first row for each NId and any entry the map
    /// already had.
    /// </summary>
    public static void Array2Hash(BaseAvatarArray vBaseAvatar, ref Hashtable mapBaseAvatar)
    {
        foreach (BaseAvatar row in vBaseAvatar.VBaseAvatar)
        {
            if (!mapBaseAvatar.Contains(row.NId))
            {
                mapBaseAvatar.Add(row.NId, row);
            }
        }
    }

}
