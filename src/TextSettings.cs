/// <summary>
/// Holds a title, a subtitle and an integer count with plain getters and setters; the strings start
/// null, the count starts at zero and nothing is validated.
/// </summary>
public sealed class TextSettings
{
    private string title;
    private string subtitle;
    private int count;

    public TextSettings()
    {
    }

    public void SetTitle(string value)
    {
        this.title = value;
    }

    public string GetTitle()
    {
        return this.title;
    }

    public void SetSubtitle(string value)
    {
        this.subtitle = value;
    }

    public string GetSubtitle()
    {
        return this.subtitle;
    }

    public void SetCount(int value)
    {
        this.count = value;
    }

    public int GetCount()
    {
        return this.count;
    }
}
