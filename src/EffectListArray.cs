/*
 * The particle effect table: its rows (ParticleTabLine), kept by their short id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A TableArray of particle rows. VEffectList is only another name for Rows, so reading or
/// assigning it works on the same list.
/// </summary>
[Serializable]
public class EffectListArray : TableArray<ParticleTabLine>
{
    public List<ParticleTabLine> VEffectList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class EffectListReader
{
    public static EffectListArray ParseEffectList(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<EffectListArray>(stream);
    }

    /// <summary>
    /// Adds each row to the caller's table under its M_wId. If an id is already present, from an
    /// earlier row or an earlier call, the first row stays and later ones are dropped.
    /// </summary>
    public static void Array2Hash(EffectListArray vEffectList, ref Hashtable mapEffectList)
    {
        foreach (ParticleTabLine row in vEffectList.VEffectList)
        {
            if (!mapEffectList.Contains(row.M_wId))
            {
                mapEffectList.Add(row.M_wId, row);
            }
        }
    }

}
