using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Maps a value between MinValue and MaxValue onto the colour gradient of a scale. All settings
/// are static and shared, so the last caller to set them wins.
/// </summary>
internal sealed class ColorMapper
{
    public static float MinValue;
    public static float MaxValue;
    public static SeriesStyle.Scale ColorScale;
    public static bool ShowLegend;
    /// <summary>
    /// Ends of the Custom scale.
    /// </summary>
    public static Color StartColor;
    public static Color EndColor;
    /// <summary>
    /// The colours values are mapped onto; built from ColorScale with 256 steps when first needed.
    /// </summary>
    public static List<Color> Gradient;

    public static List<Color> GradientColors
    {
        get { return Gradient; }
    }

    /// <summary>
    /// Evenly spread positions from 0 to 1, one per gradient colour, as a ColorBlend needs them.
    /// </summary>
    public static List<float> GradientPositions
    {
        get
        {
            List<float> positions = new List<float>();
            for (int i = 0; i < Gradient.Count; i++)
            {
                positions.Add(Gradient.Count > 1 ? (float)i / (Gradient.Count - 1) : 0f);
            }
            return positions;
        }
    }

    public static List<Color> CreateGradient(SeriesStyle.Scale scale, int count)
    {
        Color[] stops = GetStops(scale);
        List<Color> colors = new List<Color>(count);
        for (int i = 0; i < count; i++)
        {
            // Position along the stops; 256 steps over 5 stops puts step 128 on the middle stop.
            float t = count > 1 ? (float)i / (count - 1) * (stops.Length - 1) : 0f;
            int k = Math.Min((int)t, stops.Length - 2);
            float f = t - k;
            Color a = stops[k];
            Color b = stops[k + 1];
            colors.Add(Color.FromArgb((int)Math.Round(a.R + (b.R - a.R) * f), (int)Math.Round(a.G + (b.G - a.G) * f), (int)Math.Round(a.B + (b.B - a.B) * f)));
        }
        return colors;
    }

    private static Color[] GetStops(SeriesStyle.Scale scale)
    {
        switch (scale)
        {
            case SeriesStyle.Scale.Preset1:
                return new Color[] { Color.Black, Color.White };
            case SeriesStyle.Scale.Preset2:
                return new Color[] { Color.Blue, Color.White, Color.Red };
            case SeriesStyle.Scale.Preset3:
                return new Color[] { Color.Green, Color.Yellow, Color.Red };
            case SeriesStyle.Scale.Preset4:
                return new Color[] { Color.Black, Color.Red, Color.Yellow, Color.White };
            case SeriesStyle.Scale.Preset5:
                return new Color[] { Color.White, Color.Blue };
            case SeriesStyle.Scale.Custom:
                return new Color[] { StartColor, EndColor };
            default:
                return new Color[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red };
        }
    }

    public static Color GetColor(float value)
    {
        return GetColor(value, MinValue, MaxValue);
    }

    /// <summary>
    /// Values outside min..max take the end colours; an empty range gives the first colour.
    /// </summary>
    public static Color GetColor(float value, float min, float max)
    {
        if (Gradient == null || Gradient.Count == 0)
        {
            Gradient = CreateGradient(ColorScale, 256);
        }
        float t = max > min ? Math.Max(0f, Math.Min(1f, (value - min) / (max - min))) : 0f;
        return Gradient[(int)Math.Round(t * (Gradient.Count - 1))];
    }
}
