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
            writer.WriteLine("Chromatograms|" + asd.ModelData.fxq);
            writer.WriteLine("ChromatogramNumber|Peaks");
            for (i = 0; i < asd.ModelData.fxq; i++)
                writer.WriteLine("ID|" + i + "|" + asd.ModelData.fyj[i].Count());
            writer.Close();
        }

        using (StreamWriter writer1 = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + "\\Chromatograms.ch4m"))
        {
            for (i = 0; i < asd.ModelData.fxq; i++)
                for (j = 0; j < asd.ModelData.fyj[i].Count(); j++)
                    writer1.WriteLine(asd.ModelData.fyj[i][j].X + "|" + asd.ModelData.fyj[i][j].Y + "|" + Convert.ToInt32(asd.ModelData.fyj[i][j].IsLocked) + "|" + Convert.ToInt32(asd.ModelData.fyj[i][j].IsFixed) + "|" + asd.ModelData.fyj[i][j].BoundaryFlag + "|" + asd.ModelData.fyj[i][j].Marker);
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
                    asd.ModelData.fxq = Convert.ToInt32(words[1]);
                    asd.ModelData.fyj = new List<Cell>[asd.ModelData.fxq];
                }

                if (words[0] == "ID")
                {
                    asd.ModelData.fyj[Convert.ToInt32(words[1])] = new List<Cell>();
                    for (int k = 0; k < Convert.ToInt32(words[2]); k++)
                        asd.ModelData.fyj[Convert.ToInt32(words[1])].Add(new Cell());
                }
            }
            reader.Close();
        }

        using (StreamReader reader1 = new StreamReader(Paths.GetWorkFolder() + str + "\\Chromatograms.ch4m"))
        {
            asd.ModelData.fyl = new List<Cell>();
            asd.ModelData.fzo = new float[(int)asd.ModelData.fxo];
            for (i = 0; i < asd.ModelData.fxq; i++)
            {
                List<Cell> ad = new List<Cell>();
                for (j = 0; j < asd.ModelData.fyj[i].Count(); j++)
                {
                    words = reader1.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // ler is called before the fields are assigned, so the values read from the
                    // file are not overwritten.
                    asd.ModelData.fyj[i][j].ler();
                    asd.ModelData.fyj[i][j].X = Convert.ToSingle(words[0]);
                    asd.ModelData.fyj[i][j].Y = Convert.ToSingle(words[1]);
                    asd.ModelData.fyj[i][j].IsLocked = Convert.ToBoolean(Convert.ToInt32(words[2]));
                    asd.ModelData.fyj[i][j].IsFixed = Convert.ToBoolean(Convert.ToInt32(words[3]));
                    asd.ModelData.fyj[i][j].BoundaryFlag = Convert.ToInt32(words[4]);
                    asd.ModelData.fyj[i][j].Marker = Convert.ToInt32(words[5]);
                    asd.ModelData.fyj[i][j].IsActive = true;
                    // Every loaded peak adds a point to fym, whatever its flags. Points are
                    // appended, because fym is not cleared here.
                    asd.ModelData.fym.Add(new System.Drawing.PointF(asd.ModelData.fyj[i][j].X, asd.ModelData.fyj[i][j].Y));

                    // Any peak with a positive lcw is marked with lcy and also kept in fyn.
                    if (asd.ModelData.fyj[i][j].Marker > 0)
                    {
                        asd.ModelData.fyj[i][j].IsSelected = true;
                        asd.ModelData.fyn.Add(asd.ModelData.fyj[i][j]);
                    }
                    ad.Add(asd.ModelData.fyj[i][j]);

                }
                // Each chromatogram's peaks go into fyl in reverse file order. For example, rows
                // a,b,c then d,e give fyl = c,b,a,e,d.
                ad.Reverse();
                asd.ModelData.fyl.AddRange(ad);
            }
            reader1.Close();
        }
    }

    /// <summary>
    /// The legacy layout has a single peak count fxr shared by all chromatograms, plus plot bounds
    /// in Info.txt. Each peak row has seven columns, starting with lcs, and its booleans are stored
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
                    asd.ModelData.fxq = Convert.ToInt32(words[1]);
                }
                if (words[0] == "Peaks")
                {
                    asd.ModelData.fxr = Convert.ToInt32(words[1]);
                }
                if (words[0] == "xLeft")
                {
                    asd.ModelData.fyx = Convert.ToSingle(words[1]);
                }
                if (words[0] == "yBottom")
                {
                    asd.ModelData.fyz = Convert.ToSingle(words[1]);
                }
                if (words[0] == "xRight")
                {
                    asd.ModelData.fyy = Convert.ToSingle(words[1]);
                }
                if (words[0] == "yTop")
                {
                    asd.ModelData.fza = Convert.ToSingle(words[1]);
                }
            }
            reader.Close();
        }

        using (StreamReader reader1 = new StreamReader(Paths.GetWorkFolder() + str + "\\Chromatograms.ch4m"))
        {
            asd.ModelData.fyj = new List<Cell>[asd.ModelData.fxq];
            asd.ModelData.fyl = new List<Cell>();
            asd.ModelData.fzo = new float[(int)asd.ModelData.fxo];
            for (int i = 0; i < asd.ModelData.fxq; i++)
            {
                List<Cell> chromatogram = new List<Cell>();
                for (int j = 0; j < asd.ModelData.fxr; j++)
                {
                    words = reader1.ReadLine().Split(new Char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    ch = new Cell();
                    ch.ler();
                    ch.Number = Convert.ToInt32(words[0]);
                    ch.X = Convert.ToSingle(words[1]);
                    ch.Y = Convert.ToSingle(words[2]);
                    ch.ShowLabel = Convert.ToBoolean(words[3]);
                    ch.IsLocked = Convert.ToBoolean(words[4]);
                    ch.BoundaryFlag = Convert.ToInt32(words[5]);
                    ch.Marker = Convert.ToInt32(words[6]);
                    ch.IsActive = true;
                    // Unlike the indexed loader, only peaks with lcx set add a point to fym.
                    // Nothing is added to fyl here.
                    if (ch.ShowLabel)
                        asd.ModelData.fym.Add(new System.Drawing.PointF(ch.X, ch.Y));
                    chromatogram.Add(ch);

                    if (ch.Marker > 0)
                    {
                        ch.IsSelected = true;
                        asd.ModelData.fyn.Add(ch);
                    }
                }
                asd.ModelData.fyj[i] = chromatogram;
            }
            reader1.Close();
        }
    }
}
