// BattleModeLogic asks for a note by DEFAULT or END, GUIBattleMode answers Normal or End: one value each.
public enum BATTLE_MODE_HIT_TYPE
{
    DEFAULT = 1,
    Normal = 1,
    End = 2,
    END = 2,
}
