/*
 * Writes one curve from the form's marker list to a text file the user picks. The file holds a
 * name line, then a counted block of primary points and a counted block of secondary points, each
 * point written as formatted X, a separator and formatted Y. Nothing is written if the dialog is
 * cancelled.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal sealed class CurveExporter
{
    public static void SaveCurveToFile(MainForm af, int i)
    {

        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        saveFileDialog1.InitialDirectory = ResourceStringCache.GetString(123382590);
        saveFileDialog1.Filter = ResourceStringCache.GetString(123382730); 
        saveFileDialog1.FilterIndex = 1;
        saveFileDialog1.RestoreDirectory = true;
        saveFileDialog1.Title = ResourceStringCache.GetString(123382660);

        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            System.IO.StreamWriter writetext = System.IO.File.CreateText(saveFileDialog1.FileName);
            // i must index an existing entry of af.Markers. The lookup happens only after the file
            // has already been created.
            SoilCurve zc = af.Markers[i];
            writetext.WriteLine(ResourceStringCache.GetString(123382689) + zc.name);
            writetext.WriteLine("");

            // Each block header carries its point count, so a reader knows how many lines follow.
            // An empty list writes just the header.
            writetext.WriteLine(ResourceStringCache.GetString(123382717) + zc.primaryPoints.Count);
            for (int q = 0; q < zc.primaryPoints.Count; q++)
                writetext.WriteLine(zc.primaryPoints[q].X.ToString(ResourceStringCache.GetString(123380117)) +
                    ResourceStringCache.GetString(123381839) + zc.primaryPoints[q].Y.ToString(ResourceStringCache.GetString(123381830)));

            writetext.WriteLine("");
            writetext.WriteLine(ResourceStringCache.GetString(123381842) + zc.secondaryPoints.Count);
            for (int w = 0; w < zc.secondaryPoints.Count; w++)
                writetext.WriteLine(zc.secondaryPoints[w].X.ToString(ResourceStringCache.GetString(123380117)) +
                    ResourceStringCache.GetString(123381839) + zc.secondaryPoints[w].Y.ToString(ResourceStringCache.GetString(123381858)));

            writetext.Close();
        }
    }
}
