/// <summary>
/// PlayerCountLimitDB 的存储键；NONE 与 MAX 为界限，不可作为键
/// </summary>
public enum ELRATEC_SAVEDATA
{
    ELRATEC_SAVEDATA_NONE = 0,
    ELRATEC_SAVEDATA_MAX,
}
