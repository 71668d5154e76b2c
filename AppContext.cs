/// <summary>
/// The program's main window, set when its graph view is built.
/// </summary>
internal static class AppContext
{
    public static MainForm Main;
}
