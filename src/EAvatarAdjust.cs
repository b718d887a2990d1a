/*
 * The body details a player may adjust, the index into BaseAvatar.sCustom.
 */
public enum EAvatarAdjust
{
    EAvatarAdjust_Head,
    EAvatarAdjust_Shoulder,
    EAvatarAdjust_Chest,
    EAvatarAdjust_Arm,
    EAvatarAdjust_Waist,
    EAvatarAdjust_Hip,
    EAvatarAdjust_LegLen,
    EAvatarAdjust_LegWeight,
    EAvatarAdjust_Max
}
