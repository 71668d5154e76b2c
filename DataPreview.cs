using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Plain-text view of imported data or of a list of points, one "x TAB y" line per point.
/// </summary>
internal sealed class DataPreview : UserControl
{
    public static MainForm MainForm;
    internal RichTextBox TextView;

    public DataPreview()
    {
        this.TextView = new RichTextBox();
        this.TextView.Dock = DockStyle.Fill;
        this.TextView.WordWrap = false;
        this.Controls.Add(this.TextView);
    }

    public void ShowPoints(List<PointF> points)
    {
        this.TextView.Clear();
        foreach (PointF point in points)
        {
            this.TextView.AppendText(point.X + "\t" + point.Y + Environment.NewLine);
        }
    }
}
