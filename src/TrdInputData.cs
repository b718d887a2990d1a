/*
 * Maps a song chart onto XML with short element names: an info block, sections that each carry
 * input points, dance moves, functions and camera data. TrdInputDataReader deserializes a root
 * holding many charts. It then files each chart into a per-level hashtable keyed by song id, and
 * the caller must already have created that hashtable for every level that occurs.
 */
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;

//基础数据结构
public class TradeMusicInfo
{
    [XmlElement(ElementName = "Id")]
    public int nID;
    [XmlElement(ElementName = "Lv")]
    public int nLevel;
    [XmlElement(ElementName = "Rd")]
    public int nReady;
    [XmlElement(ElementName = "Go")]
    public int nGo;
    [XmlElement(ElementName = "EI")]
    public int nEndingIdle;
    [XmlElement(ElementName = "SO")]
    public int nStartOffset;
    [XmlElement(ElementName = "TL")]
    public int nTimeLenMS;
    [XmlElement(ElementName = "PS")]
    public int nCheckScore;

}

public class TradeInputPoint 
{
    [XmlElement(ElementName = "O")]
    public int nOffset;
    [XmlElement(ElementName = "B")]
    public int nBPC;
    [XmlElement(ElementName = "L")]
    public int nLevel;
};

public class TradeFunc
{
    [XmlElement(ElementName = "O")]
    public int nOffset;
    [XmlElement(ElementName = "L")]
    public int nLimitId;
    [XmlElement(ElementName = "F")]
    public int nFuncId;
}

public class TradeSectionInfo
{
    [XmlElement(ElementName = "T")]
    public ESectionType eType;
    [XmlElement(ElementName = "E")]
    public int nEndTime;
    [XmlElement(ElementName = "B")]
    public int nBPM;
    [XmlElement(ElementName = "V")]
    public int nEvent;
    [XmlElement(ElementName = "I")]
    public TradeInputPoint[] vInput;
};

public class TrdInputData
{
    [XmlElement(ElementName = "In")]
    public TradeMusicInfo sMusicInfo;

    [XmlElement(ElementName = "Sc")]
    public TradeSectionInfo[] vSection;

    [XmlElement(ElementName = "DD")]
    public ActiveDance[] vDanceData;

    [XmlElement(ElementName = "DF")]
    public ActiveFunc[] vDanceFunc;

    [XmlElement(ElementName = "ED")]
    public ActiveDance[] vEndingDance;

    [XmlElement(ElementName = "GF")]
    public TradeFunc[] vGlobalFunc;

    [XmlElement(ElementName = "CM")]
    public CameraData[] vCameraArray;

    /// <summary>
    /// Falls back to 1001 when there are no moves, the index is past the end or the slot is null.
    /// With three moves, index 3 gives 1001, while a negative index still throws.
    /// </summary>
    public int GetDanceAnimId(int iAnimIndex)
    {
        if (vDanceData == null || iAnimIndex >= vDanceData.Length || vDanceData[iAnimIndex] == null)
        {
              return 1001;
        }
        return vDanceData[iAnimIndex].nId;
    }
    /// <summary>
    /// section区块节点数量
    /// </summary>
    public int GetSectionCount()
    {
        return (vSection != null) ? vSection.Length : 0;
    }

    public int GetAnimCount()
    {
        return (vDanceData != null) ? vDanceData.Length : 0;
    }
};

public class TrdInputDataArray
{
    [XmlElement(ElementName = "Mu")]
    public TrdInputData[] vTrdInputData;
}

public class TrdInputDataReader
{
    ///<summary>
    ///数据结构解析函数
    ///</summary>
    public static TrdInputDataArray ParseTrdInputData(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<TrdInputDataArray>(stream);
    }

    /// <summary>
    /// Uses each chart's level as the array index, so a level outside mapInput, or a null Hashtable
    /// at that index, throws. When two charts share a level and an id, the first one is kept and
    /// later ones are dropped.
    /// </summary>
    public static void Array2Hash(TrdInputDataArray vInput, ref Hashtable[] mapInput)
    {
        foreach (TrdInputData cInput in vInput.vTrdInputData)
        {
            int iLevel = cInput.sMusicInfo.nLevel;
            if (false == mapInput[iLevel].ContainsKey(cInput.sMusicInfo.nID))
            {
                mapInput[iLevel].Add(cInput.sMusicInfo.nID, cInput);
            }
        }
    }
}
