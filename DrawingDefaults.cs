/// <summary>
/// Holds shared, changeable size defaults: width and height 25, margin 10.
/// </summary>
internal sealed class DrawingDefaults
{
    public static float DefaultWidth = 25f;
    public static float DefaultHeight = 25f;
    public static float DefaultMargin = 10f;
}
