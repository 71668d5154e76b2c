/*
 * Paints a legend top-down. It shows the lithology label's name, then "Sample units", then one
 * swatch row for each distinct material index among placed nodes, in ascending order. The vertical
 * position lives in ActiveModel.PendingUpdates, which each row advances and which stays advanced
 * after the method returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed class LegendRenderer
{
	public static MainForm ActiveModel;

	public LegendRenderer()
	{
	}

	public static void DrawLegend(PaintEventArgs e)
	{
		// Single throws unless exactly one label has the Lithology kind.
		Catalog.LayerEntry entry = Enumerable.Single(Catalog.Labels, (Catalog.LayerEntry label) => label.Kind == ToolKind.Lithology);
		e.Graphics.DrawString(entry.Name, new Font("Microsoft Sans Serif", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, ActiveModel.PendingUpdates);
		ActiveModel.PendingUpdates += ActiveModel.DefaultPointSize;
		e.Graphics.DrawString("Sample units", new Font("Microsoft Sans Serif", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0f, ActiveModel.PendingUpdates);
		ActiveModel.PendingUpdates += ActiveModel.DefaultPointSize;
		// The set keeps each material index once, however many placed nodes share it.
		HashSet<int> hashSet = new HashSet<int>();
		for (int i = 0; i < ActiveModel.ModelData.Width; i++)
		{
			for (int j = 0; j < Enumerable.Count(ActiveModel.ModelData.NodesByLayer[i]); j++)
			{
				if (ActiveModel.ModelData.NodesByLayer[i][j].IsPlaced)
				{
					hashSet.Add(ActiveModel.ModelData.NodesByLayer[i][j].MaterialIndex);
				}
			}
		}
		foreach (int item in Enumerable.OrderBy(hashSet, (int g) => g))
		{
			SolidBrush brush = new SolidBrush(ActiveModel.ReportItems[item].Color());
			string text = ActiveModel.ReportItems[item].Name();
			// Index 0 is labelled with fixed text in place of its report item name.
			if (item == 0)
			{
				text = "<Rest of population>";
			}
			e.Graphics.DrawString(text, new Font("Microsoft Sans Serif", 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 35f, ActiveModel.PendingUpdates);
			e.Graphics.FillRectangle(brush, 10, ActiveModel.PendingUpdates, 15, 15);
			e.Graphics.DrawRectangle(new Pen(Color.Black, 1f), 10, ActiveModel.PendingUpdates, 15, 15);
			// Rows sit DefaultPointSize plus 5 apart, which leaves room for the 15-pixel swatch.
			// For example, a size of 12 spaces rows 17 apart.
			ActiveModel.PendingUpdates += ActiveModel.DefaultPointSize + 5;
		}
		ActiveModel.PendingUpdates += 5;
	}
}
