/*
 * Draws a cached text at each grid cell whose ShowLabel is set, chosen by its Marker value 1 to 5,
 * whenever the canvas raises Render. Other marker values draw nothing.
 */
#region USING_DIRECTIVES

using System.Drawing;
using System.Linq;

using GLView;

#endregion

/// <summary>
/// Draws the type labels of the marked nodes.
/// </summary>
internal sealed class PointLabelRenderer
{
	public static MainForm State;
	public static bool LabelsVisible;

	/// <summary>
	/// Each enable call adds one more subscription to Render, and DisableLabels removes one.
	/// </summary>
	public static void EnableLabels(Color color, bool visible)
	{
		LabelsVisible = visible;
		State.Canvas.Render += new GLCanvas2D.RenderHandler(DrawLabels);
	}

	public static void EnableLabels()
	{
		LabelsVisible = true;
		State.Canvas.Render += new GLCanvas2D.RenderHandler(DrawLabels);
	}

	public static void DisableLabels()
	{
		LabelsVisible = false;
		State.Canvas.Render -= new GLCanvas2D.RenderHandler(DrawLabels);
	}

	public static void DrawLabels(object sender, Canvas2DRenderEventArgs e)
	{
		// Unlike the marker overlay there is no tab check: labels draw on any tab, but not while
		// the middle button is held.
		if (LabelsVisible && !State.IsMiddleButtonDown)
		{
			// Every cell of every row is visited on each render.
			for (int row = 0; row < State.ModelData.Height; row++)
			{
				for (int col = 0; col < State.ModelData.EdgesByLayer[row].Count(); col++)
				{
					Cell cell = State.ModelData.EdgesByLayer[row][col];
					if (cell.ShowLabel)
					{
						if (cell.Marker == 1)
						{
							e.Graphics.DrawRasterText(cell.X, cell.Y, ResourceStringCache.GetString(123372586), Color.Black);
						}
						else if (cell.Marker == 2)
						{
							e.Graphics.DrawRasterText(cell.X, cell.Y, ResourceStringCache.GetString(123372578), Color.Black);
						}
						else if (cell.Marker == 3)
						{
							e.Graphics.DrawRasterText(cell.X, cell.Y, ResourceStringCache.GetString(123442430), Color.Black);
						}
						else if (cell.Marker == 4)
						{
							e.Graphics.DrawRasterText(cell.X, cell.Y, ResourceStringCache.GetString(123442421), Color.Black);
						}
						else if (cell.Marker == 5)
						{
							e.Graphics.DrawRasterText(cell.X, cell.Y, ResourceStringCache.GetString(123442317), Color.Black);
						}
					}
				}
			}
		}
	}
}
