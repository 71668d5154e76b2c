/*
 * Imports a column of numbers from a text file into a SeriesSettings, either as a new series
 * (Create) or as a second component of an existing one (AddComponent). On load the file text is
 * shown in a preview and the sample count is set from its line count; choosing a unit enables
 * Import. Import parses the file, divides each value by the unit factor, records the peak
 * magnitude and plots the result, after which the scale box rescales the samples so their peak
 * matches its value. OK stores a new series in PreferencesDialog.samples if its name is unique,
 * while Cancel in AddComponent mode zeroes the series' component buffers. ImportFile reads fields
 * that OnImportClick fills from the boxes, so they must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public sealed partial class DataImportForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Shared application form. The constructor reads its ModelData, and SaveSeries uses its Layers
	/// count to number the next default series name.
	/// </summary>
	public static MainForm AppState;

	private ChartData chartData;

	private DataImportForm.EditMode editMode;

	private SeriesSettings series;

	/// <summary>
	/// Must be set before the form loads, because OnFormLoad reads the whole file from this path.
	/// Cancel sets it to null.
	/// </summary>
	public string filePath;

	public System.Collections.Generic.List<string> sourceFiles;

	private List<float> xComponent = new List<float>();

	private List<float> yComponent = new List<float>();

	/// <summary>
	/// One-based index of the first column read on each line. Every column from here to the end of
	/// the line becomes a sample.
	/// </summary>
	private int startColumn;

	/// <summary>
	/// Lines skipped at the top of the file, taken from columnIndexBox. That box has a minimum of
	/// 1, so at least one line is always skipped.
	/// </summary>
	private int headerLines;

	/// <summary>
	/// Total lines to take, including the skipped ones. After the header only lineCount -
	/// headerLines lines are parsed.
	/// </summary>
	public int lineCount;

	private float timeStep;

	/// <summary>
	/// Divisor applied to every parsed value. It stays 0 until a unit radio button's handler sets
	/// it, and only those handlers enable Import.
	/// </summary>
	private float unitFactor;

	private System.ComponentModel.IContainer components;

	internal string titleText;

	internal string xAxisLabelText;

	internal string yAxisLabelText;

	internal string seriesNameText;

	internal System.Windows.Forms.Panel contentPanel;

	private System.Windows.Forms.GroupBox settingsGroup;

	internal System.Windows.Forms.NumericUpDown sampleCountBox;

	internal System.Windows.Forms.NumericUpDown timeStepBox;

	internal System.Windows.Forms.NumericUpDown columnIndexBox;

	internal System.Windows.Forms.Label pointCountLabel;

	internal System.Windows.Forms.Label columnLabel;

	internal System.Windows.Forms.Label timeStepLabel;

	internal System.Windows.Forms.Label columnIndexLabel;

	internal System.Windows.Forms.GroupBox importGroup;

	internal System.Windows.Forms.Label pointsLabel;

	private System.Windows.Forms.TabPage previewPage;

	private System.Windows.Forms.TabPage chartPage;

	internal ZedGraph.ZedGraphControl graph;

	internal System.Windows.Forms.NumericUpDown scaleBox;

	private System.Windows.Forms.Label scaleLabel;

	private System.Windows.Forms.Button importButton;

	private System.Windows.Forms.Button cancelButton;

	private System.Windows.Forms.Button okButton;

	private System.Windows.Forms.Label descriptionLabel;

	internal System.Windows.Forms.RadioButton radioKilo;

	internal System.Windows.Forms.RadioButton radioCentimetric;

	internal System.Windows.Forms.RadioButton radioMetric;

	internal System.Windows.Forms.RadioButton radioUnitless;

	internal System.Windows.Forms.TabControl tabs;

	internal System.Windows.Forms.TextBox seriesNameBox;

	private System.Windows.Forms.Label nameLabel;

	internal System.Windows.Forms.TextBox seriesNameInput;

	private System.Windows.Forms.GroupBox infoGroup;

	internal System.Windows.Forms.NumericUpDown columnBox;

	internal System.Windows.Forms.Label columnStartLabel;

	internal System.Windows.Forms.Label stepLabel;

	private System.Windows.Forms.GroupBox unitsGroup;

	private DataPreview preview = new DataPreview();

	/// <summary>
	/// Mode defaults to Create, in which ImportFile replaces the given series with a new one.
	/// AddComponent keeps the given series and fills its second component.
	/// </summary>
	public DataImportForm(SeriesSettings series, DataImportForm.EditMode mode = DataImportForm.EditMode.Create)
	{
		this.InitializeComponent();
		this.chartData = AppState.ModelData;
		this.series = series;
		this.editMode = mode;
		ChartStyler.ApplyChartStyle(this.graph, 0, false);
		this.graph.GraphPane.Title.IsVisible = false;
		this.graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
		this.graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
		this.graph.GraphPane.XAxis.Scale.MaxGrace = 0.0;
	}

	/// <summary>
	/// Runs on Load. The sample count box is set to the file's line count, clamped to the box
	/// maximum of 100000, so by default the whole file is read: a 2500-line file gives 2500.
	/// </summary>
	private void OnFormLoad(object sender, System.EventArgs e)
	{
		this.seriesNameInput.Text = ResourceStringCache.GetString(123372535) + (PreferencesDialog.samples.Count + 1);
		this.radioUnitless.Checked = false;
		this.radioMetric.Checked = false;
		this.radioCentimetric.Checked = false;
		this.radioKilo.Checked = false;
		this.timeStepBox.Enabled = true;
		this.scaleBox.Enabled = false;
		// Import stays disabled until a unit is chosen, so ImportFile never runs with the initial
		// unitFactor.
		this.importButton.Enabled = false;
		this.okButton.Enabled = true;
		this.tabs.SelectedIndex = 1;
		this.preview.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Controls.Add(this.preview);
		this.preview.TextView.Clear();
		this.preview.TextView.AppendText(System.IO.File.ReadAllText(this.filePath));
		this.preview.TextView.SelectionStart = 0;
		long lineTotal = this.preview.TextView.Lines.Length;
		if (lineTotal > 0L)
		{
			this.sampleCountBox.Value = System.Math.Min(lineTotal, this.sampleCountBox.Maximum);
		}
		this.seriesNameBox.Text = System.IO.Path.GetFileNameWithoutExtension(this.filePath);
		this.tabs.SelectedIndex = 0;
		// In AddComponent mode the time step box is locked and the name comes from the existing
		// series. The component must share that series' spacing, which ImportFile checks against
		// the stored threshold.
		if (this.editMode == DataImportForm.EditMode.AddComponent)
		{
			this.timeStepBox.Enabled = false;
			this.seriesNameInput.Text = this.series.GetLabel();
			this.seriesNameInput.Enabled = false;
			return;
		}
		this.timeStepBox.Enabled = true;
		this.seriesNameInput.Enabled = true;
	}

	/// <summary>
	/// Swallows every typed key except letters, digits, backspace, space and _ - ( ) = % . so typed
	/// names hold only these characters. Pasted text does not raise KeyPress and is not filtered
	/// here.
	/// </summary>
	private void OnSeriesNameKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '(' && e.KeyChar != ')' && e.KeyChar != '=' && e.KeyChar != '%' && e.KeyChar != '.');
	}

	/// <summary>
	/// Copies the box values into fields before ImportFile reads them. Any exception while parsing
	/// or plotting is caught and reported in one message box. Examples are a non-numeric token, or
	/// a peak above the scale box maximum of 1000.
	/// </summary>
	public void OnImportClick(object sender, System.EventArgs e)
	{
		this.startColumn = (int)this.columnBox.Value;
		this.headerLines = (int)this.columnIndexBox.Value;
		this.lineCount = (int)this.sampleCountBox.Value;
		this.timeStep = (float)this.timeStepBox.Value;
		try
		{
			this.ImportFile(this.filePath);
			this.scaleBox.Enabled = true;
			this.okButton.Enabled = true;
			this.seriesNameInput.SelectAll();
			this.seriesNameInput.Focus();
		}
		catch (System.Exception)
		{
			System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123376764), Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Both modes read the same way. They skip headerLines lines, then split each of the next
	/// lineCount - headerLines lines on tab, comma or space, dropping empty tokens. Values are
	/// parsed with the invariant culture, so a point is the decimal separator whatever the system
	/// locale.
	/// </summary>
	public void ImportFile(string path)
	{
		if (this.editMode == DataImportForm.EditMode.Create)
		{
			this.series = new SeriesSettings();
			this.series.SetLabel(this.seriesNameInput.Text);
			this.series.SetBuffer4(new List<float>());
			StreamReader reader = new System.IO.StreamReader(path);
			char[] separators = new char[]
			{
				'\t',
				',',
				' '
			};
			for (int i = 0; i < this.headerLines; i++)
			{
				reader.ReadLine();
			}
			// Counts samples, not lines. Several columns on one line are therefore laid out one
			// after another on the time axis.
			int sampleIndex = 0;
			for (int j = 0; j < this.lineCount - this.headerLines; j++)
			{
				string line = reader.ReadLine();
				if (line != string.Empty && line != null)
				{
					string[] columns = line.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
					for (int k = this.startColumn - 1; k < columns.Count<string>(); k++)
					{
						// Time is sample index times step, rounded in double to six decimals and
						// then stored as float. With a step of 0.01, the sample at index 2 gets
						// 0.02.
						float time = System.Convert.ToSingle(System.Math.Round((double)((float)(sampleIndex++) * this.timeStep), 6));
						float value = System.Convert.ToSingle(columns[k], System.Globalization.CultureInfo.InvariantCulture);
						this.series.GetBuffer1().Add(time);
						// With the 9.80665 factor, a reading of 19.6133 is stored as 2. Buffer13
						// gets one zero per sample, so the second component matches in length
						// until one is imported.
						this.series.GetBuffer4().Add(value / this.unitFactor);
						this.series.GetBuffer13().Add(0f);
					}
				}
			}
			// The labels show the sample count, the last time value and the step. With no samples,
			// indexing the last time throws, which OnImportClick catches.
			this.pointsLabel.Text = ResourceStringCache.GetString(123376643) + this.series.GetBuffer4().Count<float>();
			this.pointCountLabel.Text = ResourceStringCache.GetString(123376662) + this.series.GetBuffer1()[this.series.GetBuffer1().Count<float>() - 1];
			this.stepLabel.Text = ResourceStringCache.GetString(123376699) + this.timeStep;
			this.series.GetOptions().Name = this.seriesNameBox.Text;
			// Left, right and depth counts hold the last index, so 500 samples give 499. OnOkClick
			// treats a left count above 0 as a finished import.
			this.series.SetLeftCount(this.series.GetBuffer4().Count<float>() - 1);
			this.series.SetRightCount(this.series.GetBuffer4().Count<float>() - 1);
			this.series.SetTopCount(1);
			this.series.SetBottomCount(1);
			this.series.SetDepthCount(this.series.GetBuffer4().Count<float>() - 1);
			// The step is stored as the threshold. AddComponent mode compares against it to reject
			// a component read with a different step.
			this.series.SetThreshold(this.timeStep);
			this.series.GetLowerRange().Row = 1;
			this.series.GetUpperRange().Row = 2;
			this.series.GetLowerDimension().X = 1f;
			this.series.GetUpperDimension().X = 0f;
			this.series.GetOptions().Value = this.seriesNameBox.Text;
			this.series.GetLowerRange().Column = 1;
			this.series.GetUpperRange().Column = 2;
			this.series.GetLowerDimension().Y = 1f;
			this.series.GetUpperDimension().Y = 0f;
			this.series.CornerA.Y = 0f;
			this.xComponent = this.series.GetBuffer4();
			// Peak magnitude: values -3 and 2 sort by absolute value as -3, 2, and the absolute
			// value of the first gives 3. OnScaleChanged uses this as the reference for its
			// factor.
			this.series.CornerA.X = System.Math.Abs(this.series.GetBuffer4().OrderByDescending((float d) => System.Math.Abs(d)).FirstOrDefault<float>());
			this.series.GetUpperDimension().X = this.series.CornerA.X;
			// If this changes the box, OnScaleChanged runs with a factor of about 1 (the new peak
			// over the same peak), so the samples stay as imported.
			this.scaleBox.Value = (decimal)this.series.CornerA.X;
			new CurvePlotter2(this.graph, this.series.GetBuffer1(), this.series.GetBuffer4());
			this.tabs.SelectedIndex = 1;
			return;
		}
		if (this.editMode == DataImportForm.EditMode.AddComponent)
		{
			this.series.SetLabel(this.seriesNameInput.Text);
			this.series.GetOptions().Value = this.seriesNameBox.Text;
			this.series.GetLowerRange().Column = 1;
			this.series.GetUpperRange().Column = 2;
			// The old component is kept so it can be put back if the new one's length does not
			// match.
			List<float> previousComponent = this.series.GetBuffer13();
			this.series.SetBuffer13(new List<float>());
			StreamReader componentReader = new System.IO.StreamReader(path);
			char[] componentSeparators = new char[]
			{
				'\t',
				',',
				' '
			};
			for (int l = 0; l < this.headerLines; l++)
			{
				componentReader.ReadLine();
			}
			for (int m = 0; m < this.lineCount - this.headerLines; m++)
			{
				string componentLine = componentReader.ReadLine();
				// A blank line splits to no tokens and adds nothing. Only the null returned past
				// the end of the file needs a check.
				if (componentLine != null)
				{
					string[] componentColumns = componentLine.Split(componentSeparators, System.StringSplitOptions.RemoveEmptyEntries);
					for (int n = this.startColumn - 1; n < componentColumns.Count<string>(); n++)
					{
						float componentValue = System.Convert.ToSingle(componentColumns[n], System.Globalization.CultureInfo.InvariantCulture);
						this.series.GetBuffer13().Add(componentValue / this.unitFactor);
					}
				}
			}
			this.pointsLabel.Text = ResourceStringCache.GetString(123376643) + this.series.GetBuffer13().Count<float>();
			this.pointCountLabel.Text = ResourceStringCache.GetString(123376662) + this.series.GetBuffer1()[this.series.GetBuffer1().Count<float>() - 1];
			this.stepLabel.Text = ResourceStringCache.GetString(123376699) + this.timeStep;
			// The component must have exactly one value per sample of the first buffer, sharing
			// its time axis.
			if (this.series.GetBuffer4().Count != this.series.GetBuffer13().Count)
			{
				this.series.SetBuffer13(previousComponent);
				System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123376844), Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			// Compares the series' stored threshold with the current step. timeStepBox is disabled
			// in this mode, so the step is whatever value the box already held.
			if ((double)this.series.GetThreshold() != (double)this.timeStep)
			{
				System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123376782), Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			this.yComponent = this.series.GetBuffer13();
			// The peak is taken the same way as CornerA.X in Create mode. The scale box is then
			// reset to it, so later scale changes use this peak as their reference.
			this.series.CornerA.Y = System.Math.Abs(this.series.GetBuffer13().OrderByDescending((float d) => System.Math.Abs(d)).FirstOrDefault<float>());
			this.series.GetUpperDimension().Y = this.series.CornerA.Y;
			this.scaleBox.Value = (decimal)this.series.CornerA.Y;
			new CurvePlotter2(this.graph, this.series.GetBuffer1(), this.series.GetBuffer13());
			this.tabs.SelectedIndex = 1;
		}
	}

	/// <summary>
	/// Each unit handler runs on CheckedChanged, which also fires when a button is unchecked.
	/// OnOkClick and OnCancelClick must disable Import after clearing the radios, or these handlers
	/// would re-enable it. Moving from 9.80665 to 980.665 to 9806.65, the factors grow by 100 and
	/// then by 10.
	/// </summary>
	private void OnUnitlessChecked(object sender, System.EventArgs e)
	{
		this.unitFactor = 1f;
		this.importButton.Enabled = true;
	}

	private void OnMetricChecked(object sender, System.EventArgs e)
	{
		this.unitFactor = 9.80665f;
		this.importButton.Enabled = true;
	}

	private void OnCentimetricChecked(object sender, System.EventArgs e)
	{
		this.unitFactor = 980.665f;
		this.importButton.Enabled = true;
	}

	private void OnKiloChecked(object sender, System.EventArgs e)
	{
		this.unitFactor = 9806.65f;
		this.importButton.Enabled = true;
	}

	private void OnScaleChanged(object sender, System.EventArgs e)
	{
		if (this.editMode == DataImportForm.EditMode.Create)
		{
			// The buffer is rescaled in place by new/old peak. For example a peak of 0.25 set to
			// 0.5 doubles every value. The new peak is then taken as the absolute value of the
			// sample with the largest magnitude, so it matches the value in the box.
			float xFactor = System.Convert.ToSingle(this.scaleBox.Value) / this.series.CornerA.X;
			this.series.SetBuffer4(this.series.GetBuffer4().Select((float d) => d * xFactor).ToList<float>());
			new CurvePlotter2(this.graph, this.series.GetBuffer1(), this.series.GetBuffer4());
			this.series.CornerA.X = System.Math.Abs(this.series.GetBuffer4().OrderByDescending((float d) => System.Math.Abs(d)).FirstOrDefault<float>());
		}
		// Mirrors the Create branch on the second component, using CornerA.Y as the reference
		// peak.
		if (this.editMode == DataImportForm.EditMode.AddComponent)
		{
			float yFactor = System.Convert.ToSingle(this.scaleBox.Value) / this.series.CornerA.Y;
			this.series.SetBuffer13(this.series.GetBuffer13().Select((float d) => d * yFactor).ToList<float>());
			new CurvePlotter2(this.graph, this.series.GetBuffer1(), this.series.GetBuffer13());
			this.series.CornerA.Y = System.Math.Abs(this.series.GetBuffer13().OrderByDescending((float d) => System.Math.Abs(d)).FirstOrDefault<float>());
		}
	}

	/// <summary>
	/// Acts only if the series has a left count above 0, which in Create mode means at least two
	/// imported samples. In Create mode the form closes only when SaveSeries accepts the name. In
	/// AddComponent mode the component is already in the series, so only the options value is
	/// stored.
	/// </summary>
	private void OnOkClick(object sender, System.EventArgs e)
	{
		bool saved = true;
		if (this.series != null && this.series.GetLeftCount() > 0)
		{
			if (this.editMode == DataImportForm.EditMode.Create)
			{
				this.series.GetOptions().Name = this.seriesNameBox.Text;
				saved = this.SaveSeries(this.seriesNameInput.Text);
			}
			if (this.editMode == DataImportForm.EditMode.AddComponent)
			{
				this.series.GetOptions().Value = this.seriesNameBox.Text;
			}
			if (saved)
			{
				this.radioUnitless.Checked = false;
				this.radioMetric.Checked = false;
				this.radioCentimetric.Checked = false;
				this.radioKilo.Checked = false;
				this.importButton.Enabled = false;
				this.seriesNameBox.Clear();
				this.preview.TextView.Clear();
				CurvePlotter2.Points.Clear();
				this.graph.Invalidate();
				base.Close();
			}
		}
	}

	/// <summary>
	/// Offset is derived from scale: (7.5 - 1) / 10 = 0.65. On success the series is processed by
	/// SignalMath and added to PreferencesDialog.samples. The field is then replaced with a fresh
	/// SeriesSettings, so this form no longer holds the saved object. A duplicate name returns
	/// false.
	/// </summary>
	public bool SaveSeries(string name)
	{
		bool result = true;
		this.series.SetLabel(name);
		this.series.Scale = 7.5f;
		this.series.Offset = (this.series.Scale - 1f) / 10f;
		// Names must be unique among the series in PreferencesDialog.samples. On a duplicate the
		// dialog stays open with the name selected for editing.
		if (PreferencesDialog.samples.Where((SeriesSettings s) => s.GetLabel() == this.series.GetLabel()).ToList<SeriesSettings>().Count > 0)
		{
			System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123376968) + name + ResourceStringCache.GetString(123376987), Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.seriesNameInput.SelectAll();
			this.seriesNameInput.Focus();
			result = false;
		}
		else
		{
			this.series.SetIsEnabled(true);
			this.series.Flags.Add(true);
			SignalMath.ProcessSignal(this.series);
			PreferencesDialog.samples.Add(this.series);
			this.series = new SeriesSettings();
			// The next default name counts AppState's layers, while OnFormLoad counts
			// PreferencesDialog.samples.
			this.seriesNameInput.Text = ResourceStringCache.GetString(123372535) + (DataImportForm.AppState.Layers.Count<SeriesSettings>() + 1);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// In AddComponent mode the series goes back to one component. The options value is reset to
	/// its name, the Y ranges and peak are cleared, and buffers 13 to 21 are refilled with left
	/// count + 1 zeros each. A left count of 499 gives 500 zeros, matching a 500-sample first
	/// buffer.
	/// </summary>
	private void OnCancelClick(object sender, System.EventArgs e)
	{
		this.filePath = null;
		if (this.editMode == DataImportForm.EditMode.AddComponent)
		{
			this.series.GetOptions().Value = this.series.GetOptions().Name;
			this.series.GetLowerRange().Column = 1;
			this.series.GetUpperRange().Column = 2;
			this.series.GetLowerDimension().Y = 1f;
			this.series.GetUpperDimension().Y = 0f;
			this.series.CornerA.Y = 0f;
			this.series.SetBuffer13(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer14(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer15(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer16(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer17(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer18(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer19(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer20(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
			this.series.SetBuffer21(System.Linq.Enumerable.ToList<float>(System.Linq.Enumerable.Repeat<float>(0f, this.series.GetLeftCount() + 1)));
		}
		this.radioUnitless.Checked = false;
		this.radioMetric.Checked = false;
		this.radioCentimetric.Checked = false;
		this.radioKilo.Checked = false;
		this.importButton.Enabled = false;
		this.seriesNameBox.Clear();
		this.preview.TextView.Clear();
		this.graph.Invalidate();
		base.Close();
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
	/// Builds the layout and wires the event handlers. okButton starts disabled here, but
	/// OnFormLoad enables it. cancelButton is also the form's CancelButton, so Escape clicks it and
	/// runs OnCancelClick. The header box defaults to 4 lines and the start column to 1.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataImportForm));
		this.tabs = new System.Windows.Forms.TabControl();
		this.previewPage = new System.Windows.Forms.TabPage();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.chartPage = new System.Windows.Forms.TabPage();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.seriesNameBox = new System.Windows.Forms.TextBox();
		this.graph = new ZedGraph.ZedGraphControl();
		this.settingsGroup = new System.Windows.Forms.GroupBox();
		this.scaleBox = new System.Windows.Forms.NumericUpDown();
		this.scaleLabel = new System.Windows.Forms.Label();
		this.timeStepBox = new System.Windows.Forms.NumericUpDown();
		this.timeStepLabel = new System.Windows.Forms.Label();
		this.radioKilo = new System.Windows.Forms.RadioButton();
		this.radioUnitless = new System.Windows.Forms.RadioButton();
		this.radioMetric = new System.Windows.Forms.RadioButton();
		this.radioCentimetric = new System.Windows.Forms.RadioButton();
		this.pointCountLabel = new System.Windows.Forms.Label();
		this.pointsLabel = new System.Windows.Forms.Label();
		this.seriesNameInput = new System.Windows.Forms.TextBox();
		this.importButton = new System.Windows.Forms.Button();
		this.sampleCountBox = new System.Windows.Forms.NumericUpDown();
		this.columnLabel = new System.Windows.Forms.Label();
		this.columnIndexBox = new System.Windows.Forms.NumericUpDown();
		this.columnIndexLabel = new System.Windows.Forms.Label();
		this.importGroup = new System.Windows.Forms.GroupBox();
		this.columnStartLabel = new System.Windows.Forms.Label();
		this.columnBox = new System.Windows.Forms.NumericUpDown();
		this.cancelButton = new System.Windows.Forms.Button();
		this.okButton = new System.Windows.Forms.Button();
		this.nameLabel = new System.Windows.Forms.Label();
		this.infoGroup = new System.Windows.Forms.GroupBox();
		this.stepLabel = new System.Windows.Forms.Label();
		this.unitsGroup = new System.Windows.Forms.GroupBox();
		this.tabs.SuspendLayout();
		this.previewPage.SuspendLayout();
		this.chartPage.SuspendLayout();
		this.settingsGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.scaleBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.timeStepBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.sampleCountBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.columnIndexBox).BeginInit();
		this.importGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.columnBox).BeginInit();
		this.infoGroup.SuspendLayout();
		this.unitsGroup.SuspendLayout();
		base.SuspendLayout();
		this.tabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.tabs.Controls.Add(this.previewPage);
		this.tabs.Controls.Add(this.chartPage);
		this.tabs.Location = new System.Drawing.Point(10, 123);
		this.tabs.Name = ResourceStringCache.GetString(123387063);
		this.tabs.SelectedIndex = 0;
		this.tabs.Size = new System.Drawing.Size(599, 415);
		this.tabs.TabIndex = 0;
		this.previewPage.Controls.Add(this.contentPanel);
		this.previewPage.Location = new System.Drawing.Point(4, 22);
		this.previewPage.Name = ResourceStringCache.GetString(123387672);
		this.previewPage.Padding = new System.Windows.Forms.Padding(3);
		this.previewPage.Size = new System.Drawing.Size(591, 389);
		this.previewPage.TabIndex = 0;
		this.previewPage.Text = ResourceStringCache.GetString(123376995);
		this.previewPage.UseVisualStyleBackColor = true;
		this.contentPanel.BackColor = System.Drawing.SystemColors.Window;
		this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Location = new System.Drawing.Point(3, 3);
		this.contentPanel.Name = ResourceStringCache.GetString(123377016);
		this.contentPanel.Size = new System.Drawing.Size(585, 383);
		this.contentPanel.TabIndex = 1;
		this.chartPage.Controls.Add(this.descriptionLabel);
		this.chartPage.Controls.Add(this.seriesNameBox);
		this.chartPage.Controls.Add(this.graph);
		this.chartPage.Location = new System.Drawing.Point(4, 22);
		this.chartPage.Name = ResourceStringCache.GetString(123387820);
		this.chartPage.Padding = new System.Windows.Forms.Padding(3);
		this.chartPage.Size = new System.Drawing.Size(591, 389);
		this.chartPage.TabIndex = 1;
		this.chartPage.Text = ResourceStringCache.GetString(123377012);
		this.chartPage.UseVisualStyleBackColor = true;
		this.descriptionLabel.AutoSize = true;
		this.descriptionLabel.Location = new System.Drawing.Point(6, 361);
		this.descriptionLabel.Name = ResourceStringCache.GetString(123384000);
		this.descriptionLabel.Size = new System.Drawing.Size(63, 13);
		this.descriptionLabel.TabIndex = 45;
		this.descriptionLabel.Text = ResourceStringCache.GetString(123376920);
		this.seriesNameBox.Location = new System.Drawing.Point(75, 358);
		this.seriesNameBox.Name = ResourceStringCache.GetString(123376941);
		this.seriesNameBox.Size = new System.Drawing.Size(511, 20);
		this.seriesNameBox.TabIndex = 0;
		this.graph.Location = new System.Drawing.Point(3, 3);
		this.graph.Name = ResourceStringCache.GetString(123376946);
		this.graph.PointDateFormat = ResourceStringCache.GetString(123381830);
		this.graph.PointValueFormat = ResourceStringCache.GetString(123381830);
		this.graph.ScrollGrace = 0.0;
		this.graph.ScrollMaxX = 0.0;
		this.graph.ScrollMaxY = 0.0;
		this.graph.ScrollMaxY2 = 0.0;
		this.graph.ScrollMinX = 0.0;
		this.graph.ScrollMinY = 0.0;
		this.graph.ScrollMinY2 = 0.0;
		this.graph.Size = new System.Drawing.Size(583, 349);
		this.graph.TabIndex = 44;
		this.settingsGroup.Controls.Add(this.scaleBox);
		this.settingsGroup.Controls.Add(this.scaleLabel);
		this.settingsGroup.Controls.Add(this.timeStepBox);
		this.settingsGroup.Controls.Add(this.timeStepLabel);
		this.settingsGroup.Location = new System.Drawing.Point(183, 12);
		this.settingsGroup.Name = ResourceStringCache.GetString(123371936);
		this.settingsGroup.Size = new System.Drawing.Size(275, 47);
		this.settingsGroup.TabIndex = 2;
		this.settingsGroup.TabStop = false;
		this.settingsGroup.Text = ResourceStringCache.GetString(123377102);
		this.scaleBox.DecimalPlaces = 4;
		this.scaleBox.Increment = new decimal(new int[]
		{
			1,
			0,
			0,
			196608
		});
		this.scaleBox.Location = new System.Drawing.Point(201, 20);
		this.scaleBox.Maximum = new decimal(new int[]
		{
			1000,
			0,
			0,
			0
		});
		this.scaleBox.Name = ResourceStringCache.GetString(123374022);
		this.scaleBox.Size = new System.Drawing.Size(60, 20);
		this.scaleBox.TabIndex = 1;
		this.scaleBox.ValueChanged += new System.EventHandler(this.OnScaleChanged);
		this.scaleLabel.AutoSize = true;
		this.scaleLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.scaleLabel.ForeColor = System.Drawing.SystemColors.WindowText;
		this.scaleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.scaleLabel.Location = new System.Drawing.Point(140, 24);
		this.scaleLabel.Name = ResourceStringCache.GetString(123377112);
		this.scaleLabel.Size = new System.Drawing.Size(55, 13);
		this.scaleLabel.TabIndex = 57;
		this.scaleLabel.Text = ResourceStringCache.GetString(123377130);
		this.scaleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.timeStepBox.DecimalPlaces = 4;
		this.timeStepBox.Increment = new decimal(new int[]
		{
			5,
			0,
			0,
			196608
		});
		this.timeStepBox.Location = new System.Drawing.Point(69, 20);
		this.timeStepBox.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			262144
		});
		this.timeStepBox.Name = ResourceStringCache.GetString(123377147);
		this.timeStepBox.Size = new System.Drawing.Size(60, 20);
		this.timeStepBox.TabIndex = 0;
		this.timeStepBox.Value = new decimal(new int[]
		{
			1,
			0,
			0,
			131072
		});
		this.timeStepLabel.AutoSize = true;
		this.timeStepLabel.Location = new System.Drawing.Point(11, 24);
		this.timeStepLabel.Name = ResourceStringCache.GetString(123377035);
		this.timeStepLabel.Size = new System.Drawing.Size(52, 13);
		this.timeStepLabel.TabIndex = 4;
		this.timeStepLabel.Text = ResourceStringCache.GetString(123377054);
		this.radioKilo.AutoSize = true;
		this.radioKilo.Location = new System.Drawing.Point(200, 19);
		this.radioKilo.Name = ResourceStringCache.GetString(123377071);
		this.radioKilo.Size = new System.Drawing.Size(69, 17);
		this.radioKilo.TabIndex = 3;
		this.radioKilo.Text = ResourceStringCache.GetString(123377086);
		this.radioKilo.UseVisualStyleBackColor = true;
		this.radioKilo.CheckedChanged += new System.EventHandler(this.OnKiloChecked);
		this.radioUnitless.AutoSize = true;
		this.radioUnitless.Location = new System.Drawing.Point(14, 19);
		this.radioUnitless.Name = ResourceStringCache.GetString(123376206);
		this.radioUnitless.Size = new System.Drawing.Size(43, 17);
		this.radioUnitless.TabIndex = 0;
		this.radioUnitless.Text = ResourceStringCache.GetString(123376216);
		this.radioUnitless.UseVisualStyleBackColor = true;
		this.radioUnitless.CheckedChanged += new System.EventHandler(this.OnUnitlessChecked);
		this.radioMetric.AutoSize = true;
		this.radioMetric.Location = new System.Drawing.Point(62, 19);
		this.radioMetric.Name = ResourceStringCache.GetString(123376212);
		this.radioMetric.Size = new System.Drawing.Size(61, 17);
		this.radioMetric.TabIndex = 1;
		this.radioMetric.Text = ResourceStringCache.GetString(123376228);
		this.radioMetric.UseVisualStyleBackColor = true;
		this.radioMetric.CheckedChanged += new System.EventHandler(this.OnMetricChecked);
		this.radioCentimetric.AutoSize = true;
		this.radioCentimetric.Location = new System.Drawing.Point(128, 19);
		this.radioCentimetric.Name = ResourceStringCache.GetString(123376245);
		this.radioCentimetric.Size = new System.Drawing.Size(67, 17);
		this.radioCentimetric.TabIndex = 2;
		this.radioCentimetric.Text = ResourceStringCache.GetString(123376132);
		this.radioCentimetric.UseVisualStyleBackColor = true;
		this.radioCentimetric.CheckedChanged += new System.EventHandler(this.OnCentimetricChecked);
		this.pointCountLabel.AutoSize = true;
		this.pointCountLabel.Location = new System.Drawing.Point(11, 50);
		this.pointCountLabel.Name = ResourceStringCache.GetString(123376148);
		this.pointCountLabel.Size = new System.Drawing.Size(68, 13);
		this.pointCountLabel.TabIndex = 10;
		this.pointCountLabel.Text = ResourceStringCache.GetString(123376187);
		this.pointsLabel.AutoSize = true;
		this.pointsLabel.Location = new System.Drawing.Point(11, 24);
		this.pointsLabel.Name = ResourceStringCache.GetString(123376335);
		this.pointsLabel.Size = new System.Drawing.Size(78, 13);
		this.pointsLabel.TabIndex = 13;
		this.pointsLabel.Text = ResourceStringCache.GetString(123376348);
		this.seriesNameInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.seriesNameInput.Location = new System.Drawing.Point(88, 562);
		this.seriesNameInput.Name = ResourceStringCache.GetString(123376358);
		this.seriesNameInput.Size = new System.Drawing.Size(205, 20);
		this.seriesNameInput.TabIndex = 0;
		this.seriesNameInput.Text = ResourceStringCache.GetString(123376368);
		this.seriesNameInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSeriesNameKeyPress);
		this.importButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.importButton.Location = new System.Drawing.Point(299, 560);
		this.importButton.Name = ResourceStringCache.GetString(123376261);
		this.importButton.Size = new System.Drawing.Size(80, 23);
		this.importButton.TabIndex = 58;
		this.importButton.Text = ResourceStringCache.GetString(123376298);
		this.importButton.UseVisualStyleBackColor = true;
		this.importButton.Click += new System.EventHandler(this.OnImportClick);
		this.sampleCountBox.Location = new System.Drawing.Point(84, 46);
		this.sampleCountBox.Maximum = new decimal(new int[]
		{
			100000,
			0,
			0,
			0
		});
		this.sampleCountBox.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.sampleCountBox.Name = ResourceStringCache.GetString(123376293);
		this.sampleCountBox.Size = new System.Drawing.Size(60, 20);
		this.sampleCountBox.TabIndex = 1;
		this.sampleCountBox.Value = new decimal(new int[]
		{
			1000,
			0,
			0,
			0
		});
		this.columnLabel.AutoSize = true;
		this.columnLabel.Location = new System.Drawing.Point(11, 50);
		this.columnLabel.Name = ResourceStringCache.GetString(123376458);
		this.columnLabel.Size = new System.Drawing.Size(49, 13);
		this.columnLabel.TabIndex = 8;
		this.columnLabel.Text = ResourceStringCache.GetString(123376466);
		this.columnIndexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.columnIndexBox.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.columnIndexBox.Location = new System.Drawing.Point(84, 20);
		this.columnIndexBox.Maximum = new decimal(new int[]
		{
			99,
			0,
			0,
			0
		});
		this.columnIndexBox.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.columnIndexBox.Name = ResourceStringCache.GetString(123376481);
		this.columnIndexBox.Size = new System.Drawing.Size(60, 20);
		this.columnIndexBox.TabIndex = 0;
		this.columnIndexBox.Value = new decimal(new int[]
		{
			4,
			0,
			0,
			0
		});
		this.columnIndexLabel.AutoSize = true;
		this.columnIndexLabel.Location = new System.Drawing.Point(11, 24);
		this.columnIndexLabel.Name = ResourceStringCache.GetString(123376500);
		this.columnIndexLabel.Size = new System.Drawing.Size(69, 13);
		this.columnIndexLabel.TabIndex = 0;
		this.columnIndexLabel.Text = ResourceStringCache.GetString(123376414);
		this.importGroup.Controls.Add(this.columnStartLabel);
		this.importGroup.Controls.Add(this.columnBox);
		this.importGroup.Controls.Add(this.columnIndexBox);
		this.importGroup.Controls.Add(this.columnIndexLabel);
		this.importGroup.Controls.Add(this.columnLabel);
		this.importGroup.Controls.Add(this.sampleCountBox);
		this.importGroup.Location = new System.Drawing.Point(17, 12);
		this.importGroup.Name = ResourceStringCache.GetString(123376418);
		this.importGroup.Size = new System.Drawing.Size(155, 100);
		this.importGroup.TabIndex = 16;
		this.importGroup.TabStop = false;
		this.importGroup.Text = ResourceStringCache.GetString(123376432);
		this.columnStartLabel.AutoSize = true;
		this.columnStartLabel.Location = new System.Drawing.Point(11, 74);
		this.columnStartLabel.Name = ResourceStringCache.GetString(123384019);
		this.columnStartLabel.Size = new System.Drawing.Size(66, 13);
		this.columnStartLabel.TabIndex = 10;
		this.columnStartLabel.Text = ResourceStringCache.GetString(123376578);
		this.columnBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.columnBox.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.columnBox.Location = new System.Drawing.Point(84, 72);
		this.columnBox.Maximum = new decimal(new int[]
		{
			99,
			0,
			0,
			0
		});
		this.columnBox.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.columnBox.Name = ResourceStringCache.GetString(123376598);
		this.columnBox.Size = new System.Drawing.Size(60, 20);
		this.columnBox.TabIndex = 9;
		this.columnBox.Value = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(434, 560);
		this.cancelButton.Name = ResourceStringCache.GetString(123383839);
		this.cancelButton.Size = new System.Drawing.Size(80, 23);
		this.cancelButton.TabIndex = 124;
		this.cancelButton.Text = ResourceStringCache.GetString(123383852);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
		this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.okButton.Enabled = false;
		this.okButton.Location = new System.Drawing.Point(520, 560);
		this.okButton.Name = ResourceStringCache.GetString(123383933);
		this.okButton.Size = new System.Drawing.Size(80, 23);
		this.okButton.TabIndex = 1;
		this.okButton.Text = ResourceStringCache.GetString(123383811);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.OnOkClick);
		this.nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.nameLabel.AutoSize = true;
		this.nameLabel.Location = new System.Drawing.Point(19, 565);
		this.nameLabel.Name = ResourceStringCache.GetString(123387558);
		this.nameLabel.Size = new System.Drawing.Size(54, 13);
		this.nameLabel.TabIndex = 128;
		this.nameLabel.Text = ResourceStringCache.GetString(123376637);
		this.infoGroup.Controls.Add(this.stepLabel);
		this.infoGroup.Controls.Add(this.pointsLabel);
		this.infoGroup.Controls.Add(this.pointCountLabel);
		this.infoGroup.Location = new System.Drawing.Point(469, 12);
		this.infoGroup.Name = ResourceStringCache.GetString(123373184);
		this.infoGroup.Size = new System.Drawing.Size(131, 100);
		this.infoGroup.TabIndex = 18;
		this.infoGroup.TabStop = false;
		this.infoGroup.Text = ResourceStringCache.GetString(123371634);
		this.stepLabel.AutoSize = true;
		this.stepLabel.Location = new System.Drawing.Point(11, 76);
		this.stepLabel.Name = ResourceStringCache.GetString(123376526);
		this.stepLabel.Size = new System.Drawing.Size(90, 13);
		this.stepLabel.TabIndex = 14;
		this.stepLabel.Text = ResourceStringCache.GetString(123376536);
		this.unitsGroup.Controls.Add(this.radioKilo);
		this.unitsGroup.Controls.Add(this.radioUnitless);
		this.unitsGroup.Controls.Add(this.radioCentimetric);
		this.unitsGroup.Controls.Add(this.radioMetric);
		this.unitsGroup.Location = new System.Drawing.Point(183, 65);
		this.unitsGroup.Name = ResourceStringCache.GetString(123373095);
		this.unitsGroup.Size = new System.Drawing.Size(275, 47);
		this.unitsGroup.TabIndex = 46;
		this.unitsGroup.TabStop = false;
		this.unitsGroup.Text = ResourceStringCache.GetString(123376544);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(614, 591);
		base.Controls.Add(this.unitsGroup);
		base.Controls.Add(this.infoGroup);
		base.Controls.Add(this.nameLabel);
		base.Controls.Add(this.importButton);
		base.Controls.Add(this.seriesNameInput);
		base.Controls.Add(this.importGroup);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.settingsGroup);
		base.Controls.Add(this.tabs);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Icon = ((System.Drawing.Icon)resources.GetObject(ResourceStringCache.GetString(123375692)));
		this.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123375699);
		this.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = ResourceStringCache.GetString(123375738);
		base.Load += new System.EventHandler(this.OnFormLoad);
		this.tabs.ResumeLayout(false);
		this.previewPage.ResumeLayout(false);
		this.chartPage.ResumeLayout(false);
		this.chartPage.PerformLayout();
		this.settingsGroup.ResumeLayout(false);
		this.settingsGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.scaleBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.timeStepBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.sampleCountBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.columnIndexBox).EndInit();
		this.importGroup.ResumeLayout(false);
		this.importGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.columnBox).EndInit();
		this.infoGroup.ResumeLayout(false);
		this.infoGroup.PerformLayout();
		this.unitsGroup.ResumeLayout(false);
		this.unitsGroup.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
