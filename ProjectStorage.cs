/*
 * Saves and restores model, view and solver settings as a text file of key|value lines in the work
 * folder. SaveProject writes the keys in groups, following each group with the same line from
 * ResourceStringCache. LoadProject reads lines in any order and applies each one by its key.
 * Unknown lines and those group lines are skipped unless they split into a known key and a value.
 * Both methods build the same path, and a key repeated in the file is applied each time, so its
 * last value wins.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Reflection;
using netDxf.Entities;
using GLView;
using netDxf;
using ZedGraph;
using System.IO.Compression;
using netDxf.Tables;
using netDxf.Collections;
using netDxf.Blocks;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

internal sealed class ProjectStorage
{
    public ProjectStorage()
    {
    }

    public static void SaveProject(MainForm cs)
    {
        // Replaces any existing file. The writer is created before the try, so if the file can't
        // be opened there is nothing to close. The finally flushes and closes it on every other
        // path.
        StreamWriter sw = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text09 + "data.settings");

        try
        {
            // LoadProject has no case for v_ver, so the version line is ignored on load.
            sw.WriteLine("v_ver|" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            sw.WriteLine("theme|" + cs.LastActionStamp.ToString());
            sw.WriteLine(ResourceStringCache.GetString(123367024));
            sw.WriteLine("units|" + SolverRunner.mode.ToString());
            sw.WriteLine("length|" + cs.ModelData.Kind.ToString());
            sw.WriteLine("note_size|" + cs.ModelData.LowerPercentile.ToString());
            sw.WriteLine("note_size_axis|" + cs.ModelData.UpperPercentile.ToString());
            // Max returns null for an empty string list, which ToString would fail on, hence the
            // guard. The value written is the largest label under the default string comparison,
            // e.g. "c" for labels a, b, c. On load it goes to ModelData.FontFamily.
            if (cs.ModelData.Labels.Count > 0)
            {
                sw.WriteLine("cls_count|" + cs.ModelData.Labels.Max().ToString());
            }
            sw.WriteLine(ResourceStringCache.GetString(123367024));

            // Each label goes on its own cls_name line in list order, and LoadProject appends them
            // to a fresh list in file order.
            foreach (string item in cs.ModelData.Labels)
            {
                sw.WriteLine("cls_name|" + item.ToString());
            }
            sw.WriteLine(ResourceStringCache.GetString(123367024));

            // The four Clipboard edges are stored under these keys and restored through the
            // matching setters.
            sw.WriteLine("x_gl_origin|" + cs.Clipboard.GetLeft());
            sw.WriteLine("y_gl_origin|" + cs.Clipboard.GetTop());
            sw.WriteLine("z_gl_origin|" + cs.Clipboard.GetRight());
            sw.WriteLine("scale|" + cs.Clipboard.GetBottom());
            sw.WriteLine(ResourceStringCache.GetString(123367024));

            sw.WriteLine("model_lineweight|" + cs.ModelData.Threshold);
            sw.WriteLine(ResourceStringCache.GetString(123367024));

            sw.WriteLine("divider_type|" + cs.ModelData.SampleCount);
            sw.WriteLine("divider_lineweight|" + cs.ModelData.Weight);
            sw.WriteLine(ResourceStringCache.GetString(123367024));

            sw.WriteLine("visible|" + cs.ModelData.IsEnabled.ToString());
            sw.WriteLine(ResourceStringCache.GetString(123367024));
        }
        finally
        {
            sw.Close();
        }
    }

    public static void LoadProject(MainForm cs)
    {
        string fileName = Paths.GetWorkFolder() + StringTable.Text09 + "data.settings";

        // Labels are reset before reading, so repeated loads don't pile up names.
        cs.ModelData.Labels = new List<String>();
        string[] metaData;

        // Throws before the try if the file can't be opened.
        StreamReader sr = new StreamReader(fileName);

        try
        {
            while (sr.Peek() > -1)
            {
                // RemoveEmptyEntries drops empty fields, so a key with an empty value yields one
                // field and the count check skips the line. A value containing '|' keeps only its
                // first part.
                metaData = sr.ReadLine().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                if (metaData.Count() > 1 && metaData[0] == "theme")
                {
                    cs.LastActionStamp = (metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "units")
                {
                    SolverRunner.mode = Geometry.ParseEnum<SolverRunner.ResultMode>(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "length")
                {
                    cs.ModelData.Kind = Geometry.ParseEnum<ChartData.PlotMode>(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "note_size")
                {
                    // Convert.ToSingle parses with the current culture, matching the ToString used
                    // when the file was saved under the same culture. A malformed value throws and
                    // ends the load, leaving the settings read so far applied.
                    cs.ModelData.LowerPercentile = Convert.ToSingle(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "note_size_axis")
                {
                    cs.ModelData.UpperPercentile = Convert.ToSingle(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "cls_count")
                {
                    cs.ModelData.FontFamily = metaData[1];
                }

                if (metaData.Count() > 1 && metaData[0] == "cls_name")
                {
                    cs.ModelData.Labels.Add(metaData[1]);
                }

                // base_units sets the same mode as units, and whichever comes later in the file
                // takes effect.
                if (metaData.Count() > 1 && metaData[0] == "base_units")
                {
                    SolverRunner.mode = Geometry.ParseEnum<SolverRunner.ResultMode>(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "x_gl_origin")
                {
                    cs.Clipboard.SetLeft(Convert.ToSingle(metaData[1]));
                }

                if (metaData.Count() > 1 && metaData[0] == "y_gl_origin")
                {
                    cs.Clipboard.SetTop(Convert.ToSingle(metaData[1]));
                }

                if (metaData.Count() > 1 && metaData[0] == "z_gl_origin")
                {
                    cs.Clipboard.SetRight(Convert.ToSingle(metaData[1]));
                }

                if (metaData.Count() > 1 && metaData[0] == "scale")
                {
                    cs.Clipboard.SetBottom(Convert.ToSingle(metaData[1]));
                }

                if (metaData.Count() > 1 && metaData[0] == "model_lineweight")
                {
                    cs.ModelData.Threshold = Convert.ToSingle(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "divider_type")
                {
                    cs.ModelData.SampleCount = Convert.ToInt32(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "divider_lineweight")
                {
                    cs.ModelData.Weight = Convert.ToSingle(metaData[1]);
                }

                if (metaData.Count() > 1 && metaData[0] == "visible")
                {
                    // Convert.ToBoolean accepts True or False in any letter case, as bool.ToString
                    // writes them.
                    cs.ModelData.IsEnabled = Convert.ToBoolean(metaData[1]);
                }
            }
        }

        finally
        {
            sr.Close();
        }
    }
}
