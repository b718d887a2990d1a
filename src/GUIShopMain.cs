/*
 * Drives the shop screen. OnInitMainUI looks up widgets by path under m_strUIRoot, sets visibility
 * for the current shop usage (Shopping or Donate) and subscribes handlers to EventMgr mall events;
 * OnDestroyUI clears the grid, resets Mall.Instance data and unsubscribes. Most state lives in
 * Mall.Instance (category levels, sort type, selected item, preview player, page data), and each
 * handler reads it to redraw the menus, the paged item grid, the detail panel and the preview
 * character. Pages are created empty in InitGrid and filled lazily by UpdateGrid when they are
 * near the visible one. Update runs every frame to tick the score countdown, switch one-key buy on
 * or off, and track avatar loading progress and its timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//主商城界面总装模块
public class GUIShopMain : GUIBase
{
    public const int DEFAULT_SMALL_PAGE_COUNT = 5;

    #region private field

    /// <summary>
    /// Seconds the loading overlay may stay up before Update gives up. OnInitMainUI replaces the
    /// default of 7 with timeSetting.AvatarDownloadTimeout when the client config provides one.
    /// </summary>
    private float AVATAR_TIME_OUT = 7.0f;            //下载avatar超时时间(配置)
    /// <summary>
    /// Seconds left until the next exchange-limit request. UpdateScoreLimitLabel sets it to 60, and
    /// CheckServerScoreLimit decrements it once per real second, but only while it is above zero.
    /// </summary>
    private int m_FreshCountDown;                    //刷新内网赠送积分倒计时
    /// <summary>
    /// Time.realtimeSinceStartup of the last countdown tick, used to keep ticks at least one second
    /// apart.
    /// </summary>
    private float m_fFreshScoreStartTime;            //刷新时间计时器
    /// <summary>
    /// Set in OnInitMainUI to the world position of Main/ItemSlot; the Vector3 widens to a Vector4
    /// with w at 0. It stays zero when the object is not found.
    /// </summary>
    public Vector4 m_VisbleShopUIByUseDIYPos = Vector4.zero;       //商城ItemSlot位置
    public Vector4 m_VisebleShopAllBtnByUseDIYPos = Vector4.zero;  //商城button位置
    private GameObject m_VisbleShopUIByUseDIY = null;              //商城界面ItemSlot
    private GameObject m_VisebleShopAllBtnByUseDIY = null;         //商城界面右边Button
    private GameObject m_objVisbleShop;              //商城界面root
    private GameObject m_objRotat;                   //选角色旋转按钮容器
    private GameObject m_objItemDetail;              //选中物品详细信息
    /// <summary>
    /// The slot index is the Lv1Type value that UpdateLv1 highlights, not the button name: slot 1
    /// holds Button2 and slot 2 holds Button1. Donate mode hides slots 2 and 3.
    /// </summary>
    private UnityEngine.GameObject[] m_Lv1Group = new UnityEngine.GameObject[6];  //一级按钮
    /// <summary>
    /// Only slots 1 to 5 are filled. UpdateLv2 accepts Lv2Type only from 1 to 5, so slot 0 is never
    /// read.
    /// </summary>
    private UnityEngine.GameObject[] m_Lv2Group = new UnityEngine.GameObject[6];  //二级按钮
    /// <summary>
    /// Indexed by third-level type. Slots 0, 5, 10 and 11 stay null, and every loop over the array
    /// skips nulls. The buttons normally sit under Far/Lv3 and are moved into Main/Lv3/BodyPart
    /// while a second-level category is expanded.
    /// </summary>
    private UnityEngine.GameObject[] m_Lv3Group = new UnityEngine.GameObject[12]; //三级按钮
    private UIMallItemDetail m_UIMallItemDetail = new UIMallItemDetail();   //详情物品
    private UIGrid m_MallItemCategoryLv3Grid = null;                   //三级菜单grid
    /// <summary>
    /// Parallel to m_Lv3Group: each entry is the child named Sprite of the button at the same
    /// index, and UpdateLv3 recolours it.
    /// </summary>
    private UISprite[] m_Lv3Back = new UISprite[12];   //三级菜单按钮选中效果图片
    private GameObject m_objSortArea;                //顶部商品排序容器
    #region Lv1
    /// <summary>
    /// Background sprites of the first-level buttons, indexed the same way as m_Lv1Group.
    /// </summary>
    private UISprite[] m_lv1Sprite = new UISprite[6];               //一级菜单图片
    private UISprite m_SexSprite = null;             //性别图片
    private UnityEngine.GameObject m_SexBtn = null;             //性别按钮
    private UnityEngine.GameObject m_objBindDiamond = null;     //绑钻
    private UnityEngine.GameObject m_objScore = null;           //积分
    private UnityEngine.GameObject m_objDiamond = null;         //钻石
    private UnityEngine.GameObject m_objGold = null;            //货币(金币)
    #endregion
    private GameObject m_objUIMallItem;              //Item预制体(ItemCopy)
    private GameObject m_objUIMallItemParent;        //ItemSlot/Grid
    private UIGrid m_UIMallItemGrid = null;          //Itemslot/Grid上的grid脚本
    private UICenterOnChild m_UICenterChild = null;  //Itemslot/Grid上的cancenChild脚本
    private PlayerRotationSliderEvent m_RotaScript = null; //掌管UI的角色
    /// <summary>
    /// One entry per page, created in page order by InitGrid. UpdateGrid loads or clears each entry
    /// depending on how far its index is from the visible page.
    /// </summary>
    private List<UIMallSmallPage> m_lstUISmallPage = new List<UIMallSmallPage>();    //物品页列表
    private UILabel m_SortLable = null;               //当前排序label
    private GameObject m_objPlayerParent;             //角色父对象(Main/PlayerInfo/PlayerBack/PlayerPos)
    private GameObject m_objSmallPageCopy;            //物品页面预设(Main/ItemSlot/Pannel/ItemPage)
    private GameObject m_objFar;                      //三级菜单父对象
    /// <summary>
    /// Item whose add button is currently shown. UpdateSelect replaces it, and Update uses it to
    /// turn on the DIY badge after loading.
    /// </summary>
    private UIMallItem m_LastSelectMallItem = null;   //购物车选中对象
    private GameObject m_objLv3Parent;                //Main/Lv3/BodyPart 三级菜单父对象
    private GameObject m_objFarLv3;                   //Far/Lv3 三级菜单父对象
    /// <summary>
    /// UpdateStype flips this flag; ShowStyle overwrites it with the value it receives.
    /// </summary>
    private bool m_bShowStype = false;                //排序界面是否显示
    private UILabel m_PageInfoLabel = null;           //页码Label
    /// <summary>
    /// Copied from the DetailUp and DetailDown marker objects. ShowMallItemDetail picks one of the
    /// two positions from Mall.Instance.IsUpShowDetail.
    /// </summary>
    private Vector3 m_DetailUpShowPos = Vector3.zero; //详情Label在上面时的坐标
    private Vector3 m_DetailDownShowPos = Vector3.zero; //详情Label在下边时坐标
    private GameObject m_objShoppingCartBtn = null;   //商城底部"放入购物车"按钮
    private GameObject m_objDonateBtn = null;         //赠送红包按钮
    private GameObject m_objVipBtn = null;            //会员购买按钮
    private GameObject m_objWardrobe = null;          //试装衣柜按钮
    private GameObject m_objSort = null;              //排序按钮
    private GameObject m_objInstructionBtn = null;    //使用说明按钮
    private GameObject m_objBindMailBtn = null;       //绑定手机按钮
    private GameObject m_objOrderInfoBtn = null;      //查询订单按钮
    private GameObject m_objShopCartCount = null;     //购物车件数按钮
    private UILabel m_ShopCartCountLabel = null;      //购物车件数Label
    private GameObject m_objRechargeBtn = null;       //充值按钮
    private GameObject m_PlayerInfo = null;           //使用红包界面玩家信息
    private UILabel m_PlayerName = null;              //使用红包界面玩家名字
    private UITexture m_playerHead = null;            //玩家头像
    private UserHeadIconWidget m_headIconWidget = null;       //玩家头像
    private GameObject m_objLoadAssetGroup;           //正在装载资源ui(Loading)
    private UILabel m_LoadAssetLabel = null;          //正在装载资源百分比
    /// <summary>
    /// While true, Update polls the preview player's load progress.
    /// </summary>
    private bool m_bVisableLoadAsset = false;         //可视化Loadgroup
    /// <summary>
    /// Realtime at which the loading overlay was shown, or 0 when it is hidden. Update treats
    /// values above 0.01 as a running timer.
    /// </summary>
    private float m_fVisableLoadAssetTimeOut = 0;     //ui出现超时时间
    private GameObject m_objSelectLv2Pos = null;      //二级菜单点击位置
    private GameObject m_objSelectLv2Parent = null;   //二级菜单扩展时父对象(Main/ShopType)
    private GameObject m_objLv2Group = null;          //Main/ShopType/Pannel/Grid
    /// <summary>
    /// Set while a second-level category is expanded. UpdateLv2 refuses to expand again until
    /// ReturnFormLv2 destroys the clone and clears this field.
    /// </summary>
    private GameObject m_objLv2TpyeClone = null;      //二级菜单扩展时复制的对象
    private GameObject m_ojReturn;                    //二级菜单扩展后返回按钮
    private GameObject m_MaleRota;                    //男性角色Rota(Main/PlayerInfo/PlayerBack/PlayerBackMale)
    private GameObject m_FemalRoto;                   //女性角色Rota(Main/PlayerInfo/PlayerBack/PlayerBackFeMale)
    private UIGrid m_Lv1GroupGrid = null;             //一级菜单容器Grid
    private GameObject m_objOneKeyBuy = null;         //一键购买按钮
    private UILabel m_ServerTotalScoreLabel = null;   //积分商城总积分
    private UILabel m_ServerScoreFreshLabel = null;   //积分商城刷新时间
    private GameObject m_objIntegralWallBtn = null;   //积分墙按钮
    #endregion

    public GUIShopMain()
    {

    }

    #region override Func

    /// <summary>
    /// Order matters here. Every widget is looked up first, then default visibility is set,
    /// handlers are registered and the avatar timeout is read. Only after all of that do
    /// Mall.Instance.InitData and the refresh calls run, so they find the references already
    /// cached. The method returns at once if m_UIObject is null.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }

        //检测过期衣橱
        Wardrobe.Instance.CheckOverdue();


        GameObject objLabel = null;
        m_objVisbleShop = GameObject.Find(m_strUIRoot);    //商城界面root
        m_UIMallItemDetail.Init(m_strUIRoot + "/Main/ItemSlot/DetailInfo");   //选中物品详细显示


        m_objItemDetail = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailInfo");  //取得选中物品信息掌管对象
        m_objUIMallItem = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/ItemCopy");  //取得物品预设
        m_objUIMallItemParent = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/Grid");    //掌管物品预设对象
        m_objPlayerParent = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerPos");    //掌管角色 rota子对象
        m_objSmallPageCopy = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/ItemPage");   //掌管物品子对象
        m_objFar = GameObject.Find(m_strUIRoot + "/Far");    //三级菜单掌管对象
        m_objLv3Parent = GameObject.Find(m_strUIRoot + "/Main/Lv3/BodyPart");  //三级菜单掌管对象
        m_objFarLv3 = GameObject.Find(m_strUIRoot + "/Far/Lv3"); //三级菜单掌管对象
        m_objSortArea = GameObject.Find(m_strUIRoot + "/Main/Button/SortArea");  //掌管顶部商品排序子对象
        m_objShoppingCartBtn = GameObject.Find(m_strUIRoot + "/Main/Button/BuyButton");  //商城底部"放入购物车"按钮
        m_objDonateBtn = GameObject.Find(m_strUIRoot + "/Main/Button/DonateButton");  //掌管赠送红包界面右边按钮
        m_objInstructionBtn = GameObject.Find(m_strUIRoot + "/Main/Button/InstructionButton");  //使用说明按钮
        m_objBindMailBtn = GameObject.Find(m_strUIRoot + "/Main/Button/MailButton");    //绑定手机按钮
        m_objOrderInfoBtn = GameObject.Find(m_strUIRoot + "/Main/Button/OrderInfo");    //查询订单按钮
        m_objShopCartCount = GameObject.Find(m_strUIRoot + "/Main/Button/NumBack"); //掌管购物车信息容器
        m_objRechargeBtn = GameObject.Find(m_strUIRoot + "/Main/Button/RechargeButton");    //掌管充值按钮
        m_objSort = GameObject.Find(m_strUIRoot + "/Main/Button/SortButton");   //掌管排序按钮
        m_objOneKeyBuy = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/BuyConsumeButton");   //一键购买按钮
        m_objVipBtn = GameObject.Find(m_strUIRoot + "/Main/Button/OpenVIPButton");  //会员购买按钮
        m_objWardrobe = GameObject.Find(m_strUIRoot + "/Main/Button/WardrobeButton");   //试装衣柜按钮
        m_VisebleShopAllBtnByUseDIY = GameObject.Find(m_strUIRoot + "/Main/Button");    //商城右边按钮
        m_PlayerInfo = GameObject.Find(m_strUIRoot + "/Main/PlayerInfoDonate");  //使用红包界面玩家信息
        m_objLoadAssetGroup = GameObject.Find(m_strUIRoot + "/Loading"); //掌管商城正载入角色资源容器
        m_objRotat = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBack");    //选角色旋转按钮容器
        m_MaleRota = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBackMale"); //男性角色Rota
        m_FemalRoto = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBackFeMale");   //女性角色Rota
        m_VisbleShopUIByUseDIY = GameObject.Find(m_strUIRoot + "/Main/ItemSlot"); //掌管ItemSlot
        m_objIntegralWallBtn = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/ScoreWallBtn");  //掌管积分墙按钮

        // Records the starting world positions of the item slot and the right-hand button column.
        // These public values can later be passed back to setShopVisbleByDIY.
        if (null != m_VisbleShopUIByUseDIY)
        {
            m_VisbleShopUIByUseDIYPos = m_VisbleShopUIByUseDIY.transform.position;
        }

        if (null != m_VisebleShopAllBtnByUseDIY)
        {
            m_VisebleShopAllBtnByUseDIYPos = m_VisebleShopAllBtnByUseDIY.transform.position;
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Loading/Label"); //掌管下载资源进度label
        if (null != objLabel)
        {
            m_LoadAssetLabel = objLabel.GetComponent<UILabel>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/PlayerInfoDonate/Name"); //掌管赠送红包界面向玩家name
        if (null != objLabel)
        {
            m_PlayerName = objLabel.GetComponent<UILabel>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/PlayerInfoDonate/Photo"); //掌管赠送红包界面向玩家头像
        if (null != objLabel)
        {
            m_playerHead = objLabel.GetComponent<UITexture>();
        }

        // The recipient panel starts hidden; UpdateShopPlayer shows it only in Donate mode.
        if (null != m_PlayerInfo)
        {
            m_PlayerInfo.SetActive(false);
        }

        // The page template stays inactive. InitGrid clones it and activates each clone.
        if (null != m_objSmallPageCopy)
        {
            m_objSmallPageCopy.SetActive(false);
        }

        if (null != m_objItemDetail)
        {
            m_objItemDetail.SetActive(false);
        }

        // The page container carries two components: UIGrid lays out pages after they are added,
        // and UICenterOnChild lets MoveGrid and ResetGridPos scroll between pages.
        if (null != m_objUIMallItemParent)
        {
            m_UIMallItemGrid = m_objUIMallItemParent.GetComponent<UIGrid>();
            m_UICenterChild = m_objUIMallItemParent.GetComponent<UICenterOnChild>();
        }

        // The item template stays inactive as well. LoadSmallPage clones it for each item and
        // activates the clone.
        if (null != m_objUIMallItem)
        {
            m_objUIMallItem.SetActive(false);
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/Lv3/BodyPart"); //掌管三级菜单grid
        if (null != objLabel)
        {
            m_MallItemCategoryLv3Grid = objLabel.GetComponent<UIGrid>();
        }

        m_SexBtn = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/SexButton");
        objLabel = GameObject.Find(m_strUIRoot + "/Main/PlayerInfo/SexButton/Background");
        if (null != objLabel)
        {
            m_SexSprite = objLabel.GetComponent<UISprite>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Rota"); //掌管角色旋转组件
        if (null != objLabel)
        {
            m_RotaScript = objLabel.GetComponent<PlayerRotationSliderEvent>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/PageInfo");
        if (null != objLabel)
        {
            m_PageInfoLabel = objLabel.GetComponent<UILabel>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailUp");
        if (null != objLabel)
        {
            m_DetailUpShowPos = objLabel.transform.localPosition;
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ItemSlot/DetailDown");
        if (null != objLabel)
        {
            m_DetailDownShowPos = objLabel.transform.localPosition;
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/Button/NumBack/Label");
        if (null != objLabel)
        {
            m_ShopCartCountLabel = objLabel.GetComponent<UILabel>();
        }

        m_objBindDiamond = GameObject.Find(m_strUIRoot + "/Main/MoneyArea/BindDiamand");
        m_objScore = GameObject.Find(m_strUIRoot + "/Main/MoneyArea/Score");
        m_objDiamond = GameObject.Find(m_strUIRoot + "/Main/MoneyArea/Diamand");
        m_objGold = GameObject.Find(m_strUIRoot + "/Main/MoneyArea/Gold");

        objLabel = GameObject.Find(m_strUIRoot + "/Main/MoneyArea/Score/AllScore/Number");
        if (null != objLabel)
        {
            m_ServerTotalScoreLabel = objLabel.GetComponent<UILabel>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/MoneyArea/Score/AllScore/TimeLabel");
        if (null != objLabel)
        {
            m_ServerScoreFreshLabel = objLabel.GetComponent<UILabel>();
        }

        // Every handler registered here is removed in OnDestroyUI. Several handlers unbox the
        // payload directly: a bool for Mall_ShowDetail and Mall_ShowStyle, and an int for the
        // page-index events and the score total.
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_UpdateLimit, UpdateScoreLimitLabel); //积分商城更新
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateScoreMall, UpdateScoreMall); //积分商城更新
        EventMgr.Instance.RegisterEvent(EEventType.Mall_ShowDetail, ShowMallItemDetail); //显示物体细节
        EventMgr.Instance.RegisterEvent(EEventType.Mall_ShowStyle, ShowStyle);   //显示顶部排序界面
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateStyle, UpdateStype);  //更新显示是否统一
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateSex, UpdateSex);  //更新性别
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateSelect, UpdateSelect);  //更新选中信息
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdatePlayer, UpdateShopPlayer);  //更新商城角色
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateLv1, UpdateLv1);  //更新一级菜单
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateLv2, UpdateLv2);  //更新二级菜单
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateLv3, UpdateLv3);  //更新三级菜单
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateGrid, UpdateGrid);  //更新grid
        EventMgr.Instance.RegisterEvent(EEventType.Mall_ClearGrid, ClearGrid);  //清除grid
        EventMgr.Instance.RegisterEvent(EEventType.Mall_ResetGridPos, ResetGridPos);  //重置grid位置
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdatePageInfo, UpdatePageInfo);  //更新页码信息
        EventMgr.Instance.RegisterEvent(EEventType.Mall_InitGrid, InitGrid);  //初始化grid
        EventMgr.Instance.RegisterEvent(EEventType.Mall_MoveGrid, MoveGrid);  //移动grid
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateUseBtn, UpdateUseBtn);  //更新托购
        EventMgr.Instance.RegisterEvent(EEventType.Mall_FlyShoppingCart, FlyShoppingCart);  //向购物车飞
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateShoppingCartCount, UpdateShoppingCartCount);   //更新购物车

        // The config overrides AVATAR_TIME_OUT only when both the config and its timeSetting
        // exist; otherwise the default stays.
        ClientCfg clientCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg();
        if (null != clientCfg && null != clientCfg.timeSetting)
        {
            AVATAR_TIME_OUT = clientCfg.timeSetting.AvatarDownloadTimeout;  //读取客户端装备下载超时时间
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/Button/SortButton/Label");  //掌管排序
        if (null != objLabel)
        {
            m_SortLable = objLabel.GetComponent<UILabel>();
        }

        // SelectLv3 ignores its argument. It copies the text of SortArea/Grid/Label{SortType} onto
        // the sort button, so the button shows the active sort from the start.
        SelectLv3(0);  //缺省为0

        // The Lv2Pos marker is hidden because only its local position is used, as the target of
        // the expand tween in UpdateLv2.
        m_objSelectLv2Pos = GameObject.Find(m_strUIRoot + "/Main/ShopType/Lv2Pos");  //掌管二级菜单点击位置
        if (null != m_objSelectLv2Pos)
        {
            m_objSelectLv2Pos.SetActive(false);
        }

        m_objSelectLv2Parent = GameObject.Find(m_strUIRoot + "/Main/ShopType");  //掌管二级菜单对象
        m_objLv2Group = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid"); //掌管二级菜单容器
        // The return button appears only while a second-level category is expanded.
        m_ojReturn = GameObject.Find(m_strUIRoot + "/Main/ShopType/RButton");  //掌管二级菜单rButton(扩展后的)

        if (null != m_ojReturn)
        {
            m_ojReturn.SetActive(false);
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons");  //掌管一级菜单Grid
        if (null != objLabel)
        {
            m_Lv1GroupGrid = objLabel.GetComponent<UIGrid>();
        }


        m_Lv1Group[0] = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button0");  // 一级服饰
        m_Lv1Group[1] = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button2");  // 一级道具
        m_Lv1Group[2] = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button1");  // 一级时装
        m_Lv1Group[3] = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button3");  // 一级抽奖
        m_Lv1Group[4] = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button4");  // 一级积分
        m_Lv1Group[5] = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button5");  // 一级饰品

        m_Lv2Group[1] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button0");   //二级时尚
        m_Lv2Group[2] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button1");   //二级功能
        m_Lv2Group[3] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button2");   //二级VIP
        m_Lv2Group[4] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button3");   //二级名片
        m_Lv2Group[5] = GameObject.Find(m_strUIRoot + "/Main/ShopType/Pannel/Grid/Button4");   //二级预约

        // Slots follow the third-level type values rather than the button names; for example,
        // Button1 goes to slot 6 and Button4 to slot 2.
        m_Lv3Group[1] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button0");  //外套
        m_Lv3Group[2] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button4");  //带饰
        m_Lv3Group[3] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button5");  //眼饰
        m_Lv3Group[4] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button6");  //项链
        m_Lv3Group[6] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button1");  //内衣
        m_Lv3Group[7] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button2");  //裤袜
        m_Lv3Group[8] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button3");  //鞋
        m_Lv3Group[9] = GameObject.Find(m_strUIRoot + "/Far/Lv3/Button7");  //手

        // Background sprites use the same index swap as the buttons: Button1's sprite goes to slot
        // 2 and Button2's to slot 1.
        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button0/Background");  //掌管一级按钮组件
        if (null != objLabel)
        {
            m_lv1Sprite[0] = objLabel.GetComponent<UISprite>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button1/Background");  //掌管一级按钮组件
        if (null != objLabel)
        {
            m_lv1Sprite[2] = objLabel.GetComponent<UISprite>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button2/Background");  //掌管一级按钮组件
        if (null != objLabel)
        {
            m_lv1Sprite[1] = objLabel.GetComponent<UISprite>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button3/Background");  //掌管一级按钮组件
        if (null != objLabel)
        {
            m_lv1Sprite[3] = objLabel.GetComponent<UISprite>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button4/Background");  //掌管一级按钮组件
        if (null != objLabel)
        {
            m_lv1Sprite[4] = objLabel.GetComponent<UISprite>();
        }

        objLabel = GameObject.Find(m_strUIRoot + "/Main/ShopType/RightButtons/Button5/Background");  //掌管一级按钮组件
        if (null != objLabel)
        {
            m_lv1Sprite[5] = objLabel.GetComponent<UISprite>();
        }


        // Only filled third-level slots get a highlight sprite. The other entries of m_Lv3Back
        // stay null, and UpdateLv3 skips them.
        for (int i = 0; i < 12; ++i)
        {
            if (null == m_Lv3Group[i])
            {
                continue;
            }

            m_Lv3Back[i] = NGUITools.FindChildComponent<UISprite>(m_Lv3Group[i], "Sprite");
        }

        // When the shop is opened from the lottery or fruit-slots flow, the PROP second-level
        // category is selected before anything is drawn.
        if (LotteryMgr.Instance.BOpenMallUI || FruitSlotsMgr.Instance.BOpenMallUI)
        {
            Mall.Instance.SelectLv2((int)ESecondCategory.PROP);   //打开商城界面，显示抽奖次级菜单
        }

        // The sex toggle is shown only in Shopping mode. Donate mode also hides the bound-diamond
        // balance, and any mode other than Shopping hides the cart counter.
        if (null != m_SexBtn)
        {
            m_SexBtn.SetActive(Mall.Instance.shopUsage == EShopUsage.Shopping);
        }

        if (Mall.Instance.shopUsage == EShopUsage.Donate && null != m_objBindDiamond)
        {
            m_objBindDiamond.SetActive(false);
        }

        if (Mall.Instance.shopUsage != EShopUsage.Shopping && null != m_objShopCartCount)
        {
            m_objShopCartCount.SetActive(false);
        }

        // Donate mode also removes first-level slots 2 and 3. The button column is repositioned
        // afterwards so the hidden buttons leave no gap.
        if (Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            if (null != m_Lv1Group[3])
            {
                m_Lv1Group[3].SetActive(false);
            }

            if (null != m_Lv1Group[2])
            {
                m_Lv1Group[2].SetActive(false);
            }
        }

        if (null != m_Lv1GroupGrid)
        {
            m_Lv1GroupGrid.Reposition();
        }

        // InitData runs only after every handler above is registered, so any mall event raised
        // during it reaches this screen.
        Mall.Instance.InitData();

        UpdateShoppingCartCount();

        PublicUIMgr.Instance.ShowMiniChat = false;   //不显示miniChat
        VisiableLoadAsset(false);                    //不现实loadAsset
        VisiableOneKeyBuy = false;                   //隐藏一键购买

        // Called directly with null to apply the score-mall or normal layout for the Lv1Type that
        // is current when the screen opens.
        UpdateScoreMall(null);

        WallSwitch();
    }

    //摧毁界面
    public override void OnDestroyUI()
    {
        // In Donate mode the present system's send UI is closed together with the shop.
        if (Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            PresentSystem.Instance.CloseBeginSendPresentUI();
        }

        // Dropping the reference lets the next UpdateLv2 expand again. The clone object itself
        // sits under Main/ShopType.
        m_objLv2TpyeClone = null;

        // ClearGrid runs while handlers are still registered. Its HideLastSelectMallItem fires
        // Mall_ShowDetail(false), which therefore still reaches ShowMallItemDetail, and all of
        // this happens before the Mall data is reset.
        ClearGrid();

        Mall.Instance.ResetData();
        Mall.Instance.ClearData();

        m_LastSelectMallItem = null;
        m_bShowStype = false;
        m_bVisableLoadAsset = false;
        m_fVisableLoadAssetTimeOut = 0;

        // Releases the recipient head-icon widget obtained in UpdateShopPlayer.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidget);

        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_UpdateLimit, UpdateScoreLimitLabel); //积分商城更新
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateScoreMall, UpdateScoreMall); //积分商城更新
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_ShowDetail, ShowMallItemDetail);   //显示物体细节
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_ShowStyle, ShowStyle);   //显示顶部排序界面
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateStyle, UpdateStype);  //更新显示是否统一
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateSex, UpdateSex);  //更新性别
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateSelect, UpdateSelect);  //更新选中信息

        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdatePlayer, UpdateShopPlayer);  //更新商城角色
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateLv1, UpdateLv1);  //更新一级菜单
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateLv2, UpdateLv2);  //更新二级菜单
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateLv3, UpdateLv3);  //更新三级菜单
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateGrid, UpdateGrid);  //更新grid
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_ClearGrid, ClearGrid);  //清除grid
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_ResetGridPos, ResetGridPos);  //重置grid位置
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdatePageInfo, UpdatePageInfo);  //更新页码信息

        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_InitGrid, InitGrid);  //初始化grid
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateMoney, UpdateMoney);  //更新余额
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_MoveGrid, MoveGrid);  //移动grid
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateUseBtn, UpdateUseBtn);  //更新托购
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_FlyShoppingCart, FlyShoppingCart);  //向购物车飞
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateShoppingCartCount, UpdateShoppingCartCount);   //更新购物车

        // Once the grid clones are gone, unloading of unused assets is requested through the
        // resource cleanup helper.
        GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();

        DIYLogic.Instance.ClearClientDIYSaveDataLst(); // 清除客户端DIY数据
    }

    //界面切换
    public override void OnFocus(System.Object obj)
    {
        // Each time this screen gains focus, the floating chat widget is hidden if the full chat
        // UI is open and shown otherwise.
        if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    /// <summary>
    /// 设置背景遮罩
    /// </summary>
    public override GUIBase.EBackgroundState showBackgroundState
    {
        get
        {
            // The shop always asks for the background mask.
            return GUIBase.EBackgroundState.Show;
        }
    }
    #endregion

    #region func

    //检测一键购买
    private void CheckOneKeyBuy()
    {
        // If the preview player or the controlled player is missing, the check is skipped and the
        // button keeps its previous state.
        if (null == Mall.Instance.ShopPlayer || null == m_PlayerControl || null == m_PlayerControl.ControlPlayer)
        {
            return;
        }

        // One-key buy shows only when the preview character is the player's own (same CharId) and
        // some avatars are waiting for payment. For example, previewing another character hides it
        // even when the payment list is full.
        if (m_PlayerControl.ControlPlayer.CharId == Mall.Instance.ShopPlayer.CharId && Mall.Instance.PayingAvatarListCount > 0)
        {
            VisiableOneKeyBuy = true;
        }
        else
        {
            VisiableOneKeyBuy = false;
        }
    }
    
    //检测服务器赠送积分
    private void CheckServerScoreLimit()
    {
        // Ticks at most once per real second and only while the countdown is positive. Example:
        // after UpdateScoreLimitLabel sets 60, sixty ticks later the value reaches 0, the
        // exchange-limit request is sent, and ticking stops until UpdateScoreLimitLabel sets 60
        // again.
        if (Time.realtimeSinceStartup - m_fFreshScoreStartTime >= 1f && m_FreshCountDown > 0)
        {
            m_fFreshScoreStartTime = Time.realtimeSinceStartup;
            --m_FreshCountDown;
         
            if (m_FreshCountDown <= 0)
            {
                m_FreshCountDown = 0;

                // 发送请求
                ScoreExchangeMgr.Instance.SendExchangeLimit();                
            }

            // The countdown keeps running on other tabs, but the label is written only while the
            // Score first-level category is selected.
            if (null != m_ServerScoreFreshLabel && Mall.Instance.Lv1Type == (int)EFirstCategory.Score)
            {
                m_ServerScoreFreshLabel.text = m_FreshCountDown.ToString();
            }            
        }
    }
    
    //更新服务器赠送倒计时
    private void UpdateScoreLimitLabel(System.Object obj)
    {
        // The payload is unboxed as an int total score. The label changes only on the Score tab,
        // but the countdown restarts at 60 either way.
        if (null != m_ServerTotalScoreLabel && Mall.Instance.Lv1Type == (int)EFirstCategory.Score)
        {
            m_ServerTotalScoreLabel.text = ((int)obj).ToString();         
        }

        m_FreshCountDown = 60;
    }

    //刷新
    public override void Update()
    {
        // Both checks run every frame. The loading logic below continues only while the loading
        // overlay is shown and a preview player exists.
        CheckServerScoreLimit();        

        CheckOneKeyBuy();

        if (!m_bVisableLoadAsset || null == Mall.Instance.ShopPlayer)
        {
            return;
        }

        // The 0.01 guard skips the check when the timer has been cleared. Example: the overlay is
        // shown at realtime 100.0 with a 7 s timeout; at 107.0 or later it is hidden, the timer is
        // reset and a timeout tip appears.
        if (m_fVisableLoadAssetTimeOut > 0.01f && Time.realtimeSinceStartup - m_fVisableLoadAssetTimeOut >= AVATAR_TIME_OUT)  //下载avatar超时
        {
            VisiableLoadAsset(false);
            m_fVisableLoadAssetTimeOut = 0f;
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DOWNLOAD_ASPECT_TIMEOUT, 5f);
        }
       
        // Progress of 1 or more means the avatar has loaded. The overlay closes and the progress
        // is set back to 0, so the next load is tracked from zero.
        if (Mall.Instance.ShopPlayer.LoadAspectProgress >= 1)
        {
            VisiableLoadAsset(false);
            Mall.Instance.ShopPlayer.LoadAspectProgress = 0;

            //指定衣物变为DIY
            if (Mall.Instance.SelectedMallItem != null && Mall.Instance.SelectedMallItem.ItemType == (int)EMallItemType.Avatar && DIYLogic.Instance.UseDIY() && m_LastSelectMallItem != null)
            {
                // When DIY is in use and the selected item is an avatar, the last selected grid
                // item shows its DIY badge and drops its hot and discount badges.
                m_LastSelectMallItem.VisiableDiy = true;
                m_LastSelectMallItem.VisiableHot = false;
                m_LastSelectMallItem.VisableDiscounts = false;
            }


            // 对角色已经绑定的衣物检查DIY属性并激活角色本体
            for (int i = 0; i < (int)EAvatarParts.eAvartarCount; ++i)
            {
                // Each avatar part currently shown on the preview character with a positive ID is
                // passed to ChangeAwartarDIY. Empty parts (null, or an ID of 0 or below) are
                // skipped.
                AvatarEquip itemCell = Mall.Instance.ShopPlayer.GetShowAvatar((EAvatarParts)i);
                if (null == itemCell || itemCell.nAvatarID <= 0)
                {
                    continue;
                }

                Mall.Instance.ChangeAwartarDIY(itemCell.nAvatarID);
            }
        }
        else
        {
            if (null != m_LoadAssetLabel)
            {
                // While loading, the label shows whole percent, truncated: a progress of 0.456
                // shows "45%".
                m_LoadAssetLabel.text = ((int)(Mall.Instance.ShopPlayer.LoadAspectProgress * 100)).ToString() + "%";
            }
        }
    }
    //更新界面坐标
    public void setShopVisbleByDIY(Vector3 uiPos, Vector3 BtnPos)
    {
        // If the item slot is missing, nothing moves, not even the buttons. The button column
        // moves only when both objects exist.
        if (null == m_VisbleShopUIByUseDIY)
        {
            return;
        }
        m_VisbleShopUIByUseDIY.transform.position = uiPos;
        if (null == m_VisebleShopAllBtnByUseDIY)
        {
            return;
        }
        m_VisebleShopAllBtnByUseDIY.transform.position = BtnPos;
    }
    //滑动选角色按钮容器
    private void ProcessRoto(bool bMale)
    {
        // Exactly one of the male and female rotation holders is active, chosen by bMale.
        if (null != m_MaleRota)
        {
            m_MaleRota.SetActive(bMale);
        }

        if (null != m_FemalRoto)
        {
            m_FemalRoto.SetActive(!bMale);
        }
    }

    //装载资源控制
    public static void AssetDownloadProgress(string szName, float fProgress, bool bBeginDown)
    {
        // Static entry point for download progress. It finds the shop instance and forwards the
        // name and progress only while that UI is shown.
        GUIShopMain ui = GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI;
        if (null == ui || !ui.IsShow())
        {
            return;
        }

        ui.UpdateMallItemLoadedProgress(szName, fProgress);
    }

    //是否显示加载正载入角色Avatar界面
    public void VisiableLoadAsset(bool bVisiable)
    {
        // Showing the overlay stamps the start time for the timeout check in Update. Hiding it
        // clears the percentage text and zeroes the timer, which turns the check off through the
        // 0.01 guard.
        m_bVisableLoadAsset = bVisiable;
        if (null != m_objLoadAssetGroup)
        {
            m_objLoadAssetGroup.SetActive(bVisiable);
        }

        //同时隐藏百分比
        if (!bVisiable)
        {
            if (null != m_LoadAssetLabel)
            {
                m_LoadAssetLabel.text = "";
            }
            m_fVisableLoadAssetTimeOut = 0f;
        }
        else
        {
            m_fVisableLoadAssetTimeOut = Time.realtimeSinceStartup;
        }
    }
    #endregion  

    #region function

    //更新购物车件数
    private void UpdateShoppingCartCount(System.Object obj = null)
    {
        // The default parameter lets this run both as an EventMgr handler and as a plain call.
        if (null == m_ShopCartCountLabel || null == m_objShopCartCount)
        {
            return;
        }

        // Only Shopping mode uses the counter.
        if (Mall.Instance.shopUsage != EShopUsage.Shopping)
        {
            return;
        }

        int nCount = ShoppingCart.Instance.ShoppingCartCount;

        // A count of 0 hides the badge; a count of 3 shows it with "3".
        if (nCount <= 0)
        {
            m_objShopCartCount.SetActive(false);
        }
        else
        {
            m_objShopCartCount.SetActive(true);
        }

        m_ShopCartCountLabel.text = nCount.ToString();
    }
    /// <summary>
    /// 更新余额
    /// </summary>
    private void UpdateMoney(System.Object obj)
    {

    }

    //更新页码
    private void UpdatePageInfo(System.Object obj)
    {
        if (null == m_PageInfoLabel)
        {
            return;
        }

        // The payload is the zero-based page index. With index 0 and ShowTotalPage 4, the label
        // reads "1/4".
        int nCurShowPage = (int)obj + 1;
        m_PageInfoLabel.text = nCurShowPage.ToString() + "/" + Mall.Instance.ShowTotalPage;
    }

    //是否显示玩家信息 
    private void VisiablePlayerInfo(bool bVisiable)
    {
        if (null == m_PlayerInfo)
        {
            return;
        }

        m_PlayerInfo.SetActive(bVisiable);
    }

    //更新商城角色
    private void UpdateShopPlayer(object obj)
    {       
        // Does nothing until both the rotation slider and Mall.Instance.ShopPlayer exist. The
        // player is handed to the slider and moved to the UI2D layer.
        if (null != m_RotaScript && null != Mall.Instance.ShopPlayer)
        {
            m_RotaScript.player = Mall.Instance.ShopPlayer;
            Mall.Instance.ShopPlayer.PlayerLayer = ELayer.UI2D;
            Mall.Instance.ShopPlayer.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");
       
            // The holder takes the position and scale of the UI player anchor for the player's
            // sex, and the player is then parented under it. The resets below put the player at
            // the holder's origin, at unit scale and with no rotation.
            GameObject selfRoleRoot = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(Mall.Instance.ShopPlayer.PlayerSex);
            if (null != selfRoleRoot && null != m_objPlayerParent)
            {
                m_objPlayerParent.transform.position = selfRoleRoot.transform.position;
                m_objPlayerParent.transform.localScale = selfRoleRoot.transform.localScale;
                Mall.Instance.ShopPlayer.transform.parent = m_objPlayerParent.transform;
            }
           
            Mall.Instance.ShopPlayer.PlayerScale = Vector3.one;
            Mall.Instance.ShopPlayer.transform.localPosition = Vector3.zero;
            Mall.Instance.ShopPlayer.transform.rotation = Quaternion.identity;
            Mall.Instance.ShopPlayer.SetColliderActive(false);

            // Shows the male rotation holder for male players and the female one otherwise.
            ProcessRoto(Mall.Instance.ShopPlayer.PlayerSex == CommonHeader.MALE);

            // In Donate mode, the recipient panel shows the player's name, name colours chosen by
            // sex, and head icon. The old head widget is released before a new one is requested.
            if (Mall.Instance.shopUsage == EShopUsage.Donate)
            {
                VisiablePlayerInfo(true);
                if (null != m_PlayerName)
                {
                    m_PlayerName.text = m_RotaScript.player.PlayerName;
                    m_PlayerName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(m_RotaScript.player.PlayerSex);
                    m_PlayerName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(m_RotaScript.player.PlayerSex);
                    UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidget);
                    m_headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidget, m_RotaScript.player.HeadIconId, m_playerHead);
                }
            }
            else
            {
                VisiablePlayerInfo(false);
            }
        }
    }

    //商品详细面板调整
    public void OnShowMallItemDetailFinished(UITweener tween)
    {
        // Tween completion callback. mUserParam carries the bool that was passed to
        // TweenScale.Begin: on show, the scale snaps to 1; on hide, the panel is deactivated once
        // it has shrunk to zero.
        if (null == tween || tween.mUserParam == null || null == m_objItemDetail)
        {
            return;
        }

        bool bShow = (bool)tween.mUserParam;
        if (bShow)
        {
            m_objItemDetail.transform.localScale = Vector3.one;
        }

        m_objItemDetail.SetActive(bShow);
    }

    private void ShowMallItemDetail(System.Object obj)
    {
        if (obj == null || null == m_objItemDetail)
        {
            return;
        }

        // The payload must be a boxed bool; a null payload is ignored.
        bool bShow = (bool)obj;

        // 是否交换
        if (Mall.Instance.IsUpShowDetail)
        {
            // The panel moves to the upper or lower anchor before the show or hide check, so its
            // position updates even when it is already open.
            m_objItemDetail.transform.localPosition = m_DetailUpShowPos;
        }
        else
        {
            m_objItemDetail.transform.localPosition = m_DetailDownShowPos;
        }

        if (bShow)
        {
            // A panel that is already visible is not tweened again, and its contents are not
            // refreshed.
            if (m_objItemDetail.activeSelf)
            {
                return;
            }

            m_objItemDetail.SetActive(true);
            // Scales up over 0.2 s, then fills the panel from Mall.Instance.SelectedMallItem.
            TweenScale.Begin(m_objItemDetail, 0.2f, Vector3.one, OnShowMallItemDetailFinished, true);

            UpdateItemDetail();
        }
        else
        {
            // Hiding shrinks the panel to zero over 0.2 s; OnShowMallItemDetailFinished then
            // deactivates it.
            TweenScale.Begin(m_objItemDetail, 0.2f, Vector3.zero, OnShowMallItemDetailFinished, false);
        }
    }

    //更新商城商品细节数据
    private void UpdateItemDetail()
    {
        if (m_UIMallItemDetail == null)
        {
            return;
        }

        m_UIMallItemDetail.SetDetailInfo(Mall.Instance.SelectedMallItem);

        return;
    }

    //顶部界面掌管与隐藏
    private void UpdateStype(System.Object obj)
    {
        // Flips the stored flag and passes the new value to ShowStyle as a boxed bool.
        m_bShowStype = !m_bShowStype;
        ShowStyle(m_bShowStype);
    }

    
    //三级菜单
    private void SelectLv3(System.Object obj)
    {
        if (null == m_SortLable)
        {
            return;
        }

        // The sort option labels are named Label0, Label1 and so on, and the one matching SortType
        // supplies the text. If no such label exists, the button keeps its current text.
        int nType = Mall.Instance.SortType;
        GameObject objLabel = GameObject.Find(m_strUIRoot + "/Main/Button/SortArea/Grid/Label" + nType.ToString());
        if (null != objLabel)
        {
            UILabel l = objLabel.GetComponent<UILabel>();
            if (null != l)
            {
                m_SortLable.text = l.text;
            }
            
        }
    }

    //切换顶部排序界面显示与不显示
    private void ShowStyle(System.Object obj)
    {
        if (null == m_objSortArea)
        {
            return;
        }

        // The payload is unboxed as a bool. The sort button text is refreshed before the area is
        // shown or hidden.
        m_bShowStype = (bool)obj;

        SelectLv3(null);

        m_objSortArea.SetActive(m_bShowStype);
    }


    //性别菜单
    private void UpdateSex(System.Object obj)
    {
        if (null == m_SexSprite)
        {
            return;
        }

        // MallSex 0 shows the Female sprite; any other value shows Male.
        if (Mall.Instance.MallSex == 0)
        {
            m_SexSprite.spriteName = "Female";
        }
        else
        {
            m_SexSprite.spriteName = "Male";
        }
    }

    //从二级菜单返回
    public void ReturnFormLv2(System.Object obj)
    {
        // Undoes UpdateLv2: destroys the moving clone, shows the second-level grid again, hides
        // the return button and sends the third-level buttons back under Far.
        if (null != m_objLv2TpyeClone)
        {
            DestroyImmediate(m_objLv2TpyeClone);
            m_objLv2TpyeClone = null;
        }

        VisiableLv2(true);
        VisiableReturn(false);

        ResetLv3();
    }

    //回掉函数        
    private void OnFinished(UITweener tween)
    {
        // Runs when the clone's expand tween ends. The clone's background becomes the white
        // sprite, the return button appears, and all third-level buttons are reset before this
        // category's buttons are moved in.
        if (null != m_objLv2TpyeClone)
        {
            UISprite sp = NGUITools.FindChildComponent<UISprite>(m_objLv2TpyeClone, "Background");
            if (null != sp)
            {
                sp.spriteName = "WhiteBack";
                sp.color = Color.white;
            }
        }

        VisiableReturn(true);
        ResetLv3();

        // Each Lv3List entry is a third-level type used as an index into m_Lv3Group. For example,
        // a list of 1 and 6 moves the coat and underwear buttons into Main/Lv3/BodyPart, and the
        // grid is then flagged to lay them out.
        if (Mall.Instance.Lv3List.Count > 0)  //直接显示三级菜单
        {
            if (null != m_objFarLv3 && null != m_objLv3Parent)
            {
                for (int i = 0; i < Mall.Instance.Lv3List.Count; ++i)
                {
                    int nIndex = (int)Mall.Instance.Lv3List[i];

                    if (null == m_Lv3Group[nIndex])
                    {
                        continue;
                    }

                    m_Lv3Group[nIndex].transform.parent = m_objLv3Parent.transform;
                    m_Lv3Group[nIndex].transform.localScale = Vector3.one;
                    m_Lv3Group[nIndex].transform.localPosition = Vector3.zero;
                }
            }

            if (null != m_MallItemCategoryLv3Grid)
            {
                m_MallItemCategoryLv3Grid.repositionNow = true;
            }
        }
    }

    //更新一级菜单
    private void UpdateLv1(System.Object obj)
    {
        if (null == m_lv1Sprite)
        {
            return;
        }

        int nLv1Type = Mall.Instance.Lv1Type;

        // An out-of-range type leaves the buttons unchanged.
        if (nLv1Type < 0 || nLv1Type >= 6)
        {
            return;
        }

        // Every first-level background is dimmed to the same grey, and the one at Lv1Type is then
        // set back to white. For example, Lv1Type 4 highlights slot 4, the score button.
        for (int i = 0; i < 6; ++i)
        {
            if (null == m_lv1Sprite[i])
            {
                continue;
            }

            m_lv1Sprite[i].color = new Color(0.32156862745098f, 0.32156862745098f, 0.32156862745098f, 1);
        }

        if (null != m_lv1Sprite[nLv1Type])
        {
            m_lv1Sprite[nLv1Type].color = Color.white;
        }                
    }


    //积分商城界面特有
    private void UpdateScoreMore(bool bVisiable)
    {
        // A true bVisiable selects the normal shop layout, and false selects the score-mall
        // layout. Whatever bVisiable is, Donate mode never shows the cart button and Shopping mode
        // never shows the donate button.
        if (null != m_objShoppingCartBtn)
        {
            if (Mall.Instance.shopUsage == EShopUsage.Donate)
            {
                m_objShoppingCartBtn.SetActive(false);
            }
            else
            {
                m_objShoppingCartBtn.SetActive(bVisiable);
            }
        }

        if (null != m_objDonateBtn)
        {
            if (Mall.Instance.shopUsage == EShopUsage.Shopping)
            {
                m_objDonateBtn.SetActive(false);
            }
            else
            {
                m_objDonateBtn.SetActive(bVisiable);
            }
        }

        // The instruction, phone-binding and order-query buttons appear only in the score-mall
        // layout.
        if (null != m_objInstructionBtn)
        {
            m_objInstructionBtn.SetActive(!bVisiable);
        }

        if (null != m_objBindMailBtn)
        {
            m_objBindMailBtn.SetActive(!bVisiable);
        }

        if (null != m_objOrderInfoBtn)
        {
            m_objOrderInfoBtn.SetActive(!bVisiable);
        }

        // In the normal Shopping layout the counter is not forced on; UpdateShoppingCartCount
        // shows it only when the cart has items.
        if (null != m_objShopCartCount)
        {
            if (Mall.Instance.shopUsage != EShopUsage.Shopping)
            {
                m_objShopCartCount.SetActive(false);
            }
            else if (bVisiable)
            {
                UpdateShoppingCartCount();
            }
            else
            {
                m_objShopCartCount.SetActive(bVisiable);
            }
        }

        if (null != m_objRechargeBtn)
        {
            m_objRechargeBtn.SetActive(bVisiable);
        }

        if (null != m_objSort)
        {
            m_objSort.SetActive(bVisiable);
        }

        // Bound diamonds, gold and diamonds belong to the normal layout, and the score balance
        // belongs to the score layout. Donate mode hides bound diamonds in both layouts.
        if (null != m_objBindDiamond)
        {
            if (Mall.Instance.shopUsage == EShopUsage.Donate)
            {
                m_objBindDiamond.SetActive(false);
            }
            else
            {
                m_objBindDiamond.SetActive(bVisiable);
            }
        }

        if (null != m_objGold)
        {
            m_objGold.SetActive(bVisiable);
        }

        if (null != m_objDiamond)
        {
            m_objDiamond.SetActive(bVisiable);
        }

        if (null != m_objScore)
        {
            m_objScore.SetActive(!bVisiable);
        }
    }


    //更新二级菜单
    private void UpdateLv2(System.Object obj)
    {
        // Only one category can be expanded at a time. While a clone exists, further requests are
        // ignored until ReturnFormLv2 runs.
        if (null != m_objLv2TpyeClone)
        {
            return;
        }

        if (null == m_objSelectLv2Parent || null == m_objSelectLv2Pos)
        {
            return;
        }

        // Lv2Type selects the button to clone; a value outside 1 to 5, or an empty slot, ends the
        // call here.
        int nLv1Type = Mall.Instance.Lv2Type;
        if (nLv1Type <= 0 || nLv1Type >= 6)
        {
            return;
        }

        GameObject objLv2Sel = m_Lv2Group[nLv1Type];
        if (null == objLv2Sel)
        {
            return;
        }

        if (null != m_objLv2TpyeClone)
        {
            DestroyImmediate(m_objLv2TpyeClone);
            m_objLv2TpyeClone = null;
        }

        // The clone starts at the original button's world position under Main/ShopType and tweens
        // over 0.3 s to the Lv2Pos marker's local position; OnFinished then completes the
        // expansion. The second-level button grid is hidden meanwhile.
        Vector3 vPosSel = m_objSelectLv2Pos.transform.localPosition;
        m_objLv2TpyeClone = Instantiate(objLv2Sel) as GameObject;
        m_objLv2TpyeClone.transform.parent = m_objSelectLv2Parent.transform;
        m_objLv2TpyeClone.transform.localScale = Vector3.one;
        m_objLv2TpyeClone.transform.position = objLv2Sel.transform.position;
        m_objLv2TpyeClone.SetActive(true);

        TweenPosition.Begin(m_objLv2TpyeClone, 0.3f, vPosSel, OnFinished);
        VisiableLv2(false);
    }


    //是否显示一键购买
    private bool VisiableOneKeyBuy
    {
        set
        {
            // Write-only switch; when the button is missing, setting it does nothing.
            if (null == m_objOneKeyBuy)
            {
                return;
            }

            m_objOneKeyBuy.SetActive(value);
        }
    }



    //显示二级菜单
    private void VisiableLv2(bool bVisialbe)
    {
        if (null == m_objLv2Group)
        {
            return;
        }

        m_objLv2Group.SetActive(bVisialbe);
    }

    //显示二级菜单返回按钮
    private void VisiableReturn(bool bVisiable)
    {
        if (null != m_ojReturn)
        {
            m_ojReturn.SetActive(bVisiable);
        }
    }

    //还原三级菜单
    private void ResetLv3()
    {
        // Every third-level button goes back under Far, with unit local scale and zero local
        // position.
        if (null != m_objFarLv3 && null != m_objLv3Parent)
        {
            for (int i = 0; i < m_Lv3Group.Length; ++i)
            {
                if (null == m_Lv3Group[i])
                {
                    continue;
                }

                m_Lv3Group[i].transform.parent = m_objFar.transform;
                m_Lv3Group[i].transform.localScale = Vector3.one;
                m_Lv3Group[i].transform.localPosition = Vector3.zero;
            }

            // The parent of BodyPart (Main/Lv3) is deactivated here. It is reactivated by ShowFar
            // through EventMgr.PushEvent, not within this call.
            m_objLv3Parent.transform.parent.gameObject.SetActive(false);

            EventMgr.Instance.PushEvent(ShowFar);  //隔1帧生成
        }
    }

    //显示远景
    private void ShowFar(System.Object obj)
    {
        if (null == m_objLv3Parent)
        {
            return;
        }

        m_objLv3Parent.transform.parent.gameObject.SetActive(true);
    }

    //更新积分商城界面
    private void UpdateScoreMall(System.Object obj)
    {    
        // On the Score tab, this requests the latest exchange limit, switches to the score layout
        // and hides the second-level menu. Every other first-level category restores the normal
        // layout and the menu.
        switch ((EFirstCategory)Mall.Instance.Lv1Type)
        {
            case EFirstCategory.Score: //一级积分菜单,显示积分相关内容,隐藏普通商城按钮
                {
                    ScoreExchangeMgr.Instance.SendExchangeLimit();
                    UpdateScoreMore(false);
                    VisiableLv2(false);
                }
                break;
            default:
                {
                    UpdateScoreMore(true);
                    VisiableLv2(true);
                }
                break;
        }
    }

    //更新三级菜单(当前选中)
    private void UpdateLv3(System.Object obj)
    {
        // Every highlight is cleared first, so at most one third-level button is tinted. An
        // out-of-range Lv3Type leaves all buttons untinted.
        for (int i = 0; i < 12; ++i)
        {
            if (null == m_Lv3Back[i])
            {
                continue;
            }

            m_Lv3Back[i].color = Color.white;  //取消三级菜单选中效果
        }

        if (Mall.Instance.Lv3Type < 0 || Mall.Instance.Lv3Type >= 12)
        {
            return;
        }

        if (null == m_Lv3Back[Mall.Instance.Lv3Type])
        {
            return;
        }

        m_Lv3Back[Mall.Instance.Lv3Type].color = new Color(0.847058823529412f, 1, 0.30196078431372549f, 1);
    }

    //更新每个mallItem的资源下载进度
    public void UpdateMallItemLoadedProgress(string strName, float fProgress)
    {
        // Forwards the asset name and progress to every page whose items are loaded; pages that
        // are not loaded are skipped.
        if (null == m_lstUISmallPage)
        {
            return;
        }

        foreach (UIMallSmallPage ui in m_lstUISmallPage)
        {
            if (null == ui)
            {
                continue;
            }

            if (!ui.IsLoaded)
            {
                continue;
            }

            ui.UpdateItemDownloadProgress(strName, fProgress);        
        }
    }

    //取得Item
    private UIMallItem GetUIMallItemFromSmallPage(int nID, int nSmallPage)
    {
        if (null == m_lstUISmallPage)
        {
            return null;
        }

        // Searches loaded pages in list order and returns the first item with the given ID. Items
        // on pages that are not loaded are not found, so callers get null.
        foreach (UIMallSmallPage ui in m_lstUISmallPage)
        {
            if (null == ui)
            {
                continue;
            }

            if (!ui.IsLoaded)
            {
                continue;
            }

            UIMallItem mallItem = ui.GetUIMallItem(nID);
            if (null != mallItem)
            {
                return mallItem;
            }
        }

        return null;
    }

    //隐藏上一个点选对象
    private void HideLastSelectMallItem()
    {
        // Hides the previous item's add button and fires Mall_ShowDetail(false) to close the
        // detail panel. m_LastSelectMallItem itself is not cleared here.
        if (null == m_LastSelectMallItem)
        {
            return;
        }

        m_LastSelectMallItem.ShowAddBtn(false);

        EventMgr.Instance.FireEvent(EEventType.Mall_ShowDetail, false);
    }


    //更新选中效果
    private void UpdateSelect(System.Object obj)
    {
        HideLastSelectMallItem();

        if (null == m_lstUISmallPage)
        {
            return;
        }

        if (null == Mall.Instance.SelectedMallItem)
        {
            return;
        }

        // The selected item is looked up by ID among the loaded pages. If it is not loaded,
        // nothing is highlighted and m_LastSelectMallItem keeps the previous item.
        UIMallItem curMallItem = GetUIMallItemFromSmallPage(Mall.Instance.SelectedMallItem.ItemId, Mall.Instance.ShowSmallPage);
        if (null == curMallItem)
        {
            return;
        }

        curMallItem.ShowAddBtn(true);

        curMallItem.SetSelect();

        m_LastSelectMallItem = curMallItem;
    }


    //更新托购情况
    private void UpdateUseBtn(System.Object obj)
    {
        bool bIsPeidai = Mall.Instance.Lv2Type == (int)ESecondCategory.ACCESSORY;
        if (null != m_objDonateBtn)
        {
            // The donate button's visibility depends only on whether the shop is in Donate mode.
            m_objDonateBtn.SetActive(EShopUsage.Donate == Mall.Instance.shopUsage);     
        }
    }

    //移动grid，居中对齐
    private void MoveGrid(System.Object obj)
    {
        if (obj == null)
        {
            return;
        }

        // The payload is a page index; UICenterOnChild centres the grid on that page.
        int nIndex = (int)obj;

        if (null != m_UICenterChild)
        {
            m_UICenterChild.MoveIndex(nIndex);
        }
    }

    //重置位置，用于切换时使用
    private void ResetGridPos(System.Object obj)
    {
        if (null != m_UICenterChild)
        {
            // Jumps to page 0 without animation; InitGrid queues this through Mall_ResetGridPos
            // after rebuilding the pages.
            m_UICenterChild.ImmediateMoveIndex(0);
        }
    }

    //清除grid
    private void ClearGrid(System.Object param = null)
    {
        // Closes the selection and detail panel first, then clears each page with Clear(true) and
        // empties the list. Both InitGrid and OnDestroyUI start here.
        HideLastSelectMallItem();

        if (null == m_lstUISmallPage)
        {
            return;
        }

        foreach (UIMallSmallPage ui in m_lstUISmallPage)
        {
            if (null == ui)
            {
                continue;
            }

            ui.Clear(true);
        }

        m_lstUISmallPage.Clear();
    }

    //初始化grid
    private void InitGrid(System.Object obj)
    {
        ClearGrid();

        if (null == m_objSmallPageCopy || null == m_objUIMallItemParent)
        {
            return;
        }

        // One page object is created per page of data. With 0 pages nothing is created and the
        // page label is blanked.
        int nTotalNum = Mall.Instance.ShowTotalPage;

        if (nTotalNum == 0 && null != m_PageInfoLabel)
        {
            m_PageInfoLabel.text = "";
        }

        for (int i = 0; i < nTotalNum; ++i)
        {
            GameObject objSmallPage = Instantiate(m_objSmallPageCopy) as GameObject;

            if (null != objSmallPage)
            {
                objSmallPage.SetActive(true);
                objSmallPage.transform.parent = m_objUIMallItemParent.transform;
                objSmallPage.transform.localPosition = Vector3.zero;
                objSmallPage.transform.localScale = Vector3.one;
                // Names are zero-padded to four digits, so page 3 becomes SmallPage0003. The
                // page's Loading child is then found by a path built from this name.
                objSmallPage.name = "SmallPage" + i.ToString().PadLeft(4, '0');
            }

            UIMallSmallPage mallSmallPage = new UIMallSmallPage(objSmallPage, GameObject.Find(m_strUIRoot + "/Main/ItemSlot/Pannel/Grid/" + objSmallPage.name + "/Loading"));

            m_lstUISmallPage.Add(mallSmallPage);
        }

        // Pages are created empty; LoadSmallPage fills their items later, when UpdateGrid reaches
        // them.
        if (null != m_UIMallItemGrid)
        {
            m_UIMallItemGrid.Reposition();
        }

        // The position reset is queued through EventMgr.PushEvent instead of calling ResetGridPos
        // directly.
        EventMgr.Instance.PushEvent(EEventType.Mall_ResetGridPos);  //重置位置
    }

    //是否存在该index
    private bool IsExistIndex(int nIndex)
    {
        // Valid indices run from 0 to Count - 1.
        if (null == m_lstUISmallPage)
        {
            return false;
        }

        if (nIndex < 0 || nIndex >= m_lstUISmallPage.Count)
        {
            return false;
        }

        return true;
    }

    //载入一页
    private void LoadSmallPage(int nIndex)
    {
        if (!IsExistIndex(nIndex))
        {
            return;
        }

        // Clear(false) empties the page before it is refilled, so loading the same page twice does
        // not duplicate its items.
        UIMallSmallPage smallPage = m_lstUISmallPage[nIndex];
        if (null != smallPage)
        {
            smallPage.Clear(false);
        }

        MallSmallPageData smallPageData = Mall.Instance.GetSmallPageData(nIndex);

        if (null == smallPageData || null == smallPageData.MallItemList || null == smallPage.SmallPageObj)
        {
            return;
        }

        GameObject objSmallPageParent = smallPage.SmallPageObj;

        // Each item clone is parented to the page's first child, which holds the page's UIGrid.
        for (int j = 0; j < smallPageData.MallItemList.Count; ++j)
        {
            GameObject objMallItem = Instantiate(m_objUIMallItem) as GameObject;

            if (null == objMallItem)
            {
                continue;
            }

            objMallItem.SetActive(true);
            objMallItem.transform.parent = objSmallPageParent.transform.GetChild(0);
            objMallItem.transform.localScale = Vector3.one;
            objMallItem.transform.localPosition = Vector3.zero;
            objMallItem.name = "MallItem" + j.ToString().PadLeft(4, '0');

            UIMallItem mallItem = new UIMallItem();
            // The item's path is built from the page and item names. The last argument is true
            // from the fourth item on (j = 3 and up).
            mallItem.Init(objMallItem, smallPageData.MallItemList[j], m_strUIRoot + "/Main/ItemSlot/Pannel/Grid/" + objSmallPageParent.name + "/Grid/" + objMallItem.name, j >= 3);
            smallPage.MallItemList.Add(mallItem);
        }

        // Marking the page as loaded makes UpdateGrid skip it and lets the lookup methods include
        // it.
        smallPage.IsLoaded = true;

        UIGrid mallItemGrid = objSmallPageParent.transform.GetChild(0).gameObject.GetComponent<UIGrid>();
        if (null != mallItemGrid)
        {
            mallItemGrid.repositionNow = true;
        }
    }
    //更新mall商城grid
    private void UpdateGrid(System.Object obj)
    {
        if (obj == null || null == m_lstUISmallPage)
        {
            return;
        }

        // Keeps a five-page window around the visible page: pages within two of nCurShowIndex are
        // loaded if needed, and all others are cleared. For example, index 3 loads pages 1 to 5
        // and clears page 0 and every page from 6 on.
        int nCurShowIndex = (int)obj;

        for (int i = 0; i < m_lstUISmallPage.Count; ++i)
        {
            if (null == m_lstUISmallPage[i])
            {
                continue;
            }

            if (i < nCurShowIndex - 2 || i > nCurShowIndex + 2)
            {
                m_lstUISmallPage[i].Clear(false);  //令grid失效,节省内存
            }
            else if (!m_lstUISmallPage[i].IsLoaded)
            {
                LoadSmallPage(i);
            }
        }
    }

    //放入购物车动画
    private void FlyShoppingCart(System.Object obj)
    {
        if (Mall.Instance.SelectedMallItem == null || null == m_objShoppingCartBtn)
        {
            return;
        }

        // The selected item must be on a loaded page. Its icon and background are copied and
        // reparented next to the cart button, keeping their world position and local scale.
        UIMallItem ui = GetUIMallItemFromSmallPage(Mall.Instance.SelectedMallItem.ItemId, Mall.Instance.ShowSmallPage);
        if (null == ui || null == ui.IconObj)
        {
            return;
        }

        GameObject objIcon = Instantiate(ui.IconObj) as GameObject;
        GameObject objBackGround = Instantiate(ui.BackGround) as GameObject;

        if (null == objIcon || null == objBackGround)
        {
            return;
        }

        objBackGround.transform.parent = m_objShoppingCartBtn.transform.parent;
        objBackGround.transform.position = ui.BackGround.transform.position;
        objBackGround.transform.localScale = ui.BackGround.transform.localScale;

        objIcon.transform.parent = m_objShoppingCartBtn.transform.parent;
        objIcon.transform.position = ui.IconObj.transform.position;
        objIcon.transform.localScale = ui.IconObj.transform.localScale;

        // The duration grows with local distance at 0.8 s per 1024 units, so a distance of 512
        // units takes 0.4 s.
        float fDis = CommonHeader.Dis(objIcon.transform.localPosition, m_objShoppingCartBtn.transform.localPosition);
        float fTime = fDis * 0.8f / 1024f;

        // Both copies move to the button while shrinking to zero, and each is destroyed when the
        // tween time runs out.
        TweenPosition.Begin(objIcon, fTime, m_objShoppingCartBtn.transform.localPosition);  //强制移动
        TweenScale.Begin(objIcon, fTime, Vector3.zero);

        GameObject.Destroy(objIcon, fTime);

        TweenPosition.Begin(objBackGround, fTime, m_objShoppingCartBtn.transform.localPosition);  //强制移动
        TweenScale.Begin(objBackGround, fTime, Vector3.zero);

        GameObject.Destroy(objBackGround, fTime);
    }

    //积分墙按钮开关
    private void WallSwitch()
    {
        if (null == m_objIntegralWallBtn)
        {
            return;
        }

        // The points-wall button is shown only on the App Store iOS build, and only when the
        // server's PointWall switch is on.
        if (!CommonDefines.IsAppStoreIOSVersion())
        {
            m_objIntegralWallBtn.SetActive(false);
            return;
        }

        if (ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.PointWall))
        {
            m_objIntegralWallBtn.SetActive(true);
        }
        else
        {
            m_objIntegralWallBtn.SetActive(false);
        }
    }

    #endregion

}
