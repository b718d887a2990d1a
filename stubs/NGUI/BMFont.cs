// Stands in for NGUI: BMFont, the glyphs and symbols of a bitmap font.
using System.Collections.Generic;

public class BMFont
{
    public int charSize = 16;
    public int texWidth;
    public int texHeight;

    Dictionary<int, BMGlyph> mDict = new Dictionary<int, BMGlyph>();
    List<BMSymbol> mSymbols = new List<BMSymbol>();

    public List<BMSymbol> symbols { get { return mSymbols; } }

    public BMGlyph GetGlyph(int index, bool createIfMissing)
    {
        BMGlyph glyph;
        if (!mDict.TryGetValue(index, out glyph) && createIfMissing)
        {
            glyph = new BMGlyph();
            glyph.index = index;
            mDict.Add(index, glyph);
        }
        return glyph;
    }

    public BMGlyph GetGlyph(int index)
    {
        return GetGlyph(index, false);
    }

    public void Clear()
    {
        mDict.Clear();
    }

    public BMSymbol GetSymbol(string sequence, bool createIfMissing)
    {
        foreach (BMSymbol s in mSymbols)
        {
            if (s.sequence == sequence) return s;
        }
        if (!createIfMissing) return null;
        BMSymbol sym = new BMSymbol();
        sym.sequence = sequence;
        mSymbols.Add(sym);
        return sym;
    }

    public void ClearSymbol()
    {
        mSymbols.Clear();
    }
}
