// Stand-in for NGUI 2.x UILabel: a text widget. It holds its text, font and layout settings;
// processedText (the wrapped text) and relativeSize are computed from the text length.
using UnityEngine;

public class UILabel : UIWidget
{
    UIFont mFont;
    string mText = string.Empty;
    int mLineWidth = 0;
    int mMaxLineCount = 0;
    bool mEncoding = true;
    bool mPassword = false;
    UIFont.SymbolStyle mSymbols = UIFont.SymbolStyle.Uncolored;
    string mProcessedText = null;

    public UIFont font
    {
        get { return mFont; }
        set { mFont = value; MarkAsChanged(); }
    }

    public string text
    {
        get { return mText; }
        set
        {
            string v = value ?? string.Empty;
            if (mText != v)
            {
                mText = v;
                MarkAsChanged();
            }
        }
    }

    public int lineWidth
    {
        get { return mLineWidth; }
        set { mLineWidth = value; MarkAsChanged(); }
    }

    public int maxLineCount
    {
        get { return mMaxLineCount; }
        set { mMaxLineCount = value; MarkAsChanged(); }
    }

    public bool multiLine
    {
        get { return mMaxLineCount != 1; }
        set { mMaxLineCount = value ? 0 : 1; MarkAsChanged(); }
    }

    public bool supportEncoding
    {
        get { return mEncoding; }
        set { mEncoding = value; MarkAsChanged(); }
    }

    public UIFont.SymbolStyle symbolStyle
    {
        get { return mSymbols; }
        set { mSymbols = value; MarkAsChanged(); }
    }

    public bool password
    {
        get { return mPassword; }
        set { mPassword = value; MarkAsChanged(); }
    }

    /// <summary>
    /// The text as it would be shown: stars for a password, wrapped to lineWidth and cut to maxLineCount.
    /// </summary>
    public string processedText
    {
        get
        {
            if (mProcessedText == null) mProcessedText = ProcessText();
            return mProcessedText;
        }
    }

    public override Vector2 relativeSize
    {
        get
        {
            string s = processedText;
            if (mFont != null) return mFont.CalculatePrintedSize(s, mEncoding, mSymbols);
            // Without a font, a character is half a unit (ASCII) or one unit wide and a line is one unit high.
            float maxX = 0f, x = 0f;
            int lines = string.IsNullOrEmpty(s) ? 0 : 1;
            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];
                if (c == '\n') { if (x > maxX) maxX = x; x = 0f; ++lines; continue; }
                if (mEncoding)
                {
                    int skip = UIFont.ParseSymbol(s, i);
                    if (skip > 0) { i += skip - 1; continue; }
                }
                x += c <= 127 ? 0.5f : 1f;
            }
            if (x > maxX) maxX = x;
            return new Vector2(maxX, lines);
        }
    }

    string ProcessText()
    {
        string s = mText;
        if (mPassword) s = new string('*', s.Length);
        if (mFont != null && (mLineWidth > 0 || mMaxLineCount > 0))
        {
            s = mFont.WrapText(s, mLineWidth, mMaxLineCount, mEncoding, mSymbols);
        }
        else if (mMaxLineCount > 0)
        {
            string[] parts = s.Split('\n');
            if (parts.Length > mMaxLineCount) s = string.Join("\n", parts, 0, mMaxLineCount);
        }
        return s;
    }

    public override void MarkAsChanged()
    {
        mProcessedText = null;
        base.MarkAsChanged();
    }

    /// <summary>
    /// Marks the text as changed without touching the widget's geometry.
    /// </summary>
    public void MarkAsChangedLite()
    {
        mProcessedText = null;
        mChanged = true;
    }
}
