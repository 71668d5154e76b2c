/*
 * Draws a red vertical cursor line on the main form's canvas, labelled with its x position.
 * EnableCursor sets the state and hooks DrawCursor into the canvas Render event, DisableCursor
 * clears the flag and unhooks it, and DrawCursor then runs on each render. The static Canvas must
 * be assigned before any of these are called.
 */
using GLView;
using System.Drawing;

internal sealed class CursorOverlay
{
	public static MainForm Canvas;

	public static bool cursorVisible;

	private static float cursorX;

	public CursorOverlay()
	{
	}

	public static void EnableCursor(float x, bool visible)
	{
		CursorOverlay.cursorVisible = visible;
		CursorOverlay.cursorX = x;
		CursorOverlay.Canvas.Canvas.Render += new GLCanvas2D.RenderHandler(CursorOverlay.DrawCursor);
	}

	/// <summary>
	/// Reuses the x position from the last call.
	/// </summary>
	public static void EnableCursor()
	{
		CursorOverlay.cursorVisible = true;
		CursorOverlay.Canvas.Canvas.Render += new GLCanvas2D.RenderHandler(CursorOverlay.DrawCursor);
	}

	public static void DisableCursor()
	{
		CursorOverlay.cursorVisible = false;
		CursorOverlay.Canvas.Canvas.Render -= new GLCanvas2D.RenderHandler(CursorOverlay.DrawCursor);
	}

	/// <summary>
	/// The line runs from just below ModelData.Maximum to just above YScale, and the label sits
	/// beside its lower end.
	/// </summary>
	public static void DrawCursor(object sender, Canvas2DRenderEventArgs e)
	{
		if (CursorOverlay.cursorVisible)
		{
			PointF top = new PointF(CursorOverlay.cursorX, CursorOverlay.Canvas.ModelData.Maximum - 2f * GeometryHelper.ToWorld(3f));
			PointF bottom = new PointF(CursorOverlay.cursorX, CursorOverlay.Canvas.ModelData.YScale + 4f * GeometryHelper.ToWorld(3f));
			e.Graphics.DrawRasterText(new PointF(bottom.X + 2f * GeometryHelper.ToWorld(3f), bottom.Y), string.Concat(ResourceStringCache.GetString(123442322), CursorOverlay.cursorX.ToString(ResourceStringCache.GetString(123381830))), Color.Red);
			e.Graphics.DrawLine(top, bottom, GeometryHelper.ToWorld(3f), Color.Red, true);
		}
	}
}
