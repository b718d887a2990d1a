/*
 * Keeps a per-player record of which photos the controlled player liked or disliked. Each photo
 * has a bit mask, held in a Hashtable keyed by photo id and mirrored into ConfigDB.
 * LoadSelfLikeHateRecord must run before the query and record methods, because the table is null
 * until then and again after ReleaseSelfLikeHateRecord. Each change writes the entry total plus
 * the one changed entry back through SaveRecord.
 */
using System;
using System.Collections;


public class PhotoAlbumLikeHateRecord
{
    /// <summary>
    /// Bits of the stored mask; a photo both liked and disliked holds 1 | 2 = 3.
    /// </summary>
    private const byte LIKE_FLAG = 1;
    private const byte HATE_FLAG = 2;


    private bool bLoad = false;
    private Hashtable mRecordTable = null;

    private class Record
    {
        /// <summary>
        /// Slot number used in this entry's ConfigDB key. Loaded entries keep their slot; new ones
        /// take the highest used slot plus one.
        /// </summary>
        public int index;
        public byte record;
        public string photoId;

        public Record(int idx, byte val, string photo)
        {
            index = idx;
            record = val;
            photoId = photo;
        }

        public bool isRecord(bool like)
        {
            byte flagRecord = like ? LIKE_FLAG : HATE_FLAG;
            // Masks out the asked bit, e.g. record 3 with the dislike bit 2 gives 2, so the method
            // returns true.
            if ((byte)(record & flagRecord) == 0)
                return false;
            return true;
        }

        public bool like
        {
            set
            {
                byte flagRecord = value ? LIKE_FLAG : HATE_FLAG;
                record = (byte)(record | flagRecord);
            }
        }

        public bool eraser
        {
            set
            {
                byte flagRecord = value ? LIKE_FLAG : HATE_FLAG;
                // Clears only the chosen bit: clearing like from 3 gives 3 & ~1 = 2. A mask that
                // reaches 0 stays in the table and is saved as "id:0", which the loader then
                // skips.
                record = (byte)(record & (byte)(~flagRecord));
            }
        }
    }

    public PhotoAlbumLikeHateRecord()
    {
    }

    public void LoadSelfLikeHateRecord()
    {
        // Loads once, until ReleaseSelfLikeHateRecord resets the flag.
        if (bLoad)
            return;

        if (mRecordTable == null)
            mRecordTable = new Hashtable();

        int count = 0;
        string strId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        // Keys are the character id followed by "_Count" for the entry total, or by the slot
        // number for each entry (id 42, slot 3 gives "423"). Each entry is stored as
        // "photoId:mask".
        string strKey = strId + "_Count";
        string strData = string.Empty;

        strData = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_PHOTO_LIKE_HATE_RECORD, strKey);
        int.TryParse(strData, out count);

        string photoId = null;
        byte flagRecord = 0;
        // Slots run from 1 to the saved total; missing, malformed or zero-mask slots are skipped
        // and leave gaps in the table.
        for (int i = 1; i <= count; i++)
        {
            strKey = strId + i.ToString();
            strData = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_PHOTO_LIKE_HATE_RECORD, strKey);
            if (string.IsNullOrEmpty(strData))
                continue;

            string[] value = strData.Split(':');
            if (value == null || value.Length != 2)
                continue;

            photoId = value[0];
            if (string.IsNullOrEmpty(photoId))
                continue;

            byte.TryParse(value[1], out flagRecord);
            if (flagRecord == 0)
                continue;

            mRecordTable.Add(photoId, new Record(i, flagRecord, photoId));
        }

        bLoad = true;
    }

    public void ReleaseSelfLikeHateRecord()
    {
        bLoad = false;
        mRecordTable = null;
    }

    public bool isRecord(string photoId, bool like)
    {
        if (mRecordTable.Contains(photoId))
        {
            Record record = (Record)mRecordTable[photoId];
            return record.isRecord(like);
        }

        return false;
    }

    public void RecordPhoto(string photoId, bool like)
    {
        if (mRecordTable.Contains(photoId))
        {
            Record record = (Record)mRecordTable[photoId];
            // Already marked this way, so nothing changes and nothing is written.
            if (record.isRecord(like))
                return;
            record.like = like;
            mRecordTable[photoId] = record;
            SaveRecord(record);
        }
        else
        {
            Record record = new Record(MaxRecordIndex() + 1, 0, photoId);
            record.like = like;
            mRecordTable.Add(photoId, record);
            SaveRecord(record);
        }
    }

    public void EraserRecordPhoto(string photoId, bool like)
    {
        if (!mRecordTable.Contains(photoId))
            return;

        Record record = (Record)mRecordTable[photoId];
        if (!record.isRecord(like))
            return;

        record.eraser = like;
        mRecordTable[photoId] = record;
        SaveRecord(record);
    }

    private int MaxRecordIndex()
    {
        int max = 0;
        foreach (Record r in mRecordTable.Values)
        {
            if (r.index > max)
                max = r.index;
        }
        return max;
    }

    private void SaveRecord(Record recordValue)
    {
        // The saved total is the highest used slot number, which also covers entries cleared to a
        // zero mask.
        int count = MaxRecordIndex();

        string strId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString();
        string strKey = strId + "_Count";
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_PHOTO_LIKE_HATE_RECORD, strKey, count.ToString());

        strKey = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId.ToString() + recordValue.index.ToString();
        string strData = recordValue.photoId + ":" + recordValue.record.ToString();
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_PHOTO_LIKE_HATE_RECORD, strKey, strData);
    }
}
