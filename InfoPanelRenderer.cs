/*
 * Writes the selected layer's text block onto a paint surface. The lines are its name, its
 * description after a cached label, and a heading, followed by the section area and inertia of the
 * chart series whose title matches the name, and the section factor when it is not 1.
 * State.PendingUpdates serves as the vertical pen position: each line is drawn at it and then
 * moves it down, and nothing here resets it.
 */
#region USING_DIRECTIVES

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

/// <summary>
/// Draws the information panel of the selected layer.
/// </summary>
internal sealed class InfoPanelRenderer
{
	public static MainForm State;

	public static void DrawInfoPanel(PaintEventArgs e)
	{
		// Single throws unless exactly one entry is marked selected.
		Catalog.LayerEntry selected = Catalog.Labels.Single(entry => entry.IsSelected);

		e.Graphics.DrawString(selected.Name, new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, State.PendingUpdates);
		State.PendingUpdates += State.DefaultPointSize;
		e.Graphics.DrawString(ResourceStringCache.GetString(123359208) + selected.Description, new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, State.PendingUpdates);
		State.PendingUpdates += State.DefaultPointSize;
		e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, State.PendingUpdates);
		State.PendingUpdates += State.DefaultPointSize;

		// The series is found by comparing its style title with the selected layer's name.
		int index = State.ChartSeries.FindIndex(series => series.Style.Title == selected.Name);

		// Section values are indented 10 units and formatted with a cached format string.
		e.Graphics.DrawString(ResourceStringCache.GetString(123442239) + State.ChartSeries[index].Section.Area.ToString(ResourceStringCache.GetString(123382140)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), Brushes.Black, 10f, State.PendingUpdates);
		State.PendingUpdates += State.DefaultPointSize;
		e.Graphics.DrawString(ResourceStringCache.GetString(123442380) + State.ChartSeries[index].Section.Inertia.ToString(ResourceStringCache.GetString(123382140)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), Brushes.Black, 10f, State.PendingUpdates);
		// A gap of one and a half lines separates the section values from what follows.
		State.PendingUpdates += State.DefaultPointSize + State.DefaultPointSize / 2;

		// Exact float comparison: a factor of exactly 1f draws nothing and leaves the position
		// unchanged.
		if (State.ChartSeries[index].Section.Factor != 1f)
		{
			e.Graphics.DrawString(ResourceStringCache.GetString(123385417) + State.ChartSeries[index].Section.Factor.ToString(ResourceStringCache.GetString(123382140)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), Brushes.Black, 0f, State.PendingUpdates);
			State.PendingUpdates += State.DefaultPointSize + State.DefaultPointSize / 2;
		}
	}
}
