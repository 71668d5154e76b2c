/*
 * Shows the X and Y values of one curve from a ZedGraph curve list in a read-only, two-column
 * grid. On load, the curve is picked by the result kind's name, or, when a tag was given, by the
 * first curve whose Tag is that same string object, and one row is filled per point. A context
 * menu copies the selected cells or hands the grid to the CSV exporter, and Escape closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Table of the points of a curve
/// </summary>
public sealed class CurveDataForm : Form
{
    private MainForm mMainForm;
    private ZedGraph.CurveList mCurveList;
    private ResultKind mResultKind;
    private string mCurveTag;
    private IContainer components;

    internal DataGridView dataGrid;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem CopyItem;
    private ToolStripMenuItem SaveItem;
    private DataGridViewTextBoxColumn column_x;
    private DataGridViewTextBoxColumn column_y;

    public CurveDataForm(MainForm mainForm, ZedGraph.CurveList curveList, ResultKind resultKind = ResultKind.Average, string curveTag = null)
    {
        InitializeComponent();
        mMainForm = mainForm;
        mCurveList = curveList;
        mResultKind = resultKind;
        mCurveTag = curveTag;
    }

    private void dataGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)Keys.Escape)
        {
            Close();
        }
    }

    private void CurveDataForm_Load(object sender, EventArgs e)
    {
        ZedGraph.CurveItem curve = mCurveList[mResultKind.ToString()];
        if (mCurveTag != null)
        {
            foreach (ZedGraph.CurveItem item in mCurveList)
            {
                // ReferenceEquals matches only the identical string instance, so a tag with equal
                // text but a different object is passed over and the result-kind curve stays
                // selected.
                if (ReferenceEquals(item.Tag, mCurveTag))
                {
                    curve = item;
                    break;
                }
            }
        }

        int count = curve.Points.Count;
        // Both columns are removed and added back so that each load starts from an empty grid,
        // with the header texts set here.
        this.dataGrid.Columns.Clear();
        this.dataGrid.Rows.Clear();
        this.dataGrid.Columns.Add(this.column_x);
        this.column_x.HeaderText = ResourceStringCache.GetString(123372586);
        this.dataGrid.Columns.Add(this.column_y);
        this.column_y.HeaderText = ResourceStringCache.GetString(123372578);
        // Rows.Add(int) rejects a count below one, so a curve with zero points skips the call and
        // leaves the grid with headers only.
        if (count > 0)
        {
            this.dataGrid.Rows.Add(count);
        }
        for (int i = 0; i < count; i++)
        {
            this.dataGrid.Rows[i].Cells[0].Value = curve.Points[i].X.ToString(ResourceStringCache.GetString(123381830));
            this.dataGrid.Rows[i].Cells[1].Value = curve.Points[i].Y.ToString(ResourceStringCache.GetString(123372602));
        }
    }

    private void CopyItem_Click(object sender, EventArgs e)
    {
        if (this.dataGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
        {
            try
            {
                Clipboard.SetDataObject(this.dataGrid.GetClipboardContent());
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }
    }

    private void dataGrid_MouseDown(object sender, MouseEventArgs e)
    {
        // With fewer than two cells selected, a right click selects every cell, so the menu that
        // follows acts on the whole table.
        if (e.Button == MouseButtons.Right && this.dataGrid.GetCellCount(DataGridViewElementStates.Selected) < 2)
        {
            this.dataGrid.SelectAll();
        }
    }

    private void SaveItem_Click(object sender, EventArgs e)
    {
        GridExporter.ExportGridToCsv(this.dataGrid, mResultKind.ToString(), null, null);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle columnXStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle columnYStyle = new DataGridViewCellStyle();
        this.dataGrid = new DataGridView();
        this.column_x = new DataGridViewTextBoxColumn();
        this.column_y = new DataGridViewTextBoxColumn();
        this.contextMenu = new ContextMenuStrip(this.components);
        this.CopyItem = new ToolStripMenuItem();
        this.SaveItem = new ToolStripMenuItem();
        ((ISupportInitialize)this.dataGrid).BeginInit();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // dataGrid
        // 
        this.dataGrid.AllowUserToAddRows = false;
        this.dataGrid.AllowUserToDeleteRows = false;
        this.dataGrid.AllowUserToResizeColumns = false;
        this.dataGrid.AllowUserToResizeRows = false;
        this.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.dataGrid.BorderStyle = BorderStyle.Fixed3D;
        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        columnHeaderStyle.BackColor = SystemColors.Control;
        columnHeaderStyle.ForeColor = SystemColors.WindowText;
        columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeaderStyle.WrapMode = DataGridViewTriState.True;
        this.dataGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGrid.Columns.AddRange(new DataGridViewColumn[] { this.column_x, this.column_y });
        this.dataGrid.ContextMenuStrip = this.contextMenu;
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        defaultCellStyle.BackColor = SystemColors.Window;
        defaultCellStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        defaultCellStyle.ForeColor = SystemColors.ControlText;
        defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        defaultCellStyle.WrapMode = DataGridViewTriState.False;
        this.dataGrid.DefaultCellStyle = defaultCellStyle;
        this.dataGrid.Dock = DockStyle.Fill;
        this.dataGrid.EnableHeadersVisualStyles = false;
        this.dataGrid.Location = new Point(0, 0);
        this.dataGrid.Name = ResourceStringCache.GetString(123384364);
        this.dataGrid.ReadOnly = true;
        this.dataGrid.RightToLeft = RightToLeft.No;
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        this.dataGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.dataGrid.RowHeadersVisible = false;
        rowsStyle.Format = ResourceStringCache.GetString(123384381);
        rowsStyle.NullValue = null;
        this.dataGrid.RowsDefaultCellStyle = rowsStyle;
        this.dataGrid.RowTemplate.Height = 20;
        this.dataGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        this.dataGrid.ScrollBars = ScrollBars.Vertical;
        this.dataGrid.Size = new Size(154, 421);
        this.dataGrid.TabIndex = 45;
        this.dataGrid.KeyPress += new KeyPressEventHandler(this.dataGrid_KeyPress);
        this.dataGrid.MouseDown += new MouseEventHandler(this.dataGrid_MouseDown);
        // 
        // column_x
        // 
        this.column_x.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        columnXStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        columnXStyle.NullValue = null;
        this.column_x.DefaultCellStyle = columnXStyle;
        this.column_x.FillWeight = 123.8579F;
        this.column_x.HeaderText = ResourceStringCache.GetString(123372747);
        this.column_x.Name = ResourceStringCache.GetString(123372747);
        this.column_x.ReadOnly = true;
        this.column_x.Resizable = DataGridViewTriState.False;
        this.column_x.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.column_x.Width = 75;
        // 
        // column_y
        // 
        this.column_y.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        columnYStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.column_y.DefaultCellStyle = columnYStyle;
        this.column_y.FillWeight = 76.14214F;
        this.column_y.HeaderText = ResourceStringCache.GetString(123372740);
        this.column_y.Name = ResourceStringCache.GetString(123372740);
        this.column_y.ReadOnly = true;
        this.column_y.Resizable = DataGridViewTriState.False;
        this.column_y.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.dataGrid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new ToolStripItem[] { this.CopyItem, this.SaveItem });
        this.contextMenu.Name = ResourceStringCache.GetString(123372757);
        this.contextMenu.Size = new Size(153, 48);
        // 
        // CopyItem
        // 
        this.CopyItem.Name = ResourceStringCache.GetString(123372797);
        this.CopyItem.ShortcutKeys = Keys.Control | Keys.C;
        this.CopyItem.Size = new Size(152, 22);
        this.CopyItem.Text = ResourceStringCache.GetString(123372675);
        this.CopyItem.Click += new EventHandler(this.CopyItem_Click);
        // 
        // SaveItem
        // 
        this.SaveItem.Name = ResourceStringCache.GetString(123372703);
        this.SaveItem.Size = new Size(152, 22);
        this.SaveItem.Text = ResourceStringCache.GetString(123372717);
        this.SaveItem.Click += new EventHandler(this.SaveItem_Click);
        // 
        // CurveDataForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(154, 421);
        this.Controls.Add(this.dataGrid);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123372732);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123372864);
        this.Load += new EventHandler(this.CurveDataForm_Load);
        ((ISupportInitialize)this.dataGrid).EndInit();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
