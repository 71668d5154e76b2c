public sealed partial class MainForm
{
    /// <summary>
    /// Which elements the canvas shows.
    /// </summary>
    public enum DisplayMode
    {
        None,
        All,
        Visible,
        Entity,
        Layered
    }
}
