/*
 * Batches writes of the local CRC list. UpdateLocalFileCRC updates one file's CRC and marks the
 * list dirty. CheckSaveFileVersion advances a timer by the frame's delta time and writes the whole
 * list to LocalCRC_Hash.bytes once the list has been dirty for more than two seconds, so several
 * updates inside that window lead to one write.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary> 本地文件版本管理器 </summary>
public class FileVersionManager
{
    private static readonly FileVersionManager s_Instance = new FileVersionManager();
    public static FileVersionManager Instance
    {
        get { return s_Instance; }
    }
    
    private bool m_bVersionDirty;
    private float m_fLastSaveTime;
    private const float SAVE_CHECK_TIME = 2.0f;/** s */
    

    /** 更新本地文件CRC */
    public void UpdateLocalFileCRC(string szName)
    {
        m_bVersionDirty = true;
        ConfigUpdate.Instance.UpdateFileCRCToLocal(szName);
    }

    /** 写文件版本文件 */
    private void SaveVersionFile()
    {
        // 没CRC允许等待时为空，不处理
        if (!ConfigUpdate.Instance.HasLocalCRCList())
        {
            return;
        }

        String szDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_DOWNCONFIG);
        if (Directory.Exists(szDir) || null != Directory.CreateDirectory(szDir))
        {            
            String szSaveFileName = szDir + "/LocalCRC_Hash.bytes";
            // FileMode.Create replaces any existing file, so the file holds only the latest list.
            FileStream fs = File.Open(szSaveFileName, FileMode.Create);
            if (null != fs)
            {
                try
                {
                    ConfigUpdate.Instance.WriteLocalCRCStream(fs);
                    fs.Flush();
                }
                finally
                {
                    fs.Close();
                    fs.Dispose();
                }
            }                        
        }
    }

    /** 检测保存文件版本 */
    public void CheckSaveFileVersion()
    {
        if (Application.isWebPlayer)
        {
            return;
        }

        if (m_bVersionDirty)
        {
            // The timer only builds up while the list is dirty.
            m_fLastSaveTime += Time.deltaTime;
            if (m_fLastSaveTime > SAVE_CHECK_TIME)
            {
                m_bVersionDirty = false;
                // Subtracting keeps the leftover time, e.g. 2.1 s becomes 0.1 s, so the next save
                // can come sooner than two seconds after a new update.
                m_fLastSaveTime -= SAVE_CHECK_TIME;
                SaveVersionFile();
            }
        }
    }
}
