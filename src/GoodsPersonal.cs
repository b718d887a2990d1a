// 个人物品相关的取值
public static class GoodsPersonal
{
    // 玩家性别，与 _sex 字段同值
    public enum PlayerSex
    {
        Male = 0,
    }
}
