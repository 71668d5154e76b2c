using GLView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Static overlay state for the canvas; chart must be assigned before Configure, EnableOverlay or
/// DisableOverlay run, since each touches chart.Canvas.
/// </summary>
internal sealed class OverlayRenderer6
{
    public static MainForm chart;
    public static Color markerColor;
    public static bool isEnabled;
    public static bool showLabels;
    public static float markerSize;
    public static List<bool> selectedFlags;

    /// <summary>
    /// Copies the preferences into the static fields and subscribes DrawOverlay. Calling this
    /// twice, or calling EnableOverlay after it, subscribes the handler again and draws each marker
    /// once per subscription.
    /// </summary>
    public static void Configure(Catalog graphPreferences)
    {
        markerColor = graphPreferences.Style.ColorStart;
        isEnabled = graphPreferences.IsDraw;
        showLabels = graphPreferences.Style.ShowLabels;
        markerSize = graphPreferences.Style.Zoom;
        selectedFlags = graphPreferences.Style.Visibility;

        if (isEnabled)
        {
            chart.ChartSeries.Add(graphPreferences);
        }
        chart.Canvas.Render += new GLCanvas2D.RenderHandler(DrawOverlay);
    }

    public static void EnableOverlay()
    {
        isEnabled = true;
        chart.Canvas.Render += new GLCanvas2D.RenderHandler(DrawOverlay);
    }

    /// <summary>
    /// Removing a newly created delegate still detaches, because delegate equality compares target
    /// and method; only one subscription is removed per call.
    /// </summary>
    public static void DisableOverlay()
    {
        isEnabled = false;
        chart.Canvas.Render -= new GLCanvas2D.RenderHandler(DrawOverlay);
    }

    /// <summary>
    /// Draws nothing on the first tab, when IsMiddleButtonDown is set, or when PendingEdges is empty.
    /// </summary>
    public static void DrawOverlay(object sender, Canvas2DRenderEventArgs e)
    {
        if (isEnabled && chart.TabControl.SelectedIndex > 0 && !chart.IsMiddleButtonDown && chart.ModelData.PendingEdges.Count > 0)
        {
            // Markers are drawn only when there is exactly one flag per entry in PendingEdges, so a flag
            // list of another length skips every node marker without failing.
            if (selectedFlags.Count == chart.ModelData.PendingEdges.Count)
            {
                for (int i = 0; i < selectedFlags.Count; i++)
                {
                    Cell savedNode = chart.ModelData.PendingEdges[i];
                    // Row and Column index EdgesByLayer as outer then inner list; a marker appears
                    // only where that entry's IsActive is true.
                    if (selectedFlags[i] && chart.ModelData.EdgesByLayer[savedNode.Row][savedNode.Column].IsActive)
                    {
                        PointF center = new PointF(chart.ModelData.EdgesByLayer[savedNode.Row][savedNode.Column].X, chart.ModelData.EdgesByLayer[savedNode.Row][savedNode.Column].Y);
                        e.Graphics.FillEllipse(center, ScaleHelper.GetScaledSize(markerSize), markerColor);
                        if (showLabels) 
                        {
                            // The label starts at the marker's lower-right edge, half the scaled
                            // size from its centre; for a 10 by 10 scaled size it is offset by 5
                            // in X and Y.
                            PointF shift = new PointF(center.X + ScaleHelper.GetScaledSize(markerSize).Width / 2, center.Y + ScaleHelper.GetScaledSize(markerSize).Height / 2);
                            // Labels are 1-based, so the first node in PendingEdges shows "1".
                            e.Graphics.DrawVectorText(shift, ScaleHelper.GetScaledSize(markerSize).Height * 1.5f, (i + 1).ToString(), Color.Black);
                        }
                    }
                }
            }

            // Element labels in Curves are drawn whenever the outer checks pass, regardless of the
            // flag-length match above.
            for (int i = 0; i < chart.ModelData.Curves.Count; i++)
            {
                MeshNode arc = chart.ModelData.Curves[i];
                e.Graphics.DrawRasterText(chart.ModelData.NodesByLayer[arc.GetIndex()][arc.GetGroup()].Center, (i + 1).ToString(), Color.Black);
            }
        }
    }
}

public sealed class PointMarker
{
    public int Index;
    public Shape Series;
    public PointF Location;
    public bool IsSelected;

    public PointMarker(int index, Shape series, PointF location, bool isSelected = false)
    {
        this.Index = index;
        this.Series = series;
        this.Location = location;
        this.IsSelected = isSelected;
    }

    public PointMarker(Shape series, PointF location, bool isSelected = false)
    {
        this.Series = series;
        this.Location = location;
        this.IsSelected = isSelected;
    }

    public PointMarker(PointF location, bool isSelected = false)
    {
        this.Location = location;
        this.IsSelected = isSelected;
    }
}
