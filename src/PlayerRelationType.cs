// 玩家之间的关系（InvitedPlayerInfo._relation 等）
public enum PlayerRelationType
{
    Friend = 1,
}
