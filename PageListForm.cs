/*
 * Read-only dialog listing each layer of the main form with its label, its divisor formatted by a
 * resource format string, and a filled or empty icon. The icon is filled when the curve group at
 * the same index has any members, so CurveGroups needs at least as many entries as Layers. Rows
 * are added in layer order onto an empty grid, so row i matches layer i.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PageListForm : Form
{
    private MainForm mainForm;
    private IContainer components;
    private Button btnOK;
    internal DataGridView pageGrid;
    private DataGridViewTextBoxColumn colName;
    private DataGridViewTextBoxColumn colValue;
    private DataGridViewImageColumn colColor;
    private Button btnCancel;

    public PageListForm(MainForm mainForm)
    {
        this.InitializeComponent();
        this.mainForm = mainForm;
    }

    private void PageListForm_Load(object sender, EventArgs e)
    {
        // All three columns are read-only, so the grid only displays values.
        this.pageGrid.Columns[0].ReadOnly = true;
        this.pageGrid.Columns[1].ReadOnly = true;
        this.pageGrid.Columns[2].ReadOnly = true;
        for (int i = 0; i < this.mainForm.Layers.Count; ++i)
        {
            SeriesSettings settings = this.mainForm.Layers[i];
            if (this.mainForm.CurveGroups[i].Count > 0)
            {
                this.pageGrid.Rows.Add((object)settings.GetLabel(), (object)settings.GetDivisor().ToString(ResourceStringCache.GetString(123384335)), (object)Icons.GetFilledIcon());
            }
            else
            {
                this.pageGrid.Rows.Add((object)settings.GetLabel(), (object)settings.GetDivisor().ToString(ResourceStringCache.GetString(123384335)), (object)Icons.GetEmptyIcon());
            }
            this.pageGrid.Rows[i].Selected = false;
        }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5;
        DataGridViewCellStyle dataGridViewCellStyle6;
        this.btnOK = new Button();
        this.pageGrid = new DataGridView();
        this.colName = new DataGridViewTextBoxColumn();
        this.colValue = new DataGridViewTextBoxColumn();
        this.colColor = new DataGridViewImageColumn();
        this.btnCancel = new Button();
        ((ISupportInitialize)this.pageGrid).BeginInit();
        this.SuspendLayout();
        this.btnOK.DialogResult = DialogResult.Cancel;
        this.btnOK.Location = new Point(191, 191);
        this.btnOK.Name = ResourceStringCache.GetString(123383933);
        this.btnOK.Size = new Size(75, 23);
        this.btnOK.TabIndex = 148;
        this.btnOK.Text = ResourceStringCache.GetString(123387168);
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        this.pageGrid.AllowDrop = true;
        this.pageGrid.AllowUserToAddRows = false;
        this.pageGrid.AllowUserToDeleteRows = false;
        this.pageGrid.AllowUserToResizeColumns = false;
        this.pageGrid.AllowUserToResizeRows = false;
        this.pageGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.pageGrid.BorderStyle = BorderStyle.None;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.pageGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.pageGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.pageGrid.Columns.AddRange(new DataGridViewColumn[3]
        {
            (DataGridViewColumn) this.colName,
            (DataGridViewColumn) this.colValue,
            (DataGridViewColumn) this.colColor
        });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.pageGrid.DefaultCellStyle = dataGridViewCellStyle2;
        this.pageGrid.Location = new Point(12, 12);
        this.pageGrid.MultiSelect = false;
        this.pageGrid.Name = ResourceStringCache.GetString(123384364);
        this.pageGrid.RightToLeft = RightToLeft.No;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle3.BackColor = SystemColors.Control;
        dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
        this.pageGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.pageGrid.RowHeadersVisible = false;
        dataGridViewCellStyle4.Format = ResourceStringCache.GetString(123384381);
        dataGridViewCellStyle4.NullValue = (object)null;
        this.pageGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
        this.pageGrid.RowTemplate.Height = 20;
        this.pageGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        this.pageGrid.ScrollBars = ScrollBars.Vertical;
        this.pageGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.pageGrid.Size = new Size(264, 163);
        this.pageGrid.TabIndex = 150;
        this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        dataGridViewCellStyle5 = new DataGridViewCellStyle();
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
        this.colName.DefaultCellStyle = dataGridViewCellStyle5;
        this.colName.HeaderText = ResourceStringCache.GetString(123384372);
        this.colName.Name = ResourceStringCache.GetString(123384517);
        this.colName.Resizable = DataGridViewTriState.False;
        this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle6 = new DataGridViewCellStyle();
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle6.Format = ResourceStringCache.GetString(123384534);
        dataGridViewCellStyle6.NullValue = (object)null;
        this.colValue.DefaultCellStyle = dataGridViewCellStyle6;
        this.colValue.HeaderText = ResourceStringCache.GetString(123387187);
        this.colValue.Name = ResourceStringCache.GetString(123384574);
        this.colValue.Width = 65;
        this.colColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.colColor.HeaderText = ResourceStringCache.GetString(123384564);
        this.colColor.Name = ResourceStringCache.GetString(123384455);
        this.colColor.Resizable = DataGridViewTriState.False;
        this.colColor.Width = 50;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(110, 191);
        this.btnCancel.Name = ResourceStringCache.GetString(123383839);
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 149;
        this.btnCancel.Text = ResourceStringCache.GetString(123383852);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.AcceptButton = (IButtonControl)this.btnOK;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.CancelButton = (IButtonControl)this.btnCancel;
        this.ClientSize = new Size(286, 226);
        this.Controls.Add((Control)this.pageGrid);
        this.Controls.Add((Control)this.btnOK);
        this.Controls.Add((Control)this.btnCancel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123387340);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123387371);
        this.Load += new EventHandler(this.PageListForm_Load);
        ((ISupportInitialize)this.pageGrid).EndInit();
        this.ResumeLayout(false);
    }
}
