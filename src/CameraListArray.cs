/*
 * The camera table: its rows (CameraList), kept by their short id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class CameraListArray : TableArray<CameraList>
{
    /// <summary>
    /// Exposes the table's Rows list under the table's own name; get and set go straight to Rows.
    /// </summary>
    public List<CameraList> VCameraList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class CameraListReader
{
    /// <summary>
    /// Indexes rows by ID. The first row with a given ID wins, and later duplicates are skipped, so
    /// Hashtable.Add is never called with a key the table already holds.
    /// </summary>
    public static void Array2Hash(CameraListArray vCameraList, ref Hashtable mapCameraList)
    {
        foreach (CameraList row in vCameraList.VCameraList)
        {
            if (!mapCameraList.Contains(row.ID))
            {
                mapCameraList.Add(row.ID, row);
            }
        }
    }

}
