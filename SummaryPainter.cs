/*
 * Paints a short text block for the single catalog entry of kind VectorDis: its name, a width line
 * with its Description, and a heading. It then adds the Min and Max of the matching chart series
 * and, if that series' zoom is not 1, the zoom. CurrentModel.PendingUpdates serves as the running
 * y position: each line is drawn there and the value is then moved down, so it keeps its advanced
 * value after the call. CurrentModel must be set beforehand.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// 選択中の系列の概要を描画します。
/// </summary>
internal sealed class SummaryPainter
{
    public static MainForm CurrentModel;
    public static void DrawSummary(PaintEventArgs pevt)
    {
        // Single throws unless exactly one entry has this kind.
        Catalog.LayerEntry entry = Catalog.Labels.Single(x => x.Kind == ToolKind.VectorDis);
        pevt.Graphics.DrawString(entry.Name, new Font("MS Gothic", 8, FontStyle.Regular), (Brush)ChartViewModes.BlackBrush, 0, SummaryPainter.CurrentModel.PendingUpdates, new StringFormat());
        // Each line moves the y position down by DefaultPointSize.
        SummaryPainter.CurrentModel.PendingUpdates = SummaryPainter.CurrentModel.PendingUpdates + SummaryPainter.CurrentModel.DefaultPointSize;
        pevt.Graphics.DrawString("試験幅:" + entry.Description, new Font("MS Gothic", 8, FontStyle.Regular), (Brush)ChartViewModes.BlackBrush, 0, SummaryPainter.CurrentModel.PendingUpdates, new StringFormat());
        SummaryPainter.CurrentModel.PendingUpdates = SummaryPainter.CurrentModel.PendingUpdates + SummaryPainter.CurrentModel.DefaultPointSize;
        pevt.Graphics.DrawString("試験影響線:", new Font("MS Gothic", 8, FontStyle.Regular), (Brush)ChartViewModes.BlackBrush, 0, SummaryPainter.CurrentModel.PendingUpdates, new StringFormat());
        SummaryPainter.CurrentModel.PendingUpdates = SummaryPainter.CurrentModel.PendingUpdates + SummaryPainter.CurrentModel.DefaultPointSize;

        // This locates the chart series whose id matches that of the series titled with the label. The
        // Min and Max below read that series.
        int index = SummaryPainter.CurrentModel.ChartSeries.FindIndex(x => x.Style.Index == SummaryPainter.CurrentModel.ChartSeries[SummaryPainter.CurrentModel.ChartSeries.FindIndex(s => s.Style.Title == entry.Name)].Style.Index);
        // Min and Max are drawn at x 10, indented from the other lines at x 0.
        pevt.Graphics.DrawString("Min:" + SummaryPainter.CurrentModel.ChartSeries[index].Style.MinX.ToString("G"), new Font("MS Gothic", 8, FontStyle.Regular), Brushes.Black, 10, SummaryPainter.CurrentModel.PendingUpdates, new StringFormat());
        SummaryPainter.CurrentModel.PendingUpdates = SummaryPainter.CurrentModel.PendingUpdates + SummaryPainter.CurrentModel.DefaultPointSize;
        pevt.Graphics.DrawString("Max:" + SummaryPainter.CurrentModel.ChartSeries[index].Style.MaxX.ToString("G"), new Font("MS Gothic", 8, FontStyle.Regular), Brushes.Black, 10, SummaryPainter.CurrentModel.PendingUpdates, new StringFormat());
        // After Max the block moves down one and a half lines, for example 18 for a
        // DefaultPointSize of 12.
        SummaryPainter.CurrentModel.PendingUpdates = SummaryPainter.CurrentModel.PendingUpdates + SummaryPainter.CurrentModel.DefaultPointSize + (SummaryPainter.CurrentModel.DefaultPointSize / 2);

        // The zoom line appears only for a zoom other than exactly 1 and adds the same
        // one-and-a-half-line gap.
        if (SummaryPainter.CurrentModel.ChartSeries[index].Style.Zoom != 1)
        {
            pevt.Graphics.DrawString("倍率:" + SummaryPainter.CurrentModel.ChartSeries[index].Style.Zoom.ToString("G"), new Font("MS Gothic", 8, FontStyle.Regular), Brushes.Black, 0, SummaryPainter.CurrentModel.PendingUpdates, new StringFormat());
            SummaryPainter.CurrentModel.PendingUpdates = SummaryPainter.CurrentModel.PendingUpdates + SummaryPainter.CurrentModel.DefaultPointSize + (SummaryPainter.CurrentModel.DefaultPointSize / 2);
        }
    }
}
