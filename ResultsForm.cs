/*
 * Shows a read-only table of X and Y values taken from a SeriesSettings instance, one labelled row
 * per quantity. The constructor only builds the controls and stores references; on Load the form
 * moves to FormLocation, adds fifteen rows, writes the row labels and then calls FillValues to
 * write the numbers once. After that, only the close button and the copy menu act, and neither
 * changes the values.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

public sealed class ResultsForm : System.Windows.Forms.Form
{
	MainForm mainForm;
	/// <summary>
	/// Holds every value the grid shows, read only in ResultsForm_Load and FillValues.
	/// </summary>
	SeriesSettings settings;
	/// <summary>
	/// Must be set before the form is shown, because Load copies it to Location once and later
	/// changes are ignored.
	/// </summary>
	public Point FormLocation;
	private System.ComponentModel.IContainer components;
	internal System.Windows.Forms.DataGridView ResultGrid;
	private System.Windows.Forms.Button closeButton;
	private System.Windows.Forms.DataGridViewTextBoxColumn parameterColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn xColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn yColumn;
	/// <summary>
	/// Created with the components container, so Dispose also releases it.
	/// </summary>
	private System.Windows.Forms.ContextMenuStrip gridContextMenu;
	/// <summary>
	/// Has Ctrl+C as its shortcut key, so copying works from the keyboard as well as from the menu.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
	/// <summary>
	/// Settings are read only in Load, so the values shown are those current when the form is first
	/// shown.
	/// </summary>
	public ResultsForm(MainForm mainForm, SeriesSettings settings)
	{
		// Field assignment can follow InitializeComponent because nothing there reads settings or
		// mainForm.
		InitializeComponent();
		this.mainForm = mainForm;
		this.settings = settings;
	}
	/// <summary>
	/// The rows must be added before the labels and values are written, since both index Rows
	/// directly.
	/// </summary>
	private void ResultsForm_Load(System.Object sender, System.EventArgs e)
	{
		this.Location = this.FormLocation;
		// The series label replaces the designer's header text for column 0.
		this.ResultGrid.Columns[0].HeaderText = settings.GetLabel();
		// FillValues writes to rows 0–14 by fixed index, so exactly 15 rows must exist.
		// AllowUserToAddRows is off, so no extra placeholder row shifts this count.
		this.ResultGrid.Rows.Add(15);
		// Each label row must match the quantity that FillValues writes at the same index, or
		// labels and numbers fall out of step.
		this.ResultGrid.Rows[0].Cells[0].Value = ResourceStringCache.GetString(123375440);
		this.ResultGrid.Rows[1].Cells[0].Value = ResourceStringCache.GetString(123375477);
		this.ResultGrid.Rows[2].Cells[0].Value = ResourceStringCache.GetString(123375402);
		this.ResultGrid.Rows[3].Cells[0].Value = ResourceStringCache.GetString(123375567);
		this.ResultGrid.Rows[4].Cells[0].Value = ResourceStringCache.GetString(123375614);
		this.ResultGrid.Rows[5].Cells[0].Value = ResourceStringCache.GetString(123375531);
		this.ResultGrid.Rows[6].Cells[0].Value = ResourceStringCache.GetString(123374656);
		this.ResultGrid.Rows[7].Cells[0].Value = ResourceStringCache.GetString(123374717);
		this.ResultGrid.Rows[8].Cells[0].Value = ResourceStringCache.GetString(123374623);
		this.ResultGrid.Rows[9].Cells[0].Value = ResourceStringCache.GetString(123374648);
		this.ResultGrid.Rows[10].Cells[0].Value = ResourceStringCache.GetString(123374800);
		this.ResultGrid.Rows[11].Cells[0].Value = ResourceStringCache.GetString(123374735);
		this.ResultGrid.Rows[12].Cells[0].Value = ResourceStringCache.GetString(123374777);
		this.ResultGrid.Rows[13].Cells[0].Value = ResourceStringCache.GetString(123374917);
		this.ResultGrid.Rows[14].Cells[0].Value = ResourceStringCache.GetString(123374950);
		FillValues();
	}
	/// <summary>
	/// Column 1 takes the X parts and column 2 the Y parts of the same settings members, so each
	/// row pairs X and Y versions of one quantity; the cell style's Format string controls how the
	/// numbers appear.
	/// </summary>
	private void FillValues()
	{
		this.ResultGrid.Rows[0].Cells[1].Value = settings.CornerA.X;
		this.ResultGrid.Rows[1].Cells[1].Value = settings.CornerC.X;
		this.ResultGrid.Rows[2].Cells[1].Value = settings.CornerD.X;
		// Derived ratio. For example, CornerC = 19.62 and CornerA = 1 give 2.0. CornerA of zero
		// gives no finite value.
		this.ResultGrid.Rows[3].Cells[1].Value = settings.CornerC.X / settings.CornerA.X / 9.81;
		this.ResultGrid.Rows[4].Cells[1].Value = settings.Anchor3.X;
		this.ResultGrid.Rows[5].Cells[1].Value = settings.Anchor4.X;
		this.ResultGrid.Rows[6].Cells[1].Value = settings.Anchor5.X;
		this.ResultGrid.Rows[7].Cells[1].Value = settings.CornerE.X;
		// Anchor3^1.5 * sqrt(LeftCount * Threshold). For example, Anchor3 = 4 and a product of 9
		// give 8 * 3 = 24. A negative Anchor3 or a negative product yields NaN.
		this.ResultGrid.Rows[8].Cells[1].Value = Math.Pow(settings.Anchor3.X, 1.5) * Math.Sqrt(settings.GetLeftCount() * settings.GetThreshold());
		this.ResultGrid.Rows[9].Cells[1].Value = settings.CornerI.X;
		this.ResultGrid.Rows[10].Cells[1].Value = settings.Anchor6.X;
		this.ResultGrid.Rows[11].Cells[1].Value = settings.CornerH.X;
		this.ResultGrid.Rows[12].Cells[1].Value = settings.CornerF.X;
		// Row 13 takes the buffer 2 entry at the position of the first maximum in buffer 7 (buffer
		// 16 for Y), so ties resolve to the earliest index. An empty buffer makes Max throw.
		this.ResultGrid.Rows[13].Cells[1].Value = settings.GetBuffer2()[settings.GetBuffer7().IndexOf((float)settings.GetBuffer7().Max())];
		// The span from Anchor1 to Anchor2, e.g. Anchor1.X = 3 and Anchor2.X = 10 give 7; the
		// result is negative when Anchor2 lies before Anchor1.
		this.ResultGrid.Rows[14].Cells[1].Value = settings.Anchor2.X - settings.Anchor1.X;
		this.ResultGrid.Rows[0].Cells[2].Value = settings.CornerA.Y;
		this.ResultGrid.Rows[1].Cells[2].Value = settings.CornerC.Y;
		this.ResultGrid.Rows[2].Cells[2].Value = settings.CornerD.Y;
		// Same ratio as row 3, but for Y; a zero CornerA.Y gives no finite value here.
		this.ResultGrid.Rows[3].Cells[2].Value = settings.CornerC.Y / settings.CornerA.Y / 9.81;
		this.ResultGrid.Rows[4].Cells[2].Value = settings.Anchor3.Y;
		this.ResultGrid.Rows[5].Cells[2].Value = settings.Anchor4.Y;
		this.ResultGrid.Rows[6].Cells[2].Value = settings.Anchor5.Y;
		this.ResultGrid.Rows[7].Cells[2].Value = settings.CornerE.Y;
		// The square-root factor is shared with the X column, so only the Anchor3 part differs
		// between the two cells.
		this.ResultGrid.Rows[8].Cells[2].Value = Math.Pow(settings.Anchor3.Y, 1.5) * Math.Sqrt(settings.GetLeftCount() * settings.GetThreshold());
		this.ResultGrid.Rows[9].Cells[2].Value = settings.CornerI.Y;
		this.ResultGrid.Rows[10].Cells[2].Value = settings.Anchor6.Y;
		this.ResultGrid.Rows[11].Cells[2].Value = settings.CornerH.Y;
		this.ResultGrid.Rows[12].Cells[2].Value = settings.CornerF.Y;
		this.ResultGrid.Rows[13].Cells[2].Value = settings.GetBuffer2()[settings.GetBuffer16().IndexOf((float)settings.GetBuffer16().Max())];
		this.ResultGrid.Rows[14].Cells[2].Value = settings.Anchor2.Y - settings.Anchor1.Y;
	}
	private void closeButton_Click(object sender, System.EventArgs e)
	{
		// The close button is also CancelButton, so Esc closes the form too.
		this.Close();
	}
	private void copyMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		// Nothing is copied without a selection; the grid's copy mode leaves header text out of
		// the copied block.
		if(this.ResultGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
		{
			try
			{
				// SetDataObject throws ExternalException when another process holds the clipboard.
				// In that case the copy is silently dropped.
				Clipboard.SetDataObject(this.ResultGrid.GetClipboardContent());
			}
			catch(ExternalException){}
		}
	}
	/// <summary>
	/// Releases the components container, which owns the context menu, then the form's own
	/// resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle parameterColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
		this.ResultGrid = new System.Windows.Forms.DataGridView();
		this.parameterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.xColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.yColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.closeButton = new System.Windows.Forms.Button();
		this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		((System.ComponentModel.ISupportInitialize)this.ResultGrid).BeginInit();
		this.gridContextMenu.SuspendLayout();
		this.SuspendLayout();
		this.ResultGrid.AllowUserToAddRows = false;
		this.ResultGrid.AllowUserToDeleteRows = false;
		this.ResultGrid.AllowUserToResizeColumns = false;
		this.ResultGrid.AllowUserToResizeRows = false;
		this.ResultGrid.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.ResultGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		this.ResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ResultGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
		headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		headerStyle.BackColor = System.Drawing.SystemColors.Control;
		headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.ResultGrid.ColumnHeadersDefaultCellStyle = headerStyle;
		this.ResultGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.ResultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		(System.Windows.Forms.DataGridViewColumn)this.parameterColumn,
		(System.Windows.Forms.DataGridViewColumn)this.xColumn,
		(System.Windows.Forms.DataGridViewColumn)this.yColumn});
		this.ResultGrid.ContextMenuStrip = this.gridContextMenu;
		cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		cellStyle.BackColor = System.Drawing.SystemColors.Window;
		cellStyle.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
		cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.ResultGrid.DefaultCellStyle = cellStyle;
		this.ResultGrid.EnableHeadersVisualStyles = false;
		this.ResultGrid.Location = new System.Drawing.Point(12, 12);
		this.ResultGrid.Name = ResourceStringCache.GetString(123384364);
		this.ResultGrid.ReadOnly = true;
		this.ResultGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
		rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
		rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.ResultGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
		this.ResultGrid.RowHeadersVisible = false;
		rowsStyle.Format = ResourceStringCache.GetString(123384381);
		rowsStyle.NullValue = null;
		this.ResultGrid.RowsDefaultCellStyle = rowsStyle;
		this.ResultGrid.RowTemplate.Height = 20;
		this.ResultGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.ResultGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.ResultGrid.Size = new System.Drawing.Size(345, 320);
		this.ResultGrid.TabIndex = 46;
		this.parameterColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
		parameterColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		parameterColumnStyle.NullValue = null;
		this.parameterColumn.DefaultCellStyle = parameterColumnStyle;
		this.parameterColumn.FillWeight = 284.7716F;
		this.parameterColumn.HeaderText = ResourceStringCache.GetString(123374853);
		this.parameterColumn.Name = ResourceStringCache.GetString(123372747);
		this.parameterColumn.ReadOnly = true;
		this.parameterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.parameterColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.parameterColumn.Width = 215;
		this.xColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
		this.xColumn.FillWeight = 7.614212F;
		this.xColumn.HeaderText = ResourceStringCache.GetString(123372586);
		this.xColumn.Name = ResourceStringCache.GetString(123374871);
		this.xColumn.ReadOnly = true;
		this.xColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.xColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.xColumn.Width = 65;
		this.yColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		this.yColumn.FillWeight = 7.614212F;
		this.yColumn.HeaderText = ResourceStringCache.GetString(123372578);
		this.yColumn.Name = ResourceStringCache.GetString(123374881);
		this.yColumn.ReadOnly = true;
		this.yColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.yColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.ResultGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
		this.closeButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.closeButton.Location = new System.Drawing.Point(140, 351);
		this.closeButton.Name = ResourceStringCache.GetString(123384467);
		this.closeButton.Size = new System.Drawing.Size(75, 23);
		this.closeButton.TabIndex = 138;
		this.closeButton.Text = ResourceStringCache.GetString(123374899);
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
		this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.copyMenuItem});
		this.gridContextMenu.Name = ResourceStringCache.GetString(123372757);
		this.gridContextMenu.Size = new System.Drawing.Size(153, 26);
		this.copyMenuItem.Name = ResourceStringCache.GetString(123372797);
		this.copyMenuItem.ShortcutKeys = (Keys)(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control);
		this.copyMenuItem.Size = new System.Drawing.Size(152, 22);
		this.copyMenuItem.Text = ResourceStringCache.GetString(123372675);
		this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CancelButton = this.closeButton;
		this.ClientSize = new System.Drawing.Size(368, 386);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.ResultGrid);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = ResourceStringCache.GetString(123375055);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.Text = ResourceStringCache.GetString(123375080);
		this.Load += new System.EventHandler(this.ResultsForm_Load);
		((System.ComponentModel.ISupportInitialize)this.ResultGrid).EndInit();
		this.gridContextMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
