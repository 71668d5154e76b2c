/*
 * Draws every region's loads and members as circles on the 2D canvas through its Render event.
 * Each load cell is marked in blue at its grid point, and each member in red at the centre of its
 * node.
 */
#region USING_DIRECTIVES

using System.Drawing;

using GLView;

#endregion

/// <summary>
/// Draws markers on the loads and members of every result.
/// </summary>
internal sealed class MarkerOverlay2
{
	public static MainForm State;
	public static Color PendingColor;
	public static bool IsEnabled;

	/// <summary>
	/// Each Enable call adds one more subscription, so calling it twice draws each marker twice per
	/// frame; Disable removes one.
	/// </summary>
	public static void Enable(Color color, bool enabled)
	{
		PendingColor = color;
		IsEnabled = enabled;
		State.Canvas.Render += new GLCanvas2D.RenderHandler(RenderMarkers);
	}

	public static void Enable()
	{
		IsEnabled = true;
		State.Canvas.Render += new GLCanvas2D.RenderHandler(RenderMarkers);
	}

	public static void Disable()
	{
		IsEnabled = false;
		State.Canvas.Render -= new GLCanvas2D.RenderHandler(RenderMarkers);
	}

	public static void RenderMarkers(object sender, Canvas2DRenderEventArgs e)
	{
		// Drawing happens only on the first tab, while enabled, and not while the middle mouse
		// button is held.
		if (State.TabControl.SelectedIndex == 0 && IsEnabled && !State.IsMiddleButtonDown)
		{
			SizeF size;
			foreach (AnalysisResult result in State.ModelData.Regions)
			{
				foreach (Cell cell in result.Loads)
				{
					PointF point = new PointF(State.ModelData.EdgesByLayer[cell.Row][cell.Column].X, State.ModelData.EdgesByLayer[cell.Row][cell.Column].Y);
					size = GeometryHelper.ToSize(1f);
					e.Graphics.DrawCircle(point, 0.25f, size.Height, Color.Blue, false);
				}
				foreach (Element element in result.Members)
				{
					PointF center = State.ModelData.NodesByLayer[element.Kind][element.Role].Center;
					size = GeometryHelper.ToSize(1f);
					e.Graphics.DrawCircle(center, 0.25f, size.Height, Color.Red, false);
				}
			}
		}
	}
}
