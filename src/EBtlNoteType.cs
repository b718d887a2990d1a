/// <summary>
/// Four note kinds with fixed values 0 to 3: click, press, slide up, slide down.
/// </summary>
public enum EBtlNoteType
{
    CLICK = 0,
    PRESS = 1,
    SLIDE_UP = 2,
    SLIDE_DOWN = 3,
}
