/// <summary>
/// A read position in an expression text. Past the end PeekCurrent gives '\0', so loops that test
/// the current character stop there.
/// </summary>
public sealed class TextCursor
{
    private readonly string text;

    private int position;

    public TextCursor(string text)
    {
        this.text = text ?? string.Empty;
    }
    public int GetPosition()
    {
        return this.position;
    }
    public bool IsAtEnd()
    {
        return this.position >= this.text.Length;
    }
    public char PeekCurrent()
    {
        return this.IsAtEnd() ? '\0' : this.text[this.position];
    }
    public void Advance()
    {
        if (!this.IsAtEnd())
        {
            this.position++;
        }
    }
    public void SkipWhitespace()
    {
        while (!this.IsAtEnd() && char.IsWhiteSpace(this.text[this.position]))
        {
            this.position++;
        }
    }
    /// <summary>
    /// The text from start up to, not including, end.
    /// </summary>
    public string Substring(int start, int end)
    {
        return this.text.Substring(start, end - start);
    }
}
