/*
 * Draws the model's cell grid over the editor canvas by hooking the canvas Render event. Enable
 * stores the color and flag and subscribes once; Disable unsubscribes. On each render every cell's
 * outline is built from its four surrounding markers, and folded quads are filled orange. With
 * ShowNodes set, node markers and labels are drawn instead of the plain outline.
 */
using GLView;
using System.Drawing;
using System.Windows.Forms;

internal sealed class GridOverlay
{
	public static MainForm Editor;

	public static Color OverlayColor;

	public static bool ShowNodes;

	/// <summary>
	/// OnRender draws only while this is true, so Enable(color, false) stays subscribed but draws
	/// nothing.
	/// </summary>
	public static bool OverlayEnabled = false;

	public GridOverlay()
	{
	}

	public static void Enable(Color color, bool enabled)
	{
		GridOverlay.OverlayEnabled = enabled;
		GridOverlay.OverlayColor = color;
		// Any earlier Render subscription is removed first, so at most one stays hooked up.
		GridOverlay.Editor.Canvas.Render -= new GLCanvas2D.RenderHandler(GridOverlay.OnRender);
		GridOverlay.Editor.Canvas.Render += new GLCanvas2D.RenderHandler(GridOverlay.OnRender);
	}

	public static void Enable(bool enabled)
	{
		// With no XValues this call does nothing, and it does not disable an active overlay
		// either.
		if (GridOverlay.Editor.XValues != null && GridOverlay.Editor.XValues.Count > 0)
		{
			GridOverlay.Enable(ChartViewModes.DefaultFillColor, enabled);
		}
	}

	public static void Disable()
	{
		GridOverlay.OverlayEnabled = false;
		GridOverlay.Editor.Canvas.Render -= new GLCanvas2D.RenderHandler(GridOverlay.OnRender);
	}

	private static void OnRender(object sender, Canvas2DRenderEventArgs e)
	{
		if (GridOverlay.OverlayEnabled)
		{
			// Cell (i, j) reads markers at i and i + 1 and at j and j + 1, so Markers needs
			// RightMargin + 1 rows, each with TopMargin + 1 entries.
			for (int i = 0; i < GridOverlay.Editor.ModelData.RightMargin; i++)
			{
				for (int j = 0; j < GridOverlay.Editor.ModelData.TopMargin; j++)
				{
					// The fifth point repeats the first to close the outline.
					PointF[] pointFArray = new PointF[] { new PointF(GridOverlay.Editor.ModelData.Markers[i][j].X, GridOverlay.Editor.ModelData.Markers[i][j].Y), new PointF(GridOverlay.Editor.ModelData.Markers[i][j + 1].X, GridOverlay.Editor.ModelData.Markers[i][j + 1].Y), new PointF(GridOverlay.Editor.ModelData.Markers[i + 1][j + 1].X, GridOverlay.Editor.ModelData.Markers[i + 1][j + 1].Y), new PointF(GridOverlay.Editor.ModelData.Markers[i + 1][j].X, GridOverlay.Editor.ModelData.Markers[i + 1][j].Y), new PointF(GridOverlay.Editor.ModelData.Markers[i][j].X, GridOverlay.Editor.ModelData.Markers[i][j].Y) };
					// Fills stack in draw order: the faint gray Elastic fill in node view, then
					// opaque orange for folded quads, then the outline or node marks on top.
					if (GridOverlay.ShowNodes && GridOverlay.Editor.ModelData.Cells[i][j].Variable == VariableKind.Elastic)
					{
						e.Graphics.FillPolygon(pointFArray, Color.FromArgb(50, 180, 180, 180));
					}
					if (QuadValidator.IsFoldedQuad(i, j, GridOverlay.Editor.ModelData))
					{
						e.Graphics.FillPolygon(pointFArray, Color.FromArgb(230, 160, 0));
					}
					if (!GridOverlay.ShowNodes)
					{
						e.Graphics.DrawPolygon(pointFArray, GeometryHelper.ToSize(0f).Width, GridOverlay.OverlayColor);
					}
					else if (GridOverlay.ShowNodes)
					{
						// Node view draws a red box at the cell center and a col/rol label for
						// Elastic cells. It also draws a red square with a gray border at each of
						// the four corner markers, so neighbouring cells redraw the corners they
						// share.
						float size = DrawingDefaults.DefaultMargin;
						PointF pointF = GridOverlay.Editor.ModelData.Cells[i][j].Center;
						RectangleF rectangleF = new RectangleF(GeometryHelper.GetCorner(pointF, size), GeometryHelper.ToSize(size));
						e.Graphics.DrawRectangle(rectangleF, Color.Red);
						if (GridOverlay.Editor.ModelData.Cells[i][j].Variable == VariableKind.Elastic)
						{
							e.Graphics.DrawRasterText(pointF, string.Concat(GridOverlay.Editor.ModelData.Cells[i][j].col, ResourceStringCache.GetString(123380128), GridOverlay.Editor.ModelData.Cells[i][j].rol), Color.Yellow);
						}
						PointF pointF1 = new PointF(GridOverlay.Editor.ModelData.Markers[i][j].X, GridOverlay.Editor.ModelData.Markers[i][j].Y);
						rectangleF = new RectangleF(GeometryHelper.GetCorner(pointF1, size), GeometryHelper.ToSize(size));
						e.Graphics.FillRectangle(rectangleF, Color.Red);
						e.Graphics.DrawRectangle(rectangleF, Color.FromArgb(100, 100, 100));
						pointF1 = new PointF(GridOverlay.Editor.ModelData.Markers[i][j + 1].X, GridOverlay.Editor.ModelData.Markers[i][j + 1].Y);
						rectangleF = new RectangleF(GeometryHelper.GetCorner(pointF1, size), GeometryHelper.ToSize(size));
						e.Graphics.FillRectangle(rectangleF, Color.Red);
						e.Graphics.DrawRectangle(rectangleF, Color.FromArgb(100, 100, 100));
						pointF1 = new PointF(GridOverlay.Editor.ModelData.Markers[i + 1][j + 1].X, GridOverlay.Editor.ModelData.Markers[i + 1][j + 1].Y);
						rectangleF = new RectangleF(GeometryHelper.GetCorner(pointF1, size), GeometryHelper.ToSize(size));
						e.Graphics.FillRectangle(rectangleF, Color.Red);
						e.Graphics.DrawRectangle(rectangleF, Color.FromArgb(100, 100, 100));
						pointF1 = new PointF(GridOverlay.Editor.ModelData.Markers[i + 1][j].X, GridOverlay.Editor.ModelData.Markers[i + 1][j].Y);
						rectangleF = new RectangleF(GeometryHelper.GetCorner(pointF1, size), GeometryHelper.ToSize(size));
						e.Graphics.FillRectangle(rectangleF, Color.Red);
						e.Graphics.DrawRectangle(rectangleF, Color.FromArgb(100, 100, 100));
						// The dark red outline is drawn last so it sits over the corner squares.
						e.Graphics.DrawPolygon(pointFArray, GeometryHelper.ToSize(0f).Width, Color.DarkRed);
					}
				}
			}
		}
	}
}
