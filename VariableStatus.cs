/// <summary>
/// Outcome of looking up a name in an expression.
/// </summary>
public enum VariableStatus
{
    Ok,
    Undefined
}
