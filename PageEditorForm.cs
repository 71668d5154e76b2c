/*
 * A modal dialog that lists the project's analysis results in a grid, where F2 renames a label,
 * Delete removes an entry and a double-click opens a detail dialog. On load it copies the
 * project's result references into Entries, snapshots their labels and builds one grid row per
 * entry, so grid rows and Entries stay index-aligned. OK replaces the project's list with Entries
 * and repaints the canvas, while a confirmed Cancel writes the snapshotted labels back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class PageEditorForm : Form
{
    private MainForm mainForm;
    /// <summary>
    /// A new list that holds the same result objects as the project. Deletions stay local until OK,
    /// but label edits change the shared objects; a confirmed Cancel puts the loaded labels back.
    /// </summary>
    public List<AnalysisResult> Entries;
    /// <summary>
    /// Labels captured at load, in the project's list order, and read only by Cancel to undo
    /// renames.
    /// </summary>
    private List<string> loadedLabels;
    private IContainer components;
    internal DataGridView entryGrid;
    private Button btnOK;
    private Button btnCancel;
    private GroupBox groupBox;
    private DataGridViewTextBoxColumn colNumber;
    private DataGridViewTextBoxColumn colText;
    private DataGridViewTextBoxColumn colFrequency;

    public PageEditorForm(MainForm mainForm)
    {
        this.InitializeComponent();
        this.mainForm = mainForm;
    }

    private void PageEditorForm_Load(object sender, EventArgs e)
    {
        this.Entries = new List<AnalysisResult>();
        foreach (AnalysisResult result in this.mainForm.ModelData.Regions)
        {
            this.Entries.Add(result);
        }
        // Taken before any edit, because renames change the shared objects and this snapshot is
        // the only copy of the old labels.
        this.loadedLabels = this.Entries.Select(result => result.Label).ToList();
        this.entryGrid.Rows.Clear();
        for (int i = 0; i < this.Entries.Count<AnalysisResult>(); ++i)
        {
            this.entryGrid.Rows.Add(1);
            // The first column shows a 1-based position, so the third entry shows "3".
            this.entryGrid.Rows[i].Cells[0].Value = (object)(i + 1).ToString();
            this.entryGrid.Rows[i].Cells[1].Value = (object)this.Entries[i].Label;
            this.entryGrid.Rows[i].Cells[2].Value = (object)this.Entries[i].Scale.ToString(ResourceStringCache.GetString(123381858));
            // Delete and double-click both require column 0 of the current row to be selected, so
            // they do nothing until the user clicks a row.
            this.entryGrid.Rows[i].Cells[0].Selected = false;
        }
    }

    /// <summary>
    /// Called after a delete and after the detail dialog closes, so the user must click a row again
    /// before the next action.
    /// </summary>
    public void ClearSelection()
    {
        for (int i = 0; i < this.Entries.Count<AnalysisResult>(); ++i)
        {
            this.entryGrid.Rows[i].Cells[0].Selected = false;
        }
    }

    private void entryGrid_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && this.entryGrid.Rows.Count > 0)
        {
            int rowIndex = this.entryGrid.CurrentCell.RowIndex;
            if (this.entryGrid.Rows[rowIndex].Cells[0].Selected && MessageBox.Show(ResourceStringCache.GetString(123349065) + this.Entries[rowIndex].Label + ResourceStringCache.GetString(123400340), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Grid row and Entries share this index, so removing both at one index keeps them
                // aligned.
                int index = this.entryGrid.CurrentCell.RowIndex;
                this.entryGrid.Rows.RemoveAt(index);
                this.Entries.RemoveAt(index);
            }
            this.ClearSelection();
        }
        if (e.KeyCode != Keys.F2)
        {
            return;
        }
        // The grid starts in EditProgrammatically, so labels cannot be edited until F2 is pressed,
        // and only the label column becomes editable.
        this.entryGrid.EditMode = DataGridViewEditMode.EditOnF2;
        this.entryGrid.Columns[0].ReadOnly = true;
        this.entryGrid.Columns[1].ReadOnly = false;
        this.entryGrid.Columns[2].ReadOnly = true;
    }

    private void entryGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // A null cell value or a failure in cleaning falls into the catch, which leaves the
            // entry's label unchanged.
            this.entryGrid.Rows[e.RowIndex].Cells[1].Value = (object)TextCleaner.RemoveMatches(this.entryGrid.Rows[e.RowIndex].Cells[1].Value.ToString());
            this.Entries[e.RowIndex].Label = this.entryGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(ResourceStringCache.GetString(123371889), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // A new list replaces the project's list here, so deletions take effect only on OK, in
        // Entries order.
        this.mainForm.ModelData.Regions = new List<AnalysisResult>();
        foreach (AnalysisResult result in this.Entries)
        {
            this.mainForm.ModelData.Regions.Add(result);
        }
        this.mainForm.Canvas.Invalidate();
        this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(Messages.ConfirmDiscard, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }
        // The project list is untouched until OK, so it still holds the loaded entries in order.
        for (int i = 0; i < this.loadedLabels.Count; ++i)
        {
            this.mainForm.ModelData.Regions[i].Label = this.loadedLabels[i];
        }
        this.Close();
    }

    private void entryGrid_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (this.entryGrid.CurrentCell == null)
        {
            return;
        }
        int currentRowIndex = this.entryGrid.CurrentCell.RowIndex;
        if (!this.entryGrid.Rows[currentRowIndex].Cells[0].Selected)
        {
            return;
        }
        // Shown modally, so the selection is cleared only after the detail dialog closes.
        new PageDetailForm(this.mainForm, currentRowIndex).ShowDialog((IWin32Window)this);
        this.ClearSelection();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a borderless, single-select, full-row grid with three fixed, unsortable columns, and
    /// wires the grid and button handlers.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5;
        DataGridViewCellStyle dataGridViewCellStyle6;
        this.entryGrid = new DataGridView();
        this.colNumber = new DataGridViewTextBoxColumn();
        this.colText = new DataGridViewTextBoxColumn();
        this.colFrequency = new DataGridViewTextBoxColumn();
        this.btnOK = new Button();
        this.btnCancel = new Button();
        this.groupBox = new GroupBox();
        ((ISupportInitialize)this.entryGrid).BeginInit();
        this.groupBox.SuspendLayout();
        this.SuspendLayout();
        this.entryGrid.AllowDrop = true;
        this.entryGrid.AllowUserToAddRows = false;
        this.entryGrid.AllowUserToDeleteRows = false;
        this.entryGrid.AllowUserToResizeColumns = false;
        this.entryGrid.AllowUserToResizeRows = false;
        this.entryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.entryGrid.BorderStyle = BorderStyle.None;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.entryGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.entryGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.entryGrid.Columns.AddRange(new DataGridViewColumn[3]
        {
            (DataGridViewColumn) this.colNumber,
            (DataGridViewColumn) this.colText,
            (DataGridViewColumn) this.colFrequency
        });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.entryGrid.DefaultCellStyle = dataGridViewCellStyle2;
        this.entryGrid.Dock = DockStyle.Fill;
        this.entryGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.entryGrid.Location = new Point(3, 16);
        this.entryGrid.MultiSelect = false;
        this.entryGrid.Name = ResourceStringCache.GetString(123384364);
        this.entryGrid.RightToLeft = RightToLeft.No;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        this.entryGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.entryGrid.RowHeadersVisible = false;
        dataGridViewCellStyle4.Format = ResourceStringCache.GetString(123384381);
        dataGridViewCellStyle4.NullValue = (object)null;
        this.entryGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
        this.entryGrid.RowTemplate.Height = 20;
        this.entryGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        this.entryGrid.ScrollBars = ScrollBars.Vertical;
        this.entryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.entryGrid.Size = new Size(334, 257);
        this.entryGrid.TabIndex = 45;
        this.entryGrid.CellValidated += new DataGridViewCellEventHandler(this.entryGrid_CellValidated);
        this.entryGrid.KeyDown += new KeyEventHandler(this.entryGrid_KeyDown);
        this.entryGrid.MouseDoubleClick += new MouseEventHandler(this.entryGrid_MouseDoubleClick);
        this.colNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle5 = new DataGridViewCellStyle();
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colNumber.DefaultCellStyle = dataGridViewCellStyle5;
        this.colNumber.HeaderText = ResourceStringCache.GetString(123371820);
        this.colNumber.Name = ResourceStringCache.GetString(123384304);
        this.colNumber.Resizable = DataGridViewTriState.False;
        this.colNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colNumber.Width = 50;
        this.colText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        dataGridViewCellStyle6 = new DataGridViewCellStyle();
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
        this.colText.DefaultCellStyle = dataGridViewCellStyle6;
        this.colText.HeaderText = ResourceStringCache.GetString(123381960);
        this.colText.Name = ResourceStringCache.GetString(123371833);
        this.colText.Resizable = DataGridViewTriState.False;
        this.colText.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colFrequency.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.colFrequency.HeaderText = ResourceStringCache.GetString(123342003);
        this.colFrequency.Name = ResourceStringCache.GetString(123342003);
        this.colFrequency.Resizable = DataGridViewTriState.False;
        this.colFrequency.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colFrequency.Width = 70;
        this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnOK.DialogResult = DialogResult.Cancel;
        this.btnOK.Location = new Point(265, 305);
        this.btnOK.Name = ResourceStringCache.GetString(123383933);
        this.btnOK.Size = new Size(75, 23);
        this.btnOK.TabIndex = 135;
        this.btnOK.Text = ResourceStringCache.GetString(123383811);
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnCancel.Location = new Point(184, 305);
        this.btnCancel.Name = ResourceStringCache.GetString(123383839);
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 136;
        this.btnCancel.Text = ResourceStringCache.GetString(123383852);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        this.groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.groupBox.Controls.Add((Control)this.entryGrid);
        this.groupBox.Location = new Point(12, 12);
        this.groupBox.Name = ResourceStringCache.GetString(123371936);
        this.groupBox.Size = new Size(340, 276);
        this.groupBox.TabIndex = 50;
        this.groupBox.TabStop = false;
        this.groupBox.Text = ResourceStringCache.GetString(123371952);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(364, 341);
        this.Controls.Add((Control)this.btnOK);
        this.Controls.Add((Control)this.btnCancel);
        this.Controls.Add((Control)this.groupBox);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123342152);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123342172);
        this.Load += new EventHandler(this.PageEditorForm_Load);
        ((ISupportInitialize)this.entryGrid).EndInit();
        this.groupBox.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
