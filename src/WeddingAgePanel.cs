/*
 * Builds the couple-level reward list. WeddingAgeListPanel clones one hidden template row for each
 * SpouseExp level. Each row's WeddingAgeItemSummary shows its level and hides the take button once
 * that level's ring has been claimed. A button click goes through WeddingAgeBtnEvent, which finds
 * the enclosing row and asks LoverLogicMain for that level's ring. The panel rechecks every row's
 * button whenever Lover_UpdateWeddingAge fires.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("welroro/Wedding/WeddingAgeBtnEvent")]
public class WeddingAgeBtnEvent : MonoBehaviour
{
    void OnTakeClick()
    {
        // The row found above the button tells which level to claim. A row not yet filled by
        // SetInfo has no Exp, so the click is ignored.
        WeddingAgeItemSummary itemSummary = NGUITools.FindInParents<WeddingAgeItemSummary>(gameObject);
        if (null == itemSummary || null == itemSummary.Exp)
        {
            return;
        }
        LoverLogicMain.Instance.TakeWeddingRing(itemSummary.Exp.Level);
    }

    void OnClose()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.WeddingAgeList);
    }
}

[AddComponentMenu("welroro/Wedding/WeddingAgeItemSummary")]
public class WeddingAgeItemSummary : MonoBehaviour
{
    //等级的文字标签
    private UILabel txtLv = null;
    //等级的文字标签
    private UILabel txtAge = null;
    //等级的文字标签
    private UILabel txtVal = null;
    //等级的背景
    private GameObject objBack = null;
    //等级的提取按钮
    private GameObject objTakeBtn = null;

    SpouseExp spouseExp ;
    
    public SpouseExp Exp
    {
        get
        {
            return spouseExp;
        }
    }

    public void SetInfo(SpouseExp exp)
    {
        if (null == exp)
        {
            return;
        }
        spouseExp = exp;
        if (null != txtLv)
        {
            txtLv.text = exp.Level.ToString();
        }
        if (null != txtAge)
        {
            txtAge.text = exp.Name;
        }
        if (null != txtVal)
        {
            txtVal.text = exp.Exp.ToString();
        }
        if (null != objBack)
        {
            // The background shows on odd levels only. Level 3 gives 3 % 2 = 1, so it is shown;
            // level 4 gives 0, so it is hidden.
            objBack.SetActive(!(exp.Level % 2 == 0));
        }
    }

    /// <summary>
    /// Write-only: true hides the take button and false shows it.
    /// </summary>
    public bool IsTake
    {
        set
        {
            if (null != objTakeBtn)
            {
                objTakeBtn.SetActive(!value);
            }
        }
    }

    /// <summary>
    /// Child widgets are looked up once by path. A missing path leaves that field null, and SetInfo
    /// then skips it.
    /// </summary>
    void Awake()
    {
        txtLv = NGUITools.FindChildComponent<UILabel>(gameObject, "Group0/Label");
        txtAge = NGUITools.FindChildComponent<UILabel>(gameObject, "Group1");
        txtVal = NGUITools.FindChildComponent<UILabel>(gameObject, "Group2/Label");
        objBack = NGUITools.FindChild(gameObject, "SliceBack");
        objTakeBtn = NGUITools.FindChild(gameObject, "Button");
    }
}

[AddComponentMenu("welroro/Wedding/WeddingAgeListPanel")]
public class WeddingAgeListPanel : MonoBehaviour
{
    UIGrid grid = null;
    WeddingAgeItemSummary cboTemplate = null;
    List<WeddingAgeItemSummary> listWeddingAgeItemSummary = new List<WeddingAgeItemSummary>();
    void Awake()
    {
        // The template is hidden so it never shows as a level itself; CreateSummary activates each
        // clone.
        grid = NGUITools.FindChildComponent<UIGrid>(gameObject, "Offset");
        cboTemplate = NGUITools.FindChildComponent<WeddingAgeItemSummary>(gameObject, "Offset/Template");
        if (null != cboTemplate)
        {
            cboTemplate.gameObject.SetActive(false);
        }
        // Paired with UnRegisterEvent in OnDestroy, so a destroyed panel no longer receives the
        // event.
        EventMgr.Instance.RegisterEvent(EEventType.Lover_UpdateWeddingAge, OnUpdateWeddingAge);
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_UpdateWeddingAge, OnUpdateWeddingAge);
    }
   
    /// <summary>
    /// 刷新所有等级
    /// </summary>
    public void RefreshList()
    {
        List<SpouseExp> exps = GlobalScriptInstanceMgr.Instance._DataLoader.GetSpouseExp();
        if (null == exps)
        {
            return;
        }

        // Each call clones a new row for every non-null level and appends it to the list the event
        // handler walks.
        for (int i = 0; i < exps.Count; ++i)
        {
            SpouseExp exp = exps[i];
            if (null == exp)
            {
                continue;
            }

            WeddingAgeItemSummary itemSummary = CreateSummary();
            if (null != itemSummary)
            {
                itemSummary.SetInfo(exp);
                bool isTake = LoverLogicMain.Instance.IsWeddingRingTake(exp.Level);
                itemSummary.IsTake = isTake;
                listWeddingAgeItemSummary.Add(itemSummary);
            } 
        }

        if (null != grid)
        {
            grid.Reposition();
        }
    }

    /// <summary>
    /// 创建一个等级
    /// </summary>
    WeddingAgeItemSummary CreateSummary()
    {
        if (null == cboTemplate)
        {
            return null;
        }

        WeddingAgeItemSummary itemSummary = null;
        // The clone goes under the template's own parent, where the template itself sits.
        GameObject go = NGUITools.AddCloneChild(cboTemplate.transform.parent.gameObject, cboTemplate.gameObject);
        if (null != go)
        {
            go.SetActive(true);
            itemSummary = go.GetComponent<WeddingAgeItemSummary>();
        }
        return itemSummary;
    }

    void OnUpdateWeddingAge(object param)
    {
        // param must be a boxed int or the cast throws. Every row is then rechecked, not only the
        // row for that level.
        int lv = (int)param;
        for (int i=0,imax = listWeddingAgeItemSummary.Count;i<imax;++i)
        {
            WeddingAgeItemSummary itemSummary = listWeddingAgeItemSummary[i];
            if (null == itemSummary || null == itemSummary.Exp)
            {
                continue;
            }
            bool isTake = LoverLogicMain.Instance.IsWeddingRingTake(itemSummary.Exp.Level);
            itemSummary.IsTake = isTake;
        }
    }
}
