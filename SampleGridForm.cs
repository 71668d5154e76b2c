/*
 * Shows a dialog listing report items, except one skipped by name, with a combo column for
 * choosing a category from the main form's markers; on OK each choice is written back as the
 * item's Id, the marker's position in that list. Alongside it are small holders for paths and
 * curves, a renderer that hooks a static point list into a canvas Render event, and a dialog that
 * empties a work folder on a BackgroundWorker and then resets the main form's tab groups and tabs.
 */
using Label = System.Windows.Forms.Label;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GLView;
using ZedGraph;

public sealed partial class SampleGridForm : Form
{

	// Methods
	public SampleGridForm(MainForm frm)
	{
		this.InitializeComponent();
		this.mainForm = frm;
		// Runs after InitializeComponent, so this height of 23 replaces the 20 set there.
		this.RowsGrid.RowTemplate.Height = 0x17;
		// Index, color and name cells are fixed, so only the category combo in column 3 can be
		// edited.
		this.RowsGrid.Columns[0].ReadOnly = true;
		this.RowsGrid.Columns[1].ReadOnly = true;
		this.RowsGrid.Columns[2].ReadOnly = true;
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		// Must run first, because the category cell is filled by picking a combo item by position,
		// so the items have to be in Markers order before rows are built.
		this.FillCategoryColumn();
		this.RowsGrid.Rows.Clear();
		int index = 0;
		foreach (StochasticVariable current in this.mainForm.ReportItems)
		{
			// One item with this name is left out, and index counts only the rows added, so row
			// numbers stay consecutive.
			if (current.Name() != ResourceStringCache.GetString(123399939))
			{
				this.RowsGrid.Rows.Add(1);
				this.RowsGrid.Rows[index].Cells[0].Value = (index + 1).ToString();
				this.RowsGrid.Rows[index].Cells[1].Style.BackColor = current.Color();
				this.RowsGrid.Rows[index].Cells[2].Value = current.Name();
				// Id() is used as a position in the marker list; for example, Id 2 shows the third
				// marker's name.
				this.RowsGrid.Rows[index].Cells[3].Value = this.categoryColumn.Items[current.Id()];
				index++;
			}
		}
	}

	private void FillCategoryColumn()
	{
		this.categoryColumn.Items.Clear();
		foreach (SoilCurve current in this.mainForm.Markers)
		{
			this.categoryColumn.Items.Add(current.name);
		}
	}

	private void OnRowsGridSelectionChanged(object sender, EventArgs e)
	{
		// Clearing on every change keeps rows from ever showing as selected.
		this.RowsGrid.ClearSelection();
	}

