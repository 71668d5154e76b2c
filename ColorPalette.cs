/*
 * Builds evenly spaced, fully saturated, full-brightness colors around the hue circle. Each hue is
 * converted from HSV to an opaque Color by the six-sector formula and FromRgb.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

sealed class ColorPalette
{
    public static List<Color> Palette(int NumColor)
    {
        List<Color> colors = new List<Color>(NumColor);
        // Hue step in degrees: NumColor 4 gives 90, so the hues are 0, 90, 180 and 270. NumColor 0
        // gives an empty list, and a negative value fails at the List constructor.
        double num = 360.0 / NumColor;
        for (int i = 0; i < NumColor; i++)
        {
            colors.Add(HsvToColor(i * num, 1.0, 1.0));
        }
        return colors;
    }

    public static Color HsvToColor(double hue, double saturation, double value)
    {
        Color c;
        // Sector 0 to 5 of the hue circle. The % 6 folds 360 back to sector 0, so hue 360 gives
        // the same red as hue 0. A negative hue gives a negative sector and falls to the default
        // black.
        int num = ((int)Math.Floor((double)(hue / 60.0))) % 6;
        double num2 = (hue / 60.0) - Math.Floor((double)(hue / 60.0));
        double num3 = value * (1.0 - saturation);
        double num4 = value * (1.0 - (num2 * saturation));
        double num5 = value * (1.0 - ((1.0 - num2) * saturation));
        switch (num)
        {
            case 0:
                c = FromRgb(value, num5, num3);
                break;

            case 1:
                c = FromRgb(num4, value, num3);
                break;

            case 2:
                c = FromRgb(num3, value, num5);
                break;

            case 3:
                c = FromRgb(num3, num4, value);
                break;

            case 4:
                c = FromRgb(num5, num3, value);
                break;

            case 5:
                c = FromRgb(value, num3, num4);
                break;

            default:
                c = Color.FromArgb(0xff, 0, 0, 0);
                break;
        }
        return c;
    }

    public static Color FromRgb(double red, double green, double blue)
    {
        // Channels are expected in 0 to 1, are scaled to 0 to 255 and truncated; 0.5 gives 127.
        return Color.FromArgb(0xff, (int)((byte)(red * 255.0)), (int)((byte)(green * 255.0)), (int)((byte)(blue * 255.0)));
    }
}
