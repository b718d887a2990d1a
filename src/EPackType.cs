/*
 * Pack kinds of a mall item (MallItem.ItemType) beyond avatars, items and actions: a suit.
 */
public enum EPackType
{
    EPackType_TaoZhuang = 3
}
