public enum BATTLE_MODE_HIT_TYPE
{
    DEFAULT = 0,
    Normal = 1,
    End = 2,
    END = 3,
}
