/*
 * Shows the points of a chart's Realization curves as a read-only table. On load it builds an X
 * column plus one column per Realization curve with more than two points, and fills in each
 * curve's Z values in that curve's colour. A right-click context menu copies the selection to the
 * clipboard or exports the grid to CSV through GridExporter, and Escape closes the form. The chart
 * is read from the MainForm passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

public sealed class DataTableForm : Form
{
    private MainForm currentVisualProject;
    private System.ComponentModel.IContainer components;
    internal DataGridView dataGrid;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem exportMenuItem;
    private DataGridViewTextBoxColumn textColumn1;
    private DataGridViewTextBoxColumn textColumn2;

    public DataTableForm(MainForm usedVisualProject)
    {
        InitializeComponent();
        currentVisualProject = usedVisualProject;
    }

    private void DataGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        // 27 is the Escape character.
        if (e.KeyChar == 27)
        {
            this.Close();
        }
    }

    private void DataTableForm_Load(object sender, EventArgs e)
    {
        // Curves with two or fewer points are left out, so the column indexes below count only the
        // kept Realization curves.
        List<CurveItem> usedCurves = currentVisualProject.ChartControl.GraphPane.CurveList.Where(loopedCurveItem => loopedCurveItem.Points.Count > 2).ToList();
        // The row count comes from the curve found by the Realization label and is used for every
        // column, while column 0 takes its X values by position from usedCurves[0].
        int loopedPoint = currentVisualProject.ChartControl.GraphPane.CurveList[ResultKind.Realization.ToString()].Points.Count, loopedCurveIndex;
        dataGrid.Columns.Clear();
        dataGrid.Rows.Clear();
        dataGrid.Columns.Add(ResourceStringCache.GetString(123372826), ResourceStringCache.GetString(123372586));
        dataGrid.Columns[0].ReadOnly = true;
        dataGrid.Columns[0].Resizable = DataGridViewTriState.False;
        dataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

        int usedClassOrCategory = 0;

        foreach (CurveItem loopedCurveItem in usedCurves)
        {
            if (loopedCurveItem.Label.Text == ResultKind.Realization.ToString())
            {
                // The name uses the counter before the increment and the header uses it after, so
                // the first Realization curve gets suffix 0 in its name and 1 in its header.
                dataGrid.Columns.Add(ResourceStringCache.GetString(123372843) + usedClassOrCategory++, ResourceStringCache.GetString(123372578) + usedClassOrCategory);
            }
        }
        for (loopedCurveIndex = 0; loopedCurveIndex < dataGrid.Columns.Count; loopedCurveIndex++)
        {
            dataGrid.Columns[loopedCurveIndex].Width = 75;
            dataGrid.Columns[loopedCurveIndex].ReadOnly = true;
            dataGrid.Columns[loopedCurveIndex].Resizable = DataGridViewTriState.False;
            dataGrid.Columns[loopedCurveIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        // Every column was made NotSortable first, because DataGridView throws when this mode is
        // set while any column is still sortable.
        dataGrid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
        // Rows.Add(int) rejects a count below one, so a Realization curve with no points leaves
        // the grid with headers only.
        if (loopedPoint > 0)
        {
            dataGrid.Rows.Add(loopedPoint);
        }

        for (int pointIndex = 0; pointIndex < loopedPoint; pointIndex++)
        {
            dataGrid.Rows[pointIndex].Cells[0].Value = usedCurves[0].Points[pointIndex].X;
        }

        // Reset to 1 because column 0 holds X. The counter advances only for Realization curves,
        // matching the columns added above.
        usedClassOrCategory = 1;
        foreach (CurveItem loopedCurveItem in usedCurves)
        {
            for (int pointIndex = 0; pointIndex < loopedPoint; pointIndex++)
            {
                if (loopedCurveItem.Label.Text == ResultKind.Realization.ToString())
                {
                    // Z is shown with a thousands separator and three decimals, so 1234.5 becomes
                    // 1,234.500, using the current culture's separators.
                    dataGrid.Rows[pointIndex].Cells[usedClassOrCategory].Value = loopedCurveItem.Points[pointIndex].Z.ToString("#,##0.000");
                    dataGrid.Rows[pointIndex].Cells[usedClassOrCategory].Style.ForeColor = loopedCurveItem.Color;
                }
            }

            if (loopedCurveItem.Label.Text == ResultKind.Realization.ToString())
            {
                usedClassOrCategory++;
            }
        }
    }

    private void CopyButton_Click(Object sender, EventArgs e)
    {
        // Nothing is copied when no cell is selected.
        if (dataGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
        {
            // SetDataObject throws ExternalException when the clipboard can't be opened, and this
            // is swallowed so the copy simply does nothing.
            try
            {
                // Add the selection to the clipboard.
                Clipboard.SetDataObject(
                    dataGrid.GetClipboardContent());
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }
    }

    private void ValuesTableDataGridView_MouseDown(Object sender, MouseEventArgs e)
    {
        // A right click with zero or one selected cells selects the whole grid, so the context
        // menu's copy then takes every cell.
        if (e.Button == MouseButtons.Right && dataGrid.GetCellCount(DataGridViewElementStates.Selected) < 2)
        {
            dataGrid.SelectAll();
        }
    }

    private void ExportButton_Click(Object sender, EventArgs e)
    {
        GridExporter.ExportGridToCsv(dataGrid, null, null, null);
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
        components = new System.ComponentModel.Container();
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle firstColumnStyle = new DataGridViewCellStyle();
        dataGrid = new DataGridView();
        contextMenu = new ContextMenuStrip(components);
        copyMenuItem = new ToolStripMenuItem();
        exportMenuItem = new ToolStripMenuItem();
        textColumn1 = new DataGridViewTextBoxColumn();
        textColumn2 = new DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
        contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // dataGrid
        // 
        dataGrid.AllowUserToAddRows = false;
        dataGrid.AllowUserToDeleteRows = false;
        dataGrid.AllowUserToResizeColumns = false;
        dataGrid.AllowUserToResizeRows = false;
        dataGrid.BorderStyle = BorderStyle.Fixed3D;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = System.Drawing.SystemColors.Control;
        headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        dataGrid.ColumnHeadersDefaultCellStyle = headerStyle;
        dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGrid.ContextMenuStrip = contextMenu;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        cellStyle.BackColor = System.Drawing.SystemColors.Window;
        cellStyle.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        dataGrid.DefaultCellStyle = cellStyle;
        dataGrid.Dock = DockStyle.Fill;
        dataGrid.EnableHeadersVisualStyles = false;
        dataGrid.Location = new System.Drawing.Point(0, 0);
        dataGrid.Name = ResourceStringCache.GetString(123384364);
        dataGrid.ReadOnly = true;
        dataGrid.RightToLeft = RightToLeft.No;
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
        rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        dataGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        dataGrid.RowHeadersVisible = false;
        dataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        rowsStyle.Format = ResourceStringCache.GetString(123384381);
        rowsStyle.NullValue = null;
        dataGrid.RowsDefaultCellStyle = rowsStyle;
        dataGrid.RowTemplate.Height = 20;
        dataGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        dataGrid.Size = new System.Drawing.Size(624, 421);
        dataGrid.TabIndex = 45;
        dataGrid.KeyPress += new KeyPressEventHandler(DataGrid_KeyPress);
        dataGrid.MouseDown += new MouseEventHandler(ValuesTableDataGridView_MouseDown);
        // 
        // contextMenu
        // 
        contextMenu.Items.AddRange(new ToolStripItem[] { copyMenuItem, exportMenuItem });
        contextMenu.Name = ResourceStringCache.GetString(123372757);
        contextMenu.Size = new System.Drawing.Size(153, 48);
        // 
        // copyMenuItem
        // 
        copyMenuItem.Name = ResourceStringCache.GetString(123372797);
        copyMenuItem.ShortcutKeys = Keys.C | Keys.Control;
        copyMenuItem.Size = new System.Drawing.Size(152, 22);
        copyMenuItem.Text = ResourceStringCache.GetString(123372675);
        copyMenuItem.Click += new EventHandler(CopyButton_Click);
        // 
        // exportMenuItem
        // 
        exportMenuItem.Name = ResourceStringCache.GetString(123372703);
        exportMenuItem.Size = new System.Drawing.Size(152, 22);
        exportMenuItem.Text = ResourceStringCache.GetString(123372717);
        exportMenuItem.Click += new EventHandler(ExportButton_Click);
        // 
        // textColumn1
        // 
        firstColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        textColumn1.DefaultCellStyle = firstColumnStyle;
        textColumn1.HeaderText = ResourceStringCache.GetString(123373030);
        textColumn1.Name = ResourceStringCache.GetString(123373030);
        textColumn1.ReadOnly = true;
        textColumn1.Resizable = DataGridViewTriState.False;
        textColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // textColumn2
        // 
        textColumn2.HeaderText = ResourceStringCache.GetString(123373047);
        textColumn2.Name = ResourceStringCache.GetString(123373047);
        textColumn2.ReadOnly = true;
        textColumn2.Resizable = DataGridViewTriState.False;
        textColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // DataTableForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(624, 421);
        this.Controls.Add(dataGrid);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123372129);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123372864);
        this.Load += new EventHandler(DataTableForm_Load);
        ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
        contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
