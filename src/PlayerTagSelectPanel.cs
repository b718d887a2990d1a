/*
 * Builds a tag picker with a row of tag types and pages of tags for the selected type, all cloned
 * from hidden template objects. InitTagPanel creates one type button for each entry of the tag
 * dictionary, then clicks the first one. That click fires events which come back to ChangeTagType
 * and the type highlight handler. ChangeTagType clears the old tags and lays out the new ones on
 * fixed-size pages. Tags that fail the sex filter are skipped. Tag clicks come back through an
 * event so that only one tag is highlighted at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

// 玩家个性标签界面元素
[AddComponentMenu("rrmusic/CommonCtrl/PlayerTagSelectPanel")]
public class PlayerTagSelectPanel : MonoBehaviour {
    private UIGrid gridType = null;
    private UIGrid gridTagPage = null;
    private UIGrid gridPageTag = null;

    private PlayerTagTypeSummary cboTypeTemplate = null;
    /// <summary>
    /// Index 0 is always the original grid from the scene; later entries are clones that
    /// ClearAllTag destroys.
    /// </summary>
    private List<UIGrid> listPageTagGrid = new List<UIGrid>();
    private PlayerTagSummary cboTagTemplate = null;
    private List<PlayerTagSummary> listPlayerTagSummary = new List<PlayerTagSummary>();
    private PlayerTagTypeSummary cboLastSelTypeTemplate = null;
    private PlayerTagSummary cboLastSelTagTemplate = null;
    private UIDotScrollBar scrollPageTagGrid = null;
    
    private bool isInit = false;
    private Dictionary<int, List<PlayerTag>> dictTagType = null;
    /// <summary>
    /// Starts at int.MinValue so that the first real type never matches and always gets built.
    /// </summary>
    private int currSelectType = int.MinValue;
    /// <summary>
    /// 2 turns filtering off; any other value shows only tags of that sex or of sex 2.
    /// </summary>
    private byte sexFilter = 2; // 性别过滤2代表不开启过滤
    
    /// <summary>
    /// Rows per page; multiplied by the grid's maxPerLine it gives tags per page.
    /// </summary>
    public int linePerPage = 4;

    public byte FilterSex {
        set { sexFilter = value; }
    }

    public bool Visible {
        get { return gameObject.activeInHierarchy; }
        set { gameObject.SetActive(value); }
    }

    // 初始化个性标签面板
    public void InitTagPanel() {
        // Runs once; a missing dictionary or type grid leaves isInit false so a later call can
        // retry.
        if (isInit) {
            return;
        }
        dictTagType = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTagDict();
        if(null == dictTagType || null == gridType) {
            return;
        }
        // 由于在非游戏过程中批量以子对象方式创建对象时有问题，因此使用模板来创建
        // 具体Unity的问题描述可以参看 https://fogbugz.unity3d.com/default.asp?587335_fot1ehftovjlkvhb
        if (null != cboTypeTemplate) {
            // Kept active only while clones are made, then hidden again below.
            cboTypeTemplate.gameObject.SetActive(true);
        }
        PlayerTagTypeSummary first = null;
        foreach (KeyValuePair<int, List<PlayerTag>> pair in dictTagType) {
            PlayerTagTypeSummary type = createNewType();
            if(null != type) {
                type.type = pair.Key;
                type.TypeName = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTagTypeMsg(pair.Key);
                if(null == first) {
                    first = type;
                }
            }
        }
        if (null != cboTypeTemplate) {
            cboTypeTemplate.gameObject.SetActive(false);
        }
        gridType.Reposition();
        isInit = true;
        if (null != first) {
            // Simulates a click so the first type is both selected and highlighted through the
            // same event path a user click takes.
            first.OnClick();
        }
    }
    // 切换展示的个性标签类型
    public void ChangeTagType(int type) {
        // Reselecting the current type is ignored.
        if (type == currSelectType) {
            return;
        }
        if (null == gridPageTag || null == dictTagType || !dictTagType.ContainsKey(type)) {
            return;
        }
        if (null != cboTagTemplate) {
            cboTagTemplate.gameObject.SetActive(true);
        }
        this.currSelectType = type;
        List<PlayerTag> tags = dictTagType[type];
        // Also drops every cloned page, leaving only the original grid.
        ClearAllTag();
        UIGrid tagGrid = gridPageTag;
        PlayerTagSummary templateTag = cboTagTemplate;
        int index = 0;
        
        for (int i = 0; i < tags.Count; ++i) {
            // Example: with linePerPage 4 and maxPerLine 3 a page holds 12 tags, so index 12 gives
            // page 1; since the list then holds 1 grid, a new page is cloned. Index counts shown
            // tags only, so filtered tags do not advance pages.
            int page = index / (linePerPage * gridPageTag.maxPerLine);
            if(listPageTagGrid.Count == page) {
                tagGrid = createNewPageGrid(gridPageTag);
                if (null != tagGrid) {
                    // 克隆出的分页去掉从第一页复制来的标签和模板，新标签仍用模板创建
                    Transform gridTrans = tagGrid.transform;
                    // Loops backwards because DestroyImmediate removes children while iterating.
                    for (int c = gridTrans.childCount - 1; c >= 0; --c) {
                        GameObject child = gridTrans.GetChild(c).gameObject;
                        if (null != child.GetComponent<PlayerTagSummary>()) {
                            GameObject.DestroyImmediate(child);
                        }
                    }
                }
                listPageTagGrid.Add(tagGrid);
            }
            PlayerTag tag = tags[i];
            // Example: with filter 1, a tag of sex 1 or 2 is shown and a tag of sex 0 is skipped.
            if (tag.Sex != sexFilter && tag.Sex != 2 && sexFilter != 2) {
                continue;
            }
            PlayerTagSummary summary = createNewTag(tagGrid,templateTag);
            if(null != summary) {
                summary.SetTag(tag,false);
                listPlayerTagSummary.Add(summary);
            }
            ++index;
        }
        if (null != cboTagTemplate) {
            cboTagTemplate.gameObject.SetActive(false);
        }
        for (int i = 0; i < listPageTagGrid.Count; ++i) {
            if (null != listPageTagGrid[i]) {
                listPageTagGrid[i].Reposition();
            }
        }
        gridTagPage.Reposition();
        if (null != scrollPageTagGrid) {
            // One scroll dot per page.
            scrollPageTagGrid.barSize = listPageTagGrid.Count;
        }
    }

    void Awake() {
        // 不能直接FindChildComponet<UIGrid>因为存在嵌套的UIGrid
        gridTagPage = NGUITools.FindChildComponent<UIGrid>(gameObject,"TagPanel/Grid");
        gridPageTag = NGUITools.FindChildComponent<UIGrid>(gameObject,"TagPanel/Grid/TagGrid");
        gridType = NGUITools.FindChildComponent<UIGrid>(gameObject,"TypeGrid");
        cboTypeTemplate = NGUITools.FindChildComponent<PlayerTagTypeSummary>(gameObject,"TypeGrid/Type");
        cboTagTemplate = NGUITools.FindChildComponent<PlayerTagSummary>(gameObject,"TagPanel/Grid/TagGrid/Tag");
        scrollPageTagGrid = NGUITools.FindChildComponent<UIDotScrollBar>(gameObject, "Scroll Bar");
        // Seeds the page list with the scene grid as page 0.
        const int initPageCount = 1;
        for(int i=0;i < initPageCount;++i) {
            listPageTagGrid.Add(gridPageTag);
        }
        if (null != cboTypeTemplate) {
            cboTypeTemplate.gameObject.SetActive(false);
        }
        if (null != cboTagTemplate) {
            cboTagTemplate.gameObject.SetActive(false);
        }
        // The handlers are registered here and removed in OnDestroy.
        EventMgr.Instance.RegisterEvent(EEventType.PlayerTagSelectType, OnTagTypeChange);
        EventMgr.Instance.RegisterEvent(EEventType.PlayerTagSelectTypeSummary, OnTagTypeSummaryChange);
        EventMgr.Instance.RegisterEvent(EEventType.PlayerTagSelectTagSummary, OnTagSummaryChange);
    }

    void OnDestroy() {
        EventMgr.Instance.UnRegisterEvent(EEventType.PlayerTagSelectType, OnTagTypeChange);
        EventMgr.Instance.UnRegisterEvent(EEventType.PlayerTagSelectTypeSummary, OnTagTypeSummaryChange);
        EventMgr.Instance.UnRegisterEvent(EEventType.PlayerTagSelectTagSummary, OnTagSummaryChange);
    }

    void Start() {
    }

    private PlayerTagTypeSummary createNewType() {
        if(null == gridType || null == cboTypeTemplate) {
            return null;
        }
        GameObject newType = NGUITools.AddCloneChild(gridType.gameObject,cboTypeTemplate.gameObject);
        if(null == newType) {
            return null;
        }
        newType.SetActive(true);
        PlayerTagTypeSummary summary = newType.GetComponent<PlayerTagTypeSummary>();
        return summary;
    }

    private PlayerTagSummary createNewTag(UIGrid gridTag,PlayerTagSummary cboTagTemplate) {
        if(null == gridTag || null == cboTagTemplate) {
            return null;
        }
        GameObject newTag = NGUITools.AddCloneChild(gridTag.gameObject,cboTagTemplate.gameObject);
        if(null == newTag) {
            return null;
        }
        newTag.SetActive(true);
        PlayerTagSummary summary = newTag.GetComponent<PlayerTagSummary>();
        return summary;
    }

    private UIGrid createNewPageGrid(UIGrid gridPage) {
        if(null == gridPage) {
            return null;
        }
        // The clone is added under the original page's parent, "TagPanel/Grid", so gridTagPage
        // lays it out beside the first page.
        GameObject newGrid = NGUITools.AddCloneChild(gridPage.gameObject.transform.parent.gameObject, gridPage.gameObject);
        if (null == newGrid) {
            return null;
        }
        newGrid.SetActive(true);
        UIGrid grid = newGrid.GetComponent<UIGrid>();
        return grid;
    }
    // 清掉所有的个性标签按钮
    private void ClearAllTag() {
        for (int i = 0; i < listPlayerTagSummary.Count; ++i) {
            if (null != listPlayerTagSummary[i]) {
                GameObject.DestroyImmediate(listPlayerTagSummary[i].gameObject);
            }
        }
        listPlayerTagSummary.Clear();
        // Starts at 1 so the scene's own grid survives; it is then re-added as the only page.
        for (int i = 1; i < listPageTagGrid.Count; ++i) {
            if (null != listPageTagGrid[i]) {
                GameObject.DestroyImmediate(listPageTagGrid[i].gameObject);
            }
        }
        listPageTagGrid.Clear();
        listPageTagGrid.Add(gridPageTag);
    }

    private void OnTagTypeChange(object param) {
        // The param is a boxed int fired by PlayerTagTypeSummary.OnClick.
        int type = (int)param;
        if(type == currSelectType) {
            return;
        }
        ChangeTagType(type);
    }

    private void OnTagTypeSummaryChange(object param) {
        PlayerTagTypeSummary summary = (PlayerTagTypeSummary)param;
        // Keeps a single highlighted type: the previous one is cleared unless it is the same
        // button.
        if (cboLastSelTypeTemplate != null && cboLastSelTypeTemplate != summary) {
            cboLastSelTypeTemplate.Select = false;
        }
        cboLastSelTypeTemplate = summary;
        if (null != cboLastSelTypeTemplate) {
            cboLastSelTypeTemplate.Select = true;
        }
    }

    private void OnTagSummaryChange(object param) {
        PlayerTagSummary summary = (PlayerTagSummary)param;
        // Same single-selection rule for tag buttons.
        if (cboLastSelTagTemplate != null && cboLastSelTagTemplate != summary) {
            cboLastSelTagTemplate.Select = false;
        }
        cboLastSelTagTemplate = summary;
        if (null != cboLastSelTagTemplate) {
            cboLastSelTagTemplate.Select = true;
        }
    }
}
