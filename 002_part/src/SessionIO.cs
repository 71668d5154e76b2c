using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

internal class SessionIO
{
    public SessionIO()
    { 
    }

    /// <summary>
    /// Writes two files into the project folder: Info.txt holds the chromatogram count and one
    /// "ID|index|peakCount" row per chromatogram, and Chromatograms.ch4m holds one pipe-separated
    /// row per peak in chromatogram order. LoadIndexedProject reads them back in this order.
    /// </summary>
    public static void SaveProject(MainForm asd)
    {
        int i;
        int j;

        using (StreamWriter writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + "\\Info.txt"))
        {
            writer.WriteLine("Chromatograms|" + asd.ModelData.Height);
            writer.WriteLine("ChromatogramNumber|Peaks");
            for (i = 0; i < asd.ModelData.Height; i++)
                writer.WriteLine("ID|" + i + "|" + asd.ModelData.EdgesByLayer[i].Count());
            writer.Close();
        }

        using (StreamWriter writer1 = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + "\\Chromatograms.ch4m"))
        {
            for (i = 0; i < asd.ModelData.Height; i++)
                for (j = 0; j < asd.ModelData.EdgesByLayer[i].Count(); j++)
                    writer1.WriteLine(asd.ModelData.EdgesByLayer[i][j].X + "|" + asd.ModelData.EdgesByLayer[i][j].Y + "|" + Convert.ToInt32(asd.ModelData.EdgesByLayer[i][j].IsLocked) + "|" + Convert.ToInt32(asd.ModelData.EdgesByLayer[i][j].IsFixed) + "|" + asd.ModelData.EdgesByLayer[i][j].BoundaryFlag + "|" + asd.ModelData.EdgesByLayer[i][j].Marker);
            writer1.Close();
        }
    }

    /// <summary>
    /// The presence of Info.txt decides the format. A folder with Info.txt goes to the indexed
    /// loader, and a folder without it goes to LoadLegacyProject.
    /// </summary>
    public static void LoadProject(MainForm asd, string str)
    {
        if (Directory.GetFiles(Paths.GetWorkFolder() + str).Select(s => Path.GetFileName(s)).ToList().Contains("Info.txt"))
            LoadIndexedProject(asd, str);
        else
            LoadLegacyProject(asd, str);
    }

    /// <summary>
    /// Reads Info.txt first to size every chromatogram's list, then reads exactly that many peak
    /// rows from Chromatograms.ch4m. If the two files disagree on the count, ReadLine returns null
    /// and the Split throws.
    /// </summary>
    private static void LoadIndexedProject(MainForm asd, string str)
    {
        int i; int j;
        string[] words;
        using (StreamReader reader = new StreamReader(Paths.GetWorkFolder() + str + "\\Info.txt"))
        {
            while (reader.Peek() > -1)
            {
                words = reader.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "Chromatograms")
                {
                    // A "Chromatograms" row must come before any "ID" row, because the ID branch
                    // indexes into the array allocated here.
                    asd.ModelData.Height = Convert.ToInt32(words[1]);
                    asd.ModelData.EdgesByLayer = new List<Cell>[asd.ModelData.Height];
                }

                if (words[0] == "ID")
                {
                    asd.ModelData.EdgesByLayer[Convert.ToInt32(words[1])] = new List<Cell>();
                    for (int k = 0; k < Convert.ToInt32(words[2]); k++)
                        asd.ModelData.EdgesByLayer[Convert.ToInt32(words[1])].Add(new Cell());
                }
            }
            reader.Close();
        }

        using (StreamReader reader1 = new StreamReader(Paths.GetWorkFolder() + str + "\\Chromatograms.ch4m"))
        {
            asd.ModelData.Edges = new List<Cell>();
            asd.ModelData.Coefficients = new float[asd.ModelData.Width];
            for (i = 0; i < asd.ModelData.Height; i++)
            {
                List<Cell> ad = new List<Cell>();
                for (j = 0; j < asd.ModelData.EdgesByLayer[i].Count(); j++)
                {
                    words = reader1.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // Reset is called before the fields are assigned, so the values read from the
                    // file are not overwritten.
                    asd.ModelData.EdgesByLayer[i][j].Reset();
                    asd.ModelData.EdgesByLayer[i][j].X = Convert.ToSingle(words[0]);
                    asd.ModelData.EdgesByLayer[i][j].Y = Convert.ToSingle(words[1]);
                    asd.ModelData.EdgesByLayer[i][j].IsLocked = Convert.ToBoolean(Convert.ToInt32(words[2]));
                    asd.ModelData.EdgesByLayer[i][j].IsFixed = Convert.ToBoolean(Convert.ToInt32(words[3]));
                    asd.ModelData.EdgesByLayer[i][j].BoundaryFlag = Convert.ToInt32(words[4]);
                    asd.ModelData.EdgesByLayer[i][j].Marker = Convert.ToInt32(words[5]);
                    asd.ModelData.EdgesByLayer[i][j].IsActive = true;
                    // Every loaded peak adds a point to UniquePoints, whatever its flags. Points are
                    // appended, because UniquePoints is not cleared here.
                    asd.ModelData.UniquePoints.Add(new System.Drawing.PointF(asd.ModelData.EdgesByLayer[i][j].X, asd.ModelData.EdgesByLayer[i][j].Y));

                    // Any peak with a positive Marker is marked with IsSelected and also kept in
                    // PendingEdges.
                    if (asd.ModelData.EdgesByLayer[i][j].Marker > 0)
                    {
                        asd.ModelData.EdgesByLayer[i][j].IsSelected = true;
                        asd.ModelData.PendingEdges.Add(asd.ModelData.EdgesByLayer[i][j]);
                    }
                    ad.Add(asd.ModelData.EdgesByLayer[i][j]);

                }
                // Each chromatogram's peaks go into Edges in reverse file order. For example, rows
                // a,b,c then d,e give Edges = c,b,a,e,d.
                ad.Reverse();
                asd.ModelData.Edges.AddRange(ad);
            }
            reader1.Close();
        }
    }

    /// <summary>
    /// The legacy layout has a single peak count LeftMargin shared by all chromatograms, plus plot bounds
    /// in Info.txt. Each peak row has seven columns, starting with Number, and its booleans are stored
    /// as text for Convert.ToBoolean.
    /// </summary>
    private static void LoadLegacyProject(MainForm asd, string str)
    {
        string[] words;
        Cell ch;
        using (StreamReader reader = new StreamReader(Paths.GetWorkFolder() + str + "\\Info.txt"))
        {
            while (reader.Peek() > -1)
            {
                words = reader.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "Chromatograms")
                {
                    asd.ModelData.Height = Convert.ToInt32(words[1]);
                }
                if (words[0] == "Peaks")
                {
                    asd.ModelData.LeftMargin = Convert.ToInt32(words[1]);
                }
                if (words[0] == "xLeft")
                {
                    asd.ModelData.Minimum = Convert.ToSingle(words[1]);
                }
                if (words[0] == "yBottom")
                {
                    asd.ModelData.XScale = Convert.ToSingle(words[1]);
                }
                if (words[0] == "xRight")
                {
                    asd.ModelData.Maximum = Convert.ToSingle(words[1]);
                }
                if (words[0] == "yTop")
                {
                    asd.ModelData.YScale = Convert.ToSingle(words[1]);
                }
            }
            reader.Close();
        }

        using (StreamReader reader1 = new StreamReader(Paths.GetWorkFolder() + str + "\\Chromatograms.ch4m"))
        {
            asd.ModelData.EdgesByLayer = new List<Cell>[asd.ModelData.Height];
            asd.ModelData.Edges = new List<Cell>();
            asd.ModelData.Coefficients = new float[asd.ModelData.Width];
            for (int i = 0; i < asd.ModelData.Height; i++)
            {
                List<Cell> chromatogram = new List<Cell>();
                for (int j = 0; j < asd.ModelData.LeftMargin; j++)
                {
                    words = reader1.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    ch = new Cell();
                    ch.Reset();
                    ch.Number = Convert.ToInt32(words[0]);
                    ch.X = Convert.ToSingle(words[1]);
                    ch.Y = Convert.ToSingle(words[2]);
                    ch.ShowLabel = Convert.ToBoolean(words[3]);
                    ch.IsLocked = Convert.ToBoolean(words[4]);
                    ch.BoundaryFlag = Convert.ToInt32(words[5]);
                    ch.Marker = Convert.ToInt32(words[6]);
                    ch.IsActive = true;
                    // Unlike the indexed loader, only peaks with ShowLabel set add a point to
                    // UniquePoints. Nothing is added to Edges here.
                    if (ch.ShowLabel)
                        asd.ModelData.UniquePoints.Add(new System.Drawing.PointF(ch.X, ch.Y));
                    chromatogram.Add(ch);

                    if (ch.Marker > 0)
                    {
                        ch.IsSelected = true;
                        asd.ModelData.PendingEdges.Add(ch);
                    }
                }
                asd.ModelData.EdgesByLayer[i] = chromatogram;
            }
            reader1.Close();
        }
    }
}
