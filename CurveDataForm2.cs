/*
 * Shows the main chart's result curves as a read-only table in a fixed dialog. On load, the form
 * picks curves from the chart by label text and builds one column per Realization curve plus four
 * more. It then writes each curve's point values into its columns and reverses the rows when the
 * first curve's magnitude falls. A right-click selects the whole grid, so copy and CSV export act
 * on every cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

public sealed class CurveDataForm2 : Form
{
    /// <summary>
    /// Owner form whose ChartControl supplies the curves read in the Load handler.
    /// </summary>
    private MainForm mainForm;

    private IContainer components;

    internal DataGridView DataGrid;

    private ContextMenuStrip gridContextMenu;

    private ToolStripMenuItem copyMenuItem;

    private ToolStripMenuItem exportMenuItem;

    private DataGridViewTextBoxColumn firstColumn;

    private DataGridViewTextBoxColumn secondColumn;

    public CurveDataForm2(MainForm owner)
    {
        InitializeComponent();
        mainForm = owner;
    }

    private void DataGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\u001b')
        {
            Close();
        }
    }

    private void CurveDataForm2_Load(object sender, EventArgs e)
    {
        // Curves are matched by label text equal to a ResultKind name and grouped in the order
        // Realization, Imag, Magnitude, Phase, which sets their column order.
        List<CurveItem> list = mainForm.ChartControl.GraphPane.CurveList.Where((CurveItem curve) => curve.Label.Text == ResultKind.Realization.ToString()).ToList();
        List<CurveItem> list2 = mainForm.ChartControl.GraphPane.CurveList.Where((CurveItem curve) => curve.Label.Text == ResultKind.Imag.ToString()).ToList();
        List<CurveItem> list3 = mainForm.ChartControl.GraphPane.CurveList.Where((CurveItem curve) => curve.Label.Text == ResultKind.Magnitude.ToString()).ToList();
        List<CurveItem> list4 = mainForm.ChartControl.GraphPane.CurveList.Where((CurveItem curve) => curve.Label.Text == ResultKind.Phase.ToString()).ToList();
        list.AddRange(list2);
        list.AddRange(list3);
        list.AddRange(list4);
        if (list.Count <= 0)
        {
            return;
        }
        // The row count comes from the first curve; longer curves are cut to the added rows.
        int count = list[0].Points.Count;
        DataGrid.Columns.Clear();
        DataGrid.Rows.Clear();
        // Column 0 is rebuilt on each load after clearing, and it holds the first curve's Y
        // values.
        DataGrid.Columns.Add(ResourceStringCache.GetString(123372826), ResourceStringCache.GetString(123372578));
        DataGrid.Columns[0].ReadOnly = true;
        DataGrid.Columns[0].Resizable = DataGridViewTriState.False;
        DataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
        int columnCounter = 0;
        // Adds one column per Realization curve, each named with a running counter.
        foreach (CurveItem item in list)
        {
            if (item.Label.Text == ResultKind.Realization.ToString())
            {
                DataGrid.Columns.Add(ResourceStringCache.GetString(123372843) + columnCounter, ResourceStringCache.GetString(123372838) + ++columnCounter);
            }
        }
        // These four columns follow the Realization columns and continue the same counter.
        DataGrid.Columns.Add(ResourceStringCache.GetString(123372843) + columnCounter++, ResourceStringCache.GetString(123372862));
        DataGrid.Columns.Add(ResourceStringCache.GetString(123372843) + columnCounter++, ResourceStringCache.GetString(123373000));
        DataGrid.Columns.Add(ResourceStringCache.GetString(123372843) + columnCounter++, ResourceStringCache.GetString(123373018));
        DataGrid.Columns.Add(ResourceStringCache.GetString(123372843) + columnCounter++, ResourceStringCache.GetString(123373012));
        for (int i = 0; i < DataGrid.Columns.Count; i++)
        {
            DataGrid.Columns[i].Width = 75;
            DataGrid.Columns[i].ReadOnly = true;
            DataGrid.Columns[i].Resizable = DataGridViewTriState.False;
            DataGrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        DataGrid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
        // Rows.Add(int) rejects a count below 1, so an empty first curve adds no rows.
        if (count > 0)
        {
            DataGrid.Rows.Add(count);
        }
        for (int j = 0; j < count; j++)
        {
            DataGrid.Rows[j].Cells[0].Value = list[0].Points[j].Y.ToString(ResourceStringCache.GetString(123372898));
        }
        columnCounter = 1;
        foreach (CurveItem curveItem in list)
        {
            // Curve k writes columns k, k+1 and k+2, and curve k+1 then rewrites column k+1, so
            // where columns overlap the later curve's value is the one kept.
            int columnIndex = columnCounter++;
            // Rows are filled in order on the UI thread, up to the added row count.
            for (int index = 0; index < Math.Min(curveItem.Points.Count, count); index++)
            {
                if (curveItem.Label.Text == ResultKind.Realization.ToString())
                {
                    // Realization curves put their X value in their own column, while the other
                    // kinds use Y.
                    DataGrid.Rows[index].Cells[columnIndex].Value = curveItem.Points[index].X.ToString(ResourceStringCache.GetString(123372873));
                }
                else
                {
                    DataGrid.Rows[index].Cells[columnIndex].Value = curveItem.Points[index].Y.ToString(ResourceStringCache.GetString(123372873));
                }
                DataGrid.Rows[index].Cells[columnIndex + 1].Value = curveItem.Points[index].X.ToString(ResourceStringCache.GetString(123372873));
                DataGrid.Rows[index].Cells[columnIndex + 2].Value = curveItem.Points[index].Y.ToString(ResourceStringCache.GetString(123372873));
            }
        }
        // If the first curve's first Y is larger in magnitude than its last, the rows are flipped
        // so that column 0 runs from the smaller magnitude to the larger.
        if (Math.Abs(list[0].Points[0].Y) > Math.Abs(list[0].Points[count - 1].Y))
        {
            ReverseRows(DataGrid);
        }
    }

    /// <summary>
    /// Snapshots the rows, reverses the list, then clears the grid and re-adds the rows, so the
    /// cell values move with their rows.
    /// </summary>
    private void ReverseRows(DataGridView grid)
    {
        List<DataGridViewRow> list = new List<DataGridViewRow>();
        list.AddRange(grid.Rows.Cast<DataGridViewRow>());
        list.Reverse();
        grid.Rows.Clear();
        grid.Rows.AddRange(list.ToArray());
    }

    private void CopyMenuItem_Click(object sender, EventArgs e)
    {
        if (DataGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
        {
            try
            {
                // An ExternalException from the clipboard is swallowed, so a failed copy leaves
                // the clipboard unchanged and shows no error.
                Clipboard.SetDataObject(DataGrid.GetClipboardContent());
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }
    }

    private void DataGrid_MouseDown(object sender, MouseEventArgs e)
    {
        // A right-click with fewer than two cells selected selects the whole grid first, so the
        // menu's copy or export covers every cell.
        if (e.Button == MouseButtons.Right && DataGrid.GetCellCount(DataGridViewElementStates.Selected) < 2)
        {
            DataGrid.SelectAll();
        }
    }

    private void ExportMenuItem_Click(object sender, EventArgs e)
    {
        // Hands the grid to GridExporter, with the other three arguments passed as null.
        GridExporter.ExportGridToCsv(DataGrid, null, null, null);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and styles, and attaches the Load handler that fills the grid when the
    /// form first loads.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        DataGrid = new DataGridView();
        gridContextMenu = new ContextMenuStrip(components);
        copyMenuItem = new ToolStripMenuItem();
        exportMenuItem = new ToolStripMenuItem();
        firstColumn = new DataGridViewTextBoxColumn();
        secondColumn = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)DataGrid).BeginInit();
        gridContextMenu.SuspendLayout();
        SuspendLayout();
        DataGrid.AllowUserToAddRows = false;
        DataGrid.AllowUserToDeleteRows = false;
        DataGrid.AllowUserToResizeColumns = false;
        DataGrid.AllowUserToResizeRows = false;
        DataGrid.BorderStyle = BorderStyle.Fixed3D;
        dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle.BackColor = SystemColors.Control;
        dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
        DataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
        DataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DataGrid.ContextMenuStrip = gridContextMenu;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        DataGrid.DefaultCellStyle = dataGridViewCellStyle2;
        DataGrid.Dock = DockStyle.Fill;
        DataGrid.EnableHeadersVisualStyles = false;
        DataGrid.Location = new Point(0, 0);
        DataGrid.Name = ResourceStringCache.GetString(123384364);
        DataGrid.ReadOnly = true;
        DataGrid.RightToLeft = RightToLeft.No;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        DataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        DataGrid.RowHeadersVisible = false;
        DataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dataGridViewCellStyle4.Format = ResourceStringCache.GetString(123384381);
        dataGridViewCellStyle4.NullValue = null;
        DataGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
        DataGrid.RowTemplate.Height = 20;
        DataGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        DataGrid.Size = new Size(624, 421);
        DataGrid.TabIndex = 45;
        DataGrid.KeyPress += DataGrid_KeyPress;
        DataGrid.MouseDown += DataGrid_MouseDown;
        gridContextMenu.Items.AddRange(new ToolStripItem[2]
        {
            copyMenuItem,
            exportMenuItem
        });
        gridContextMenu.Name = ResourceStringCache.GetString(123372757);
        gridContextMenu.Size = new Size(153, 48);
        copyMenuItem.Name = ResourceStringCache.GetString(123372797);
        copyMenuItem.ShortcutKeys = Keys.C | Keys.Control;
        copyMenuItem.Size = new Size(152, 22);
        copyMenuItem.Text = ResourceStringCache.GetString(123372675);
        copyMenuItem.Click += CopyMenuItem_Click;
        exportMenuItem.Name = ResourceStringCache.GetString(123372703);
        exportMenuItem.Size = new Size(152, 22);
        exportMenuItem.Text = ResourceStringCache.GetString(123372717);
        exportMenuItem.Click += ExportMenuItem_Click;
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
        firstColumn.DefaultCellStyle = dataGridViewCellStyle5;
        firstColumn.HeaderText = ResourceStringCache.GetString(123373030);
        firstColumn.Name = ResourceStringCache.GetString(123373030);
        firstColumn.ReadOnly = true;
        firstColumn.Resizable = DataGridViewTriState.False;
        firstColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        secondColumn.HeaderText = ResourceStringCache.GetString(123373047);
        secondColumn.Name = ResourceStringCache.GetString(123373047);
        secondColumn.ReadOnly = true;
        secondColumn.Resizable = DataGridViewTriState.False;
        secondColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        base.ClientSize = new Size(624, 421);
        base.Controls.Add(DataGrid);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123372033);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123372864);
        base.Load += CurveDataForm2_Load;
        ((ISupportInitialize)DataGrid).EndInit();
        gridContextMenu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
