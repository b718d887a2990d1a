// The result of a player's section, as the server sends it: plain, all combo, or all perfect.
public enum INPUT_RESULT
{
    INPUT_RESULT_NORMAL = 0,
    INPUT_RESULT_COMBO_ALL = 1,
    INPUT_RESULT_PERFECT_ALL = 2,
}
