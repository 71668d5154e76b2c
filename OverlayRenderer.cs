/*
 * Holds overlay settings in static fields and manages a single subscription of OnCanvasRender to
 * the canvas Render event. ApplySettings copies values from a Catalog, builds scaled coordinates
 * when the scale is nonzero, and builds colour data and subscribes when drawing is enabled.
 * OnCanvasRender draws quads from YValues when the scale is zero and from ZValues otherwise.
 * ActiveDocument must be set before any method runs.
 */
using GLView;
using System.Drawing;

internal sealed class OverlayRenderer
{
	/// <summary>
	/// Every method dereferences this, so it must be assigned first.
	/// </summary>
	public static MainForm ActiveDocument;

	public static bool RenderEnabled;

	public static Color OverlayColor;

	public static int OverlayThickness;

	public static float OverlayScale;

	public OverlayRenderer()
	{
	}

	public static void ApplySettings(Catalog settings)
	{
		// Each enabled call also adds the settings to ChartSeries again, so repeated calls add
		// repeated entries.
		OverlayRenderer.RenderEnabled = settings.IsDraw;
		OverlayRenderer.OverlayColor = settings.Style.ColorStart;
		OverlayRenderer.OverlayThickness = settings.Style.Samples;
		OverlayRenderer.OverlayScale = settings.Style.Zoom;
		// A zero scale skips building ZValues, and rendering then reads YValues.
		if (OverlayRenderer.OverlayScale != 0f)
		{
			OverlayRenderer.ActiveDocument.ZValues = MeshBuilder.BuildMarkedPointCoordsScaled(OverlayRenderer.OverlayScale);
		}
		if (OverlayRenderer.RenderEnabled)
		{
			OverlayRenderer.ActiveDocument.ColumnIndices = MeshBuilder.BuildMarkedPointColorData(OverlayRenderer.OverlayColor, OverlayRenderer.OverlayThickness);
			// Any earlier handler is removed first, so calling this again, or calling EnableRender
			// afterwards, still draws the quads once per frame.
			OverlayRenderer.ActiveDocument.Canvas.Render -= new GLCanvas2D.RenderHandler(OverlayRenderer.OnCanvasRender);
			OverlayRenderer.ActiveDocument.Canvas.Render += new GLCanvas2D.RenderHandler(OverlayRenderer.OnCanvasRender);
			OverlayRenderer.ActiveDocument.ChartSeries.Add(settings);
		}
	}

	/// <summary>
	/// Sets the flag and subscribes without rebuilding ColumnIndices, so it draws with whatever
	/// colour data is already stored.
	/// </summary>
	public static void EnableRender()
	{
		OverlayRenderer.RenderEnabled = true;
		OverlayRenderer.ActiveDocument.Canvas.Render -= new GLCanvas2D.RenderHandler(OverlayRenderer.OnCanvasRender);
		OverlayRenderer.ActiveDocument.Canvas.Render += new GLCanvas2D.RenderHandler(OverlayRenderer.OnCanvasRender);
	}

	public static void DisableRender()
	{
		OverlayRenderer.RenderEnabled = false;
		// Removes the single subscription left by ApplySettings or EnableRender.
		OverlayRenderer.ActiveDocument.Canvas.Render -= new GLCanvas2D.RenderHandler(OverlayRenderer.OnCanvasRender);
	}

	private static void OnCanvasRender(object sender, Canvas2DRenderEventArgs e)
	{
		// Drawing also depends on the flag, so clearing it alone stops output while the handler
		// stays subscribed.
		if (OverlayRenderer.RenderEnabled)
		{
			if (OverlayRenderer.OverlayScale == 0f)
			{
				e.Graphics.FillNodeQuad(OverlayRenderer.ActiveDocument.StepIndices, OverlayRenderer.ActiveDocument.YValues, OverlayRenderer.ActiveDocument.ColumnIndices);
			}
			else
			{
				e.Graphics.FillNodeQuad(OverlayRenderer.ActiveDocument.StepIndices, OverlayRenderer.ActiveDocument.ZValues, OverlayRenderer.ActiveDocument.ColumnIndices);
			}
		}
	}
}
