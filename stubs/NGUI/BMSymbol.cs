// Stands in for NGUI: BMSymbol, a character sequence (such as an emoticon code) drawn as one image.
public class BMSymbol
{
    public string sequence;
    public int x;
    public int y;
    public int width;
    public int height;
}
