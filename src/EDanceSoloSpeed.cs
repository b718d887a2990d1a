/// <summary>
/// Three solo speeds with fixed values: slow 0, middle 1, quick 2.
/// </summary>
public enum EDanceSoloSpeed
{
    DANCE_SOLO_SPEED_SLOW = 0,
    DANCE_SOLO_SPEED_MIDDLE = 1,
    DANCE_SOLO_SPEED_QUICK = 2,
}
