/*
 * Paints the cells listed in the model's samples as red polygons on the canvas. EnableHighlight
 * and StartHighlight set the flag and subscribe the render handler; StopHighlight clears the flag
 * and unsubscribes. Each paint fills one polygon per sample, using the sample's index as the row
 * and its group as the column into the edge grid.
 */
using System.Collections.Generic;
using System.Drawing;
using GLView;

internal sealed class HighlightOverlay
{
    public static MainForm mainForm;

    public static bool isHighlightEnabled;

    public HighlightOverlay()
    {
    }

    public static void EnableHighlight(bool enabled)
    {
        isHighlightEnabled = enabled;
        mainForm.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void StartHighlight(bool enabled)
    {
        isHighlightEnabled = true;
        mainForm.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void StopHighlight()
    {
        isHighlightEnabled = false;
        mainForm.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        if (isHighlightEnabled)
        {
            // While the flag is false nothing is drawn, even if the handler is still subscribed.
            foreach (MeshNode node in mainForm.ModelData.Samples)
            {
                e.Graphics.FillPolygon(BuildCellPolygon(mainForm, node.GetIndex(), node.GetGroup()).ToArray(), Color.Red);
            }
        }
    }

    /// <summary>
    /// Corners in order (r,c), (r,c+1), (r+1,c+1), (r+1,c), so row+1 and column+1 must be in range
    /// of EdgesByLayer.
    /// </summary>
    private static List<PointF> BuildCellPolygon(MainForm form, int row, int column)
    {
        return new List<PointF>() { 
			new PointF(form.ModelData.EdgesByLayer[row][column].X, form.ModelData.EdgesByLayer[row][column].Y), 
			new PointF(form.ModelData.EdgesByLayer[row][column + 1].X, form.ModelData.EdgesByLayer[row][column + 1].Y), 
			new PointF(form.ModelData.EdgesByLayer[row + 1][column + 1].X, form.ModelData.EdgesByLayer[row + 1][column + 1].Y), 
			new PointF(form.ModelData.EdgesByLayer[row + 1][column].X, form.ModelData.EdgesByLayer[row + 1][column].Y) };
    }
}
