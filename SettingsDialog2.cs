/*
 * Edits four sections of settings for the item held by the static Instance editor, spread across
 * four tabs whose controls InitializeComponent builds and wires. On Load, LoadValues copies five
 * parameter records (Parameter1 to Parameter5) of Instance.CurrentItem into the controls, and the
 * third tab shows Parameter3 or Parameter4 according to the alternate check. Enable checkboxes
 * switch each section's range boxes on and off, and the lower-range boxes write an Offset straight
 * into the record when validated. The OK handler parses every text box first and writes back only
 * if all of them parse, then mirrors values into Instance's own controls and closes. Instance must
 * be assigned before the dialog loads, because every handler reads through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Numbers are parsed with Convert and the current culture, and edits reach the editor only by
/// writing through the static Instance.
/// </summary>
public sealed class SettingsDialog2 : Form
{
	private MainForm mainForm;

	/// <summary>
	/// Shared by every instance of this dialog. LoadValues, the Validated handlers and OK all read
	/// and write Instance.CurrentItem through it, so it must point at the editor before the dialog
	/// is shown.
	/// </summary>
	public static ItemEditorForm2 Instance;

	/// <summary>
	/// Parsed once in the constructor. LoadValues writes it into Parameter1.Scale only when the
	/// stored Scale is exactly 0.
	/// </summary>
	private float firstDefault;

	private float secondDefault;

	private float thirdDefault;

	/// <summary>
	/// Read only by ThirdAlternateCheck_CheckedChanged, which shows it in ThirdValueBox when the
	/// check turns on.
	/// </summary>
	private float thirdAlternateDefault;

	private float fourthDefault;

	private IContainer components;

	internal float ReserveValueOne;

	internal float ReserveValueTwo;

	internal float ReserveValueThree;

	internal float ReserveValueFour;

	internal float ReserveValueFive;

	private TabPage fourthTabPage;

	private TabPage thirdTabPage;

	private TabPage secondTabPage;

	private TabPage firstTabPage;

	private TabControl tabControl;

	/// <summary>
	/// On OK its text is parsed into Parameter1's Minimum, Scale and Maximum alike, and copied
	/// unparsed to Instance.DensityBox.
	/// </summary>
	internal TextBox FirstValueBox;

	internal TextBox FirstUpperBox;

	internal TextBox FirstLowerBox;

	private Label firstSeparatorLabel;

	private GroupBox firstGroupBox;

	private Button okButton;

	private Button cancelButton;

	private CheckBox firstEnableCheck;

	private GroupBox fourthGroupBox;

	private CheckBox fourthEnableCheck;

	private Label fourthUnitLabel;

	private GroupBox thirdGroupBox;

	/// <summary>
	/// When checked it selects Parameter4, and when unchecked Parameter3, for loading, Offset
	/// writes and saving. It starts disabled, and ThirdEnableCheck_CheckedChanged enables it only
	/// while the third section is enabled.
	/// </summary>
	private CheckBox thirdAlternateCheck;

	private CheckBox thirdEnableCheck;

	/// <summary>
	/// Shared by both third-section modes, so its text belongs to whichever record the alternate
	/// check selects at the moment OK is pressed.
	/// </summary>
	internal TextBox ThirdValueBox;

	private Label thirdUnitLabel;

	private GroupBox secondGroupBox;

	private CheckBox secondEnableCheck;

	private Label fourthSeparatorLabel;

	internal TextBox FourthUpperBox;

	internal TextBox ThirdLowerBox;

	private Label thirdSeparatorLabel;

	internal TextBox ThirdUpperBox;

	private Label secondSeparatorLabel;

	internal TextBox SecondUpperBox;

	private Label firstRangeUnitLabel;

	private Label fourthRangeUnitLabel;

	private Label thirdRangeUnitLabel;

	private Label secondRangeUnitLabel;

	private Label firstRangeLabel;

	private Label firstUnitLabel;

	private Label firstValueLabel;

	private Label fourthValueLabel;

	private Label thirdValueLabel;

	private Label secondValueLabel;

	internal TextBox SecondLowerBox;

	internal TextBox FourthLowerBox;

	/// <summary>
	/// A NumericUpDown holds a decimal, so OK does not need to test-parse it. Assigning a Value
	/// outside its Minimum..Maximum throws ArgumentOutOfRangeException.
	/// </summary>
	internal NumericUpDown SecondNumeric;

	internal NumericUpDown FourthNumeric;

	private GroupBox firstRangeGroup;

	private GroupBox secondRangeGroup;

	private Label secondRangeLabel;

	private GroupBox fourthRangeGroup;

	private Label fourthRangeLabel;

	private GroupBox thirdRangeGroup;

	private Label thirdRangeLabel;

	/// <summary>
	/// InitializeComponent runs first so the controls exist before anything else touches them. Each
	/// string goes through Convert.ToSingle with the current culture. Text that does not parse
	/// throws and the dialog is not built, and a null string gives 0, which LoadValues would then
	/// store as the default.
	/// </summary>
	public SettingsDialog2(MainForm owner, string firstValue, string secondValue, string thirdValue, string thirdAlternateValue, string fourthValue)
	{
		this.InitializeComponent();
		this.mainForm = owner;
		// For example "2.5" becomes 2.5f under a culture whose decimal separator is a period.
		this.firstDefault = System.Convert.ToSingle(firstValue);
		this.secondDefault = System.Convert.ToSingle(secondValue);
		this.thirdDefault = System.Convert.ToSingle(thirdValue);
		this.thirdAlternateDefault = System.Convert.ToSingle(thirdAlternateValue);
		this.fourthDefault = System.Convert.ToSingle(fourthValue);
	}

	/// <summary>
	/// Load fires once before the form is first shown, so the controls hold the record's values
	/// before the user sees them.
	/// </summary>
	private void SettingsDialog2_Load(object sender, EventArgs e)
	{
		this.LoadValues();
	}

	/// <summary>
	/// Fills each section from the item's stored record. A main value of exactly 0 counts as unset:
	/// it is replaced in the record itself by the default passed to the constructor, so the item
	/// changes even if the dialog is cancelled. For the alternate third value, the fallback is
	/// Parameter4.Minimum, not the constructor's default.
	/// </summary>
	private void LoadValues()
	{
		// Setting Checked fires FirstEnableCheck_CheckedChanged only if the value changes, and
		// that handler enables the range boxes or resets their text. The Text assignments come
		// after it so the stored bounds win.
		this.firstEnableCheck.Checked = SettingsDialog2.Instance.CurrentItem.Parameter1.IsAutoScale;
		bool flag = SettingsDialog2.Instance.CurrentItem.Parameter1.Scale == 0f;
		if (flag)
		{
			SettingsDialog2.Instance.CurrentItem.Parameter1.Scale = this.firstDefault;
		}
		// The format string comes from ResourceStringCache, and the same one is used for the first
		// section's value and both bounds.
		this.FirstValueBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter1.Scale.ToString(ResourceStringCache.GetString(123385388));
		this.FirstLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter1.LowerBound.ToString(ResourceStringCache.GetString(123385388));
		this.FirstUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter1.UpperBound.ToString(ResourceStringCache.GetString(123385388));
		this.secondEnableCheck.Checked = SettingsDialog2.Instance.CurrentItem.Parameter2.IsAutoScale;
		bool flag2 = SettingsDialog2.Instance.CurrentItem.Parameter2.Scale == 0f;
		if (flag2)
		{
			SettingsDialog2.Instance.CurrentItem.Parameter2.Scale = this.secondDefault;
		}
		// Assigning Value outside SecondNumeric's Minimum..Maximum throws
		// ArgumentOutOfRangeException, so a stored or default Scale beyond that range stops the
		// load.
		this.SecondNumeric.Value = System.Convert.ToDecimal(SettingsDialog2.Instance.CurrentItem.Parameter2.Scale);
		this.SecondLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter2.LowerBound.ToString(ResourceStringCache.GetString(123381830));
		this.SecondUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter2.UpperBound.ToString(ResourceStringCache.GetString(123381830));
		this.thirdEnableCheck.Checked = SettingsDialog2.Instance.CurrentItem.Parameter3.IsAutoScale;
		// Checking this fires ThirdAlternateCheck_CheckedChanged, which fills the third boxes from
		// the defaults and sets the unit label. The branch below then overwrites the three boxes
		// with stored values, so only the label set by the handler remains.
		this.thirdAlternateCheck.Checked = SettingsDialog2.Instance.CurrentItem.Parameter3.IsLogarithmic;
		bool @checked = this.thirdAlternateCheck.Checked;
		if (@checked)
		{
			// Example: a Parameter4.Scale of 0 with Minimum 3 is stored back as 3 and shown
			// formatted in ThirdValueBox.
			bool flag3 = SettingsDialog2.Instance.CurrentItem.Parameter4.Scale == 0f;
			if (flag3)
			{
				SettingsDialog2.Instance.CurrentItem.Parameter4.Scale = SettingsDialog2.Instance.CurrentItem.Parameter4.Minimum;
			}
			this.ThirdValueBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter4.Scale.ToString(ResourceStringCache.GetString(123385388));
			this.ThirdLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter4.LowerBound.ToString(ResourceStringCache.GetString(123385388));
			this.ThirdUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter4.UpperBound.ToString(ResourceStringCache.GetString(123385388));
		}
		else
		{
			bool flag4 = SettingsDialog2.Instance.CurrentItem.Parameter3.Scale == 0f;
			if (flag4)
			{
				SettingsDialog2.Instance.CurrentItem.Parameter3.Scale = this.thirdDefault;
			}
			this.ThirdValueBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter3.Scale.ToString(ResourceStringCache.GetString(123404156));
			this.ThirdLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter3.LowerBound.ToString(ResourceStringCache.GetString(123404156));
			this.ThirdUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter3.UpperBound.ToString(ResourceStringCache.GetString(123404156));
		}
		this.fourthEnableCheck.Checked = SettingsDialog2.Instance.CurrentItem.Parameter5.IsAutoScale;
		bool flag5 = SettingsDialog2.Instance.CurrentItem.Parameter5.Scale == 0f;
		if (flag5)
		{
			SettingsDialog2.Instance.CurrentItem.Parameter5.Scale = this.fourthDefault;
		}
		// FourthNumeric follows the same range rule as SecondNumeric.
		this.FourthNumeric.Value = System.Convert.ToDecimal(SettingsDialog2.Instance.CurrentItem.Parameter5.Scale);
		this.FourthLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter5.LowerBound.ToString(ResourceStringCache.GetString(123381830));
		this.FourthUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter5.UpperBound.ToString(ResourceStringCache.GetString(123381830));
	}

	/// <summary>
	/// Switching the third section refills its boxes. The value comes from the constructor
	/// defaults, not from the stored record, and the range comes from Parameter4 or Parameter3 to
	/// match. The unit label text changes with it.
	/// </summary>
	private void ThirdAlternateCheck_CheckedChanged(object sender, EventArgs e)
	{
		bool @checked = this.thirdAlternateCheck.Checked;
		if (@checked)
		{
			this.ThirdValueBox.Text = this.thirdAlternateDefault.ToString(ResourceStringCache.GetString(123385388));
			this.ThirdLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter4.LowerBound.ToString(ResourceStringCache.GetString(123385388));
			this.ThirdUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter4.UpperBound.ToString(ResourceStringCache.GetString(123381830));
			// Only this handler changes thirdUnitLabel, so the label shown after load depends on
			// whether LoadValues changed the check.
			this.thirdUnitLabel.Text = ResourceStringCache.GetString(123384010);
		}
		else
		{
			this.ThirdValueBox.Text = this.thirdDefault.ToString(ResourceStringCache.GetString(123404156));
			this.ThirdLowerBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter3.LowerBound.ToString(ResourceStringCache.GetString(123404156));
			this.ThirdUpperBox.Text = SettingsDialog2.Instance.CurrentItem.Parameter3.UpperBound.ToString(ResourceStringCache.GetString(123381830));
			this.thirdUnitLabel.Text = ResourceStringCache.GetString(123402979);
		}
	}

	/// <summary>
	/// The range boxes are editable only while the section is enabled. Unchecking also resets their
	/// text to resource strings, and OK will parse whatever text these leave.
	/// </summary>
	private void FirstEnableCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.FirstLowerBox.Enabled = this.firstEnableCheck.Checked;
		this.FirstUpperBox.Enabled = this.firstEnableCheck.Checked;
		bool flag = !this.firstEnableCheck.Checked;
		if (flag)
		{
			this.FirstLowerBox.Text = ResourceStringCache.GetString(123385388);
			this.FirstUpperBox.Text = ResourceStringCache.GetString(123391277);
		}
	}

	/// <summary>
	/// Runs when the box loses focus after validation. Parameter1.Offset gets the typed lower bound
	/// divided by 8, e.g. "4" gives 0.5. If the text does not parse, Offset keeps its old value.
	/// </summary>
	private void FirstLowerBox_Validated(object sender, EventArgs e)
	{
		try
		{
			// This writes to the record before OK, so the Offset stays changed even if the dialog
			// is then cancelled or closed with Escape. The upper box has no matching handler.
			SettingsDialog2.Instance.CurrentItem.Parameter1.Offset = System.Convert.ToSingle(this.FirstLowerBox.Text) / 8f;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Same pattern as FirstEnableCheck_CheckedChanged, with the second section's reset strings.
	/// </summary>
	private void SecondEnableCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.SecondLowerBox.Enabled = this.secondEnableCheck.Checked;
		this.SecondUpperBox.Enabled = this.secondEnableCheck.Checked;
		bool flag = !this.secondEnableCheck.Checked;
		if (flag)
		{
			this.SecondLowerBox.Text = ResourceStringCache.GetString(123381830);
			this.SecondUpperBox.Text = ResourceStringCache.GetString(123391277);
		}
	}

	private void SecondLowerBox_Validated(object sender, EventArgs e)
	{
		try
		{
			SettingsDialog2.Instance.CurrentItem.Parameter2.Offset = System.Convert.ToSingle(this.SecondLowerBox.Text) / 8f;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// This also gates thirdAlternateCheck, so the alternate mode can only be chosen while the
	/// third section is enabled.
	/// </summary>
	private void ThirdEnableCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.thirdAlternateCheck.Enabled = this.thirdEnableCheck.Checked;
		this.ThirdLowerBox.Enabled = this.thirdEnableCheck.Checked;
		this.ThirdUpperBox.Enabled = this.thirdEnableCheck.Checked;
		bool flag = !this.thirdEnableCheck.Checked;
		if (flag)
		{
			// Unchecking the alternate fires its handler, which refills the third boxes from
			// Parameter3 and the defaults. The two resets below come after it, so their text is
			// what remains.
			this.thirdAlternateCheck.Checked = false;
			this.ThirdLowerBox.Text = ResourceStringCache.GetString(123385388);
			this.ThirdUpperBox.Text = ResourceStringCache.GetString(123391277);
		}
	}

	/// <summary>
	/// The typed value divided by 8 goes to whichever record the alternate check currently selects,
	/// Parameter4 or Parameter3.
	/// </summary>
	private void ThirdLowerBox_Validated(object sender, EventArgs e)
	{
		try
		{
			// Both tests read the same check, so only one assignment runs. Example: "12" with the
			// check on gives Parameter4.Offset 1.5.
			bool flag = !this.thirdAlternateCheck.Checked;
			if (flag)
			{
				SettingsDialog2.Instance.CurrentItem.Parameter3.Offset = System.Convert.ToSingle(this.ThirdLowerBox.Text) / 8f;
			}
			bool @checked = this.thirdAlternateCheck.Checked;
			if (@checked)
			{
				SettingsDialog2.Instance.CurrentItem.Parameter4.Offset = System.Convert.ToSingle(this.ThirdLowerBox.Text) / 8f;
			}
		}
		catch (Exception)
		{
		}
	}

	private void FourthEnableCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.FourthLowerBox.Enabled = this.fourthEnableCheck.Checked;
		this.FourthUpperBox.Enabled = this.fourthEnableCheck.Checked;
		bool flag = !this.fourthEnableCheck.Checked;
		if (flag)
		{
			this.FourthLowerBox.Text = ResourceStringCache.GetString(123381830);
			this.FourthUpperBox.Text = ResourceStringCache.GetString(123391277);
		}
	}

	private void FourthLowerBox_Validated(object sender, EventArgs e)
	{
		try
		{
			// As in the first section, Parameter5.Offset gets the lower bound divided by 8 at
			// once, and text that does not parse leaves it unchanged.
			SettingsDialog2.Instance.CurrentItem.Parameter5.Offset = System.Convert.ToSingle(this.FourthLowerBox.Text) / 8f;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Works in two passes. The first only test-parses the ten text boxes, so one bad entry shows
	/// the error and returns with no record touched and the dialog still open. The second pass
	/// writes everything.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		bool flag = false;
		try
		{
			// The results are discarded, because only a thrown exception matters here. The two
			// NumericUpDown values are not checked since they are already decimals.
			System.Convert.ToSingle(this.FirstValueBox.Text);
			System.Convert.ToSingle(this.FirstLowerBox.Text);
			System.Convert.ToSingle(this.FirstUpperBox.Text);
			System.Convert.ToSingle(this.SecondLowerBox.Text);
			System.Convert.ToSingle(this.SecondUpperBox.Text);
			System.Convert.ToSingle(this.ThirdValueBox.Text);
			System.Convert.ToSingle(this.ThirdLowerBox.Text);
			System.Convert.ToSingle(this.ThirdUpperBox.Text);
			System.Convert.ToSingle(this.FourthLowerBox.Text);
			System.Convert.ToSingle(this.FourthUpperBox.Text);
		}
		catch (Exception)
		{
			flag = true;
			MessageBox.Show(Messages.InvalidNumber, Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		bool flag2 = !flag;
		if (flag2)
		{
			// Visible and IsAutoScale both follow the enable check, and Minimum, Scale and Maximum
			// all receive the same value. For example, "1.2" sets all three to 1.2.
			SettingsDialog2.Instance.CurrentItem.Parameter1.Visible = this.firstEnableCheck.Checked;
			SettingsDialog2.Instance.CurrentItem.Parameter1.IsAutoScale = this.firstEnableCheck.Checked;
			SettingsDialog2.Instance.CurrentItem.Parameter1.Minimum = System.Convert.ToSingle(this.FirstValueBox.Text);
			SettingsDialog2.Instance.CurrentItem.Parameter1.Scale = System.Convert.ToSingle(this.FirstValueBox.Text);
			SettingsDialog2.Instance.CurrentItem.Parameter1.Maximum = System.Convert.ToSingle(this.FirstValueBox.Text);
			SettingsDialog2.Instance.CurrentItem.Parameter1.LowerBound = System.Convert.ToSingle(this.FirstLowerBox.Text);
			SettingsDialog2.Instance.CurrentItem.Parameter1.UpperBound = System.Convert.ToSingle(this.FirstUpperBox.Text);
			// The raw text, not the parsed number, goes to the editor's box.
			SettingsDialog2.Instance.DensityBox.Text = this.FirstValueBox.Text;
			SettingsDialog2.Instance.CurrentItem.Parameter2.Visible = this.secondEnableCheck.Checked;
			SettingsDialog2.Instance.CurrentItem.Parameter2.IsAutoScale = this.secondEnableCheck.Checked;
			SettingsDialog2.Instance.CurrentItem.Parameter2.Minimum = System.Convert.ToSingle(this.SecondNumeric.Value);
			SettingsDialog2.Instance.CurrentItem.Parameter2.Scale = System.Convert.ToSingle(this.SecondNumeric.Value);
			SettingsDialog2.Instance.CurrentItem.Parameter2.Maximum = System.Convert.ToSingle(this.SecondNumeric.Value);
			SettingsDialog2.Instance.CurrentItem.Parameter2.LowerBound = System.Convert.ToSingle(this.SecondLowerBox.Text);
			SettingsDialog2.Instance.CurrentItem.Parameter2.UpperBound = System.Convert.ToSingle(this.SecondUpperBox.Text);
			// Mirrors the spinner value into the editor's RatioSpin, and the editor control's own
			// range rules apply to this assignment.
			SettingsDialog2.Instance.RatioSpin.Value = System.Convert.ToDecimal(this.SecondNumeric.Value);
			// The alternate check picks which record, Parameter4 or Parameter3, gets the third
			// section's value and range, and which editor box shows it. The enable and alternate
			// flags go to Parameter3 either way, so on the next load Parameter3.IsLogarithmic still
			// says which record to read.
			bool @checked = this.thirdAlternateCheck.Checked;
			if (@checked)
			{
				SettingsDialog2.Instance.CurrentItem.Parameter3.Visible = this.thirdEnableCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter3.IsAutoScale = this.thirdEnableCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter3.IsLogarithmic = this.thirdAlternateCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter4.Visible = this.thirdEnableCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter4.IsAutoScale = this.thirdEnableCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter4.IsLogarithmic = this.thirdAlternateCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter4.Minimum = System.Convert.ToSingle(this.ThirdValueBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter4.Scale = System.Convert.ToSingle(this.ThirdValueBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter4.Maximum = System.Convert.ToSingle(this.ThirdValueBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter4.LowerBound = System.Convert.ToSingle(this.ThirdLowerBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter4.UpperBound = System.Convert.ToSingle(this.ThirdUpperBox.Text);
				SettingsDialog2.Instance.VelocityBox.Text = this.ThirdValueBox.Text;
			}
			else
			{
				SettingsDialog2.Instance.CurrentItem.Parameter3.Visible = this.thirdEnableCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter3.IsAutoScale = this.thirdEnableCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter3.IsLogarithmic = this.thirdAlternateCheck.Checked;
				SettingsDialog2.Instance.CurrentItem.Parameter3.Minimum = System.Convert.ToSingle(this.ThirdValueBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter3.Scale = System.Convert.ToSingle(this.ThirdValueBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter3.Maximum = System.Convert.ToSingle(this.ThirdValueBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter3.LowerBound = System.Convert.ToSingle(this.ThirdLowerBox.Text);
				SettingsDialog2.Instance.CurrentItem.Parameter3.UpperBound = System.Convert.ToSingle(this.ThirdUpperBox.Text);
				SettingsDialog2.Instance.HeightBox.Text = this.ThirdValueBox.Text;
			}
			// The editor's HeightCheck is cleared only when the third section is enabled.
			// Disabling the section leaves HeightCheck as it was.
			bool checked2 = this.thirdEnableCheck.Checked;
			if (checked2)
			{
				SettingsDialog2.Instance.HeightCheck.Checked = false;
			}
			// Runs after both records are written. If the check was on, this fires
			// ThirdAlternateCheck_CheckedChanged, but the boxes it refills no longer affect
			// anything saved.
			this.thirdAlternateCheck.Checked = false;
			SettingsDialog2.Instance.CurrentItem.Parameter5.Visible = this.fourthEnableCheck.Checked;
			SettingsDialog2.Instance.CurrentItem.Parameter5.IsAutoScale = this.fourthEnableCheck.Checked;
			SettingsDialog2.Instance.CurrentItem.Parameter5.Minimum = System.Convert.ToSingle(this.FourthNumeric.Value);
			SettingsDialog2.Instance.CurrentItem.Parameter5.Scale = System.Convert.ToSingle(this.FourthNumeric.Value);
			SettingsDialog2.Instance.CurrentItem.Parameter5.Maximum = System.Convert.ToSingle(this.FourthNumeric.Value);
			SettingsDialog2.Instance.CurrentItem.Parameter5.LowerBound = System.Convert.ToSingle(this.FourthLowerBox.Text);
			SettingsDialog2.Instance.CurrentItem.Parameter5.UpperBound = System.Convert.ToSingle(this.FourthUpperBox.Text);
			SettingsDialog2.Instance.DepthSpin.Value = System.Convert.ToDecimal(this.FourthNumeric.Value);
			// Example: with all four enable checks off, SectionKindComboBox is set to index 0.
			// With any one on, its selection is left alone.
			bool flag3 = !this.firstEnableCheck.Checked && !this.secondEnableCheck.Checked && !this.thirdEnableCheck.Checked && !this.fourthEnableCheck.Checked;
			if (flag3)
			{
				SettingsDialog2.Instance.SectionKindComboBox.SelectedIndex = 0;
			}
			// SubBoxC and SubBoxD both follow the third enable check, so five editor boxes track
			// four sections.
			SettingsDialog2.Instance.SubBoxA.Visible = this.firstEnableCheck.Checked;
			SettingsDialog2.Instance.SubBoxB.Visible = this.secondEnableCheck.Checked;
			SettingsDialog2.Instance.SubBoxC.Visible = this.thirdEnableCheck.Checked;
			SettingsDialog2.Instance.SubBoxD.Visible = this.thirdEnableCheck.Checked;
			SettingsDialog2.Instance.SubBoxE.Visible = this.fourthEnableCheck.Checked;
			// Close runs only on the success path. After a parse error the dialog stays open.
			this.Close();
		}
	}

	/// <summary>
	/// KeyPreview is set in InitializeComponent, so Escape reaches the form even when a child
	/// control has focus. Closing here skips the OK writes, but Offsets written by the Validated
	/// handlers and zero Scales replaced in LoadValues stay in the record.
	/// </summary>
	private void SettingsDialog2_KeyUp(object sender, KeyEventArgs e)
	{
		bool flag = e.KeyCode == Keys.Escape;
		if (flag)
		{
			this.Close();
		}
	}

	/// <summary>
	/// Disposes components only on the disposing path and when it is non-null, then lets Form
	/// release the controls.
	/// </summary>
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
	/// Builds all four tabs with the same layout: a value control above a range group whose enable
	/// check gates two bound boxes. Layout is suspended on every container while properties are set
	/// and resumed at the end. The range boxes and the alternate check start disabled until their
	/// checks change, and all names, captions and format strings come from ResourceStringCache.
	/// </summary>
	private void InitializeComponent()
	{
		this.fourthTabPage = new TabPage();
		this.fourthGroupBox = new GroupBox();
		this.fourthRangeGroup = new GroupBox();
		this.FourthLowerBox = new TextBox();
		this.fourthEnableCheck = new CheckBox();
		this.fourthRangeLabel = new Label();
		this.fourthRangeUnitLabel = new Label();
		this.FourthUpperBox = new TextBox();
		this.fourthSeparatorLabel = new Label();
		this.fourthValueLabel = new Label();
		this.fourthUnitLabel = new Label();
		this.FourthNumeric = new NumericUpDown();
		this.thirdTabPage = new TabPage();
		this.thirdGroupBox = new GroupBox();
		this.thirdRangeGroup = new GroupBox();
		this.thirdRangeLabel = new Label();
		this.thirdRangeUnitLabel = new Label();
		this.thirdEnableCheck = new CheckBox();
		this.ThirdLowerBox = new TextBox();
		this.ThirdUpperBox = new TextBox();
		this.thirdSeparatorLabel = new Label();
		this.thirdValueLabel = new Label();
		this.thirdAlternateCheck = new CheckBox();
		this.ThirdValueBox = new TextBox();
		this.thirdUnitLabel = new Label();
		this.secondTabPage = new TabPage();
		this.secondGroupBox = new GroupBox();
		this.secondRangeGroup = new GroupBox();
		this.SecondLowerBox = new TextBox();
		this.secondEnableCheck = new CheckBox();
		this.secondRangeLabel = new Label();
		this.secondRangeUnitLabel = new Label();
		this.secondSeparatorLabel = new Label();
		this.SecondUpperBox = new TextBox();
		this.secondValueLabel = new Label();
		this.SecondNumeric = new NumericUpDown();
		this.firstTabPage = new TabPage();
		this.firstGroupBox = new GroupBox();
		this.firstValueLabel = new Label();
		this.firstRangeGroup = new GroupBox();
		this.firstRangeLabel = new Label();
		this.firstEnableCheck = new CheckBox();
		this.firstRangeUnitLabel = new Label();
		this.FirstUpperBox = new TextBox();
		this.firstSeparatorLabel = new Label();
		this.FirstLowerBox = new TextBox();
		this.FirstValueBox = new TextBox();
		this.firstUnitLabel = new Label();
		this.tabControl = new TabControl();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.fourthTabPage.SuspendLayout();
		this.fourthGroupBox.SuspendLayout();
		this.fourthRangeGroup.SuspendLayout();
		((ISupportInitialize)this.FourthNumeric).BeginInit();
		this.thirdTabPage.SuspendLayout();
		this.thirdGroupBox.SuspendLayout();
		this.thirdRangeGroup.SuspendLayout();
		this.secondTabPage.SuspendLayout();
		this.secondGroupBox.SuspendLayout();
		this.secondRangeGroup.SuspendLayout();
		((ISupportInitialize)this.SecondNumeric).BeginInit();
		this.firstTabPage.SuspendLayout();
		this.firstGroupBox.SuspendLayout();
		this.firstRangeGroup.SuspendLayout();
		this.tabControl.SuspendLayout();
		base.SuspendLayout();
		this.fourthTabPage.BackColor = System.Drawing.SystemColors.Control;
		this.fourthTabPage.Controls.Add(this.fourthGroupBox);
		this.fourthTabPage.Location = new System.Drawing.Point(4, 22);
		this.fourthTabPage.Name = ResourceStringCache.GetString(123391289);
		this.fourthTabPage.Padding = new Padding(3);
		this.fourthTabPage.Size = new System.Drawing.Size(302, 147);
		this.fourthTabPage.TabIndex = 3;
		this.fourthTabPage.Text = ResourceStringCache.GetString(123382011);
		this.fourthGroupBox.Controls.Add(this.fourthRangeGroup);
		this.fourthGroupBox.Controls.Add(this.fourthValueLabel);
		this.fourthGroupBox.Controls.Add(this.fourthUnitLabel);
		this.fourthGroupBox.Controls.Add(this.FourthNumeric);
		this.fourthGroupBox.Location = new System.Drawing.Point(6, 6);
		this.fourthGroupBox.Name = ResourceStringCache.GetString(123391434);
		this.fourthGroupBox.Size = new System.Drawing.Size(289, 130);
		this.fourthGroupBox.TabIndex = 0;
		this.fourthGroupBox.TabStop = false;
		this.fourthGroupBox.Text = ResourceStringCache.GetString(123402309);
		this.fourthRangeGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.fourthRangeGroup.Controls.Add(this.FourthLowerBox);
		this.fourthRangeGroup.Controls.Add(this.fourthEnableCheck);
		this.fourthRangeGroup.Controls.Add(this.fourthRangeLabel);
		this.fourthRangeGroup.Controls.Add(this.fourthRangeUnitLabel);
		this.fourthRangeGroup.Controls.Add(this.FourthUpperBox);
		this.fourthRangeGroup.Controls.Add(this.fourthSeparatorLabel);
		this.fourthRangeGroup.Location = new System.Drawing.Point(6, 53);
		this.fourthRangeGroup.Name = ResourceStringCache.GetString(123391450);
		this.fourthRangeGroup.Size = new System.Drawing.Size(278, 71);
		this.fourthRangeGroup.TabIndex = 12;
		this.fourthRangeGroup.TabStop = false;
		this.FourthLowerBox.Enabled = false;
		this.FourthLowerBox.Location = new System.Drawing.Point(105, 34);
		this.FourthLowerBox.Name = ResourceStringCache.GetString(123391466);
		this.FourthLowerBox.Size = new System.Drawing.Size(55, 20);
		this.FourthLowerBox.TabIndex = 168;
		this.FourthLowerBox.Text = ResourceStringCache.GetString(123381830);
		this.FourthLowerBox.TextAlign = HorizontalAlignment.Center;
		this.FourthLowerBox.Validated += new EventHandler(this.FourthLowerBox_Validated);
		this.fourthEnableCheck.AutoSize = true;
		this.fourthEnableCheck.Location = new System.Drawing.Point(6, 0);
		this.fourthEnableCheck.Name = ResourceStringCache.GetString(123391481);
		this.fourthEnableCheck.Size = new System.Drawing.Size(52, 17);
		this.fourthEnableCheck.TabIndex = 0;
		this.fourthEnableCheck.Text = ResourceStringCache.GetString(123383811);
		this.fourthEnableCheck.UseVisualStyleBackColor = true;
		this.fourthEnableCheck.CheckedChanged += new EventHandler(this.FourthEnableCheck_CheckedChanged);
		this.fourthRangeLabel.AutoSize = true;
		this.fourthRangeLabel.Location = new System.Drawing.Point(9, 38);
		this.fourthRangeLabel.Name = ResourceStringCache.GetString(123387887);
		this.fourthRangeLabel.Size = new System.Drawing.Size(79, 13);
		this.fourthRangeLabel.TabIndex = 145;
		this.fourthRangeLabel.Text = ResourceStringCache.GetString(123391369);
		this.fourthRangeUnitLabel.AutoSize = true;
		this.fourthRangeUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.fourthRangeUnitLabel.Location = new System.Drawing.Point(234, 38);
		this.fourthRangeUnitLabel.Name = ResourceStringCache.GetString(123391388);
		this.fourthRangeUnitLabel.Size = new System.Drawing.Size(15, 13);
		this.fourthRangeUnitLabel.TabIndex = 155;
		this.fourthRangeUnitLabel.Text = ResourceStringCache.GetString(123373460);
		this.FourthUpperBox.Enabled = false;
		this.FourthUpperBox.Location = new System.Drawing.Point(173, 34);
		this.FourthUpperBox.Name = ResourceStringCache.GetString(123391406);
		this.FourthUpperBox.Size = new System.Drawing.Size(55, 20);
		this.FourthUpperBox.TabIndex = 3;
		this.FourthUpperBox.Text = ResourceStringCache.GetString(123391277);
		this.FourthUpperBox.TextAlign = HorizontalAlignment.Center;
		this.fourthSeparatorLabel.AutoSize = true;
		this.fourthSeparatorLabel.Location = new System.Drawing.Point(161, 38);
		this.fourthSeparatorLabel.Name = ResourceStringCache.GetString(123379691);
		this.fourthSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.fourthSeparatorLabel.TabIndex = 29;
		this.fourthSeparatorLabel.Text = ResourceStringCache.GetString(123385238);
		this.fourthValueLabel.AutoSize = true;
		this.fourthValueLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.fourthValueLabel.Location = new System.Drawing.Point(85, 26);
		this.fourthValueLabel.Name = ResourceStringCache.GetString(123387119);
		this.fourthValueLabel.Size = new System.Drawing.Size(87, 13);
		this.fourthValueLabel.TabIndex = 156;
		this.fourthValueLabel.Text = ResourceStringCache.GetString(123391421);
		this.fourthUnitLabel.AutoSize = true;
		this.fourthUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.fourthUnitLabel.Location = new System.Drawing.Point(240, 26);
		this.fourthUnitLabel.Name = ResourceStringCache.GetString(123379493);
		this.fourthUnitLabel.Size = new System.Drawing.Size(15, 13);
		this.fourthUnitLabel.TabIndex = 137;
		this.fourthUnitLabel.Text = ResourceStringCache.GetString(123385619);
		this.FourthNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.FourthNumeric.DecimalPlaces = 3;
		this.FourthNumeric.Increment = new decimal(new int[]
		{
			1,
			0,
			0,
			131072
		});
		this.FourthNumeric.Location = new System.Drawing.Point(179, 22);
		this.FourthNumeric.Name = ResourceStringCache.GetString(123390535);
		this.FourthNumeric.Size = new System.Drawing.Size(55, 20);
		this.FourthNumeric.TabIndex = 169;
		this.FourthNumeric.TextAlign = HorizontalAlignment.Center;
		this.FourthNumeric.Value = new decimal(new int[]
		{
			2,
			0,
			0,
			0
		});
		this.thirdTabPage.BackColor = System.Drawing.SystemColors.Control;
		this.thirdTabPage.Controls.Add(this.thirdGroupBox);
		this.thirdTabPage.Location = new System.Drawing.Point(4, 22);
		this.thirdTabPage.Name = ResourceStringCache.GetString(123387205);
		this.thirdTabPage.Padding = new Padding(3);
		this.thirdTabPage.Size = new System.Drawing.Size(302, 147);
		this.thirdTabPage.TabIndex = 2;
		this.thirdTabPage.Text = ResourceStringCache.GetString(123401327);
		this.thirdGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
		this.thirdGroupBox.Controls.Add(this.thirdRangeGroup);
		this.thirdGroupBox.Controls.Add(this.thirdValueLabel);
		this.thirdGroupBox.Controls.Add(this.thirdAlternateCheck);
		this.thirdGroupBox.Controls.Add(this.ThirdValueBox);
		this.thirdGroupBox.Controls.Add(this.thirdUnitLabel);
		this.thirdGroupBox.Location = new System.Drawing.Point(6, 6);
		this.thirdGroupBox.Name = ResourceStringCache.GetString(123390550);
		this.thirdGroupBox.Size = new System.Drawing.Size(289, 130);
		this.thirdGroupBox.TabIndex = 0;
		this.thirdGroupBox.TabStop = false;
		this.thirdGroupBox.Text = ResourceStringCache.GetString(123402309);
		this.thirdRangeGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.thirdRangeGroup.Controls.Add(this.thirdRangeLabel);
		this.thirdRangeGroup.Controls.Add(this.thirdRangeUnitLabel);
		this.thirdRangeGroup.Controls.Add(this.thirdEnableCheck);
		this.thirdRangeGroup.Controls.Add(this.ThirdLowerBox);
		this.thirdRangeGroup.Controls.Add(this.ThirdUpperBox);
		this.thirdRangeGroup.Controls.Add(this.thirdSeparatorLabel);
		this.thirdRangeGroup.Location = new System.Drawing.Point(6, 53);
		this.thirdRangeGroup.Name = ResourceStringCache.GetString(123390566);
		this.thirdRangeGroup.Size = new System.Drawing.Size(278, 71);
		this.thirdRangeGroup.TabIndex = 11;
		this.thirdRangeGroup.TabStop = false;
		this.thirdRangeLabel.AutoSize = true;
		this.thirdRangeLabel.Location = new System.Drawing.Point(9, 38);
		this.thirdRangeLabel.Name = ResourceStringCache.GetString(123387558);
		this.thirdRangeLabel.Size = new System.Drawing.Size(79, 13);
		this.thirdRangeLabel.TabIndex = 145;
		this.thirdRangeLabel.Text = ResourceStringCache.GetString(123391369);
		this.thirdRangeUnitLabel.AutoSize = true;
		this.thirdRangeUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.thirdRangeUnitLabel.Location = new System.Drawing.Point(234, 38);
		this.thirdRangeUnitLabel.Name = ResourceStringCache.GetString(123390582);
		this.thirdRangeUnitLabel.Size = new System.Drawing.Size(15, 13);
		this.thirdRangeUnitLabel.TabIndex = 153;
		this.thirdRangeUnitLabel.Text = ResourceStringCache.GetString(123373460);
		this.thirdEnableCheck.AutoSize = true;
		this.thirdEnableCheck.Location = new System.Drawing.Point(6, 0);
		this.thirdEnableCheck.Name = ResourceStringCache.GetString(123390464);
		this.thirdEnableCheck.Size = new System.Drawing.Size(52, 17);
		this.thirdEnableCheck.TabIndex = 0;
		this.thirdEnableCheck.Text = ResourceStringCache.GetString(123383811);
		this.thirdEnableCheck.UseVisualStyleBackColor = true;
		this.thirdEnableCheck.CheckedChanged += new EventHandler(this.ThirdEnableCheck_CheckedChanged);
		this.ThirdLowerBox.Enabled = false;
		this.ThirdLowerBox.Location = new System.Drawing.Point(105, 34);
		this.ThirdLowerBox.Name = ResourceStringCache.GetString(123390487);
		this.ThirdLowerBox.Size = new System.Drawing.Size(55, 20);
		this.ThirdLowerBox.TabIndex = 3;
		this.ThirdLowerBox.Text = ResourceStringCache.GetString(123404156);
		this.ThirdLowerBox.TextAlign = HorizontalAlignment.Center;
		this.ThirdLowerBox.Validated += new EventHandler(this.ThirdLowerBox_Validated);
		this.ThirdUpperBox.Enabled = false;
		this.ThirdUpperBox.Location = new System.Drawing.Point(173, 34);
		this.ThirdUpperBox.Name = ResourceStringCache.GetString(123390501);
		this.ThirdUpperBox.Size = new System.Drawing.Size(55, 20);
		this.ThirdUpperBox.TabIndex = 4;
		this.ThirdUpperBox.Text = ResourceStringCache.GetString(123391277);
		this.ThirdUpperBox.TextAlign = HorizontalAlignment.Center;
		this.thirdSeparatorLabel.AutoSize = true;
		this.thirdSeparatorLabel.Location = new System.Drawing.Point(161, 38);
		this.thirdSeparatorLabel.Name = ResourceStringCache.GetString(123387478);
		this.thirdSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.thirdSeparatorLabel.TabIndex = 29;
		this.thirdSeparatorLabel.Text = ResourceStringCache.GetString(123385238);
		this.thirdValueLabel.AutoSize = true;
		this.thirdValueLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.thirdValueLabel.Location = new System.Drawing.Point(85, 26);
		this.thirdValueLabel.Name = ResourceStringCache.GetString(123383871);
		this.thirdValueLabel.Size = new System.Drawing.Size(87, 13);
		this.thirdValueLabel.TabIndex = 154;
		this.thirdValueLabel.Text = ResourceStringCache.GetString(123391421);
		this.thirdAlternateCheck.AutoSize = true;
		this.thirdAlternateCheck.Enabled = false;
		this.thirdAlternateCheck.Location = new System.Drawing.Point(12, 24);
		this.thirdAlternateCheck.Name = ResourceStringCache.GetString(123390667);
		this.thirdAlternateCheck.Size = new System.Drawing.Size(65, 17);
		this.thirdAlternateCheck.TabIndex = 2;
		this.thirdAlternateCheck.Text = ResourceStringCache.GetString(123391125);
		this.thirdAlternateCheck.UseVisualStyleBackColor = true;
		this.thirdAlternateCheck.CheckedChanged += new EventHandler(this.ThirdAlternateCheck_CheckedChanged);
		this.ThirdValueBox.Location = new System.Drawing.Point(179, 22);
		this.ThirdValueBox.Name = ResourceStringCache.GetString(123390661);
		this.ThirdValueBox.Size = new System.Drawing.Size(55, 20);
		this.ThirdValueBox.TabIndex = 1;
		this.ThirdValueBox.Text = ResourceStringCache.GetString(123404156);
		this.ThirdValueBox.TextAlign = HorizontalAlignment.Center;
		this.thirdUnitLabel.AutoSize = true;
		this.thirdUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.thirdUnitLabel.Location = new System.Drawing.Point(240, 26);
		this.thirdUnitLabel.Name = ResourceStringCache.GetString(123390699);
		this.thirdUnitLabel.Size = new System.Drawing.Size(40, 13);
		this.thirdUnitLabel.TabIndex = 137;
		this.thirdUnitLabel.Text = ResourceStringCache.GetString(123402979);
		this.secondTabPage.BackColor = System.Drawing.SystemColors.Control;
		this.secondTabPage.Controls.Add(this.secondGroupBox);
		this.secondTabPage.Location = new System.Drawing.Point(4, 22);
		this.secondTabPage.Name = ResourceStringCache.GetString(123387820);
		this.secondTabPage.Padding = new Padding(3);
		this.secondTabPage.Size = new System.Drawing.Size(302, 147);
		this.secondTabPage.TabIndex = 1;
		this.secondTabPage.Text = ResourceStringCache.GetString(123390717);
		this.secondGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.secondGroupBox.Controls.Add(this.secondRangeGroup);
		this.secondGroupBox.Controls.Add(this.secondValueLabel);
		this.secondGroupBox.Controls.Add(this.SecondNumeric);
		this.secondGroupBox.Location = new System.Drawing.Point(6, 6);
		this.secondGroupBox.Name = ResourceStringCache.GetString(123373184);
		this.secondGroupBox.Size = new System.Drawing.Size(289, 130);
		this.secondGroupBox.TabIndex = 0;
		this.secondGroupBox.TabStop = false;
		this.secondGroupBox.Text = ResourceStringCache.GetString(123402309);
		this.secondRangeGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.secondRangeGroup.Controls.Add(this.SecondLowerBox);
		this.secondRangeGroup.Controls.Add(this.secondEnableCheck);
		this.secondRangeGroup.Controls.Add(this.secondRangeLabel);
		this.secondRangeGroup.Controls.Add(this.secondRangeUnitLabel);
		this.secondRangeGroup.Controls.Add(this.secondSeparatorLabel);
		this.secondRangeGroup.Controls.Add(this.SecondUpperBox);
		this.secondRangeGroup.Location = new System.Drawing.Point(6, 53);
		this.secondRangeGroup.Name = ResourceStringCache.GetString(123390607);
		this.secondRangeGroup.Size = new System.Drawing.Size(278, 71);
		this.secondRangeGroup.TabIndex = 10;
		this.secondRangeGroup.TabStop = false;
		this.SecondLowerBox.Enabled = false;
		this.SecondLowerBox.Location = new System.Drawing.Point(105, 34);
		this.SecondLowerBox.Name = ResourceStringCache.GetString(123390623);
		this.SecondLowerBox.Size = new System.Drawing.Size(55, 20);
		this.SecondLowerBox.TabIndex = 167;
		this.SecondLowerBox.Text = ResourceStringCache.GetString(123381830);
		this.SecondLowerBox.TextAlign = HorizontalAlignment.Center;
		this.SecondLowerBox.Validated += new EventHandler(this.SecondLowerBox_Validated);
		this.secondEnableCheck.AutoSize = true;
		this.secondEnableCheck.Location = new System.Drawing.Point(6, 0);
		this.secondEnableCheck.Name = ResourceStringCache.GetString(123390638);
		this.secondEnableCheck.Size = new System.Drawing.Size(52, 17);
		this.secondEnableCheck.TabIndex = 0;
		this.secondEnableCheck.Text = ResourceStringCache.GetString(123383811);
		this.secondEnableCheck.UseVisualStyleBackColor = true;
		this.secondEnableCheck.CheckedChanged += new EventHandler(this.SecondEnableCheck_CheckedChanged);
		this.secondRangeLabel.AutoSize = true;
		this.secondRangeLabel.Location = new System.Drawing.Point(9, 38);
		this.secondRangeLabel.Name = ResourceStringCache.GetString(123379331);
		this.secondRangeLabel.Size = new System.Drawing.Size(79, 13);
		this.secondRangeLabel.TabIndex = 145;
		this.secondRangeLabel.Text = ResourceStringCache.GetString(123391369);
		this.secondRangeUnitLabel.AutoSize = true;
		this.secondRangeUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.secondRangeUnitLabel.Location = new System.Drawing.Point(234, 38);
		this.secondRangeUnitLabel.Name = ResourceStringCache.GetString(123390654);
		this.secondRangeUnitLabel.Size = new System.Drawing.Size(15, 13);
		this.secondRangeUnitLabel.TabIndex = 147;
		this.secondRangeUnitLabel.Text = ResourceStringCache.GetString(123373460);
		this.secondSeparatorLabel.AutoSize = true;
		this.secondSeparatorLabel.Location = new System.Drawing.Point(161, 38);
		this.secondSeparatorLabel.Name = ResourceStringCache.GetString(123383966);
		this.secondSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.secondSeparatorLabel.TabIndex = 29;
		this.secondSeparatorLabel.Text = ResourceStringCache.GetString(123385238);
		this.SecondUpperBox.Enabled = false;
		this.SecondUpperBox.Location = new System.Drawing.Point(173, 34);
		this.SecondUpperBox.Name = ResourceStringCache.GetString(123390792);
		this.SecondUpperBox.Size = new System.Drawing.Size(55, 20);
		this.SecondUpperBox.TabIndex = 3;
		this.SecondUpperBox.Text = ResourceStringCache.GetString(123391277);
		this.SecondUpperBox.TextAlign = HorizontalAlignment.Center;
		this.secondValueLabel.AutoSize = true;
		this.secondValueLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.secondValueLabel.Location = new System.Drawing.Point(85, 26);
		this.secondValueLabel.Name = ResourceStringCache.GetString(123384019);
		this.secondValueLabel.Size = new System.Drawing.Size(87, 13);
		this.secondValueLabel.TabIndex = 148;
		this.secondValueLabel.Text = ResourceStringCache.GetString(123391421);
		this.SecondNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.SecondNumeric.DecimalPlaces = 3;
		this.SecondNumeric.Increment = new decimal(new int[]
		{
			1,
			0,
			0,
			131072
		});
		this.SecondNumeric.Location = new System.Drawing.Point(179, 22);
		this.SecondNumeric.Maximum = new decimal(new int[]
		{
			499,
			0,
			0,
			196608
		});
		this.SecondNumeric.Name = ResourceStringCache.GetString(123390815);
		this.SecondNumeric.Size = new System.Drawing.Size(55, 20);
		this.SecondNumeric.TabIndex = 168;
		this.SecondNumeric.TextAlign = HorizontalAlignment.Center;
		this.SecondNumeric.Value = new decimal(new int[]
		{
			3,
			0,
			0,
			65536
		});
		this.firstTabPage.BackColor = System.Drawing.SystemColors.Control;
		this.firstTabPage.Controls.Add(this.firstGroupBox);
		this.firstTabPage.Location = new System.Drawing.Point(4, 22);
		this.firstTabPage.Name = ResourceStringCache.GetString(123387672);
		this.firstTabPage.Padding = new Padding(3);
		this.firstTabPage.Size = new System.Drawing.Size(302, 147);
		this.firstTabPage.TabIndex = 0;
		this.firstTabPage.Text = ResourceStringCache.GetString(123403817);
		this.firstGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.firstGroupBox.Controls.Add(this.firstValueLabel);
		this.firstGroupBox.Controls.Add(this.firstRangeGroup);
		this.firstGroupBox.Controls.Add(this.FirstValueBox);
		this.firstGroupBox.Controls.Add(this.firstUnitLabel);
		this.firstGroupBox.Location = new System.Drawing.Point(6, 6);
		this.firstGroupBox.Name = ResourceStringCache.GetString(123373095);
		this.firstGroupBox.Size = new System.Drawing.Size(289, 130);
		this.firstGroupBox.TabIndex = 0;
		this.firstGroupBox.TabStop = false;
		this.firstGroupBox.Text = ResourceStringCache.GetString(123402309);
		this.firstValueLabel.AutoSize = true;
		this.firstValueLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.firstValueLabel.Location = new System.Drawing.Point(85, 26);
		this.firstValueLabel.Name = ResourceStringCache.GetString(123387013);
		this.firstValueLabel.Size = new System.Drawing.Size(87, 13);
		this.firstValueLabel.TabIndex = 121;
		this.firstValueLabel.Text = ResourceStringCache.GetString(123391421);
		this.firstRangeGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.firstRangeGroup.Controls.Add(this.firstRangeLabel);
		this.firstRangeGroup.Controls.Add(this.firstEnableCheck);
		this.firstRangeGroup.Controls.Add(this.firstRangeUnitLabel);
		this.firstRangeGroup.Controls.Add(this.FirstUpperBox);
		this.firstRangeGroup.Controls.Add(this.firstSeparatorLabel);
		this.firstRangeGroup.Controls.Add(this.FirstLowerBox);
		this.firstRangeGroup.Location = new System.Drawing.Point(6, 53);
		this.firstRangeGroup.Name = ResourceStringCache.GetString(123371936);
		this.firstRangeGroup.Size = new System.Drawing.Size(278, 71);
		this.firstRangeGroup.TabIndex = 9;
		this.firstRangeGroup.TabStop = false;
		this.firstRangeLabel.AutoSize = true;
		this.firstRangeLabel.Location = new System.Drawing.Point(9, 38);
		this.firstRangeLabel.Name = ResourceStringCache.GetString(123373387);
		this.firstRangeLabel.Size = new System.Drawing.Size(79, 13);
		this.firstRangeLabel.TabIndex = 145;
		this.firstRangeLabel.Text = ResourceStringCache.GetString(123391369);
		this.firstEnableCheck.AutoSize = true;
		this.firstEnableCheck.Location = new System.Drawing.Point(6, 0);
		this.firstEnableCheck.Name = ResourceStringCache.GetString(123390830);
		this.firstEnableCheck.Size = new System.Drawing.Size(52, 17);
		this.firstEnableCheck.TabIndex = 0;
		this.firstEnableCheck.Text = ResourceStringCache.GetString(123383811);
		this.firstEnableCheck.UseVisualStyleBackColor = true;
		this.firstEnableCheck.CheckedChanged += new EventHandler(this.FirstEnableCheck_CheckedChanged);
		this.firstRangeUnitLabel.AutoSize = true;
		this.firstRangeUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.firstRangeUnitLabel.Location = new System.Drawing.Point(234, 38);
		this.firstRangeUnitLabel.Name = ResourceStringCache.GetString(123384058);
		this.firstRangeUnitLabel.Size = new System.Drawing.Size(15, 13);
		this.firstRangeUnitLabel.TabIndex = 144;
		this.firstRangeUnitLabel.Text = ResourceStringCache.GetString(123373460);
		this.FirstUpperBox.Enabled = false;
		this.FirstUpperBox.Location = new System.Drawing.Point(173, 34);
		this.FirstUpperBox.Name = ResourceStringCache.GetString(123390846);
		this.FirstUpperBox.Size = new System.Drawing.Size(55, 20);
		this.FirstUpperBox.TabIndex = 3;
		this.FirstUpperBox.Text = ResourceStringCache.GetString(123391277);
		this.FirstUpperBox.TextAlign = HorizontalAlignment.Center;
		this.firstSeparatorLabel.AutoSize = true;
		this.firstSeparatorLabel.Location = new System.Drawing.Point(161, 38);
		this.firstSeparatorLabel.Name = ResourceStringCache.GetString(123384000);
		this.firstSeparatorLabel.Size = new System.Drawing.Size(12, 13);
		this.firstSeparatorLabel.TabIndex = 29;
		this.firstSeparatorLabel.Text = ResourceStringCache.GetString(123385238);
		this.FirstLowerBox.Enabled = false;
		this.FirstLowerBox.Location = new System.Drawing.Point(105, 34);
		this.FirstLowerBox.Name = ResourceStringCache.GetString(123390733);
		this.FirstLowerBox.Size = new System.Drawing.Size(55, 20);
		this.FirstLowerBox.TabIndex = 2;
		this.FirstLowerBox.Text = ResourceStringCache.GetString(123385388);
		this.FirstLowerBox.TextAlign = HorizontalAlignment.Center;
		this.FirstLowerBox.Validated += new EventHandler(this.FirstLowerBox_Validated);
		this.FirstValueBox.Location = new System.Drawing.Point(179, 22);
		this.FirstValueBox.Name = ResourceStringCache.GetString(123390748);
		this.FirstValueBox.Size = new System.Drawing.Size(55, 20);
		this.FirstValueBox.TabIndex = 1;
		this.FirstValueBox.Text = ResourceStringCache.GetString(123385388);
		this.FirstValueBox.TextAlign = HorizontalAlignment.Center;
		this.firstUnitLabel.AutoSize = true;
		this.firstUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.firstUnitLabel.Location = new System.Drawing.Point(240, 26);
		this.firstUnitLabel.Name = ResourceStringCache.GetString(123390755);
		this.firstUnitLabel.Size = new System.Drawing.Size(40, 13);
		this.firstUnitLabel.TabIndex = 137;
		this.firstUnitLabel.Text = ResourceStringCache.GetString(123384046);
		this.tabControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
		this.tabControl.Controls.Add(this.firstTabPage);
		this.tabControl.Controls.Add(this.secondTabPage);
		this.tabControl.Controls.Add(this.thirdTabPage);
		this.tabControl.Controls.Add(this.fourthTabPage);
		this.tabControl.Location = new System.Drawing.Point(10, 11);
		this.tabControl.Name = ResourceStringCache.GetString(123390771);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(310, 173);
		this.tabControl.TabIndex = 7;
		this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.okButton.Location = new System.Drawing.Point(223, 196);
		this.okButton.Name = ResourceStringCache.GetString(123383933);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 0;
		this.okButton.Text = ResourceStringCache.GetString(123383811);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.OkButton_Click);
		this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(142, 196);
		this.cancelButton.Name = ResourceStringCache.GetString(123383839);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = ResourceStringCache.GetString(123383852);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.ClientSize = new System.Drawing.Size(329, 231);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.tabControl);
		this.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123390919);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceStringCache.GetString(123390956);
		base.Load += new EventHandler(this.SettingsDialog2_Load);
		base.KeyUp += new KeyEventHandler(this.SettingsDialog2_KeyUp);
		this.fourthTabPage.ResumeLayout(false);
		this.fourthGroupBox.ResumeLayout(false);
		this.fourthGroupBox.PerformLayout();
		this.fourthRangeGroup.ResumeLayout(false);
		this.fourthRangeGroup.PerformLayout();
		((ISupportInitialize)this.FourthNumeric).EndInit();
		this.thirdTabPage.ResumeLayout(false);
		this.thirdGroupBox.ResumeLayout(false);
		this.thirdGroupBox.PerformLayout();
		this.thirdRangeGroup.ResumeLayout(false);
		this.thirdRangeGroup.PerformLayout();
		this.secondTabPage.ResumeLayout(false);
		this.secondGroupBox.ResumeLayout(false);
		this.secondGroupBox.PerformLayout();
		this.secondRangeGroup.ResumeLayout(false);
		this.secondRangeGroup.PerformLayout();
		((ISupportInitialize)this.SecondNumeric).EndInit();
		this.firstTabPage.ResumeLayout(false);
		this.firstGroupBox.ResumeLayout(false);
		this.firstGroupBox.PerformLayout();
		this.firstRangeGroup.ResumeLayout(false);
		this.firstRangeGroup.PerformLayout();
		this.tabControl.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
