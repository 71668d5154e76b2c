using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Keeps each analysis result in its own numbered file in the results folder (fields written by
/// SeriesSettingsStore.WriteFields) and reads them back into the model's results.
/// </summary>
internal sealed class ResultFileIO
{
    public ResultFileIO()
    {
    }

    public static void WriteSnapshot(AnalysisResult result, int index)
    {
        using (StreamWriter writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text07 + ResourceStringCache.GetString(123386426) + index + ".result"))
        {
            SeriesSettingsStore.WriteFields(writer, result, "");
        }
    }

    /// <summary>
    /// A project saved without a results folder loads with no results.
    /// </summary>
    public static void LoadResults(MainForm project)
    {
        project.ModelData.Regions = new List<AnalysisResult>();
        if (!Directory.Exists(Paths.GetWorkFolder() + StringTable.Text07))
        {
            return;
        }
        foreach (string path in Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text07, "*.result").OrderBy(p => Convert.ToInt32(Path.GetFileNameWithoutExtension(p))))
        {
            AnalysisResult result = new AnalysisResult();
            SeriesSettingsStore.ReadFields(path, result);
            project.ModelData.Regions.Add(result);
        }
    }
}
