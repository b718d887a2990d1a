/*
 * Appends received chat records as lines to a file named by local time in the chat record folder.
 * Start opens the file once through Init. OnRecvMsg writes and flushes each record while recording
 * is on. Stop closes the writer and clears it and the flag, so a later Start opens a new file.
 */
using System;
using System.IO;

public class PlayerChatMsgFileRecorder
{
    /// <summary>
    /// Set only once the file opens, so a failed open makes OnRecvMsg ignore messages until Start
    /// tries again.
    /// </summary>
    private bool bStartRecord=false;
    private StreamWriter writer=null;
    private void Init()
    {
        if (null != writer)
        {
            return;
        }
        DateTime localTime = TimeZone.CurrentTimeZone.ToLocalTime(DateTime.Now);
        string saveDir= AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_CHATRECORD);
        if (!Directory.Exists(saveDir))
        {
            Directory.CreateDirectory(saveDir);
        }
        //格式：2013-8-23-14-17-26
        String strSaveFileName = StringFormat.Format("{0}-{1}-{2}-{3:00}-{4:00}-{5:00}.txt",
                                                     localTime.Year, localTime.Month, localTime.Day,
                                                     localTime.Hour,localTime.Minute,localTime.Second);
        // Month and day are not padded, while the time fields use two digits; because of Append
        // mode, a second Start within the same second adds to the same file.
        strSaveFileName = saveDir + "/" + strSaveFileName;
        try
        {
            // FileShare.Read lets other readers open the file while it is being written.
            FileStream file = File.Open(strSaveFileName, FileMode.Append, FileAccess.Write, FileShare.Read);
            writer = new StreamWriter(file);
            bStartRecord = true;
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("====>> " + e.ToString());
            ClientLog.Instance.LogError("====>> File [%s]  FileOpenFailed...."+ saveDir);
        }
    }

    public void OnRecvMsg(ChatMsgRecord msg)
    {
        if (!bStartRecord)
        {
            return;
        }

        // Each line is whatever ChatMsgRecord.ToString returns, and flushing after each one keeps
        // the file current.
        string strMsg = msg.ToString();
        try
        {
            writer.WriteLine(strMsg);
            writer.Flush();
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("====>> " + e.ToString());
            ClientLog.Instance.LogError("=======>> Msg Write Failed, Msg = " + strMsg);
            return;
        }
    }

    public void Start()
    {
        if (bStartRecord)
        {
            return;
        }
        Init();
    }

    public void Stop()
    {
        if (null == writer)
        {
            return;
        }

        writer.Flush();
        writer.Close();
        //这两个都对文件关闭了，不知道那个是对的....
        writer.Dispose();
        // Clearing writer is what lets Init open a fresh file on the next Start.
        writer = null;
        bStartRecord = false;
    }
}
