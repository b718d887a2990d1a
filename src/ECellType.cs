/*
 * What a wardrobe grid cell shows: an item, an empty free cell, or a locked cell.
 */
public enum ECellType
{
    Item,
    Empty,
    Lock
}
