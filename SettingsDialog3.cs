/*
 * Edits the clearance limits of the editor's current item in a modal dialog with four tabs:
 * height, crosswind, downwind and upwind. Each tab maps to one parameter record, except downwind,
 * which maps to two records chosen by a mode check box. Load copies each record's Visible,
 * Minimum, Scale and Maximum into the tab's controls, using a constructor default whenever Minimum
 * is 0. Each Auto check box unlocks its tab's two limit boxes, and unchecking it copies the main
 * value into them. OK parses every text box first, then writes the values back to the records and
 * to fields on the editor form, and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Every handler reaches the edited item through the static MainForm field, so that field must be
/// assigned before the dialog is loaded.
/// </summary>
public sealed class SettingsDialog3 : Form
{
    private IContainer components;
    private MainForm owner;
    /// <summary>
    /// Static, so one editor is shared by every instance of the dialog; if it is null when Load
    /// runs, LoadValues throws NullReferenceException.
    /// </summary>
    public static ItemEditorForm2 MainForm;
    /// <summary>
    /// The five defaults below are parsed once in the constructor. They stand in for a record whose
    /// Minimum is 0, and the crosswind default also refills the limit boxes after a parse error.
    /// </summary>
    private float defaultHeight;
    private float defaultCrosswind;
    private float defaultDownwindWeight;
    private float defaultDownwindSpeed;
    private float defaultUpwind;
    private TabPage upwindTab;
    private GroupBox upwindGroup;
    private GroupBox upwindLimitsGroup;
    private CheckBox upwindAutoCheck;
    internal TextBox extraLimitBox;
    private Label upwindOffsetUnitLabel;
    internal TextBox extraOffsetBox;
    private Label upwindLimitUnitLabel;
    private Label upwindOffsetLabel;
    private Label upwindLimitLabel;
    private Label upwindValueUnitLabel;
    private Label upwindValueLabel;
    internal NumericUpDown extraNumeric;
    private TabPage downwindTab;
    private GroupBox downwindGroup;
    private GroupBox downwindLimitsGroup;
    private CheckBox downwindAutoCheck;
    private CheckBox speedModeCheck;
    internal TextBox splitLimitBox;
    private Label splitLimitUnitLabel;
    private Label splitOffsetLabel;
    private Label splitLimitLabel;
    internal TextBox splitOffsetBox;
    private Label splitOffsetUnitLabel;
    private Label splitValueLabel;
    internal TextBox splitValueBox;
    private Label splitValueUnitLabel;
    private TabPage crosswindTab;
    private GroupBox crosswindGroup;
    private GroupBox crosswindLimitsGroup;
    internal TextBox rangeLowBox;
    internal TextBox rangeHighBox;
    private CheckBox crosswindAutoCheck;
    private Label rangeHighLabel;
    private Label rangeLowLabel;
    private Label rangeValueLabel;
    internal NumericUpDown rangeNumeric;
    private TabPage heightTab;
    private GroupBox heightGroup;
    private Label startValueLabel;
    private GroupBox heightLimitsGroup;
    private CheckBox heightAutoCheck;
    internal TextBox startLimitBox;
    internal TextBox startOffsetBox;
    internal float ExtraValue1;
    internal float ExtraValue2;
    internal float ExtraValue3;
    internal float ExtraValue4;
    internal float ExtraValue5;
    private Label startLimitUnitLabel;
    private Label startLimitLabel;
    private Label startOffsetUnitLabel;
    private Label startOffsetLabel;
    private Label startValueUnitLabel;
    internal TextBox startValueBox;
    private TabControl tabControl;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// InitializeComponent runs first so the controls exist before Load. Each text goes through
    /// Convert.ToSingle with the current culture. A null text yields 0, and a non-numeric one
    /// throws FormatException, so the dialog is never built.
    /// </summary>
    public SettingsDialog3(MainForm owner, string heightText, string crosswindText, string downwindWeightText, string downwindSpeedText, string upwindText)
	{
        this.InitializeComponent();
		this.owner = owner;
		this.defaultHeight = Convert.ToSingle(heightText);
        this.defaultCrosswind = Convert.ToSingle(crosswindText);
        this.defaultDownwindWeight = Convert.ToSingle(downwindWeightText);
        this.defaultDownwindSpeed = Convert.ToSingle(downwindSpeedText);
        this.defaultUpwind = Convert.ToSingle(upwindText);
	}

    private void SettingsDialog3_Load(object sender, EventArgs e)
    {
        // Load fires after construction and before the first paint, so the boxes are filled from
        // the current item every time the dialog is shown.
        LoadValues();
    }
    private void LoadValues()
    {
        // Setting Checked from its designer value of false to true fires the Auto handler and
        // unlocks the limit boxes. Leaving it false fires nothing, so the boxes stay locked and
        // keep the record's own Scale and Maximum.
        this.heightAutoCheck.Checked = SettingsDialog3.MainForm.CurrentItem.Parameter1.Visible;
        // A Minimum of 0 counts as unset and is replaced by the default just below. "##.# " keeps
        // one decimal and adds a trailing space, so 12.34 shows as "12.3 ".
        this.startValueBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter1.Minimum).ToString("##.# ");
        if (SettingsDialog3.MainForm.CurrentItem.Parameter1.Minimum == 0f)
        {
            this.startValueBox.Text = (this.defaultHeight).ToString("##.# ");
        }
        this.startLimitBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter1.Scale).ToString("##.# ");
        this.startOffsetBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter1.Maximum).ToString("##.# ");
        this.crosswindAutoCheck.Checked = SettingsDialog3.MainForm.CurrentItem.Parameter2.Visible;
        // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
        // Minimum..Maximum, so the stored Minimum must fit the control's range.
        this.rangeNumeric.Value = Convert.ToDecimal(SettingsDialog3.MainForm.CurrentItem.Parameter2.Minimum);
        if (SettingsDialog3.MainForm.CurrentItem.Parameter2.Minimum == 0f)
        {
            this.rangeNumeric.Value = Convert.ToDecimal(this.defaultCrosswind);
        }
        // "#.## " has no required digits, so 0.456 shows as ".46 " with no leading zero.
        this.rangeLowBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter2.Scale).ToString("#.## ");
        this.rangeHighBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter2.Maximum).ToString("#.## ");
        this.downwindAutoCheck.Checked = SettingsDialog3.MainForm.CurrentItem.Parameter3.Visible;
        // The downwind group keeps two records: Parameter3 in tonnes and Parameter4 in speed
        // units. The flag chooses which one fills the shared boxes.
        this.speedModeCheck.Checked = SettingsDialog3.MainForm.CurrentItem.Parameter3.IsLogarithmic;
        // Setting speedModeCheck just above already ran its handler, which put the default into
        // splitValueBox. These branches run afterwards and overwrite it with the stored record.
        // Exactly one of the two branches runs.
        if (!this.speedModeCheck.Checked)
        {
            // Weight mode uses "###.#" with no trailing space, so 80.26 shows as "80.3".
            this.splitValueBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter3.Minimum).ToString("###.#");
            if (SettingsDialog3.MainForm.CurrentItem.Parameter3.Minimum == 0f)
            {
                this.splitValueBox.Text = (this.defaultDownwindWeight).ToString("###.#");
            }
            this.splitLimitBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter3.Scale).ToString("###.#");
            this.splitOffsetBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter3.Maximum).ToString("###.#");
        }
        else if (this.speedModeCheck.Checked)
        {
            this.splitValueBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter4.Minimum).ToString("##.# ");
            if (SettingsDialog3.MainForm.CurrentItem.Parameter4.Minimum == 0f)
            {
                this.splitValueBox.Text = (this.defaultDownwindSpeed).ToString("##.# ");
            }
            this.splitLimitBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter4.Scale).ToString("##.# ");
            this.splitOffsetBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter4.Maximum).ToString("##.# ");
        }
        this.upwindAutoCheck.Checked = SettingsDialog3.MainForm.CurrentItem.Parameter5.Visible;
        this.extraNumeric.Value = Convert.ToDecimal(SettingsDialog3.MainForm.CurrentItem.Parameter5.Minimum);
        if (SettingsDialog3.MainForm.CurrentItem.Parameter5.Minimum == 0f)
        {
            this.extraNumeric.Value = Convert.ToDecimal(this.defaultUpwind);
        }
        this.extraLimitBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter5.Scale).ToString("#.## ");
        this.extraOffsetBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter5.Maximum).ToString("#.## ");
    }

    /// <summary>
    /// Fires on user clicks and also when code sets Checked, from LoadValues,
    /// downwindAutoCheck_CheckedChanged and okButton_Click. The value box always receives the
    /// mode's default rather than the stored Minimum, while the limit boxes receive the stored
    /// Scale and Maximum of the matching record.
    /// </summary>
    private void speedModeCheck_CheckedChanged(object sender, EventArgs e)
    {
        if (this.speedModeCheck.Checked)
        {
            this.splitValueBox.Text = (this.defaultDownwindSpeed).ToString("##.# ");
            this.splitLimitBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter4.Scale).ToString("##.# ");
            this.splitOffsetBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter4.Maximum).ToString("##.# ");
            this.splitValueUnitLabel.Text = "h";
            this.splitLimitUnitLabel.Text = "h";
            this.splitOffsetUnitLabel.Text = "h";
            return;
        }
        if (!this.speedModeCheck.Checked)
        {
            this.splitValueBox.Text = (this.defaultDownwindWeight).ToString("###.#");
            this.splitLimitBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter3.Scale).ToString("###.#");
            this.splitOffsetBox.Text = (SettingsDialog3.MainForm.CurrentItem.Parameter3.Maximum).ToString("###.#");
            this.splitValueUnitLabel.Text = "T";
            this.splitLimitUnitLabel.Text = "T";
            this.splitOffsetUnitLabel.Text = "T";
        }
    }

    /// <summary>
    /// Checked makes the limit boxes editable. Unchecked locks them and copies the current value
    /// once; later edits to the value box do not follow.
    /// </summary>
    private void heightAutoCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.startLimitBox.ReadOnly = !this.heightAutoCheck.Checked;
        this.startOffsetBox.ReadOnly = !this.heightAutoCheck.Checked;
        if (!this.heightAutoCheck.Checked)
        {
            this.startLimitBox.Text = this.startValueBox.Text;
            this.startOffsetBox.Text = this.startValueBox.Text;
        }
    }
    private void crosswindAutoCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.rangeLowBox.ReadOnly = !this.crosswindAutoCheck.Checked;
        this.rangeHighBox.ReadOnly = !this.crosswindAutoCheck.Checked;
        if (!this.crosswindAutoCheck.Checked)
        {
            // decimal.ToString with "#.## " turns 0.3 into ".3 ".
            this.rangeLowBox.Text = (this.rangeNumeric.Value).ToString("#.## ");
            this.rangeHighBox.Text = (this.rangeNumeric.Value).ToString("#.## ");
        }
    }

    /// <summary>
    /// Validated fires after the box loses focus. Read-only boxes can still take focus, so this
    /// also runs while the limits are locked.
    /// </summary>
    private void rangeLowBox_Validated(object sender, EventArgs e)
    {
        ValidateRange();
    }

    private void rangeHighBox_Validated(object sender, EventArgs e)
    {
        ValidateRange();
    }

    /// <summary>
    /// The two crosswind limit boxes are always toggled together, so their ReadOnly flags match and
    /// both texts are parsed. On a parse error both boxes are reset to the crosswind default before
    /// the OK state is refreshed.
    /// </summary>
    private void ValidateRange()
    {
        try
        {
            if (this.rangeLowBox.ReadOnly == this.rangeHighBox.ReadOnly)
            {
                float low = Convert.ToSingle(this.rangeLowBox.Text);
                float high = Convert.ToSingle(this.rangeHighBox.Text);
            }
        }
        catch (Exception)
        {
            MessageBox.Show("Incorrect Slope for Crosswind Limits!", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            this.rangeLowBox.Text = (this.defaultCrosswind).ToString("#.## ");
            this.rangeHighBox.Text = (this.defaultCrosswind).ToString("#.## ");
        }
        // Within this dialog, this is the only place the OK button's enabled state is recomputed,
        // so it changes only when a crosswind limit box loses focus.
        this.UpdateOkButton();
    }

    private void downwindAutoCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.splitLimitBox.ReadOnly = !this.downwindAutoCheck.Checked;
        this.splitOffsetBox.ReadOnly = !this.downwindAutoCheck.Checked;
        // The mode box is usable only while downwind Auto is on, matching its designer state of
        // disabled.
        this.speedModeCheck.Enabled = this.downwindAutoCheck.Checked;
        if (!this.downwindAutoCheck.Checked)
        {
            // The mode is cleared before the copy. If speed mode was on, clearing it fires its
            // handler, which puts the tonne default and the Parameter3 values in the boxes; the
            // limits then follow the value, as for the other Auto boxes.
            this.speedModeCheck.Checked = false;
            this.splitLimitBox.Text = this.splitValueBox.Text;
            this.splitOffsetBox.Text = this.splitValueBox.Text;
        }
    }

    private void upwindAutoCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.extraLimitBox.ReadOnly = !this.upwindAutoCheck.Checked;
        this.extraOffsetBox.ReadOnly = !this.upwindAutoCheck.Checked;
        if (!this.upwindAutoCheck.Checked)
        {
            this.extraLimitBox.Text = (this.extraNumeric.Value).ToString("#.## ");
            this.extraOffsetBox.Text = (this.extraNumeric.Value).ToString("#.## ");
        }
    }

    /// <summary>
    /// Works in two passes. The first pass only parses every text box, and any failure shows a
    /// message and leaves the dialog open with nothing written. The NumericUpDown values are
    /// already decimals and are not checked.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        bool hasError = false;
        try
        {
            Convert.ToSingle(this.startValueBox.Text);
            Convert.ToSingle(this.startLimitBox.Text);
            Convert.ToSingle(this.startOffsetBox.Text);
            Convert.ToSingle(this.rangeLowBox.Text);
            Convert.ToSingle(this.rangeHighBox.Text);
            Convert.ToSingle(this.splitValueBox.Text);
            Convert.ToSingle(this.splitLimitBox.Text);
            Convert.ToSingle(this.splitOffsetBox.Text);
            Convert.ToSingle(this.extraLimitBox.Text);
            Convert.ToSingle(this.extraOffsetBox.Text);
        }
        catch (Exception)
        {
            hasError = true;
            MessageBox.Show(Messages.InvalidNumber, Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        if (!hasError)
        {
            // Each box is parsed again here; the text is unchanged since the check pass, so these
            // conversions succeed.
            SettingsDialog3.MainForm.DensityBox.Text = this.startValueBox.Text;
            SettingsDialog3.MainForm.CurrentItem.Parameter1.Visible = this.heightAutoCheck.Checked;
            SettingsDialog3.MainForm.CurrentItem.Parameter1.Minimum = Convert.ToSingle(this.startValueBox.Text);
            SettingsDialog3.MainForm.CurrentItem.Parameter1.Scale = Convert.ToSingle(this.startLimitBox.Text);
            SettingsDialog3.MainForm.CurrentItem.Parameter1.Maximum = Convert.ToSingle(this.startOffsetBox.Text);
            SettingsDialog3.MainForm.RatioSpin.Value = Convert.ToDecimal(this.rangeNumeric.Value);
            SettingsDialog3.MainForm.CurrentItem.Parameter2.Visible = this.crosswindAutoCheck.Checked;
            SettingsDialog3.MainForm.CurrentItem.Parameter2.Minimum = Convert.ToSingle(this.rangeNumeric.Value);
            SettingsDialog3.MainForm.CurrentItem.Parameter2.Scale = Convert.ToSingle(this.rangeLowBox.Text);
            SettingsDialog3.MainForm.CurrentItem.Parameter2.Maximum = Convert.ToSingle(this.rangeHighBox.Text);
            if (!this.speedModeCheck.Checked)
            {
                SettingsDialog3.MainForm.HeightBox.Text = this.splitValueBox.Text;
                // Derives speed as sqrt(weight / height × 9.81). For a weight of 20 and a height
                // of 10, sqrt(19.62) = 4.43, shown as "4.4 ". With float arithmetic a height of 0
                // does not throw.
                float speed = (float)Math.Sqrt((double)(Convert.ToSingle(this.splitValueBox.Text) / Convert.ToSingle(this.startValueBox.Text) * 9.81f));
                SettingsDialog3.MainForm.VelocityBox.Text = speed.ToString("##.# ");
                SettingsDialog3.MainForm.CurrentItem.Parameter3.Visible = this.downwindAutoCheck.Checked;
                SettingsDialog3.MainForm.CurrentItem.Parameter3.Minimum = Convert.ToSingle(this.splitValueBox.Text);
                SettingsDialog3.MainForm.CurrentItem.Parameter3.Scale = Convert.ToSingle(this.splitLimitBox.Text);
                SettingsDialog3.MainForm.CurrentItem.Parameter3.Maximum = Convert.ToSingle(this.splitOffsetBox.Text);
                // The mode flag is saved on Parameter3, which is the record LoadValues reads it
                // from. In weight mode Parameter4 is left untouched.
                SettingsDialog3.MainForm.CurrentItem.Parameter3.IsLogarithmic = this.speedModeCheck.Checked;
            }
            else if (this.speedModeCheck.Checked)
            {
                // This is the inverse of the weight-mode formula: height / 9.81 × speed². For a
                // height of 10 and a speed of 4.4, 1.0194 × 19.36 = 19.7.
                float weight = Convert.ToSingle(this.startValueBox.Text) / 9.81f * Convert.ToSingle(this.splitValueBox.Text) * Convert.ToSingle(this.splitValueBox.Text);
                SettingsDialog3.MainForm.HeightBox.Text = weight.ToString("###.#");
                SettingsDialog3.MainForm.VelocityBox.Text = this.splitValueBox.Text;
                SettingsDialog3.MainForm.CurrentItem.Parameter3.Visible = this.downwindAutoCheck.Checked;
                SettingsDialog3.MainForm.CurrentItem.Parameter3.IsLogarithmic = this.speedModeCheck.Checked;
                SettingsDialog3.MainForm.CurrentItem.Parameter4.Visible = this.downwindAutoCheck.Checked;
                SettingsDialog3.MainForm.CurrentItem.Parameter4.Minimum = Convert.ToSingle(this.splitValueBox.Text);
                SettingsDialog3.MainForm.CurrentItem.Parameter4.Scale = Convert.ToSingle(this.splitLimitBox.Text);
                SettingsDialog3.MainForm.CurrentItem.Parameter4.Maximum = Convert.ToSingle(this.splitOffsetBox.Text);
                SettingsDialog3.MainForm.CurrentItem.Parameter4.IsLogarithmic = this.speedModeCheck.Checked;
            }
            // The records are already written at this point. Clearing the mode fires its handler,
            // which refills the downwind boxes with tonne values before the dialog closes.
            this.speedModeCheck.Checked = false;
            SettingsDialog3.MainForm.DepthSpin.Value = Convert.ToDecimal(this.extraNumeric.Value);
            SettingsDialog3.MainForm.CurrentItem.Parameter5.Visible = this.upwindAutoCheck.Checked;
            SettingsDialog3.MainForm.CurrentItem.Parameter5.Minimum = Convert.ToSingle(this.extraNumeric.Value);
            SettingsDialog3.MainForm.CurrentItem.Parameter5.Scale = Convert.ToSingle(this.extraLimitBox.Text);
            SettingsDialog3.MainForm.CurrentItem.Parameter5.Maximum = Convert.ToSingle(this.extraOffsetBox.Text);
            // When none of the four tabs has Auto checked, the editor's section kind is reset to
            // its first entry.
            if (!this.heightAutoCheck.Checked && !this.crosswindAutoCheck.Checked && !this.downwindAutoCheck.Checked && !this.upwindAutoCheck.Checked)
            {
                SettingsDialog3.MainForm.SectionKindComboBox.SelectedIndex = 0;
            }
            base.Close();
        }
    }
    /// <summary>
    /// OK is enabled only when the height value parses to a number above 0. A height text that does
    /// not parse disables it too.
    /// </summary>
    private void UpdateOkButton()
    {
        float height;
        // float.TryParse accepts leading and trailing white space, so formatted texts such as
        // "12.3 " pass this check.
        if (!float.TryParse(this.startValueBox.Text, out height))
        {
            this.okButton.Enabled = false;
            return;
        }
        if (Convert.ToSingle(this.startValueBox.Text) <= 0f)
        {
            this.okButton.Enabled = false;
        }
        else
        {
            this.okButton.Enabled = true;
        }
        if (Convert.ToSingle(this.startValueBox.Text) <= 0f)
        {
            this.okButton.Enabled = false;
        }
        else
        {
            this.okButton.Enabled = true;
        }
        if (Convert.ToSingle(this.startValueBox.Text) <= 0f)
        {
            this.okButton.Enabled = false;
        }
        else
        {
            this.okButton.Enabled = true;
        }
        if (Convert.ToSingle(this.startValueBox.Text) <= 0f)
        {
            this.okButton.Enabled = false;
            return;
        }
        this.okButton.Enabled = true;
    }
    /// <summary>
    /// KeyPreview is set in the designer, so the form sees Escape before the focused control does.
    /// The dialog closes without any record being written.
    /// </summary>
    private void SettingsDialog3_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            base.Close();
        }
    }

    /// <summary>
    /// Child controls are disposed by the base class through the Controls collection; components
    /// only holds designer-created non-control components when it exists.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
	/// <summary>
	/// Builds four tabs with the same layout: a value control at the top, then a limits group
	/// holding an Auto box and two limit boxes. The limit boxes start read-only and the Auto boxes
	/// start unchecked, which matches the locked state the Auto handlers produce. Only the
	/// crosswind limit boxes get Validated handlers. The Cancel button's DialogResult closes the
	/// modal dialog without running the OK path.
	/// </summary>
	private void InitializeComponent()
    {
        this.upwindTab = new System.Windows.Forms.TabPage();
        this.upwindGroup = new System.Windows.Forms.GroupBox();
        this.upwindLimitsGroup = new System.Windows.Forms.GroupBox();
        this.upwindAutoCheck = new System.Windows.Forms.CheckBox();
        this.extraLimitBox = new System.Windows.Forms.TextBox();
        this.upwindOffsetUnitLabel = new System.Windows.Forms.Label();
        this.extraOffsetBox = new System.Windows.Forms.TextBox();
        this.upwindLimitUnitLabel = new System.Windows.Forms.Label();
        this.upwindOffsetLabel = new System.Windows.Forms.Label();
        this.upwindLimitLabel = new System.Windows.Forms.Label();
        this.upwindValueUnitLabel = new System.Windows.Forms.Label();
        this.upwindValueLabel = new System.Windows.Forms.Label();
        this.extraNumeric = new System.Windows.Forms.NumericUpDown();
        this.downwindTab = new System.Windows.Forms.TabPage();
        this.downwindGroup = new System.Windows.Forms.GroupBox();
        this.downwindLimitsGroup = new System.Windows.Forms.GroupBox();
        this.downwindAutoCheck = new System.Windows.Forms.CheckBox();
        this.speedModeCheck = new System.Windows.Forms.CheckBox();
        this.splitLimitBox = new System.Windows.Forms.TextBox();
        this.splitLimitUnitLabel = new System.Windows.Forms.Label();
        this.splitOffsetLabel = new System.Windows.Forms.Label();
        this.splitLimitLabel = new System.Windows.Forms.Label();
        this.splitOffsetBox = new System.Windows.Forms.TextBox();
        this.splitOffsetUnitLabel = new System.Windows.Forms.Label();
        this.splitValueLabel = new System.Windows.Forms.Label();
        this.splitValueBox = new System.Windows.Forms.TextBox();
        this.splitValueUnitLabel = new System.Windows.Forms.Label();
        this.crosswindTab = new System.Windows.Forms.TabPage();
        this.crosswindGroup = new System.Windows.Forms.GroupBox();
        this.crosswindLimitsGroup = new System.Windows.Forms.GroupBox();
        this.rangeLowBox = new System.Windows.Forms.TextBox();
        this.rangeHighBox = new System.Windows.Forms.TextBox();
        this.crosswindAutoCheck = new System.Windows.Forms.CheckBox();
        this.rangeHighLabel = new System.Windows.Forms.Label();
        this.rangeLowLabel = new System.Windows.Forms.Label();
        this.rangeValueLabel = new System.Windows.Forms.Label();
        this.rangeNumeric = new System.Windows.Forms.NumericUpDown();
        this.heightTab = new System.Windows.Forms.TabPage();
        this.heightGroup = new System.Windows.Forms.GroupBox();
        this.startValueLabel = new System.Windows.Forms.Label();
        this.heightLimitsGroup = new System.Windows.Forms.GroupBox();
        this.heightAutoCheck = new System.Windows.Forms.CheckBox();
        this.startLimitBox = new System.Windows.Forms.TextBox();
        this.startOffsetBox = new System.Windows.Forms.TextBox();
        this.startLimitUnitLabel = new System.Windows.Forms.Label();
        this.startLimitLabel = new System.Windows.Forms.Label();
        this.startOffsetUnitLabel = new System.Windows.Forms.Label();
        this.startOffsetLabel = new System.Windows.Forms.Label();
        this.startValueUnitLabel = new System.Windows.Forms.Label();
        this.startValueBox = new System.Windows.Forms.TextBox();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.upwindTab.SuspendLayout();
        this.upwindGroup.SuspendLayout();
        this.upwindLimitsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.extraNumeric)).BeginInit();
        this.downwindTab.SuspendLayout();
        this.downwindGroup.SuspendLayout();
        this.downwindLimitsGroup.SuspendLayout();
        this.crosswindTab.SuspendLayout();
        this.crosswindGroup.SuspendLayout();
        this.crosswindLimitsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rangeNumeric)).BeginInit();
        this.heightTab.SuspendLayout();
        this.heightGroup.SuspendLayout();
        this.heightLimitsGroup.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // upwindTab
        // 
        this.upwindTab.BackColor = System.Drawing.SystemColors.Control;
        this.upwindTab.Controls.Add(this.upwindGroup);
        this.upwindTab.Location = new System.Drawing.Point(4, 22);
        this.upwindTab.Name = "upwindTab";
        this.upwindTab.Padding = new System.Windows.Forms.Padding(3);
        this.upwindTab.Size = new System.Drawing.Size(302, 144);
        this.upwindTab.TabIndex = 3;
        this.upwindTab.Text = "Upwind";
        // 
        // upwindGroup
        // 
        this.upwindGroup.Controls.Add(this.upwindLimitsGroup);
        this.upwindGroup.Controls.Add(this.upwindValueUnitLabel);
        this.upwindGroup.Controls.Add(this.upwindValueLabel);
        this.upwindGroup.Controls.Add(this.extraNumeric);
        this.upwindGroup.Location = new System.Drawing.Point(6, 6);
        this.upwindGroup.Name = "upwindGroup";
        this.upwindGroup.Size = new System.Drawing.Size(290, 132);
        this.upwindGroup.TabIndex = 0;
        this.upwindGroup.TabStop = false;
        this.upwindGroup.Text = "Obstructions";
        // 
        // upwindLimitsGroup
        // 
        this.upwindLimitsGroup.Controls.Add(this.upwindAutoCheck);
        this.upwindLimitsGroup.Controls.Add(this.extraLimitBox);
        this.upwindLimitsGroup.Controls.Add(this.upwindOffsetUnitLabel);
        this.upwindLimitsGroup.Controls.Add(this.extraOffsetBox);
        this.upwindLimitsGroup.Controls.Add(this.upwindLimitUnitLabel);
        this.upwindLimitsGroup.Controls.Add(this.upwindOffsetLabel);
        this.upwindLimitsGroup.Controls.Add(this.upwindLimitLabel);
        this.upwindLimitsGroup.Location = new System.Drawing.Point(6, 43);
        this.upwindLimitsGroup.Name = "upwindLimitsGroup";
        this.upwindLimitsGroup.Size = new System.Drawing.Size(278, 83);
        this.upwindLimitsGroup.TabIndex = 8;
        this.upwindLimitsGroup.TabStop = false;
        // 
        // upwindAutoCheck
        // 
        this.upwindAutoCheck.AutoSize = true;
        this.upwindAutoCheck.Location = new System.Drawing.Point(6, 0);
        this.upwindAutoCheck.Name = "upwindAutoCheck";
        this.upwindAutoCheck.Size = new System.Drawing.Size(52, 17);
        this.upwindAutoCheck.TabIndex = 0;
        this.upwindAutoCheck.Text = "Auto";
        this.upwindAutoCheck.UseVisualStyleBackColor = true;
        this.upwindAutoCheck.CheckedChanged += new System.EventHandler(this.upwindAutoCheck_CheckedChanged);
        // 
        // extraLimitBox
        // 
        this.extraLimitBox.Location = new System.Drawing.Point(167, 17);
        this.extraLimitBox.Name = "extraLimitBox";
        this.extraLimitBox.ReadOnly = true;
        this.extraLimitBox.Size = new System.Drawing.Size(55, 20);
        this.extraLimitBox.TabIndex = 165;
        this.extraLimitBox.Text = "0 ";
        this.extraLimitBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // upwindOffsetUnitLabel
        // 
        this.upwindOffsetUnitLabel.AutoSize = true;
        this.upwindOffsetUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upwindOffsetUnitLabel.Location = new System.Drawing.Point(228, 52);
        this.upwindOffsetUnitLabel.Name = "upwindOffsetUnitLabel";
        this.upwindOffsetUnitLabel.Size = new System.Drawing.Size(15, 13);
        this.upwindOffsetUnitLabel.TabIndex = 154;
        this.upwindOffsetUnitLabel.Text = "m";
        // 
        // extraOffsetBox
        // 
        this.extraOffsetBox.Location = new System.Drawing.Point(167, 48);
        this.extraOffsetBox.Name = "extraOffsetBox";
        this.extraOffsetBox.ReadOnly = true;
        this.extraOffsetBox.Size = new System.Drawing.Size(55, 20);
        this.extraOffsetBox.TabIndex = 166;
        this.extraOffsetBox.Text = "0 ";
        this.extraOffsetBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // upwindLimitUnitLabel
        // 
        this.upwindLimitUnitLabel.AutoSize = true;
        this.upwindLimitUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upwindLimitUnitLabel.Location = new System.Drawing.Point(228, 21);
        this.upwindLimitUnitLabel.Name = "upwindLimitUnitLabel";
        this.upwindLimitUnitLabel.Size = new System.Drawing.Size(15, 13);
        this.upwindLimitUnitLabel.TabIndex = 152;
        this.upwindLimitUnitLabel.Text = "m";
        // 
        // upwindOffsetLabel
        // 
        this.upwindOffsetLabel.AutoSize = true;
        this.upwindOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upwindOffsetLabel.Location = new System.Drawing.Point(96, 52);
        this.upwindOffsetLabel.Name = "upwindOffsetLabel";
        this.upwindOffsetLabel.Size = new System.Drawing.Size(70, 13);
        this.upwindOffsetLabel.TabIndex = 157;
        this.upwindOffsetLabel.Text = "Interval (m) :";
        // 
        // upwindLimitLabel
        // 
        this.upwindLimitLabel.AutoSize = true;
        this.upwindLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upwindLimitLabel.Location = new System.Drawing.Point(110, 21);
        this.upwindLimitLabel.Name = "upwindLimitLabel";
        this.upwindLimitLabel.Size = new System.Drawing.Size(56, 13);
        this.upwindLimitLabel.TabIndex = 158;
        this.upwindLimitLabel.Text = "Height (m):";
        // 
        // upwindValueUnitLabel
        // 
        this.upwindValueUnitLabel.AutoSize = true;
        this.upwindValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upwindValueUnitLabel.Location = new System.Drawing.Point(234, 21);
        this.upwindValueUnitLabel.Name = "upwindValueUnitLabel";
        this.upwindValueUnitLabel.Size = new System.Drawing.Size(15, 13);
        this.upwindValueUnitLabel.TabIndex = 137;
        this.upwindValueUnitLabel.Text = "m";
        // 
        // upwindValueLabel
        // 
        this.upwindValueLabel.AutoSize = true;
        this.upwindValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.upwindValueLabel.Location = new System.Drawing.Point(79, 20);
        this.upwindValueLabel.Name = "upwindValueLabel";
        this.upwindValueLabel.Size = new System.Drawing.Size(87, 13);
        this.upwindValueLabel.TabIndex = 159;
        this.upwindValueLabel.Text = "Height AGL (m):";
        // 
        // extraNumeric
        // 
        this.extraNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.extraNumeric.DecimalPlaces = 3;
        this.extraNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.extraNumeric.Location = new System.Drawing.Point(173, 17);
        this.extraNumeric.Name = "extraNumeric";
        this.extraNumeric.Size = new System.Drawing.Size(55, 20);
        this.extraNumeric.TabIndex = 170;
        this.extraNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.extraNumeric.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
        // 
        // downwindTab
        // 
        this.downwindTab.BackColor = System.Drawing.SystemColors.Control;
        this.downwindTab.Controls.Add(this.downwindGroup);
        this.downwindTab.ForeColor = System.Drawing.SystemColors.ControlText;
        this.downwindTab.Location = new System.Drawing.Point(4, 22);
        this.downwindTab.Name = "downwindTab";
        this.downwindTab.Padding = new System.Windows.Forms.Padding(3);
        this.downwindTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.downwindTab.Size = new System.Drawing.Size(302, 144);
        this.downwindTab.TabIndex = 2;
        this.downwindTab.Text = "Downwind";
        // 
        // downwindGroup
        // 
        this.downwindGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.downwindGroup.Controls.Add(this.downwindLimitsGroup);
        this.downwindGroup.Controls.Add(this.splitValueLabel);
        this.downwindGroup.Controls.Add(this.splitValueBox);
        this.downwindGroup.Controls.Add(this.splitValueUnitLabel);
        this.downwindGroup.Location = new System.Drawing.Point(6, 6);
        this.downwindGroup.Name = "downwindGroup";
        this.downwindGroup.Size = new System.Drawing.Size(290, 132);
        this.downwindGroup.TabIndex = 0;
        this.downwindGroup.TabStop = false;
        this.downwindGroup.Text = "Obstructions";
        // 
        // downwindLimitsGroup
        // 
        this.downwindLimitsGroup.Controls.Add(this.downwindAutoCheck);
        this.downwindLimitsGroup.Controls.Add(this.speedModeCheck);
        this.downwindLimitsGroup.Controls.Add(this.splitLimitBox);
        this.downwindLimitsGroup.Controls.Add(this.splitLimitUnitLabel);
        this.downwindLimitsGroup.Controls.Add(this.splitOffsetLabel);
        this.downwindLimitsGroup.Controls.Add(this.splitLimitLabel);
        this.downwindLimitsGroup.Controls.Add(this.splitOffsetBox);
        this.downwindLimitsGroup.Controls.Add(this.splitOffsetUnitLabel);
        this.downwindLimitsGroup.Location = new System.Drawing.Point(6, 43);
        this.downwindLimitsGroup.Name = "downwindLimitsGroup";
        this.downwindLimitsGroup.Size = new System.Drawing.Size(278, 83);
        this.downwindLimitsGroup.TabIndex = 8;
        this.downwindLimitsGroup.TabStop = false;
        // 
        // downwindAutoCheck
        // 
        this.downwindAutoCheck.AutoSize = true;
        this.downwindAutoCheck.Location = new System.Drawing.Point(6, 0);
        this.downwindAutoCheck.Name = "downwindAutoCheck";
        this.downwindAutoCheck.Size = new System.Drawing.Size(52, 17);
        this.downwindAutoCheck.TabIndex = 0;
        this.downwindAutoCheck.Text = "Auto";
        this.downwindAutoCheck.UseVisualStyleBackColor = true;
        this.downwindAutoCheck.CheckedChanged += new System.EventHandler(this.downwindAutoCheck_CheckedChanged);
        // 
        // speedModeCheck
        // 
        this.speedModeCheck.AutoSize = true;
        this.speedModeCheck.Enabled = false;
        this.speedModeCheck.Location = new System.Drawing.Point(6, 31);
        this.speedModeCheck.Name = "speedModeCheck";
        this.speedModeCheck.Size = new System.Drawing.Size(67, 17);
        this.speedModeCheck.TabIndex = 143;
        this.speedModeCheck.Text = "OTN 0295";
        this.speedModeCheck.UseVisualStyleBackColor = true;
        this.speedModeCheck.CheckedChanged += new System.EventHandler(this.speedModeCheck_CheckedChanged);
        // 
        // splitLimitBox
        // 
        this.splitLimitBox.Location = new System.Drawing.Point(167, 17);
        this.splitLimitBox.Name = "splitLimitBox";
        this.splitLimitBox.ReadOnly = true;
        this.splitLimitBox.Size = new System.Drawing.Size(55, 20);
        this.splitLimitBox.TabIndex = 2;
        this.splitLimitBox.Text = "0 ";
        this.splitLimitBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // splitLimitUnitLabel
        // 
        this.splitLimitUnitLabel.AutoSize = true;
        this.splitLimitUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitLimitUnitLabel.Location = new System.Drawing.Point(228, 21);
        this.splitLimitUnitLabel.Name = "splitLimitUnitLabel";
        this.splitLimitUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.splitLimitUnitLabel.TabIndex = 152;
        this.splitLimitUnitLabel.Text = "Tonne";
        // 
        // splitOffsetLabel
        // 
        this.splitOffsetLabel.AutoSize = true;
        this.splitOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitOffsetLabel.Location = new System.Drawing.Point(96, 52);
        this.splitOffsetLabel.Name = "splitOffsetLabel";
        this.splitOffsetLabel.Size = new System.Drawing.Size(70, 13);
        this.splitOffsetLabel.TabIndex = 138;
        this.splitOffsetLabel.Text = "Interval (m) :";
        // 
        // splitLimitLabel
        // 
        this.splitLimitLabel.AutoSize = true;
        this.splitLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitLimitLabel.Location = new System.Drawing.Point(110, 21);
        this.splitLimitLabel.Name = "splitLimitLabel";
        this.splitLimitLabel.Size = new System.Drawing.Size(56, 13);
        this.splitLimitLabel.TabIndex = 139;
        this.splitLimitLabel.Text = "Height (m):";
        // 
        // splitOffsetBox
        // 
        this.splitOffsetBox.Location = new System.Drawing.Point(167, 48);
        this.splitOffsetBox.Name = "splitOffsetBox";
        this.splitOffsetBox.ReadOnly = true;
        this.splitOffsetBox.Size = new System.Drawing.Size(55, 20);
        this.splitOffsetBox.TabIndex = 3;
        this.splitOffsetBox.Text = "0 ";
        this.splitOffsetBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // splitOffsetUnitLabel
        // 
        this.splitOffsetUnitLabel.AutoSize = true;
        this.splitOffsetUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitOffsetUnitLabel.Location = new System.Drawing.Point(228, 52);
        this.splitOffsetUnitLabel.Name = "splitOffsetUnitLabel";
        this.splitOffsetUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.splitOffsetUnitLabel.TabIndex = 151;
        this.splitOffsetUnitLabel.Text = "Tonne";
        // 
        // splitValueLabel
        // 
        this.splitValueLabel.AutoSize = true;
        this.splitValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitValueLabel.Location = new System.Drawing.Point(79, 20);
        this.splitValueLabel.Name = "splitValueLabel";
        this.splitValueLabel.Size = new System.Drawing.Size(87, 13);
        this.splitValueLabel.TabIndex = 153;
        this.splitValueLabel.Text = "Height AGL (m):";
        // 
        // splitValueBox
        // 
        this.splitValueBox.Location = new System.Drawing.Point(173, 17);
        this.splitValueBox.Name = "splitValueBox";
        this.splitValueBox.Size = new System.Drawing.Size(55, 20);
        this.splitValueBox.TabIndex = 1;
        this.splitValueBox.Text = "0 ";
        this.splitValueBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // splitValueUnitLabel
        // 
        this.splitValueUnitLabel.AutoSize = true;
        this.splitValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.splitValueUnitLabel.Location = new System.Drawing.Point(234, 21);
        this.splitValueUnitLabel.Name = "splitValueUnitLabel";
        this.splitValueUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.splitValueUnitLabel.TabIndex = 137;
        this.splitValueUnitLabel.Text = "Tonne";
        // 
        // crosswindTab
        // 
        this.crosswindTab.BackColor = System.Drawing.SystemColors.Control;
        this.crosswindTab.Controls.Add(this.crosswindGroup);
        this.crosswindTab.Location = new System.Drawing.Point(4, 22);
        this.crosswindTab.Name = "crosswindTab";
        this.crosswindTab.Padding = new System.Windows.Forms.Padding(3);
        this.crosswindTab.Size = new System.Drawing.Size(302, 144);
        this.crosswindTab.TabIndex = 1;
        this.crosswindTab.Text = "Crosswind";
        // 
        // crosswindGroup
        // 
        this.crosswindGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.crosswindGroup.Controls.Add(this.crosswindLimitsGroup);
        this.crosswindGroup.Controls.Add(this.rangeValueLabel);
        this.crosswindGroup.Controls.Add(this.rangeNumeric);
        this.crosswindGroup.Location = new System.Drawing.Point(6, 6);
        this.crosswindGroup.Name = "crosswindGroup";
        this.crosswindGroup.Size = new System.Drawing.Size(290, 132);
        this.crosswindGroup.TabIndex = 0;
        this.crosswindGroup.TabStop = false;
        this.crosswindGroup.Text = "Obstructions";
        // 
        // crosswindLimitsGroup
        // 
        this.crosswindLimitsGroup.Controls.Add(this.rangeLowBox);
        this.crosswindLimitsGroup.Controls.Add(this.rangeHighBox);
        this.crosswindLimitsGroup.Controls.Add(this.crosswindAutoCheck);
        this.crosswindLimitsGroup.Controls.Add(this.rangeHighLabel);
        this.crosswindLimitsGroup.Controls.Add(this.rangeLowLabel);
        this.crosswindLimitsGroup.Location = new System.Drawing.Point(6, 43);
        this.crosswindLimitsGroup.Name = "crosswindLimitsGroup";
        this.crosswindLimitsGroup.Size = new System.Drawing.Size(278, 83);
        this.crosswindLimitsGroup.TabIndex = 8;
        this.crosswindLimitsGroup.TabStop = false;
        // 
        // rangeLowBox
        // 
        this.rangeLowBox.Location = new System.Drawing.Point(167, 17);
        this.rangeLowBox.Name = "rangeLowBox";
        this.rangeLowBox.ReadOnly = true;
        this.rangeLowBox.Size = new System.Drawing.Size(55, 20);
        this.rangeLowBox.TabIndex = 163;
        this.rangeLowBox.Text = "0 ";
        this.rangeLowBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.rangeLowBox.Validated += new System.EventHandler(this.rangeLowBox_Validated);
        // 
        // rangeHighBox
        // 
        this.rangeHighBox.Location = new System.Drawing.Point(167, 48);
        this.rangeHighBox.Name = "rangeHighBox";
        this.rangeHighBox.ReadOnly = true;
        this.rangeHighBox.Size = new System.Drawing.Size(55, 20);
        this.rangeHighBox.TabIndex = 164;
        this.rangeHighBox.Text = "0 ";
        this.rangeHighBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.rangeHighBox.Validated += new System.EventHandler(this.rangeHighBox_Validated);
        // 
        // crosswindAutoCheck
        // 
        this.crosswindAutoCheck.AutoSize = true;
        this.crosswindAutoCheck.Location = new System.Drawing.Point(6, 0);
        this.crosswindAutoCheck.Name = "crosswindAutoCheck";
        this.crosswindAutoCheck.Size = new System.Drawing.Size(52, 17);
        this.crosswindAutoCheck.TabIndex = 0;
        this.crosswindAutoCheck.Text = "Auto";
        this.crosswindAutoCheck.UseVisualStyleBackColor = true;
        this.crosswindAutoCheck.CheckedChanged += new System.EventHandler(this.crosswindAutoCheck_CheckedChanged);
        // 
        // rangeHighLabel
        // 
        this.rangeHighLabel.AutoSize = true;
        this.rangeHighLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rangeHighLabel.Location = new System.Drawing.Point(96, 52);
        this.rangeHighLabel.Name = "rangeHighLabel";
        this.rangeHighLabel.Size = new System.Drawing.Size(70, 13);
        this.rangeHighLabel.TabIndex = 154;
        this.rangeHighLabel.Text = "Interval (m) :";
        // 
        // rangeLowLabel
        // 
        this.rangeLowLabel.AutoSize = true;
        this.rangeLowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rangeLowLabel.Location = new System.Drawing.Point(110, 21);
        this.rangeLowLabel.Name = "rangeLowLabel";
        this.rangeLowLabel.Size = new System.Drawing.Size(56, 13);
        this.rangeLowLabel.TabIndex = 155;
        this.rangeLowLabel.Text = "Height (m):";
        // 
        // rangeValueLabel
        // 
        this.rangeValueLabel.AutoSize = true;
        this.rangeValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rangeValueLabel.Location = new System.Drawing.Point(79, 20);
        this.rangeValueLabel.Name = "rangeValueLabel";
        this.rangeValueLabel.Size = new System.Drawing.Size(87, 13);
        this.rangeValueLabel.TabIndex = 156;
        this.rangeValueLabel.Text = "Height AGL (m):";
        // 
        // rangeNumeric
        // 
        this.rangeNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.rangeNumeric.DecimalPlaces = 3;
        this.rangeNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.rangeNumeric.Location = new System.Drawing.Point(173, 17);
        this.rangeNumeric.Maximum = new decimal(new int[] {
            499,
            0,
            0,
            196608});
        this.rangeNumeric.Name = "rangeNumeric";
        this.rangeNumeric.Size = new System.Drawing.Size(55, 20);
        this.rangeNumeric.TabIndex = 169;
        this.rangeNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.rangeNumeric.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
        // 
        // heightTab
        // 
        this.heightTab.BackColor = System.Drawing.SystemColors.Control;
        this.heightTab.Controls.Add(this.heightGroup);
        this.heightTab.Location = new System.Drawing.Point(4, 22);
        this.heightTab.Name = "heightTab";
        this.heightTab.Padding = new System.Windows.Forms.Padding(3);
        this.heightTab.Size = new System.Drawing.Size(302, 144);
        this.heightTab.TabIndex = 0;
        this.heightTab.Text = "Height";
        // 
        // heightGroup
        // 
        this.heightGroup.Controls.Add(this.startValueLabel);
        this.heightGroup.Controls.Add(this.heightLimitsGroup);
        this.heightGroup.Controls.Add(this.startValueUnitLabel);
        this.heightGroup.Controls.Add(this.startValueBox);
        this.heightGroup.Location = new System.Drawing.Point(6, 6);
        this.heightGroup.Name = "heightGroup";
        this.heightGroup.Size = new System.Drawing.Size(290, 132);
        this.heightGroup.TabIndex = 0;
        this.heightGroup.TabStop = false;
        this.heightGroup.Text = "Altitude";
        // 
        // startValueLabel
        // 
        this.startValueLabel.AutoSize = true;
        this.startValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startValueLabel.Location = new System.Drawing.Point(79, 20);
        this.startValueLabel.Name = "startValueLabel";
        this.startValueLabel.Size = new System.Drawing.Size(87, 13);
        this.startValueLabel.TabIndex = 159;
        this.startValueLabel.Text = "Height AGL (m):";
        // 
        // heightLimitsGroup
        // 
        this.heightLimitsGroup.Controls.Add(this.heightAutoCheck);
        this.heightLimitsGroup.Controls.Add(this.startLimitBox);
        this.heightLimitsGroup.Controls.Add(this.startOffsetBox);
        this.heightLimitsGroup.Controls.Add(this.startLimitUnitLabel);
        this.heightLimitsGroup.Controls.Add(this.startLimitLabel);
        this.heightLimitsGroup.Controls.Add(this.startOffsetUnitLabel);
        this.heightLimitsGroup.Controls.Add(this.startOffsetLabel);
        this.heightLimitsGroup.Location = new System.Drawing.Point(6, 43);
        this.heightLimitsGroup.Name = "heightLimitsGroup";
        this.heightLimitsGroup.Size = new System.Drawing.Size(278, 83);
        this.heightLimitsGroup.TabIndex = 8;
        this.heightLimitsGroup.TabStop = false;
        // 
        // heightAutoCheck
        // 
        this.heightAutoCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)));
        this.heightAutoCheck.AutoSize = true;
        this.heightAutoCheck.Location = new System.Drawing.Point(6, 0);
        this.heightAutoCheck.Name = "heightAutoCheck";
        this.heightAutoCheck.Size = new System.Drawing.Size(52, 17);
        this.heightAutoCheck.TabIndex = 0;
        this.heightAutoCheck.Text = "Auto";
        this.heightAutoCheck.UseVisualStyleBackColor = true;
        this.heightAutoCheck.CheckedChanged += new System.EventHandler(this.heightAutoCheck_CheckedChanged);
        // 
        // startLimitBox
        // 
        this.startLimitBox.Location = new System.Drawing.Point(167, 17);
        this.startLimitBox.Name = "startLimitBox";
        this.startLimitBox.ReadOnly = true;
        this.startLimitBox.Size = new System.Drawing.Size(55, 20);
        this.startLimitBox.TabIndex = 2;
        this.startLimitBox.Text = "0 ";
        this.startLimitBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // startOffsetBox
        // 
        this.startOffsetBox.Location = new System.Drawing.Point(167, 48);
        this.startOffsetBox.Name = "startOffsetBox";
        this.startOffsetBox.ReadOnly = true;
        this.startOffsetBox.Size = new System.Drawing.Size(55, 20);
        this.startOffsetBox.TabIndex = 3;
        this.startOffsetBox.Text = "0 ";
        this.startOffsetBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // startLimitUnitLabel
        // 
        this.startLimitUnitLabel.AutoSize = true;
        this.startLimitUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startLimitUnitLabel.Location = new System.Drawing.Point(228, 21);
        this.startLimitUnitLabel.Name = "startLimitUnitLabel";
        this.startLimitUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.startLimitUnitLabel.TabIndex = 144;
        this.startLimitUnitLabel.Text = "meters";
        // 
        // startLimitLabel
        // 
        this.startLimitLabel.AutoSize = true;
        this.startLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startLimitLabel.Location = new System.Drawing.Point(110, 21);
        this.startLimitLabel.Name = "startLimitLabel";
        this.startLimitLabel.Size = new System.Drawing.Size(56, 13);
        this.startLimitLabel.TabIndex = 158;
        this.startLimitLabel.Text = "Height (m):";
        // 
        // startOffsetUnitLabel
        // 
        this.startOffsetUnitLabel.AutoSize = true;
        this.startOffsetUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startOffsetUnitLabel.Location = new System.Drawing.Point(228, 52);
        this.startOffsetUnitLabel.Name = "startOffsetUnitLabel";
        this.startOffsetUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.startOffsetUnitLabel.TabIndex = 145;
        this.startOffsetUnitLabel.Text = "meters";
        // 
        // startOffsetLabel
        // 
        this.startOffsetLabel.AutoSize = true;
        this.startOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startOffsetLabel.Location = new System.Drawing.Point(96, 52);
        this.startOffsetLabel.Name = "startOffsetLabel";
        this.startOffsetLabel.Size = new System.Drawing.Size(70, 13);
        this.startOffsetLabel.TabIndex = 157;
        this.startOffsetLabel.Text = "Interval (m) :";
        // 
        // startValueUnitLabel
        // 
        this.startValueUnitLabel.AutoSize = true;
        this.startValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startValueUnitLabel.Location = new System.Drawing.Point(234, 21);
        this.startValueUnitLabel.Name = "startValueUnitLabel";
        this.startValueUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.startValueUnitLabel.TabIndex = 137;
        this.startValueUnitLabel.Text = "meters";
        // 
        // startValueBox
        // 
        this.startValueBox.Location = new System.Drawing.Point(173, 17);
        this.startValueBox.Name = "startValueBox";
        this.startValueBox.Size = new System.Drawing.Size(55, 20);
        this.startValueBox.TabIndex = 1;
        this.startValueBox.Text = "0 ";
        this.startValueBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)));
        this.tabControl.Controls.Add(this.heightTab);
        this.tabControl.Controls.Add(this.crosswindTab);
        this.tabControl.Controls.Add(this.downwindTab);
        this.tabControl.Controls.Add(this.upwindTab);
        this.tabControl.Location = new System.Drawing.Point(10, 11);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(310, 170);
        this.tabControl.TabIndex = 7;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.okButton.Location = new System.Drawing.Point(230, 196);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 0;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(149, 196);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // SettingsDialog3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(329, 231);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.tabControl);
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SettingsDialog3";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Clearance Limit Dimensions";
        this.Load += new System.EventHandler(this.SettingsDialog3_Load);
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SettingsDialog3_KeyUp);
        this.upwindTab.ResumeLayout(false);
        this.upwindGroup.ResumeLayout(false);
        this.upwindGroup.PerformLayout();
        this.upwindLimitsGroup.ResumeLayout(false);
        this.upwindLimitsGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.extraNumeric)).EndInit();
        this.downwindTab.ResumeLayout(false);
        this.downwindGroup.ResumeLayout(false);
        this.downwindGroup.PerformLayout();
        this.downwindLimitsGroup.ResumeLayout(false);
        this.downwindLimitsGroup.PerformLayout();
        this.crosswindTab.ResumeLayout(false);
        this.crosswindGroup.ResumeLayout(false);
        this.crosswindGroup.PerformLayout();
        this.crosswindLimitsGroup.ResumeLayout(false);
        this.crosswindLimitsGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rangeNumeric)).EndInit();
        this.heightTab.ResumeLayout(false);
        this.heightGroup.ResumeLayout(false);
        this.heightGroup.PerformLayout();
        this.heightLimitsGroup.ResumeLayout(false);
        this.heightLimitsGroup.PerformLayout();
        this.tabControl.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
