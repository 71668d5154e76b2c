/// <summary>
/// Global export settings: three switches, all on by default, and three default texts read from
/// ResourceStringCache when the class initializes.
/// </summary>
sealed class ExportFlags
{
    public static bool UseCurves = true;
    public static bool UseLabels = true;
    public static bool UseTitles = true;
    public static string DefaultText1 = ResourceStringCache.GetString(123339305);
    public static string DefaultText2 = ResourceStringCache.GetString(123339460);
    public static string DefaultText3 = ResourceStringCache.GetString(123339389);
}
