/// <summary>
/// An enum whose only member, Scrollbar, has the value 0.
/// </summary>
public enum UpdateMusicLstType
{
    Scrollbar = 0,
}
