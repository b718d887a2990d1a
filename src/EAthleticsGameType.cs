/// <summary>
/// Two athletics game types with fixed values: TouchHeart 0, Privity 1.
/// </summary>
public enum EAthleticsGameType
{
    TouchHeart = 0,
    Privity = 1,
}
