/*
 * Draws the selection state of the extra sections over the canvas. Segments that are selected
 * inside a selected shape get a highlight line, and locked segments get markers at both ends.
 * Showing or hiding attaches or detaches the draw handler on the canvas Render event and passes
 * the same state to two tool items through ModelPart.
 */
using System.Drawing;
using GLView;

internal sealed class SelectionOverlay
{
    public static MainForm document;
    /// <summary>
    /// Checked again inside the handler, so an attached handler draws nothing while this is false.
    /// </summary>
    public static bool overlayVisible = false;

    public static void SetOverlayVisible(bool visible)
    {
        overlayVisible = visible;
        // Any existing Render handler is removed first, and one is added back only when visible,
        // so the overlay is drawn at most once per frame.
        document.Canvas.Render -= new GLCanvas2D.RenderHandler(DrawSelectionOverlay);
        if (visible)
        {
            document.Canvas.Render += new GLCanvas2D.RenderHandler(DrawSelectionOverlay);
        }
        ModelPart.SetItemValue(0, ToolKind.SegmentSelect, visible, 100);
        ModelPart.SetItemValue(0, ToolKind.SegmentHighlight, visible, 100);
    }

    public static void ShowOverlay()
    {
        overlayVisible = true;
        // Unlike SetOverlayVisible, this adds the handler without removing one first.
        document.Canvas.Render += new GLCanvas2D.RenderHandler(DrawSelectionOverlay);
        ModelPart.SetItemValue(0, ToolKind.SegmentSelect, true, 100);
        ModelPart.SetItemValue(0, ToolKind.SegmentHighlight, true, 100);
    }

    public static void HideOverlay()
    {
        overlayVisible = false;
        // Removal works with a new delegate because delegates compare equal by target and method.
        document.Canvas.Render -= new GLCanvas2D.RenderHandler(DrawSelectionOverlay);
        ModelPart.SetItemValue(0, ToolKind.SegmentSelect, false, 100);
        ModelPart.SetItemValue(0, ToolKind.SegmentHighlight, false, 100);
    }

    public static void DrawSelectionOverlay(object sender, Canvas2DRenderEventArgs e)
    {
        if (overlayVisible == true)
        {
            // Only shapes with IsSelected are drawn. Within them, a segment's selection line and
            // lock markers are decided independently.
            foreach (Shape item in document.ExtraSections)
            {
                if (item.IsSelected == true)
                {
                    foreach (LineSegment sample in item.Segments)
                    {
                        if (sample.IsSelected)
                        {
                            // A wide translucent green line (alpha 50) under a thinner black one
                            // gives the selected segment a halo; both widths go through
                            // GeometryHelper.ToWorld.
                            e.Graphics.DrawLine(sample.Start, sample.End, GeometryHelper.ToWorld(4f), Color.FromArgb(50, ChartViewModes.GreenColor));
                            e.Graphics.DrawLine(sample.Start, sample.End, GeometryHelper.ToWorld(2f), Color.Black);
                        }

                        if (sample.IsLocked == true)
                        {
                            // Each end gets a filled highlight circle with a black outline, sized
                            // by ScaleHelper.GetScaledSize(0.25).
                            e.Graphics.FillEllipse(sample.Start, ScaleHelper.GetScaledSize(0.25), ChartViewModes.HighlightColor);
                            e.Graphics.DrawEllipse(sample.Start, ScaleHelper.GetScaledSize(0.25), Color.Black);
                            e.Graphics.FillEllipse(sample.End, ScaleHelper.GetScaledSize(0.25), ChartViewModes.HighlightColor);
                            e.Graphics.DrawEllipse(sample.End, ScaleHelper.GetScaledSize(0.25), Color.Black);
                        }
                    }
                }
            }
        }
    }
}
