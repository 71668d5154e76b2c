using System.IO;

/// <summary>
/// Writes the solver's curve data files (ChartExporter.WriteChartFile) into each layer's folder of
/// the project folder: for one run, or for every run whose curve group holds data.
/// </summary>
internal sealed class CacheFlusher
{
    public static MainForm Owner;

    public CacheFlusher()
    {
    }

    public static void Flush(int layerIndex, int runIndex)
    {
        Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text09 + ResourceStringCache.GetString(123386426) + layerIndex);
        ChartExporter.WriteChartFile(layerIndex, runIndex);
    }

    public static void Flush()
    {
        for (int i = 0; i < Owner.Layers.Count; i++)
        {
            for (int j = 0; j < Owner.Layers[i].GetMultiplier(); j++)
            {
                if (Owner.Layers[i].Flags[j])
                {
                    Flush(i, j);
                }
            }
        }
    }
}
