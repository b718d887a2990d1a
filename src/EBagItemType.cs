/*
 * What an item id stands for: Item.GetBagType gives an avatar or a base item (props), NULL is unset.
 */
public enum EBagItemType
{
    NULL = -1,
    EBagItemType_BaseAvatar,
    EBagItemType_BaseItem,
    Props = EBagItemType_BaseItem,
}
