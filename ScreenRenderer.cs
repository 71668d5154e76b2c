/// <summary>
/// Shows the page of a tab in the main window. The tab's first catalog gives the active pane (the
/// legend reads it on canvas pages too); a tab whose first catalog is a chart shows the chart
/// control with that pane, every other tab (the model page included) shows the canvas
/// and hands each of its display layers to the canvas renderer of the layer's kind.
/// </summary>
internal sealed class ScreenRenderer
{
    private MainForm mainForm;

    public ScreenRenderer(MainForm mainForm)
    {
        this.mainForm = mainForm;
        MaterialOverlay.Document = mainForm;
        mainForm.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(this.DrawSections);
    }

    // A shown DXF series draws the sections of the file being imported in its colour, a shown
    // polyline series the imported sections in their own colours.
    private void DrawSections(object sender, GLView.Canvas2DRenderEventArgs e)
    {
        int tabIndex = this.mainForm.TabControl.SelectedIndex;
        if (tabIndex < 0 || tabIndex >= this.mainForm.TabGroups.Count)
        {
            return;
        }
        foreach (Catalog series in this.mainForm.TabGroups[tabIndex])
        {
            if (series.IsDraw && (series.Style.Mode == ToolKind.DXF || series.Style.Mode == ToolKind.Polyline))
            {
                foreach (Shape shape in series.Style.Mode == ToolKind.DXF ? this.mainForm.LoadedSections : this.mainForm.ExtraSections)
                {
                    if (shape.IsVisible)
                    {
                        e.Graphics.DrawPolyline(shape.Points.ToArray(), GeometryHelper.ToWorld(shape.Width), series.Style.Mode == ToolKind.DXF ? series.Style.ColorStart : shape.LineColor, false);
                    }
                }
            }
        }
    }

    public void ShowPage(int tabIndex)
    {
        bool isChart = tabIndex > 0 && tabIndex < this.mainForm.TabGroups.Count && this.mainForm.TabGroups[tabIndex].Count > 0 && this.mainForm.TabGroups[tabIndex][0].Target == SelectionTarget.Chart;
        this.mainForm.ChartControl.Visible = isChart;
        this.mainForm.ChartActionsButton.Enabled = this.mainForm.ChartExportItem.Enabled = this.mainForm.ChartFitItem.Enabled = this.mainForm.ChartReportItem.Enabled = isChart;
        this.mainForm.Canvas.Visible = !isChart;
        if (tabIndex >= 0) this.mainForm.ActivePane = this.mainForm.TabGroups[tabIndex][0].PaneState;
        if (isChart)
        {
            GraphPaneState.Restore(this.mainForm.ActivePane, this.mainForm.ChartControl);
            this.mainForm.ChartControl.AxisChange();
            this.mainForm.ChartControl.Invalidate();
        }
        else
        {
            // Each layer renderer adds its Render handler and its shown layer again, so the old ones
            // are taken off first.
            this.mainForm.ChartSeries = new System.Collections.Generic.List<Catalog>();
            OverlayRenderer.DisableRender(); ForceDiagramOverlay.HideLoads(); ZoneOverlayRenderer.Disable(); ZoneOverlay.HideZone(); VirtualQuadOverlay.DisableOverlay(); OverlayRenderer2.Disable();
            OverlayRenderer3.DisableOverlay(); OverlayRenderer6.DisableOverlay(); ArrowOverlay.Disable(); ArrowOverlay2.DisableRendering(); FillLayerRenderer.DisableRender(); NodeMarkOverlay.DisableRender(); PolygonOverlay2.Disable();
            MaterialOverlay.Hide();
            foreach (Catalog layer in tabIndex < 0 ? new System.Collections.Generic.List<Catalog>() : this.mainForm.TabGroups[tabIndex])
            {
                switch (layer.Style.Mode)
                {
                    case ToolKind.Model: OverlayRenderer.ApplySettings(layer); break;
                    case ToolKind.Grid: case ToolKind.Distortion: ForceDiagramOverlay.ShowLoadCase(layer); break;
                    case ToolKind.Region: ZoneOverlayRenderer.UpdateZones(layer); break;
                    case ToolKind.Lithology: MaterialOverlay.Show(layer); break;
                    case ToolKind.zoneSelectd: ZoneOverlay.ApplyZone(layer); break;
                    case ToolKind.GridVirtual: VirtualQuadOverlay.ApplyTile(layer); break;
                    case ToolKind.Boundary: OverlayRenderer2.ApplyOptions(layer); break;
                    case ToolKind.SliceLine: OverlayRenderer3.LoadSettings(layer); break;
                    case ToolKind.Output: OverlayRenderer6.Configure(layer); break;
                    case ToolKind.VectorDis: ArrowOverlay.Configure(layer); break;
                    case ToolKind.VectorVel: ArrowOverlay2.EnqueueArrow(layer); break;
                    case ToolKind.OutNum: OutputNumberOverlay.SetRenderEnabled(layer.Style.ColorStart, layer.IsDraw); break;
                    case ToolKind.Mark: NodeMarkOverlay.SetActive(layer.IsDraw); break;
                    case ToolKind.WaterTable: PolygonOverlay2.Enable(layer.Style.ColorStart, layer.IsDraw, false); break;
                    default: if (layer.Target == SelectionTarget.Node && layer.Style.FillStyle == SeriesStyle.FillKind.Solid) FillLayerRenderer.ApplySettings(layer); break;
                }
            }
            this.mainForm.Canvas.Invalidate();
        }
    }
}
