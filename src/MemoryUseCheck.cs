/*
 * Records client memory readings at fixed start-up milestones and writes them out as one log block
 * in developer builds. Other code sets each property as its milestone is reached. OutputMemLog
 * then rebuilds MemLogString from all eight values and logs it, and a milestone that was never set
 * appears as 0.
 */
using ZenmeTec;

public class MemoryUseCheck
{
    /// <summary>
    /// An eager static instance, created when the type is first used.
    /// </summary>
    static readonly MemoryUseCheck s_Instance = new MemoryUseCheck();
    public static MemoryUseCheck Instance
    {
        get { return s_Instance; }
    }
    int mStartUpMem = 0;                    //启动获得内存量
    int mLoadConfigMem = 0;                 //加载配置文件后内存量
    int mLoadFirstXMLMem = 0;               //加载第一场景后内存量 
    int mLoadLoginUIMem = 0;                //加载livelogin后内存量 
    int mLoadSecondXMLMem = 0;              //加载第二场景后内存量 
    int mBeforeLoginMem = 0;                //发送登陆后内存量     
    int mLoginSucessMem = 0;                //登陆成功后内存量     
    int mBeforeEnterMainMem = 0;            //发送进入主UI后内存量 

    string mMemLogString = string.Empty;
    public string MemLogString
    {
        get { return mMemLogString; }
    }
	
    //输出日志
    public void OutputMemLog()
    {
        // Outside developer builds this returns early and MemLogString keeps its previous content.
        if (!CommonDefines.IsDevVersion())
        {
            return;
        }
        // The string is reset on each call so repeated calls do not pile up. Each line reads "Name
        // : value", ends in CRLF, and follows milestone order.
        mMemLogString = string.Empty;
        mMemLogString += "StartUp : " + mStartUpMem.ToString() + "\r\n";
        mMemLogString += "LoadConfig : " + mLoadConfigMem.ToString() + "\r\n";
        mMemLogString += "LoadFirstXML : " + mLoadFirstXMLMem.ToString() + "\r\n";
        mMemLogString += "LoadLoginUI : " + mLoadLoginUIMem.ToString() + "\r\n";
        mMemLogString += "LoadSecondXML : " + mLoadSecondXMLMem.ToString() + "\r\n";
        mMemLogString += "BeforeLogin : " + mBeforeLoginMem.ToString() + "\r\n";
        mMemLogString += "LoginSucess : " + mLoginSucessMem.ToString() + "\r\n";
        mMemLogString += "BeforeEnterMainUI : " + mBeforeEnterMainMem.ToString() + "\r\n";

        ClientLog.Instance.LogEx(mMemLogString);           
    }
    #region Get/Set
    public int StartUpMem
    {
        get { return mStartUpMem; }
        set { mStartUpMem = value; }
    }
    public int LoadConfigMem
    {
        get { return mLoadConfigMem; }
        set { mLoadConfigMem = value; }
    }
    public int LoadFirstXMLMem
    {
        get { return mLoadFirstXMLMem; }
        set { mLoadFirstXMLMem = value; }
    }
    public int LoadLoginUIMem
    {
        get { return mLoadLoginUIMem; }
        set { mLoadLoginUIMem = value; }
    }
    public int LoadSecondXMLMem
    {
        get { return mLoadSecondXMLMem; }
        set { mLoadSecondXMLMem = value; }
    }
    public int BeforeLoginMem
    {
        get { return mBeforeLoginMem; }
        set { mBeforeLoginMem = value; }
    }
    public int LoginSucessMem
    {
        get { return mLoginSucessMem; }
        set { mLoginSucessMem = value; }
    }
    public int BeforeEnterMainMem
    {
        get { return mBeforeEnterMainMem; }
        set { mBeforeEnterMainMem = value; }
    }
    #endregion
}
