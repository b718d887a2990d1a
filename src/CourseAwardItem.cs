/*
 * List entry for a course reward. It is built either from an item prize, with name and icon
 * resolved from the real item, or from a number prize, with icon and name from CourseLogic;
 * UniqueId returns the index.
 */
using ZenmeTec;
using UnityEngine;

/// <summary>
/// A list item.
/// </summary>
public class CourseAwardItem : OptListCtrl.OptListItem
{
    private int id;

    public int count;
    public string name;
    public string iconId;

    public CourseAwardItem(int index, ItemPrize item)
    {
        id = index;
        count = item.Count;
        object realItem = Item.GetRealItem(item.ItemId);
        name = Item.GetItemName(realItem);
        iconId = Item.GetItemIcon(realItem);
    }

    public CourseAwardItem(int index, NumberPrize num)
    {
        id = index;
        count = num.Count;
        CourseLogic.Instance.GetIconAssetName(num.Numbertype, out iconId, out name);
    }

    public long UniqueId
    {
        get
        {
            return id;
        }
    }
}
