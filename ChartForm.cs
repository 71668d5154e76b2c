/*
 * Shows a summary and settings dialog for the chart model held by the owning MainForm. On load it
 * fills a read-only grid with node, edge, per-column index, boundary and layer counts, each with
 * one of two status icons, and uses a LoadContext to scan elements and columns in parallel. OK is
 * enabled only when every check passes. The boxes and spinners are filled from the owner's
 * clipboard object and chart model. On OK the boxes are validated, values are written back to the
 * clipboard object, chart model and layers, and the form closes. Two side buttons open RangeDialog
 * and ThresholdEditorForm beside this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using netDxf;
using System.Linq;
using System.Threading.Tasks;

public sealed partial class ChartForm : Form
{

    /// <summary>
    /// Set once in the constructor; every read and write of chart data in Load and OK goes through
    /// it.
    /// </summary>
    private MainForm mainForm;

    /// <summary>
    /// Loaded from the chart's lower percentile, and written back only when custom mode is checked
    /// at OK.
    /// </summary>
    public float CustomX;

    /// <summary>
    /// Loaded from the chart's upper percentile, and written back together with CustomX.
    /// </summary>
    public float CustomY;

    private System.ComponentModel.IContainer components;

    private Button okButton;

    private Button cancelButton;

    private Label thirdUnitLabel;

    private Label secondUnitLabel;

    private Label firstUnitLabel;

    private Label firstLabel;

    private Label secondLabel;

    internal TextBox FirstValueBox;

    internal TextBox SecondValueBox;

    private Label thirdLabel;

    internal TextBox ThirdValueBox;

    /// <summary>
    /// Filled row by row in Load, one row per check; the designer makes it read-only and disabled,
    /// so users cannot select or edit it.
    /// </summary>
    internal DataGridView SummaryGrid;

    private DataGridViewImageColumn spareImageColumn;

    internal NumericUpDown ToleranceSpinner;

    private Label toleranceLabel;

    private ToolTip toolTip;

    private Button thresholdButton;

    private DataGridViewTextBoxColumn nameColumn;

    private DataGridViewTextBoxColumn countColumn;

    private DataGridViewImageColumn statusColumn;

    private RadioButton defaultModeRadio;

    private TabControl optionsTabs;

    private TabPage modeTab;

    private TabPage toleranceTab;

    private TabPage samplingTab;

    internal NumericUpDown LimitSpinner;

    private TextBox weightBox;

    private Label weightLabel;

    private Label sampleLabel;

    private TabControl valuesTabs;

    private TabPage valuesTab;

    private Label toleranceNoteLabel;

    private Label toleranceInfoLabel;

    private Label weightHintLabel;

    private Label sampleHintLabel;

    private Label customRangeLabel;

    private Button customRangeButton;

    private Label modeHintLabel;

    internal RadioButton CustomModeRadio;

    /// <summary>
    /// The owner must be non-null, because Load dereferences mainForm straight away.
    /// </summary>
    public ChartForm(MainForm owner)
    {
        InitializeComponent();
        mainForm = owner;
        // The designer leaves OK enabled, so this disables it until Load has checked the model.
        okButton.Enabled = false;
        // This stores the instance in a static field, so the most recently constructed ChartForm
        // is the one referenced.
        ThresholdEditorForm.chartHost = this;
    }

    private void ChartForm_Load(object sender, EventArgs e)
    {
        LoadContext context = new LoadContext();
        context.Owner = this;
        // Clearing first means only the rows added below are shown, even if Load runs on a form
        // that already has rows.
        SummaryGrid.Rows.Clear();
        // The hint text is built as resource text, then the default sample count, then resource
        // text. The next line does the same for the default tolerance.
        sampleHintLabel.Text = ResourceStringCache.GetString(123384621) + Paths.MaxCount + ResourceStringCache.GetString(123384626);
        weightHintLabel.Text = ResourceStringCache.GetString(123384621) + Paths.Tolerance + ResourceStringCache.GetString(123384626);
        // The tolerance is editable only while the chart is not enabled. The same flag later
        // decides whether OK rewrites every layer.
        ToleranceSpinner.Enabled = !mainForm.ModelData.IsEnabled;
        // StatusText starts as null in a new LoadContext, and null != string.Empty is true. The
        // reset keeps the branch at 126 from treating "no message" as a message.
        context.StatusText = string.Empty;
        // CollectStatus runs on pool threads, one call per element. Its text is shown only when
        // the node count is outside 1..99999; for example, 50 nodes with a broken element still
        // get the first branch.
        Parallel.ForEach(mainForm.ModelData.Nodes, new Action<Element, ParallelLoopState>(context.CollectStatus));
        bool hasNodes = false;
        // A node count counts as valid only between 1 and 99999. Zero or larger counts fall
        // through to the status-text or fallback row.
        if (mainForm.ModelData.Nodes.Count > 0 && mainForm.ModelData.Nodes.Count <= 99999)
        {
            hasNodes = true;
            // Every count in the grid uses the same resource format string.
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384777), mainForm.ModelData.Nodes.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap1() });
        }
        else if (context.StatusText != string.Empty)
        {
            SummaryGrid.Rows.Add(new object[] { context.StatusText, mainForm.ModelData.Nodes.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap11() });
        }
        else
        {
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384794), mainForm.ModelData.Nodes.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap11() });
        }

        bool hasEdges = false;
        // Edges use the same 1..99999 bounds, but have no status-text branch, so any other count
        // gets the fallback row.
        if (mainForm.ModelData.Edges.Count > 0 && mainForm.ModelData.Edges.Count <= 99999)
        {
            hasEdges = true;
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384830), mainForm.ModelData.Edges.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap1() });
        }
        else
        {
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384714), mainForm.ModelData.Edges.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap11() });
        }

        // Succeeded starts true so the per-column pass decides the outcome. An empty node list
        // fails whatever that pass reports.
        context.Succeeded = true;
        // One CheckColumn call runs per index 0..Width-1. A Width of 0 runs none and leaves
        // Succeeded true, which is why the empty-node check follows.
        Parallel.For(0, mainForm.ModelData.Width, new Action<int>(context.CheckColumn));
        if (mainForm.ModelData.Nodes.Count == 0)
        {
            context.Succeeded = false;
        }

        if (context.Succeeded)
        {
            // The shown count is one less than ReportItems.Count, so an empty list displays -1.
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384745), (mainForm.ReportItems.Count - 1).ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap1() });
        }
        else
        {
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384745), (mainForm.ReportItems.Count - 1).ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap11() });
        }

        bool hasActiveCells = false;
        int activeCount = 0;
        // activeCount counts every nonzero State, but only states 1 to 4 set the flag. Any other
        // nonzero state is counted without turning the icon green.
        foreach (Cell cell in mainForm.ModelData.Edges)
        {
            if (cell.BoundaryFlag != 0)
            {
                activeCount++;
            }

            if (cell.BoundaryFlag == 1)
            {
                hasActiveCells = true;
            }

            if (cell.BoundaryFlag == 2)
            {
                hasActiveCells = true;
            }

            if (cell.BoundaryFlag == 3)
            {
                hasActiveCells = true;
            }

            if (cell.BoundaryFlag == 4)
            {
                hasActiveCells = true;
            }
        }

        if (hasActiveCells)
        {
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384759), activeCount.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap1() });
        }
        else
        {
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123384759), activeCount.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap11() });
        }

        bool hasLayers = false;
        // Layers have a lower bound only; any positive count passes.
        if (mainForm.Layers.Count > 0)
        {
            hasLayers = true;
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123383877), mainForm.Layers.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap1() });
        }
        else
        {
            SummaryGrid.Rows.Add(new object[] { ResourceStringCache.GetString(123383877), mainForm.Layers.Count.ToString(ResourceStringCache.GetString(123384335)), Icons.GetBitmap11() });
        }

        // Only PlotMode.Custom selects the custom radio; every other kind selects the default
        // radio.
        if (mainForm.ModelData.Kind == ChartData.PlotMode.Custom)
        {
            CustomModeRadio.Checked = true;
        }
        else
        {
            defaultModeRadio.Checked = true;
        }

        CustomX = mainForm.ModelData.LowerPercentile;
        CustomY = mainForm.ModelData.UpperPercentile;
        // The float-to-string concatenation uses the current culture, so the decimal separator
        // follows the user's locale.
        CustomModeRadio.Text = CustomX + ResourceStringCache.GetString(123383915) + CustomY + ResourceStringCache.GetString(123383910);
        // The tolerance is always reset to the default on load, and the default must lie within
        // the spinner's 0.01..10 range.
        ToleranceSpinner.Value = (decimal)Paths.Factor;
        // Zero is replaced before LimitSpinner is set, because NumericUpDown throws outside its
        // 1..1000 range. The default is written into the chart itself, so it persists even if the
        // dialog is cancelled.
        if (mainForm.ModelData.SampleCount == 0)
        {
            mainForm.ModelData.SampleCount = Paths.MaxCount;
        }

        if (mainForm.ModelData.Weight == 0)
        {
            mainForm.ModelData.Weight = Paths.Tolerance;
        }

        // Any nonzero SampleCount outside 1..1000 is kept as it is, so the model has to keep it
        // inside that range for this assignment to succeed.
        LimitSpinner.Value = mainForm.ModelData.SampleCount;
        // Convert.ToString uses the current culture, the same culture that Convert.ToSingle parses
        // with at OK.
        weightBox.Text = Convert.ToString(mainForm.ModelData.Weight);
        // Row 0 always exists here, because exactly one of the three node rows is always added.
        SummaryGrid.Rows[0].Selected = false;
        // OK stays disabled from the constructor unless nodes, edges, columns, active cells and
        // layers all pass.
        if (hasNodes)
        {
            if (hasEdges && context.Succeeded)
            {
                if (hasActiveCells)
                {
                    if (hasLayers)
                    {
                        okButton.Enabled = true;
                    }
                }
            }
        }

        // If reading the clipboard values fails, the boxes keep their designer text and the error
        // is ignored.
        try
        {
            // The three calls run in order. If GetTop throws, FirstValueBox already holds the new
            // value and the other two boxes keep their designer text.
            FirstValueBox.Text = mainForm.Clipboard.GetLeft().ToString(ResourceStringCache.GetString(123384335));
            SecondValueBox.Text = mainForm.Clipboard.GetTop().ToString(ResourceStringCache.GetString(123384335));
            ThirdValueBox.Text = mainForm.Clipboard.GetRight().ToString(ResourceStringCache.GetString(123384335));
        }
        catch (Exception)
        {
        }
    }

    private void CustomModeRadio_CheckedChanged(object sender, EventArgs e)
    {
        // Setting Checked in Load raises this event, so the custom-range controls follow the
        // initial mode as well.
        customRangeButton.Enabled = CustomModeRadio.Checked;
        customRangeLabel.Enabled = CustomModeRadio.Checked;
    }

    /// <summary>
    /// The floats are passed by value, so the dialog gets copies of the current range. The static
    /// location is set before construction.
    /// </summary>
    private void CustomRangeButton_Click(object sender, EventArgs e)
    {
        // This places the dialog 2 pixels right of this form, with the tops aligned. For example,
        // a form at (100, 50) that is 305 wide gives (407, 50).
        RangeDialog.DialogLocation = new Point(Location.X + Width + 2, Location.Y);
        RangeDialog dialog = new RangeDialog(this, CustomX, CustomY);
        // ShowDialog is modal and blocks this handler until the range dialog closes.
        dialog.ShowDialog(this);
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // All four boxes are parsed before anything is written, so a single bad value leaves the
        // clipboard and chart unchanged. Parsing uses the current culture, and an empty box throws
        // and is caught.
        bool hasError = false;
        try
        {
            Convert.ToSingle(FirstValueBox.Text);
            Convert.ToSingle(SecondValueBox.Text);
            Convert.ToSingle(ThirdValueBox.Text);
            Convert.ToSingle(weightBox.Text);
        }
        catch (Exception)
        {
            hasError = true;
            MessageBox.Show(Messages.InvalidNumber, Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        if (!hasError)
        {
            // Each box is converted again here; the text cannot have changed since the check
            // above, so these calls parse the same input.
            mainForm.Clipboard.SetLeft(Convert.ToSingle(FirstValueBox.Text));
            mainForm.Clipboard.SetTop(Convert.ToSingle(SecondValueBox.Text));
            mainForm.Clipboard.SetRight(Convert.ToSingle(ThirdValueBox.Text));
            // The scale factor is reset to 1 on every successful accept.
            mainForm.Clipboard.SetBottom(1f);
            // When the spinner is disabled, the user cannot change it, so Threshold becomes the
            // Paths.Factor value set in Load.
            mainForm.ModelData.Threshold = Convert.ToSingle(ToleranceSpinner.Value);
            // Only layers whose Offset is exactly zero take derived values. For example, a
            // threshold of 0.65 gives Offset 0.65 and Scale 10 * 0.65 + 1 = 7.5.
            foreach (SeriesSettings layer in mainForm.Layers)
            {
                if (layer.Offset == 0.0f)
                {
                    layer.Offset = mainForm.ModelData.Threshold;
                    layer.Scale = 10.0f * mainForm.ModelData.Threshold + 1.0f;
                }
            }

            // The spinner holds whole numbers from 1 to 1000, so the conversion is exact.
            mainForm.ModelData.SampleCount = Convert.ToInt32(LimitSpinner.Value);
            mainForm.ModelData.Weight = Convert.ToSingle(weightBox.Text);
            // A successful OK is the only path shown that enables this toolbar button.
            mainForm.Toolbar.PropertiesButton.Enabled = true;
            // Close does not end this handler, so the plot mode and layer updates below still run
            // after the form starts closing.
            Close();
        }

        // The default radio maps to PlotMode.Zero. Load always checks one of the two radios, so
        // one of these branches runs.
        if (defaultModeRadio.Checked)
        {
            mainForm.ModelData.Kind = ChartData.PlotMode.Zero;
        }
        else if (CustomModeRadio.Checked)
        {
            // Only this branch writes CustomX and CustomY back, so a range picked while default
            // mode is selected is dropped.
            mainForm.ModelData.Kind = ChartData.PlotMode.Custom;
            mainForm.ModelData.LowerPercentile = CustomX;
            mainForm.ModelData.UpperPercentile = CustomY;
        }

        // When the tolerance is editable, every layer gets the derived Offset and Scale pair. This
        // overwrites the values that the Offset == 0 loop above left untouched.
        if (ToleranceSpinner.Enabled)
        {
            // Count() is the LINQ extension over Layers. For example, a threshold of 0.5 gives
            // Scale 6 and Offset 0.5 on every layer.
            for (int i = 0; i < mainForm.Layers.Count(); i++)
            {
                mainForm.Layers[i].Scale = mainForm.ModelData.Threshold * 10.0f + 1.0f;
                mainForm.Layers[i].Offset = mainForm.ModelData.Threshold;
            }
        }
    }

    /// <summary>
    /// Places the editor 2 pixels right of this form, with the tops aligned, in the same way as the
    /// custom range dialog.
    /// </summary>
    private void ThresholdButton_Click(object sender, EventArgs e)
    {
        ThresholdEditorForm.formLocation = new Point(Location.X + Width + 2, Location.Y);
        ThresholdEditorForm editor = new ThresholdEditorForm(mainForm);
        // With a manual start position, Windows does not center the editor over its owner.
        editor.StartPosition = FormStartPosition.Manual;
        editor.ShowDialog(this);
    }

    private void FirstValueBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only backspace (8), digits, '.', 'E' and 'e' get through, so a minus sign or a comma
        // cannot be typed. Paste bypasses KeyPress, and char.IsNumber also admits non-ASCII
        // digits; both reach the parse check at OK.
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    /// <summary>
    /// Uses the same key filter as FirstValueBox.
    /// </summary>
    private void SecondValueBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    private void ThirdValueBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    private void WeightBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    /// <summary>
    /// Every text box and the tolerance spinner pass their KeyUp events to the same
    /// KeyForwarder.Forward call, with the sender and arguments unchanged.
    /// </summary>
    private void FirstValueBox_KeyUp(object sender, KeyEventArgs e)
    {
        KeyForwarder.Forward(sender, e);
    }

    private void SecondValueBox_KeyUp(object sender, KeyEventArgs e)
    {
        KeyForwarder.Forward(sender, e);
    }

    private void ThirdValueBox_KeyUp(object sender, KeyEventArgs e)
    {
        KeyForwarder.Forward(sender, e);
    }

    private void ToleranceSpinner_KeyUp(object sender, KeyEventArgs e)
    {
        KeyForwarder.Forward(sender, e);
    }

    private void WeightBox_KeyUp(object sender, KeyEventArgs e)
    {
        KeyForwarder.Forward(sender, e);
    }

    /// <summary>
    /// The components container owns the tool tip, so disposing it releases the tool tip before the
    /// base form disposes the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer-style setup. Decimal arrays keep the scale in bits 16 to 23 of the fourth int, so
    /// {65,0,0,131072} is 0.65 and {1,0,0,131072} is 0.01. OK is the AcceptButton, so Enter runs
    /// OkButton_Click. Cancel carries DialogResult.Cancel and is the CancelButton, so Escape closes
    /// the form without writing anything. Load later overwrites the spinner values set here.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle nameCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle countCellStyle = new DataGridViewCellStyle();
        okButton = new Button();
        cancelButton = new Button();
        thirdUnitLabel = new Label();
        secondUnitLabel = new Label();
        firstUnitLabel = new Label();
        firstLabel = new Label();
        secondLabel = new Label();
        FirstValueBox = new TextBox();
        SecondValueBox = new TextBox();
        thirdLabel = new Label();
        ThirdValueBox = new TextBox();
        SummaryGrid = new DataGridView();
        nameColumn = new DataGridViewTextBoxColumn();
        countColumn = new DataGridViewTextBoxColumn();
        statusColumn = new DataGridViewImageColumn();
        ToleranceSpinner = new NumericUpDown();
        thresholdButton = new Button();
        toleranceLabel = new Label();
        toolTip = new ToolTip(components);
        CustomModeRadio = new RadioButton();
        defaultModeRadio = new RadioButton();
        optionsTabs = new TabControl();
        modeTab = new TabPage();
        customRangeButton = new Button();
        modeHintLabel = new Label();
        customRangeLabel = new Label();
        toleranceTab = new TabPage();
        toleranceNoteLabel = new Label();
        toleranceInfoLabel = new Label();
        samplingTab = new TabPage();
        weightHintLabel = new Label();
        sampleHintLabel = new Label();
        LimitSpinner = new NumericUpDown();
        weightBox = new TextBox();
        weightLabel = new Label();
        sampleLabel = new Label();
        valuesTabs = new TabControl();
        valuesTab = new TabPage();
        spareImageColumn = new DataGridViewImageColumn();
        ((System.ComponentModel.ISupportInitialize)SummaryGrid).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ToleranceSpinner).BeginInit();
        optionsTabs.SuspendLayout();
        modeTab.SuspendLayout();
        toleranceTab.SuspendLayout();
        samplingTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)LimitSpinner).BeginInit();
        valuesTabs.SuspendLayout();
        valuesTab.SuspendLayout();
        SuspendLayout();
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        okButton.Location = new Point(198, 436);
        okButton.Name = ResourceStringCache.GetString(123383933);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 0;
        okButton.Text = ResourceStringCache.GetString(123383811);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkButton_Click;
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(117, 436);
        cancelButton.Name = ResourceStringCache.GetString(123383839);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 1;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;
        thirdUnitLabel.AutoSize = true;
        thirdUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        thirdUnitLabel.Location = new Point(215, 75);
        thirdUnitLabel.Name = ResourceStringCache.GetString(123383871);
        thirdUnitLabel.Size = new Size(25, 13);
        thirdUnitLabel.TabIndex = 143;
        thirdUnitLabel.Text = ResourceStringCache.GetString(123384010);
        secondUnitLabel.AutoSize = true;
        secondUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        secondUnitLabel.Location = new Point(215, 46);
        secondUnitLabel.Name = ResourceStringCache.GetString(123384000);
        secondUnitLabel.Size = new Size(25, 13);
        secondUnitLabel.TabIndex = 142;
        secondUnitLabel.Text = ResourceStringCache.GetString(123384010);
        firstUnitLabel.AutoSize = true;
        firstUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        firstUnitLabel.Location = new Point(215, 17);
        firstUnitLabel.Name = ResourceStringCache.GetString(123384019);
        firstUnitLabel.Size = new Size(40, 13);
        firstUnitLabel.TabIndex = 137;
        firstUnitLabel.Text = ResourceStringCache.GetString(123384046);
        firstLabel.AutoSize = true;
        firstLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        firstLabel.Location = new Point(11, 17);
        firstLabel.Name = ResourceStringCache.GetString(123384058);
        firstLabel.Size = new Size(92, 13);
        firstLabel.TabIndex = 77;
        firstLabel.Text = ResourceStringCache.GetString(123384053);
        secondLabel.AutoSize = true;
        secondLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        secondLabel.Location = new Point(11, 46);
        secondLabel.Name = ResourceStringCache.GetString(123383966);
        secondLabel.Size = new Size(121, 13);
        secondLabel.TabIndex = 89;
        secondLabel.Text = ResourceStringCache.GetString(123383977);
        FirstValueBox.BackColor = SystemColors.Window;
        FirstValueBox.Location = new Point(148, 13);
        FirstValueBox.Name = ResourceStringCache.GetString(123383989);
        FirstValueBox.Size = new Size(61, 20);
        FirstValueBox.TabIndex = 0;
        FirstValueBox.Text = ResourceStringCache.GetString(123384132);
        FirstValueBox.KeyPress += FirstValueBox_KeyPress;
        FirstValueBox.KeyUp += FirstValueBox_KeyUp;
        SecondValueBox.BackColor = SystemColors.Window;
        SecondValueBox.Location = new Point(148, 42);
        SecondValueBox.Name = ResourceStringCache.GetString(123384144);
        SecondValueBox.Size = new Size(61, 20);
        SecondValueBox.TabIndex = 1;
        SecondValueBox.Text = ResourceStringCache.GetString(123384172);
        SecondValueBox.KeyPress += SecondValueBox_KeyPress;
        SecondValueBox.KeyUp += SecondValueBox_KeyUp;
        thirdLabel.AutoSize = true;
        thirdLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        thirdLabel.Location = new Point(11, 75);
        thirdLabel.Name = ResourceStringCache.GetString(123384191);
        thirdLabel.Size = new Size(88, 13);
        thirdLabel.TabIndex = 131;
        thirdLabel.Text = ResourceStringCache.GetString(123384077);
        ThirdValueBox.BackColor = SystemColors.Window;
        ThirdValueBox.Location = new Point(148, 71);
        ThirdValueBox.Name = ResourceStringCache.GetString(123384087);
        ThirdValueBox.Size = new Size(61, 20);
        ThirdValueBox.TabIndex = 2;
        ThirdValueBox.Text = ResourceStringCache.GetString(123384099);
        ThirdValueBox.KeyPress += ThirdValueBox_KeyPress;
        ThirdValueBox.KeyUp += ThirdValueBox_KeyUp;
        SummaryGrid.AllowDrop = true;
        SummaryGrid.AllowUserToAddRows = false;
        SummaryGrid.AllowUserToDeleteRows = false;
        SummaryGrid.AllowUserToResizeColumns = false;
        SummaryGrid.AllowUserToResizeRows = false;
        SummaryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        SummaryGrid.BorderStyle = BorderStyle.None;
        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        columnHeaderStyle.BackColor = SystemColors.Control;
        columnHeaderStyle.ForeColor = SystemColors.WindowText;
        columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeaderStyle.WrapMode = DataGridViewTriState.True;
        SummaryGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        SummaryGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        SummaryGrid.Columns.AddRange(new DataGridViewColumn[] { nameColumn, countColumn, statusColumn });
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = SystemColors.Highlight;
        cellStyle.SelectionForeColor = SystemColors.HighlightText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        SummaryGrid.DefaultCellStyle = cellStyle;
        SummaryGrid.Enabled = false;
        SummaryGrid.Location = new Point(12, 12);
        SummaryGrid.MultiSelect = false;
        SummaryGrid.Name = ResourceStringCache.GetString(123384127);
        SummaryGrid.ReadOnly = true;
        SummaryGrid.RightToLeft = RightToLeft.No;
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        SummaryGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        SummaryGrid.RowHeadersVisible = false;
        rowsStyle.Format = ResourceStringCache.GetString(123384381);
        rowsStyle.NullValue = null;
        SummaryGrid.RowsDefaultCellStyle = rowsStyle;
        SummaryGrid.RowTemplate.Height = 20;
        SummaryGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        SummaryGrid.ScrollBars = ScrollBars.Vertical;
        SummaryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        SummaryGrid.Size = new Size(264, 123);
        SummaryGrid.TabIndex = 135;
        nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        nameCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        nameColumn.DefaultCellStyle = nameCellStyle;
        nameColumn.HeaderText = ResourceStringCache.GetString(123384256);
        nameColumn.Name = ResourceStringCache.GetString(123384276);
        nameColumn.ReadOnly = true;
        nameColumn.Resizable = DataGridViewTriState.False;
        nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        countColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        countCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        countColumn.DefaultCellStyle = countCellStyle;
        countColumn.HeaderText = ResourceStringCache.GetString(123384293);
        countColumn.Name = ResourceStringCache.GetString(123384304);
        countColumn.ReadOnly = true;
        countColumn.Resizable = DataGridViewTriState.False;
        countColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        countColumn.Width = 50;
        statusColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
        statusColumn.HeaderText = ResourceStringCache.GetString(123384206);
        statusColumn.Name = ResourceStringCache.GetString(123384455);
        statusColumn.ReadOnly = true;
        statusColumn.Resizable = DataGridViewTriState.False;
        statusColumn.Width = 44;
        ToleranceSpinner.DecimalPlaces = 3;
        ToleranceSpinner.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        ToleranceSpinner.Location = new Point(148, 13);
        ToleranceSpinner.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        ToleranceSpinner.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
        ToleranceSpinner.Name = ResourceStringCache.GetString(123384218);
        ToleranceSpinner.Size = new Size(61, 20);
        ToleranceSpinner.TabIndex = 0;
        toolTip.SetToolTip(ToleranceSpinner, ResourceStringCache.GetString(123384233));
        ToleranceSpinner.Value = new decimal(new int[] { 65, 0, 0, 131072 });
        ToleranceSpinner.KeyUp += ToleranceSpinner_KeyUp;
        thresholdButton.ImeMode = ImeMode.NoControl;
        thresholdButton.Location = new Point(215, 12);
        thresholdButton.Name = ResourceStringCache.GetString(123384246);
        thresholdButton.Size = new Size(25, 23);
        thresholdButton.TabIndex = 149;
        thresholdButton.Text = ResourceStringCache.GetString(123387480);
        thresholdButton.UseVisualStyleBackColor = true;
        thresholdButton.Click += ThresholdButton_Click;
        toleranceLabel.AutoSize = true;
        toleranceLabel.Location = new Point(11, 17);
        toleranceLabel.Name = ResourceStringCache.GetString(123387478);
        toleranceLabel.Size = new Size(107, 13);
        toleranceLabel.TabIndex = 0;
        toleranceLabel.Text = ResourceStringCache.GetString(123387489);
        CustomModeRadio.AutoSize = true;
        CustomModeRadio.Location = new Point(11, 69);
        CustomModeRadio.Name = ResourceStringCache.GetString(123387404);
        CustomModeRadio.Size = new Size(77, 17);
        CustomModeRadio.TabIndex = 2;
        CustomModeRadio.Text = ResourceStringCache.GetString(123387410);
        CustomModeRadio.UseVisualStyleBackColor = true;
        CustomModeRadio.CheckedChanged += CustomModeRadio_CheckedChanged;
        defaultModeRadio.AutoSize = true;
        defaultModeRadio.Location = new Point(11, 13);
        defaultModeRadio.Name = ResourceStringCache.GetString(123387425);
        defaultModeRadio.Size = new Size(184, 17);
        defaultModeRadio.TabIndex = 0;
        defaultModeRadio.Text = ResourceStringCache.GetString(123387443);
        defaultModeRadio.UseVisualStyleBackColor = true;
        optionsTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        optionsTabs.Controls.Add(modeTab);
        optionsTabs.Controls.Add(toleranceTab);
        optionsTabs.Controls.Add(samplingTab);
        optionsTabs.Location = new Point(12, 291);
        optionsTabs.Name = ResourceStringCache.GetString(123387604);
        optionsTabs.SelectedIndex = 0;
        optionsTabs.Size = new Size(265, 125);
        optionsTabs.TabIndex = 190;
        modeTab.BackColor = SystemColors.Control;
        modeTab.Controls.Add(CustomModeRadio);
        modeTab.Controls.Add(customRangeButton);
        modeTab.Controls.Add(modeHintLabel);
        modeTab.Controls.Add(customRangeLabel);
        modeTab.Controls.Add(defaultModeRadio);
        modeTab.Location = new Point(4, 22);
        modeTab.Name = ResourceStringCache.GetString(123387642);
        modeTab.Padding = new Padding(3);
        modeTab.Size = new Size(257, 99);
        modeTab.TabIndex = 0;
        modeTab.Text = ResourceStringCache.GetString(123387528);
        customRangeButton.Enabled = false;
        customRangeButton.Location = new Point(215, 67);
        customRangeButton.Name = ResourceStringCache.GetString(123387537);
        customRangeButton.Size = new Size(25, 21);
        customRangeButton.TabIndex = 194;
        customRangeButton.Text = ResourceStringCache.GetString(123387480);
        customRangeButton.UseVisualStyleBackColor = true;
        customRangeButton.Click += CustomRangeButton_Click;
        modeHintLabel.AutoSize = true;
        modeHintLabel.Location = new Point(11, 43);
        modeHintLabel.Name = ResourceStringCache.GetString(123387558);
        modeHintLabel.Size = new Size(193, 13);
        modeHintLabel.TabIndex = 194;
        modeHintLabel.Text = ResourceStringCache.GetString(123387569);
        customRangeLabel.AutoSize = true;
        customRangeLabel.Enabled = false;
        customRangeLabel.Location = new Point(110, 71);
        customRangeLabel.Name = ResourceStringCache.GetString(123387745);
        customRangeLabel.Size = new Size(99, 13);
        customRangeLabel.TabIndex = 193;
        customRangeLabel.Text = ResourceStringCache.GetString(123387760);
        toleranceTab.BackColor = SystemColors.Control;
        toleranceTab.Controls.Add(toleranceNoteLabel);
        toleranceTab.Controls.Add(toleranceInfoLabel);
        toleranceTab.Controls.Add(thresholdButton);
        toleranceTab.Controls.Add(toleranceLabel);
        toleranceTab.Controls.Add(ToleranceSpinner);
        toleranceTab.Location = new Point(4, 22);
        toleranceTab.Name = ResourceStringCache.GetString(123387672);
        toleranceTab.Padding = new Padding(3);
        toleranceTab.Size = new Size(257, 99);
        toleranceTab.TabIndex = 1;
        toleranceTab.Text = ResourceStringCache.GetString(123387689);
        toleranceNoteLabel.AutoSize = true;
        toleranceNoteLabel.Location = new Point(26, 68);
        toleranceNoteLabel.Name = ResourceStringCache.GetString(123387708);
        toleranceNoteLabel.Size = new Size(136, 13);
        toleranceNoteLabel.TabIndex = 152;
        toleranceNoteLabel.Text = ResourceStringCache.GetString(123387854);
        toleranceInfoLabel.AutoSize = true;
        toleranceInfoLabel.Location = new Point(26, 48);
        toleranceInfoLabel.Name = ResourceStringCache.GetString(123387887);
        toleranceInfoLabel.Size = new Size(214, 13);
        toleranceInfoLabel.TabIndex = 151;
        toleranceInfoLabel.Text = ResourceStringCache.GetString(123387897);
        samplingTab.BackColor = SystemColors.Control;
        samplingTab.Controls.Add(weightHintLabel);
        samplingTab.Controls.Add(sampleHintLabel);
        samplingTab.Controls.Add(LimitSpinner);
        samplingTab.Controls.Add(weightBox);
        samplingTab.Controls.Add(weightLabel);
        samplingTab.Controls.Add(sampleLabel);
        samplingTab.Location = new Point(4, 22);
        samplingTab.Name = ResourceStringCache.GetString(123387820);
        samplingTab.Padding = new Padding(3);
        samplingTab.Size = new Size(257, 99);
        samplingTab.TabIndex = 2;
        samplingTab.Text = ResourceStringCache.GetString(123387837);
        weightHintLabel.AutoSize = true;
        weightHintLabel.Font = new Font(ResourceStringCache.GetString(123384327), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        weightHintLabel.Location = new Point(11, 79);
        weightHintLabel.Name = ResourceStringCache.GetString(123386959);
        weightHintLabel.Size = new Size(82, 12);
        weightHintLabel.TabIndex = 185;
        weightHintLabel.Text = ResourceStringCache.GetString(123386987);
        sampleHintLabel.AutoSize = true;
        sampleHintLabel.Font = new Font(ResourceStringCache.GetString(123384327), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        sampleHintLabel.Location = new Point(11, 37);
        sampleHintLabel.Name = ResourceStringCache.GetString(123386992);
        sampleHintLabel.Size = new Size(69, 12);
        sampleHintLabel.TabIndex = 184;
        sampleHintLabel.Text = ResourceStringCache.GetString(123386910);
        LimitSpinner.Location = new Point(148, 13);
        LimitSpinner.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        LimitSpinner.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        LimitSpinner.Name = ResourceStringCache.GetString(123386918);
        LimitSpinner.Size = new Size(61, 20);
        LimitSpinner.TabIndex = 183;
        LimitSpinner.Value = new decimal(new int[] { 100, 0, 0, 0 });
        weightBox.Location = new Point(148, 55);
        weightBox.Name = ResourceStringCache.GetString(123387087);
        weightBox.Size = new Size(61, 20);
        weightBox.TabIndex = 179;
        weightBox.Text = ResourceStringCache.GetString(123387100);
        weightBox.KeyPress += WeightBox_KeyPress;
        weightBox.KeyUp += WeightBox_KeyUp;
        weightLabel.AutoSize = true;
        weightLabel.Location = new Point(11, 59);
        weightLabel.Name = ResourceStringCache.GetString(123387119);
        weightLabel.Size = new Size(127, 13);
        weightLabel.TabIndex = 177;
        weightLabel.Text = ResourceStringCache.GetString(123387130);
        sampleLabel.AutoSize = true;
        sampleLabel.Location = new Point(11, 17);
        sampleLabel.Name = ResourceStringCache.GetString(123387013);
        sampleLabel.Size = new Size(125, 13);
        sampleLabel.TabIndex = 181;
        sampleLabel.Text = ResourceStringCache.GetString(123387031);
        valuesTabs.Controls.Add(valuesTab);
        valuesTabs.Location = new Point(12, 146);
        valuesTabs.Name = ResourceStringCache.GetString(123387063);
        valuesTabs.SelectedIndex = 0;
        valuesTabs.Size = new Size(265, 134);
        valuesTabs.TabIndex = 191;
        valuesTab.BackColor = SystemColors.Control;
        valuesTab.Controls.Add(thirdUnitLabel);
        valuesTab.Controls.Add(firstLabel);
        valuesTab.Controls.Add(secondUnitLabel);
        valuesTab.Controls.Add(ThirdValueBox);
        valuesTab.Controls.Add(firstUnitLabel);
        valuesTab.Controls.Add(thirdLabel);
        valuesTab.Controls.Add(SecondValueBox);
        valuesTab.Controls.Add(secondLabel);
        valuesTab.Controls.Add(FirstValueBox);
        valuesTab.Location = new Point(4, 22);
        valuesTab.Name = ResourceStringCache.GetString(123387205);
        valuesTab.Padding = new Padding(3);
        valuesTab.Size = new Size(257, 108);
        valuesTab.TabIndex = 0;
        valuesTab.Text = ResourceStringCache.GetString(123387222);
        spareImageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        spareImageColumn.HeaderText = ResourceStringCache.GetString(123384206);
        spareImageColumn.Name = ResourceStringCache.GetString(123384507);
        spareImageColumn.ReadOnly = true;
        spareImageColumn.Resizable = DataGridViewTriState.False;
        spareImageColumn.Width = 44;
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        CancelButton = cancelButton;
        ClientSize = new Size(289, 471);
        Controls.Add(valuesTabs);
        Controls.Add(optionsTabs);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        Controls.Add(SummaryGrid);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123387253);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123387164);
        Load += ChartForm_Load;
        ((System.ComponentModel.ISupportInitialize)SummaryGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize)ToleranceSpinner).EndInit();
        optionsTabs.ResumeLayout(false);
        modeTab.ResumeLayout(false);
        modeTab.PerformLayout();
        toleranceTab.ResumeLayout(false);
        toleranceTab.PerformLayout();
        samplingTab.ResumeLayout(false);
        samplingTab.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)LimitSpinner).EndInit();
        valuesTabs.ResumeLayout(false);
        valuesTab.ResumeLayout(false);
        valuesTab.PerformLayout();
        ResumeLayout(false);
    }

    private sealed partial class LoadContext
    {
        /// <summary>
        /// Null until Load sets it to empty. Parallel CollectStatus calls write it, and each writes
        /// the same resource text.
        /// </summary>
        public string StatusText;

        /// <summary>
        /// Gives the nested class access to the owner's private mainForm field.
        /// </summary>
        public ChartForm Owner;

        /// <summary>
        /// Shared by the parallel CheckColumn calls started in Load.
        /// </summary>
        public bool Succeeded;

        /// <summary>
        /// An element missing one of its four corner nodes makes the node row report a problem;
        /// the scan stops at the first one.
        /// </summary>
        public void CollectStatus(Element element, ParallelLoopState loopState)
        {
            if (element.GetNodes().Any(node => node == null))
            {
                StatusText = ResourceStringCache.GetString(123384794);
                // Stop blocks new iterations, but calls already running can still finish and write
                // the same text.
                loopState.Stop();
            }
        }

        /// <summary>
        /// Every placed element of the column must have a material from ReportItems; entry 0 is the
        /// one skipped on load, so it does not count as a material.
        /// </summary>
        public void CheckColumn(int column)
        {
            // Columns map to NodesByLayer indexes, so NodesByLayer needs at least Width entries.
            foreach (Element element in Owner.mainForm.ModelData.NodesByLayer[column])
            {
                // With 4 ReportItems the valid indexes are 1 to 3, so a placed element with index
                // 0 or 4 fails. Unplaced elements are never checked.
                if (element.IsPlaced && (element.MaterialIndex < 1 || element.MaterialIndex >= Owner.mainForm.ReportItems.Count))
                {
                    // Calls only ever write false, so the order in which the threads finish cannot
                    // turn a failed check back into success.
                    Succeeded = false;
                }
            }
        }
    }
}
