// Stands in for NGUI: BMGlyph, one character's place in a bitmap font texture.
public class BMGlyph
{
    public int index;
    public int x;
    public int y;
    public int width;
    public int height;
    public int offsetX;
    public int offsetY;
    public int advance;
    public int channel;
    public bool flipped;
}
