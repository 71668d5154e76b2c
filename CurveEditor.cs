/*
 * Splits each element in the selected element's layer into two, at a new midpoint cell, when the
 * canvas is clicked. Document must be assigned before AttachMouseDown, because both attach and
 * detach reach the canvas through it. The handler builds a replacement element list and appends
 * midpoints to the layer's edge cells. It then swaps in the new list, sorts the edges by X and
 * recomputes bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

internal sealed class CurveEditor
{
    public static MainForm Document;

    public CurveEditor()
    {
    }

    public static void AttachMouseDown()
    {
        CurveEditor.Document.Canvas.MouseDown += OnCanvasMouseDown;
    }

    public static void DetachMouseDown()
    {
        CurveEditor.Document.Canvas.MouseDown -= OnCanvasMouseDown;
    }

    /// <summary>
    /// Runs on every canvas mouse down. The canvas is invalidated at the end even when nothing is
    /// selected or the selection is not a whole segment, so those clicks only repaint.
    /// </summary>
    private static void OnCanvasMouseDown(object sender, MouseEventArgs e)
    {
        if (ActiveSelection.CurrentElement != null)
        {
            SegmentKind kind = ActiveSelection.CurrentElement.Owner;
            if (kind == SegmentKind.Whole)
            {
                // Results go into this separate list, and the layer's list is replaced only after
                // the loop, so the loop walks the original elements.
                List<Element> updated = new List<Element>();
                int groupIndex = ActiveSelection.CurrentElement.Kind;
                for (int i = 0; i < Enumerable.Count<Element>(CurveEditor.Document.ModelData.NodesByLayer[groupIndex]); i++)
                {
                    Element source = CurveEditor.Document.ModelData.NodesByLayer[groupIndex][i];
                    updated.Add(source);
                    // The midpoint averages nodes 0 and 2, so (0,0) and (4,2) give (2,1). Each
                    // element needs at least four node slots.
                    Cell midpoint = new Cell()
                    {
                        IsActive = true,
                        IsVisible = true,
                        X = (source.GetNodes()[0].X + source.GetNodes()[2].X) / 2f,
                        Y = (source.GetNodes()[0].Y + source.GetNodes()[2].Y) / 2f
                    };
                    Element first = new Element();
                    first.IsPlaced = source.IsPlaced;
                    first.SetLayer(source.GetLayer());
                    first.SetFillColor(source.GetFillColor());
                    first.MaterialIndex = source.MaterialIndex;
                    first.Owner = SegmentKind.FirstHalf;
                    first.GetNodes()[0] = source.GetNodes()[0];
                    first.GetNodes()[1] = midpoint;
                    first.GetNodes()[2] = source.GetNodes()[2];
                    first.GetNodes()[3] = source.GetNodes()[3];
                    // Center and Offset are computed only after all four node slots are filled, so
                    // these calls are given the finished element.
                    first.Center = CentroidCalculator.ComputeCentroid(first);
                    first.Offset = LayoutUpdater.Evaluate(first);
                    Element second = new Element() { IsPlaced = source.IsPlaced };
                    second.SetLayer(source.GetLayer());
                    second.SetFillColor(source.GetFillColor());
                    second.MaterialIndex = source.MaterialIndex;
                    second.Owner = SegmentKind.SecondHalf;
                    second.GetNodes()[0] = source.GetNodes()[0];
                    second.GetNodes()[1] = source.GetNodes()[1];
                    second.GetNodes()[2] = source.GetNodes()[2];
                    second.GetNodes()[3] = midpoint;
                    second.Center = CentroidCalculator.ComputeCentroid(second);
                    second.Offset = LayoutUpdater.Evaluate(second);
                    CurveEditor.Document.ModelData.EdgesByLayer[groupIndex].Add(midpoint);
                    // The source is added to the list before Detach runs, and Detach and both
                    // Attach calls receive that same list, in this order.
                    source.Detach(updated);
                    first.Attach(updated);
                    second.Attach(updated);
                }
                CurveEditor.Document.ModelData.NodesByLayer[groupIndex] = updated;
                // Midpoints were appended at the end, so sorting by X restores order along the
                // axis. OrderBy is stable, so cells with equal X keep their earlier relative
                // order.
                CurveEditor.Document.ModelData.EdgesByLayer[groupIndex] = Enumerable.ToList<Cell>(Enumerable.OrderBy<Cell, float>((IEnumerable<Cell>)CurveEditor.Document.ModelData.EdgesByLayer[groupIndex], cell => cell.X));
                StatisticsCalculator.ComputeBounds();
            }
        }
        CurveEditor.Document.Canvas.Invalidate();
    }
}
