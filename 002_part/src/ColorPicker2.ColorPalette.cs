using System.Drawing;
using System.Linq;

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
        }
    }
}
