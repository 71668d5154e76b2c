/*
 * Holds a material picker dialog and helpers for result statistics, a stored file path and result
 * archives. The dialog fills a read-only grid from resource strings. Add turns the chosen row's
 * unit weight, Vp and Vs into elastic constants, stores them on a new StochasticVariable and hands
 * it to the settings dialog list and to the main form's report items. StatisticsResult gathers
 * values per placed element and returns them with their range. ZipExtractor unpacks an archive
 * into the work folder on a BackgroundWorker behind a modal progress dialog, or decrypts one and
 * extracts a single folder from it, reporting failure through the shared cancleerr flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Drawing;

public sealed class MaterialTableForm : Form
{
    private MainForm Frm;
    /// <summary>
    /// Settings dialog whose MaterialList receives each added name; it is static and hides
    /// Form.ParentForm, so it must be set before Add is clicked.
    /// </summary>
    public static new SettingsDialog ParentForm;
    public static Point SavedLocation;
    /// <summary>
    /// Static row index set by clicking a cell's content; it starts at 0 and keeps its value across
    /// instances, so Add uses row 0 or the last clicked row.
    /// </summary>
    private static int selectedRow;
    private System.ComponentModel.IContainer components = null;
    private DataGridView dgvMaterials;
    private Button btnAdd;
    private Button btnCancel;
    private DataGridViewTextBoxColumn colName;
    private DataGridViewTextBoxColumn colUnitWeight;
    private DataGridViewTextBoxColumn colVp;
    private DataGridViewTextBoxColumn colVs;

    /// <summary>
    /// Resource keys for the grid: one row per material, with the four columns following the grid's
    /// name, unit weight, Vp and Vs columns.
    /// </summary>
    private static readonly int[,] MaterialRows =
    {
        { 123391717, 123391631, 123391643, 123391633 },
        { 123391663, 123391666, 123391822, 123391835 },
        { 123391825, 123391865, 123391822, 123391861 },
        { 123391747, 123391764, 123391776, 123391805 },
        { 123391947, 123391953, 123391981, 123391995 },
        { 123391985, 123391953, 123391872, 123391901 },
        { 123391915, 123391908, 123391920, 123391054 },
        { 123391044, 123391061, 123391073, 123391102 },
        { 123391092, 123390981, 123390993, 123391102 },
        { 123391022, 123391038, 123391178, 123391175 }
    };

    public MaterialTableForm(MainForm fm)
    {
        InitializeComponent();
        Frm = fm;
    }
    private void MaterialTableForm_Load(object sender, System.EventArgs e)
    {
        this.Location = SavedLocation;
        // Rows.Add with a count adds that many empty rows, one per table row, before the loops
        // fill their cells.
        dgvMaterials.Rows.Add(MaterialRows.GetLength(0));
        for (int row = 0; row < MaterialRows.GetLength(0); row++)
        {
            for (int col = 0; col < MaterialRows.GetLength(1); col++)
            {
                dgvMaterials.Rows[row].Cells[col].Value = ResourceStringCache.GetString(MaterialRows[row, col]);
            }
        }
    }
    private void dgvMaterials_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        selectedRow = dgvMaterials.CurrentCell.RowIndex;
    }
    /// <summary>
    /// Builds a material from the selected row's text cells; Convert.ToSingle throws on text that
    /// is not a number.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        StochasticVariable material = new StochasticVariable();
        material.Name(Convert.ToString(dgvMaterials.Rows[selectedRow].Cells[0].Value));
        Random random = new Random();
        // Red and green fall in 127..254, and blue is fixed at 255.
        material.Color(Color.FromArgb(255, random.Next(128) + 127, random.Next(128) + 127, 255));
        float unitWeight = Convert.ToSingle(dgvMaterials.Rows[selectedRow].Cells[1].Value);
        float vp = Convert.ToSingle(dgvMaterials.Rows[selectedRow].Cells[2].Value);
        float vs = Convert.ToSingle(dgvMaterials.Rows[selectedRow].Cells[3].Value);
        // Poisson's ratio from wave speeds: with Vp 2 and Vs 1 it is (4 - 2) / (2 * 3) = 1/3;
        // equal speeds divide by zero and give a non-finite float rather than an exception.
        float poisson = (vp * vp - 2f * vs * vs) / (2f * (vp * vp - vs * vs));
        // Unit weight over 9.81 gives mass density, Vp squared times that density is the
        // constrained modulus, and the (1 + ν)(1 − 2ν)/(1 − ν) factor turns it into Young's
        // modulus.
        float young = vp * vp * unitWeight / 9.81f * (1f + poisson) * (1f - 2f * poisson) / (1f - poisson);
        // Shear modulus as density times Vs squared.
        float shear = unitWeight / 9.81f * vs * vs;
        float k0 = poisson / (1f - poisson);
        // The computed values go into the variable's slots in this order; Maximum and Spread get
        // fixed values, and no distribution is applied.
        material.Mean(unitWeight);
        material.Minimum(poisson);
        material.Scale(shear);
        material.Maximum(2f);
        material.Coefficient(young);
        material.Spread(0.4f);
        material.Offset(k0);
        material.Weight(vp);
        material.Threshold(vs);
        material.Distribution = StochasticVariable.dstType.None;
        // Only the name is shown in the settings list; the full object is appended to ReportItems.
        ParentForm.MaterialList.Items.Add(material.Name());
        Frm.ReportItems.Add(material);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
        this.dgvMaterials = new System.Windows.Forms.DataGridView();
        this.btnAdd = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colUnitWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colVp = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colVs = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).BeginInit();
        this.SuspendLayout();
        // 
        // dgvMaterials
        // 
        this.dgvMaterials.AllowUserToAddRows = false;
        this.dgvMaterials.AllowUserToDeleteRows = false;
        this.dgvMaterials.AllowUserToResizeColumns = false;
        this.dgvMaterials.AllowUserToResizeRows = false;
        this.dgvMaterials.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvMaterials.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dgvMaterials.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = System.Drawing.SystemColors.Control;
        headerStyle.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvMaterials.ColumnHeadersDefaultCellStyle = headerStyle;
        this.dgvMaterials.ColumnHeadersHeight = 18;
        this.dgvMaterials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgvMaterials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colUnitWeight,
            this.colVp,
            this.colVs});
        cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        cellStyle.BackColor = System.Drawing.SystemColors.Window;
        cellStyle.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvMaterials.DefaultCellStyle = cellStyle;
        this.dgvMaterials.Location = new System.Drawing.Point(12, 12);
        this.dgvMaterials.MultiSelect = false;
        this.dgvMaterials.Name = ResourceStringCache.GetString(123384364);
        this.dgvMaterials.ReadOnly = true;
        this.dgvMaterials.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        this.dgvMaterials.RowHeadersVisible = false;
        this.dgvMaterials.RowHeadersWidth = 15;
        this.dgvMaterials.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgvMaterials.RowTemplate.Height = 18;
        this.dgvMaterials.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvMaterials.Size = new System.Drawing.Size(385, 200);
        this.dgvMaterials.TabIndex = 34;
        this.dgvMaterials.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaterials_CellContentClick);
        // 
        // btnAdd
        // 
        this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnAdd.Location = new System.Drawing.Point(315, 242);
        this.btnAdd.Name = ResourceStringCache.GetString(123383933);
        this.btnAdd.Size = new System.Drawing.Size(75, 23);
        this.btnAdd.TabIndex = 129;
        this.btnAdd.Text = ResourceStringCache.GetString(123383811);
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(234, 242);
        this.btnCancel.Name = ResourceStringCache.GetString(123383839);
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 130;
        this.btnCancel.Text = ResourceStringCache.GetString(123383852);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // colName
        // 
        nameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        this.colName.DefaultCellStyle = nameStyle;
        this.colName.FillWeight = 114.5142F;
        this.colName.HeaderText = ResourceStringCache.GetString(123381960);
        this.colName.Name = ResourceStringCache.GetString(123391196);
        this.colName.ReadOnly = true;
        this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // colUnitWeight
        // 
        this.colUnitWeight.FillWeight = 123.8759F;
        this.colUnitWeight.HeaderText = ResourceStringCache.GetString(123391209);
        this.colUnitWeight.Name = ResourceStringCache.GetString(123391216);
        this.colUnitWeight.ReadOnly = true;
        this.colUnitWeight.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colUnitWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // colVp
        // 
        this.colVp.FillWeight = 84.1679F;
        this.colVp.HeaderText = ResourceStringCache.GetString(123391117);
        this.colVp.Name = ResourceStringCache.GetString(123391134);
        this.colVp.ReadOnly = true;
        this.colVp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colVp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // colVs
        // 
        this.colVs.FillWeight = 84.1679F;
        this.colVs.HeaderText = ResourceStringCache.GetString(123391125);
        this.colVs.Name = ResourceStringCache.GetString(123391142);
        this.colVs.ReadOnly = true;
        this.colVs.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.colVs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // MaterialTableForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(407, 276);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.dgvMaterials);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123391165);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123391296);
        this.Load += new System.EventHandler(this.MaterialTableForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).EndInit();
        this.ResumeLayout(false);

    }
}

internal sealed class OptionDefaults
{
    public static List<string> DefaultOptions = new List<string> { "STRAIN", "STRESS", "SRATIO" };

}

/// <summary>
/// Values of one result kind with their smallest and largest entries; Model must be set before
/// either Compute method is called.
/// </summary>
internal sealed class StatisticsResult
{
    public static MainForm Model;
    public List<float> Values;
    public float Minimum;
    public float Maximum;

    public StatisticsResult()
    {
    }
    public StatisticsResult(List<float> values, float minimum, float maximum)
    {
        Values = values;
        Minimum = minimum;
        Maximum = maximum;
    }

    /// <summary>
    /// Pushes each placed element's value for the kind into the Values list of each of its four
    /// nodes. It then averages the Values of each Cell in ModelData.Edges and clears them for the
    /// next call.
    /// </summary>
    public static StatisticsResult ComputeSummary(ToolKind kind)
    {
        List<float> averages = new List<float>();
        float value = 0f;
        float minimum = float.MaxValue;
        float maximum = float.MinValue;

        foreach (Element element in Model.ModelData.Nodes)
        {
            if (!element.IsPlaced)
            {
                continue;
            }
            switch (kind)
            {
                case ToolKind.StrXX: value = element.SigmaX; break;
                case ToolKind.StrYY: value = element.SigmaY; break;
                case ToolKind.StrXY: value = element.Tau; break;
                case ToolKind.StaticSxxTotal: value = element.Strength; break;
                case ToolKind.StaticSyyTotal: value = element.Stress; break;
                case ToolKind.StaticSxxEffective: value = element.Response; break;
                case ToolKind.StaticSyyEffective: value = element.NetStress; break;
                case ToolKind.EpsMax: value = element.SeriesXMean; break;
                case ToolKind.StrTime: value = element.SeriesZMean; break;
                case ToolKind.StrVM: value = element.VonMisesStress; break;
                case ToolKind.StrMin: value = element.PrincipalStressMin; break;
                case ToolKind.StrMax: value = element.PrincipalStressMax; break;
                case ToolKind.ThetaP: value = element.PrincipalAngle; break;
                case ToolKind.ThetaS: value = element.PrincipalAngleNormal; break;
                case ToolKind.PorePressure: value = element.Preload; break;
                case ToolKind.CRR: value = element.Pressure; break;
                case ToolKind.CSR: value = element.SeriesAMean; break;
                case ToolKind.FsL: value = element.SeriesCMean; break;
                case ToolKind.PrL: value = element.SeriesBMean; break;
                case ToolKind.Density: value = element.SeriesWMean; break;
                case ToolKind.Poisson: value = element.SamplesAlphaMean; break;
                case ToolKind.Shear: value = element.SortKey * 1000f; break;
                case ToolKind.Vs:
                    float density = element.SeriesWMean;
                    // The scaled shear value is divided by SeriesWMean and multiplied by 9.80665
                    // before the square root; e.g. SortKey 1 and SeriesWMean 9.80665 give
                    // sqrt(1000) ≈ 31.6.
                    value = (float)Math.Sqrt(element.SortKey * 1000f / density * 9.80665);
                    break;
                case ToolKind.Damping: value = element.SamplesEpsilonMean * 100f; break;
            }
            // The same value goes to all four nodes, so a node reached from several placed
            // elements collects one value from each.
            for (int node = 0; node < 4; node++)
            {
                element.GetNodes()[node].Values.Add(value);
            }
        }

        foreach (Cell cell in Model.ModelData.Edges)
        {
            // A cell with no values (touching only unplaced elements) gets 0 instead of an average
            // and is left out of the minimum and maximum.
            float average = cell.Values.Count > 0 ? cell.Values.Average() : 0f;
            averages.Add(average);
            if (cell.Values.Count > 0 && average < minimum)
            {
                minimum = average;
            }
            if (cell.Values.Count > 0 && average > maximum)
            {
                maximum = average;
            }
            cell.Values = new List<float>();
        }
        // If no cell holds values, minimum stays float.MaxValue and maximum stays float.MinValue.
        return new StatisticsResult(averages, minimum, maximum);
    }

    /// <summary>
    /// Averages the step-th sample set of one series for each placed element, so the result has one
    /// entry per placed element rather than per cell; step must be a valid index into that series.
    /// </summary>
    public static StatisticsResult ComputeSummaryAt(ToolKind kind, int step)
    {
        List<float> values = new List<float>();
        float value = 0f;
        float minimum = float.MaxValue;
        float maximum = float.MinValue;

        foreach (Element element in Model.ModelData.Nodes)
        {
            if (!element.IsPlaced)
            {
                continue;
            }
            switch (kind)
            {
                case ToolKind.StrXX: value = element.SigmaXSeries[step].Average(); break;
                case ToolKind.StrYY: value = element.SigmaYSeries[step].Average(); break;
                case ToolKind.StrXY: value = element.TauSeries[step].Average(); break;
                case ToolKind.EpsMax: value = element.SeriesX[step].Average(); break;
            }
            values.Add(value);
            if (value < minimum)
            {
                minimum = value;
            }
            if (value > maximum)
            {
                maximum = value;
            }
        }
        return new StatisticsResult(values, minimum, maximum);
    }
}

internal sealed class CacheFileLoader
{
    /// <summary>
    /// Reads the first line of a file in the application folder into CurrentFilePath; a missing
    /// file leaves the path unchanged, and an empty file sets it to null.
    /// </summary>
    public static void LoadCacheLine(MainForm form)
    {
        string path = Paths.GetApplicationFolder() + ResourceStringCache.GetString(123364593);
        if (File.Exists(path))
        {
            using (StreamReader reader = new StreamReader(path))
            {
                form.CurrentFilePath = reader.ReadLine();
                reader.Close();
            }
        }
    }
}

/// <summary>
/// All state is static, so a second ExtractArchive call replaces the worker and dialog of the
/// first, and cancleerr holds the result of whichever run set it last.
/// </summary>
public sealed class ZipExtractor
{
    public static MainForm Model;
    public static BackgroundWorker Worker;
    public static ProgressDialog ProgressDialog;
    public static float ProgressCount;
    public static float TotalCount;
    private static bool cancleerr;

    /// <summary>
    /// Returns true on failure; the worker starts first, ShowDialog blocks until the dialog is
    /// closed, and only then is the flag read.
    /// </summary>
    public static bool ExtractArchive(MainForm frm, string zipPath)
    {
        Model = frm;
        Worker = new BackgroundWorker();
        Worker.DoWork += Worker_DoWork;
        Worker.ProgressChanged += Worker_ProgressChanged;
        Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        Worker.WorkerReportsProgress = true;
        Worker.WorkerSupportsCancellation = true;
        Worker.RunWorkerAsync(zipPath);
        // When called on the UI thread, ProgressChanged and RunWorkerCompleted are posted back to
        // it and run only once ShowDialog pumps messages, so ProgressDialog is assigned before
        // they use it.
        ProgressDialog = new ProgressDialog("          " + "Please Wait!!, Data is Loading...!!");
        ProgressDialog.ShowDialog();

        return cancleerr;
    }

    private static void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            using (System.IO.Compression.ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(e.Argument.ToString()))
            {
                ProgressCount = 0f;
                TotalCount = archive.Entries.Count * 2;

                foreach (System.IO.Compression.ZipArchiveEntry entry in archive.Entries)
                {
                    // Entry paths are resolved against the work folder; entries that resolve
                    // outside it are skipped but still count toward progress.
                    string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(Paths.GetWorkFolder(), entry.FullName));

                    if (IsInsideFolder(Paths.GetWorkFolder(), fullPath))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fullPath));

                        // Directory entries have an empty Name and only get their folder created;
                        // ExtractToFile without overwrite throws if the file already exists, which
                        // ends the run as a failure.
                        if (!string.IsNullOrEmpty(entry.Name))
                        {
                            System.IO.Compression.ZipFileExtensions.ExtractToFile(entry, fullPath);
                        }
                    }
                    double d_trackBarG = (ProgressCount++ / TotalCount) * 100;
                    Worker.ReportProgress(Convert.ToInt32(d_trackBarG));
                }
            }
            cancleerr = false;
        }
        catch (Exception)
        {
            // Any exception, including a missing or unreadable archive, sets the failure flag;
            // CancelAsync only requests cancellation, and DoWork is already returning.
            cancleerr = true;
            Worker.CancelAsync();
        }
    }
    /// <summary>
    /// Checks that fullPath, which the caller has already made absolute, lies under baseFolder; an
    /// empty base means the current directory.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string fullPath)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            // The trailing separator keeps sibling folders out: root C:\work\ is not a prefix of
            // C:\work2\a, though C:\work would be.
            root += Path.DirectorySeparatorChar;
        }
        return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    private static void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {

        ProgressDialog.ProgressBar.Value = e.ProgressPercentage;
    }

    /// <summary>
    /// On success this runs the startup steps and returns without closing the dialog; on failure,
    /// closing the dialog ends ShowDialog, so ExtractArchive returns true.
    /// </summary>
    private static void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (cancleerr == false)
        {
            ProgressDialog.Text = "The results loaded!";
            // A file the steps can't read takes the failure path below, or the dialog would stay open.
            try { StartupSequence.RunStartupSteps(); return; } catch (Exception) { cancleerr = true; }
        }
        ProgressDialog.Close();

    }

    /// <summary>
    /// Decrypts encryptedPath to a temporary zip in the application folder and extracts the entries
    /// under folderName into a subfolder of the work folder; returns false on success and true on
    /// any exception.
    /// </summary>
    public static bool ExtractEntries(string encryptedPath, string folderName)
    {
        try
        {
            string tempZip = Paths.GetApplicationFolder() + ResourceStringCache.GetString(123364518);
            if (File.Exists(tempZip))
            {
                File.Delete(tempZip);
            }
            FileCrypto.DecryptAesFile(encryptedPath, tempZip);
            using (System.IO.Compression.ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(tempZip))
            {
                Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text12);
                foreach (System.IO.Compression.ZipArchiveEntry entry in archive.Entries)
                {
                    // Names are split on backslashes: an entry "abc\data.bin" with folderName
                    // "abc" is written into the subfolder as data.bin, and only the second segment
                    // is used.
                    string[] parts = entry.FullName.Split(new char[] { '\\' });
                    if (parts[0] == folderName)
                    {
                        string target = Paths.GetWorkFolder() + StringTable.Text12 + ResourceStringCache.GetString(123386426) + parts[1];
                        if (entry.Name != string.Empty && IsInsideFolder(Paths.GetWorkFolder() + StringTable.Text12, Path.GetFullPath(target)))
                        {
                            System.IO.Compression.ZipFileExtensions.ExtractToFile(entry, target);
                        }
                    }
                }
            }
            cancleerr = false;
            // The temp zip is deleted only on this success path; after an exception it stays until
            // the next call removes it.
            if (File.Exists(tempZip))
            {
                File.Delete(tempZip);
            }
        }
        catch (Exception)
        {
            cancleerr = true;
        }
        return cancleerr;
    }
}
