/*
 * Queues level-up notices, each a kind plus a parameter, for the level-up window. AddItem appends
 * a notice, then either opens the window or, if it is already showing, fires NextLevUp.
 * GetCurrItem removes and returns the oldest notice. Next fires NextLevUp while notices remain and
 * destroys the window once the queue is empty.
 */
using System.Collections.Generic;

/// <summary>
/// 需要界面显示的升级提示（等级、VIP等级、人气等级）：依次在 GUILevUp 中显示，界面关闭时清空
/// </summary>
public class LevUpWithUIMgr
{
    public class LevItem
    {
        public LevItem(ELevKind eType, object param)
        {
            Type = eType;
            Param = param;
        }

        public ELevKind Type;
        /// <summary>
        /// Param is stored as object, so whoever reads the item must cast it back.
        /// </summary>
        public object Param;
    }

    private static readonly LevUpWithUIMgr s_Instance = new LevUpWithUIMgr();
    public static LevUpWithUIMgr Instance
    {
        get { return s_Instance; }
    }

    private List<LevItem> m_lstItem = new List<LevItem>();

    public void AddItem(ELevKind eType, object param)
    {
        m_lstItem.Add(new LevItem(eType, param));

        DynamicUI dynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        // If the window exists but is inactive, it is created again rather than signalled.
        if (null != dynamicUI.LevUpUI && dynamicUI.LevUpUI.IsActive())
        {
            EventMgr.Instance.FireEvent(EEventType.NextLevUp, null);
        }
        else
        {
            dynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.LEV_UP, GUIBase.EUIShowType.PopChild);
        }
    }

    // 取出下一条要显示的升级提示
    public LevItem GetCurrItem()
    {
        // An empty queue returns null, and callers must handle that.
        if (m_lstItem.Count <= 0)
        {
            return null;
        }
        LevItem item = m_lstItem[0];
        // Taking index 0 gives first-in, first-out order: a level notice added before a VIP notice
        // is shown first.
        m_lstItem.RemoveAt(0);
        return item;
    }

    // 点击界面：显示下一条升级提示，没有时关闭界面
    public void Next()
    {
        // Next only checks the count and does not remove anything. Items are taken out by
        // GetCurrItem.
        if (m_lstItem.Count > 0)
        {
            EventMgr.Instance.FireEvent(EEventType.NextLevUp, null);
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LEV_UP);
        }
    }

    public void Clear()
    {
        m_lstItem.Clear();
    }
}
