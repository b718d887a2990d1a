// The index of the inputting player within a team: 0 is the first one.
public enum BATTLE_MODE_NOTE_INPUT_TYPE
{
    Nothing = -1,
    Self = 0,
}
