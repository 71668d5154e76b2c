using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

sealed class PageRenderer
{
	public static MainForm PageLayout;
	public PageRenderer()
	{
	}

	public static void DrawPageText(System.Windows.Forms.PaintEventArgs e)
	{
		// Single throws unless exactly one catalog entry has this text, so the label must appear
		// once in Catalog.Labels.
		var label = Catalog.Labels.Single(entry => entry.Kind == ToolKind.Boundary);
		// The label is drawn at the left edge, at the vertical offset currently held in
		// PendingUpdates.
		e.Graphics.DrawString(label.Name, new System.Drawing.Font(@"Arial", 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, PageLayout.PendingUpdates);
		// Advancing the offset by DefaultPointSize after each draw stacks the next page line below
		// this one, so the order of calls sets the line order.
		PageLayout.PendingUpdates += PageLayout.DefaultPointSize;
	}

	/// <summary>
	/// The one legend row of a layer that shows only its title, drawn as DrawPageText draws its own.
	/// </summary>
	internal static void DrawTitle(System.Windows.Forms.PaintEventArgs e, MainForm form, ToolKind kind)
	{
		var label = Catalog.Labels.Single(entry => entry.Kind == kind);
		e.Graphics.DrawString(label.Name, new System.Drawing.Font(@"Arial", 8, FontStyle.Regular), ChartViewModes.BlackBrush, 0, form.PendingUpdates);
		form.PendingUpdates += form.DefaultPointSize;
	}
}
