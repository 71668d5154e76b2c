using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// The grid-data folder's extra files: the model data's own values (sizes, margins, scales,
/// limits, labels, coefficients; part one) and its vertices (part two), as "x|y" lines. Load also
/// reads back the marker points PointSetStorage writes there.
/// </summary>
internal sealed class ExtraDataStore
{
    public ExtraDataStore()
    {
    }

    private static string FilePath(string folder, string name)
    {
        return Paths.GetWorkFolder() + folder + ResourceStringCache.GetString(123386426) + name;
    }

    public static void SavePartOne(MainForm form)
    {
        using (StreamWriter writer = new StreamWriter(FilePath(StringTable.Text01, "model.txt")))
        {
            SeriesSettingsStore.WriteFields(writer, form.ModelData, "");
        }
    }

    public static void SavePartTwo(MainForm form)
    {
        WritePoints(FilePath(StringTable.Text01, "vertices.txt"), form.ModelData.Vertices);
    }

    /// <summary>
    /// Files missing from an older project leave the values as they are.
    /// </summary>
    public static void Load(MainForm form, string folder)
    {
        if (File.Exists(FilePath(folder, "model.txt")))
        {
            SeriesSettingsStore.ReadFields(FilePath(folder, "model.txt"), form.ModelData);
        }
        form.ModelData.Vertices = ReadPoints(FilePath(folder, "vertices.txt"));
        form.MarkerPoints = ReadPoints(FilePath(folder, PointSetStorage.FileName));
    }

    internal static void WritePoints(string path, List<PointF> points)
    {
        using (StreamWriter writer = new StreamWriter(path))
        {
            foreach (PointF point in points)
            {
                writer.WriteLine(point.X + "|" + point.Y);
            }
        }
    }

    private static List<PointF> ReadPoints(string path)
    {
        List<PointF> points = new List<PointF>();
        if (File.Exists(path))
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('|');
                points.Add(new PointF(Convert.ToSingle(parts[0]), Convert.ToSingle(parts[1])));
            }
        }
        return points;
    }
}
