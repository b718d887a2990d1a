/*
 * Maps each song's dance-input timeline from XML: music info, sections holding input notes,
 * dance-move marks, function triggers and camera moves. Each field binds to a short element tag
 * through XmlElement. DynInputDataReader deserializes the songs listed under "Mu". It then files
 * each song into a per-level Hashtable array, choosing the table by level and keying it by song
 * ID.
 */
using System.Collections;
using Thrift;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using Thrift.Collections;
using System.Xml.Serialization;


public class ActiveMusicInfo
{
    /// <summary>
    /// Elements must use these short tags exactly, because XmlSerializer matches element names
    /// case-sensitively.
    /// </summary>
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

    [XmlElement(ElementName = "CN")]
    public int InputCountMax;
}

public class ActiveInputPoint
{
    [XmlElement(ElementName = "x")]
    public int x;
    public int nPosX
    {
        // The raw x is passed through the data loader's transform on every get, with no caching,
        // and this needs GlobalScriptInstanceMgr.Instance to be available.
        get { return GlobalScriptInstanceMgr.Instance._DataLoader.TransPosX(x); }
    }
    [XmlElement(ElementName = "y")]
    public int y;
    public int nPosY
    {
        get { return GlobalScriptInstanceMgr.Instance._DataLoader.TransPosY(y); }
    }
    [XmlElement(ElementName = "T")]
    public float nTime;

    [XmlElement(ElementName = "D")]
    public int nDirection;
}

public class ActiveNoteInputData
{
    [XmlElement(ElementName = "O")]
    public int nOffset;

    [XmlElement(ElementName = "I")]
    public int nID;

    /// <summary>
    /// XmlSerializer reads enum values by member name, so the S element must hold an
    /// EActiveInputType name.
    /// </summary>
    [XmlElement(ElementName = "S")]
    public EActiveInputType eStyle;

    [XmlElement(ElementName = "N")]
    public int nPointNumber;

    /// <summary>
    /// With XmlElement on an array, the points appear as repeated P elements directly inside the
    /// note, with no wrapper element.
    /// </summary>
    [XmlElement(ElementName = "P")]
    public ActiveInputPoint[] vInputPoint;
}
//赛舞动作标记
public class ActiveDance
{
    [XmlElement(ElementName = "O")]
    public int nOffset;

    [XmlElement(ElementName = "T")]
    public int nTime;

    [XmlElement(ElementName = "I")]
    public int nId;	// 索引当前DanceSolo中的某个动作表中的ID， 真正的动作数据则应该中AnimConfigure中获得

    [XmlElement(ElementName = "S")]
    public bool bDanceSolo;	//是否切换DanceSolo中的动作

    [XmlElement(ElementName = "B")]
    public int nBlendingTime;	//播放当前动作时候的融合时间

    [XmlElement(ElementName = "F")]
    public bool bFacetoface;	//两边舞台， 是否面对面（赛舞专用）
}




public class ActiveFunc
{
    [XmlElement(ElementName = "O")]
    public int nOffset;	// 动作执行执行

    [XmlElement(ElementName = "L")]
    public int nLimitId;	//限制ID

    [XmlElement(ElementName = "F")]
    public int nFuncId;	//功能类型
}



public class ActiveSectionInfo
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
    public ActiveNoteInputData[] vInput;
}

public class CameraData
{
    [XmlElement(ElementName = "O")]
    public int nOffset;

    [XmlElement(ElementName = "T")]
    public int nTime;	//镜头滑动完毕的时间， 比如45000， 那么镜头在45000的时候， 就已经在滑动终点状态

    [XmlElement(ElementName = "R")]
    public int nDirection;

    [XmlElement(ElementName = "N")]
    public int nDistance;

    [XmlElement(ElementName = "I")]
    public int nId;

    [XmlElement(ElementName = "F")]
    public int nFocusType;	//焦点类型

    [XmlElement(ElementName = "S")]
    public int nFocusSubType;	//焦点子类型
}

public class DynInputData
{
    [XmlElement(ElementName = "In")]
    public ActiveMusicInfo sMusicInfo;

    [XmlElement(ElementName = "Sc")]
    public ActiveSectionInfo[] vSection;

    [XmlElement(ElementName = "DD")]
    public ActiveDance[] vDanceData;	//动作列表，主要作用是更新Section中ActiveDance的nId，主要作用是为了便于对赛舞的动作配置
    //跳舞相关Function
    [XmlElement(ElementName = "DF")]
    public ActiveFunc[] vDanceFunc;

    [XmlElement(ElementName = "ED")]
    public ActiveDance[] vEndingDance;

    [XmlElement(ElementName = "GF")]
    public ActiveFunc[] vGlobalFunc;	//游戏滑动界面相关Function，也就是预支下一首歌、摄像机滑动、顶部UI出现消失、底下的UI出现消失

    [XmlElement(ElementName = "CM")]
    public CameraData[] vCameraArray;

    //取当前Index的动作ID
    public int GetDanceAnimId(int iAnimIndex)
    {
        // A missing dance list or an index at or past its end falls back to ID 1001. For example,
        // with three entries, index 3 returns 1001.
        if (vDanceData == null || iAnimIndex >= vDanceData.Length)
        {
            return 1001;
        }
        // A null entry at a valid index also yields 1001.
        if (vDanceData[iAnimIndex] != null)
        {
            return vDanceData[iAnimIndex].nId;
        }
        return 1001;
    }

    public int GetSectionCount()
    {
        if (vSection == null)
        {
            return 0;
        }
        return vSection.Length;
    }

    public int GetAnimCount()
    {
        // A missing dance list counts as zero entries.
        if (vDanceData == null)
        {
            return 0;
        }
        return vDanceData.Length;
    }
}

public class DynInputDataArray
{
    [XmlElement(ElementName = "Mu")]
    public DynInputData[] vDynInputData;
}

public class DynInputDataReader
{
    public DynInputDataReader()
    {

    }

    public static DynInputDataArray ParseDynInputData(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<DynInputDataArray>(stream);
    }
    /// <summary>
    /// The table is picked by nLevel without a bounds check, so mapInput must have a constructed
    /// Hashtable at every level that appears. For example, a song with Lv 2 and Id 12 goes into
    /// mapInput[2] under key 12.
    /// </summary>
    public static void Array2Hash(DynInputDataArray vInput, ref Hashtable[] mapInput)
    {
        int lDif = 0;
        foreach (DynInputData data in vInput.vDynInputData)
        {
            lDif = data.sMusicInfo.nLevel;
            // A song ID repeated within the same level keeps its first entry, while the same ID at
            // a different level goes into that level's own table.
            if (mapInput[lDif].ContainsKey(data.sMusicInfo.nID) == false)
            {
                mapInput[lDif].Add(data.sMusicInfo.nID, data);
            }
        }
    }
}
