using System.IO;
using System.Windows.Forms;

/// <summary>
/// Imports the model (the mesh point groups and the model data kept with them) from another
/// project file into Owner, the way ProjectImporter and ProjectLoader import their parts: the
/// model folder's entries are extracted to the import folder, read, and the folder deleted.
/// </summary>
internal sealed class ModelImporter
{
    public static MainForm Owner;

    public ModelImporter()
    {
    }

    /// <summary>
    /// False when the dialog is cancelled or the file cannot be extracted.
    /// </summary>
    public static bool Import()
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() != DialogResult.OK || ZipExtractor.ExtractEntries(dialog.FileName, StringTable.Text01))
        {
            return false;
        }
        try
        {
            SessionIO.LoadProject(Owner, StringTable.Text12);
            ExtraDataStore.Load(Owner, StringTable.Text12);
        }
        finally
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
        }
        return true;
    }
}
