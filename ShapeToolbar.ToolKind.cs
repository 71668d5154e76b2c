public sealed partial class ShapeToolbar
{
    public enum ToolKind
    {
        None,
        Select,
        AddObject
    }
}
