/*
 * The dance modes. Modes from DANCE_MODE_DYNAMIC up to DANCE_MODE_MAX are real modes (the
 * servers' mode numbers); DANCE_MODE_DEFAULT is the no-mode layout of rooms.
 */
public enum EDanceMode
{
    DANCE_MODE_NONE = 0,
    DANCE_MODE_DEFAULT = DANCE_MODE_NONE,
    DANCE_MODE_DYNAMIC = 1,
    DANCE_MODE_TRADITIONAL = 2,
    DANCE_MODE_LOVERS_DYNAMIC = 3,
    DANCE_MODE_LOVERS_TRADITIONAL = 4,
    DANCE_MODE_BATTLE = 5,
    DANCE_MODE_MAX = 6,
}
