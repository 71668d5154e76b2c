/// <summary>
/// Event payload for looking up one name: the name asked for, the value a handler gives back and
/// whether the handler knew the name.
/// </summary>
public sealed class PropertyBag : System.EventArgs
{
    private string name;

    private double value;

    private VariableStatus status;

    public string GetName()
    {
        return this.name;
    }
    public void SetName(string value)
    {
        this.name = value;
    }
    public double GetValue()
    {
        return this.value;
    }
    public void SetValue(double value)
    {
        this.value = value;
    }
    public VariableStatus GetStatus()
    {
        return this.status;
    }
    public void SetStatus(VariableStatus value)
    {
        this.status = value;
    }
}
