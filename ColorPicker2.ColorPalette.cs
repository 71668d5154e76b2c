using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class ColorPicker2
{
    private sealed partial class ColorPickerButton
    {
        internal sealed partial class ColorPalette
        {
            /// <summary>
            /// One swatch per basic colour, then one per palette colour after a one-row gap, eight
            /// to a row; clicking a swatch selects its colour.
            /// </summary>
            private void CreateColorButtons()
            {
                Color[] colors = mBasicColors.Concat(mPaletteColors).ToArray();
                mColorButtons = new ColorSwatch[colors.Length];
                for (int i = 0; i < colors.Length; i++)
                {
                    int row = i / 8 + (i < mBasicColors.Length ? 0 : 1);
                    mColorButtons[i] = new ColorSwatch(colors[i], Color.Black);
                    mColorButtons[i].Location = new Point(4 + i % 8 * 22, 4 + row * 22);
                    mColorButtons[i].Click += (sender, e) => SetSelectedColor(((ColorSwatch)sender).ForeColor);
                }
                Controls.AddRange(mColorButtons);
            }

            /// <summary>
            /// Eight swatch columns over eight rows (two basic, a gap, five palette rows), with the
            /// transparent button below them; it shows only while transparency is allowed.
            /// </summary>
            private void InitializeComponent()
            {
                mButton = new Button();
                SuspendLayout();
                mButton.Location = new Point(4, 4 + 8 * 22);
                mButton.Size = new Size(8 * 22 - 2, 22);
                mButton.BackColor = Color.Transparent;
                mButton.Visible = false;
                mButton.Click += (sender, e) => SetSelectedColor(Color.Transparent);
                BackColor = SystemColors.Window;
                Size = new Size(8 + 8 * 22, 8 + 9 * 22);
                Controls.Add(mButton);
                ResumeLayout(false);
            }

            public Color GetSelectedColor()
            {
                return mSelectedColor;
            }

            /// <summary>
            /// Checks the swatch of the colour, if any, and closes the drop-down holding the palette.
            /// </summary>
            public void SetSelectedColor(Color c)
            {
                mSelectedColor = c;
                foreach (ColorSwatch swatch in mColorButtons)
                {
                    swatch.Checked = swatch.ForeColor.ToArgb() == c.ToArgb() && c.A != 0;
                }
                Invalidate();
                (Parent as ToolStripDropDown)?.Close();
            }

            public void SetTransparent(bool f)
            {
                mTransparent = f;
                mButton.Visible = f;
            }

            /// <summary>
            /// Frames the palette and marks the transparent button when transparent is selected.
            /// </summary>
            private void ColorPalette_Paint(object sender, PaintEventArgs e)
            {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                if (mTransparent && mSelectedColor.A == 0)
                {
                    e.Graphics.DrawRectangle(Pens.Black, mButton.Left - 1, mButton.Top - 1, mButton.Width + 1, mButton.Height + 1);
                }
            }
        }
    }
}
