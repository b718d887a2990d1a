/*
 * Fills the activity-key exchange screen: a left grid of buttons cloned from a hidden template,
 * one per ActiveKeyData, and a right area showing one activity's text, used/max count, prize item
 * and currency cost. OnInitMainUI finds the widgets, hides the right area and the template, then
 * calls ActivityKeyMgr to send its request and to report that loading is done. The public methods
 * take the data to show. Prize icon ids are kept in m_ItemListToClear so OnDestroyUI can delete
 * them through ItemIconLoader. The exchange count lives in ActivityKeyMgr.ExchangeCount and is
 * mirrored in m_CountLabel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZenmeTec;

public class GUIActivityKey : GUIBase
{
    UILabel m_CountLabel;
    UILabel m_ContentLabel;
    UILabel m_NumberLabel;
    GameObject m_CostObj;
    GameObject m_KeyObj;
    GameObject m_DetailBtn;
    GameObject m_RightArea;
    UIGrid m_DetailGrid;
    /// <summary>
    /// HighLightBtn gives this sprite to every button except the selected one.
    /// </summary>
    public static string m_strNotAwardSpriteName = "NormalBack";
    /// <summary>
    /// HighLightBtn gives this sprite to the selected button.
    /// </summary>
    public static string m_strCanAwardSpriteName = "PressedBack";
    /// <summary>
    /// Keys are item ids and values the key object. Assigning by key stores an id loaded twice only
    /// once.
    /// </summary>
    Hashtable m_ItemListToClear = new Hashtable();

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // The right area stays hidden until RefreshActiveKeyData receives non-null data.
        m_RightArea = NGUITools.FindChild(GetUIObject(), "Main/RightArea");
        if (m_RightArea != null)
            m_RightArea.SetActive(false);
        GameObject CountLabel = NGUITools.FindChild(GetUIObject(), "Main/RightArea/CountLabel");
        if(CountLabel != null)
        {
            m_CountLabel = CountLabel.GetComponent<UILabel>();
            RefreshExchangeCount();
        }
        // CountLabel is reused as a temporary for each of the following lookups.
        CountLabel = NGUITools.FindChild(GetUIObject(), "Main/RightArea/Instruction/InstructionLabel");
        if (CountLabel != null)
        {
            m_ContentLabel = CountLabel.GetComponent<UILabel>();
        }
        CountLabel = NGUITools.FindChild(GetUIObject(), "Main/RightArea/LeaveTimes/Times");
        if (CountLabel != null)
        {
            m_NumberLabel = CountLabel.GetComponent<UILabel>();
        }
        m_CostObj = NGUITools.FindChild(GetUIObject(), "Main/RightArea/Middle/Cost");

        CountLabel = NGUITools.FindChild(GetUIObject(), "Main/DetailPanel/Grid");
        if (CountLabel != null)
        {
            m_DetailGrid = CountLabel.GetComponent<UIGrid>();
        }
        m_KeyObj = NGUITools.FindChild(GetUIObject(), "Main/RightArea/Middle/Key");
        m_DetailBtn = NGUITools.FindChild(GetUIObject(), "Main/DetailPanel/DetailButton");
        // The detail button is a template: it stays hidden and RefreshLeftBtns clones it once per
        // activity.
        if (m_DetailBtn != null)
            m_DetailBtn.SetActive(false);
        // The manager calls come last, after every widget field has been looked up.
        ActivityKeyMgr.Instance.Send_GetKeyActiveMsg();
        ActivityKeyMgr.Instance.UiLoadFinish();
    }

    public override void OnDestroyUI()
    {
        ClearIcon();
    }

    public override void OnFocus(object obj)
    {
    }

    #region logic
    private void ClearIcon()
    {
        foreach (int cur in m_ItemListToClear.Keys)
        {
            // The bag type is derived from the id so the delete goes to the same icon category
            // used when loading.
            EBagItemType end = Item.GetBagType(cur);
            ItemIconLoader.Instance.Delete(end, cur);
        }
    }
    public void RefreshExchangeCount()
    {
        if(m_CountLabel != null)
            m_CountLabel.text = ActivityKeyMgr.Instance.ExchangeCount.ToString();
    }
    public void RefreshActiveKeyData(ActiveKeyData data)
    {
        // Null data hides the whole right area.
        if (data == null)
        {
            if (m_RightArea != null)
                m_RightArea.SetActive(false);
            return;
        }
        if (m_RightArea != null)
            m_RightArea.SetActive(true);
        if (m_ContentLabel != null)
            m_ContentLabel.text = data.Content;
        if (m_NumberLabel != null)
            m_NumberLabel.text = (data.NumberMax - data.NumberRemain) + "/" + data.NumberMax;
        if (data.ItemPrize != null && m_KeyObj != null)
        {
            ItemPrize item = data.ItemPrize;
            string name = string.Empty;
            int count = item.Count;
            string icon = string.Empty;
            EBagItemType ebType = Item.GetBagType(item.ItemId);
            // A name is filled only for BaseItem and BaseAvatar types; any other type shows an
            // empty name.
            if (ebType == EBagItemType.EBagItemType_BaseItem)
            {
                BaseItem baseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(item.ItemId);
                if (baseItem != null)
                {
                    name = baseItem.SzName;
                    icon = baseItem.SzIcon;
                }
            }
            else if (ebType == EBagItemType.EBagItemType_BaseAvatar)
            {
                BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(item.ItemId);
                if (baseAvatar != null)
                {
                    name = baseAvatar.szName;
                    icon = baseAvatar.szIcon;
                }
            }
            GameObject obj = NGUITools.FindChild(m_KeyObj, "NewName");
            if (null != obj)
            {
                UILabel uiLabel = obj.GetComponent<UILabel>();
                uiLabel.text = name;
            }
            obj = NGUITools.FindChild(m_KeyObj, "CountLabel");
            if (null != obj)
            {
                UILabel uiLabel = obj.GetComponent<UILabel>();
                uiLabel.text = "X " + item.Count.ToString();
            }
            obj = NGUITools.FindChild(m_KeyObj, "ItemImage");
            if (null != obj)
            {
                UITexture uiTexture = obj.GetComponent<UITexture>();
                ItemIconLoader.Instance.LoadIcon(ebType, item.ItemId, uiTexture, null, null);
                // Records the id so ClearIcon deletes this icon when the UI is destroyed.
                m_ItemListToClear[item.ItemId] = m_KeyObj;
            }
        }
        if (data.MoneyCost != null && m_CostObj != null)
        {
            string name = string.Empty;
            string icon = string.Empty;
            // The out icon value is shown as the label text, and the out name is the asset passed
            // to HeadIconLoader below.
            ActiveMgr.GetIconAssetName(data.MoneyCost.CurrencyType, out name, out icon);
            GameObject obj = NGUITools.FindChild(m_CostObj, "NewName");
            if (null != obj)
            {
                UILabel uiLabel = obj.GetComponent<UILabel>();
                uiLabel.text = icon;
            }
            obj = NGUITools.FindChild(m_CostObj, "CountLabel");
            if (null != obj)
            {
                UILabel uiLabel = obj.GetComponent<UILabel>();
                uiLabel.text = "X " + data.MoneyCost.Count.ToString();
            }
            obj = NGUITools.FindChild(m_CostObj, "ItemImage");
            if (null != obj)
            {
                UITexture uiTexture = obj.GetComponent<UITexture>();
                HeadIconLoader.Instance.LoadIcon(name, uiTexture);
            }
        }
    }
    public void OnEditExchangeCountEvent()
    {
        int nCount = 0;
        // Non-numeric label text leaves ExchangeCount unchanged.
        if (int.TryParse(m_CountLabel.text, out nCount))
        {
            ActivityKeyMgr.Instance.ExchangeCount = nCount;
        }
    }

    public void RefreshLeftBtns(List<ActiveKeyData> dataList)
    {
        // Old buttons are removed first, so calling this again replaces the grid rather than
        // adding to it.
        ClearDetailInfo();
        if (m_DetailGrid == null || m_DetailBtn == null)
            return;
        for (int i = 0; i < dataList.Count; ++i)
        {
            ActiveKeyData data = dataList[i];
            if (data == null)
                continue;
            // Each clone is parented to the grid with position and scale reset so the grid can lay
            // it out. nIndex is the position in dataList, counting skipped null entries, so it
            // matches the dataList index.
            GameObject activityKeyObj = UnityEngine.Object.Instantiate(m_DetailBtn) as GameObject;
            if(activityKeyObj == null)
                continue;
            activityKeyObj.SetActive(true);
            activityKeyObj.transform.parent = m_DetailGrid.transform;
            activityKeyObj.transform.localPosition = Vector3.zero;
            activityKeyObj.transform.localScale = Vector3.one;
            ActivityKeyEvent activityKeyEvent = activityKeyObj.GetComponent<ActivityKeyEvent>();
            if (activityKeyEvent != null)
                activityKeyEvent.nIndex = i;
            Transform trans = activityKeyObj.transform.FindChild("Label");
            if (trans != null)
            {
                UILabel label = trans.gameObject.GetComponent<UILabel>();
                if (label != null)
                    label.text = data.ActivityName;
            }
        }
        // Asks the grid to lay out the new clones.
        m_DetailGrid.repositionNow = true;
    }
    public void ClearDetailInfo()
    {
        if (m_DetailGrid == null)
            return;
        // DestroyImmediate removes child 0 at once, so childCount falls and the loop ends; Unity's
        // deferred Destroy would not lower the count inside this loop.
        while (m_DetailGrid.transform.childCount != 0)
        {
            Transform trans = m_DetailGrid.transform.GetChild(0);
            if(trans != null)
                UnityEngine.Object.DestroyImmediate(trans.gameObject);
        }
    }
    /// <summary>
    /// Buttons are matched by their stored nIndex, not by child position. Children lacking the
    /// component, a Background child or a UISlicedSprite are skipped.
    /// </summary>
    public void HighLightBtn(int nIndex)
    {
        if (m_DetailGrid == null)
            return;
        for (int i = 0; i < m_DetailGrid.transform.childCount ; ++ i)
        {
            Transform trans = m_DetailGrid.transform.GetChild(i);
            if (trans != null)
            {
                ActivityKeyEvent activityKeyEvent = trans.gameObject.gameObject.GetComponent<ActivityKeyEvent>();
                if (activityKeyEvent == null)
                    continue;
                Transform backGroundTransform = trans.gameObject.gameObject.transform.FindChild("Background");
                if (backGroundTransform == null)
                    continue;
                UISlicedSprite background = backGroundTransform.gameObject.GetComponent<UISlicedSprite>();
                if (background == null)
                    continue;
                if (activityKeyEvent.nIndex == nIndex)
                    background.spriteName = m_strCanAwardSpriteName;
                else
                    background.spriteName = m_strNotAwardSpriteName;
            }
        }
    }
    #endregion
}
