public sealed partial class PolygonTool
{
    public enum InputMode
    {
        Line,
        Polygon,
        Parametric
    }
}