	private void OnOkClick(object sender, EventArgs e)
	{
		int num = this.RowsGrid.Rows.Count - 1;
		for (int i = 0; i <= num; i++)
		{
			SampleGridForm.RowMatcher matcher = new SampleGridForm.RowMatcher();
			matcher.CategoryName = this.RowsGrid.Rows[i].Cells[3].Value.ToString();
			// A category equal to this string sets Id 0 without a lookup.
			if (matcher.CategoryName == ResourceStringCache.GetString(123383507))
			{
				// Row i is written to ReportItems[i + 1], one past the row index, so row 0 updates
				// item 1.
				this.mainForm.ReportItems[i + 1].Id(0);
			}
			else
			{
				// FindIndex returns the first marker whose name equals the cell text, or -1 when
				// none does, and that number becomes the Id.
				int mapping = this.mainForm.Markers.FindIndex(new Predicate<SoilCurve>(matcher.Matches));
				this.mainForm.ReportItems[i + 1].Id(mapping);
			}
		}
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
		this.indexColumn = new DataGridViewTextBoxColumn();
		this.colorColumn = new DataGridViewTextBoxColumn();
		this.nameColumn = new DataGridViewTextBoxColumn();
		this.categoryColumn = new DataGridViewComboBoxColumn();
		this.groupBox = new GroupBox();
		this.RowsGrid = new DataGridView();
		DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle indexStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle categoryStyle = new DataGridViewCellStyle();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.groupBox.SuspendLayout();
		((ISupportInitialize) this.RowsGrid).BeginInit();
		base.SuspendLayout();
		this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.okButton.DialogResult = DialogResult.Cancel;
		this.okButton.Location = new System.Drawing.Point(0x201, 0x128);
		this.okButton.Name = ResourceStringCache.GetString(123379047);
		this.okButton.Size = new System.Drawing.Size(0x4b, 0x17);
		this.okButton.TabIndex = 0x86;
		this.okButton.Text = ResourceStringCache.GetString(123383811);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.OnOkClick);
		this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(432, 0x128);
		this.cancelButton.Name = ResourceStringCache.GetString(123385968);
		this.cancelButton.Size = new System.Drawing.Size(0x4b, 0x17);
		this.cancelButton.TabIndex = 0x87;
		this.cancelButton.Text = ResourceStringCache.GetString(123383852);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.groupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
		this.groupBox.Controls.Add(this.RowsGrid);
		this.groupBox.Location = new System.Drawing.Point(12, 12);
		this.groupBox.Name = ResourceStringCache.GetString(123371936);
		this.groupBox.Size = new System.Drawing.Size(0x243, 0x114);
		this.groupBox.TabIndex = 0x85;
		this.groupBox.TabStop = false;
		this.groupBox.Text = ResourceStringCache.GetString(123371952);
		this.RowsGrid.AllowUserToAddRows = false;
		this.RowsGrid.AllowUserToDeleteRows = false;
		this.RowsGrid.AllowUserToResizeColumns = false;
		this.RowsGrid.AllowUserToResizeRows = false;
		this.RowsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		this.RowsGrid.BorderStyle = BorderStyle.None;
		headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		headerStyle.BackColor = SystemColors.Control;
		headerStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		headerStyle.ForeColor = SystemColors.WindowText;
		headerStyle.SelectionBackColor = SystemColors.Highlight;
		headerStyle.SelectionForeColor = SystemColors.HighlightText;
		headerStyle.WrapMode = DataGridViewTriState.True;
		this.RowsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
		this.RowsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.RowsGrid.Columns.AddRange(new DataGridViewColumn[] { this.indexColumn, this.colorColumn, this.nameColumn, this.categoryColumn });
		cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		cellStyle.BackColor = SystemColors.Window;
		cellStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cellStyle.ForeColor = SystemColors.ControlText;
		cellStyle.SelectionBackColor = SystemColors.Highlight;
		cellStyle.SelectionForeColor = SystemColors.HighlightText;
		cellStyle.WrapMode = DataGridViewTriState.False;
		this.RowsGrid.DefaultCellStyle = cellStyle;
		this.RowsGrid.Dock = DockStyle.Fill;
		this.RowsGrid.Location = new System.Drawing.Point(3, 0x10);
		this.RowsGrid.MultiSelect = false;
		this.RowsGrid.Name = ResourceStringCache.GetString(123384364);
		this.RowsGrid.RightToLeft = RightToLeft.No;
		rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		rowHeaderStyle.BackColor = SystemColors.Control;
		rowHeaderStyle.ForeColor = SystemColors.WindowText;
		rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
		rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
		rowHeaderStyle.WrapMode = DataGridViewTriState.True;
		this.RowsGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
		this.RowsGrid.RowHeadersVisible = false;
		rowsStyle.NullValue = null;
		this.RowsGrid.RowsDefaultCellStyle = rowsStyle;
		this.RowsGrid.RowTemplate.Height = 20;
		this.RowsGrid.RowTemplate.Resizable = DataGridViewTriState.False;
		this.RowsGrid.ScrollBars = ScrollBars.Vertical;
		this.RowsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.RowsGrid.Size = new System.Drawing.Size(0x23d, 0x101);
		this.RowsGrid.TabIndex = 0x2e;
		this.RowsGrid.SelectionChanged += new EventHandler(this.OnRowsGridSelectionChanged);
		this.indexColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		indexStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		this.indexColumn.DefaultCellStyle = indexStyle;
		this.indexColumn.HeaderText = ResourceStringCache.GetString(123371820);
		this.indexColumn.Name = ResourceStringCache.GetString(123384304);
		this.indexColumn.Resizable = DataGridViewTriState.False;
		this.indexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.indexColumn.Width = 40;
		this.colorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		this.colorColumn.HeaderText = string.Empty;
		this.colorColumn.Name = ResourceStringCache.GetString(123380083);
		this.colorColumn.Resizable = DataGridViewTriState.False;
		this.colorColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.colorColumn.Width = 20;
		this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		nameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		this.nameColumn.DefaultCellStyle = nameStyle;
		this.nameColumn.FillWeight = 119.7032f;
		this.nameColumn.HeaderText = ResourceStringCache.GetString(123344544);
		this.nameColumn.Name = ResourceStringCache.GetString(123344564);
		this.nameColumn.Resizable = DataGridViewTriState.False;
		this.nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.nameColumn.Width = 150;
		this.categoryColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		categoryStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		this.categoryColumn.DefaultCellStyle = categoryStyle;
		this.categoryColumn.FillWeight = 56.26051f;
		this.categoryColumn.FlatStyle = FlatStyle.System;
		this.categoryColumn.HeaderText = ResourceStringCache.GetString(123403215);
		this.categoryColumn.Name = ResourceStringCache.GetString(123403233);
		this.categoryColumn.Resizable = DataGridViewTriState.False;
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(0x25c, 0x150);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.groupBox);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123344705);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceStringCache.GetString(123401223);
		base.Load += new EventHandler(this.OnFormLoad);
		this.groupBox.ResumeLayout(false);
		((ISupportInitialize) this.RowsGrid).EndInit();
		base.ResumeLayout(false);
	}

	// Fields
	private MainForm mainForm;
	private IContainer components = null;
	private Button okButton;
	private Button cancelButton;
	private GroupBox groupBox;
	internal DataGridView RowsGrid;
	private DataGridViewTextBoxColumn indexColumn;
	private DataGridViewTextBoxColumn colorColumn;
	private DataGridViewTextBoxColumn nameColumn;
	private DataGridViewComboBoxColumn categoryColumn;

	private sealed partial class RowMatcher
	{
		// Methods
		public RowMatcher()
		{
		}

		// Fields
		public string CategoryName;

		public bool Matches(SoilCurve marker)
		{
			return marker.name == CategoryName;
		}
	}
}

