/*
 * Loads a DanceSoloListArray from an XML stream and indexes its records into a Hashtable keyed by
 * NDanceSoloID.
 */
using System;
using System.Linq;
using Thrift;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Collections;

public class DanceSoloListReader
{
    public DanceSoloListReader()
    {

    }
    public static DanceSoloListArray ParseDanceSoloList(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<DanceSoloListArray>(stream);
    }
    public static void Array2Hash(DanceSoloListArray vDanceSoloList, ref System.Collections.Hashtable mapDanceSoloList)
    {
        foreach (DanceSoloList data in vDanceSoloList.VDanceSoloList)
        {
            // If two records share an ID, the first one wins and later duplicates are dropped
            // silently; keys are boxed ints, so lookups must use int.
            if (mapDanceSoloList.Contains(data.NDanceSoloID) == false)
            {
                mapDanceSoloList.Add(data.NDanceSoloID, data);
            }
        }
    }

}
