/*
 * Runs a quantity dialog for using a stack of the item selected in the wardrobe. On init it
 * registers the OK, add and decrease events, caches the widgets, and fills the count and name from
 * the selected bag item. The count is kept only as the number label's text and is parsed back on
 * each read. Update clamps typed values to the stack size, Add and Dec step within the range from
 * 1 to that size, and OK sends the count to Bag.UseItem and closes the dialog. Teardown frees the
 * loaded icon and unregisters the same three handlers.
 */
using GUIDefines;

public class GUIInputNumberUI : GUIBase
{
    private UITexture m_Tex = null;
    private UILabel m_NameLabel = null;
    private UILabel m_NumberLabel = null;
    int m_nMaxCount = 0;
    private UIInput m_Input = null;

    private UISprite m_spTitleUI = null;
    private UISprite m_spOkBtnUI = null;

    enum OpenType
    {
        NORMOAL = 0,
        WARDROBLEGIFT = 1,
    }

    public static void OpenUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.InputNumber, GUIBase.EUIShowType.Child);
    }

    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        //初始化靜態界面
        EventMgr.Instance.RegisterEvent(EEventType.InputNumnerOK, OK);
        // Each registration here has a matching UnRegisterEvent with the same handler in
        // OnDestroyUI.
        EventMgr.Instance.RegisterEvent(EEventType.InputNumberAdd, Add);
        EventMgr.Instance.RegisterEvent(EEventType.InputNumberDec, Dec);

        UnityEngine.GameObject goNumber = null;
        goNumber = UnityEngine.GameObject.Find(m_strUIRoot + "/Main/InfoArea/Number/Number/Input/Label");
        if (null != goNumber)
        {
            m_NumberLabel = goNumber.GetComponent<UILabel>();
        }
        goNumber = UnityEngine.GameObject.Find(m_strUIRoot + "/Main/InfoArea/Number/Number/Input");
        if (null != goNumber)
        {
            m_Input = goNumber.GetComponent<UIInput>();
        }
        goNumber = UnityEngine.GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/ClotheButton/NewName");
        if (null != goNumber)
        {
            m_NameLabel = goNumber.GetComponent<UILabel>();
        }
        goNumber = UnityEngine.GameObject.Find(m_strUIRoot + "/Main/InfoArea/ClotheInfo/ClotheButton/Tex");
        if (null != goNumber)
        {
            m_Tex = goNumber.GetComponent<UITexture>();
        }
        m_spTitleUI = NGUITools.FindChildComponent<UISprite>(m_UIObject, m_strUIRoot + "/Main/Back/Label");
        m_spOkBtnUI = NGUITools.FindChildComponent<UISprite>(m_UIObject, m_strUIRoot + "/Main/InfoArea/BuyButton/Background");

        // Clears the name before UpdateInfo, so a missing or non-props selection leaves it blank
        // instead of showing the prefab's text.
        NameLabel = "";

        UpdateInfo();
    }

    public override void OnDestroyUI()
    {
        ResetUseItemInfo();
        EventMgr.Instance.UnRegisterEvent(EEventType.InputNumnerOK, OK);
        EventMgr.Instance.UnRegisterEvent(EEventType.InputNumberAdd, Add);
        EventMgr.Instance.UnRegisterEvent(EEventType.InputNumberDec, Dec);
    }
    public override void OnFocus(object obj)
    {

    }
    public override void Update()
    {
        // Catches counts typed past the stack size. With a stack of 5, typing 8 rewrites both the
        // label and the input text to 5 and shows the over-count tip. If UpdateInfo returned
        // early, the cap stays 0, so any positive entry is forced back to 0.
        if (InputCount > m_nMaxCount)
        {
            InputCount = m_nMaxCount;
            if (null != m_Input)
            {
                m_Input.text = m_nMaxCount.ToString();
            }

            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.USE_ITEM_COUNT_MORE, 1f);
        } 
    }

    void UpdateInfo()
    {
        if (Wardrobe.Instance.SelectItem == null || Wardrobe.Instance.SelectItem.BagItem == null)
        {
            return;
        }
        PropsItem pItem = Wardrobe.Instance.SelectItem.BagItem as PropsItem;
        if (pItem == null)
        {
            return;
        }

        // The stack size is both the cap and the starting value, so the dialog opens at the full
        // count.
        m_nMaxCount = pItem.Count;
        InputCount = m_nMaxCount;
        if (pItem.ItemBase != null)
        {
            NameLabel = pItem.ItemBase.SzName;
        }

        ItemIconLoader.Instance.LoadIcon(pItem.ItemTableID, m_Tex);
    }

    void ResetUseItemInfo()
    {
        if (Wardrobe.Instance.SelectItem == null || Wardrobe.Instance.SelectItem.BagItem == null)
        {
            return;
        }
        PropsItem pItem = Wardrobe.Instance.SelectItem.BagItem as PropsItem;
        if (pItem == null)
        {
            return;
        }
        // Frees the icon that UpdateInfo loaded by table ID, using the same selection checks to
        // decide whether there is one.
        ItemIconLoader.Instance.Delete(pItem.ItemTableID);
    }

    string NameLabel
    {
        set
        {
            if (null == m_NameLabel)
            {
                return;
            }
            m_NameLabel.text = value;
        }
    }

    int InputCount
    {
        get
        {
            if (null == m_NumberLabel)
            {
                return 0;
            }
            int nValue = 0;
            // Empty or non-numeric text leaves nValue at 0, which OK treats as nothing to use.
            int.TryParse(m_NumberLabel.text, out nValue);
            return nValue;
        }
        set
        {
            if (null != m_NumberLabel)
            {
                m_NumberLabel.text = value.ToString();
            }
        }
    }

    void OK(object obj)
    {
        int nCount = InputCount;
        // A count below 1 uses nothing and leaves the dialog open.
        if (nCount < 1)
        {
            return;
        }
        Bag.Instance.UseItem(Wardrobe.Instance.SelectItem.BagItem.ID, nCount);

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.InputNumber);
    }

    void Add(object obj)
    {
        int nCount = InputCount;
        nCount++;
        // Clamps at the cap: with a stack of 5, Add at 4 gives 5, and further Adds stay at 5.
        if (nCount >= m_nMaxCount)
        {
            nCount = m_nMaxCount;
        }
        InputCount = nCount;
    }

    void Dec(object obj)
    {
        int nCount = InputCount;
        nCount--;
        // Dec never goes below 1, even when the label was empty or 0.
        if (nCount < 1)
        {
            nCount = 1;
        }
        InputCount = nCount;
    }
}
