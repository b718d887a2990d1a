/*
 * Turns an XML stream into a LotteryDataArray and indexes its records by ID, grouping each
 * record's pools along the way.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

using System.Xml.Serialization;

public class LotteryDataReader
{
  public LotteryDataReader()
  {

  }
  public static LotteryDataArray ParseLotteryData(Stream stream)
  {
    return XmlObjDeserializer.DeserialObj<LotteryDataArray>(stream);
  }

  /// <summary>
  /// Keeps the first record for each ID; later duplicates still run FillPoolMap but are not stored.
  /// </summary>
  public static void Array2Hash(LotteryDataArray vLotteryData, ref Hashtable mapLotteryData)
  {

    foreach(LotteryData pData in vLotteryData.VLotteryData)
    {
      pData.FillPoolMap();
      if (!mapLotteryData.Contains(pData.ID))
      {
        mapLotteryData.Add(pData.ID, pData);
      }
    }

  }
}
