/*
 * The kind of a mall item (MallItem.ItemType): an avatar (clothes) has the value of
 * EBagItemType_BaseAvatar, as LimitBuyMgr fills it, an action (a prop) that of EBagItemType_BaseItem,
 * as UIMallItem reads it; an action is only selected on click.
 */
public enum EMallItemType
{
    Avatar = 0,
    Action = 1,
}
