using System;
using System.IO;

/// <summary>
/// Writes the solver's series input files (ExportWriter.ExportSeries) into each layer's folder of
/// the project folder: for one run, or for every run whose curve group holds data.
/// </summary>
internal sealed class GridExporter3
{
    public static MainForm Owner;

    public GridExporter3()
    {
    }

    /// <summary>
    /// True when the files could not be written, so the caller gives the run up.
    /// </summary>
    public static bool Export(int layerIndex, int runIndex)
    {
        try
        {
            Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text09 + ResourceStringCache.GetString(123386426) + layerIndex);
            ExportWriter.ExportSeries(layerIndex, runIndex);
            return false;
        }
        catch (Exception)
        {
            return true;
        }
    }

    public static void Export()
    {
        for (int i = 0; i < Owner.Layers.Count; i++)
        {
            for (int j = 0; j < Owner.Layers[i].GetMultiplier(); j++)
            {
                if (Owner.Layers[i].Flags[j])
                {
                    Export(i, j);
                }
            }
        }
    }
}
