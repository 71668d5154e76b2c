/*
 * Shows two parallel float lists as a read-only two-column grid in a fixed dialog, with copy and
 * CSV export on a context menu. The constructor only stores the lists, header texts and export
 * texts. Load then moves the form to FormLocation, adds rows and fills each one through FillRow.
 * Right-clicking with fewer than two cells selected selects the whole grid first, so the menu
 * commands act on every cell. Pressing Escape in the grid closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed class ValueTableForm : Form
{
    /// <summary>
    /// Read only once, in the Load handler, so it must be assigned before the form is shown;
    /// changing it later does not move the form.
    /// </summary>
    public Point FormLocation;
    private List<float> xValues;
    private List<float> yValues;
    private string exportFirstText;
    private string exportSecondText;
    private string exportThirdText;
    private string xColumnHeader;
    private string yColumnHeader;
    private IContainer components;
    internal DataGridView ValueGrid;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem exportMenuItem;
    private DataGridViewTextBoxColumn extraColumn1;
    private DataGridViewTextBoxColumn extraColumn2;
    private DataGridViewTextBoxColumn xColumn;
    private DataGridViewTextBoxColumn yColumn;

    public ValueTableForm(List<float> xValues, List<float> yValues, string exportFirstText, string exportSecondText, string exportThirdText, string xColumnHeader, string yColumnHeader)
    {
        InitializeComponent();
        this.xValues = xValues;
        this.yValues = yValues;
        this.exportFirstText = exportFirstText;
        this.exportSecondText = exportSecondText;
        this.exportThirdText = exportThirdText;
        this.xColumnHeader = xColumnHeader;
        this.yColumnHeader = yColumnHeader;
    }

    private void ValueGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Character code 27 is Escape.
        if (e.KeyChar == (char)27)
        {
            this.Close();
        }
    }

    private void ValueTableForm_Load(object sender, EventArgs e)
    {
        this.Location = this.FormLocation;
        // The row count comes from yValues alone, so xValues needs at least as many entries or
        // FillRow throws. Rows.Add(int) rejects a count below one, so rows are added only when
        // yValues is not empty.
        if (this.yValues.Count > 0)
        {
            this.ValueGrid.Rows.Add(this.yValues.Count);
        }
        this.xColumn.HeaderText = this.xColumnHeader;
        this.yColumn.HeaderText = this.yColumnHeader;
        for (int i = 0; i < this.yValues.Count; i++)
        {
            this.FillRow(i);
        }
    }

    private void CopyMenuItem_Click(object sender, EventArgs e)
    {
        // With nothing selected, the clipboard is left unchanged.
        if (this.ValueGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
        {
            try
            {
                // An ExternalException from the clipboard, such as when another process holds it,
                // is swallowed, so the copy fails silently.
                Clipboard.SetDataObject(this.ValueGrid.GetClipboardContent());
            }
            catch (ExternalException)
            {
            }
        }
    }

    private void ValueGrid_MouseDown(object sender, MouseEventArgs e)
    {
        MouseButtons button = e.Button;
        // A plain left click selects one cell; this widens it to all cells so Copy and Export
        // cover the whole table.
        if (button == MouseButtons.Right && (this.ValueGrid.GetCellCount(DataGridViewElementStates.Selected) < 2))
        {
            this.ValueGrid.SelectAll();
        }
    }

    private void ExportMenuItem_Click(object sender, EventArgs e)
    {
        // The export reads the grid's current contents, not the source lists.
        GridExporter.ExportGridToCsv(this.ValueGrid, this.exportFirstText, this.exportSecondText, this.exportThirdText);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle xColumnStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle yColumnStyle = new DataGridViewCellStyle();
        this.ValueGrid = new DataGridView();
        this.xColumn = new DataGridViewTextBoxColumn();
        this.yColumn = new DataGridViewTextBoxColumn();
        this.gridContextMenu = new ContextMenuStrip(this.components);
        this.copyMenuItem = new ToolStripMenuItem();
        this.exportMenuItem = new ToolStripMenuItem();
        this.extraColumn1 = new DataGridViewTextBoxColumn();
        this.extraColumn2 = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)this.ValueGrid).BeginInit();
        this.gridContextMenu.SuspendLayout();
        this.SuspendLayout();
        this.ValueGrid.AllowUserToAddRows = false;
        this.ValueGrid.AllowUserToDeleteRows = false;
        this.ValueGrid.AllowUserToResizeColumns = false;
        this.ValueGrid.AllowUserToResizeRows = false;
        this.ValueGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.ValueGrid.BorderStyle = BorderStyle.Fixed3D;
        columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        columnHeadersStyle.BackColor = SystemColors.Control;
        columnHeadersStyle.ForeColor = SystemColors.WindowText;
        columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeadersStyle.WrapMode = DataGridViewTriState.True;
        this.ValueGrid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
        this.ValueGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.ValueGrid.Columns.AddRange(new DataGridViewColumn[] { this.xColumn, this.yColumn });
        this.ValueGrid.ContextMenuStrip = this.gridContextMenu;
        defaultStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        defaultStyle.BackColor = SystemColors.Window;
        defaultStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        defaultStyle.ForeColor = SystemColors.ControlText;
        defaultStyle.SelectionBackColor = SystemColors.Highlight;
        defaultStyle.SelectionForeColor = SystemColors.HighlightText;
        defaultStyle.WrapMode = DataGridViewTriState.False;
        this.ValueGrid.DefaultCellStyle = defaultStyle;
        this.ValueGrid.Dock = DockStyle.Fill;
        this.ValueGrid.EnableHeadersVisualStyles = false;
        this.ValueGrid.Location = new Point(0, 0);
        this.ValueGrid.Name = ResourceStringCache.GetString(123384364);
        this.ValueGrid.ReadOnly = true;
        this.ValueGrid.RightToLeft = RightToLeft.No;
        rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        rowHeadersStyle.BackColor = SystemColors.Control;
        rowHeadersStyle.ForeColor = SystemColors.WindowText;
        rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeadersStyle.WrapMode = DataGridViewTriState.True;
        this.ValueGrid.RowHeadersDefaultCellStyle = rowHeadersStyle;
        this.ValueGrid.RowHeadersVisible = false;
        rowsStyle.Format = ResourceStringCache.GetString(123384381);
        rowsStyle.NullValue = null;
        this.ValueGrid.RowsDefaultCellStyle = rowsStyle;
        this.ValueGrid.RowTemplate.Height = 20;
        this.ValueGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        this.ValueGrid.ScrollBars = ScrollBars.Vertical;
        this.ValueGrid.Size = new Size(0x9a, 0x1a5);
        this.ValueGrid.TabIndex = 0x2d;
        this.ValueGrid.KeyPress += new KeyPressEventHandler(this.ValueGrid_KeyPress);
        this.ValueGrid.MouseDown += new MouseEventHandler(this.ValueGrid_MouseDown);
        this.xColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        xColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        xColumnStyle.NullValue = null;
        this.xColumn.DefaultCellStyle = xColumnStyle;
        this.xColumn.FillWeight = 123.8579f;
        this.xColumn.HeaderText = ResourceStringCache.GetString(123372747);
        this.xColumn.Name = ResourceStringCache.GetString(123372747);
        this.xColumn.ReadOnly = true;
        this.xColumn.Resizable = DataGridViewTriState.False;
        this.xColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.xColumn.Width = 0x41;
        this.yColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        yColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.yColumn.DefaultCellStyle = yColumnStyle;
        this.yColumn.FillWeight = 76.14214f;
        this.yColumn.HeaderText = ResourceStringCache.GetString(123372740);
        this.yColumn.Name = ResourceStringCache.GetString(123372740);
        this.yColumn.ReadOnly = true;
        this.yColumn.Resizable = DataGridViewTriState.False;
        this.yColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.ValueGrid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
        this.gridContextMenu.Items.AddRange(new ToolStripItem[] { this.copyMenuItem, this.exportMenuItem });
        this.gridContextMenu.Name = ResourceStringCache.GetString(123372757);
        this.gridContextMenu.Size = new Size(0x99, 0x30);
        this.copyMenuItem.Name = ResourceStringCache.GetString(123372797);
        this.copyMenuItem.ShortcutKeys = Keys.C | Keys.Control;
        this.copyMenuItem.Size = new Size(152, 0x16);
        this.copyMenuItem.Text = ResourceStringCache.GetString(123372675);
        this.copyMenuItem.Click += new EventHandler(this.CopyMenuItem_Click);
        this.exportMenuItem.Name = ResourceStringCache.GetString(123372703);
        this.exportMenuItem.Size = new Size(152, 0x16);
        this.exportMenuItem.Text = ResourceStringCache.GetString(123372717);
        this.exportMenuItem.Click += new EventHandler(this.ExportMenuItem_Click);
        this.extraColumn1.Name = ResourceStringCache.GetString(123373030);
        this.extraColumn2.Name = ResourceStringCache.GetString(123373047);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x9a, 0x1a5);
        base.Controls.Add(this.ValueGrid);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123374985);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123372864);
        base.Load += new EventHandler(this.ValueTableForm_Load);
        ((ISupportInitialize)this.ValueGrid).EndInit();
        this.gridContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Both columns use the same format string. The index must be valid for the grid's rows and for
    /// both lists.
    /// </summary>
    private void FillRow(int index)
    {
        this.ValueGrid.Rows[index].Cells[0].Value = this.xValues[index].ToString(ResourceStringCache.GetString(123372898));
        this.ValueGrid.Rows[index].Cells[1].Value = this.yValues[index].ToString(ResourceStringCache.GetString(123372898));
    }
}
