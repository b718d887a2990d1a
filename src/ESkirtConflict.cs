/*
 * BaseAvatar.SkirtConflict values: whether a leg item clashes with a skirt. Callers compare the
 * int field with these directly, so they are int constants; None and NotHave both mean no clash.
 */
public static class ESkirtConflict
{
    public const int None = 0;
    public const int NotHave = None;
}
