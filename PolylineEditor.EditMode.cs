internal sealed partial class PolylineEditor
{
    public enum EditMode
    {
        Draw,
        Append,
        Move,
        Insert,
        Delete,
        Select
    }
}
