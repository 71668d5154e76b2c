using System.Drawing;
using System.Windows.Forms;

partial class PreferencesDialog
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
      gridView = new DataGridView();
      numberColumn = new DataGridViewTextBoxColumn();
      nameColumn = new DataGridViewTextBoxColumn();
      scaleColumn = new DataGridViewTextBoxColumn();
      thicknessColumn = new DataGridViewTextBoxColumn();
      xColumn = new DataGridViewTextBoxColumn();
      yColumn = new DataGridViewTextBoxColumn();
      momentsGroup = new GroupBox();
      cancelButton = new Button();
      okButton = new Button();
      menuStrip = new MenuStrip();
      advancedMenu = new ToolStripMenuItem();
      importTextMenuItem = new ToolStripMenuItem();
      importSettingsMenuItem = new ToolStripMenuItem();
      menuSeparator = new ToolStripSeparator();
      loadFromFileMenuItem = new ToolStripMenuItem();
      toolTip = new ToolTip(components);
      ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
      momentsGroup.SuspendLayout();
      menuStrip.SuspendLayout();
      SuspendLayout();
      // 
      // gridView
      // 
      gridView.AllowDrop = true;
      gridView.AllowUserToAddRows = false;
      gridView.AllowUserToDeleteRows = false;
      gridView.AllowUserToResizeColumns = false;
      gridView.AllowUserToResizeRows = false;
      gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      gridView.BorderStyle = BorderStyle.None;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = SystemColors.Control;
      dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      gridView.Columns.AddRange(new DataGridViewColumn[] { numberColumn, nameColumn, scaleColumn, thicknessColumn, xColumn, yColumn });
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = SystemColors.Window;
      dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      gridView.DefaultCellStyle = dataGridViewCellStyle2;
      gridView.Dock = DockStyle.Fill;
      gridView.EditMode = DataGridViewEditMode.EditProgrammatically;
      gridView.Location = new Point(3, 16);
      gridView.Name = "dg";
      gridView.RightToLeft = RightToLeft.No;
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = SystemColors.Control;
      dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
      gridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      gridView.RowHeadersVisible = false;
      dataGridViewCellStyle4.Format = "N4";
      dataGridViewCellStyle4.NullValue = null;
      gridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
      gridView.RowTemplate.Height = 20;
      gridView.RowTemplate.Resizable = DataGridViewTriState.False;
      gridView.ScrollBars = ScrollBars.Vertical;
      gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      gridView.Size = new Size(573, 257);
      gridView.TabIndex = 45;
      gridView.CellEndEdit += OnCellEndEdit;
      gridView.CellMouseEnter += OnCellMouseEnter;
      gridView.CellValidated += OnCellValidated;
      gridView.KeyDown += OnGridKeyDown;
      gridView.MouseDoubleClick += OnGridDoubleClick;
      // 
      // numberColumn
      // 
      numberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
      numberColumn.DefaultCellStyle = dataGridViewCellStyle5;
      numberColumn.HeaderText = "N0";
      numberColumn.Name = "dgm";
      numberColumn.Resizable = DataGridViewTriState.False;
      numberColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      numberColumn.Width = 50;
      // 
      // nameColumn
      // 
      nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
      nameColumn.DefaultCellStyle = dataGridViewCellStyle6;
      nameColumn.HeaderText = "Kód momentu";
      nameColumn.Name = "dgn";
      nameColumn.Resizable = DataGridViewTriState.False;
      nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // scaleColumn
      // 
      scaleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      scaleColumn.HeaderText = "Měřítko";
      scaleColumn.Name = "dgo";
      scaleColumn.Resizable = DataGridViewTriState.False;
      scaleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // thicknessColumn
      // 
      thicknessColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      thicknessColumn.HeaderText = "Tloušťka [in]";
      thicknessColumn.Name = "dgp";
      thicknessColumn.Resizable = DataGridViewTriState.False;
      thicknessColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      thicknessColumn.Width = 80;
      // 
      // xColumn
      // 
      xColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      dataGridViewCellStyle7.NullValue = null;
      xColumn.DefaultCellStyle = dataGridViewCellStyle7;
      xColumn.HeaderText = "Souřadnice X";
      xColumn.Name = "dgq";
      xColumn.Resizable = DataGridViewTriState.False;
      xColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      xColumn.Width = 80;
      // 
      // yColumn
      // 
      yColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
      yColumn.HeaderText = "Souřadnice Y";
      yColumn.Name = "dgr";
      yColumn.Resizable = DataGridViewTriState.False;
      yColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      yColumn.Width = 80;
      // 
      // momentsGroup
      // 
      momentsGroup.Controls.Add(gridView);
      momentsGroup.Location = new Point(12, 12);
      momentsGroup.Name = "dgj";
      momentsGroup.Size = new Size(579, 276);
      momentsGroup.TabIndex = 49;
      momentsGroup.TabStop = false;
      momentsGroup.Text = "Uložené momenty";
      // 
      // cancelButton
      // 
      cancelButton.DialogResult = DialogResult.Cancel;
      cancelButton.Location = new Point(513, 305);
      cancelButton.Name = "dgk";
      cancelButton.Size = new Size(75, 23);
      cancelButton.TabIndex = 133;
      cancelButton.Text = "Zrušit";
      cancelButton.UseVisualStyleBackColor = true;
      cancelButton.Click += OnSaveClick;
      // 
      // okButton
      // 
      okButton.Location = new Point(432, 305);
      okButton.Name = "dgl";
      okButton.Size = new Size(75, 23);
      okButton.TabIndex = 134;
      okButton.Text = "OK";
      okButton.UseVisualStyleBackColor = true;
      okButton.Click += OnOkClick;
      // 
      // menuStrip
      // 
      menuStrip.BackColor = SystemColors.Control;
      menuStrip.Dock = DockStyle.None;
      menuStrip.Items.AddRange(new ToolStripItem[] { advancedMenu });
      menuStrip.Location = new Point(18, 304);
      menuStrip.Name = "dgs";
      menuStrip.Size = new Size(160, 24);
      menuStrip.TabIndex = 136;
      menuStrip.Text = "MenuStrip1";
      // 
      // advancedMenu
      // 
      advancedMenu.BackColor = SystemColors.Control;
      advancedMenu.DropDownItems.AddRange(new ToolStripItem[] { importTextMenuItem, importSettingsMenuItem, menuSeparator, loadFromFileMenuItem });
      advancedMenu.ForeColor = SystemColors.ControlText;
      advancedMenu.Name = "dgt";
      advancedMenu.Size = new Size(152, 20);
      advancedMenu.Text = "Pokročilé";
      // 
      // importTextMenuItem
      // 
      importTextMenuItem.Name = "dgu";
      importTextMenuItem.Size = new Size(182, 22);
      importTextMenuItem.Text = "Import textového souboru";
      importTextMenuItem.Click += OnImportTextClick;
      // 
      // importSettingsMenuItem
      // 
      importSettingsMenuItem.Name = "dgv";
      importSettingsMenuItem.Size = new Size(182, 22);
      importSettingsMenuItem.Text = "Nastavení importu";
      importSettingsMenuItem.Click += OnImportSettingsClick;
      // 
      // menuSeparator
      // 
      menuSeparator.Name = "dgw";
      menuSeparator.Size = new Size(179, 6);
      // 
      // loadFromFileMenuItem
      // 
      loadFromFileMenuItem.Name = "dgx";
      loadFromFileMenuItem.Size = new Size(182, 22);
      loadFromFileMenuItem.Text = "Načíst ze souboru";
      // 
      // toolTip
      // 
      toolTip.IsBalloon = true;
      toolTip.ToolTipTitle = "Popis";
      // 
      // PreferencesDialog
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      ClientSize = new Size(604, 341);
      Controls.Add(menuStrip);
      Controls.Add(cancelButton);
      Controls.Add(okButton);
      Controls.Add(momentsGroup);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "gn";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Momenty";
      Load += OnDialogLoad;
      ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
      momentsGroup.ResumeLayout(false);
      menuStrip.ResumeLayout(false);
      menuStrip.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
    internal DataGridView gridView;
    private DataGridViewTextBoxColumn numberColumn;
    private DataGridViewTextBoxColumn nameColumn;
    private DataGridViewTextBoxColumn scaleColumn;
    private DataGridViewTextBoxColumn thicknessColumn;
    private DataGridViewTextBoxColumn xColumn;
    private DataGridViewTextBoxColumn yColumn;
    private GroupBox momentsGroup;
    private Button cancelButton;
    private Button okButton;
    private MenuStrip menuStrip;
    private ToolStripMenuItem advancedMenu;
    private ToolStripMenuItem importTextMenuItem;
    private ToolStripMenuItem importSettingsMenuItem;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem loadFromFileMenuItem;
    private ToolTip toolTip;
}
