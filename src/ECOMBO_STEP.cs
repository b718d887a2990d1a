/// <summary>
/// Combo steps start at 1, so 0 names no member here.
/// </summary>
public enum ECOMBO_STEP
{
    Combo1 = 1,
    Combo2 = 2,
}
