/*
 * Draws a progress bar entirely in its own OnPaint, which runs because the constructor sets the
 * UserPaint style. The colour and text setters store their value and invalidate, so each change is
 * repainted at once. Each paint draws the empty bar first, then a fill in proportion to Value over
 * Maximum, then, if text is enabled, the value as centred text.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public class LabeledProgressBar : ProgressBar
{
    private System.ComponentModel.IContainer components = null;

    private Color jz_progressBarColor = SystemColors.Highlight;
    private Boolean jz_isPercent = true;

    public LabeledProgressBar()
    {
        InitializeComponent();
        //Triggers the paint events of the control
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
    }

    public Color GetBarColor()
    {
        return jz_progressBarColor;
    }

    public void SetBarColor(Color value)
    {
        jz_progressBarColor = value;
        this.Invalidate();
    }

    public Boolean GetShowText()
    {
        return jz_isPercent;
    }

    public void SetShowText(Boolean value)
    {
        jz_isPercent = value;
        this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Rectangle rec = this.ClientRectangle;
        Graphics g;
        Font font;

        // Initialization
        g = e.Graphics;
        // IsSupported is false when visual styles are off, and then only the coloured fill below
        // is painted.
        if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalBar(g, rec); // Draw the progressbar background - the box

        // A Value above zero means Maximum is at least that large, so the division never uses
        // zero. At zero, no fill is drawn. Example: Value 30, Maximum 120 and a width of 200 give
        // a 50-pixel fill.
        if (Value > 0)
        {
            Rectangle rect = new Rectangle(rec.X, rec.Y, (int)Math.Round(((float)Value / Maximum) * rec.Width), rec.Height);
            if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalChunks(g, rect); // Draw the progressbar

            // Performs the fill of the progressbar
            SolidBrush brush = new SolidBrush(jz_progressBarColor);
            g.FillRectangle(brush, rect);
        }

        if (GetShowText()) // Percentage check
        {
            font = new Font(FontFamily.GenericSansSerif, 8);
            try
            {
                SizeF textSize = g.MeasureString(String.Format(ResourceStringCache.GetString(123381891), Value), font);
                // Centres the text both ways and shifts it 2 pixels down. Text 30 pixels wide in a
                // bar 100 pixels wide starts at x 35.
                Point location = new Point((int)((rec.Width / 2) - (textSize.Width / 2)), (int)((rec.Height / 2) - (textSize.Height / 2) + 2));

                g.DrawString(String.Format(ResourceStringCache.GetString(123381912), Value), font, Brushes.Black, location);
            }
            finally
            {
                // The font is created on every paint, so it is released here even if measuring or
                // drawing throws.
                font.Dispose();
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = ResourceStringCache.GetString(123381908);
        this.Size = new Size(100, 23);
        this.ResumeLayout(false);
    }
}
