public sealed partial class PointSetEditorForm
{
    /// <summary>
    /// ViewOnly opens the editor with adding, showing and exporting switched off.
    /// </summary>
    public enum PanelKind
    {
        Default,
        Points,
        Texture,
        ViewOnly
    }
}
