/*
 * The third level tabs of the wardrobe, each the number of its button (/Far/Lv3/ButtonN). The
 * wardrobe screen holds twelve of these buttons, so End is 12.
 */
public enum EWardrobeSuitType
{
    Head = 0,
    AllBody = 1,
    Wind = 2,
    Spell = 3,
    UpperBody = 4,
    LowerBody = 5,
    Shoe = 6,
    BlingBling = 7,
    End = 12
}
