// 聊天内容类型：文字或语音
public enum EChatContentType
{
    /// <summary>
    /// Explicit values 0 and 1, so each kind keeps its number.
    /// </summary>
    EChatText = 0,
    EChatVoice = 1,
}
