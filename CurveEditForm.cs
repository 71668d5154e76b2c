/*
 * Dialog for restyling the graph curves whose label matches one ResultKind, and for adding
 * external curves from a CSV file or from the clipboard. Load splits the pane's curves into the
 * matching ones (curvesListBase, shown in the combo) and all others (curveslist). Combo entries
 * and curvesListBase entries share indices, and showCurves, changeCurve and the delete handlers
 * rely on that. The edit button unlocks the style controls and the apply button writes them back
 * into the curve objects. OK then rebuilds the pane's list as the other curves followed by the
 * edited ones.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZedGraph;

public sealed partial class CurveEditForm : Form
{
    /// <summary>
    /// Supplies AddedCurvesMenu, which OK rebuilds for External data, and is passed on to
    /// CurveDataForm.
    /// </summary>
    public static MainForm mainForm;
    /// <summary>
    /// The pane's own CurveList, captured at construction.
    /// </summary>
    private CurveList graphCurveList;
    /// <summary>
    /// Set to the same reference as graphCurveList in Load; cancel assigns it back to
    /// graphCurveList.
    /// </summary>
    private CurveList back_curveslist;
    /// <summary>
    /// Curves whose label does not match data_name; okButton_Click makes this the pane's new list
    /// before appending the edited curves.
    /// </summary>
    private CurveList curveslist;
    private ZedGraphControl zg1;
    /// <summary>
    /// Matching and newly added curves, in the same order as the combo entries.
    /// </summary>
    private List<CurveItem> curvesListBase;
    /// <summary>
    /// Its ToString() is the label text used to pick curves in Load and given to curves built from
    /// files or the clipboard.
    /// </summary>
    private ResultKind data_name;
    private bool masterCurve;

    /// <summary>
    /// isMaster changes three behaviors: the single combo entry for Realization and StdDev, whether
    /// the combo hides while editing, and whether the tag text is written back.
    /// </summary>
    public CurveEditForm(ZedGraphControl zedGraph, ResultKind kind, bool isMaster = true)
    {
        InitializeComponent();
        zg1 = zedGraph;
        data_name = kind;
        masterCurve = isMaster;
        graphCurveList = zedGraph.GraphPane.CurveList;
        //線の種類の候補
        foreach (object style in Enum.GetValues(typeof(DashStyle)))
        {
            // Every DashStyle member except the one whose name equals this resource string becomes
            // a choice, stored as the enum value so showCurves can select it and changeCurve can
            // cast it back.
            if (style.ToString() != ResourceStringCache.GetString(123348382))
            {
                dashStyleBox.Items.Add(style);
            }
        }
        //シンボルの種類の候補
        foreach (object symbol in Enum.GetValues(typeof(SymbolType)))
        {
            // Five SymbolType names are kept out of the list; each remaining member is added as an
            // enum value.
            if (symbol.ToString() != ResourceStringCache.GetString(123348393)
                && symbol.ToString() != ResourceStringCache.GetString(123348389)
                && symbol.ToString() != ResourceStringCache.GetString(123348401)
                && symbol.ToString() != ResourceStringCache.GetString(123347523)
                && symbol.ToString() != ResourceStringCache.GetString(123347537))
            {
                symbolTypeBox.Items.Add(symbol);
            }
        }
        // The file and edit menus stay disabled unless the form edits External data.
        if (kind == ResultKind.External)
        {
            openDataToolStripMenuItem.Enabled = true;
            editDataToolStripMenuItem.Enabled = true;
        }
    }
    //入力データ項目リスト表示
    private void CurvesList_Load(object sender, EventArgs e)
        {
            // Rebuilt on every load, so reopening the form sees the pane's current curves.
            listViewCurves.Items.Clear();
            curveslist = new CurveList();
            curvesListBase = new CurveList();
            // Add back list
            back_curveslist = graphCurveList;
            foreach (CurveItem curve in graphCurveList)
            {
                // A curve matches when its label text equals data_name.ToString(). Its Tag becomes
                // the combo entry at the same index it has in curvesListBase.
                if (curve.Label.Text == this.data_name.ToString())
                {
                    curvesListBase.Add(curve);
                    listViewCurves.Items.Add(curve.Tag);
                }
                else
                {
                    curveslist.Add(curve);
                }
            }
            // For Realization and StdDev only one combo entry is shown; index 0 of curvesListBase
            // is read when this is the master view and the match list is not empty.
            if (this.data_name == ResultKind.Realization || this.data_name == ResultKind.StdDev)
            {
                listViewCurves.Items.Clear();
                if (this.masterCurve && curvesListBase.Count > 0)
                {
                    listViewCurves.Items.Add(curvesListBase[0].Tag);
                }
                if (!this.masterCurve)
                {
                    listViewCurves.Items.Add("");
                }
            }
            if (listViewCurves.Items.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which calls showCurves(0) to
                // load the controls from the first curve.
                listViewCurves.SelectedIndex = 0;
                deleteCurveToolStripMenuItem.Enabled = true;
                deleteAllCurvesToolStripMenuItem.Enabled = true;
                buttonCurvesEdit.Enabled = true;
            }
        }
    /// <summary>
    /// The panel's BackColor is what changeCurve later copies into the curve. The dialog's Color is
    /// assigned whatever button closed the dialog.
    /// </summary>
    private void buttonColorLine_Click(object sender, EventArgs e)
    {
        colorDialog1.ShowDialog();
        lineColorPanel.BackColor = colorDialog1.Color;
    }
    private void buttonColorSymbol_Click(object sender, EventArgs e)
    {
        colorDialog1.ShowDialog();
        fillColorPanel.BackColor = colorDialog1.Color;
    }
    /// <summary>
    /// FilterIndex is 1-based, so 2 preselects the all-files filter. Any exception from
    /// LoadCurveFile shows the message and adds nothing, because the curve is only built after
    /// every line has been read.
    /// </summary>
    private void OpenDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // OpenFileDialogクラスのインスタンスを作成
        OpenFileDialog ofd = new OpenFileDialog();
        // 初期ディレクトリを指定する
        ofd.InitialDirectory = Application.StartupPath;
        // [ファイルの種類] ボックスに表示される選択肢を指定する
        ofd.Filter = "csvファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
        // [ファイルの種類] ボックスの初期値を指定する
        ofd.FilterIndex = 2;
        // ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
        ofd.RestoreDirectory = true;
        // ダイアログを表示する
        if (ofd.ShowDialog() == DialogResult.OK)
        {
            // OKボタンがクリックされたとき
            try
            {
                //テキストファイルを読み込む
                LoadCurveFile(ofd.FileName);
            }
            catch (System.Exception)
            {
                MessageBox.Show("指定されたファイルは異なる書式です。", "表示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
    public void LoadCurveFile(string loadFile)
    {
        List<double> _x = new List<double>();          //リストの初期化
        List<double> _y = new List<double>();          //リストの初期化
        // StreamReaderオブジェクトを作成する
        using (StreamReader sr =                                      // 開く
            new StreamReader(loadFile))                // ファイル名
        {
            // Reads until Peek reports end of stream.
            while (sr.Peek() >= 0)
            {
                string[] value_text
                    = sr.ReadLine().Split(new char[] { ',', ';', ' ', '\t' });
                if (value_text.Length == 2)
                {
                    //変数に追加
                    _x.Add(Convert.ToDouble(value_text[0]));
                    _y.Add(Convert.ToDouble(value_text[1]));
                }
            }
        }
        LineItem myCurve = null;
        //ファイルから読み込んだデータを追加
        myCurve = new LineItem(data_name.ToString(), _x.ToArray(), _y.ToArray(), Color.Yellow,
        SymbolType.None);
        //線の色や太さの設定
        myCurve.Line.Style  = DashStyle.Solid;
        // Width 2.5, symbol size 7, white fill and this color are the same defaults the designer
        // gives the style controls.
        myCurve.Line.Color = Color.FromArgb(74, 126, 187);
        myCurve.Line.Width = 2.5F;
        //シンボルの初期化.
        myCurve.Symbol.Type  = SymbolType.None;
        myCurve.Symbol.Fill.Color = Color.White;
        myCurve.Symbol.Size = 7f;
        //線の表示
        myCurve.Line.IsVisible = true;
        // The tag is the file name without extension, but the combo entry added below is a fixed
        // text.
        myCurve.Tag = Path.GetFileNameWithoutExtension(loadFile);
        // 登録
        curvesListBase.Add(myCurve);
        listViewCurves.Items.Add("追加項目");
        // Selecting the new entry calls showCurves on it; addCurves_Click then switches straight
        // into edit mode.
        listViewCurves.SelectedIndex = listViewCurves.Items.Count - 1;
        addCurves_Click(null, null);
    }
    private void saveFile_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Removes the entry from the form's lists only; the pane changes when OK is pressed.
    /// </summary>
    private void deleteCurvesOne_Click(object sender, EventArgs e)
    {
        //選択した入力データを削除
        if (MessageBox.Show(ResourceStringCache.GetString(123347671) + listViewCurves.Text + ResourceStringCache.GetString(123400340), "表示",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Both removals read SelectedIndex before the combo item is removed, so the same index
            // is dropped from both lists.
            curvesListBase.RemoveAt(listViewCurves.SelectedIndex);
            listViewCurves.Items.RemoveAt(listViewCurves.SelectedIndex);
            if (listViewCurves.Items.Count > 0)
            {
                // Reselecting index 0 refreshes the style controls from the first remaining curve.
                listViewCurves.SelectedIndex = 0;
                return;
            }
            // The delete items are only turned off once the list is empty.
            deleteCurveToolStripMenuItem.Enabled = false;
            deleteAllCurvesToolStripMenuItem.Enabled = false;
        }
    }
    private void deleteCurvesAll_Click(object sender, EventArgs e)
    {
        //入力データを全て削除
        if (MessageBox.Show(ResourceStringCache.GetString(123347587), "表示",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // A new empty list replaces the old one. The pane keeps its curves until OK rebuilds
            // its list.
            curvesListBase = new List<CurveItem>();
            listViewCurves.Items.Clear();
            deleteCurveToolStripMenuItem.Enabled = false;
            deleteAllCurvesToolStripMenuItem.Enabled = false;
        }
    }
    /// <summary>
    /// The clipboard text is split on CRLF only, and each line on tabs. "0.5\t3" adds one point,
    /// while lines with another field count or a non-numeric value are skipped without a message.
    /// TryParse uses the current culture.
    /// </summary>
    private void PasteDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
        //クリップボードからテキストを読み込む
        string[] ClipData = Regex.Split(Clipboard.GetText(), "\r\n"); 
        //初期化
        List<double> _x = new List<double>();          //リストの初期化
        List<double> _y = new List<double>();          //リストの初期化
        //各行を読み取る
        double x_value, y_value;
        foreach (var value_text in ClipData)
        {
            string[] value_texts = value_text.Split(new Char[] { '\t' });  //区切文字'\t'
            if (value_texts.Length == 2
                && double.TryParse(value_texts[0], out x_value)
                && double.TryParse(value_texts[1], out y_value))
            {
                //変数に追加
                _x.Add(x_value);
                _y.Add(y_value);
            }
        }
        //リストにわたす
        if (_x.Count != 0 & _y.Count != 0)
        {
            LineItem myCurve = null;
            //クリップボードから読み込んだデータを追加
            myCurve = new LineItem(data_name.ToString(), _x.ToArray(), _y.ToArray(), Color.Yellow,
            SymbolType.None);
            //線の色や太さの設定
            myCurve.Line.Style = DashStyle.Solid;
            myCurve.Line.Color = Color.FromArgb(74, 126, 187);
            myCurve.Line.Width = 2.5F;
            //シンボルの初期化.
            myCurve.Symbol.Type = SymbolType.None;
            myCurve.Symbol.Fill.Color = Color.White;
            myCurve.Symbol.Size = 7f;
            //線の表示
            myCurve.Line.IsVisible = true;
            // The fixed text has no extension or directory part, so the tag equals the combo entry
            // added below.
            myCurve.Tag = Path.GetFileNameWithoutExtension("追加項目");
            // 登録
            curvesListBase.Add(myCurve);
            listViewCurves.Items.Add("追加項目");
            listViewCurves.SelectedIndex = listViewCurves.Items.Count - 1;
            addCurves_Click(null, null);
        }
    }
    /// <summary>
    /// Opens the table view modally for the entry whose text is shown in the combo.
    /// </summary>
    private void PasteDataToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        //入力データをテーブルで表示する
        CurveDataForm dataForm = new CurveDataForm(mainForm, graphCurveList, ResultKind.External, listViewCurves.Text);
        dataForm.ShowDialog(this);
    }
    private void listViewCurves_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the combo also raises this event, so an empty list is ignored.
        if (listViewCurves.Items.Count > 0)
        {
            showCurves(listViewCurves.SelectedIndex);
        }
    }
    /// <summary>
    /// Bar curves are told apart by the failed LineItem cast. The catch then swaps the symbol list
    /// for one placeholder, hides the size box and shows the bar border and fill instead.
    /// </summary>
    private void showCurves(int iIndex)
    {
        //指定した番号の入力データを表示
        try
        {
            dashStyleBox.SelectedItem   = ((LineBase)((LineItem)curvesListBase[iIndex]).Line).Style;
            lineWidthBox.Value     = (decimal)((LineBase)((LineItem)curvesListBase[iIndex]).Line).Width;
            lineColorPanel.BackColor         = ((LineBase)((LineItem)curvesListBase[iIndex]).Line).Color;
            symbolTypeBox.SelectedItem  = ((LineItem)(curvesListBase[iIndex])).Symbol.Type;
            // symbolSizeBox has a Minimum of 0.5, so a smaller symbol size cannot be assigned to
            // it.
            symbolSizeBox.Value    = (decimal)((LineItem)(curvesListBase[iIndex])).Symbol.Size;
            fillColorPanel.BackColor       = ((LineItem)(curvesListBase[iIndex])).Symbol.Fill.Color;
        }
        catch (System.Exception)
        {
            labelSymbolColor.Text = "シンボル(棒グラフ)";
            symbolTypeBox.Items.Clear();
            symbolTypeBox.Items.Add("例：細かい点線");
            symbolSizeBox.Visible = false;
            symbolTypeBox.SelectedIndex = 0;
            dashStyleBox.SelectedItem   = ((LineBase)((BarItem)curvesListBase[iIndex]).Bar.Border).Style;
            lineWidthBox.Value     = (decimal)((LineBase)((BarItem)curvesListBase[iIndex]).Bar.Border).Width;
            lineColorPanel.BackColor         = ((LineBase)((BarItem)curvesListBase[iIndex]).Bar.Border).Color;
            fillColorPanel.BackColor       = ((BarItem)(curvesListBase[iIndex])).Bar.Fill.Color;
        }
        textBoxSourceFilepath.Text = curvesListBase[iIndex].Tag.ToString();
    }
    /// <summary>
    /// Writes the controls back into the curve at iIndex. The LineItem path falls to the BarItem
    /// path in the same way showCurves does.
    /// </summary>
    private void changeCurve(int iIndex)
    {
        //指定した番号の入力データを置き換え
        try
        {
            ((LineBase)((LineItem)curvesListBase[iIndex]).Line).Style = (DashStyle)dashStyleBox.SelectedItem;
            ((LineBase)((LineItem)curvesListBase[iIndex]).Line).Width = (float)lineWidthBox.Value;
            ((LineBase)((LineItem)curvesListBase[iIndex]).Line).Color = lineColorPanel.BackColor;
            // The bar placeholder is a string, not a SymbolType, so the symbol type is only
            // written when a real enum value is selected.
            if (symbolTypeBox.SelectedItem is ZedGraph.SymbolType)
                ((LineItem)curvesListBase[iIndex]).Symbol.Type = (ZedGraph.SymbolType)Enum.Parse(typeof(ZedGraph.SymbolType), symbolTypeBox.SelectedItem.ToString());
            ((LineItem)curvesListBase[iIndex]).Symbol.Size = (float)symbolSizeBox.Value;
            ((LineItem)curvesListBase[iIndex]).Symbol.Fill = new Fill(fillColorPanel.BackColor);
            ((LineItem)curvesListBase[iIndex]).Symbol.Border.Color = lineColorPanel.BackColor;
            // Only the master view copies the text box into the tag, because the other view keeps
            // the combo visible and the text box hidden behind it.
            if (this.masterCurve)
            {
                curvesListBase[iIndex].Tag = textBoxSourceFilepath.Text;
            }
        }
        catch (System.Exception)
        {
            ((LineBase)((BarItem)curvesListBase[iIndex]).Bar.Border).Style = (DashStyle) dashStyleBox.SelectedItem;
            ((LineBase)((BarItem)curvesListBase[iIndex]).Bar.Border).Width = (float)lineWidthBox.Value;
            ((LineBase)((BarItem)curvesListBase[iIndex]).Bar.Border).Color = lineColorPanel.BackColor;
            ((BarItem)(curvesListBase[iIndex])).Bar.Fill.Color = fillColorPanel.BackColor;
        }
        //コンポ（入力データ一覧）
        try
        {
            // Renames the combo entry to the text box value; any exception here is ignored.
            listViewCurves.Items[iIndex] = textBoxSourceFilepath.Text;
        }
        catch (System.Exception)
        { }
    }
    /// <summary>
    /// Does nothing while the list is empty.
    /// </summary>
    private void addCurves_Click(object sender, EventArgs e)
    {
        if (curvesListBase.Count > 0)
        {
            //入力データの編集を開始
            listViewCurves.Visible = !masterCurve;
            dashStyleBox.Enabled = true;
            lineWidthBox.Enabled = true;
            lineColorPanel.Enabled = true;
            symbolTypeBox.Enabled = true;
            symbolSizeBox.Enabled = true;
            fillColorPanel.Enabled = true;
            //
            buttonCurvesEdit.Enabled = false;
            buttonCurvesApply.Enabled = true;
            // Deleting stays disabled while editing so the index being edited cannot shift.
            deleteCurveToolStripMenuItem.Enabled = false;
            deleteAllCurvesToolStripMenuItem.Enabled = false;
        }
    }
    /// <summary>
    /// Leaves edit mode, then applies the controls.
    /// </summary>
    private void changeCurves_Click(object sender, EventArgs e)
    {
        if (curvesListBase.Count > 0)
        {
            listViewCurves.Visible = true;
            dashStyleBox.Enabled = false;
            lineWidthBox.Enabled = false;
            lineColorPanel.Enabled = false;
            symbolTypeBox.Enabled = false;
            symbolSizeBox.Enabled = false;
            fillColorPanel.Enabled = false;
            //
            buttonCurvesEdit.Enabled = true;
            buttonCurvesApply.Enabled = false;
            deleteCurveToolStripMenuItem.Enabled = true;
            deleteAllCurvesToolStripMenuItem.Enabled = true;
            //全部変更にするかの確認
            int jj = 0;
            // jj counts matching curves, not list positions. For labels match, other, match the
            // calls are changeCurve(0), changeCurve(selected) and changeCurve(1).
            foreach (CurveItem curve in curvesListBase)
            {
                if (curve.Label.Text == ResourceStringCache.GetString(123347779))
                { changeCurve(jj); jj++; }
                else
                {
                    changeCurve(listViewCurves.SelectedIndex);
                }
            }
        }
    }
    //Close and Return
    private void okButton_Click(object sender, EventArgs e)
    {
        // Applies the current control values before the pane's list is rebuilt.
        changeCurves_Click(null, null);
        //入力データが存在
        zg1.GraphPane.CurveList = curveslist;
        if (curvesListBase.Count > 0)
        {
            if (this.data_name == ResultKind.External)
            {
                // The External menu is cleared and then refilled with one item per curve tag, in
                // list order.
                mainForm.AddedCurvesMenu.DropDownItems.Clear();
            }
            foreach (CurveItem curve in curvesListBase)
            {
                zg1.GraphPane.CurveList.Add(curve);
                if (this.data_name == ResultKind.External)
                {
                    ToolStripItem openDataToolStripMenuItem = new ToolStripMenuItem(curve.Tag.ToString());
                    mainForm.AddedCurvesMenu.DropDownItems.Add(openDataToolStripMenuItem);
                }
            }
            CurveItem backItem
                    = zg1.GraphPane.CurveList.Find(delegate(CurveItem curve)
            {//ラムダ式
                // A curve labelled "News", if present, is moved to the front of the pane's list.
                return curve.Label.Text == "News";
            });
            if (backItem != null)
            {
                zg1.GraphPane.CurveList.Remove(backItem);
                zg1.GraphPane.CurveList.Insert(0, backItem);
            }
        }
        Close();
    }
    //Cancel
    private void cancelButton_Click(object sender, EventArgs e)
    {
        // Only the field is reassigned. The curve objects edited through changeCurve are the same
        // instances the pane's list holds, so those edits stay on them.
        graphCurveList = back_curveslist;
        Close();
    }
}
