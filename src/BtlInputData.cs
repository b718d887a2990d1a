/*
 * Maps each song's battle mode chart from XML, in the form of the traditional chart: music info,
 * sections of input notes, dance moves, ending dances and camera moves. BtlInputDataReader
 * deserializes the songs listed under "Mu" and files each into a per-level Hashtable array, keyed
 * by song ID.
 */
using System.Collections;
using System.IO;
using System.Xml.Serialization;

// A battle section has the fields of a traditional one.
public class BtlSectionInfo : TradeSectionInfo
{
}

public class BtlInputData
{
    [XmlElement(ElementName = "In")]
    public TradeMusicInfo sMusicInfo;

    [XmlElement(ElementName = "Sc")]
    public BtlSectionInfo[] vSection;

    [XmlElement(ElementName = "DD")]
    public ActiveDance[] danceData;

    [XmlElement(ElementName = "ED")]
    public ActiveDance[] vEndingDance;

    [XmlElement(ElementName = "CM")]
    public CameraData[] vCameraArray;

    // 动作id: as DynInputData.GetDanceAnimId, 1001 where the dance list has none
    public int GetDanceAnimId(int iAnimIndex)
    {
        if (danceData == null || iAnimIndex >= danceData.Length || danceData[iAnimIndex] == null)
        {
            return 1001;
        }
        return danceData[iAnimIndex].nId;
    }
}

public class BtlInputDataArray
{
    [XmlElement(ElementName = "Mu")]
    public BtlInputData[] vBtlInputData;
}

public class BtlInputDataReader
{
    public static BtlInputDataArray ParseBtlInputData(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<BtlInputDataArray>(stream);
    }

    // Uses each chart's level as the array index; the first chart of a level and id is kept.
    public static void Array2Hash(BtlInputDataArray vInput, ref Hashtable[] mapInput)
    {
        foreach (BtlInputData cInput in vInput.vBtlInputData)
        {
            int iLevel = cInput.sMusicInfo.nLevel;
            if (false == mapInput[iLevel].ContainsKey(cInput.sMusicInfo.nID))
            {
                mapInput[iLevel].Add(cInput.sMusicInfo.nID, cInput);
            }
        }
    }
}
