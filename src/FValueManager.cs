/*
 * Maps channel codes, held as strings, to labels describing where the game came from. The first
 * read of Instance builds one shared FValueManager and fills its Hashtable through Init.
 * FindFValue then answers lookups against that table and falls back to "Other" for any code not
 * listed. The table is public and mutable, so entries changed elsewhere affect every later lookup.
 * GlobalValue.GameFValue starts as "1001", which this table maps to "test".
 */
using System;
using System.Linq;
using System.Collections;
using ZenmeTec;

public class FValueManager
{
    /// <summary>
    /// Keys and values are both strings, and lookups match the key text exactly, so a numeric or
    /// padded form of a code finds nothing.
    /// </summary>
    public Hashtable m_FValueMap = new Hashtable();

    /// <summary>
    /// Leaves the table empty. Only the Instance getter calls Init, so an object built here
    /// directly answers "Other" for every code until Init is run.
    /// </summary>
    public FValueManager()
    {

    }

    private static FValueManager s_Instance = null;
    public static FValueManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new FValueManager();
                // Init must run on an instance exactly once, because Hashtable.Add throws
                // ArgumentException on a key that is already present, so a second call fails at
                // its first entry.
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    //初始化FValue表
    public void Init()
    {
        // Each Add pairs a code with its label, and a new entry must use a code not already listed
        // here. Otherwise Init throws partway, and since s_Instance is already assigned by then,
        // later reads of Instance keep that partial table.
        m_FValueMap.Add("818000522", "PPChannel");   // PP助手推荐墙_F值
        m_FValueMap.Add("818000523", "UCChannel");   //  Uc联运_F值
        m_FValueMap.Add("818000524", "91Channel");   // 91联运_F值
        m_FValueMap.Add("818000525", "TBTChannel");  //  同步推_F值
        m_FValueMap.Add("818000529", "KWChannel");   //  酷我联运_F值
        m_FValueMap.Add("818000530", "PPSChannel");  //  PPS
        m_FValueMap.Add("818000531", "快用_F值");   //  快用
        m_FValueMap.Add("818000532", "果盒_F值");   //  果盒
        m_FValueMap.Add("818000519", "91助手推荐墙_F值");    //  91助手推荐墙_F值
        m_FValueMap.Add("818000521", "91点金推荐墙_F值");    // 	91点金推荐墙_F值
        m_FValueMap.Add("818000526", "ADER推荐墙1_F值");     // 	ADER推荐墙1_F值
        m_FValueMap.Add("818000527", "ADER推荐墙2_F值");     // 	ADER推荐墙2_F值
        m_FValueMap.Add("818000528", "官网");    // 	官网值
        m_FValueMap.Add("818000801", "AppStoreChannel");     // 	AppStoreChannel
        m_FValueMap.Add("818001103", "IOS_X1前锋体验服");    //  IOS_X1前锋体验服
        m_FValueMap.Add("818001001", "UC联运-安卓_F值");  //  UC联运-安卓_F值
        m_FValueMap.Add("818001011", "91联运-安卓_F值");  //  91联运-安卓_F值
        m_FValueMap.Add("818000901", "小米联运-安卓_F值");    //  小米联运-安卓_F值
        m_FValueMap.Add("818001003", "当乐联运-安卓_F值");    //  当乐联运-安卓_F值
        m_FValueMap.Add("818001002", "酷狗音乐联运-安卓_F值");    //  酷狗音乐联运-安卓_F值
        m_FValueMap.Add("818001008", "酷我音乐联运-安卓_F值");    //  酷我音乐联运-安卓_F值
        m_FValueMap.Add("818001007", "360联运-安卓_F值"); //  360联运-安卓_F值
        m_FValueMap.Add("818001005", "3g门户联运-安卓_F值");  //  3g门户联运-安卓_F值
        m_FValueMap.Add("818000905", "oppo联运-安卓_F值"); //  oppo联运-安卓_F值
        m_FValueMap.Add( "818000102",  "安卓-自然量-官网" );
        m_FValueMap.Add("818001310", "新浪微博——活动");
        m_FValueMap.Add("818001303", "抬杠-安卓F值");   //  抬杠-安卓F值
        m_FValueMap.Add("818001301", "安卓市场");   //  安卓市场
        m_FValueMap.Add("818001302", "亿玛");   //  亿玛
        m_FValueMap.Add("818001305", "豌豆荚"); //  豌豆荚
        m_FValueMap.Add("818001306", "友盟安卓"); //  友盟安卓
        m_FValueMap.Add("818001307", "百度安卓"); //  百度安卓
        m_FValueMap.Add("818002401", "亿动安卓1");   // 	亿动安卓1
        m_FValueMap.Add("818002402", "亿动安卓2");   // 	亿动安卓2
        m_FValueMap.Add("818002403", "亿动安卓3");   // 	亿动安卓3
        m_FValueMap.Add("818002404", "亿动安卓4");   // 	亿动安卓4
        m_FValueMap.Add("818002405", "亿动安卓5");   // 	亿动安卓5
        m_FValueMap.Add("818001309", "google play"); //  google play
        m_FValueMap.Add("818001312", "冒泡市场");  //  冒泡市场
        m_FValueMap.Add("818001313", "安智市场");
        m_FValueMap.Add("818001314", "当乐市场");
        m_FValueMap.Add("818001315", "56联运");

        m_FValueMap.Add("818001326", "优酷");

        // These three codes have seven digits rather than nine, so they match only a key of
        // exactly this text, not a longer code that begins with it.
        m_FValueMap.Add("8180015", "ADER1");
        m_FValueMap.Add("8180016", "ADER2");
        m_FValueMap.Add("8180017", "ADER3");

        m_FValueMap.Add("818001327", "PPTV");
        m_FValueMap.Add("818001316", "android—备用5");   //  android—备用5
        m_FValueMap.Add("818001317", "android—备用6");   //  android—备用6
        m_FValueMap.Add("818001318", "android—备用7");   //  android—备用7
        m_FValueMap.Add("818001319", "android—备用8");   //  android—备用8
        m_FValueMap.Add("818001320", "android—备用9");   //  android—备用9
        m_FValueMap.Add("818001321", "android—备用10");  //  android—备用10
        m_FValueMap.Add("818001322", "android—备用11");  //  android—备用11
        m_FValueMap.Add("818001323", "android—备用12");  //  android—备用12
        m_FValueMap.Add("818001324", "android—备用13");  //  android—备用13
        m_FValueMap.Add("818001325", "android—备用14");  //  android—备用14
        m_FValueMap.Add("818001329", "android—备用15");  //  android—备用15
        m_FValueMap.Add("818001330", "android—备用16");  //  android—备用16
        m_FValueMap.Add("818001331", "android—备用17");  //  android—备用17
        m_FValueMap.Add("818001332", "android—备用18");  //  android—备用18
        m_FValueMap.Add("818001333", "android—备用19");  //  android—备用19
        m_FValueMap.Add("818001335", "android—备用21");  //  android—备用21
        m_FValueMap.Add("818001336", "android—备用22");  //  android—备用22
        m_FValueMap.Add("818001337", "android—备用23");  //  android—备用23
        m_FValueMap.Add("818001338", "android—备用24");  //  android—备用24
        m_FValueMap.Add("818001104", "X1先锋体验服-安卓");   //  X1先锋体验服-安卓
        m_FValueMap.Add("818001033", "有信 Android联运");    //  有信 Android联运
        m_FValueMap.Add("818000912", "金立");
        m_FValueMap.Add("818001339", "android—备用25");  //  android—备用25
        // The labels from here through the 35 entry end with a tab character, and FindFValue
        // returns them with that tab included.
        m_FValueMap.Add("818001340", "android—备用26	");//  android—备用26	
        m_FValueMap.Add("818001341", "android—备用27	");//  android—备用27	
        m_FValueMap.Add("818001344", "android—备用30	");//  android—备用30	
        m_FValueMap.Add("818001345", "android—备用31	");//  android—备用31	
        m_FValueMap.Add("818001346", "android—备用32	");//  android—备用32	
        m_FValueMap.Add("818001347", "android—备用33	");//  android—备用33	
        m_FValueMap.Add("818001348", "android—备用34	");//  android—备用34	
        m_FValueMap.Add("818001349", "android—备用35	");//  android—备用35	
        m_FValueMap.Add("818001026", "飞流-安卓");    //  飞流-安卓
        m_FValueMap.Add("818001035", "搜狗-安卓");    //  搜狗-安卓
        m_FValueMap.Add("818001342", "飞流2-安卓");  //  飞流2-安卓
        m_FValueMap.Add("818001343", "飞流3-安卓");  //  飞流3-安卓
        m_FValueMap.Add("818001334", "木蚂蚁-安卓"); //  木蚂蚁-安卓

        //以下为测试用
        m_FValueMap.Add("1001", "test");
    }

    /// <summary>
    /// Returns the label for KeyName, or "Other" when the code is absent. For example, "818000528"
    /// gives its listed label while "818009999" gives "Other". A null KeyName throws
    /// ArgumentNullException from Hashtable.Contains.
    /// </summary>
    public string FindFValue(string KeyName)
    {
        if (m_FValueMap.Contains(KeyName))
        {
            // The cast is needed because Hashtable returns object, and every value stored by Init
            // is a string.
            return (string)m_FValueMap[KeyName];
        }
        return "Other";
    }
}  
