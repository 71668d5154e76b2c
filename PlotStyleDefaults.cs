/*
 * Holds default appearance settings for a chart as public static fields: colours, visibility flags
 * and text for the title, axes, grids and secondary axes. Every field is writable, so a change
 * made anywhere is seen by every later reader in the process.
 */
using System;
using System.Text;
using ZedGraph;
using System.Drawing;
using System.Windows.Forms;
using GLView;


using netDxf;

internal sealed class PlotStyleDefaults
{
    public static System.Drawing.Color BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
    public static System.Drawing.Color PlotBackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
    public static bool AutoScaleX = false;
    /// <summary>
    /// Text fields are read from ResourceStringCache once, when the type is first initialised, not
    /// on each access.
    /// </summary>
    public static String TitleText = ResourceStringCache.GetString(123443443);
    public static bool ShowHeader = true;
    public static bool ShowFooter = false;

    public static System.Drawing.Color HeaderColor = System.Drawing.Color.FromArgb(0, 0, 0);
    public static bool ShowHeaderLine = true;
    /// <summary>
    /// LabelTextY reads the same resource id, so both axes start with the same label text;
    /// AxisXTitle and SecondaryXTitle likewise share one id.
    /// </summary>
    public static string LabelTextX = ResourceStringCache.GetString(123443338);
    public static bool ShowAxisX = true;
    public static bool ShowAxisXMinor = false;

    public static System.Drawing.Color AxisXColor = System.Drawing.Color.FromArgb(0, 0, 0);
    public static bool ShowAxisXTicks = true;
    public static string AxisXTitle = ResourceStringCache.GetString(123443329);
    /// <summary>
    /// The primary Y axis starts hidden while its ticks and labels are flagged on, so those flags
    /// take effect only once ShowAxisY is set.
    /// </summary>
    public static bool ShowAxisY = false;
    public static bool ShowAxisYMinor = false;

    public static System.Drawing.Color AxisYColor = System.Drawing.Color.FromArgb(0, 0, 0);

    public static bool ShowAxisYTicks = true;

    /// <summary>
    /// Grid colours differ slightly between X (210, 211, 209) and Y (210, 210, 210); the secondary
    /// grid uses the same pair.
    /// </summary>
    public static System.Drawing.Color GridColorX = System.Drawing.Color.FromArgb(210, 211, 209);
    public static bool ShowGridX = true;
    public static System.Drawing.Color GridColorY = System.Drawing.Color.FromArgb(210, 210, 210);

    public static bool ShowGridY = true;
    public static string LabelTextY = ResourceStringCache.GetString(123443338);
    public static bool ShowAxisYLabels = true;
    public static bool ShowSecondaryX = false;

    public static System.Drawing.Color SecondaryXColor = System.Drawing.Color.FromArgb(0, 0, 0);

    public static bool ShowSecondaryXTicks = true;
    public static string SecondaryXTitle = ResourceStringCache.GetString(123443329);
    public static bool ShowSecondaryY = false;
    public static bool ShowSecondaryYMinor = false;

    public static System.Drawing.Color SecondaryYColor = System.Drawing.Color.FromArgb(0, 0, 0);

    public static bool ShowSecondaryYTicks = true;

    public static System.Drawing.Color SecondaryGridColorX = System.Drawing.Color.FromArgb(210, 211, 209);
    public static bool ShowSecondaryGridX = true;
    public static System.Drawing.Color SecondaryGridColorY = System.Drawing.Color.FromArgb(210, 210, 210);
}
