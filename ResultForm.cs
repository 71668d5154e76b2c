/// <summary>
/// Tags of the two curves of a velocity-spectrum chart that CurveRatioForm divides: entry 0 is the
/// input curve (denominator) and entry 1 the computed one (numerator).
/// </summary>
internal static class ResultForm
{
    public static readonly string[] postFix = { ResultKind.Input.ToString(), ResultKind.Average.ToString() };
}
