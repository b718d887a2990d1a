/*
 * The sex of an avatar as the game's tables and player data store it: 0 a boy, 1 a girl.
 */
public enum EAvatarSex
{
    AT_BOY = 0,
    AT_GIRL = 1,
}
