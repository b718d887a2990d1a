/// <summary>
/// Three states for a battle-mode button; NORMAL is the zero default.
/// </summary>
public enum BATTLE_MODE_BTN_STATE
{
    NORMAL = 0,
    CLICKED = 1,
    UNCLICK = 2,
}
