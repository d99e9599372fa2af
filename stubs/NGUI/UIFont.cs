// Stand-in for NGUI 2.x UIFont (bitmap or dynamic font used by UILabel).
// No glyphs are loaded: a character is taken as half the font size wide (ASCII) or the full size
// wide (other characters), which is enough to wrap and measure text.
using System.Text;
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public enum SymbolStyle
    {
        None,
        Uncolored,
        Colored,
    }

    int mSize = 20;
    int mSpacingX = 0;
    int mSpacingY = 0;
    Font mDynamicFont;
    int mDynamicFontSize = 20;
    FontStyle mDynamicFontStyle = FontStyle.Normal;

    public Font dynamicFont
    {
        get { return mDynamicFont; }
        set { mDynamicFont = value; }
    }

    public int dynamicFontSize
    {
        get { return mDynamicFontSize; }
        set { mDynamicFontSize = value; }
    }

    public FontStyle dynamicFontStyle
    {
        get { return mDynamicFontStyle; }
        set { mDynamicFontStyle = value; }
    }

    /// <summary>
    /// Line height in pixels: the dynamic font's size when one is set, else the bitmap size.
    /// </summary>
    public int size
    {
        get { return mDynamicFont != null ? mDynamicFontSize : mSize; }
        set { if (mDynamicFont != null) mDynamicFontSize = value; else mSize = value; }
    }

    public int horizontalSpacing
    {
        get { return mSpacingX; }
        set { mSpacingX = value; }
    }

    public int verticalSpacing
    {
        get { return mSpacingY; }
        set { mSpacingY = value; }
    }

    /// <summary>
    /// Advance of one character in pixels.
    /// </summary>
    public float GetCharWidth(char c)
    {
        return (c <= 127 ? size * 0.5f : (float)size) + mSpacingX;
    }

    /// <summary>
    /// Length of a colour code ([rrggbb] or [-]) starting at index, or 0 if there is none.
    /// </summary>
    public static int ParseSymbol(string text, int index)
    {
        if (index >= text.Length || text[index] != '[') return 0;
        if (index + 2 < text.Length && text[index + 1] == '-' && text[index + 2] == ']') return 3;
        if (index + 7 < text.Length && text[index + 7] == ']')
        {
            for (int i = 1; i < 7; ++i)
            {
                if (System.Uri.IsHexDigit(text[index + i]) == false) return 0;
            }
            return 8;
        }
        return 0;
    }

    /// <summary>
    /// Printed size of the text in units of the font size (width of the widest line, height of all lines).
    /// </summary>
    public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
    {
        if (string.IsNullOrEmpty(text) || size <= 0) return Vector2.zero;
        float maxX = 0f;
        float x = 0f;
        int lines = 1;
        for (int i = 0; i < text.Length; ++i)
        {
            char c = text[i];
            if (c == '\n')
            {
                if (x > maxX) maxX = x;
                x = 0f;
                ++lines;
                continue;
            }
            if (encoding)
            {
                int skip = ParseSymbol(text, i);
                if (skip > 0) { i += skip - 1; continue; }
            }
            x += GetCharWidth(c);
        }
        if (x > maxX) maxX = x;
        float h = lines * size + (lines - 1) * mSpacingY;
        return new Vector2(maxX / size, h / size);
    }

    /// <summary>
    /// Breaks the text into lines no wider than maxWidth pixels, keeping at most maxLineCount lines
    /// (0 = any number). The result is the start of the text with line breaks put in.
    /// </summary>
    public string WrapText(string text, float maxWidth, int maxLineCount, bool encoding)
    {
        return WrapText(text, maxWidth, maxLineCount, encoding, SymbolStyle.None);
    }

    public string WrapText(string text, float maxWidth, int maxLineCount, bool encoding, SymbolStyle symbolStyle)
    {
        if (string.IsNullOrEmpty(text)) return string.Empty;
        if (maxWidth <= 0f) maxWidth = float.MaxValue;
        StringBuilder sb = new StringBuilder();
        int lines = 1;
        float x = 0f;
        for (int i = 0; i < text.Length; ++i)
        {
            char c = text[i];
            if (c == '\n')
            {
                if (maxLineCount > 0 && lines >= maxLineCount) break;
                sb.Append(c);
                ++lines;
                x = 0f;
                continue;
            }
            if (encoding)
            {
                int skip = ParseSymbol(text, i);
                if (skip > 0)
                {
                    sb.Append(text, i, skip);
                    i += skip - 1;
                    continue;
                }
            }
            float w = GetCharWidth(c);
            if (x + w > maxWidth && x > 0f)
            {
                if (maxLineCount > 0 && lines >= maxLineCount) break;
                sb.Append('\n');
                ++lines;
                x = 0f;
            }
            sb.Append(c);
            x += w;
        }
        return sb.ToString();
    }
}
