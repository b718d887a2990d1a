/*
 * Virtualized scrolling list for NGUI: it keeps a small pool of row views cloned from a template
 * and rebinds them to data items as the panel scrolls, instead of creating one view per item. A
 * stretched dummy background gives the draggable panel the full content length, while the grid is
 * shifted to the current first visible line. Scrolling, whether from the panel's move callback or
 * from spring motion in LateUpdate, goes through OnPanelMove. OnPanelMove turns the panel's offset
 * from its recorded start position into a first visible line index, rotates the pool and calls
 * RepositionItemList to rebind rows. UpdateItemList sizes the pool and background for a new data
 * list and rebinds; before the control is ready it only stores the list, and Start applies it.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("rrmusic/CommonCtrl/OptListCtrl")]
public class OptListCtrl : MonoBehaviour
{
    /// <summary>
    /// Base for row views: UniqueId must reflect the item last passed to OnLoadData, because the
    /// control compares it with item ids to skip reloading, to apply selection and to find rows.
    /// </summary>
    public abstract class OptListSummary : MonoBehaviour
    {
        public abstract long UniqueId { get; }
        public abstract void OnSelectItem(bool select);
        public abstract void OnClick();
        public abstract void OnLoadData(OptListItem item);
    };

    public interface OptListItem
    {
        long UniqueId { get; } //!<继承者用于存储标识信息
    };

    /// <summary>
    /// Extra lines of pooled rows beyond those that fit in the clip area; OnDragBeginLimit
    /// subtracts them back out.
    /// </summary>
    private const int MAX_INVISIBLE_SUMMARY_COUNT = 2;
    /// <summary>
    /// Id whose pooled row gets OnClick after each UpdateItemList; 0 means none.
    /// </summary>
    public long defSelId { get; set; }
    public bool BackgroundFillPanel
    {
        get
        {
            return backgroundFillPanel;

        }
        set { backgroundFillPanel = value; }
    }

    public delegate void OnPanelDragFinishedDelegate();//!<拖动完成的回调
    public OnPanelDragFinishedDelegate onPanelDragFinished;
    public OnPanelDragFinishedDelegate OnPanelDragToBottomDelegate;

    //===frame===begin
    private UIGrid gridContainer;//!<容器（用于排列）
    private UIPanel clipPanel;//!<裁减区域
    private UIDraggablePanel dragPanel;//!<容器上的拖动组件
    private Transform dragPanelTransform;//!<容器的transform（用于快速访问）
    private GameObject objTemplate;//!<模板
    private bool backgroundFillPanel;//!<若数目不足裁减区域，是否填满裁减区域
    //===frame===end

    //===member===begin
    private float fDragPanelOriPos;//!<容器原始坐标（用于计算当前显示数据的Index）
    private int maxVisibleSummaryCount;//!<总共允许显示的条目数
    private List<OptListItem> listItem;//!<显示数据项：数据源
    /// <summary>
    /// Order matters: the node at position k is bound to data index
    /// currFirstVisibleIndex*MaxPerLine+k, and OnPanelMove rotates nodes rather than rebinding them
    /// all.
    /// </summary>
    private LinkedList<OptListSummary> listObjectSummary = new LinkedList<OptListSummary>();//!<显示数据项：实际显示
    private GameObject objHugeDummyBackground;//!<虚拟巨大底图（用于容器的滚动框架）
    private long lastSelectUniqueId = 0;//!<前一次选中对象的标识
    private int currFirstVisibleIndex = 0;//!<当前第一个可见条目
    //===member===end

    #region member function
    public int ItemCount { get { return null == listItem ? 0 : listItem.Count; } }
    public LinkedList<OptListSummary> SummaryList { get { return listObjectSummary; } }
    /// <summary>
    /// Ceiling of items over per-line count, e.g. 7 items with 3 per line give 2 + 1 = 3 lines.
    /// </summary>
    private int ItemLineCount { get { int maxPerLine = MaxPerLine; int itemCount = ItemCount; int lineCount = itemCount / maxPerLine + ((itemCount % maxPerLine) > 0 ? 1 : 0); return lineCount; } }
    /// <summary>
    /// Axis convention: Horizontal means the list scrolls along y with cellHeight as the step,
    /// Vertical means along x with cellWidth. When the grid has no per-line limit its arrangement
    /// is swapped, since all cells then lie in one line and scrolling runs along it; a missing grid
    /// counts as Horizontal.
    /// </summary>
    private UIGrid.Arrangement Arrangement
    {
        get
        {
            if (null == gridContainer) return UIGrid.Arrangement.Horizontal;
            if (gridContainer.maxPerLine == 0)
            {
                if (gridContainer.arrangement == UIGrid.Arrangement.Horizontal) return UIGrid.Arrangement.Vertical;
                if (gridContainer.arrangement == UIGrid.Arrangement.Vertical) return UIGrid.Arrangement.Horizontal;
            }
            return gridContainer.arrangement;
        }
    }
    /// <summary>
    /// A grid limit of 0 is treated as one item per line; 0 is returned only when there is no grid.
    /// </summary>
    private int MaxPerLine { get { if (null == gridContainer) return 0; if (gridContainer.maxPerLine > 0) return gridContainer.maxPerLine; else return 1; } }
    private int CellSize { get { if (null == gridContainer) return 0; if (Arrangement == UIGrid.Arrangement.Horizontal) return (int)gridContainer.cellHeight; else return (int)gridContainer.cellWidth; } }
    #endregion

    #region api
    /// <summary>
    /// Clears the previous selection on pooled rows and applies the new state to the row with this
    /// id. The remembered id changes only when selecting, so after a deselect it stays, and
    /// RepositionItemList reselects that row when it is rebound. Items outside the pool are not
    /// notified until rebound.
    /// </summary>
    public void SelectItemSummary(long UniqueId, bool selected)
    {
        if (null == listObjectSummary) return;
        foreach (OptListSummary oos in listObjectSummary)
        {
            if (null == oos) continue;
            if (oos.UniqueId == lastSelectUniqueId) oos.OnSelectItem(false);
            if (oos.UniqueId == UniqueId) oos.OnSelectItem(selected);
        }
        lastSelectUniqueId = selected ? UniqueId : lastSelectUniqueId;
    }

    /// <summary>
    /// Stores the list even when it cannot be shown yet, since Start calls this again with the
    /// stored list. bForerReloadData makes every active row call OnLoadData even if its id is
    /// unchanged.
    /// </summary>
    public void UpdateItemList(List<OptListItem> listInfo, bool bForerReloadData = false)
    {
        listItem = listInfo;
        if (!gameObject.activeInHierarchy || null == gridContainer || null == objHugeDummyBackground) return;

        CheckSummayCount();

        RepositionItemListCoroutine(bForerReloadData);
    }

    /// <summary>
    /// True when the w component of the inverse constrain offset of the content bounds is at most
    /// the margin; false without a drag or clip panel.
    /// </summary>
    public bool IsInBottom(float fMarginOfError = 0f)
    {
        if (null == dragPanel || null == clipPanel) return false;

        Bounds b = dragPanel.bounds;
        Vector4 offset = clipPanel.CalculateInvConstrainOffset(b.min, b.max);
        return offset.w <= fMarginOfError;
    }

    //立即移动一个格子，不会发生弹力反弹效果
    public void ForceMoveCell(int count)
    {
        if (null == dragPanel) return;
        if (dragPanel.isSpring())
        {
            dragPanel.DisableSpring();
        }

        MoveCell(count);
    }

    //移动一个格子，会有弹力反弹效果
    public void MoveCell(int count)
    {
        if (null == dragPanel || dragPanel.isSpring()) return;

        Vector3 delta = Vector3.zero;
        Bounds b = dragPanel.bounds;
        Vector4 offset = clipPanel.CalculateInvConstrainOffset(b.min, b.max);
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            delta.y = count * CellSize;
        }
        else
        {
            delta.x = count * CellSize;
        }

        dragPanel.Move(delta);
    }

    public void MoveNextPage()
    {
        // The count is the per-line item count, not the number of visible lines.
        MoveCell(MaxPerLine);
    }
    #endregion

    #region callback
    private void OnPanelDragFinished() { if (null != onPanelDragFinished) onPanelDragFinished(); }
    #endregion

    #region monob framework
    /// <summary>
    /// Finds the parts by fixed child paths (grid at Offset, template at Offset/Template,
    /// HugeDummyBackground) and the draggable panel on this object or a parent, whose UIPanel is
    /// the clip area. Hooks the panel's move and spring-finished callbacks, and the drag-begin
    /// limit only when disableDragIfFits is set.
    /// </summary>
    void Awake()
    {
        gridContainer = NGUITools.FindChildComponent<UIGrid>(gameObject, "Offset");
        objTemplate = NGUITools.FindChild(gameObject, "Offset/Template");
        if (null != objTemplate) { objTemplate.SetActive(true); }
        dragPanel = gameObject.GetComponent<UIDraggablePanel>();
        if (null == dragPanel) { dragPanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject); }
        if (null != dragPanel)
        {
            clipPanel = dragPanel.gameObject.GetComponent<UIPanel>();
            if (dragPanel.disableDragIfFits) { dragPanel.onDragBeginLimit = OnDragBeginLimit; }
            dragPanel.onPanelMove = OnPanelMove;
            dragPanel.onSpringFinished = OnPanelDragFinished;
        }
        objHugeDummyBackground = NGUITools.FindChild(gameObject, "HugeDummyBackground");
        if (null == objHugeDummyBackground)
        {
            ClientLog.Instance.LogError("OptListCtrl HugeDummyBackground not found");
        }
        else
        {
            UIWidget widget = objHugeDummyBackground.GetComponent<UIWidget>();
            if (null == widget)
            {
                ClientLog.Instance.LogError("OptListCtrl HugeDummyBackground not UIWidget");
            }
            else
            {
                // The background is pivoted at the start of the scroll axis, so scaling it in
                // CheckSummayCount extends it only in the scroll direction, and it is constrained
                // into the clip area; a wrong pivot is logged and then corrected.
                if (Arrangement == UIGrid.Arrangement.Horizontal)
                {
                    if (null == widget || widget.pivot != UIWidget.Pivot.Top) { ClientLog.Instance.LogError("OptListCtrl HugeDummyBackground not UIWidget or pivor not Top"); }
                    widget.pivot = UIWidget.Pivot.Top;
                    clipPanel.ConstrainTargetToBoundsV(objHugeDummyBackground.transform, true, true);
                }
                else
                {
                    if (null == widget || widget.pivot != UIWidget.Pivot.Left) { ClientLog.Instance.LogError("OptListCtrl HugeDummyBackground not UIWidget or pivor not Left"); }
                    widget.pivot = UIWidget.Pivot.Left;
                    clipPanel.ConstrainTargetToBoundsH(objHugeDummyBackground.transform, true, true);
                }
            }
        }
    }

    /// <summary>
    /// Records the panel's start position on the scroll axis as the zero point for OnPanelMove,
    /// then applies any list given before the control was ready.
    /// </summary>
    void Start()
    {
        if (null == dragPanel || null == clipPanel) { ClientLog.Instance.LogError("OptListCtrl Need DraggablePanel"); return; }

        dragPanelTransform = dragPanel.gameObject.transform;
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            fDragPanelOriPos = dragPanelTransform.localPosition.y;
        }
        else
        {
            fDragPanelOriPos = dragPanelTransform.localPosition.x;
        }

        UpdateItemList(listItem);
    }

    /// <summary>
    /// Restricts the panel on the scroll axis and records the new start position, so later index
    /// calculations measure from there.
    /// </summary>
    public void RestrictWithoutBoundsV()
    {
        if (null == dragPanelTransform) return;
        if (null == dragPanel) return;
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            dragPanel.RestrictWithoutBoundsV(true);
            fDragPanelOriPos = dragPanelTransform.localPosition.y;
        }
        else
        {
            dragPanel.RestrictWithoutBoundsH(true);
            fDragPanelOriPos = dragPanelTransform.localPosition.x;
        }
    }

    /// <summary>
    /// Sizes the pool to the lines that fit in the clip area plus MAX_INVISIBLE_SUMMARY_COUNT,
    /// times MaxPerLine, capped by the item count: clip height 400 and cell height 90 give 4 + 2 =
    /// 6 lines, and 3 per line give 18 rows. Existing rows are kept and only missing ones are
    /// created, so the pool never shrinks here.
    /// </summary>
    private void CheckSummayCount()
    {
        if (null == objTemplate || null == clipPanel || null == gridContainer) return;

        maxVisibleSummaryCount = 0;
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            maxVisibleSummaryCount = (int)(clipPanel.clipRange.w / gridContainer.cellHeight) + MAX_INVISIBLE_SUMMARY_COUNT;
        }
        else
        {
            maxVisibleSummaryCount = (int)(clipPanel.clipRange.z / gridContainer.cellWidth) + MAX_INVISIBLE_SUMMARY_COUNT;
        }
        maxVisibleSummaryCount *= MaxPerLine;

        // The template is active only while clones are made; new clones start inactive until
        // RepositionItemList shows them.
        objTemplate.SetActive(true);
        //创建条目控件
        for (int i = 0; i < maxVisibleSummaryCount; i++)
        {
            if (i >= ItemCount) break;

            if (listObjectSummary.Count > i) continue;

            OptListSummary oos = CreateNewObjectSummary();
            if (null != oos) oos.gameObject.SetActive(false);
            listObjectSummary.AddLast(oos);
        }
        objTemplate.SetActive(false);
        //拉伸巨大底图
        Vector3 scale = objHugeDummyBackground.transform.localScale;
        // The background spans all item lines so the panel can scroll over the full content; with
        // backgroundFillPanel it is at least the clip size, e.g. 3 lines of 90 give 270, raised to
        // 400.
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            scale.y = gridContainer.cellHeight * ItemLineCount;
            if (backgroundFillPanel)
            {
                if (scale.y < clipPanel.clipRange.w) { scale.y = clipPanel.clipRange.w; }
            }
        }
        else
        {
            scale.x = gridContainer.cellWidth * ItemLineCount;
            if (backgroundFillPanel)
            {
                if (scale.x < clipPanel.clipRange.z) { scale.x = clipPanel.clipRange.z; }
            }
        }

        objHugeDummyBackground.transform.localScale = scale;
    }

    /// <summary>
    /// Clones the template under its parent, the grid; returns null if the clone has no
    /// OptListSummary, and such nulls still enter the pool and are skipped where rows are used.
    /// </summary>
    private OptListSummary CreateNewObjectSummary()
    {
        OptListSummary oos = null;
        GameObject obj = NGUITools.AddCloneChild(objTemplate.transform.parent.gameObject, objTemplate);
        if (null != obj)
        {
            oos = obj.GetComponent<OptListSummary>();
            if (null == oos) { ClientLog.Instance.LogError("[CreateNewObjectSummary] OptListCtrl OptListSummary not found."); }
        }

        return oos;
    }

    /// <summary>
    /// Runs synchronously: rebinds rows, fires onPanelDragFinished, then clicks the pooled row
    /// holding defSelId if there is one.
    /// </summary>
    private void RepositionItemListCoroutine(bool bForerReloadData)
    {
        RepositionItemList(bForerReloadData);
        OnPanelDragFinished();

        if (defSelId != 0)
        {
            OptListSummary s = GetSummary(defSelId);
            if (null != s)
            {
                s.OnClick();
            }
        }
    }

    private void RepositionItemList(bool bForerReloadData)
    {
        if (null == gridContainer || null == dragPanel) return;

        int iSummaryIndex = 0;
        int maxPerLine = MaxPerLine;
        int itemCount = ItemCount;
        int itemLineCount = ItemLineCount;
        foreach (OptListSummary oos in listObjectSummary)
        {
            if (null == oos) continue;

            int iItemDataIndex = currFirstVisibleIndex * maxPerLine + iSummaryIndex;
            int iLine = currFirstVisibleIndex + ((iSummaryIndex + 1) / maxPerLine + (((iSummaryIndex + 1) % maxPerLine) > 0 ? 1 : 0));
            bool bResult = iLine <= itemLineCount && iItemDataIndex < itemCount;
            // Zero-padded 1-based names keep the sorted grid's name order equal to data order,
            // e.g. index 10 becomes 0011.
            oos.gameObject.name = StringFormat.Format("{0:0000}", iItemDataIndex + 1);
            oos.gameObject.SetActive(bResult);

            if (bResult)
            {
                if (iItemDataIndex < 0 || iItemDataIndex >= itemCount) continue;

                OptListItem item = listItem[iItemDataIndex];
                // OnLoadData is skipped when the row already holds an item with the same id, so
                // changed data under an unchanged id shows only with bForerReloadData.
                if (oos.UniqueId != item.UniqueId || bForerReloadData) oos.OnLoadData(item);

                bool bSelect = oos.UniqueId == lastSelectUniqueId;
                oos.OnSelectItem(bSelect);
            }

            iSummaryIndex++;
        }
        // Moves the grid's first cell to the current first line, e.g. first 3 with cell height 90
        // gives -270 on y, so the small pool sits where the scrolled content is.
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            gridContainer.mDefalutFirstY = -currFirstVisibleIndex * gridContainer.cellHeight;
        }
        else
        {
            gridContainer.mDefalutFirstX = currFirstVisibleIndex * gridContainer.cellWidth;
        }
        gridContainer.sorted = true;
        gridContainer.Reposition();
    }

    /// <summary>
    /// Resets the panel and the first line to the start; it does not rebind rows, so a following
    /// UpdateItemList or panel move shows the top items.
    /// </summary>
    public void MoveToTop()
    {
        if (null == dragPanel) return;
        if (null == dragPanelTransform) return;

        //保证容器初始位置
        if (Arrangement == UIGrid.Arrangement.Horizontal) dragPanel.RestrictWithoutBoundsV(true);
        else dragPanel.RestrictWithoutBoundsH(true);
        if (null != dragPanelTransform)
        {
            if (Arrangement == UIGrid.Arrangement.Horizontal)
            {
                fDragPanelOriPos = dragPanelTransform.localPosition.y;
            }
            else
            {
                fDragPanelOriPos = dragPanelTransform.localPosition.x;
            }
        }
        currFirstVisibleIndex = 0;
    }

    /// <summary>
    /// Searches only pooled rows, so an item scrolled out of the pool returns null.
    /// </summary>
    public OptListSummary GetSummary(long UniqueId)
    {
        if (null == listObjectSummary) return null;
        foreach (OptListSummary oos in listObjectSummary)
        {
            if (null == oos) continue;
            if (oos.UniqueId == UniqueId) return oos;
        }
        return null;
    }

    /// <summary>
    /// True when the items fill at least the lines that fit the clip area, e.g. 18 pooled rows
    /// minus 2*3 means 12 items are needed.
    /// </summary>
    private bool OnDragBeginLimit()
    {
        return ItemCount >= maxVisibleSummaryCount - MAX_INVISIBLE_SUMMARY_COUNT * MaxPerLine;
    }

    private void OnPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == dragPanelTransform || null == gridContainer) return;

        float currPanelPos = 0;
        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            currPanelPos = dragPanelTransform.localPosition.y;
        }
        else
        {
            currPanelPos = dragPanelTransform.localPosition.x;
        }
        int maxPerLine = MaxPerLine;
        int itemLineCount = ItemLineCount;
        int visibleLineCount = maxVisibleSummaryCount / maxPerLine;
        int CellSize = this.CellSize;

        float fMaxScrollLength = 0;
        if (itemLineCount > visibleLineCount)
        {
            fMaxScrollLength += (itemLineCount - visibleLineCount + 1) * CellSize;
        }

        if (Arrangement == UIGrid.Arrangement.Horizontal)
        {
            currPanelPos = Mathf.Clamp(currPanelPos, fDragPanelOriPos, fDragPanelOriPos + fMaxScrollLength);
        }
        else
        {
            currPanelPos = Mathf.Clamp(currPanelPos, fDragPanelOriPos - fMaxScrollLength, fDragPanelOriPos);
        }
        float fPosDelta = currPanelPos - fDragPanelOriPos;

        //移动X个条目
        int oldIndex = currFirstVisibleIndex;
        int newIndex = (int)(Mathf.Abs(fPosDelta) / CellSize);
        int deltaMove = newIndex - oldIndex;
        currFirstVisibleIndex = newIndex;
        //最大第一可见条目下限
        int firstLineMax = (itemLineCount > visibleLineCount) ? itemLineCount - visibleLineCount + 1 : 0;
        if (currFirstVisibleIndex > firstLineMax) currFirstVisibleIndex = firstLineMax;
        if (currFirstVisibleIndex < 0) currFirstVisibleIndex = 0;
        if (deltaMove != 0)
        {
            //找到移动方向
            bool bMoveToLower = (deltaMove > 0);
            //找到移动条目
            int itemMove = Mathf.Abs(deltaMove);

            // For a small step, the nodes that scrolled off one end move to the other end and the
            // rest stay bound; moving down sends front rows to the back. Larger jumps skip
            // rotation, and RepositionItemList rebinds every row whose id differs.
            if (itemMove < visibleLineCount)//若一次移动超过可视范围，可以选择强制刷新
            {
                int summaryMove = itemMove * maxPerLine;
                if (bMoveToLower)
                {
                    for (int i = 0; i < summaryMove; i++)
                    {
                        OptListSummary oos = listObjectSummary.First.Value;
                        listObjectSummary.RemoveFirst();
                        listObjectSummary.AddLast(oos);
                    }
                }
                else
                {
                    for (int i = 0; i < summaryMove; i++)
                    {
                        OptListSummary oos = listObjectSummary.Last.Value;
                        listObjectSummary.RemoveLast();
                        listObjectSummary.AddFirst(oos);
                    }
                }
            }

            RepositionItemList(false);
        }
    }
    #endregion

    #region debug
    /// <summary>
    /// While the spring animates the panel, recomputes the first line each frame so the rows follow
    /// it.
    /// </summary>
    private void LateUpdate()
    {
        if (null != dragPanel && dragPanel.isSpring())
        {
            Vector3 offset = Vector3.zero;
            OnPanelMove(ref offset, 0);
        }
    }
    #endregion
};
