/*
 * Keeps a per-character map from the CRC of uploaded photo files to photo ids, stored in ConfigDB
 * so repeated uploads can be detected. LoadSelfCRCRecord reads the saved entries once, until
 * ReleaseSelfCRCRecord drops them. RecordPhoto and EraserRecordPhoto change the map and rewrite
 * the saved entries. Before loading, isRecord returns false and the writers do nothing.
 */
using System.Collections.Generic;

public class PhotoAlbumUploadRecord
{
    /// <summary>
    /// Set once the saved entries have been read, so later loads return at once.
    /// </summary>
    private bool bLoad = false;

    private Dictionary<uint, string> mapPhotoCRC = null;

    public PhotoAlbumUploadRecord()
    {

    }

    public void LoadSelfCRCRecord()
    {
        if (bLoad)
        {
            return;
        }

        if (null == mapPhotoCRC)
        {
            mapPhotoCRC = new Dictionary<uint, string>();
        }

        int iCount = 0;
        string strCount = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        string strCurChar = strCount + "_Count";
        string strPhotoCRC = string.Empty;

        // The entry count is stored under the character id plus "_Count", for example "42_Count".
        strPhotoCRC = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_PHOTO_CRC_RECORD, strCurChar);
        int.TryParse(strPhotoCRC, out iCount);

        string strPhotoId = null;
        uint nPhotoCRC = 0;

        for (int ix = 1; ix <= iCount; ++ix)
        {
            // Entries are keyed by the character id followed by the index. For CharId 42 and ix 3
            // the key is "423", and a value "abc:305419896" maps CRC 305419896 to id "abc".
            strCurChar = strCount + ix.ToString();
            strPhotoCRC = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_PHOTO_CRC_RECORD, strCurChar);

            if (string.IsNullOrEmpty(strPhotoCRC))
            {
                continue;
            }

            string[] split = strPhotoCRC.Split(':');
            if (null == split || split.Length != 2)
            {
                continue;
            }

            strPhotoId = split[0];
            if (string.IsNullOrEmpty(strPhotoId))
            {
                continue;
            }

            // An unparsable CRC leaves nPhotoCRC at 0, so such entries are skipped with real
            // zeros.
            uint.TryParse(split[1], out nPhotoCRC);
            if (0 == nPhotoCRC)
            {
                continue;
            }

            mapPhotoCRC.Add(nPhotoCRC, strPhotoId);
        }

        bLoad = true;
    }

    public void ReleaseSelfCRCRecord()
    {
        bLoad = false;
        mapPhotoCRC = null;
    }

    public bool isRecord(uint crc)
    {
        if(null == mapPhotoCRC)
        {
            return false;
        }
        return mapPhotoCRC.ContainsKey(crc);
    }

    public void RecordPhoto(string photoId, uint crc)
    {
        if (null == mapPhotoCRC)
        {
            return;
        }

        // The same CRC recorded again only replaces its photo id.
        if (mapPhotoCRC.ContainsKey(crc))
        {
            mapPhotoCRC[crc] = photoId;
        }
        else
        {
            mapPhotoCRC.Add(crc, photoId);
        }

        SaveRecord();
    }

    public void EraserRecordPhoto(string photoId)
    {
        if (null == mapPhotoCRC)
        {
            return;
        }

        if (false == mapPhotoCRC.ContainsValue(photoId))
        {
            return;
        }

        // Only the first entry holding the id is removed. The break is required because changing
        // the dictionary invalidates the running enumerator.
        foreach (KeyValuePair<uint, string> it in mapPhotoCRC)
        {
            if (photoId == it.Value)
            {
                mapPhotoCRC.Remove(it.Key);
                break;
            }
        }

        SaveRecord();
    }

    private void SaveRecord()
    {
        if (null == mapPhotoCRC)
        {
            return;
        }

        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return;
        }

        int iCount = mapPhotoCRC.Count;
        string strCount = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        string strCurChar = strCount + "_Count";
        string strPhotoCRC = string.Empty;

        string strPhotoId = null;
        uint nPhotoCRC = 0;
        
        int ix = 1;
        // Entries are renumbered from 1 in enumeration order, and the count is written after them.
        foreach (KeyValuePair<uint, string> it in mapPhotoCRC)
        {
            strCurChar = strCount + ix.ToString();

            strPhotoCRC = it.Value + ":" + it.Key.ToString();
            ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_PHOTO_CRC_RECORD, strCurChar, strPhotoCRC);

            ++ix;
        }
       
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_PHOTO_CRC_RECORD, strCount + "_Count", iCount.ToString());
    }
}
