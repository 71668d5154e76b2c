/*
 * Plays back one chosen layer's recorded motion on the main form's model, one step at a time, on a
 * BackgroundWorker. Checking a layer in the list sets the layer index and the step range. Start
 * snapshots every row's node positions (PrepareAnimation), then the worker walks from startStep to
 * endStep. In mode 0 it shifts nodes by the layer's scaled values; in the other modes it places
 * nodes from the snapshot and rebuilds the highlight colours. It reports progress so the UI thread
 * can refresh the value and running-maximum boxes. When a run finishes or is cancelled,
 * RestorePositions copies the snapshot back.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

public sealed partial class AnalysisForm : Form
{
	/// <summary>
	/// Owner whose Layers, ModelData, Canvas and tabs are read and changed throughout this form.
	/// </summary>
	private MainForm mainForm;

	private BackgroundWorker worker;

	private SampleSummary summary;

	private float totalTime;

	/// <summary>
	/// Selected index of the mode combo box: 0 runs ShowDeformedFrame, any other value runs
	/// ShowAggregateFrame.
	/// </summary>
	private int mode;

	/// <summary>
	/// Node positions per row, indexed [row][node] in EdgesByLayer order; null until the first
	/// Start.
	/// </summary>
	private PointF[][] originalPoints;

	private PointF[][] referencePoints;

	/// <summary>
	/// Position of the checked item within its list group, used as the index into mainForm.Layers.
	/// </summary>
	private int layerIndex;

	/// <summary>
	/// The worker thread writes currentTime, currentX and currentY each step;
	/// OnWorkerProgressChanged reads them.
	/// </summary>
	private float currentTime;

	private float currentX;

	private float currentY;

	private float maxValue;

	private float minValue;

	private float percentage;

	/// <summary>
	/// Number of steps, used as the divisor for progress percentages and for the time values.
	/// </summary>
	private int stepCount;

	private int startStep;

	private int endStep;

	private int scale;

	/// <summary>
	/// Trackbar value from 1 to 100; the worker sleeps (Maximum - speed) ms per step, so 50 gives
	/// 50 ms and 100 gives none.
	/// </summary>
	private int speed;

	private SeriesStyle seriesStyle = new SeriesStyle();

	/// <summary>
	/// Running maximum of |currentX|; Load sets it to float.MinValue so the first report replaces
	/// it, and a reset sets it to 0.
	/// </summary>
	public float MaxAbsX;

	public float MaxAbsY;

	private IContainer components;

	private TabControl layersTabControl;

	private TabPage layersTabPage;

	private ListView layersListView;

	private ColumnHeader layerColumnHeader;

	private TabControl resultsTabControl;

	private TabPage resultsTabPage;

	private Button startButton;

	private GroupBox displayGroupBox;

	private GroupBox resultsGroupBox;

	private Label maxYUnitLabel;

	private Label maxXUnitLabel;

	private Label valueUnitLabel;

	private Label maxYLabel;

	internal TextBox valueBox;

	internal TextBox maxYBox;

	private Label valueLabel;

	private Label maxXLabel;

	internal TextBox maxXBox;

	private CheckBox yCheckBox;

	private CheckBox xCheckBox;

	private TrackBar scaleTrackBar;

	private GroupBox scaleGroupBox;

	private TrackBar speedTrackBar;

	private GroupBox speedGroupBox;

	internal LabeledProgressBar progressBar;

	private Label scaleValueLabel;

	private Label speedValueLabel;

	private Button closeButton;

	private ComboBox modeComboBox;

	private Label modeLabel;

	private Panel percentPanel;

	private TextBox percentBox;

	private Label percentLabel;

	private CheckBox percentCheckBox;

	/// <summary>
	/// Both worker flags must be true, or ReportProgress and CancelAsync throw
	/// InvalidOperationException.
	/// </summary>
	public AnalysisForm(MainForm owner)
	{
		this.InitializeComponent();
		this.mainForm = owner;
		this.worker = new BackgroundWorker();
		this.worker.DoWork += new DoWorkEventHandler(this.OnWorkerDoWork);
		this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
		this.worker.ProgressChanged += new ProgressChangedEventHandler(this.OnWorkerProgressChanged);
		this.worker.WorkerReportsProgress = true;
		this.worker.WorkerSupportsCancellation = true;
	}

	private void AnalysisForm_Load(object sender, EventArgs e)
	{
		checked
		{
			base.Location = this.mainForm.MenuAnchor;
			this.layersListView.Items.Clear();
			this.layersListView.Groups.Clear();
			// All items go into this one group, so an item's index within the group equals its
			// layer's index in mainForm.Layers.
			ListViewGroup group = new ListViewGroup();
			this.layersListView.Groups.Add(group);
			ListViewItem item = new ListViewItem();
			int num = 0;
			while (num < this.mainForm.Layers.Count)
			{
				item.Text = this.mainForm.Layers[num].GetLabel();
				this.layersListView.Items.Add(new ListViewItem(new string[]
				{
					this.mainForm.Layers[num].GetLabel()
				}, group));
				num++;
			}
			if (this.layersListView.Items.Count > 0)
			{
				// Checking the first item raises the check events, which set layerIndex and the
				// step range before any run.
				this.layersListView.Items[0].Checked = true;
				this.startButton.Enabled = true;
				this.progressBar.Enabled = true;
			}
			else
			{
				this.startButton.Enabled = false;
				this.progressBar.Enabled = false;
			}
			this.modeComboBox.Items.Add(ResourceStringCache.GetString(123349320));
			this.modeComboBox.Items.Add(ResourceStringCache.GetString(123392342));
			this.modeComboBox.Items.Add(ResourceStringCache.GetString(123392377));
			// Setting the index raises SelectedIndexChanged, so OnModeChanged applies the mode 0
			// display settings.
			this.modeComboBox.SelectedIndex = 0;
			// Passing nulls just syncs the labels with the trackbar defaults.
			this.OnScaleScroll(null, null);
			this.OnSpeedScroll(null, null);
			this.MaxAbsX = float.MinValue;
			this.MaxAbsY = float.MinValue;
		}
	}

	/// <summary>
	/// Runs before the clicked item's new state is applied: every item is unchecked so that an
	/// earlier layer does not stay checked beside it, and the progress bar rewinds.
	/// </summary>
	private void OnLayerItemCheck(object sender, ItemCheckEventArgs e)
	{
		foreach (ListViewItem item in this.layersListView.Items)
		{
			bool flag = item != null;
			if (flag)
			{
				item.Checked = false;
			}
		}
		this.progressBar.Value = 0;
	}

	/// <summary>
	/// Reacts only to items becoming checked.
	/// </summary>
	private void OnLayerItemChecked(object sender, ItemCheckedEventArgs e)
	{
		bool flag = e.Item != null && e.Item.Checked;
		checked
		{
			if (flag)
			{
				string groupName = e.Item.Group.Name;
				this.layerIndex = this.layersListView.Groups[groupName].Items.IndexOf(e.Item);
				// Sorting in descending order and taking the first element gives the largest
				// value, or 0 when the buffer is empty.
				this.maxValue = this.mainForm.Layers[this.layerIndex].GetBuffer4().OrderByDescending((float value) => value).FirstOrDefault<float>();
				this.minValue = this.mainForm.Layers[this.layerIndex].GetBuffer4().OrderByDescending((float value) => value).FirstOrDefault<float>();
				this.startStep = this.mainForm.Layers[this.layerIndex].GetRowIndex();
				this.endStep = this.mainForm.Layers[this.layerIndex].GetColumnIndex();
				// For example, a row index of 10 and a column index of 60 give 50 steps; equal
				// indices fall back to the layer's left count.
				this.stepCount = this.endStep - this.startStep;
				bool flag2 = this.stepCount == 0;
				if (flag2)
				{
					this.stepCount = this.mainForm.Layers[this.layerIndex].GetLeftCount();
				}
			}
		}
	}

	private void OnScaleScroll(object sender, EventArgs e)
	{
		this.scale = this.scaleTrackBar.Value;
		this.scaleValueLabel.Text = this.scale.ToString() + ResourceStringCache.GetString(123381218);
	}

	private void OnSpeedScroll(object sender, EventArgs e)
	{
		this.speed = this.speedTrackBar.Value;
		this.speedValueLabel.Text = this.speed.ToString() + ResourceStringCache.GetString(123381218);
	}

	/// <summary>
	/// Each row's iteration writes only that row's cells. It is called from DoWork on cancellation
	/// and from OnWorkerCompleted.
	/// </summary>
	private void RestorePositions()
	{
		checked
		{
			Parallel.For(0, this.mainForm.ModelData.Height, new Action<int>(this.RestoreLayerPositions));
		}
		this.mainForm.StepIndices = MeshBuilder.BuildIndexAndCoords();
		this.mainForm.YValues = MeshBuilder.BuildMarkedPointCoords();
		this.mainForm.Canvas.Invalidate();
	}

	private void OnProgressBarMouseClick(object sender, MouseEventArgs e)
	{
		bool flag = e.Button == MouseButtons.Left;
		if (flag)
		{
			// Integer division maps the click to a percentage: with a width of 149, X = 74 gives
			// 49.
			this.progressBar.Value = e.X * 100 / this.progressBar.Width;
		}
		else
		{
			bool flag2 = e.Button == MouseButtons.Right;
			if (flag2)
			{
				this.progressBar.Value = 0;
				this.maxXBox.Text = ResourceStringCache.GetString(123380117);
				this.MaxAbsX = 0f;
				this.maxYBox.Text = ResourceStringCache.GetString(123380117);
				this.MaxAbsY = 0f;
			}
		}
		// For example, 50 steps with a threshold of 0.02 give 1.0, so a bar at 49% shows 0.49.
		float num = (float)this.stepCount * this.mainForm.Layers[this.layerIndex].GetThreshold();
		this.valueBox.Text = ((double)this.progressBar.Value / 100.0 * (double)num).ToString(ResourceStringCache.GetString(123380117));
	}

	/// <summary>
	/// Clears the readouts and highlights when layers exist. Mode 0 enables the scale and both
	/// directions; modes 1 and 2 lock the display to X only or Y only.
	/// </summary>
	private void OnModeChanged(object sender, EventArgs e)
	{
		this.mode = this.modeComboBox.SelectedIndex;
		bool flag = this.mainForm.Layers.Count > 0;
		if (flag)
		{
			this.progressBar.Value = 0;
			this.maxXBox.Text = ResourceStringCache.GetString(123380117);
			this.MaxAbsX = 0f;
			this.maxYBox.Text = ResourceStringCache.GetString(123380117);
			this.MaxAbsY = 0f;
			float num = (float)this.stepCount * this.mainForm.Layers[this.layerIndex].GetThreshold();
			this.valueBox.Text = ((double)this.progressBar.Value / 100.0 * (double)num).ToString(ResourceStringCache.GetString(123380117));
			NodeHighlighter.HighlightedNodes = new List<int>();
			this.mainForm.Canvas.Invalidate();
		}
		checked
		{
			bool flag2 = this.mode == 0;
			if (flag2)
			{
				OverlayRenderer.EnableRender();
				ForceDiagramOverlay.ShowLoads();
				OverlayRenderer2.Enable();
				NodeHighlighter.DisableHighlight();
				this.scaleTrackBar.Value = 5;
				this.scaleTrackBar.Enabled = true;
				this.xCheckBox.Enabled = true;
				this.yCheckBox.Enabled = true;
				this.xCheckBox.Checked = true;
				this.yCheckBox.Checked = true;
			}
			else
			{
				bool flag3 = this.mode == 1;
				if (flag3)
				{
					this.xCheckBox.Enabled = false;
					this.yCheckBox.Enabled = false;
					this.xCheckBox.Checked = true;
					this.yCheckBox.Checked = false;
				}
				bool flag4 = this.mode == 2;
				if (flag4)
				{
					this.xCheckBox.Enabled = false;
					this.yCheckBox.Enabled = false;
					this.xCheckBox.Checked = false;
					this.yCheckBox.Checked = true;
				}
				OverlayRenderer.DisableRender();
				NodeHighlighter.ResumeHighlight();
				OverlayRenderer2.Enable();
				ForceDiagramOverlay.ShowLoads();
				ForceDiagramOverlay.alpha = 50;
				this.scaleTrackBar.Enabled = false;
			}
			this.mainForm.Canvas.Invalidate();
		}
	}

	/// <summary>
	/// Must run before RunWorkerAsync, because RestorePositions and ShowAggregateFrame read
	/// originalPoints.
	/// </summary>
	private void PrepareAnimation()
	{
		PointsContext context = new PointsContext();
		context.form = this;
		this.originalPoints = new PointF[this.mainForm.ModelData.Height][];
		checked
		{
			context.initialPoint = new PointF(float.MinValue, float.MinValue);
			Parallel.For(0, this.mainForm.ModelData.Height, new Action<int>(context.FillOriginalPoints));
			this.referencePoints = new PointF[this.mainForm.ModelData.Height][];
			Parallel.For(0, this.mainForm.ModelData.Height, new Action<int>(context.FillReferencePoints));
			this.totalTime = (float)this.stepCount * this.mainForm.Layers[this.layerIndex].GetThreshold();
			int num = this.modeComboBox.SelectedIndex;
			// Mode 1 uses PeakXAcc and mode 2 uses PeakYAcc. Both copy the summary values into
			// Errors and its Maximum and Minimum into MaxY and MaxX. Mode 0 leaves summary and
			// seriesStyle unchanged.
			if (num != 1)
			{
				if (num == 2)
				{
					this.summary = SampleSummary.ComputeAverageRange(ToolKind.PeakYAcc, this.layerIndex);
					this.seriesStyle.Errors = new List<float>();
					foreach (float value in this.summary.Values)
					{
						this.seriesStyle.Errors.Add(value);
					}
					this.seriesStyle.MaxY = this.summary.Maximum;
					this.seriesStyle.MaxX = this.summary.Minimum;
				}
			}
			else
			{
				this.summary = SampleSummary.ComputeAverageRange(ToolKind.PeakXAcc, this.layerIndex);
				this.seriesStyle.Errors = new List<float>();
				foreach (float value in this.summary.Values)
				{
					this.seriesStyle.Errors.Add(value);
				}
				this.seriesStyle.MaxY = this.summary.Maximum;
				this.seriesStyle.MaxX = this.summary.Minimum;
			}
		}
	}

	private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		this.progressBar.Value = e.ProgressPercentage;
		// Shows the time relative to the layer's row index. For example, currentTime 0.3 plus 10 ×
		// 0.02 shows 0.5.
		this.valueBox.Text = (checked(this.currentTime + (float)this.mainForm.Layers[this.layerIndex].GetRowIndex() * this.mainForm.Layers[this.layerIndex].GetThreshold())).ToString(ResourceStringCache.GetString(123380117));
		this.MaxAbsX = Math.Max(this.MaxAbsX, Math.Abs(this.currentX));
		this.maxXBox.Text = this.MaxAbsX.ToString(ResourceStringCache.GetString(123380117));
		this.MaxAbsY = Math.Max(this.MaxAbsY, Math.Abs(this.currentY));
		this.maxYBox.Text = this.MaxAbsY.ToString(ResourceStringCache.GetString(123380117));
	}

	/// <summary>
	/// Runs after both a normal finish and a cancellation, so the nodes always end up back at their
	/// snapshot positions.
	/// </summary>
	private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		this.startButton.Text = ResourceStringCache.GetString(123349328);
		base.ControlBox = true;
		this.modeComboBox.Enabled = true;
		this.layersListView.Enabled = true;
		this.RestorePositions();
	}

	private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
	{
		// IsBusy is already true inside DoWork, so the loop body runs.
		bool flag = !this.worker.IsBusy;
		checked
		{
			if (!flag)
			{
				int num = 0;
				for (int i = this.startStep; i < this.endStep; i++)
				{
					bool flag2 = this.mode == 0;
					if (flag2)
					{
						this.ShowDeformedFrame(i);
					}
					else
					{
						this.ShowAggregateFrame(i);
					}
					this.currentTime = this.mainForm.Layers[this.layerIndex].GetBuffer1()[i];
					this.currentX = this.mainForm.Layers[this.layerIndex].GetBuffer4()[i];
					this.currentY = this.mainForm.Layers[this.layerIndex].GetBuffer13()[i];
					Thread.Sleep(Convert.ToInt32(this.speedTrackBar.Maximum) - this.speed);
					bool cancellationPending = this.worker.CancellationPending;
					if (cancellationPending)
					{
						e.Cancel = true;
						this.RestorePositions();
						break;
					}
					// The percentage is taken before num increments, so the first report is 0 and
					// the last, for 50 steps, is 49/50 × 100 = 98.
					this.worker.ReportProgress(Convert.ToInt32((double)num / (double)this.stepCount * 100.0));
					num++;
				}
			}
		}
	}

	/// <summary>
	/// A new context per frame carries the frame index to ApplyFrame, which runs once per row in
	/// parallel. The mesh data is then rebuilt and the canvas repainted.
	/// </summary>
	private void ShowDeformedFrame(int curFrame)
	{
		checked
		{
			ComputeContext context = new ComputeContext();
			context.owner = this;
			context.seriesIndex = curFrame;
			context.allSeries = this.mainForm.ModelData.EdgesByLayer;
			Parallel.For(0, this.mainForm.ModelData.Height, new Action<int>(context.ApplyFrame));
			this.mainForm.StepIndices = MeshBuilder.BuildIndexAndCoords();
			this.mainForm.YValues = MeshBuilder.BuildMarkedPointCoords();
			this.mainForm.Canvas.Invalidate();
		}
	}

	private void ShowAggregateFrame(int curFrame)
	{
		checked
		{
			// Frame 0 is skipped. Otherwise each cell is placed at the snapshot row whose index
			// equals the frame number, at the entry given by the cell's Column.
			bool flag = curFrame > 0;
			if (flag)
			{
				Parallel.ForEach<Cell>(this.mainForm.ModelData.Edges, delegate(Cell obj)
				{
					obj.X = (float)this.originalPoints[curFrame][obj.Column].X;
					obj.Y = (float)this.originalPoints[curFrame][obj.Column].Y;
				});
				NodeHighlighter.HighlightedNodes = MeshBuilder.BuildLegendColorData(this.seriesStyle);
				this.mainForm.Canvas.Invalidate();
			}
		}
	}

	/// <summary>
	/// Refresh forces a synchronous repaint each time a progress report changes the text.
	/// </summary>
	private void OnValueBoxTextChanged(object sender, EventArgs e)
	{
		this.valueBox.Refresh();
	}

	private void OnMaxXBoxTextChanged(object sender, EventArgs e)
	{
		this.maxXBox.Refresh();
	}

	private void OnMaxYBoxTextChanged(object sender, EventArgs e)
	{
		this.maxYBox.Refresh();
	}

	/// <summary>
	/// The typed percentage is parsed only when the box is unchecked. On a parse failure it falls
	/// back to 1 and resets the box text.
	/// </summary>
	private void OnPercentCheckedChanged(object sender, EventArgs e)
	{
		this.percentPanel.Visible = this.percentCheckBox.Checked;
		bool flag = !this.percentCheckBox.Checked;
		checked
		{
			if (flag)
			{
				try
				{
					this.percentage = Convert.ToSingle(this.percentBox.Text);
				}
				catch (Exception)
				{
					this.percentage = 1f;
					this.percentBox.Text = ResourceStringCache.GetString(123349356);
				}
			}
		}
	}

	/// <summary>
	/// Toggles the run. When idle, it prepares, locks the mode, layer list and window controls,
	/// then starts. When running, it unlocks them at once and requests cancellation, which DoWork
	/// notices after its current frame.
	/// </summary>
	private void OnStartClicked(object sender, EventArgs e)
	{
		bool flag = !this.worker.IsBusy;
		if (flag)
		{
			this.PrepareAnimation();
			this.startButton.Text = ResourceStringCache.GetString(123349370);
			base.ControlBox = false;
			this.modeComboBox.Enabled = false;
			this.layersListView.Enabled = false;
			this.worker.RunWorkerAsync();
		}
		else
		{
			this.startButton.Text = ResourceStringCache.GetString(123349328);
			base.ControlBox = true;
			this.modeComboBox.Enabled = true;
			this.layersListView.Enabled = true;
			this.worker.CancelAsync();
		}
	}

	public void OnCloseClicked(object sender, EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// The TabGroups entry is removed using SelectedIndex before the page itself, because removing
	/// the page changes SelectedIndex.
	/// </summary>
	private void AnalysisForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		base.ControlBox = true;
		this.layersListView.Enabled = true;
		this.worker.CancelAsync();
		NodeHighlighter.DisableHighlight();
		this.mainForm.TabGroups.Remove(this.mainForm.TabGroups[this.mainForm.TabControl.SelectedIndex]);
		this.mainForm.TabControl.TabPages.Remove(this.mainForm.TabControl.SelectedTab);
		this.mainForm.TabControl.SelectedIndex = 0;
		this.mainForm.TabControl.Enabled = true;
		this.mainForm.Toolbar.ToggleChartTab(null, null);
	}

	protected override void Dispose(bool disposing)
	{
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the controls and wires every event handler. Both trackbars range from 1
	/// to 100, with scale defaulting to 5 and speed to 50.
	/// </summary>
	private void InitializeComponent()
	{
		ListViewGroup listViewGroup = new ListViewGroup(string.Empty, HorizontalAlignment.Right);
		this.layersTabControl = new TabControl();
		this.layersTabPage = new TabPage();
		this.layersListView = new ListView();
		this.layerColumnHeader = new ColumnHeader();
		this.resultsTabControl = new TabControl();
		this.resultsTabPage = new TabPage();
		this.displayGroupBox = new GroupBox();
		this.yCheckBox = new CheckBox();
		this.xCheckBox = new CheckBox();
		this.resultsGroupBox = new GroupBox();
		this.maxYUnitLabel = new Label();
		this.maxXUnitLabel = new Label();
		this.valueUnitLabel = new Label();
		this.maxYLabel = new Label();
		this.valueBox = new TextBox();
		this.maxYBox = new TextBox();
		this.valueLabel = new Label();
		this.maxXLabel = new Label();
		this.maxXBox = new TextBox();
		this.startButton = new Button();
		this.scaleTrackBar = new TrackBar();
		this.scaleGroupBox = new GroupBox();
		this.percentPanel = new Panel();
		this.percentBox = new TextBox();
		this.percentLabel = new Label();
		this.percentCheckBox = new CheckBox();
		this.scaleValueLabel = new Label();
		this.speedTrackBar = new TrackBar();
		this.speedGroupBox = new GroupBox();
		this.speedValueLabel = new Label();
		this.closeButton = new Button();
		this.modeComboBox = new ComboBox();
		this.modeLabel = new Label();
		this.progressBar = new LabeledProgressBar();
		this.layersTabControl.SuspendLayout();
		this.layersTabPage.SuspendLayout();
		this.resultsTabControl.SuspendLayout();
		this.resultsTabPage.SuspendLayout();
		this.displayGroupBox.SuspendLayout();
		this.resultsGroupBox.SuspendLayout();
		((ISupportInitialize)this.scaleTrackBar).BeginInit();
		this.scaleGroupBox.SuspendLayout();
		this.percentPanel.SuspendLayout();
		((ISupportInitialize)this.speedTrackBar).BeginInit();
		this.speedGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.layersTabControl.Controls.Add(this.layersTabPage);
		this.layersTabControl.Location = new Point(8, 8);
		this.layersTabControl.Name = ResourceStringCache.GetString(123377176);
		this.layersTabControl.SelectedIndex = 0;
		this.layersTabControl.Size = new Size(185, 240);
		this.layersTabControl.TabIndex = 1;
		this.layersTabPage.Controls.Add(this.layersListView);
		this.layersTabPage.Location = new Point(4, 22);
		this.layersTabPage.Name = ResourceStringCache.GetString(123391289);
		this.layersTabPage.Padding = new Padding(3);
		this.layersTabPage.Size = new Size(177, 214);
		this.layersTabPage.TabIndex = 3;
		this.layersTabPage.Text = ResourceStringCache.GetString(123349367);
		this.layersTabPage.UseVisualStyleBackColor = true;
		this.layersListView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
		this.layersListView.CheckBoxes = true;
		this.layersListView.Columns.AddRange(new ColumnHeader[]
		{
			this.layerColumnHeader
		});
		listViewGroup.Name = ResourceStringCache.GetString(123378343);
		this.layersListView.Groups.AddRange(new ListViewGroup[]
		{
			listViewGroup
		});
		this.layersListView.HeaderStyle = ColumnHeaderStyle.None;
		this.layersListView.HideSelection = false;
		this.layersListView.LabelWrap = false;
		this.layersListView.Location = new Point(6, 6);
		this.layersListView.MultiSelect = false;
		this.layersListView.Name = ResourceStringCache.GetString(123349254);
		this.layersListView.Size = new Size(165, 202);
		this.layersListView.TabIndex = 20;
		this.layersListView.UseCompatibleStateImageBehavior = false;
		this.layersListView.View = View.Details;
		this.layersListView.ItemCheck += new ItemCheckEventHandler(this.OnLayerItemCheck);
		this.layersListView.ItemChecked += new ItemCheckedEventHandler(this.OnLayerItemChecked);
		this.layerColumnHeader.Text = string.Empty;
		this.layerColumnHeader.Width = 100;
		this.resultsTabControl.Controls.Add(this.resultsTabPage);
		this.resultsTabControl.Location = new Point(197, 8);
		this.resultsTabControl.Name = ResourceStringCache.GetString(123387063);
		this.resultsTabControl.RightToLeft = RightToLeft.No;
		this.resultsTabControl.RightToLeftLayout = true;
		this.resultsTabControl.SelectedIndex = 0;
		this.resultsTabControl.Size = new Size(185, 240);
		this.resultsTabControl.TabIndex = 2;
		this.resultsTabPage.Controls.Add(this.displayGroupBox);
		this.resultsTabPage.Controls.Add(this.resultsGroupBox);
		this.resultsTabPage.Location = new Point(4, 22);
		this.resultsTabPage.Name = ResourceStringCache.GetString(123349290);
		this.resultsTabPage.Padding = new Padding(3);
		this.resultsTabPage.Size = new Size(177, 214);
		this.resultsTabPage.TabIndex = 0;
		this.resultsTabPage.Text = ResourceStringCache.GetString(123349307);
		this.resultsTabPage.UseVisualStyleBackColor = true;
		this.displayGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
		this.displayGroupBox.Controls.Add(this.yCheckBox);
		this.displayGroupBox.Controls.Add(this.xCheckBox);
		this.displayGroupBox.Location = new Point(6, 6);
		this.displayGroupBox.Name = ResourceStringCache.GetString(123373184);
		this.displayGroupBox.Size = new Size(165, 50);
		this.displayGroupBox.TabIndex = 1;
		this.displayGroupBox.TabStop = false;
		this.displayGroupBox.Text = ResourceStringCache.GetString(123349303);
		this.yCheckBox.AutoSize = true;
		this.yCheckBox.Checked = true;
		this.yCheckBox.CheckState = CheckState.Checked;
		this.yCheckBox.Location = new Point(98, 24);
		this.yCheckBox.Name = ResourceStringCache.GetString(123349447);
		this.yCheckBox.Size = new Size(61, 17);
		this.yCheckBox.TabIndex = 144;
		this.yCheckBox.Text = ResourceStringCache.GetString(123349457);
		this.yCheckBox.UseVisualStyleBackColor = true;
		this.xCheckBox.AutoSize = true;
		this.xCheckBox.Checked = true;
		this.xCheckBox.CheckState = CheckState.Checked;
		this.xCheckBox.Location = new Point(10, 24);
		this.xCheckBox.Name = ResourceStringCache.GetString(123349474);
		this.xCheckBox.Size = new Size(73, 17);
		this.xCheckBox.TabIndex = 143;
		this.xCheckBox.Text = ResourceStringCache.GetString(123349500);
		this.xCheckBox.UseVisualStyleBackColor = true;
		this.resultsGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
		this.resultsGroupBox.Controls.Add(this.progressBar);
		this.resultsGroupBox.Controls.Add(this.maxYUnitLabel);
		this.resultsGroupBox.Controls.Add(this.maxXUnitLabel);
		this.resultsGroupBox.Controls.Add(this.valueUnitLabel);
		this.resultsGroupBox.Controls.Add(this.maxYLabel);
		this.resultsGroupBox.Controls.Add(this.valueBox);
		this.resultsGroupBox.Controls.Add(this.maxYBox);
		this.resultsGroupBox.Controls.Add(this.valueLabel);
		this.resultsGroupBox.Controls.Add(this.maxXLabel);
		this.resultsGroupBox.Controls.Add(this.maxXBox);
		this.resultsGroupBox.Location = new Point(6, 67);
		this.resultsGroupBox.Name = ResourceStringCache.GetString(123371936);
		this.resultsGroupBox.Size = new Size(165, 141);
		this.resultsGroupBox.TabIndex = 0;
		this.resultsGroupBox.TabStop = false;
		this.resultsGroupBox.Text = ResourceStringCache.GetString(123372575);
		this.maxYUnitLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.maxYUnitLabel.AutoSize = true;
		this.maxYUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.maxYUnitLabel.ImeMode = ImeMode.NoControl;
		this.maxYUnitLabel.Location = new Point(133, 112);
		this.maxYUnitLabel.Name = ResourceStringCache.GetString(123387478);
		this.maxYUnitLabel.Size = new Size(13, 13);
		this.maxYUnitLabel.TabIndex = 142;
		this.maxYUnitLabel.Text = ResourceStringCache.GetString(123349379);
		this.maxXUnitLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.maxXUnitLabel.AutoSize = true;
		this.maxXUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.maxXUnitLabel.ImeMode = ImeMode.NoControl;
		this.maxXUnitLabel.Location = new Point(133, 81);
		this.maxXUnitLabel.Name = ResourceStringCache.GetString(123383966);
		this.maxXUnitLabel.Size = new Size(13, 13);
		this.maxXUnitLabel.TabIndex = 141;
		this.maxXUnitLabel.Text = ResourceStringCache.GetString(123349379);
		this.valueUnitLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.valueUnitLabel.AutoSize = true;
		this.valueUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.valueUnitLabel.ImeMode = ImeMode.NoControl;
		this.valueUnitLabel.Location = new Point(133, 50);
		this.valueUnitLabel.Name = ResourceStringCache.GetString(123383871);
		this.valueUnitLabel.Size = new Size(24, 13);
		this.valueUnitLabel.TabIndex = 140;
		this.valueUnitLabel.Text = ResourceStringCache.GetString(123349403);
		this.maxYLabel.AutoSize = true;
		this.maxYLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.maxYLabel.ImeMode = ImeMode.NoControl;
		this.maxYLabel.Location = new Point(10, 111);
		this.maxYLabel.Name = ResourceStringCache.GetString(123384019);
		this.maxYLabel.Size = new Size(62, 13);
		this.maxYLabel.TabIndex = 139;
		this.maxYLabel.Text = ResourceStringCache.GetString(123349393);
		this.valueBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.valueBox.Location = new Point(77, 47);
		this.valueBox.Name = ResourceStringCache.GetString(123349409);
		this.valueBox.ReadOnly = true;
		this.valueBox.Size = new Size(50, 20);
		this.valueBox.TabIndex = 132;
		this.valueBox.Text = ResourceStringCache.GetString(123380117);
		this.valueBox.TextAlign = HorizontalAlignment.Center;
		this.valueBox.TextChanged += new EventHandler(this.OnValueBoxTextChanged);
		this.maxYBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.maxYBox.Location = new Point(77, 109);
		this.maxYBox.Name = ResourceStringCache.GetString(123349427);
		this.maxYBox.ReadOnly = true;
		this.maxYBox.Size = new Size(50, 20);
		this.maxYBox.TabIndex = 138;
		this.maxYBox.Text = ResourceStringCache.GetString(123380117);
		this.maxYBox.TextAlign = HorizontalAlignment.Center;
		this.maxYBox.TextChanged += new EventHandler(this.OnMaxYBoxTextChanged);
		this.valueLabel.AutoSize = true;
		this.valueLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.valueLabel.ImeMode = ImeMode.NoControl;
		this.valueLabel.Location = new Point(10, 50);
		this.valueLabel.Name = ResourceStringCache.GetString(123384058);
		this.valueLabel.Size = new Size(30, 13);
		this.valueLabel.TabIndex = 134;
		this.valueLabel.Text = ResourceStringCache.GetString(123386673);
		this.maxXLabel.AutoSize = true;
		this.maxXLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f);
		this.maxXLabel.ImeMode = ImeMode.NoControl;
		this.maxXLabel.Location = new Point(10, 80);
		this.maxXLabel.Name = ResourceStringCache.GetString(123384000);
		this.maxXLabel.Size = new Size(62, 13);
		this.maxXLabel.TabIndex = 137;
		this.maxXLabel.Text = ResourceStringCache.GetString(123352642);
		this.maxXBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.maxXBox.Location = new Point(77, 78);
		this.maxXBox.Name = ResourceStringCache.GetString(123352658);
		this.maxXBox.ReadOnly = true;
		this.maxXBox.Size = new Size(50, 20);
		this.maxXBox.TabIndex = 136;
		this.maxXBox.Text = ResourceStringCache.GetString(123380117);
		this.maxXBox.TextAlign = HorizontalAlignment.Center;
		this.maxXBox.TextChanged += new EventHandler(this.OnMaxXBoxTextChanged);
		this.startButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.startButton.DialogResult = DialogResult.Cancel;
		this.startButton.ImeMode = ImeMode.NoControl;
		this.startButton.Location = new Point(297, 336);
		this.startButton.Name = ResourceStringCache.GetString(123352673);
		this.startButton.Size = new Size(75, 23);
		this.startButton.TabIndex = 3;
		this.startButton.Text = ResourceStringCache.GetString(123349328);
		this.startButton.UseVisualStyleBackColor = true;
		this.startButton.Click += new EventHandler(this.OnStartClicked);
		this.scaleTrackBar.AutoSize = false;
		this.scaleTrackBar.BackColor = SystemColors.Control;
		this.scaleTrackBar.LargeChange = 1;
		this.scaleTrackBar.Location = new Point(6, 24);
		this.scaleTrackBar.Maximum = 100;
		this.scaleTrackBar.Minimum = 1;
		this.scaleTrackBar.Name = ResourceStringCache.GetString(123352695);
		this.scaleTrackBar.RightToLeft = RightToLeft.No;
		this.scaleTrackBar.Size = new Size(119, 25);
		this.scaleTrackBar.TabIndex = 143;
		this.scaleTrackBar.TickStyle = TickStyle.None;
		this.scaleTrackBar.Value = 5;
		this.scaleTrackBar.Scroll += new EventHandler(this.OnScaleScroll);
		this.scaleGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left);
		this.scaleGroupBox.Controls.Add(this.percentPanel);
		this.scaleGroupBox.Controls.Add(this.percentCheckBox);
		this.scaleGroupBox.Controls.Add(this.scaleValueLabel);
		this.scaleGroupBox.Controls.Add(this.scaleTrackBar);
		this.scaleGroupBox.Location = new Point(8, 254);
		this.scaleGroupBox.Name = ResourceStringCache.GetString(123352602);
		this.scaleGroupBox.Size = new Size(181, 61);
		this.scaleGroupBox.TabIndex = 4;
		this.scaleGroupBox.TabStop = false;
		this.percentPanel.Controls.Add(this.percentBox);
		this.percentPanel.Controls.Add(this.percentLabel);
		this.percentPanel.Location = new Point(10, 24);
		this.percentPanel.Name = ResourceStringCache.GetString(123352621);
		this.percentPanel.Size = new Size(165, 25);
		this.percentPanel.TabIndex = 21;
		this.percentPanel.Visible = false;
		this.percentBox.Location = new Point(88, 3);
		this.percentBox.Name = ResourceStringCache.GetString(123352638);
		this.percentBox.Size = new Size(74, 20);
		this.percentBox.TabIndex = 1;
		this.percentBox.Text = ResourceStringCache.GetString(123352781);
		this.percentBox.TextAlign = HorizontalAlignment.Center;
		this.percentLabel.AutoSize = true;
		this.percentLabel.Location = new Point(2, 6);
		this.percentLabel.Name = ResourceStringCache.GetString(123373387);
		this.percentLabel.Size = new Size(86, 13);
		this.percentLabel.TabIndex = 0;
		this.percentLabel.Text = ResourceStringCache.GetString(123352794);
		this.percentCheckBox.AutoSize = true;
		this.percentCheckBox.Location = new Point(6, -1);
		this.percentCheckBox.Name = ResourceStringCache.GetString(123352805);
		this.percentCheckBox.Size = new Size(72, 17);
		this.percentCheckBox.TabIndex = 21;
		this.percentCheckBox.Text = ResourceStringCache.GetString(123352822);
		this.percentCheckBox.UseVisualStyleBackColor = true;
		this.percentCheckBox.CheckedChanged += new EventHandler(this.OnPercentCheckedChanged);
		this.scaleValueLabel.AutoSize = true;
		this.scaleValueLabel.Font = new Font(ResourceStringCache.GetString(123384327), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.scaleValueLabel.Location = new Point(131, 28);
		this.scaleValueLabel.Name = ResourceStringCache.GetString(123352710);
		this.scaleValueLabel.Size = new Size(44, 16);
		this.scaleValueLabel.TabIndex = 144;
		this.scaleValueLabel.Text = ResourceStringCache.GetString(123352727);
		this.speedTrackBar.AutoSize = false;
		this.speedTrackBar.BackColor = SystemColors.Control;
		this.speedTrackBar.LargeChange = 1;
		this.speedTrackBar.Location = new Point(6, 24);
		this.speedTrackBar.Maximum = 100;
		this.speedTrackBar.Minimum = 1;
		this.speedTrackBar.Name = ResourceStringCache.GetString(123352739);
		this.speedTrackBar.RightToLeft = RightToLeft.No;
		this.speedTrackBar.Size = new Size(119, 25);
		this.speedTrackBar.TabIndex = 145;
		this.speedTrackBar.TickStyle = TickStyle.None;
		this.speedTrackBar.Value = 50;
		this.speedTrackBar.Scroll += new EventHandler(this.OnSpeedScroll);
		this.speedGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left);
		this.speedGroupBox.Controls.Add(this.speedValueLabel);
		this.speedGroupBox.Controls.Add(this.speedTrackBar);
		this.speedGroupBox.Location = new Point(197, 254);
		this.speedGroupBox.Name = ResourceStringCache.GetString(123352754);
		this.speedGroupBox.Size = new Size(185, 61);
		this.speedGroupBox.TabIndex = 144;
		this.speedGroupBox.TabStop = false;
		this.speedGroupBox.Text = ResourceStringCache.GetString(123352897);
		this.speedValueLabel.AutoSize = true;
		this.speedValueLabel.Font = new Font(ResourceStringCache.GetString(123384327), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.speedValueLabel.Location = new Point(131, 28);
		this.speedValueLabel.Name = ResourceStringCache.GetString(123352925);
		this.speedValueLabel.Size = new Size(44, 16);
		this.speedValueLabel.TabIndex = 145;
		this.speedValueLabel.Text = ResourceStringCache.GetString(123352727);
		this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Location = new Point(216, 336);
		this.closeButton.Name = ResourceStringCache.GetString(123383839);
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 146;
		this.closeButton.Text = ResourceStringCache.GetString(123383852);
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += new EventHandler(this.OnCloseClicked);
		this.modeComboBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.modeComboBox.FormattingEnabled = true;
		this.modeComboBox.Location = new Point(81, 337);
		this.modeComboBox.Name = ResourceStringCache.GetString(123352942);
		this.modeComboBox.Size = new Size(108, 21);
		this.modeComboBox.TabIndex = 147;
		this.modeComboBox.SelectedIndexChanged += new EventHandler(this.OnModeChanged);
		this.modeLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.modeLabel.AutoSize = true;
		this.modeLabel.Location = new Point(15, 340);
		this.modeLabel.Name = ResourceStringCache.GetString(123387558);
		this.modeLabel.Size = new Size(60, 13);
		this.modeLabel.TabIndex = 148;
		this.modeLabel.Text = ResourceStringCache.GetString(123352956);
		this.progressBar.SetBarColor(SystemColors.Highlight);
		this.progressBar.ForeColor = Color.Red;
		this.progressBar.Location = new Point(10, 24);
		this.progressBar.Name = ResourceStringCache.GetString(123352833);
		this.progressBar.Size = new Size(149, 12);
		this.progressBar.TabIndex = 21;
		this.progressBar.SetShowText(false);
		this.progressBar.MouseClick += new MouseEventHandler(this.OnProgressBarMouseClick);
		base.AcceptButton = this.startButton;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.CancelButton = this.closeButton;
		base.ClientSize = new Size(389, 371);
		base.Controls.Add(this.modeLabel);
		base.Controls.Add(this.modeComboBox);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.speedGroupBox);
		base.Controls.Add(this.startButton);
		base.Controls.Add(this.scaleGroupBox);
		base.Controls.Add(this.resultsTabControl);
		base.Controls.Add(this.layersTabControl);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123352855);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		this.Text = ResourceStringCache.GetString(123352890);
		base.FormClosed += new FormClosedEventHandler(this.AnalysisForm_FormClosed);
		base.Load += new EventHandler(this.AnalysisForm_Load);
		this.layersTabControl.ResumeLayout(false);
		this.layersTabPage.ResumeLayout(false);
		this.resultsTabControl.ResumeLayout(false);
		this.resultsTabPage.ResumeLayout(false);
		this.displayGroupBox.ResumeLayout(false);
		this.displayGroupBox.PerformLayout();
		this.resultsGroupBox.ResumeLayout(false);
		this.resultsGroupBox.PerformLayout();
		((ISupportInitialize)this.scaleTrackBar).EndInit();
		this.scaleGroupBox.ResumeLayout(false);
		this.scaleGroupBox.PerformLayout();
		this.percentPanel.ResumeLayout(false);
		this.percentPanel.PerformLayout();
		((ISupportInitialize)this.speedTrackBar).EndInit();
		this.speedGroupBox.ResumeLayout(false);
		this.speedGroupBox.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Copies a row's snapshot back into its cells by index; the count is re-evaluated on each
	/// pass.
	/// </summary>
	private void RestoreLayerPositions(int layer)
	{
		checked
		{
			int num = 0;
			while (num < this.mainForm.ModelData.EdgesByLayer[layer].Count<Cell>())
			{
				this.mainForm.ModelData.EdgesByLayer[layer][num].X = (float)this.originalPoints[layer][num].X;
				this.mainForm.ModelData.EdgesByLayer[layer][num].Y = (float)this.originalPoints[layer][num].Y;
				num++;
			}
		}
	}

	private sealed partial class PointsContext
	{
		public AnalysisForm form;

		/// <summary>
		/// PrepareAnimation sets this to (float.MinValue, float.MinValue) before filling
		/// referencePoints.
		/// </summary>
		public PointF initialPoint;

		/// <summary>
		/// Keeps the row's node positions, which RestoreLayerPositions puts back after the run.
		/// </summary>
		public void FillOriginalPoints(int row)
		{
			// Taking the points in list order keeps index i aligned with EdgesByLayer[row][i], as
			// RestoreLayerPositions expects.
			this.form.originalPoints[row] = this.form.mainForm.ModelData.EdgesByLayer[row].Select(cell => cell.GetPoint()).ToArray();
		}

		public void FillReferencePoints(int row)
		{
			// Gives the row as many copies of initialPoint as the row has cells.
			this.form.referencePoints[row] = Enumerable.Repeat(this.initialPoint, this.form.mainForm.ModelData.EdgesByLayer[row].Count).ToArray();
		}
	}

	private sealed partial class ComputeContext
	{
		public AnalysisForm owner;

		public int seriesIndex;

		public List<Cell>[] allSeries;

		/// <summary>
		/// Moves the row's nodes from their kept positions by the layer's motion at this frame, times
		/// the scale, in the directions checked.
		/// </summary>
		public void ApplyFrame(int row)
		{
			SeriesSettings layer = this.owner.mainForm.Layers[this.owner.layerIndex];
			// With a scale of 5 and a buffer value of 0.2, the shift is 1.0; an unchecked
			// direction gets 0.
			float shiftX = this.owner.xCheckBox.Checked ? this.owner.scale * layer.GetBuffer4()[this.seriesIndex] : 0f;
			float shiftY = this.owner.yCheckBox.Checked ? this.owner.scale * layer.GetBuffer13()[this.seriesIndex] : 0f;
			for (int i = 0; i < this.allSeries[row].Count; i++)
			{
				// Adding to the snapshot rather than the current position keeps shifts from piling
				// up across frames.
				this.allSeries[row][i].X = this.owner.originalPoints[row][i].X + shiftX;
				this.allSeries[row][i].Y = this.owner.originalPoints[row][i].Y + shiftY;
			}
		}
	}
}
