public sealed partial class MainForm
{
    /// <summary>
    /// What a mouse action on the canvas does.
    /// </summary>
    public enum EditMode
    {
        None,
        Select,
        Zoom,
        Pan,
        Point,
        Line,
        Measure,
        MeasureDistance,
        MeasureArea,
        MeasureAngle,
        MeasurePath,
        Run,
        Debug,
        ItemCursor,
        Mirror,
        Simulate,
        Region,
        Mark,
        Grid,
        WaterTable,
        Fix,
        Output
    }
}
