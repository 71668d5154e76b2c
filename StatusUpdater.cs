/// <summary>
/// Writes the model's element and node counts into the main window's status bar. ActiveProject
/// must be set before the first update.
/// </summary>
internal sealed class StatusUpdater
{
    public static MainForm ActiveProject;

    public static void UpdateStatusText()
    {
        ActiveProject.StatusCoordinatesLabel.Text = ResourceStringCache.GetString(123385268) + ActiveProject.ModelData.Nodes.Count;
        ActiveProject.StatusModeLabel.Text = ResourceStringCache.GetString(123384410) + ActiveProject.ModelData.Edges.Count;
    }
}
