/*
 * Saves and loads a project as two pipe-separated text files in a work-folder subdirectory.
 * Info.txt holds the chromatogram count and each chromatogram's peak count, and Chromatograms.ch4m
 * holds one line per peak. LoadProject dispatches either to the indexed reader, which matches
 * SaveProject's layout, or to the legacy reader, which uses one shared peak count and plot bounds.
 * Both readers rebuild ModelData.EdgesByLayer and append to UniquePoints and PendingEdges. The
 * indexed reader also fills Edges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

internal class SessionIO
{
    public SessionIO()
    { 
    }

    public static void SaveProject(MainForm form)
    {
        int i;
        int j;

        // For example, Height 2 with 3 and 1 peaks writes "Chromatograms|2",
        // "ChromatogramNumber|Peaks", "ID|0|3" and "ID|1|1".
        using (StreamWriter writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + "\\Info.txt"))
        {
            writer.WriteLine("Chromatograms|" + form.ModelData.Height);
            writer.WriteLine("ChromatogramNumber|Peaks");
            for (i = 0; i < form.ModelData.Height; i++)
                writer.WriteLine("ID|" + i + "|" + form.ModelData.EdgesByLayer[i].Count());
            writer.Close();
        }

        using (StreamWriter writer1 = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + "\\Chromatograms.ch4m"))
        {
            // Each row is X|Y|IsLocked|IsFixed|BoundaryFlag|Marker, with the booleans written as 0
            // or 1. Rows are written chromatogram by chromatogram, the same nesting
            // LoadIndexedProject reads back.
            for (i = 0; i < form.ModelData.Height; i++)
                for (j = 0; j < form.ModelData.EdgesByLayer[i].Count(); j++)
                    writer1.WriteLine(form.ModelData.EdgesByLayer[i][j].X + "|" + form.ModelData.EdgesByLayer[i][j].Y + "|" + Convert.ToInt32(form.ModelData.EdgesByLayer[i][j].IsLocked) + "|" + Convert.ToInt32(form.ModelData.EdgesByLayer[i][j].IsFixed) + "|" + form.ModelData.EdgesByLayer[i][j].BoundaryFlag + "|" + form.ModelData.EdgesByLayer[i][j].Marker);
            writer1.Close();
        }
    }

    public static void LoadProject(MainForm form, string str)
    {
        // The check compares bare file names exactly, so "Info.txt" must match in case.
        if (Directory.GetFiles(Paths.GetWorkFolder() + str).Select(s => Path.GetFileName(s)).ToList().Contains("Info.txt"))
            LoadIndexedProject(form, str);
        else
            LoadLegacyProject(form, str);
    }

    private static void LoadIndexedProject(MainForm form, string str)
    {
        int i; int j;
        string[] words;
        using (StreamReader reader = new StreamReader(Paths.GetWorkFolder() + str + "\\Info.txt"))
        {
            while (reader.Peek() > -1)
            {
                // The "ChromatogramNumber|Peaks" header matches neither branch and is skipped.
                words = reader.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "Chromatograms")
                {
                    form.ModelData.Height = Convert.ToInt32(words[1]);
                    // The array is created when the Chromatograms line is read, so that line must
                    // come before any ID line.
                    form.ModelData.EdgesByLayer = new List<Cell>[form.ModelData.Height];
                }

                if (words[0] == "ID")
                {
                    // Placeholder Cells are created here and filled later. For example, "ID|1|3"
                    // puts three new Cells at index 1.
                    form.ModelData.EdgesByLayer[Convert.ToInt32(words[1])] = new List<Cell>();
                    for (int k = 0; k < Convert.ToInt32(words[2]); k++)
                        form.ModelData.EdgesByLayer[Convert.ToInt32(words[1])].Add(new Cell());
                }
            }
            reader.Close();
        }

        using (StreamReader reader1 = new StreamReader(Paths.GetWorkFolder() + str + "\\Chromatograms.ch4m"))
        {
            form.ModelData.Edges = new List<Cell>();
            // Coefficients is sized by Width and starts as all zeros.
            form.ModelData.Coefficients = new float[form.ModelData.Width];
            for (i = 0; i < form.ModelData.Height; i++)
            {
                List<Cell> row = new List<Cell>();
                for (j = 0; j < form.ModelData.EdgesByLayer[i].Count(); j++)
                {
                    // Lines are consumed in the saved nesting order, so the file must hold at
                    // least as many lines as the ID counts add up to.
                    words = reader1.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // Reset is called before the fields are assigned, so the values read from the
                    // file are not overwritten.
                    form.ModelData.EdgesByLayer[i][j].Reset();
                    form.ModelData.EdgesByLayer[i][j].X = Convert.ToSingle(words[0]);
                    form.ModelData.EdgesByLayer[i][j].Y = Convert.ToSingle(words[1]);
                    // The stored 0 or 1 is converted through an int, so any nonzero value reads as
                    // true.
                    form.ModelData.EdgesByLayer[i][j].IsLocked = Convert.ToBoolean(Convert.ToInt32(words[2]));
                    form.ModelData.EdgesByLayer[i][j].IsFixed = Convert.ToBoolean(Convert.ToInt32(words[3]));
                    form.ModelData.EdgesByLayer[i][j].BoundaryFlag = Convert.ToInt32(words[4]);
                    form.ModelData.EdgesByLayer[i][j].Marker = Convert.ToInt32(words[5]);
                    form.ModelData.EdgesByLayer[i][j].IsActive = true;
                    // Every loaded peak adds a point to UniquePoints, whatever its flags. Points are
                    // appended, because UniquePoints is not cleared here.
                    form.ModelData.UniquePoints.Add(new System.Drawing.PointF(form.ModelData.EdgesByLayer[i][j].X, form.ModelData.EdgesByLayer[i][j].Y));

                    // Any peak with a positive Marker is marked with IsSelected and also kept in
                    // PendingEdges.
                    if (form.ModelData.EdgesByLayer[i][j].Marker > 0)
                    {
                        form.ModelData.EdgesByLayer[i][j].IsSelected = true;
                        // PendingEdges is not cleared here, so marked peaks are appended to
                        // whatever it already holds.
                        form.ModelData.PendingEdges.Add(form.ModelData.EdgesByLayer[i][j]);
                    }
                    row.Add(form.ModelData.EdgesByLayer[i][j]);

                }
                // Each chromatogram's peaks go into Edges in reverse file order. For example, rows
                // a,b,c then d,e give Edges = c,b,a,e,d.
                row.Reverse();
                form.ModelData.Edges.AddRange(row);
            }
            reader1.Close();
        }
    }

    /// <summary>
    /// The legacy layout has a single peak count LeftMargin shared by all chromatograms, plus plot bounds
    /// in Info.txt. Each peak row has seven columns, starting with Number, and its booleans are stored
    /// as text for Convert.ToBoolean.
    /// </summary>
    private static void LoadLegacyProject(MainForm form, string str)
    {
        string[] words;
        Cell node;
        using (StreamReader reader = new StreamReader(Paths.GetWorkFolder() + str + "\\Info.txt"))
        {
            while (reader.Peek() > -1)
            {
                words = reader.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Each recognised key sets one ModelData field, and unknown keys are ignored. Note
                // that yBottom is stored in XScale and yTop in YScale.
                if (words[0] == "Chromatograms")
                {
                    form.ModelData.Height = Convert.ToInt32(words[1]);
                }
                if (words[0] == "Peaks")
                {
                    form.ModelData.LeftMargin = Convert.ToInt32(words[1]);
                }
                if (words[0] == "xLeft")
                {
                    form.ModelData.Minimum = Convert.ToSingle(words[1]);
                }
                if (words[0] == "yBottom")
                {
                    form.ModelData.XScale = Convert.ToSingle(words[1]);
                }
                if (words[0] == "xRight")
                {
                    form.ModelData.Maximum = Convert.ToSingle(words[1]);
                }
                if (words[0] == "yTop")
                {
                    form.ModelData.YScale = Convert.ToSingle(words[1]);
                }
            }
            reader.Close();
        }

        using (StreamReader reader1 = new StreamReader(Paths.GetWorkFolder() + str + "\\Chromatograms.ch4m"))
        {
            // The legacy Info.txt has no per-chromatogram counts, so the array is allocated here
            // once Height is known.
            form.ModelData.EdgesByLayer = new List<Cell>[form.ModelData.Height];
            form.ModelData.Edges = new List<Cell>();
            form.ModelData.Coefficients = new float[form.ModelData.Width];
            for (int i = 0; i < form.ModelData.Height; i++)
            {
                List<Cell> chromatogram = new List<Cell>();
                // Every chromatogram reads the same LeftMargin number of lines. For example,
                // Height 3 with Peaks 4 reads 12 lines.
                for (int j = 0; j < form.ModelData.LeftMargin; j++)
                {
                    words = reader1.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    node = new Cell();
                    node.Reset();
                    node.Number = Convert.ToInt32(words[0]);
                    node.X = Convert.ToSingle(words[1]);
                    node.Y = Convert.ToSingle(words[2]);
                    // Convert.ToBoolean on a string accepts "True" or "False" in any case, and
                    // throws FormatException for "1" or "0".
                    node.ShowLabel = Convert.ToBoolean(words[3]);
                    node.IsLocked = Convert.ToBoolean(words[4]);
                    node.BoundaryFlag = Convert.ToInt32(words[5]);
                    node.Marker = Convert.ToInt32(words[6]);
                    node.IsActive = true;
                    // Unlike the indexed loader, only peaks with ShowLabel set add a point to
                    // UniquePoints. Nothing is added to Edges here.
                    if (node.ShowLabel)
                        form.ModelData.UniquePoints.Add(new System.Drawing.PointF(node.X, node.Y));
                    chromatogram.Add(node);

                    if (node.Marker > 0)
                    {
                        node.IsSelected = true;
                        form.ModelData.PendingEdges.Add(node);
                    }
                }
                // Each chromatogram's list is kept in file order. Unlike the indexed reader,
                // nothing is reversed.
                form.ModelData.EdgesByLayer[i] = chromatogram;
            }
            reader1.Close();
        }
    }
}
