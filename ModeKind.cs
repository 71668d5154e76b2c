/// <summary>
/// Point tool modes: Normal ends any drawing; the others pick what clicks on the canvas build.
/// </summary>
public enum ModeKind
{
    Normal,
    Points,
    Polyline,
    CenterCircle,
    DiameterCircle
}
