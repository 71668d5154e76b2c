/*
 * Writes one text file of curve data for an smr/rsm pair, taken from the markers of the static
 * MainForm in Series. Each written marker adds a Tune block (primary X values, then Y values) and
 * an Acc block (secondary X values, then Y values). Each block is headed by a count and name line
 * and wrapped eight values to a row. With log scale on, the points first go through
 * CurveRealization, and the realized lists are also stored in Series.NestedResults. The whole text
 * is built in memory, then written after a marker-count line.
 */
using System;
using System.Text;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZedGraph;

sealed class ChartExporter
{
    /// <summary>
    /// Must be assigned before WriteChartFile is called. Its Markers supply the curves and its
    /// NestedResults receive the realized lists.
    /// </summary>
    public static MainForm Series;
    static public void WriteChartFile(int smr, int rsm)
    {
        string source = Paths.GetWorkFolder() + StringTable.Text09 + ResourceStringCache.GetString(123386426) + smr;
        // smr and rsm are appended with no separator, so smr 3 and rsm 12 give "312" before the
        // suffix.
        string targetPath = source + ResourceStringCache.GetString(123386426) + smr + rsm + ResourceStringCache.GetString(123359179);
        string EQ = string.Empty;
        // Counts written markers from 1 and is the first index into NestedResults, so that
        // structure needs entries 1 through the number of written markers.
        int num5 = 1;

        foreach (SoilCurve child in Series.Markers)
        {
            // Markers named "-", and the placeholder made by name only (no points), are neither
            // written nor counted; the header line assumes exactly one such marker.
            if (child.name != "-" && child.primaryPoints != null)
            {
                Series.NestedResults[num5][smr][rsm].CurveName = child.name;

                // The count is taken from primaryPoints as given, before any realization below.
                EQ += Enumerable.Count(child.primaryPoints).ToString().PadLeft(5, ' ') + " Tune" + child.name + "\n";
                PointPairList pl_stat = child.primaryPoints;

                if (child.useLogScale)
                {
                    pl_stat = CurveRealization.RealizeModulusReduction(child.primaryPoints);
                    Series.NestedResults[num5][smr][rsm].PrimaryPoints.Add(pl_stat);
                }

                int i = 1;
                string tmp = string.Empty;
                foreach (PointPair pair in pl_stat)
                {
                    // i is tested before it is incremented, so every 8th value carries a trailing
                    // newline, here and in the three loops below. For example, 10 points give a
                    // row of 8 and a row of 2, and the check after the loop ends the second row.
                    // An empty list writes nothing, not even a newline.
                    if (i++ % 8 == 0)
                    {
                        tmp = "\n";
                        i = 1;
                    }
                    EQ += pair.X.ToString("e7").PadLeft(10, ' ') + tmp;
                    tmp = string.Empty;
                }
                if (pl_stat.Count % 8 != 0)
                {
                    EQ += "\n";
                }

                tmp = string.Empty;
                i = 1;
                foreach (PointPair pair in pl_stat)
                {
                    if (i++ % 8 == 0)
                    {
                        tmp = "\n";
                        i = 1;
                    }
                    EQ += pair.Y.ToString("f").PadLeft(10, ' ') + tmp;
                    tmp = string.Empty;
                }
                if (pl_stat.Count % 8 != 0)
                {
                    EQ += "\n";
                }

                // Only primaryPoints is checked for null above, so each written marker also needs
                // secondaryPoints set.
                EQ += Enumerable.Count(child.secondaryPoints).ToString().PadLeft(5, ' ') + " Acc " + child.name + "\n";
                PointPairList pl_stat1 = child.secondaryPoints;

                if (child.useLogScale)
                {
                    pl_stat1 = CurveRealization.RealizeDamping(child.secondaryPoints);
                    Series.NestedResults[num5][smr][rsm].SecondaryPoints.Add(pl_stat1);
                }

                i = 1;
                tmp = string.Empty;
                foreach (PointPair pair in pl_stat1)
                {
                    if (i++ % 8 == 0)
                    {
                        tmp = "\n";
                        i = 1;
                    }
                    EQ += pair.X.ToString("e7").PadLeft(10, ' ') + tmp;
                    tmp = string.Empty;
                }
                if (pl_stat1.Count % 8 != 0)
                {
                    EQ += "\n";
                }

                tmp = string.Empty;
                i = 1;
                foreach (PointPair pair in pl_stat1)
                {
                    if (i++ % 8 == 0)
                    {
                        tmp = "\n";
                        i = 1;
                    }
                    EQ += pair.Y.ToString(ResourceStringCache.GetString(123381858)).PadLeft(10, ' ') + tmp;
                    tmp = string.Empty;
                }
                if (pl_stat1.Count % 8 != 0)
                {
                    EQ += "\n";
                }

                num5++;
            }
        }



        using (StreamWriter sw = File.CreateText(targetPath))
        {
            // Zero-width spaces, for example inside marker names, become ordinary spaces in the
            // file.
            EQ = EQ.Replace("\u200B", "\u0020");
            sw.WriteLine((Series.Markers.Count - 1).ToString().PadLeft(5, ' '));
            sw.WriteLine(EQ);
            sw.Close();
        }
    }
}
