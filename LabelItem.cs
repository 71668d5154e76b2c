/// <summary>
/// An entry of a CheckedComboBox: its text and whether it is checked.
/// </summary>
public sealed class LabelItem
{
    private string label;

    private bool enabled;

    public LabelItem(string label, bool enabled)
    {
        this.label = label;
        this.enabled = enabled;
    }
    public string GetLabel()
    {
        return this.label;
    }
    public bool GetEnabled()
    {
        return this.enabled;
    }
    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }
}
