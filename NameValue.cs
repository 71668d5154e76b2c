/// <summary>
/// Plain pair of strings, a Name and its Value.
/// </summary>
public sealed class NameValue
{
    public string Name;

    public string Value;
}
