using System.Collections.Generic;
using GLView;

/// <summary>
/// Fills the mesh quads with the per-node colours in HighlightedNodes (R, G, B, A per node) while
/// highlighting is on. Owner must be set before Resume or Disable runs.
/// </summary>
internal sealed class NodeHighlighter
{
    public static MainForm Owner;
    public static List<int> HighlightedNodes = new List<int>();

    public static void ResumeHighlight()
    {
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
        Owner.Canvas.Render += new GLCanvas2D.RenderHandler(OnRender);
    }

    public static void DisableHighlight()
    {
        Owner.Canvas.Render -= new GLCanvas2D.RenderHandler(OnRender);
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        e.Graphics.FillNodeQuad(Owner.StepIndices, Owner.YValues, HighlightedNodes);
    }
}
