/*
 * Draws an optional quad overlay on the document canvas from static state. ApplyTile copies
 * visibility, color and alpha from a Catalog; when visible, it rebuilds the corner coordinates and
 * subscribes OnOverlayRender to Canvas.Render. EnableOverlay resubscribes without rebuilding
 * coordinates, and only when XValues has entries. DisableOverlay clears the flag and unsubscribes.
 * Document must be set before any call that touches the canvas.
 */
using System.Collections.Generic;
using System.Drawing;

using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GLView;

internal sealed class VirtualQuadOverlay
{
	
	public VirtualQuadOverlay()
	{
	}
	
	public static void ApplyTile(Catalog tile)
	{
		// When IsDraw is false, an existing handler stays subscribed but draws nothing, because
		// OnOverlayRender checks this flag.
		VirtualQuadOverlay.isEnabled = tile.IsDraw;
		VirtualQuadOverlay.fillColor = tile.Style.ColorStart;
		// Used as the alpha channel in Color.FromArgb, which throws at render time for values
		// outside 0 to 255.
		VirtualQuadOverlay.opacity = tile.Style.Samples;
		if (VirtualQuadOverlay.isEnabled)
		{
			VirtualQuadOverlay.quadCoords = MeshBuilder.BuildCellCornerCoords();
			// Any existing handler is removed first, so repeated enables draw the
			// quad only once per render.
			VirtualQuadOverlay.Document.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(VirtualQuadOverlay.OnOverlayRender);
			VirtualQuadOverlay.Document.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(VirtualQuadOverlay.OnOverlayRender);
		}
	}
	
	public static void EnableOverlay()
	{
		// Reuses the coordinates from the last ApplyTile rather than building new ones.
		if (VirtualQuadOverlay.Document.XValues != null && VirtualQuadOverlay.Document.XValues.Count > 0)
		{
			VirtualQuadOverlay.isEnabled = true;
			VirtualQuadOverlay.Document.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(VirtualQuadOverlay.OnOverlayRender);
			VirtualQuadOverlay.Document.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(VirtualQuadOverlay.OnOverlayRender);
		}
	}
	
	public static void DisableOverlay()
	{
		VirtualQuadOverlay.isEnabled = false;
		VirtualQuadOverlay.Document.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(VirtualQuadOverlay.OnOverlayRender);
	}

    public static void OnOverlayRender(object sender, Canvas2DRenderEventArgs e)
    {
        if (VirtualQuadOverlay.isEnabled)
        {
            e.Graphics.DrawNodeVirtualQuad(VirtualQuadOverlay.quadCoords, Color.FromArgb(VirtualQuadOverlay.opacity, VirtualQuadOverlay.fillColor));
        }
    }

    public static MainForm Document;
	
	public static bool isEnabled;
	
	public static Color fillColor;
	
	public static int opacity;
	
	/// <summary>
	/// Built only in ApplyTile.
	/// </summary>
	private static List<float> quadCoords;
}
