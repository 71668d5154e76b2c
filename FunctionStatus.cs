/// <summary>
/// Outcome of evaluating a function call in an expression.
/// </summary>
public enum FunctionStatus
{
    Ok,
    Undefined,
    WrongArgumentCount
}
