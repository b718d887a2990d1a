/*
 * Builds the award bag panel from the current state of the AwardBagMgr singleton. On init it finds
 * the title, content label, receive button and a hidden row template. UpdateAwardInfo then clears
 * the old rows and clones the template once for each non-null award, and an AwardItemInfo wraps
 * each clone. Each wrapper finds its widgets by path, picks a sprite or requests an icon depending
 * on the award type, and adds a validity line under the name. Item and avatar textures are hidden
 * right after the icon request and shown again by the per-frame Update. Closing the panel releases
 * the loaded icons and sets the manager's ReceiveBtn flag back to true.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIAwardBag : GUIBase
{
    /// <summary>
    /// Binds one award entry to the widgets of its cloned row and tracks the icon load the row
    /// started, so the load can be released later.
    /// </summary>
    public class AwardItemInfo
    {
        private UITexture m_Tex;

        private UILabel m_NameLabel;

        private UISprite m_Sprite;

        // 保存当前的奖励信息
        private AwardBagMgr.AwardInfo m_Info;

        #region 生命周期函数
        public AwardItemInfo(AwardBagMgr.AwardInfo info)
        {
            m_Info = info;
        }


        // 初始化当前的信息
        public void Init(string strRoot)
        {
            // Without award data no widgets are looked up, so m_Tex stays null and both Update and
            // Destory do nothing for this entry.
            if(null == m_Info)
            {
                return;
            }
            GameObject tempObject = null;

            // strRoot must be the full scene path of an active row, because GameObject.Find only
            // matches active objects; the caller activates and parents the clone before calling
            // Init.
            tempObject = GameObject.Find(strRoot + "/Tex");

            if (null != tempObject)
            {
                m_Tex = tempObject.GetComponent<UITexture>();
            }

            tempObject = GameObject.Find(strRoot + "/AwardLabel");

            if (null != tempObject)
            {
                m_NameLabel = tempObject.GetComponent<UILabel>();
            }

            tempObject = GameObject.Find(strRoot + "/CardSprite");

            if (null != tempObject)
            {
                m_Sprite = tempObject.GetComponent<UISprite>();
            }

            // Stays empty for Card, Diamond and any other type, so only Item and Avatar rows can
            // get a second line.
            string szTimeStr = string.Empty;

            // 更改材质等
            if (m_Info.m_eAwardType == AwardBagMgr.EAwardType.Card)
            {
                // 需要修改为抽奖券的项目
                if(null != m_Sprite)
                {
                    m_Sprite.gameObject.SetActive(true);
                    m_Sprite.spriteName = "Ticket";
                }
            }
            else if(m_Info.m_eAwardType == AwardBagMgr.EAwardType.Diamond)
            {
                if (null != m_Sprite)
                {
                    m_Sprite.gameObject.SetActive(true);
                    m_Sprite.spriteName = "GoldCoin";
                }
            }
            else if (m_Info.m_eAwardType == AwardBagMgr.EAwardType.Item)
            {
                if (null != m_Tex)
                {
                    ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseItem, m_Info.m_nId, m_Tex);
                    // The texture is hidden as soon as the icon is requested; the outer panel's
                    // Update shows it again on the next frame.
                    m_Tex.gameObject.SetActive(false);
                }
                if(null != m_Sprite)
                {
                    m_Sprite.gameObject.SetActive(false);
                }

                szTimeStr = GetValidTimeString(m_Info.m_validTimeType);
            }
            else if (m_Info.m_eAwardType == AwardBagMgr.EAwardType.Avatar)
            {
                if (null != m_Tex)
                {
                    ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseAvatar, m_Info.m_nId, m_Tex);
                    m_Tex.gameObject.SetActive(false);
                }

                if (null != m_Sprite)
                {
                    m_Sprite.gameObject.SetActive(false);
                }

                szTimeStr = GetValidTimeString(m_Info.m_validTimeType);
            }

            // For example, an Item with validType 1 gets its name, a newline, then the
            // ITEM_VALID_TIME_1 text; with validType 5 the string stays empty and no newline is
            // added.
            if (szTimeStr.Length > 0)
            {
                szTimeStr = "\n" + szTimeStr;
            }

            if(null != m_NameLabel)
            {
                m_NameLabel.text = m_Info.m_strInfo + szTimeStr;
            }
        }

        // 获取有效期文字
        public static string GetValidTimeString(byte validType)
        {
            // Only 0, 1 and 2 map to a message; any other value returns an empty string without
            // calling the data loader.
            MESSAGE_ID message_ID = MESSAGE_ID.NONE;
            if (validType == 0)
            {
                message_ID = MESSAGE_ID.ITEM_VALID_TIME_0;
                
            }
            else if (validType == 1)
            {
                message_ID = MESSAGE_ID.ITEM_VALID_TIME_1;
            }
            else if (validType == 2)
            {
                message_ID = MESSAGE_ID.ITEM_VALID_TIME_2;
            }
            else
            {
                return string.Empty;
            }
            return GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(message_ID);
        }

        // 释放图标资源
        public void Destory()
        {
            // Releases icons only for Item and Avatar, the two types whose Init requested one,
            // keyed by the same type and id that were used to load them.
            if(null != m_Info)
            {
                if(m_Info.m_eAwardType == AwardBagMgr.EAwardType.Item)
                {
                    ItemIconLoader.Instance.Delete(EBagItemType.EBagItemType_BaseItem, m_Info.m_nId);
                }
                else if(m_Info.m_eAwardType == AwardBagMgr.EAwardType.Avatar)
                {
                    ItemIconLoader.Instance.Delete(EBagItemType.EBagItemType_BaseAvatar, m_Info.m_nId);
                }
            }
        }

        
        public void Update()
        {
            // Runs every frame but only acts once; after the texture is active again the condition
            // is false.
            if (null != m_Tex && null != m_Tex.gameObject &&  !m_Tex.gameObject.activeSelf)
            {
                m_Tex.gameObject.SetActive(true);
            }
        }
        #endregion
    }

    #region 界面中的按钮
    // 活动中的标题
    private UILabel m_TitleLabel;

    // 活动中的插图
    private UISprite m_TitileSprite;

    // 领取按钮中的文字
    private UISprite m_BtnSprite;

    // 领取按钮
    private GameObject m_ReceiveBtn;
    #endregion

    // 奖励列表的父节点
    private GameObject m_objParent;

    // 奖励项模板
    private GameObject m_GridItem;

    // 默认图标
    public static UITexture m_DefaultTex;

    /// <summary>
    /// UIGrid on the rows' parent; it lays out the clones, which are all placed at the origin.
    /// </summary>
    private UIGrid m_Grid;

    // 当前显示的奖励项
    private List<AwardItemInfo> m_lstInfo = new List<AwardItemInfo>();


    #region 生命周期函数
    // 构造函数
    public GUIAwardBag()
    {

    }

    // 初始化UI
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_UIObject.transform.localPosition = new Vector3(0, 0, -14000);

        m_objParent = NGUITools.FindChild(m_UIObject, "ItemPanel/Grid");

        // The template stays in the hierarchy but inactive, so it is not shown and is not matched
        // by path lookups; each clone is activated on its own.
        m_GridItem = NGUITools.FindChild(m_UIObject, "Object");

        if(null != m_GridItem)
        {
            m_GridItem.SetActive(false);
        }

        GameObject defaultTex = null;

        // m_DefaultTex is static, so every panel initialized later overwrites it for all readers.
        defaultTex = GameObject.Find(m_strUIRoot + "/Default");

        if (null != defaultTex)
        {
            m_DefaultTex = defaultTex.GetComponent<UITexture>();
        }

        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }

        InitTitle();

        UpdateAwardInfo();
    }

    // 销毁UI
    public override void OnDestroyUI()
    {
        ClearItemInfo();

        // Setting the flag back to true means the next panel shows the receive button unless the
        // manager clears the flag again before that.
        AwardBagMgr.Instance.ReceiveBtn = true;
    }
		
    public override void OnFocus(object obj)
    {
        // The chat widget is hidden while the chat UI is open and shown otherwise, each time this
        // panel gains focus.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    // 更新UI
    public override void Update()
    {
        if(null == m_lstInfo)
        {
            return;
        }

        for (int i = 0; i < m_lstInfo.Count; i++)
        {
            if(null != m_lstInfo[i])
            {
                m_lstInfo[i].Update();
            }
        }
    }
    #endregion


    #region 初始化方法
    // 初始化标题
    private void InitTitle()
    {
        GameObject tempObject = null;

        tempObject = GameObject.Find(m_strUIRoot + "/Title/SignAward");

        if (null != tempObject)
        {
            m_TitileSprite = tempObject.GetComponent<UISprite>();
        }


        tempObject = GameObject.Find(m_strUIRoot + "/ContentLabel");

        if (null != tempObject)
        {
            m_TitleLabel = tempObject.GetComponent<UILabel>();
        }

        tempObject = GameObject.Find(m_strUIRoot + "/ReceiveButton/Receive");

        if (null != tempObject)
        {
            m_BtnSprite = tempObject.GetComponent<UISprite>();
        }

        m_ReceiveBtn = GameObject.Find(m_strUIRoot + "/ReceiveButton");
    }
    #endregion


    #region 析构方法
    public void ClearItemInfo()
    {
        if(null == m_lstInfo)
        {
            return;
        }

        for (int i = 0; i < m_lstInfo.Count; i++)
        {
            if(null != m_lstInfo[i])
            {
                m_lstInfo[i].Destory();
            }
        }

        // Each entry is destroyed before the list is emptied, so every icon load is released once
        // and is not left behind by the Clear.
        m_lstInfo.Clear();
    }
    #endregion


    #region 界面中的设置方法
    // 设置标题和内容
    private void SetTitleInfo(string strTitileSpriteName, string strContentString)
    {
        if(null != m_TitileSprite && null != strContentString)
        {
            m_TitileSprite.spriteName = strTitileSpriteName;

            // Resizes the sprite to the inner size of the sprite just assigned, so the size must
            // be read after spriteName is set.
            m_TitileSprite.transform.localScale = new Vector3(m_TitileSprite.sprite.inner.width, m_TitileSprite.sprite.inner.height, 1);
        }

        if(null != m_TitleLabel)
        {
            m_TitleLabel.text = strContentString;
        }
    }

    // 设置领取按钮中的文字
    private void SetReceiveFont(string szSpriteName)
    {
        if(null == m_BtnSprite)
        {
            return;
        }
        m_BtnSprite.spriteName = szSpriteName;

        // Same order as the title: assign the sprite name first, then read its inner size for the
        // scale.
        m_BtnSprite.transform.localScale = new Vector3(m_BtnSprite.sprite.inner.width, m_BtnSprite.sprite.inner.height, 1);
    }
    #endregion


    #region 界面中的操作函数
    // 更新当前的图片信息
    public void UpdateAwardInfo()
    {
        // Clearing first lets this method run again without keeping entries or icon loads from
        // older manager data.
        ClearItemInfo();

        SetTitleInfo(AwardBagMgr.Instance.TitleSprite, AwardBagMgr.Instance.InfoString);

        SetReceiveFont(AwardBagMgr.Instance.ReceiveBtnFont);

        // The title and button text are still updated when the template or grid parent is missing;
        // only the rows are skipped.
        if (null == m_GridItem || null == m_objParent)
        {
            return;
        }

        for (int i = 0; i < AwardBagMgr.Instance.LstAwardInfo.Count; i++ )
        {
            if(null == AwardBagMgr.Instance.LstAwardInfo[i])
            {
                continue;
            }

            GameObject gridItem = Object.Instantiate(m_GridItem) as GameObject;

            if(null == gridItem)
            {
                continue;
            }

            gridItem.SetActive(true);

            // The clone must sit under Grid before Init runs, because szInfoRoot resolves it
            // through that path.
            gridItem.transform.parent = m_objParent.transform;

            gridItem.transform.localScale = Vector3.one;

            gridItem.transform.localPosition = Vector3.zero;

            // Naming by index keeps each path unique; the award at index 2 resolves as
            // ".../ItemPanel/Grid/2", and skipped null entries leave gaps in the names.
            gridItem.name = i.ToString();

            string szInfoRoot = m_strUIRoot + "/ItemPanel/Grid/" + gridItem.name;

            AwardItemInfo itemInfo = new AwardItemInfo(AwardBagMgr.Instance.LstAwardInfo[i]);

            itemInfo.Init(szInfoRoot);

            m_lstInfo.Add(itemInfo);
        }

        // When ReceiveBtn is false the button is hidden, and this class never sets it active
        // again.
        if(!AwardBagMgr.Instance.ReceiveBtn && null != m_ReceiveBtn)
        {
            // 如果是奖励盒子，将领取按钮关闭
            m_ReceiveBtn.SetActive(false);
        }

        if(null != m_Grid)
        {
            // Asks the grid to arrange the new rows, since each was placed at the origin.
            m_Grid.repositionNow = true;
        }
    }
    #endregion
}
