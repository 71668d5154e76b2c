using System.IO;

/// <summary>
/// Makes the folders the layers' value files are written to and read from (one per layer in the
/// values folder), before a transfer or after the results were cleared.
/// </summary>
internal sealed class Persistence
{
    public Persistence()
    {
    }

    public static void Prepare(MainForm form)
    {
        for (int i = 0; i < form.Layers.Count; i++)
        {
            Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text08 + ResourceStringCache.GetString(123386426) + i);
        }
    }
}
