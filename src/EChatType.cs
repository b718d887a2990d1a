// 聊天对象列表类型，与 EONLINE_QUERY_TYPE 同序
public enum EChatType
{
    Friend = 0,
    Attention = 1,
    Relation = 2,
    Dance = 3,
    Company = 4,
    Room = 5,
    /// <summary>
    /// Max is 6, the count of the list types 0 to 5 above it.
    /// </summary>
    Max = 6,
}
