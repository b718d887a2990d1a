// 玩家性别取值（与 BusinessCardInfo.Sex 等字段同值）
public static class _PlayerSex
{
    public const byte e_Sex_Man = 0;
    public const byte e_Sex_Woman = 1;
}
