/*
 * Builds a draggable list in code from a clipped panel, a one-column grid, a template row and a
 * background. It checks that OptListCtrl creates rows only for the visible lines plus spares,
 * hands rows later items as the panel is dragged, and keeps a single selection. Row and RowSummary
 * are minimal item and row types, and Shown reads which item ids the active rows display.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class OptListCtrlTests
{
    /// <summary>
    /// An item whose UniqueId is just the id it was built with.
    /// </summary>
    class Row : OptListCtrl.OptListItem
    {
        public long id;
        public long UniqueId { get { return id; } }
    }

    // A row of the list as a screen's summary would be: it shows the item it was given.
    class RowSummary : OptListCtrl.OptListSummary
    {
        /// <summary>
        /// shown holds the id of the last item loaded, so UniqueId tells which item the row
        /// currently displays.
        /// </summary>
        public long shown;
        public bool selected;
        public override long UniqueId { get { return shown; } }
        public override void OnSelectItem(bool select) { selected = select; }
        public override void OnClick() { }
        public override void OnLoadData(OptListCtrl.OptListItem item) { shown = item.UniqueId; }
    }

    // A list of rows 100 high in a clip 300 high, as a screen's prefab lays it out.
    static OptListCtrl BuildList(int itemCount)
    {
        GameObject go = new GameObject("DragPanel");
        UIPanel panel = go.AddComponent<UIPanel>();
        // A clip 300 high over rows 100 high gives three visible lines.
        panel.clipRange = new Vector4(0f, 0f, 400f, 300f);
        go.AddComponent<UIDraggablePanel>();
        GameObject offset = new GameObject("Offset");
        offset.transform.parent = go.transform;
        UIGrid grid = offset.AddComponent<UIGrid>();
        // One row per line, each 100 high, so every drag of 100 moves the content by exactly one
        // row.
        grid.maxPerLine = 1;
        grid.cellHeight = 100f;
        GameObject template = new GameObject("Template");
        template.transform.parent = offset.transform;
        template.AddComponent<RowSummary>();
        GameObject background = new GameObject("HugeDummyBackground");
        background.transform.parent = go.transform;
        background.AddComponent<UISprite>().pivot = UIWidget.Pivot.Top;
        OptListCtrl list = go.AddComponent<OptListCtrl>();
        // One frame runs first, so the added components are started before the list is given its
        // items.
        EngineLoop.RunFrame(1f / 30f);

        List<OptListCtrl.OptListItem> items = new List<OptListCtrl.OptListItem>();
        for (int i = 1; i <= itemCount; i++)
        {
            items.Add(new Row { id = i });
        }
        list.UpdateItemList(items);
        return list;
    }

    static List<long> Shown(OptListCtrl list)
    {
        List<long> shown = new List<long>();
        foreach (OptListCtrl.OptListSummary s in list.SummaryList)
        {
            // Only active rows count, whatever other rows the list keeps hidden.
            if (s.gameObject.activeSelf) shown.Add(s.UniqueId);
        }
        return shown;
    }

    // The list makes rows for the visible lines and two spares, never more than the items.
    [Fact]
    public void ListMakesRowsForTheVisibleLinesAndTwoSpares()
    {
        EngineLoop.Reset();
        // With 10 items there are 3 visible lines plus 2 spares, so items 1 to 5 are shown; with 2
        // items, only 2 are shown.
        Assert.Equal(new List<long> { 1, 2, 3, 4, 5 }, Shown(BuildList(10)));
        EngineLoop.Reset();
        Assert.Equal(new List<long> { 1, 2 }, Shown(BuildList(2)));
        EngineLoop.Reset();
    }

    // Dragging two lines down hands the two top rows the next items.
    [Fact]
    public void DraggingTwoLinesShowsTheItemsFromTheThird()
    {
        EngineLoop.Reset();
        OptListCtrl list = BuildList(10);
        UIDraggablePanel drag = list.GetComponent<UIDraggablePanel>();

        // Two drags of 100 move the content by two lines, and the zero drag is one more drag event
        // with no movement.
        drag.Press(true);
        drag.Drag(new Vector2(0f, 100f));
        drag.Drag(new Vector2(0f, 100f));
        drag.Drag(Vector2.zero);

        Assert.Equal(new List<long> { 3, 4, 5, 6, 7 }, Shown(list));
        // The row now first in SummaryList is named 0003, after the item it shows.
        Assert.Equal("0003", list.SummaryList.First.Value.gameObject.name);
        EngineLoop.Reset();
    }

    [Fact]
    public void SelectingARowUnselectsTheOneBefore()
    {
        EngineLoop.Reset();
        OptListCtrl list = BuildList(10);

        // Selecting id 4 after id 2 calls OnSelectItem(false) on row 2, so only row 4 stays
        // selected.
        list.SelectItemSummary(2, true);
        list.SelectItemSummary(4, true);

        Assert.False(((RowSummary)list.GetSummary(2)).selected);
        Assert.True(((RowSummary)list.GetSummary(4)).selected);
        EngineLoop.Reset();
    }
}
