using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// Keeps the document's point buffer in the points folder as "x,y" lines, the form
/// PolylineEditor.LoadPoints reads.
/// </summary>
internal sealed class PointsFileStore
{
    public PointsFileStore()
    {
    }

    private static string FilePath()
    {
        return Paths.GetWorkFolder() + StringTable.Text03 + ResourceStringCache.GetString(123386426) + "points.txt";
    }

    public static void Save(List<PointF> points)
    {
        using (StreamWriter writer = new StreamWriter(FilePath()))
        {
            foreach (PointF point in points)
            {
                writer.WriteLine(point.X + "," + point.Y);
            }
        }
    }

    /// <summary>
    /// A project saved without the file keeps an empty buffer.
    /// </summary>
    public static void Load(MainForm form)
    {
        form.PointsBuffer = new List<PointF>();
        if (File.Exists(FilePath()))
        {
            PolylineEditor.ActiveDocument = form;
            PolylineEditor.LoadPoints(FilePath());
        }
    }
}
