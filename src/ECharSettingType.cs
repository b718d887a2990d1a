/*
 * Bits of the character's switch word that CSSettingsMsg.CharSwitch carries to the server.
 */
public enum ECharSettingType
{
    WorldChat = 1,
}