public sealed class ColoredPath
{
	// Fields
	public List<PointF> Points;
	public Color Color;

	// Methods
	public ColoredPath()
	{
	}

	public ColoredPath(List<PointF> counters, Color color)
	{
		this.Points = counters;
		this.Color = color;
	}
}

internal sealed class PathRenderer
{
	// Methods
	public static void ShowPath(List<PointF> counters)
	{
		// Each call adds another Render subscription, and Invalidate forces a repaint that runs
		// DrawPathSegments.
		PathPoints = counters;
		CurrentWorkspace.Canvas.Render += new GLCanvas2D.RenderHandler(DrawPathSegments);
		CurrentWorkspace.Canvas.Invalidate();
	}

	public static void HidePath()
	{
		// Removing a delegate for the same static method detaches one subscription, but no repaint
		// is requested here.
		CurrentWorkspace.Canvas.Render -= new GLCanvas2D.RenderHandler(DrawPathSegments);
	}

	public static void DrawPathSegments(object sender, Canvas2DRenderEventArgs e)
	{
		// Walks consecutive pairs: with 3 points, i runs 0 and 1, boxing points 0–1 and then 1–2,
		// so inner points are boxed twice; with 0 or 1 points nothing is drawn.
		int num2 = PathPoints.Count - 1;
		for (int i = 0; i < num2; i++)
		{
			PointF start = new PointF(PathPoints[i].X, PathPoints[i].Y);
			PointF end = new PointF(PathPoints[i + 1].X, PathPoints[i + 1].Y);
			float width = DrawingDefaults.DefaultWidth;
			RectangleF startRect = new RectangleF(GeometryHelper.GetCorner(start, width), GeometryHelper.ToSize(width));
			RectangleF endRect = new RectangleF(GeometryHelper.GetCorner(end, width), GeometryHelper.ToSize(width));
			e.Graphics.DrawRectangle(startRect, ChartViewModes.FallbackColor);
			e.Graphics.DrawRectangle(endRect, ChartViewModes.FallbackColor);
			// Only the start of each pair is labelled, so the last point carries no number.
			e.Graphics.DrawRasterText(start, i.ToString(), Color.Red);
		}
	}

	// Fields
	public static MainForm CurrentWorkspace;
	public static List<PointF> PathPoints;
}

public sealed class SegmentFactory
{
	// Methods
	public static List<Triangle> BuildSegments(List<PointF> points)
	{
		PathSegmenter segmenter = new PathSegmenter(points.ToArray());
		return segmenter.Build();
	}
}

public sealed class CurveData
{
	// Fields
	public string CurveName;
	public PointPairList PrimaryPoints;
	public PointPairList SecondaryPoints;

	// Methods
	public CurveData()
	{
		this.PrimaryPoints = new PointPairList();
		this.SecondaryPoints = new PointPairList();
	}

	public CurveData(string name, PointPairList primary, PointPairList secondary)
	{
		this.PrimaryPoints = new PointPairList();
		this.SecondaryPoints = new PointPairList();
		this.CurveName = name;
		// The caller's lists are kept rather than copied, so later changes to them show here.
		this.PrimaryPoints = primary;
		this.SecondaryPoints = secondary;
	}
}

