/// <summary>
/// Holds the window whose profile the background jobs edit.
/// </summary>
internal sealed class ProfileOps {
    public static MainForm Editor;
}
