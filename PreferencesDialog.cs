/*
 * Shows the main window's layers (SeriesSettings objects) in a six-column grid and lets the user
 * rename, delete and rescale them, import more from text files, and write the result back to the
 * main form. OnDialogLoad must run first, because it creates the static samples list and the
 * originalCorners snapshot that every other handler indexes into. The constructor hands this
 * dialog and the main form to DataImportForm and SettingsDialog4 through their static members, and
 * after each import the grid is rebuilt from samples. Save copies samples into mainForm.Layers,
 * rebuilds CurveGroups, prunes numbered work folders and rescales buffers. OK instead rescales
 * changed layers by the original-to-current ratio and reprocesses them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Okno pro práci s uloženými momnety
/// </summary>
public sealed partial class PreferencesDialog : Form
{
  #region Instance Fields

  /// <summary>
  /// Main window; its Layers feed the grid at load, and OnSaveClick writes the list and curve
  /// groups back to it.
  /// </summary>
  private MainForm mainForm;

  /// <summary>
  /// Static, so other code reaches it as PreferencesDialog.samples. It holds the same
  /// SeriesSettings objects as mainForm.Layers, so editing CornerA or a buffer here changes the
  /// main form's layer at once.
  /// </summary>
  public static List<SeriesSettings> samples;
  /// <summary>
  /// CornerA of each layer at load time, index-aligned with mainForm.Layers; OnOkClick compares
  /// against it.
  /// </summary>
  private List<PointF> originalCorners;
  /// <summary>
  /// Labels of every row except the one opened with F2; OnCellEndEdit rejects a new name found
  /// here.
  /// </summary>
  private List<string> otherNames;
  /// <summary>
  /// Label of the row at F2 time, restored when the new name is a duplicate.
  /// </summary>
  private string originalName;

  #endregion Instance Fields

  #region Constructors

  /// <param name="file">Odkaz na hlavní okno programu</param>
  public PreferencesDialog(MainForm file)
  {
    InitializeComponent();
    mainForm = file;
    // These static assignments point the import and settings dialogs at this main form and at this
    // dialog instance.
    DataImportForm.AppState = file;
    SettingsDialog4.Host = file;
    SettingsDialog4.MomentsDialog = this;
  }

  #endregion Constructors

  #region Methods

  // načtení a zpracování momentů
  private void OnDialogLoad(object sender, EventArgs e)
  {
    // Rebuilt on each load; items are added by reference, not copied.
    samples = new List<SeriesSettings>();
    originalCorners = new List<PointF>();

    foreach (var item in mainForm.Layers)
    {
      samples.Add(item); originalCorners.Add(item.CornerA);
    }

    // Column layout: 0 one-based row number, 1 label, 2 last Buffer1 value, 3 threshold, 4
    // CornerA.X, 5 CornerA.Y, all numbers as N4 (four decimals in the current culture). Last()
    // throws on an empty Buffer1.
    gridView.Rows.Clear();
    for (int i = 0; i < samples.Count(); i++)
    {
      gridView.Rows.Add();
      gridView.Rows[i].Cells[0].Value = (i + 1).ToString();
      gridView.Rows[i].Cells[1].Value = samples[i].GetLabel();
      gridView.Rows[i].Cells[2].Value = samples[i].GetBuffer1().Last().ToString("N4");
      gridView.Rows[i].Cells[3].Value = samples[i].GetThreshold().ToString("N4");
      gridView.Rows[i].Cells[4].Value = samples[i].CornerA.X.ToString("N4");
      gridView.Rows[i].Cells[5].Value = samples[i].CornerA.Y.ToString("N4");
    }

    // The relative path resolves against the process working directory; each file name there
    // becomes a menu item.
    if (Directory.Exists($".\\moments\\"))
    {
      foreach (string file in Directory.GetFiles($".\\moments\\"))
      {
        AddFileMenuItem(Path.GetFileName(file));
      }
    }
  }
  // přidání momentu do menu
  private void AddFileMenuItem(string path)
  {
    // The initial text is replaced by the file name. OnFileMenuItemClick rebuilds the path from
    // sender.ToString(), which for a ToolStripItem returns that text.
    ToolStripMenuItem t = new ToolStripMenuItem("Načíst ze souboru");
    t.Click += OnFileMenuItemClick;
    t.Text = path;
    loadFromFileMenuItem.DropDown.Items.Add(t);
  }
  // načtení ze souboru
  private void OnFileMenuItemClick(object sender, EventArgs e)
  {
    // Runs the import modally in create mode with the path preset, then rebuilds the grid. Here
    // column 2 is LeftCount × Threshold, e.g. 200 × 0.005 shows 1.0000.
    new DataImportForm(null, DataImportForm.EditMode.Create) { filePath = ".\\moments\\" + sender.ToString() }.ShowDialog(mainForm);
    gridView.Rows.Clear();
    // aktualizace tabulky
    for (int i = 0; i < samples.Count(); i++)
    {
      gridView.Rows.Add();
      gridView.Rows[i].Cells[0].Value = (i + 1).ToString();
      gridView.Rows[i].Cells[1].Value = samples[i].GetLabel();
      gridView.Rows[i].Cells[2].Value = (samples[i].GetLeftCount() * samples[i].GetThreshold()).ToString("N4");
      gridView.Rows[i].Cells[3].Value = samples[i].GetThreshold().ToString("N4");
      gridView.Rows[i].Cells[4].Value = samples[i].CornerA.X.ToString("N4");
      gridView.Rows[i].Cells[5].Value = samples[i].CornerA.Y.ToString("N4");
    }
  }
  // metoda umožňující odstranit nebo přejmenovat označený moment
  private void OnGridKeyDown(object sender, KeyEventArgs e)
  {
    // mazání
    if (e.KeyCode == Keys.Delete)
    {
      if (gridView.Rows.Count > 0)
      {
        if (MessageBox.Show("Vybraný moment(y) budou odstraněny. Chcete pokračovat?",
      Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // Labels are collected first and removed afterwards by lookup. Removing by row index in
          // a loop would shift the later indices. FindIndex takes the first sample with that
          // label.
          List<string> slist = new List<string>();
          foreach (DataGridViewRow row in gridView.Rows)
          {
            if (row.Selected)
            {
              slist.Add(samples[row.Index].GetLabel());
            }
          }
          foreach (string s in slist)
          {
            int index = PreferencesDialog.samples.FindIndex(x => x.GetLabel() == s);
            samples.RemoveAt(index);
          }

          // After removal the grid is rebuilt from samples, renumbering rows from 1.
          gridView.Rows.Clear();

          for (int i = 0; i < samples.Count(); i++)
          {
            gridView.Rows.Add();
            gridView.Rows[i].Cells[0].Value = (i + 1).ToString();
            gridView.Rows[i].Cells[1].Value = samples[i].GetLabel();
            gridView.Rows[i].Cells[2].Value = samples[i].GetBuffer1().Last().ToString("N4");
            gridView.Rows[i].Cells[3].Value = samples[i].GetThreshold().ToString("N4");
            gridView.Rows[i].Cells[4].Value = samples[i].CornerA.X.ToString("N4");
            gridView.Rows[i].Cells[5].Value = samples[i].CornerA.Y.ToString("N4");
          }
        }
      }
    }

    // editace
    if (e.KeyCode == Keys.F2 && gridView.CurrentCell != null)
    {
      // F2 unlocks only the name and the X/Y columns; OnCellEndEdit locks every column again.
      gridView.EditMode = DataGridViewEditMode.EditOnF2;
      gridView.Columns[0].ReadOnly = true; gridView.Columns[1].ReadOnly = false; gridView.Columns[2].ReadOnly = true;
      gridView.Columns[3].ReadOnly = true; gridView.Columns[4].ReadOnly = false; gridView.Columns[5].ReadOnly = false;
      originalName = samples[gridView.CurrentCell.RowIndex].GetLabel();
      otherNames = new List<string>();
      foreach (SeriesSettings item in samples)
      {
        // Compares against the current cell text, so any sample sharing the edited row's label is
        // left out of otherNames.
        if (item.GetLabel() != gridView.Rows[gridView.CurrentCell.RowIndex].Cells[1].Value.ToString())
        {
          otherNames.Add(item.GetLabel());
        }
      }
    }
  }
  // načtení momentů ze souboru
  private void OnImportTextClick(object sender, EventArgs e)
  {
    // With several files selected, the first goes through the interactive DataImportForm and the
    // rest reuse that form's settings.
    OpenFileDialog fd = new OpenFileDialog();
    fd.InitialDirectory = ResourceStringCache.GetString(123382590);
    fd.Filter = "Textové soubory (*.txt)|*.txt|All files (*.*)|*.*";
    fd.FilterIndex = 3;
    fd.RestoreDirectory = true;
    fd.Multiselect = true;
    if (fd.ShowDialog() == DialogResult.OK)
    {
      DataImportForm cf = new DataImportForm(null, DataImportForm.EditMode.Create) { filePath = fd.FileNames[0] };
      cf.ShowDialog(mainForm);
      // A null filePath after the dialog closes skips the remaining files and the grid refresh.
      if (cf.filePath != null)
      {
        List<string> flist = new List<string>();
        // Starts at 1 because file 0 was already handled by the dialog.
        for (int i = 1; i < fd.FileNames.Count(); i++)
        {
          string[] ts = File.ReadAllLines(fd.FileNames[i]);
          // Line count and series name are set on the form before ImportFile so the batch file
          // replaces the values left from the previous one.
          cf.lineCount = ts.Count();
          cf.seriesNameBox.Text = Path.GetFileNameWithoutExtension(fd.FileNames[i]);
          try
          {
            cf.ImportFile(fd.FileNames[i]);
            // The argument comes from the current sample count, e.g. "t4" when three samples
            // exist.
            cf.SaveSeries("t" + (PreferencesDialog.samples.Count() + 1));
          }
          catch (Exception)
          {
            // Any exception only records the path; the loop goes on with the next file.
            flist.Add(fd.FileNames[i]);
          }
        }
        if (flist.Count > 0)
        {
          string fl = string.Empty;
          foreach (var item in flist)
          {
            // Each failed path goes on its own line under the message text.
            fl += "\n" + item;
          }
          System.Windows.Forms.MessageBox.Show("Soubory možná mají chybný formát:" + fl, Messages.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        // Rebuild uses LeftCount × Threshold for column 2, as in the file-menu import.
        gridView.Rows.Clear();
        for (int i = 0; i < samples.Count(); i++)
        {
          gridView.Rows.Add();
          gridView.Rows[i].Cells[0].Value = (i + 1).ToString();
          gridView.Rows[i].Cells[1].Value = samples[i].GetLabel();
          gridView.Rows[i].Cells[2].Value = (samples[i].GetLeftCount() * samples[i].GetThreshold()).ToString("N4");
          gridView.Rows[i].Cells[3].Value = samples[i].GetThreshold().ToString("N4");
          gridView.Rows[i].Cells[4].Value = samples[i].CornerA.X.ToString("N4");
          gridView.Rows[i].Cells[5].Value = samples[i].CornerA.Y.ToString("N4");
        }
      }
    }
  }
  // nastavení importu momentů
  private void OnImportSettingsClick(object sender, EventArgs e)
  {
    if (SessionState.HasSamples())
    {
      // Places the settings dialog 2 pixels right of this window's right edge, top-aligned with
      // it.
      SettingsDialog4.StartLocation = new Point(this.Location.X + this.Width + 2, this.Location.Y);
      new SettingsDialog4() { Settings = SessionState.LatestSample }.ShowDialog(this);
    }
  }
  // obnovení tabulky momentů
  public void RefreshGrid()
  {
    // Public counterpart of the inline rebuilds, with column 2 as LeftCount × Threshold.
    gridView.Rows.Clear();
    for (int i = 0; i < samples.Count(); i++)
    {
      gridView.Rows.Add();
      gridView.Rows[i].Cells[0].Value = (i + 1).ToString();
      gridView.Rows[i].Cells[1].Value = samples[i].GetLabel();
      gridView.Rows[i].Cells[2].Value = (samples[i].GetLeftCount() * samples[i].GetThreshold()).ToString("N4");
      gridView.Rows[i].Cells[3].Value = samples[i].GetThreshold().ToString("N4");
      gridView.Rows[i].Cells[4].Value = samples[i].CornerA.X.ToString("N4");
      gridView.Rows[i].Cells[5].Value = samples[i].CornerA.Y.ToString("N4");
    }
  }
  // rozpoznání změny hodnot v tabulce
  private void OnGridDoubleClick(object sender, MouseEventArgs e)
  {
    if (gridView.Rows.Count > 0)
    {
      // přepočet koordinátů
      int i = gridView.CurrentCell.RowIndex;
      float col4 = Convert.ToSingle(gridView.Rows[i].Cells[4].Value);

      // Compared at four decimals because the cell shows N4 text, so an untouched cell doesn't
      // count as a change.
      if (Math.Round(samples[i].CornerA.X, 4) != Math.Round(col4, 4))
      {
        var k = Convert.ToSingle(col4 / samples[i].CornerA.X);
        // 0/0 gives NaN and x/0 gives Infinity when the old peak is zero. Mapping either to 0
        // keeps NaN out of the buffer.
        if (float.IsNaN(k) || float.IsInfinity(k))
        {
          k = 0;
        }
        // Every Buffer4 value is multiplied by new/old, e.g. old 2.5 and new 5 give k = 2 and
        // double the buffer.
        samples[i].SetBuffer4(samples[i].GetBuffer4().Select(m => (float)(m * k)).ToList());
        samples[i].CornerA.X = col4;
      }
      // Same rescale for Y, applied to Buffer13.
      float col5 = Convert.ToSingle(gridView.Rows[i].Cells[5].Value);
      if (Math.Round(samples[i].CornerA.Y, 4) != Math.Round(col5, 4))
      {
        var k = Convert.ToSingle(col5 / samples[i].CornerA.Y);
        if (float.IsNaN(k) || float.IsInfinity(k))
        {
          k = 0;
        }
        // přepočet p-diagramu
        samples[i].SetBuffer13(samples[i].GetBuffer13().Select(m => (float)(m * k)).ToList());
        samples[i].CornerA.Y = col5;
      }

      // The graph opens modally on the edited sample; afterwards the X/Y cells are rewritten from
      // whatever CornerA holds then.
      new GraphForm(mainForm) { Dataset = samples[i] }.ShowDialog(this);

      // aktualizace tabulky
      gridView.Rows[i].Cells[4].Value = samples[i].CornerA.X.ToString("N4");
      gridView.Rows[i].Cells[5].Value = samples[i].CornerA.Y.ToString("N4");
    }
  }
  // potvrzení změny hodnot
  private void OnOkClick(object sender, EventArgs e)
  {
    // Because samples shares objects with Layers, double-click edits have already changed the
    // layers. For each layer whose CornerA differs from the snapshot, its buffers are scaled by
    // original/current, e.g. original 2.5 and current 5 give k = 0.5. Unchanged layers skip
    // ProcessSignal.
    if (MessageBox.Show(Messages.ReloadConfirm, Messages.Title,
      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
    {
      // Relies on Layers still matching originalCorners in count and order.
      for (int i = 0; i < mainForm.Layers.Count; i++)
      {
        if ((mainForm.Layers[i].CornerA.X == originalCorners[i].X) && (mainForm.Layers[i].CornerA.Y == originalCorners[i].Y)) continue;

        if (mainForm.Layers[i].CornerA.X != originalCorners[i].X)
        {
          // přepočet momentu
          var k = originalCorners[i].X / mainForm.Layers[i].CornerA.X;
          if (float.IsNaN(k) || float.IsInfinity(k))
          {
            k = 0;
          }
          mainForm.Layers[i].SetBuffer4(mainForm.Layers[i].GetBuffer4().Select(m => (float)(m * k)).ToList());
        }
        if (mainForm.Layers[i].CornerA.Y != originalCorners[i].Y)
        {
          // přepočet p-diagramu
          var k = originalCorners[i].Y / mainForm.Layers[i].CornerA.Y;
          if (float.IsNaN(k) || float.IsInfinity(k))
          {
            k = 0;
          }
          mainForm.Layers[i].SetBuffer13(mainForm.Layers[i].GetBuffer13().Select(m => (float)(m * k)).ToList());
        }

        SignalMath.ProcessSignal(mainForm.Layers[i]);
      }
      this.Close();
    }
  }
  // metoda pro uložení změn
  private void OnSaveClick(object sender, EventArgs e)
  {
    // aktualizace seznamu momentů v paměti
    for (int i = 0; i < gridView.Rows.Count; i++)
    {
      // Every row gets the same CornerB. Each sample counts as 1000 when its max.X is above 100
      // and as 10000 otherwise, and the values are averaged; Y does the same with max.Y. With two
      // samples, one above 100 and one not, the result is 5500.
      samples[i].CornerB.X = samples.Average(m =>
      {
        if (m.CornerA.X > 100) return (float)(Math.Pow(10, 3)); else return (float)(Math.Pow(10, 4));
      });
      samples[i].CornerB.Y = samples.Average(m =>
      {
        if (m.CornerA.Y > 100) return (float)(Math.Pow(10, 3)); else return (float)(Math.Pow(10, 4));
      });
      // The label comes from column 1, which F2 editing may have changed.
      samples[i].SetLabel(gridView.Rows[i].Cells[1].Value.ToString()); // aktualizace názvu
    }
    // The main form now holds the samples list object itself.
    mainForm.Layers = samples; // aktualizace seznamu momentů v hlavním okně programu

    // aktualizace seznamu označených momentů v hlavním okně programu
    List<List<CellValue>> mlist = new List<List<CellValue>>();
    for (int i = 0; i < gridView.Rows.Count; i++)
    {
      // Appending one empty group per row ensures CurveGroups[i] exists even when the list started
      // shorter than the row count.
      mainForm.CurveGroups.Add(new List<CellValue>());
      if (mainForm.Layers[i].GetLabel() == gridView.Rows[i].Cells[1].Value.ToString())
      {
        // Keeps group i only when layer i's label equals row i's name; the result replaces
        // CurveGroups.
        mlist.Add(mainForm.CurveGroups[i]);
      }
    }
    mainForm.CurveGroups = mlist;

    // odstranění adresářů s data a img, které se liší dle listu výše
    string[] bl = Directory.GetDirectories(Paths.GetWorkFolder() + StringTable.Text09).Select(Path.GetFileName).ToArray();
    foreach (string item in bl)
    {
      int i = Convert.ToInt32(item);
      if (i > (gridView.Rows.Count - 1))
      {
        Directory.Delete(Paths.GetWorkFolder() + StringTable.Text09 + "\\" + i, true);
      }

    }
    string[] dl = Directory.GetDirectories(Paths.GetWorkFolder() + StringTable.Text08).Select(Path.GetFileName).ToArray();
    foreach (string item in dl)
    {
      int i = Convert.ToInt32(item);
      if (i > (gridView.Rows.Count - 1))
      {
        Directory.Delete(Paths.GetWorkFolder() + StringTable.Text08 + "\\" + i, true);
      }
    }

    // přepočet momentů v paměti
    for (int i = 0; i < gridView.Rows.Count; i++)
    {
      // Exact float comparison against the cell value; a change rescales Buffer4 by new/old and
      // then stores the new X.
      var d4 = Convert.ToSingle(gridView.Rows[i].Cells[4].Value);
      if (mainForm.Layers[i].CornerA.X != d4)
      {
        var k = Convert.ToSingle(d4 / mainForm.Layers[i].CornerA.X);
        if (float.IsNaN(k) || float.IsInfinity(k))
        {
          k = 0;
        }
        mainForm.Layers[i].SetBuffer4(mainForm.Layers[i].GetBuffer4().Select(m => (float)(m * k)).ToList());
        mainForm.Layers[i].CornerA.X = d4;
      }
      // Same for Y with Buffer13.
      var d5 = Convert.ToSingle(gridView.Rows[i].Cells[5].Value);
      if (mainForm.Layers[i].CornerA.Y != d5)
      {
        var k = Convert.ToSingle(d5 / mainForm.Layers[i].CornerA.Y);
        if (float.IsNaN(k) || float.IsInfinity(k))
        {
          k = 0;
        }
        // přepočet p-diagramu
        mainForm.Layers[i].SetBuffer13(mainForm.Layers[i].GetBuffer13().Select(m => (float)(m * k)).ToList());
        mainForm.Layers[i].CornerA.Y = d5;
      }
    }

    this.Close();
  }
  // metoda provádějící kontrolu správnosti pro pole X a Y
  private void OnCellValidated(object sender, DataGridViewCellEventArgs e)
  {
    try
    {
      // The name is passed through TextCleaner.RemoveMatches. X and Y are converted only to test
      // that they parse, using the current culture. A failure shows the message and disables
      // cancelButton until a later cell passes.
      gridView.Rows[e.RowIndex].Cells[1].Value = TextCleaner.RemoveMatches(gridView.Rows[e.RowIndex].Cells[1].Value.ToString());
      Convert.ToSingle(gridView.Rows[e.RowIndex].Cells[4].Value);
      Convert.ToSingle(gridView.Rows[e.RowIndex].Cells[5].Value);
      cancelButton.Enabled = true;
    }
    catch (Exception)
    {
      System.Windows.Forms.MessageBox.Show("Correct values are needed.", Messages.Title,
        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
      cancelButton.Enabled = false;
    }
  }
  // metoda omezující název momentu na unikátní a validní
  private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
  {
    // Column 1 is writable only after F2, so the duplicate-name check runs only after a rename.
    if (!gridView.Rows[e.RowIndex].Cells[1].ReadOnly)
    {
      if ((otherNames != null) && (otherNames.Contains(gridView.Rows[e.RowIndex].Cells[1].Value.ToString())))
      {
        System.Windows.Forms.MessageBox.Show("Název je již použít u jiného momentu.",
        Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        gridView.Rows[e.RowIndex].Cells[1].Value = originalName;
      }
    }
    // Locks every column, ending the F2 edit session.
    gridView.Columns[0].ReadOnly = true; gridView.Columns[1].ReadOnly = true; gridView.Columns[2].ReadOnly = true;
    gridView.Columns[3].ReadOnly = true; gridView.Columns[4].ReadOnly = true; gridView.Columns[5].ReadOnly = true;
  }
  // otevření popisku momentu při přejezdu nad názvem
  private void OnCellMouseEnter(object sender, DataGridViewCellEventArgs e)
  {
    // Row -1 is the header. Exceptions, such as a grid row with no matching sample, are swallowed
    // and leave the tooltip unchanged.
    if ((e.ColumnIndex == 1) & (e.RowIndex > -1))
    {
      try
      {
        gridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = (samples[e.RowIndex]).GetOptions().Name;
      }
      catch
      {
      }
    }
  }

  #endregion Methods
}
