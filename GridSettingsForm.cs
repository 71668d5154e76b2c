/*
 * Dialog for choosing grid column and row counts and the X and Y ranges, prefilled on Load from
 * the points of filled shapes. OK builds a one-cell grid with four corner markers in the shared
 * ChartData, runs the analysis and fits the view. Two checkboxes decide which shapes go into
 * BackgroundJobs.WorkItems and set MainForm's display mode. Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

public sealed class GridSettingsForm : Form
{
	public MainForm Document;
	public ChartData Grid;
	private IContainer components;
	internal GroupBox YRangeGroup;
	private Label MinYLabel;
	private Label MaxYLabel;
	internal GroupBox XRangeGroup;
	private Label MinXLabel;
	private Label MaxXLabel;
	internal GroupBox CountGroup;
	private Label RowCountLabel;
	private Label ColumnCountLabel;
	internal NumericUpDown MaxYInput;
	internal NumericUpDown MinYInput;
	internal NumericUpDown MaxXInput;
	internal NumericUpDown MinXInput;
	internal NumericUpDown RowCountInput;
	internal NumericUpDown ColumnCountInput;
	private CheckBox radio_One;
	private Button OkButton;
	private Button CancelDialogButton;
	private CheckBox radio_Two;

	public GridSettingsForm(MainForm fe)
	{
		InitializeComponent();
		Document = fe;
		Grid = fe.ModelData;
		// These run after InitializeComponent, so they replace the designer's ±1000000 and -100
		// limits on the range inputs. RowCountInput keeps its 1000000 maximum, which is why
		// Load_Auto caps only the row count.
		ColumnCountInput.Maximum = int.MaxValue;
		ColumnCountInput.Maximum = int.MaxValue;
		MinXInput.Maximum = decimal.MaxValue;
		MaxXInput.Maximum = decimal.MaxValue;
		MinYInput.Maximum = decimal.MaxValue;
		MaxYInput.Maximum = decimal.MaxValue;
		MinXInput.Minimum = decimal.MinValue;
		MaxXInput.Minimum = decimal.MinValue;
		MinYInput.Minimum = decimal.MinValue;
		MaxYInput.Minimum = decimal.MinValue;
	}


	private void Load_Auto(object sender, EventArgs e)
	{
		if (Document.SelectionPoints != null && Document.ExtraSections.Any(j => j.IsFilled))
		{
			// Only filled shapes count toward the bounds, so the bounds are read only when at
			// least one such shape exists.
			MinXInput.Value = Convert.ToDecimal((from j in Document.ExtraSections
												 where j.IsFilled
												 select j).Min(j => j.Points.Min(p => p.X)));
			MaxXInput.Value = Convert.ToDecimal((from j in Document.ExtraSections
												 where j.IsFilled
												 select j).Max(j => j.Points.Max(p => p.X)));
			MinYInput.Value = Convert.ToDecimal((from j in Document.ExtraSections
												 where j.IsFilled
												 select j).Min(j => j.Points.Min(p => p.Y)));
			MaxYInput.Value = Convert.ToDecimal((from j in Document.ExtraSections
												 where j.IsFilled
												 select j).Max(j => j.Points.Max(p => p.Y)));
			// The counts are the spans rounded with banker's rounding: X from 0 to 40.5 gives 40
			// columns. A span that rounds to 0 is raised to Minimum 1, and a row count above
			// Maximum is capped.
			ColumnCountInput.Value = Convert.ToDecimal(Math.Max(ColumnCountInput.Minimum, Math.Round((MaxXInput.Value - MinXInput.Value), 0)));
			RowCountInput.Value = Convert.ToDecimal(Math.Min(RowCountInput.Maximum, Math.Max(RowCountInput.Minimum, Math.Round((MaxYInput.Value - MinYInput.Value), 0))));
		}
		// The display checkboxes are usable only when at least one shape has Order == 0.
		if (((from k in Document.ExtraSections
			  where k.Order == 0
			  select k).ToList()).Count == 0)
		{
			radio_One.Enabled = false;
			radio_Two.Enabled = false;
			return;
		}
		radio_One.Enabled = true;
		radio_Two.Enabled = true;
	}


	/// <summary>
	/// Any exception from Calculate or FitViewToData is caught and dropped. If Calculate throws,
	/// the view is not refitted.
	/// </summary>
	private void AnalyseImage_Click(object sender, EventArgs e)
	{
		try
		{
			Calculate();
			ViewFitter.FitViewToData();
		}
		catch (Exception)
		{
		}
	}


	private void Calculate()
	{
		// BottomMargin and TickCount are derived from RightMargin and TopMargin, so the two
		// margins must be set first. This yields a 1x1 Cells array and a 2x2 Markers array.
		Grid.RightMargin = 1;
		Grid.TopMargin = 1;
		Grid.BottomMargin = Grid.RightMargin + 1;
		Grid.TickCount = Grid.TopMargin + 1;
		Grid.Width = (int) ColumnCountInput.Value;
		Grid.Padding = (int) RowCountInput.Value;
		Grid.Height = (int) ColumnCountInput.Value + 1;
		Grid.LeftMargin = (int) RowCountInput.Value + 1;
		Grid.Cells = new Cell2[Grid.RightMargin][];
		// Each row must be allocated by these loops before Cells[0][0] and the Markers corners
		// below are written. Each index fills only its own slot.
		Parallel.For(0, Grid.RightMargin, CalculateThreadPart1);
		Grid.Markers = new GridNode[Grid.BottomMargin][];
		Parallel.For(0, Grid.BottomMargin, CalculateThreadPart2);
		Grid.NodesByLayer = new List<Element>[Grid.Width];
		Grid.NodesByGroup = new List<Element>[Grid.Width];
		Grid.EdgesByLayer = new List<Cell>[Grid.Height];
		Grid.Coefficients = new float[Grid.Width];
		Grid.Minimum = Math.Min((float) MinXInput.Value, (float) MaxXInput.Value);
		Grid.XScale = Math.Max((float) MinXInput.Value, (float) MaxXInput.Value);
		Grid.Maximum = Math.Min((float) MinYInput.Value, (float) MaxYInput.Value);
		Grid.YScale = Math.Max((float) MinYInput.Value, (float) MaxYInput.Value);
		Grid.Gap = Math.Min((float) MinXInput.Value, (float) MaxXInput.Value);
		Grid.Radius = Math.Max((float) MinXInput.Value, (float) MaxXInput.Value);
		Grid.Thickness = Math.Min((float) MinYInput.Value, (float) MaxYInput.Value);
		Grid.Bias = Math.Max((float) MinYInput.Value, (float) MaxYInput.Value);
		Grid.Offset = Math.Abs((float) MaxXInput.Value - (float) MinXInput.Value);
		Grid.Step = Math.Abs((float) MaxYInput.Value - (float) MinYInput.Value);
		Grid.Cells[0][0] = new Cell2();
		Grid.Cells[0][0].Variable = VariableKind.Elastic;
		Grid.Cells[0][0].Center = new PointF(0f, 0f);
		// Cell size is span over count. With the defaults, X 0 to 40 over 20 columns gives 2, and
		// Y 0 to 20 over 10 rows gives 2.
		Grid.Cells[0][0].H_W.X = Grid.Offset / ((float) ColumnCountInput.Value);
		Grid.Cells[0][0].H_W.Y = Grid.Step / ((float) RowCountInput.Value);
		Grid.Cells[0][0].col = (int) ColumnCountInput.Value;
		Grid.Cells[0][0].rol = (int) RowCountInput.Value;
		Grid.Markers[0][0] = new GridNode();
		Grid.Markers[0][1] = new GridNode();
		Grid.Markers[1][1] = new GridNode();
		Grid.Markers[1][0] = new GridNode();
		// The corners map grid indices to coordinates. [0][0] is (0,0) at the smaller X and Y.
		// [0][1] is (0,rows) at the smaller X and larger Y. [1][1] is (cols,rows) at the larger X
		// and Y. [1][0] is (cols,0) at the larger X and smaller Y.
		Grid.Markers[0][0].Index = new MeshNode(0, 0);
		Grid.Markers[0][1].Index = new MeshNode(0, Grid.Cells[0][0].rol);
		Grid.Markers[1][1].Index = new MeshNode(Grid.Cells[0][0].col, Grid.Cells[0][0].rol);
		Grid.Markers[1][0].Index = new MeshNode(Grid.Cells[0][0].col, 0);
		Grid.Markers[0][0].X = Grid.Minimum;
		Grid.Markers[0][0].Y = Grid.Maximum;
		Grid.Markers[0][1].X = Grid.Minimum;
		Grid.Markers[0][1].Y = Grid.YScale;
		Grid.Markers[1][1].X = Grid.XScale;
		Grid.Markers[1][1].Y = Grid.YScale;
		Grid.Markers[1][0].X = Grid.XScale;
		Grid.Markers[1][0].Y = Grid.Maximum;
		// The analysis runs only after every grid field above has been filled.
		AnalysisRunner.RunAnalysis(true);
	}


	private void CalculateThreadPart1(int k)
	{
		Grid.Cells[k] = new Cell2[Grid.TopMargin];
	}


	private void CalculateThreadPart2(int k)
	{
		Grid.Markers[k] = new GridNode[Grid.TickCount];
	}


	/// <summary>
	/// The Enter handlers select the text of their input so that typing replaces the current value.
	/// </summary>
	private void Select_Columns(object sender, EventArgs e)
	{
		ColumnCountInput.Select(0, 100);
	}


	private void Select_Rows(object sender, EventArgs e)
	{
		RowCountInput.Select(0, 100);
	}


	private void Select_MinX(object sender, EventArgs e)
	{
		MinXInput.Select(0, 100);
	}


	private void Select_MaxX(object sender, EventArgs e)
	{
		MaxXInput.Select(0, 100);
	}


	private void Select_MinY(object sender, EventArgs e)
	{
		MinYInput.Select(0, 100);
	}


	private void Select_MaxY(object sender, EventArgs e)
	{
		MaxYInput.Select(0, 100);
	}


	/// <summary>
	/// Wired to radio_One.CheckedChanged. When checked, WorkItems holds only visible shapes and the
	/// mode is Visible. When cleared, WorkItems is emptied and the mode becomes None.
	/// </summary>
	private void Cancel_Click(object sender, EventArgs e)
	{
		if (radio_One.Checked)
		{
			// Clearing radio_Two first may fire Check_Click, which sets the mode to None. WorkItems
			// is then set to an empty list, and the loop adds shapes to that fresh list.
			radio_Two.Checked = false;
			BackgroundJobs.WorkItems = new List<Shape>();
			foreach (Shape j in Document.ExtraSections)
			{
				if (j.IsVisible)
				{
					BackgroundJobs.WorkItems.Add(j);
				}
			}
			Document.CurrentDisplayMode = MainForm.DisplayMode.Visible;
			return;
		}
		BackgroundJobs.WorkItems = new List<Shape>();
		Document.CurrentDisplayMode = MainForm.DisplayMode.None;
	}


	private void Check_Click(object sender, EventArgs e)
	{
		if (radio_Two.Checked)
		{
			// Clearing radio_One here can fire Cancel_Click, which empties WorkItems and sets
			// None. The two assignments after it must stay below this line so that All wins.
			radio_One.Checked = false;
			BackgroundJobs.WorkItems = Document.ExtraSections;
			Document.CurrentDisplayMode = MainForm.DisplayMode.All;
			return;
		}
		BackgroundJobs.WorkItems = new List<Shape>();
		Document.CurrentDisplayMode = MainForm.DisplayMode.None;
	}


	/// <summary>
	/// KeyPreview is on, so Escape closes the dialog whichever control has focus.
	/// </summary>
	private void On_Keyup(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			Close();
		}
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
	/// Designer layout. Initial values are 20 columns, 10 rows, X 0 to 40 and Y 0 to 20. The
	/// constructor later widens the range limits set here.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(GridSettingsForm));
		YRangeGroup = new GroupBox();
		MaxYInput = new NumericUpDown();
		MinYInput = new NumericUpDown();
		MinYLabel = new Label();
		MaxYLabel = new Label();
		XRangeGroup = new GroupBox();
		MaxXInput = new NumericUpDown();
		MinXLabel = new Label();
		MaxXLabel = new Label();
		MinXInput = new NumericUpDown();
		CountGroup = new GroupBox();
		RowCountInput = new NumericUpDown();
		RowCountLabel = new Label();
		ColumnCountInput = new NumericUpDown();
		ColumnCountLabel = new Label();
		radio_One = new CheckBox();
		OkButton = new Button();
		CancelDialogButton = new Button();
		radio_Two = new CheckBox();
		YRangeGroup.SuspendLayout();
		((ISupportInitialize)MaxYInput).BeginInit();
		((ISupportInitialize)MinYInput).BeginInit();
		XRangeGroup.SuspendLayout();
		((ISupportInitialize)MaxXInput).BeginInit();
		((ISupportInitialize)MinXInput).BeginInit();
		CountGroup.SuspendLayout();
		((ISupportInitialize)RowCountInput).BeginInit();
		((ISupportInitialize)ColumnCountInput).BeginInit();
		SuspendLayout();
		// 
		// YRangeGroup
		// 
		YRangeGroup.Controls.Add(MaxYInput);
		YRangeGroup.Controls.Add(MinYInput);
		YRangeGroup.Controls.Add(MinYLabel);
		YRangeGroup.Controls.Add(MaxYLabel);
		YRangeGroup.FlatStyle = FlatStyle.System;
		YRangeGroup.Location = new Point(279, 6);
		YRangeGroup.Name = ResourceStringCache.GetString(123396793);
		YRangeGroup.Size = new Size(125, 90);
		YRangeGroup.TabIndex = 5;
		YRangeGroup.TabStop = false;
		YRangeGroup.Text = ResourceStringCache.GetString(123396939);
		// 
		// MaxYInput
		// 
		MaxYInput.BackColor = SystemColors.Window;
		MaxYInput.BorderStyle = BorderStyle.FixedSingle;
		MaxYInput.DecimalPlaces = 2;
		MaxYInput.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
		MaxYInput.Location = new Point(54, 54);
		MaxYInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		MaxYInput.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
		MaxYInput.Name = ResourceStringCache.GetString(123396953);
		MaxYInput.Size = new Size(60, 20);
		MaxYInput.TabIndex = 1;
		MaxYInput.Value = new decimal(new int[] { 20, 0, 0, 0 });
		MaxYInput.Enter += new EventHandler(Select_MaxY);
		// 
		// MinYInput
		// 
		MinYInput.BackColor = SystemColors.Window;
		MinYInput.BorderStyle = BorderStyle.FixedSingle;
		MinYInput.DecimalPlaces = 2;
		MinYInput.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
		MinYInput.Location = new Point(54, 23);
		MinYInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		MinYInput.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
		MinYInput.Name = ResourceStringCache.GetString(123396950);
		MinYInput.Size = new Size(60, 20);
		MinYInput.TabIndex = 0;
		MinYInput.Enter += new EventHandler(Select_MinY);
		// 
		// MinYLabel
		// 
		MinYLabel.AutoSize = true;
		MinYLabel.Location = new Point(11, 27);
		MinYLabel.Name = ResourceStringCache.GetString(123384058);
		MinYLabel.Size = new Size(34, 13);
		MinYLabel.TabIndex = 7;
		MinYLabel.Text = ResourceStringCache.GetString(123396963);
		MinYLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// MaxYLabel
		// 
		MaxYLabel.AutoSize = true;
		MaxYLabel.Location = new Point(11, 58);
		MaxYLabel.Name = ResourceStringCache.GetString(123373387);
		MaxYLabel.Size = new Size(37, 13);
		MaxYLabel.TabIndex = 8;
		MaxYLabel.Text = ResourceStringCache.GetString(123396991);
		MaxYLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// XRangeGroup
		// 
		XRangeGroup.Controls.Add(MaxXInput);
		XRangeGroup.Controls.Add(MinXLabel);
		XRangeGroup.Controls.Add(MaxXLabel);
		XRangeGroup.Controls.Add(MinXInput);
		XRangeGroup.FlatStyle = FlatStyle.System;
		XRangeGroup.Location = new Point(148, 6);
		XRangeGroup.Name = ResourceStringCache.GetString(123396875);
		XRangeGroup.Size = new Size(125, 90);
		XRangeGroup.TabIndex = 4;
		XRangeGroup.TabStop = false;
		XRangeGroup.Text = ResourceStringCache.GetString(123396869);
		// 
		// MaxXInput
		// 
		MaxXInput.BackColor = SystemColors.Window;
		MaxXInput.BorderStyle = BorderStyle.FixedSingle;
		MaxXInput.DecimalPlaces = 2;
		MaxXInput.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
		MaxXInput.Location = new Point(54, 54);
		MaxXInput.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
		MaxXInput.Name = ResourceStringCache.GetString(123396907);
		MaxXInput.Size = new Size(60, 20);
		MaxXInput.TabIndex = 1;
		MaxXInput.Value = new decimal(new int[] { 40, 0, 0, 0 });
		MaxXInput.Enter += new EventHandler(Select_MaxX);
		// 
		// MinXLabel
		// 
		MinXLabel.AutoSize = true;
		MinXLabel.Location = new Point(11, 27);
		MinXLabel.Name = ResourceStringCache.GetString(123383871);
		MinXLabel.Size = new Size(34, 13);
		MinXLabel.TabIndex = 7;
		MinXLabel.Text = ResourceStringCache.GetString(123396896);
		MinXLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// MaxXLabel
		// 
		MaxXLabel.AutoSize = true;
		MaxXLabel.Location = new Point(11, 58);
		MaxXLabel.Name = ResourceStringCache.GetString(123387558);
		MaxXLabel.Size = new Size(37, 13);
		MaxXLabel.TabIndex = 8;
		MaxXLabel.Text = ResourceStringCache.GetString(123396924);
		MaxXLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// MinXInput
		// 
		MinXInput.BackColor = SystemColors.Window;
		MinXInput.BorderStyle = BorderStyle.FixedSingle;
		MinXInput.DecimalPlaces = 2;
		MinXInput.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
		MinXInput.Location = new Point(54, 23);
		MinXInput.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
		MinXInput.Name = ResourceStringCache.GetString(123397064);
		MinXInput.Size = new Size(60, 20);
		MinXInput.TabIndex = 0;
		MinXInput.Enter += new EventHandler(Select_MinX);
		// 
		// CountGroup
		// 
		CountGroup.Controls.Add(RowCountInput);
		CountGroup.Controls.Add(RowCountLabel);
		CountGroup.Controls.Add(ColumnCountInput);
		CountGroup.Controls.Add(ColumnCountLabel);
		CountGroup.FlatStyle = FlatStyle.System;
		CountGroup.Location = new Point(12, 6);
		CountGroup.Name = ResourceStringCache.GetString(123397061);
		CountGroup.Size = new Size(125, 90);
		CountGroup.TabIndex = 3;
		CountGroup.TabStop = false;
		CountGroup.Text = ResourceStringCache.GetString(123397103);
		// 
		// RowCountInput
		// 
		RowCountInput.BackColor = SystemColors.Window;
		RowCountInput.Location = new Point(59, 55);
		RowCountInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		RowCountInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		RowCountInput.Name = ResourceStringCache.GetString(123375879);
		RowCountInput.Size = new Size(55, 20);
		RowCountInput.TabIndex = 1;
		RowCountInput.Value = new decimal(new int[] { 10, 0, 0, 0 });
		RowCountInput.Enter += new EventHandler(Select_Rows);
		// 
		// RowCountLabel
		// 
		RowCountLabel.AutoSize = true;
		RowCountLabel.Location = new Point(7, 59);
		RowCountLabel.Name = ResourceStringCache.GetString(123384019);
		RowCountLabel.Size = new Size(43, 13);
		RowCountLabel.TabIndex = 3;
		RowCountLabel.Text = ResourceStringCache.GetString(123375891);
		RowCountLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// ColumnCountInput
		// 
		ColumnCountInput.BackColor = SystemColors.Window;
		ColumnCountInput.Location = new Point(59, 24);
		ColumnCountInput.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
		ColumnCountInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		ColumnCountInput.Name = ResourceStringCache.GetString(123375917);
		ColumnCountInput.Size = new Size(55, 20);
		ColumnCountInput.TabIndex = 0;
		ColumnCountInput.Value = new decimal(new int[] { 20, 0, 0, 0 });
		ColumnCountInput.Enter += new EventHandler(Select_Columns);
		// 
		// ColumnCountLabel
		// 
		ColumnCountLabel.AutoSize = true;
		ColumnCountLabel.Location = new Point(7, 28);
		ColumnCountLabel.Name = ResourceStringCache.GetString(123384000);
		ColumnCountLabel.Size = new Size(43, 13);
		ColumnCountLabel.TabIndex = 2;
		ColumnCountLabel.Text = ResourceStringCache.GetString(123375929);
		ColumnCountLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// radio_One
		// 
		radio_One.AutoSize = true;
		radio_One.Location = new Point(12, 114);
		radio_One.Name = ResourceStringCache.GetString(123397105);
		radio_One.Size = new Size(82, 17);
		radio_One.TabIndex = 78;
		radio_One.Text = ResourceStringCache.GetString(123396996);
		radio_One.UseVisualStyleBackColor = true;
		radio_One.CheckedChanged += new EventHandler(Cancel_Click);
		// 
		// OkButton
		// 
		OkButton.DialogResult = DialogResult.OK;
		OkButton.Location = new Point(318, 110);
		OkButton.Name = ResourceStringCache.GetString(123383933);
		OkButton.Size = new Size(75, 23);
		OkButton.TabIndex = 0;
		OkButton.Text = ResourceStringCache.GetString(123383811);
		OkButton.UseVisualStyleBackColor = true;
		OkButton.Click += new EventHandler(AnalyseImage_Click);
		// 
		// CancelDialogButton
		// 
		CancelDialogButton.DialogResult = DialogResult.Cancel;
		CancelDialogButton.Location = new Point(237, 110);
		CancelDialogButton.Name = ResourceStringCache.GetString(123383839);
		CancelDialogButton.Size = new Size(75, 23);
		CancelDialogButton.TabIndex = 130;
		CancelDialogButton.Text = ResourceStringCache.GetString(123383852);
		CancelDialogButton.UseVisualStyleBackColor = true;
		// 
		// radio_Two
		// 
		radio_Two.AutoSize = true;
		radio_Two.Location = new Point(100, 114);
		radio_Two.Name = ResourceStringCache.GetString(123397035);
		radio_Two.Size = new Size(109, 17);
		radio_Two.TabIndex = 131;
		radio_Two.Text = ResourceStringCache.GetString(123397049);
		radio_Two.UseVisualStyleBackColor = true;
		radio_Two.CheckedChanged += new EventHandler(Check_Click);
		// 
		// GridSettingsForm
		// 
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		BackColor = SystemColors.Control;
		ClientSize = new Size(414, 148);
		Controls.Add(radio_Two);
		Controls.Add(OkButton);
		Controls.Add(CancelDialogButton);
		Controls.Add(radio_One);
		Controls.Add(YRangeGroup);
		Controls.Add(XRangeGroup);
		Controls.Add(CountGroup);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Icon = (Icon)resources.GetObject(ResourceStringCache.GetString(123375692));
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = ResourceStringCache.GetString(123396167);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		Text = ResourceStringCache.GetString(123396176);
		Load += new EventHandler(Load_Auto);
		KeyUp += new KeyEventHandler(On_Keyup);
		YRangeGroup.ResumeLayout(false);
		YRangeGroup.PerformLayout();
		((ISupportInitialize)MaxYInput).EndInit();
		((ISupportInitialize)MinYInput).EndInit();
		XRangeGroup.ResumeLayout(false);
		XRangeGroup.PerformLayout();
		((ISupportInitialize)MaxXInput).EndInit();
		((ISupportInitialize)MinXInput).EndInit();
		CountGroup.ResumeLayout(false);
		CountGroup.PerformLayout();
		((ISupportInitialize)RowCountInput).EndInit();
		((ISupportInitialize)ColumnCountInput).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
