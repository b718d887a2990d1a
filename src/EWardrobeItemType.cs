/*
 * The second level tabs of the wardrobe, in the order of their buttons (Button0..Button4).
 */
public enum EWardrobeItemType
{
    Head,
    Hair,
    Top,
    Bottom,
    Shoe,
    Count
}
