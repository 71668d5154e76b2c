/// <summary>
/// While attached, takes over from the marker overlay's drawing. On every render, if the active
/// cell is selected, a yellow line runs from each selected linked cell to the cursor's world
/// position. MainWindow must be set before Attach.
/// </summary>
internal sealed class HighlightOverlay2
{
    public HighlightOverlay2()
    {
    }

    public static void Attach(Cell target)
    {
        MarkerOverlay.UnsubscribeRenderHandlers();
        ActiveTarget = target;
        // Each Attach adds one more subscription, and a single Detach or Deactivate removes only
        // one of them.
        MainWindow.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(OnRender);
    }

    public static void Detach()
    {
        MarkerOverlay.SubscribeRenderHandlers();
        MainWindow.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(OnRender);
    }

    public static void Deactivate()
    {
        // Unlike Detach, this leaves the marker handlers unsubscribed.
        MarkerOverlay.UnsubscribeRenderHandlers();
        MainWindow.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(OnRender);
    }

    private static void OnRender(object sender, GLView.Canvas2DRenderEventArgs e)
    {
        if (ActiveTarget != null)
        {
            if (ActiveTarget.IsSelected)
            {
                foreach (Cell cell in ActiveTarget.LinkedCells)
                {
                    if (cell.IsSelected)
                    {
                        e.Graphics.DrawLine(cell.X, cell.Y, MainWindow.CursorWorldPoint.X, MainWindow.CursorWorldPoint.Y, System.Drawing.Color.Yellow);
                    }
                }

                return;
            }

            return;
        }
    }

    public static MainForm MainWindow;

    public static Cell ActiveTarget;
}
