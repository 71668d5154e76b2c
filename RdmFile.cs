using System.IO;
using System.Linq;

/// <summary>
/// Rewrites one layer's files after its sensor selection changed: the value files of its runs
/// (in the form BackgroundDataIo.LoadValues reads) and its settings file with the sensor flags.
/// </summary>
internal sealed class RdmFile
{
    public RdmFile()
    {
    }

    public static void Writefile(MainForm form, int layer)
    {
        string folder = Paths.GetWorkFolder() + StringTable.Text08 + ResourceStringCache.GetString(123386426) + layer;
        Directory.CreateDirectory(folder);
        for (int j = 0; j < form.Layers[layer].GetMultiplier(); j++)
        {
            File.WriteAllLines(folder + ResourceStringCache.GetString(123386426) + layer + j + ResourceStringCache.GetString(123356406), form.CurveGroups[layer][j].Values.Select(v => v.ToString()));
        }
    }

    public static void Writesensor(MainForm form, int layer)
    {
        Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text05);
        SeriesSettingsStore.Save(form.Layers[layer], layer);
    }
}
