/*
 * Keeps a fixed number of slots of type T for the current character, persisted through ConfigDB
 * under one save key. Each slot is stored under the character id followed by the slot index, and a
 * shared write position under currIndex, so AddData overwrites slots in rotation. Loading and
 * every save read the controlled player's CharId, so that player must exist when the object is
 * built.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class PlayerCountLimitDB< T >
{       
    private int currIndex;                       // 数据库有效计数

    private int maxCount;

    private List<T> listData;

    private RRM_SAVEDATA keyDB = RRM_SAVEDATA.RRM_SAVEDATA_INVAILED;

    /// <summary>
    /// A count of 0 or less, or the INVAILED or COUNT key, is logged and throws FormatException.
    /// </summary>
    public PlayerCountLimitDB(int count, RRM_SAVEDATA key)
    {                      
        if (count <= 0 || key == RRM_SAVEDATA.RRM_SAVEDATA_INVAILED
            || key == RRM_SAVEDATA.RRM_SAVEDATA_COUNT)
        {
            string ErrorString = "PlayerCountLimitDB Error Init Param";
            ClientLog.Instance.LogError(ErrorString);
            throw new FormatException(ErrorString);
        }

        keyDB = key;

        maxCount = count;

        listData = new List<T>(maxCount);
        
        LoadData();
    }

    /// <summary>
    /// Slots without a stored key stay default(T), so the list always holds exactly maxCount items.
    /// Example: char id 123 and slot 4 read key 1234.
    /// </summary>
    private void LoadData()
    {               
        string tempstr = string.Empty;
        tempstr = ConfigDB.ReadDataString(keyDB, "currIndex");
        currIndex = 0;
        int.TryParse(tempstr, out currIndex);

        T defdata = default(T);
        string szKey = string.Empty;
        string szSelfCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();

        for (int i = 0; i < maxCount; ++i)
        {
            defdata = default(T);

            szKey = szSelfCharId + i.ToString();

            if (ConfigDB.IsHasKey(keyDB, szKey))
            {
                tempstr = ConfigDB.ReadDataString(keyDB, szKey);
                // Stored text goes through Convert.ChangeType; for a reference T a cleared slot
                // was saved as an empty string, so a string list reads it back as empty rather
                // than null.
                defdata = ConvertToOrig(tempstr);
            }

            listData.Add(defdata);
        }
    }

    public void SaveData()
    {
        string szSelfCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();

        //save num
        SaveCurrIndex();


        for (int i = 0; i < maxCount; ++i)
        {
            SaveIndexData(i, szSelfCharId);
        }

    }

    private void SaveCurrIndex()
    {
        string tempstr = string.Empty;

        string szSelfCharId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();

        tempstr = currIndex.ToString();
        ConfigDB.SaveDataString(keyDB, "currIndex", tempstr);
    }

    /// <summary>
    /// Writes the value at the write position and saves that slot, then advances and wraps the
    /// position and saves it too, so an older value is overwritten without a check.
    /// </summary>
    public void AddData(T tData)
    {
        listData[currIndex] = tData;

        SaveIndexData(currIndex, GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString());

        ++currIndex;

        if (currIndex >= maxCount)
        {
            currIndex = 0;
        }

        SaveCurrIndex();
    }

    /// <summary>
    /// Only the first slot equal to the value is cleared, as IndexOf returns the first match.
    /// </summary>
    public void ClearData(T tData)
    {
        if (!haveData(tData))
        {
            return;
        }

        int index = listData.IndexOf(tData);

        ClearIndexData(index);

    }

    public void ClearIndexData(int index)
    {
        if (index >= 0 && index < listData.Count)
        {
            listData[index] = default(T);

            SaveIndexData(index, GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString());
        }
    }

    public bool haveData(T tData)
    {
        return listData.Contains(tData);
    }

    /// <summary>
    /// Returns the live list; changes made through it aren't saved until SaveData.
    /// </summary>
    public List<T> ListData
    {
        get
        {
            return listData;
        }
    }

    private void SaveIndexData(int index, string szAccount)
    {        
        string szSelfIndexKey = szAccount + index.ToString();
        string szdata = listData[index] == null ? string.Empty : listData[index].ToString();
        ConfigDB.SaveDataString(keyDB, szSelfIndexKey, szdata);
    }

    private bool isValidType()
    {
        if (typeof(T) == typeof(int))
        {
            return true;
        }
        if (typeof(T) == typeof(long))
        {
            return true;
        }
        if (typeof(T) == typeof(string))
        {
            return true;
        }   

        return false;
    }

    private T ConvertToOrig(string param)
    {
        return (T)Convert.ChangeType(param, typeof(T));
    }

    private string ConvertToString(T tData)
    {
        return (string)Convert.ChangeType(tData, typeof(string));
    }

}
