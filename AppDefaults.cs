/// <summary>
/// Shared defaults held as public static fields that any code may reassign: a template text, an
/// enable flag, a decimal ratio, a count limit and a float tolerance.
/// </summary>
internal sealed class AppDefaults
{
    public static string DefaultText = "Thank you very much % testers. You are awesome.\n\n(Zoom/Unzoom) back and (Zoom/Unzoom) forward \n\nKnown Issues:\n\n\n\nFixed Issues:";
    public static bool IsEnabled = true;
    public static decimal Ratio = new decimal(new int[]{65, 0, 0, 131072});
    public static int MaxCount = 100;
    public static float Tolerance = 0.0001f;
}
