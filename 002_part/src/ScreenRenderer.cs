/// <summary>
/// Shows the page of a tab in the main window: a tab whose first catalog is a chart shows the chart
/// control with that catalog's pane, every other tab (the model page included) shows the canvas.
/// </summary>
internal sealed class ScreenRenderer
{
    private MainForm mainForm;

    public ScreenRenderer(MainForm mainForm)
    {
        this.mainForm = mainForm;
    }

    public void ShowPage(int tabIndex)
    {
        bool isChart = tabIndex > 0 && tabIndex < this.mainForm.TabGroups.Count && this.mainForm.TabGroups[tabIndex].Count > 0 && this.mainForm.TabGroups[tabIndex][0].Target == SelectionTarget.Chart;
        this.mainForm.ChartControl.Visible = isChart;
        this.mainForm.Canvas.Visible = !isChart;
        if (isChart)
        {
            this.mainForm.ActivePane = this.mainForm.TabGroups[tabIndex][0].PaneState;
            GraphPaneState.Restore(this.mainForm.ActivePane, this.mainForm.ChartControl);
            this.mainForm.ChartControl.AxisChange();
            this.mainForm.ChartControl.Invalidate();
        }
        else
        {
            this.mainForm.Canvas.Invalidate();
        }
    }
}
