using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// DataGridViewをファイルに保存する
/// </summary>
internal sealed class GridExporter
{
    /// <summary>
    /// 初期化
    /// </summary>
    public GridExporter() { }

    public static void ExportGridToCsv(DataGridView dgv, string str1, string str2, string str3) {

        SaveFileDialog sfd = new SaveFileDialog();

        sfd.InitialDirectory = ResourceStringCache.GetString(123382590);
        sfd.Filter = ResourceStringCache.GetString(123378496);
        sfd.RestoreDirectory = true;

        // Separator per filter entry; the 1-based FilterIndex picks it, so the filter must have
        // exactly as many entries as this list.
        List<string> alk = new List<string> { ResourceStringCache.GetString(123377879), ResourceStringCache.GetString(123385402), ResourceStringCache.GetString(123385402) };

        if (sfd.ShowDialog() == DialogResult.OK) {

            StreamWriter sw = null;
            try {
                sw = new StreamWriter(sfd.FileName);

                if (str1 != null) {
                    sw.WriteLine(str1);
                }
                if (str2 != null) {
                    sw.WriteLine(str2);
                }
                if (str3 != null) {
                    sw.WriteLine(str3);
                }

                // Despite the name, this holds the column count.
                int row_cnt = dgv.Columns.Count;

                for (int i = 0; i < dgv.Rows.Count; i++) {

                    string buff = string.Empty;
                    for (int j = 0; j < row_cnt; j++) {
                        // Each cell is right-aligned to 10 characters; a null Value throws and
                        // lands in the catch.
                        buff = buff + dgv[j, i].Value.ToString().PadLeft(10, ' ') + alk[sfd.FilterIndex - 1];
                    }
                    // Drops the trailing separator, assuming it is one character; with zero
                    // columns, Remove(-1) throws.
                    buff = buff.Remove(buff.Length - 1);
                    sw.WriteLine(buff);
                }
                sw.Close();
            }
            catch (Exception) {
                if (sw != null) {
                    sw.Close();
                }
                MessageBox.Show(ResourceStringCache.GetString(123385676), Messages.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
