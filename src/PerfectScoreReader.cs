/*
 * Loads a table of perfect scores from XML and turns it into a Hashtable keyed by each entry's Id.
 * Each Music element becomes a PerfectScoreData whose twelve child elements hold one score per
 * dance mode and difficulty, and GetData picks one of them. ParsePerfectScoreData runs first, then
 * Array2Hash fills a Hashtable that the caller owns.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.IO;

public class PerfectScoreData
{
    /// <summary>
    /// Element names are short codes: the T, D and L prefixes map to the Tra, Dyn and Bat fields,
    /// and the E, N, H and C suffixes to the four difficulties. An element missing from the XML
    /// leaves its field at 0.
    /// </summary>
    [XmlElementAttribute(ElementName = "Id")]
    public int nId;

    [XmlElementAttribute(ElementName = "TE")]
    public int nTraEasy;

    [XmlElementAttribute(ElementName = "TN")]
    public int nTraNormal;

    [XmlElementAttribute(ElementName = "TH")]
    public int nTraHard;

    [XmlElementAttribute(ElementName = "TC")]
    public int nTraCrazy;

    [XmlElementAttribute(ElementName = "DE")]
    public int nDynEasy;

    [XmlElementAttribute(ElementName = "DN")]
    public int nDynNormal;

    [XmlElementAttribute(ElementName = "DH")]
    public int nDynHard;

    [XmlElementAttribute(ElementName = "DC")]
    public int nDynCrazy;

    [XmlElementAttribute(ElementName = "LE")]
    public int nBatEasy;

    [XmlElementAttribute(ElementName = "LN")]
    public int nBatNormal;

    [XmlElementAttribute(ElementName = "LH")]
    public int nBatHard;

    [XmlElementAttribute(ElementName = "LC")]
    public int nBatCrazy;

    /// <summary>
    /// Mode is checked first, then level. For example, DANCE_MODE_BATTLE with EMusicLevel_Hard
    /// returns nBatHard, read from element LH. Any other mode or level falls through to 0, the same
    /// as a missing score.
    /// </summary>
    public int GetData(EDanceMode eMode, EMusicLevel nLevel)
    {
        if (eMode == EDanceMode.DANCE_MODE_DYNAMIC)
        {
            switch (nLevel)
            {
                case EMusicLevel.EMusicLevel_Easy:
                    return nDynEasy;
                case EMusicLevel.EMusicLevel_Normal:
                    return nDynNormal;
                case EMusicLevel.EMusicLevel_Hard:
                    return nDynHard;
                case EMusicLevel.EMusicLevel_Crazy:
                    return nDynCrazy;
            }
        }
        else if (eMode == EDanceMode.DANCE_MODE_TRADITIONAL)
        {
            switch (nLevel)
            {
                case EMusicLevel.EMusicLevel_Easy:
                    return nTraEasy;
                case EMusicLevel.EMusicLevel_Normal:
                    return nTraNormal;
                case EMusicLevel.EMusicLevel_Hard:
                    return nTraHard;
                case EMusicLevel.EMusicLevel_Crazy:
                    return nTraCrazy;
            }
        }
        else if (eMode == EDanceMode.DANCE_MODE_BATTLE)
        {
            switch (nLevel)
            {
                case EMusicLevel.EMusicLevel_Easy:
                    return nBatEasy;
                case EMusicLevel.EMusicLevel_Normal:
                    return nBatNormal;
                case EMusicLevel.EMusicLevel_Hard:
                    return nBatHard;
                case EMusicLevel.EMusicLevel_Crazy:
                    return nBatCrazy;
            }
        }
        return 0;
    }
}

public class PerfectScoreArray
{
    /// <summary>
    /// Repeated Music elements fill this array in document order.
    /// </summary>
    [XmlElementAttribute(ElementName = "Music")]
    public PerfectScoreData[] vPerfectScoreData;
}

public class PerfectScoreReader
{

    static public PerfectScoreArray ParsePerfectScoreData(System.IO.Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<PerfectScoreArray>(stream);
    }

    /// <summary>
    /// Adds to the caller's table without clearing it, so entries already present stay.
    /// </summary>
    public static void Array2Hash(PerfectScoreArray vPerfectScoreData, ref Hashtable mapPerfectScoreData)
    {
        foreach (PerfectScoreData data in vPerfectScoreData.vPerfectScoreData)
        {
            // For duplicate ids the first PerfectScoreData seen is kept, and an id already in the
            // table before the call is not replaced. The check also prevents Hashtable.Add from
            // throwing on a repeated key.
            if (!mapPerfectScoreData.Contains(data.nId))
            {
                mapPerfectScoreData.Add(data.nId, data);
            }
        }
    }
}
