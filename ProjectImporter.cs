/*
 * Lets the user pick a project archive or a curve text file and loads it into static fields that
 * other code reads afterwards. An archive is extracted into the work folder, its stored series are
 * read into ImportedSets, and the extracted folder is then deleted. A curve file is parsed line by
 * line into one SoilCurve stored in ImportedSet. Both entry points return false when the dialog is
 * cancelled or loading throws, but only the curve import shows the user a message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

internal sealed class ProjectImporter
{
    /// <summary>
    /// Set by a successful archive import; if extraction or reading throws, the previous value
    /// stays.
    /// </summary>
    public static List<SoilCurve> ImportedSets;
    /// <summary>
    /// Replaced only after the whole curve file has been read without an exception.
    /// </summary>
    public static SoilCurve ImportedSet;

    public ProjectImporter()
    {
    }

    /// <summary>
    /// Opens a dialog to select a project archive and imports it.
    /// </summary>
    public static bool ImportArchive()
    {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();       // Creating an OpenFileDialog.

        openFileDialog1.InitialDirectory = "C:\\";                   // Setting the dialog to open a certain directory at first.
        openFileDialog1.Filter = "Q4M Files (*.Q4M)|*.Q4M|All Files (*.*)|*.*";       // Setting the dialog Filter to show the only required files.
        openFileDialog1.FilterIndex = 1;                             // Setting each filter in a certain order.
        openFileDialog1.RestoreDirectory = true;                     // Setting the dialog window to memorize the last window.
        openFileDialog1.Title = "Select VisualQ4M File";              // Setting a title to the dialog window.
        bool loaded;
        if (openFileDialog1.ShowDialog() == DialogResult.OK)         // If the user selects a file.
        {
            // Any exception from extracting, reading or deleting is caught here and becomes a
            // false result, with no message to the user.
            try
            {
                loadFile(openFileDialog1.FileName);                  // Extracting the file and reading its contents.
                loaded = true;
            }
            catch (Exception)
            {
                loaded = false;
            }
        }
        else
        {
            return false;
        }
        return loaded;
    }

    /// <summary>
    /// Extracts the archive and reads the stored series from it.
    /// </summary>
    /// <param name="s">string</param>
    private static void loadFile(string s)
    {
        // Extraction must come first because the series are read from the folder it fills. The
        // delete runs last, and only if reading succeeded.
        ZipExtractor.ExtractEntries(s, StringTable.Text06);
        ImportedSets = SeriesStorage.ReadSeriesFiles(Paths.GetWorkFolder() + StringTable.Text12);
        Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
    }

    /// <summary>
    /// Opens a dialog to select a curve file and imports it.
    /// </summary>
    public static bool ImportCurveFile(MainForm form)
    {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();

        openFileDialog1.InitialDirectory = "C:\\";
        openFileDialog1.Filter = ResourceStringCache.GetString(123382730);
        openFileDialog1.FilterIndex = 1;
        openFileDialog1.RestoreDirectory = true;
        openFileDialog1.Title = "Select VisualQ4M File";
        bool loaded;
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            try
            {
                loadCurveFile(form, openFileDialog1.FileName);
                loaded = true;
            }
            catch (Exception)
            {
                // This failure path also covers a file that ends before the number of point lines
                // its header announced, because ReadLine then returns null.
                MessageBox.Show(ResourceStringCache.GetString(123381817), Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                loaded = false;
            }
        }
        else
        {
            return false;
        }
        return loaded;
    }

    private static void loadCurveFile(MainForm form, string fileName)
    {
        string[] strArr;
        int count;
        string name = string.Empty;
        string description = string.Empty;
        PointPairList firstPoints = new PointPairList();
        PointPairList secondPoints = new PointPairList();
        using (StreamReader streamReader = new StreamReader(fileName))
        {
            while (streamReader.Peek() > -1)
            {
                // Header lines are split on colons with empty parts dropped, so the key is the
                // first part and its value the second; anything after a further colon is ignored.
                strArr = streamReader.ReadLine().Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (strArr.Count() > 1 && strArr[0] == ResourceStringCache.GetString(123381960))
                {
                    // Every match of the resource pattern is removed from the value; if a later
                    // line has the same key, it overwrites this one.
                    name = Regex.Replace(strArr[1], ResourceStringCache.GetString(123381957), string.Empty, RegexOptions.Compiled);
                }
                if (strArr.Count() > 1 && strArr[0] == ResourceStringCache.GetString(123381612))
                {
                    description = Regex.Replace(strArr[1], ResourceStringCache.GetString(123381957), string.Empty, RegexOptions.Compiled);
                }
                if (strArr.Count() > 1 && strArr[0] == ResourceStringCache.GetString(123381999))
                {
                    // The value is the number of point lines that follow directly, and they are
                    // read here within this same pass. A count of 0 reads nothing.
                    count = Convert.ToInt32(strArr[1]);
                    for (int i = 0; i < count; i++)
                    {
                        // Each point line is x,y, so 1.5,2.25 adds (1.5, 2.25). Both values are
                        // parsed with the invariant culture, so a dot is the decimal separator,
                        // and are then widened to double. From here strArr holds this point line,
                        // so the checks later in this pass test its fields, not the header's.
                        strArr = streamReader.ReadLine().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        firstPoints.Add((double)Convert.ToSingle(strArr[0], CultureInfo.InvariantCulture), (double)Convert.ToSingle(strArr[1], CultureInfo.InvariantCulture));
                    }
                }
                if (strArr.Count() > 1 && strArr[0] == ResourceStringCache.GetString(123382011))
                {
                    count = Convert.ToInt32(strArr[1]);
                    for (int i = 0; i < count; i++)
                    {
                        strArr = streamReader.ReadLine().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        secondPoints.Add((double)Convert.ToSingle(strArr[0], CultureInfo.InvariantCulture), (double)Convert.ToSingle(strArr[1], CultureInfo.InvariantCulture));
                    }
                }
            }
        }
        ImportedSet = new SoilCurve(name, description, firstPoints, secondPoints, false);
    }
}
