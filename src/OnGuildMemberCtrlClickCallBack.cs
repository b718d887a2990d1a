// 公会成员列表项被点击时的回调
public delegate void OnGuildMemberCtrlClickCallBack(long charId, bool selected);
