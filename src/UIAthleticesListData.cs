using ZenmeTec;

/// <summary>
/// 竞技道具列表项: one mall item of the athletics page, shown by the athletics item list.
/// </summary>
public class UIAthleticesListData : OptListCtrl.OptListItem
{
    public MallItem Data;

    public UIAthleticesListData(MallItem item)
    {
        Data = item;
    }

    public long UniqueId
    {
        get { return null == Data ? -1 : Data.ItemId; }
    }
}
