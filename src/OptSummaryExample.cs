/*
 * Example row view for OptListCtrl that reports its bound item's id and, on load, shows the item's
 * name with a fixed suffix.
 */
using UnityEngine;

public class OptSummaryExample : OptListCtrl.OptListSummary
{
    public override long UniqueId { get { return data.UniqueId; } }
    public override void OnSelectItem(bool select) { }
    public override void OnClick() { }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // The cast throws for any item that is not an OptDataItemExample.
        OptDataItemExample dataItem = (OptDataItemExample)item;
        data = dataItem;

        //设置数据
        txtName.text = dataItem.name + "example";
    }
    private OptDataItemExample data;
    private UILabel txtName;
};
