/*
 * Draws two point markers on the main canvas on each Render event: the point of
 * ActiveSelection.Current and the point of the static selectedTarget cell. appContext must be set
 * before SubscribeRenderHandlers adds both handlers, and UnsubscribeRenderHandlers removes them.
 * Each handler draws nothing when its source is null.
 */
using System.Drawing;
using GLView;

internal sealed class MarkerOverlay
{
	public MarkerOverlay()
	{
	}

	public static MainForm appContext;

	public static Cell selectedTarget;

	/// <summary>
	/// Each call adds both handlers again, so calls should be paired with UnsubscribeRenderHandlers
	/// to avoid drawing each marker more than once.
	/// </summary>
	public static void SubscribeRenderHandlers()
	{
		MarkerOverlay.appContext.Canvas.Render += MarkerOverlay.DrawActivePoint;
		MarkerOverlay.appContext.Canvas.Render += MarkerOverlay.DrawSelectedPoint;
	}

	public static void UnsubscribeRenderHandlers()
	{
		MarkerOverlay.appContext.Canvas.Render -= MarkerOverlay.DrawActivePoint;
		MarkerOverlay.appContext.Canvas.Render -= MarkerOverlay.DrawSelectedPoint;
	}

	public static void DrawActivePoint(object sender, Canvas2DRenderEventArgs e)
	{
		if (ActiveSelection.Current != null)
		{
			PointF pointF = ActiveSelection.Current.GetPoint();
			// The active point uses a fixed size of 10 through GeometryHelper.ToSize. The selected
			// point below uses 0.25 through GetScaledSize.
			e.Graphics.FillEllipse(pointF, GeometryHelper.ToSize(10f), ChartViewModes.AccentColor);
            e.Graphics.DrawEllipse(pointF, GeometryHelper.ToSize(10f), ChartViewModes.GreenColor);
		}
	}

	/// <summary>
	/// Draws the selected cell with a highlight fill and a black outline.
	/// </summary>
	public static void DrawSelectedPoint(object sender, Canvas2DRenderEventArgs e)
	{
		if (MarkerOverlay.selectedTarget != null)
		{
			PointF pointF = MarkerOverlay.selectedTarget.GetPoint();
			e.Graphics.FillEllipse(pointF, ScaleHelper.GetScaledSize(0.25), ChartViewModes.HighlightColor);
			e.Graphics.DrawEllipse(pointF, ScaleHelper.GetScaledSize(0.25), Color.Black);
		}
	}
}
