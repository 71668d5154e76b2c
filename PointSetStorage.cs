/// <summary>
/// Writes the document's marker points to the grid-data folder; ExtraDataStore.Load reads them
/// back with the rest of that folder.
/// </summary>
internal sealed class PointSetStorage
{
    public const string FileName = "markers.txt";

    public PointSetStorage()
    {
    }

    public static void Save(MainForm form)
    {
        ExtraDataStore.WritePoints(Paths.GetWorkFolder() + StringTable.Text01 + ResourceStringCache.GetString(123386426) + FileName, form.MarkerPoints);
    }
}
