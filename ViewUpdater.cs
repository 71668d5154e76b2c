/// <summary>
/// Redraws the model canvas, the result chart and its legend once background work has changed
/// their data.
/// </summary>
internal sealed class ViewUpdater
{
    public static void Refresh(MainForm form)
    {
        form.Canvas.Invalidate();
        form.ChartControl.AxisChange();
        form.ChartControl.Invalidate();
        form.PreviewBox.Invalidate();
    }
}