public sealed class WorkerDialog : Form
{
	// Methods
	public WorkerDialog(MainForm subject)
	{
		this.InitializeComponent();
		this.mainForm = subject;
	}

	private void OnDialogLoad(object sender, EventArgs e)
	{
		this.Text = Messages.Title;
		// The worker is static and replaced each time this dialog loads.
		Worker = new BackgroundWorker();
		Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
		Worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
		Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
		Worker.WorkerReportsProgress = true;
	}

	private void OnStartClick(object sender, EventArgs e)
	{
		// Ignoring clicks while busy prevents a second run over the same folder.
		if (Worker.IsBusy)
		{
			return;
		}
		this.startButton.Enabled = false;
		Worker.RunWorkerAsync();
	}

	private void Worker_DoWork(object sender, DoWorkEventArgs e)
	{
		// Files are deleted first, then each subfolder with all its contents; this runs off the UI
		// thread, and any exception ends the work and arrives as e.Error.
		Array.ForEach<string>(Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text08), new Action<string>(File.Delete));
		string[] directories = Directory.GetDirectories(Paths.GetWorkFolder() + StringTable.Text08);
		for (int i = 0; i < directories.Length; i++)
		{
			string directory = directories[i];
			Directory.Delete(directory, true);
		}
	}

	private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
	}

	private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (e.Error != null)
		{
			// On failure the start button follows the checkbox again, so the user can retry.
			this.startButton.Enabled = this.confirmCheckBox.Checked;
			MessageBox.Show(e.Error.Message, Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		this.mainForm.TabGroups = new List<List<Catalog>>();
		DisplayPresets.BuildLayerList(this.mainForm);
		foreach (TabPage tabPage in this.mainForm.TabControl.TabPages)
		{
			// Every tab except the one with this name is removed.
			if (tabPage.Name != ResourceStringCache.GetString(123372252))
			{
				this.mainForm.TabControl.TabPages.Remove(tabPage);
			}
		}
		MessageBox.Show(ResourceStringCache.GetString(123372269), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		base.Close();
	}

	private void OnConfirmCheckedChanged(object sender, EventArgs e)
	{
		// Start is usable only while the confirmation box is ticked.
		this.startButton.Enabled = this.confirmCheckBox.Checked;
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
		this.confirmCheckBox = new CheckBox();
		this.titleLabel = new Label();
		this.startButton = new Button();
		base.SuspendLayout();
		this.confirmCheckBox.AutoSize = true;
		this.confirmCheckBox.Location = new System.Drawing.Point(0x10, 50);
		this.confirmCheckBox.Name = ResourceStringCache.GetString(123372278);
		this.confirmCheckBox.Size = new System.Drawing.Size(0x9f, 0x11);
		this.confirmCheckBox.TabIndex = 0;
		this.confirmCheckBox.Text = ResourceStringCache.GetString(123372187);
		this.confirmCheckBox.UseVisualStyleBackColor = true;
		this.confirmCheckBox.CheckedChanged += new EventHandler(this.OnConfirmCheckedChanged);
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new Font(ResourceStringCache.GetString(123384327), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.titleLabel.ForeColor = SystemColors.MenuHighlight;
		this.titleLabel.Location = new System.Drawing.Point(12, 14);
		this.titleLabel.Name = ResourceStringCache.GetString(123384000);
		this.titleLabel.Size = new System.Drawing.Size(180, 20);
		this.titleLabel.TabIndex = 3;
		this.titleLabel.Text = ResourceStringCache.GetString(123372221);
		this.startButton.Enabled = false;
		this.startButton.Location = new System.Drawing.Point(0x10f, 0x2f);
		this.startButton.Name = ResourceStringCache.GetString(123372371);
		this.startButton.Size = new System.Drawing.Size(0x4b, 0x17);
		this.startButton.TabIndex = 4;
		this.startButton.Text = ResourceStringCache.GetString(123372384);
		this.startButton.UseVisualStyleBackColor = true;
		this.startButton.Click += new EventHandler(this.OnStartClick);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.ClientSize = new System.Drawing.Size(0x166, 0x53);
		base.Controls.Add(this.startButton);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.confirmCheckBox);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123372403);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceStringCache.GetString(123372292);
		base.Load += new EventHandler(this.OnDialogLoad);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	// Fields
	public static BackgroundWorker Worker;
	private MainForm mainForm;
	private IContainer components = null;
	private CheckBox confirmCheckBox;
	private Label titleLabel;
	private Button startButton;
}
