// 好友、邮件等列表项被点击时的回调
public delegate void OnCtrlClickCallBack(long charId, bool selected);
