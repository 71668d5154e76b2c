/*
 * Edits 24 application settings in a modal dialog and stores them in a line-based text file in the
 * application folder. On Load, LoadSettings pushes each recognised line into its control. If
 * opening or parsing throws, six default loaders fill the controls instead, and Reset runs that
 * same sequence. OK asks for confirmation, rewrites the whole file with SaveSettings, calls
 * SettingsLoader with the main form, and makes two further calls only when settingsChanged was
 * set. Delete removes the file after confirmation. The KeyPress handlers filter typed characters
 * so that typed text cannot contain '|', the field separator.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;

/// <summary>
/// Settings dialog backed by a pipe-delimited file, one "key|value" per line. Edits stay in the
/// controls until OK writes them. Reset only refills the controls.
/// </summary>
public sealed class SettingsForm3 : Form
{
    /// <summary>
    /// Set once in the constructor and passed to SettingsLoader.LoadSettings after a confirmed
    /// save.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// Holds the folder text from the most recent folder line read by LoadSettings, and stays null
    /// when no such line was read. A failed load followed by the default sequence does not clear
    /// it.
    /// </summary>
    private string savedFolderPath;
    /// <summary>
    /// Starts false, becomes true through OnSettingChanged, and is never reset while the dialog is
    /// open.
    /// </summary>
    private bool settingsChanged;
    /// <summary>
    /// Owns the tooltip component and is disposed in Dispose; controls added to Controls are
    /// disposed by the base form.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ColorDialog colorDialog;
    /// <summary>
    /// Its SelectedPath carries over between Browse clicks for as long as this form exists.
    /// </summary>
    private FolderBrowserDialog folderBrowserDialog;
    private TabPage generalTab;
    private TextBox firstTextBox;
    private TextBox secondTextBox;
    private TextBox thirdTextBox;
    internal TabControl mainTabs;
    internal GroupBox optionsGroup;
    internal CheckBox optionTwoCheck;
    internal CheckBox optionOneCheck;
    internal CheckBox optionThreeCheck;
    private ToolTip toolTip;
    private ToolStripButton firstToolButton;
    private ToolStripSeparator firstSeparator;
    private ToolStripButton secondToolButton;
    private ToolStripSeparator secondSeparator;
    private ToolStripButton thirdToolButton;
    private ToolStripSeparator thirdSeparator;
    private ToolStripButton fourthToolButton;
    private ToolStripSeparator fourthSeparator;
    private ToolStripButton fifthToolButton;
    internal GroupBox textGroup;
    internal GroupBox folderGroup;
    private CheckBox defaultFolderCheck;
    private Button browseButton;
    /// <summary>
    /// Read-only in the designer, so its text changes only through Browse, the default-folder check
    /// box, LoadSettings and LoadCurrentConfig.
    /// </summary>
    private TextBox folderTextBox;
    /// <summary>
    /// Designer range 0 to 10 with 3 decimals. A loaded value outside a control's range makes the
    /// Value setter throw, which aborts LoadSettings.
    /// </summary>
    private NumericUpDown firstValueNumeric;
    /// <summary>
    /// Range 0 to 10 with 3 decimals and a designer value of 4, the same bounds as
    /// firstValueNumeric.
    /// </summary>
    private NumericUpDown secondValueNumeric;
    /// <summary>
    /// Range 100 to 5000. A stored value below 100 fails to load.
    /// </summary>
    private NumericUpDown thirdValueNumeric;
    /// <summary>
    /// Range 1 to 35, with 2 decimals.
    /// </summary>
    private NumericUpDown fourthValueNumeric;
    internal Label firstLabel;
    internal Label secondLabel;
    internal Label thirdLabel;
    internal Label fourthLabel;
    private Button okButton;
    private Button cancelButton;
    private Label thirdTextLabel;
    private Label secondTextLabel;
    private Label firstTextLabel;
    /// <summary>
    /// Checked in the designer. Only LoadSettings changes it, because neither Reset nor the
    /// fallback in Load touches it.
    /// </summary>
    internal CheckBox textEnabledCheck;
    private TabControl valueTabs;
    private TabPage valuePage;
    private TabPage subPage;
    /// <summary>
    /// Range 0 to 1000 with 3 decimals. The designer value is {5, 0, 0, 131072} = 0.05.
    /// </summary>
    private NumericUpDown firstSubNumeric;
    /// <summary>
    /// Range 0 to 1000 with 3 decimals and a designer value of 50.
    /// </summary>
    private NumericUpDown secondSubNumeric;
    internal Label firstSubLabel;
    /// <summary>
    /// Range 16 to 100000, with whole numbers only.
    /// </summary>
    private NumericUpDown thirdSubNumeric;
    internal Label secondSubLabel;
    internal Label firstSubTextLabel;
    private TabControl layoutTabs;
    private TabPage layoutPage;
    /// <summary>
    /// Range 0.01 to 9.999 in steps of 0.01. The designer value is 0.65.
    /// </summary>
    internal NumericUpDown ratioNumeric;
    /// <summary>
    /// A drop-down list, so the user can only pick one of the enum names set as the DataSource in
    /// the constructor.
    /// </summary>
    private ComboBox positionCombo;
    private Label toleranceLabel;
    private Label positionLabel;
    private Label scaleLabel;
    private Label ratioLabel;
    /// <summary>
    /// Free text, not a numeric control. LoadSettings stores it trimmed, SaveSettings writes it
    /// unchanged, and LoadCurrentConfig fills it from AppDefaults.Tolerance.ToString().
    /// </summary>
    private TextBox toleranceTextBox;
    private TabPage detailPage;
    private Label firstDetailLabel;
    private Label thirdDetailLabel;
    /// <summary>
    /// Range 1 to 360, with 2 decimals. The designer value is 20.0.
    /// </summary>
    private NumericUpDown firstDetailNumeric;
    /// <summary>
    /// Minimum 0.0001, default maximum 100, 4 decimals and step 0.001. The designer value is {1, 0,
    /// 0, 196608} = 0.001.
    /// </summary>
    private NumericUpDown thirdDetailNumeric;
    private Button resetButton;
    private Label folderHintLabel;
    /// <summary>
    /// Range 1 to 360 with 2 decimals and a designer value of 160.
    /// </summary>
    private NumericUpDown secondDetailNumeric;
    private Label secondDetailLabel;
    /// <summary>
    /// Minimum 0.0001. The maximum is the NumericUpDown default of 100.
    /// </summary>
    private NumericUpDown fourthDetailNumeric;
    private Label fourthDetailLabel;
    /// <summary>
    /// Range 1 to 1000. LoadCurrentConfig casts AppDefaults.MaxCount into this range, and a value
    /// outside it throws.
    /// </summary>
    internal NumericUpDown scaleNumeric;

    public SettingsForm3(MainForm mainForm)
    {
        // Must run first: every control used below, and every field the Load handler touches, is
        // created here.
        this.InitializeComponent();
        this.mainForm = mainForm;
        // The folder browser first opens at the process working directory, not at the saved
        // folder.
        this.folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
        // The combo must be filled here, before Load, because ResetPositionSelection sets
        // SelectedIndex = 0, which throws on an empty list.
        this.positionCombo.DataSource = Enum.GetNames(typeof(Statistics.position));
        // The field already defaults to false, so this only restates the starting state before any
        // change handler can run.
        this.settingsChanged = false;
    }

    /// <summary>
    /// Runs once, before the dialog is first shown, so the controls hold file or default values
    /// when the user first sees them.
    /// </summary>
    private void SettingsForm3_Load(object sender, EventArgs e)
    {
        // A missing file makes the StreamReader constructor throw, and that exception lands in the
        // same catch as a bad value.
        try
        {
            // The same path expression is rebuilt in okButton_Click and OnDeleteSettings. All
            // three must stay identical, or save, load and delete will act on different files.
            this.LoadSettings(Paths.GetApplicationFolder() + ResourceStringCache.GetString(123386426) + Paths.SettingsFileName);
        }
        catch (Exception)
        {
            // If a line fails partway through the file, earlier lines have already been applied;
            // these calls then overwrite most of them. textEnabledCheck and ratioNumeric keep what
            // the file set before the failure. Each default loader below runs outside any try, so
            // a default outside a control's range propagates out of Load.
            this.LoadDefaultOptions();
            this.LoadLayoutDefaults();
            this.LoadZoomDefaults();
            this.LoadValueDefaults();
            // Needed because a failed load may never reach the position line, and the combo would
            // otherwise keep whatever index the data binding gave it.
            this.ResetPositionSelection();
            // Runs last. Setting defaultFolderCheck inside it can fire CheckedChanged, which
            // rewrites folderTextBox.
            this.LoadCurrentConfig();
        }
    }

    /// <summary>
    /// Reads lines in file order, and a later duplicate key overwrites an earlier one. Unknown keys
    /// are ignored. Parsing uses the current culture, the same culture SaveSettings formats with.
    /// </summary>
    public void LoadSettings(string path)
    {
        // '|' is the only separator, so a value containing '|' would be cut at that point. The
        // folder line is the only one read around that.
        char[] separators = new char[]
        {
            '|'
        };
        // Created before the try, so if the constructor throws there is no reader for the finally
        // to dispose.
        StreamReader streamReader = new StreamReader(path);
        // The finally releases the file even when a conversion throws, so the fallback in Load
        // runs with the file closed.
        try
        {
            // Peek returns -1 at end of stream, so the loop reads every line, including blank
            // ones. Blank lines split to zero parts and match nothing.
            while (streamReader.Peek() > -1)
            {
                string line = streamReader.ReadLine();
                // With RemoveEmptyEntries, a line such as "key|" gives one part. It fails the
                // Count > 1 test below, and the control keeps its current value.
                string[] parts = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                // Each line is tested against every key with no else, so unknown lines fall
                // through every test. Key comparison is exact and case-sensitive.
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354381))
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case. Any other text
                    // throws FormatException, which sends Load to its default fallback.
                    this.optionOneCheck.Checked = Convert.ToBoolean(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354399))
                {
                    this.optionTwoCheck.Checked = Convert.ToBoolean(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354410))
                {
                    this.optionThreeCheck.Checked = Convert.ToBoolean(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354428))
                {
                    this.textEnabledCheck.Checked = Convert.ToBoolean(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354563))
                {
                    // Trim drops spaces around the caption, so a saved line ending in "| Cap "
                    // loads as "Cap".
                    this.firstTextBox.Text = parts[1].Trim();
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354590))
                {
                    this.secondTextBox.Text = parts[1].Trim();
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354601))
                {
                    this.thirdTextBox.Text = parts[1].Trim();
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354596))
                {
                    // This takes the raw line after a fixed 10-character prefix instead of
                    // parts[1]. A path containing '|' therefore survives whole. The rule holds
                    // only while the key plus its separator is exactly 10 characters.
                    this.folderTextBox.Text = line.Substring(10);
                    this.savedFolderPath = line.Substring(10);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354612))
                {
                    // CheckedChanged fires only on a change. Checking the box replaces the path
                    // just read with the fixed text. A stored False leaves the box unchecked, as
                    // the designer does, so the text box is untouched.
                    this.defaultFolderCheck.Checked = Convert.ToBoolean(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354524))
                {
                    this.toleranceTextBox.Text = parts[1].Trim();
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354540))
                {
                    // Convert.ToDecimal throws FormatException on non-numeric text, and the Value
                    // setter throws ArgumentOutOfRangeException outside 1 to 1000. Either one
                    // aborts the rest of the file.
                    this.scaleNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123354547))
                {
                    this.firstDetailNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353670))
                {
                    this.secondDetailNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353705))
                {
                    this.thirdDetailNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353725))
                {
                    this.fourthDetailNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353607))
                {
                    this.ratioNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353638))
                {
                    this.firstValueNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353653))
                {
                    this.secondValueNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353796))
                {
                    // A value of 50 here throws, because the minimum is 100, even though 50 is a
                    // valid number.
                    this.thirdValueNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123382011))
                {
                    this.fourthValueNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353812))
                {
                    this.firstSubNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353848))
                {
                    this.secondSubNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353740))
                {
                    // A fractional value such as 20.5 is in range, so it is accepted here even
                    // though the control shows no decimals.
                    this.thirdSubNumeric.Value = Convert.ToDecimal(parts[1]);
                }
                if (Enumerable.Count<string>(parts) > 1 && parts[0] == ResourceStringCache.GetString(123353747))
                {
                    // The enum's numeric value is used as the list index. That matches the
                    // Enum.GetNames DataSource only while the values run 0, 1, 2 … without gaps.
                    this.positionCombo.SelectedIndex = Convert.ToInt32((object)Geometry.ParseEnum<Statistics.position>(parts[1]));
                }
            }
            streamReader.Close();
        }
        finally
        {
            streamReader.Dispose();
        }
    }

    /// <summary>
    /// File.CreateText truncates an existing file, and every setting is rewritten each time.
    /// </summary>
    public void SaveSettings(string path)
    {
        // File.CreateText throws if the application folder path does not exist. okButton_Click
        // catches that and leaves the dialog open.
        using (StreamWriter streamWriter = File.CreateText(path))
        {
            // Concatenating a bool writes "True" or "False", exactly the text Convert.ToBoolean
            // reads back.
            streamWriter.WriteLine(ResourceStringCache.GetString(123353763) + this.optionOneCheck.Checked);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353788) + this.optionTwoCheck.Checked);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353934) + this.optionThreeCheck.Checked);
            // This same line is written between groups. On reload it is skipped unless it splits
            // into at least two non-empty parts.
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            streamWriter.WriteLine(ResourceStringCache.GetString(123353865) + this.textEnabledCheck.Checked);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353887) + this.firstTextBox.Text);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353897) + this.secondTextBox.Text);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353915) + this.thirdTextBox.Text);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            // TrimStart with an empty array trims leading whitespace.
            streamWriter.WriteLine(ResourceStringCache.GetString(123353909) + this.folderTextBox.Text.TrimStart(new char[0]));
            streamWriter.WriteLine(ResourceStringCache.GetString(123354052) + this.defaultFolderCheck.Checked);
            streamWriter.WriteLine(ResourceStringCache.GetString(123354083) + this.toleranceTextBox.Text);
            // Decimal concatenation uses the current culture. For example, 0.65 is written as
            // "0.65" under an English culture and "0,65" under a German one, so the file reads
            // back correctly only under a culture with the same decimal separator.
            streamWriter.WriteLine(ResourceStringCache.GetString(123354098) + this.scaleNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            streamWriter.WriteLine(ResourceStringCache.GetString(123353984) + this.firstDetailNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123354026) + this.secondDetailNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123354044) + this.thirdDetailNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353159) + this.fourthDetailNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            streamWriter.WriteLine(ResourceStringCache.GetString(123353192) + this.ratioNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            streamWriter.WriteLine(ResourceStringCache.GetString(123353102) + this.firstValueNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353116) + this.secondValueNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353122) + this.thirdValueNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353137) + this.fourthValueNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            streamWriter.WriteLine(ResourceStringCache.GetString(123353282) + this.firstSubNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353301) + this.secondSubNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353336) + this.thirdSubNumeric.Value);
            streamWriter.WriteLine(ResourceStringCache.GetString(123353943));
            // Saved as the displayed enum name, not the index. LoadSettings maps it back to an
            // index.
            streamWriter.WriteLine(ResourceStringCache.GetString(123353230) + this.positionCombo.Text);
            streamWriter.Close();
        }
    }

    /// <summary>
    /// Copies ExportFlags values into the three option check boxes and the three caption boxes.
    /// textEnabledCheck is left as it is.
    /// </summary>
    public void LoadDefaultOptions()
    {
        this.optionOneCheck.Checked = ExportFlags.UseCurves;
        this.optionTwoCheck.Checked = ExportFlags.UseLabels;
        this.optionThreeCheck.Checked = ExportFlags.UseTitles;
        this.firstTextBox.Text = ExportFlags.DefaultText1;
        this.secondTextBox.Text = ExportFlags.DefaultText2;
        this.thirdTextBox.Text = ExportFlags.DefaultText3;
    }

    public void LoadLayoutDefaults()
    {
        // Each Defaults value must lie inside its control's range (1 to 360, 1 to 360, 0.0001 to
        // 100, 0.0001 to 100), or the setter throws.
        this.firstDetailNumeric.Value = Defaults.Value1;
        this.secondDetailNumeric.Value = Defaults.Value2;
        this.thirdDetailNumeric.Value = Defaults.Value3;
        this.fourthDetailNumeric.Value = Defaults.Value4;
    }

    public void LoadZoomDefaults()
    {
        // The values must fit 0 to 1000, 0 to 1000 and 16 to 100000 respectively.
        this.firstSubNumeric.Value = Constants.DefaultLimit1;
        this.secondSubNumeric.Value = Constants.DefaultLimit2;
        this.thirdSubNumeric.Value = Constants.DefaultCount3;
    }

    public void LoadValueDefaults()
    {
        // The values must fit 0 to 10, 0 to 10, 100 to 5000 and 1 to 35 respectively.
        this.firstValueNumeric.Value = Constants.DefaultMinimum;
        this.secondValueNumeric.Value = Constants.DefaultMaximum;
        this.thirdValueNumeric.Value = Constants.DefaultCount;
        this.fourthValueNumeric.Value = Constants.DefaultStep;
    }

    public void LoadCurrentConfig()
    {
        this.folderTextBox.Text = AppDefaults.DefaultText;
        // Setting this after the text box means a true value replaces AppDefaults.DefaultText with
        // the fixed folder text through CheckedChanged.
        this.defaultFolderCheck.Checked = AppDefaults.IsEnabled;
        this.scaleNumeric.Value = AppDefaults.MaxCount;
        // ToString uses the current culture, matching how SaveSettings writes the other numbers.
        this.toleranceTextBox.Text = AppDefaults.Tolerance.ToString();
    }

    public void ResetPositionSelection()
    {
        // Index 0 is the first name returned by Enum.GetNames, which orders the names by their
        // underlying value.
        this.positionCombo.SelectedIndex = 0;
    }

    /// <summary>
    /// This flag only decides whether OK also runs the two extra calls after saving.
    /// </summary>
    private void OnSettingChanged(object sender, EventArgs e)
    {
        this.settingsChanged = true;
    }

    private void browseButton_Click(object sender, EventArgs e)
    {
        // The description is set on every click, before the dialog opens.
        this.folderBrowserDialog.Description = ResourceStringCache.GetString(123353245);
        // Cancelling the folder dialog leaves folderTextBox unchanged.
        if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            this.folderTextBox.Text = this.folderBrowserDialog.SelectedPath.ToString();
        }
    }

    private void defaultFolderCheck_CheckedChanged(object sender, EventArgs e)
    {
        if (this.defaultFolderCheck.Checked)
        {
            // Browse is disabled while the box is checked, so the fixed text cannot be replaced
            // until the box is unchecked.
            this.folderTextBox.Text = ResourceStringCache.GetString(123348401);
            this.browseButton.Enabled = false;
            return;
        }
        // savedFolderPath is set only from the file. Unchecking restores the last saved folder,
        // not one picked with Browse in this session, and restores empty text if the file had no
        // folder line.
        this.folderTextBox.Text = this.savedFolderPath;
        this.browseButton.Enabled = true;
    }

    /// <summary>
    /// Deleting does not call SettingsLoader and does not reset the controls. The next time the
    /// dialog opens, LoadSettings fails to open the file and the defaults are loaded.
    /// </summary>
    private void OnDeleteSettings(object sender, EventArgs e)
    {
        // The file is deleted and the dialog closed only after the user confirms and the file
        // exists. Otherwise the dialog stays open.
        if (MessageBox.Show(ResourceStringCache.GetString(123353274), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && File.Exists(Paths.GetApplicationFolder() + ResourceStringCache.GetString(123386426) + Paths.SettingsFileName))
        {
            File.Delete(Paths.GetApplicationFolder() + ResourceStringCache.GetString(123386426) + Paths.SettingsFileName);
            // Closing a modal form this way makes ShowDialog return Cancel.
            base.Close();
        }
    }

    /// <summary>
    /// Same filter as FileNameBox2_KeyPress. Setting Handled to true stops the character from
    /// reaching the text box.
    /// </summary>
    private void FileNameBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Allowed keys are letters, digits, backspace, space, '_', '-' and '.'. Any other typed
        // character is swallowed.
        e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '.');
    }

    private void FileNameBox2_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Identical to FileNameBox_KeyPress. Change both together if the allowed set should stay
        // the same.
        e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '.');
    }

    private void firstTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The caption boxes also accept ( ) < > = % @. '|' is not among them, so typed captions
        // cannot add a field separator to the saved line.
        e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '(' && e.KeyChar != ')' && e.KeyChar != '>' && e.KeyChar != '<' && e.KeyChar != '=' && e.KeyChar != '%' && e.KeyChar != '@' && e.KeyChar != '.');
    }

    private void secondTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same allowed set as firstTextBox_KeyPress. All three caption boxes share one rule and a
        // MaxLength of 24.
        e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '(' && e.KeyChar != ')' && e.KeyChar != '>' && e.KeyChar != '<' && e.KeyChar != '=' && e.KeyChar != '%' && e.KeyChar != '@' && e.KeyChar != '.');
    }

    private void thirdTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '(' && e.KeyChar != ')' && e.KeyChar != '>' && e.KeyChar != '<' && e.KeyChar != '=' && e.KeyChar != '%' && e.KeyChar != '@' && e.KeyChar != '.');
    }

    private void NumberBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Accepts digits, '.', 'e', 'E' and backspace. '-' is rejected, so a negative value cannot
        // be typed.
        e.Handled = (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e');
    }

    private void NumberBox2_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same filter as NumberBox1_KeyPress: digits, '.', 'e', 'E' and backspace.
        e.Handled = (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e');
    }

    private void NumberBox3_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e');
    }

    /// <summary>
    /// Yes writes the file, then calls SettingsLoader and closes. No closes without saving. An
    /// exception from either step shows the error box and leaves the dialog open with its edits.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        // The try covers the confirmation box, the save and the three later calls, so a failure in
        // any of them shows the same error message.
        try
        {
            DialogResult dialogResult = MessageBox.Show(ResourceStringCache.GetString(123353441), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                this.SaveSettings(Paths.GetApplicationFolder() + ResourceStringCache.GetString(123386426) + Paths.SettingsFileName);
                // Runs only after SaveSettings has returned, so the file has already been
                // rewritten when the main form is updated.
                SettingsLoader.LoadSettings(this.mainForm);
                // If no change handler fired, only the save and the SettingsLoader call happen.
                if (this.settingsChanged)
                {
                    CacheFlusher.Flush();
                    GridExporter3.Export();
                }
                // Close without a DialogResult makes ShowDialog return Cancel, even after a
                // successful save.
                base.Close();
            }
            if (dialogResult == DialogResult.No)
            {
                base.Close();
            }
        }
        catch (Exception)
        {
            // If the exception came after SaveSettings, the file is already rewritten even though
            // the dialog stays open.
            MessageBox.Show(ResourceStringCache.GetString(123353371), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Each default loader writes control values only.
    /// </summary>
    private void resetButton_Click(object sender, EventArgs e)
    {
        // Nothing is written until OK. Closing with Cancel after a reset keeps the file unchanged.
        if (MessageBox.Show(ResourceStringCache.GetString(123353403), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // This sequence repeats the catch in SettingsForm3_Load. Keep the two in step so that
            // Reset and a failed load give the same controls. Like that fallback, it leaves
            // textEnabledCheck and ratioNumeric unchanged.
            this.LoadDefaultOptions();
            this.LoadLayoutDefaults();
            this.LoadZoomDefaults();
            this.LoadValueDefaults();
            this.ResetPositionSelection();
            this.LoadCurrentConfig();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components holds only the tooltip here. The controls themselves are disposed through the
        // base form's Controls collection.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each decimal array is {low, mid, high, flags}, and bits 16–23 of flags hold the scale. For
    /// example, {65, 0, 0, 131072} is 65 × 10^-2 = 0.65, and {9999, 0, 0, 196608} is 9.999.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm3));
        this.colorDialog = new ColorDialog();
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.optionTwoCheck = new CheckBox();
        this.optionOneCheck = new CheckBox();
        this.optionsGroup = new GroupBox();
        this.optionThreeCheck = new CheckBox();
        this.mainTabs = new TabControl();
        this.generalTab = new TabPage();
        this.layoutTabs = new TabControl();
        this.layoutPage = new TabPage();
        this.scaleNumeric = new NumericUpDown();
        this.ratioNumeric = new NumericUpDown();
        this.positionCombo = new ComboBox();
        this.toleranceLabel = new Label();
        this.positionLabel = new Label();
        this.scaleLabel = new Label();
        this.ratioLabel = new Label();
        this.toleranceTextBox = new TextBox();
        this.detailPage = new TabPage();
        this.fourthDetailNumeric = new NumericUpDown();
        this.fourthDetailLabel = new Label();
        this.secondDetailNumeric = new NumericUpDown();
        this.secondDetailLabel = new Label();
        this.firstDetailNumeric = new NumericUpDown();
        this.thirdDetailNumeric = new NumericUpDown();
        this.firstDetailLabel = new Label();
        this.thirdDetailLabel = new Label();
        this.valueTabs = new TabControl();
        this.valuePage = new TabPage();
        this.firstValueNumeric = new NumericUpDown();
        this.secondValueNumeric = new NumericUpDown();
        this.firstLabel = new Label();
        this.thirdValueNumeric = new NumericUpDown();
        this.fourthLabel = new Label();
        this.fourthValueNumeric = new NumericUpDown();
        this.thirdLabel = new Label();
        this.secondLabel = new Label();
        this.subPage = new TabPage();
        this.firstSubNumeric = new NumericUpDown();
        this.secondSubNumeric = new NumericUpDown();
        this.firstSubLabel = new Label();
        this.thirdSubNumeric = new NumericUpDown();
        this.secondSubLabel = new Label();
        this.firstSubTextLabel = new Label();
        this.folderGroup = new GroupBox();
        this.folderHintLabel = new Label();
        this.defaultFolderCheck = new CheckBox();
        this.browseButton = new Button();
        this.folderTextBox = new TextBox();
        this.textGroup = new GroupBox();
        this.textEnabledCheck = new CheckBox();
        this.thirdTextLabel = new Label();
        this.secondTextLabel = new Label();
        this.firstTextLabel = new Label();
        this.thirdTextBox = new TextBox();
        this.firstTextBox = new TextBox();
        this.secondTextBox = new TextBox();
        this.firstSeparator = new ToolStripSeparator();
        this.secondSeparator = new ToolStripSeparator();
        this.thirdSeparator = new ToolStripSeparator();
        this.fourthSeparator = new ToolStripSeparator();
        this.toolTip = new ToolTip(this.components);
        this.firstToolButton = new ToolStripButton();
        this.secondToolButton = new ToolStripButton();
        this.thirdToolButton = new ToolStripButton();
        this.fourthToolButton = new ToolStripButton();
        this.fifthToolButton = new ToolStripButton();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.resetButton = new Button();
        this.optionsGroup.SuspendLayout();
        this.mainTabs.SuspendLayout();
        this.generalTab.SuspendLayout();
        this.layoutTabs.SuspendLayout();
        this.layoutPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.scaleNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.ratioNumeric).BeginInit();
        this.detailPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.fourthDetailNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.secondDetailNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.firstDetailNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.thirdDetailNumeric).BeginInit();
        this.valueTabs.SuspendLayout();
        this.valuePage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.firstValueNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.secondValueNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.thirdValueNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.fourthValueNumeric).BeginInit();
        this.subPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.firstSubNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.secondSubNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.thirdSubNumeric).BeginInit();
        this.folderGroup.SuspendLayout();
        this.textGroup.SuspendLayout();
        base.SuspendLayout();
        this.colorDialog.Color = Color.FromArgb(61, 149, 255);
        this.optionTwoCheck.AutoSize = true;
        this.optionTwoCheck.Checked = true;
        this.optionTwoCheck.CheckState = CheckState.Checked;
        this.optionTwoCheck.Location = new Point(83, 30);
        this.optionTwoCheck.Name = ResourceStringCache.GetString(123353541);
        this.optionTwoCheck.Size = new Size(62, 17);
        this.optionTwoCheck.TabIndex = 6;
        this.optionTwoCheck.Text = ResourceStringCache.GetString(123354399);
        this.optionTwoCheck.UseVisualStyleBackColor = true;
        this.optionOneCheck.AutoSize = true;
        this.optionOneCheck.Checked = true;
        this.optionOneCheck.CheckState = CheckState.Checked;
        this.optionOneCheck.Location = new Point(13, 30);
        this.optionOneCheck.Name = ResourceStringCache.GetString(123353579);
        this.optionOneCheck.Size = new Size(67, 17);
        this.optionOneCheck.TabIndex = 5;
        this.optionOneCheck.Text = ResourceStringCache.GetString(123353592);
        this.optionOneCheck.UseVisualStyleBackColor = true;
        this.optionsGroup.Controls.Add(this.optionThreeCheck);
        this.optionsGroup.Controls.Add(this.optionOneCheck);
        this.optionsGroup.Controls.Add(this.optionTwoCheck);
        this.optionsGroup.Location = new Point(11, 100);
        this.optionsGroup.Name = ResourceStringCache.GetString(123353481);
        this.optionsGroup.Size = new Size(247, 62);
        this.optionsGroup.TabIndex = 8;
        this.optionsGroup.TabStop = false;
        this.optionsGroup.Text = ResourceStringCache.GetString(123353500);
        this.optionThreeCheck.AutoSize = true;
        this.optionThreeCheck.Checked = true;
        this.optionThreeCheck.CheckState = CheckState.Checked;
        this.optionThreeCheck.Location = new Point(148, 30);
        this.optionThreeCheck.Name = ResourceStringCache.GetString(123353513);
        this.optionThreeCheck.Size = new Size(92, 17);
        this.optionThreeCheck.TabIndex = 8;
        this.optionThreeCheck.Text = ResourceStringCache.GetString(123353534);
        this.optionThreeCheck.UseVisualStyleBackColor = true;
        this.mainTabs.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
        this.mainTabs.Controls.Add(this.generalTab);
        this.mainTabs.Location = new Point(6, 6);
        this.mainTabs.Name = ResourceStringCache.GetString(123340353);
        this.mainTabs.SelectedIndex = 0;
        this.mainTabs.Size = new Size(534, 390);
        this.mainTabs.TabIndex = 12;
        this.generalTab.BackColor = Color.Transparent;
        this.generalTab.Controls.Add(this.layoutTabs);
        this.generalTab.Controls.Add(this.valueTabs);
        this.generalTab.Controls.Add(this.optionsGroup);
        this.generalTab.Controls.Add(this.folderGroup);
        this.generalTab.Controls.Add(this.textGroup);
        this.generalTab.Location = new Point(4, 22);
        this.generalTab.Name = ResourceStringCache.GetString(123387672);
        this.generalTab.Padding = new Padding(3);
        this.generalTab.Size = new Size(526, 364);
        this.generalTab.TabIndex = 0;
        this.generalTab.Text = ResourceStringCache.GetString(123340372);
        this.layoutTabs.Controls.Add(this.layoutPage);
        this.layoutTabs.Controls.Add(this.detailPage);
        this.layoutTabs.Location = new Point(11, 178);
        this.layoutTabs.Name = ResourceStringCache.GetString(123387604);
        this.layoutTabs.SelectedIndex = 0;
        this.layoutTabs.Size = new Size(247, 170);
        this.layoutTabs.TabIndex = 172;
        this.layoutPage.BackColor = SystemColors.Control;
        this.layoutPage.Controls.Add(this.scaleNumeric);
        this.layoutPage.Controls.Add(this.ratioNumeric);
        this.layoutPage.Controls.Add(this.positionCombo);
        this.layoutPage.Controls.Add(this.toleranceLabel);
        this.layoutPage.Controls.Add(this.positionLabel);
        this.layoutPage.Controls.Add(this.scaleLabel);
        this.layoutPage.Controls.Add(this.ratioLabel);
        this.layoutPage.Controls.Add(this.toleranceTextBox);
        this.layoutPage.Location = new Point(4, 22);
        this.layoutPage.Name = ResourceStringCache.GetString(123387642);
        this.layoutPage.Padding = new Padding(3);
        this.layoutPage.Size = new Size(239, 144);
        this.layoutPage.TabIndex = 0;
        this.layoutPage.Text = ResourceStringCache.GetString(123384372);
        this.scaleNumeric.Location = new Point(165, 11);
        this.scaleNumeric.Maximum = new decimal(new int[]
        {
            1000,
            0,
            0,
            0
        });
        this.scaleNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            0
        });
        this.scaleNumeric.Name = ResourceStringCache.GetString(123386918);
        this.scaleNumeric.Size = new Size(63, 20);
        this.scaleNumeric.TabIndex = 183;
        this.scaleNumeric.Value = new decimal(new int[]
        {
            100,
            0,
            0,
            0
        });
        this.ratioNumeric.DecimalPlaces = 3;
        this.ratioNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        this.ratioNumeric.Location = new Point(165, 75);
        this.ratioNumeric.Maximum = new decimal(new int[]
        {
            9999,
            0,
            0,
            196608
        });
        this.ratioNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        this.ratioNumeric.Name = ResourceStringCache.GetString(123384218);
        this.ratioNumeric.Size = new Size(63, 20);
        this.ratioNumeric.TabIndex = 176;
        this.ratioNumeric.Value = new decimal(new int[]
        {
            65,
            0,
            0,
            131072
        });
        this.positionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.positionCombo.FormattingEnabled = true;
        this.positionCombo.Location = new Point(165, 107);
        this.positionCombo.Name = ResourceStringCache.GetString(123340385);
        this.positionCombo.Size = new Size(63, 21);
        this.positionCombo.TabIndex = 180;
        this.toleranceLabel.AutoSize = true;
        this.toleranceLabel.Location = new Point(10, 47);
        this.toleranceLabel.Name = ResourceStringCache.GetString(123383871);
        this.toleranceLabel.Size = new Size(106, 13);
        this.toleranceLabel.TabIndex = 177;
        this.toleranceLabel.Text = ResourceStringCache.GetString(123340404);
        this.positionLabel.AutoSize = true;
        this.positionLabel.Location = new Point(10, 111);
        this.positionLabel.Name = ResourceStringCache.GetString(123387013);
        this.positionLabel.Size = new Size(82, 13);
        this.positionLabel.TabIndex = 178;
        this.positionLabel.Text = ResourceStringCache.GetString(123340306);
        this.scaleLabel.AutoSize = true;
        this.scaleLabel.Location = new Point(10, 15);
        this.scaleLabel.Name = ResourceStringCache.GetString(123383966);
        this.scaleLabel.Size = new Size(123, 13);
        this.scaleLabel.TabIndex = 181;
        this.scaleLabel.Text = ResourceStringCache.GetString(123340347);
        this.ratioLabel.AutoSize = true;
        this.ratioLabel.Location = new Point(10, 79);
        this.ratioLabel.Name = ResourceStringCache.GetString(123387478);
        this.ratioLabel.Size = new Size(107, 13);
        this.ratioLabel.TabIndex = 175;
        this.ratioLabel.Text = ResourceStringCache.GetString(123387489);
        this.toleranceTextBox.Location = new Point(165, 43);
        this.toleranceTextBox.Name = ResourceStringCache.GetString(123387087);
        this.toleranceTextBox.Size = new Size(63, 20);
        this.toleranceTextBox.TabIndex = 179;
        this.toleranceTextBox.Text = ResourceStringCache.GetString(123340484);
        this.toolTip.SetToolTip(this.toleranceTextBox, ResourceStringCache.GetString(123340497));
        this.detailPage.BackColor = SystemColors.Control;
        this.detailPage.Controls.Add(this.fourthDetailNumeric);
        this.detailPage.Controls.Add(this.fourthDetailLabel);
        this.detailPage.Controls.Add(this.secondDetailNumeric);
        this.detailPage.Controls.Add(this.secondDetailLabel);
        this.detailPage.Controls.Add(this.firstDetailNumeric);
        this.detailPage.Controls.Add(this.thirdDetailNumeric);
        this.detailPage.Controls.Add(this.firstDetailLabel);
        this.detailPage.Controls.Add(this.thirdDetailLabel);
        this.detailPage.Location = new Point(4, 22);
        this.detailPage.Name = ResourceStringCache.GetString(123340536);
        this.detailPage.Padding = new Padding(3);
        this.detailPage.Size = new Size(239, 144);
        this.detailPage.TabIndex = 1;
        this.detailPage.Text = ResourceStringCache.GetString(123354524);
        this.fourthDetailNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.fourthDetailNumeric.DecimalPlaces = 4;
        this.fourthDetailNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        this.fourthDetailNumeric.Location = new Point(165, 107);
        this.fourthDetailNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            262144
        });
        this.fourthDetailNumeric.Name = ResourceStringCache.GetString(123340429);
        this.fourthDetailNumeric.Size = new Size(63, 20);
        this.fourthDetailNumeric.TabIndex = 191;
        this.fourthDetailNumeric.Value = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        this.fourthDetailLabel.AutoSize = true;
        this.fourthDetailLabel.Location = new Point(10, 111);
        this.fourthDetailLabel.Name = ResourceStringCache.GetString(123403121);
        this.fourthDetailLabel.Size = new Size(94, 13);
        this.fourthDetailLabel.TabIndex = 190;
        this.fourthDetailLabel.Text = ResourceStringCache.GetString(123340457);
        this.secondDetailNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.secondDetailNumeric.DecimalPlaces = 2;
        this.secondDetailNumeric.Location = new Point(165, 43);
        this.secondDetailNumeric.Maximum = new decimal(new int[]
        {
            360,
            0,
            0,
            0
        });
        this.secondDetailNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            0
        });
        this.secondDetailNumeric.Name = ResourceStringCache.GetString(123340471);
        this.secondDetailNumeric.Size = new Size(63, 20);
        this.secondDetailNumeric.TabIndex = 189;
        this.secondDetailNumeric.Value = new decimal(new int[]
        {
            160,
            0,
            0,
            0
        });
        this.secondDetailLabel.AutoSize = true;
        this.secondDetailLabel.Location = new Point(10, 47);
        this.secondDetailLabel.Name = ResourceStringCache.GetString(123379308);
        this.secondDetailLabel.Size = new Size(134, 13);
        this.secondDetailLabel.TabIndex = 188;
        this.secondDetailLabel.Text = ResourceStringCache.GetString(123340637);
        this.firstDetailNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.firstDetailNumeric.DecimalPlaces = 2;
        this.firstDetailNumeric.Location = new Point(165, 11);
        this.firstDetailNumeric.Maximum = new decimal(new int[]
        {
            360,
            0,
            0,
            0
        });
        this.firstDetailNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            0
        });
        this.firstDetailNumeric.Name = ResourceStringCache.GetString(123340669);
        this.firstDetailNumeric.Size = new Size(63, 20);
        this.firstDetailNumeric.TabIndex = 186;
        this.firstDetailNumeric.Value = new decimal(new int[]
        {
            200,
            0,
            0,
            65536
        });
        this.thirdDetailNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.thirdDetailNumeric.DecimalPlaces = 4;
        this.thirdDetailNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            196608
        });
        this.thirdDetailNumeric.Location = new Point(166, 75);
        this.thirdDetailNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            262144
        });
        this.thirdDetailNumeric.Name = ResourceStringCache.GetString(123340571);
        this.thirdDetailNumeric.Size = new Size(63, 20);
        this.thirdDetailNumeric.TabIndex = 187;
        this.thirdDetailNumeric.Value = new decimal(new int[]
        {
            1,
            0,
            0,
            196608
        });
        this.firstDetailLabel.AutoSize = true;
        this.firstDetailLabel.Location = new Point(10, 15);
        this.firstDetailLabel.Name = ResourceStringCache.GetString(123379331);
        this.firstDetailLabel.Size = new Size(131, 13);
        this.firstDetailLabel.TabIndex = 183;
        this.firstDetailLabel.Text = ResourceStringCache.GetString(123340578);
        this.thirdDetailLabel.AutoSize = true;
        this.thirdDetailLabel.Location = new Point(10, 79);
        this.thirdDetailLabel.Name = ResourceStringCache.GetString(123387887);
        this.thirdDetailLabel.Size = new Size(142, 13);
        this.thirdDetailLabel.TabIndex = 185;
        this.thirdDetailLabel.Text = ResourceStringCache.GetString(123340738);
        this.valueTabs.Controls.Add(this.valuePage);
        this.valueTabs.Controls.Add(this.subPage);
        this.valueTabs.Location = new Point(268, 178);
        this.valueTabs.Name = ResourceStringCache.GetString(123387063);
        this.valueTabs.SelectedIndex = 0;
        this.valueTabs.Size = new Size(247, 170);
        this.valueTabs.TabIndex = 171;
        this.valuePage.BackColor = SystemColors.Control;
        this.valuePage.Controls.Add(this.firstValueNumeric);
        this.valuePage.Controls.Add(this.secondValueNumeric);
        this.valuePage.Controls.Add(this.firstLabel);
        this.valuePage.Controls.Add(this.thirdValueNumeric);
        this.valuePage.Controls.Add(this.fourthLabel);
        this.valuePage.Controls.Add(this.fourthValueNumeric);
        this.valuePage.Controls.Add(this.thirdLabel);
        this.valuePage.Controls.Add(this.secondLabel);
        this.valuePage.Location = new Point(4, 22);
        this.valuePage.Name = ResourceStringCache.GetString(123387820);
        this.valuePage.Padding = new Padding(3);
        this.valuePage.Size = new Size(239, 144);
        this.valuePage.TabIndex = 0;
        this.valuePage.Text = ResourceStringCache.GetString(123340769);
        this.firstValueNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.firstValueNumeric.DecimalPlaces = 3;
        this.firstValueNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            196608
        });
        this.firstValueNumeric.Location = new Point(162, 11);
        this.firstValueNumeric.Maximum = new decimal(new int[]
        {
            10,
            0,
            0,
            0
        });
        this.firstValueNumeric.Name = ResourceStringCache.GetString(123340687);
        this.firstValueNumeric.Size = new Size(63, 20);
        this.firstValueNumeric.TabIndex = 155;
        this.firstValueNumeric.Value = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        this.secondValueNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.secondValueNumeric.DecimalPlaces = 3;
        this.secondValueNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            196608
        });
        this.secondValueNumeric.Location = new Point(162, 43);
        this.secondValueNumeric.Maximum = new decimal(new int[]
        {
            10,
            0,
            0,
            0
        });
        this.secondValueNumeric.Name = ResourceStringCache.GetString(123340701);
        this.secondValueNumeric.Size = new Size(63, 20);
        this.secondValueNumeric.TabIndex = 156;
        this.secondValueNumeric.Value = new decimal(new int[]
        {
            4,
            0,
            0,
            0
        });
        this.firstLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.firstLabel.AutoSize = true;
        this.firstLabel.ImageAlign = ContentAlignment.MiddleLeft;
        this.firstLabel.Location = new Point(10, 15);
        this.firstLabel.Name = ResourceStringCache.GetString(123340707);
        this.firstLabel.Size = new Size(86, 13);
        this.firstLabel.TabIndex = 148;
        this.firstLabel.Text = ResourceStringCache.GetString(123340722);
        this.firstLabel.TextAlign = ContentAlignment.MiddleRight;
        this.thirdValueNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.thirdValueNumeric.Location = new Point(162, 75);
        this.thirdValueNumeric.Maximum = new decimal(new int[]
        {
            5000,
            0,
            0,
            0
        });
        this.thirdValueNumeric.Minimum = new decimal(new int[]
        {
            100,
            0,
            0,
            0
        });
        this.thirdValueNumeric.Name = ResourceStringCache.GetString(123339866);
        this.thirdValueNumeric.Size = new Size(63, 20);
        this.thirdValueNumeric.TabIndex = 153;
        this.thirdValueNumeric.Value = new decimal(new int[]
        {
            200,
            0,
            0,
            0
        });
        this.fourthLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.fourthLabel.AutoSize = true;
        this.fourthLabel.Location = new Point(10, 111);
        this.fourthLabel.Name = ResourceStringCache.GetString(123339886);
        this.fourthLabel.Size = new Size(94, 13);
        this.fourthLabel.TabIndex = 152;
        this.fourthLabel.Text = ResourceStringCache.GetString(123352413);
        this.fourthLabel.TextAlign = ContentAlignment.MiddleRight;
        this.fourthValueNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.fourthValueNumeric.DecimalPlaces = 2;
        this.fourthValueNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        this.fourthValueNumeric.Location = new Point(162, 107);
        this.fourthValueNumeric.Maximum = new decimal(new int[]
        {
            35,
            0,
            0,
            0
        });
        this.fourthValueNumeric.Minimum = new decimal(new int[]
        {
            1,
            0,
            0,
            0
        });
        this.fourthValueNumeric.Name = ResourceStringCache.GetString(123339890);
        this.fourthValueNumeric.Size = new Size(63, 20);
        this.fourthValueNumeric.TabIndex = 154;
        this.fourthValueNumeric.Value = new decimal(new int[]
        {
            5,
            0,
            0,
            0
        });
        this.thirdLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.thirdLabel.AutoSize = true;
        this.thirdLabel.Location = new Point(10, 79);
        this.thirdLabel.Name = ResourceStringCache.GetString(123339781);
        this.thirdLabel.Size = new Size(76, 13);
        this.thirdLabel.TabIndex = 151;
        this.thirdLabel.Text = ResourceStringCache.GetString(123339819);
        this.thirdLabel.TextAlign = ContentAlignment.MiddleRight;
        this.secondLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.secondLabel.AutoSize = true;
        this.secondLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.secondLabel.ImageAlign = ContentAlignment.MiddleLeft;
        this.secondLabel.Location = new Point(10, 47);
        this.secondLabel.Name = ResourceStringCache.GetString(123339838);
        this.secondLabel.Size = new Size(89, 13);
        this.secondLabel.TabIndex = 149;
        this.secondLabel.Text = ResourceStringCache.GetString(123339981);
        this.secondLabel.TextAlign = ContentAlignment.MiddleRight;
        this.subPage.BackColor = SystemColors.Control;
        this.subPage.Controls.Add(this.firstSubNumeric);
        this.subPage.Controls.Add(this.secondSubNumeric);
        this.subPage.Controls.Add(this.firstSubLabel);
        this.subPage.Controls.Add(this.thirdSubNumeric);
        this.subPage.Controls.Add(this.secondSubLabel);
        this.subPage.Controls.Add(this.firstSubTextLabel);
        this.subPage.Location = new Point(4, 22);
        this.subPage.Name = ResourceStringCache.GetString(123387205);
        this.subPage.Padding = new Padding(3);
        this.subPage.Size = new Size(239, 144);
        this.subPage.TabIndex = 1;
        this.subPage.Text = ResourceStringCache.GetString(123339989);
        this.firstSubNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.firstSubNumeric.DecimalPlaces = 3;
        this.firstSubNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            196608
        });
        this.firstSubNumeric.Location = new Point(162, 11);
        this.firstSubNumeric.Maximum = new decimal(new int[]
        {
            1000,
            0,
            0,
            0
        });
        this.firstSubNumeric.Name = ResourceStringCache.GetString(123340028);
        this.firstSubNumeric.Size = new Size(63, 20);
        this.firstSubNumeric.TabIndex = 161;
        this.firstSubNumeric.Value = new decimal(new int[]
        {
            5,
            0,
            0,
            131072
        });
        this.secondSubNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.secondSubNumeric.DecimalPlaces = 3;
        this.secondSubNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            196608
        });
        this.secondSubNumeric.Location = new Point(162, 43);
        this.secondSubNumeric.Maximum = new decimal(new int[]
        {
            1000,
            0,
            0,
            0
        });
        this.secondSubNumeric.Name = ResourceStringCache.GetString(123339906);
        this.secondSubNumeric.Size = new Size(63, 20);
        this.secondSubNumeric.TabIndex = 162;
        this.secondSubNumeric.Value = new decimal(new int[]
        {
            50,
            0,
            0,
            0
        });
        this.firstSubLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.firstSubLabel.AutoSize = true;
        this.firstSubLabel.Location = new Point(10, 79);
        this.firstSubLabel.Name = ResourceStringCache.GetString(123387119);
        this.firstSubLabel.Size = new Size(76, 13);
        this.firstSubLabel.TabIndex = 159;
        this.firstSubLabel.Text = ResourceStringCache.GetString(123339819);
        this.firstSubLabel.TextAlign = ContentAlignment.MiddleRight;
        this.thirdSubNumeric.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.thirdSubNumeric.Location = new Point(162, 75);
        this.thirdSubNumeric.Maximum = new decimal(new int[]
        {
            100000,
            0,
            0,
            0
        });
        this.thirdSubNumeric.Minimum = new decimal(new int[]
        {
            16,
            0,
            0,
            0
        });
        this.thirdSubNumeric.Name = ResourceStringCache.GetString(123339920);
        this.thirdSubNumeric.Size = new Size(63, 20);
        this.thirdSubNumeric.TabIndex = 160;
        this.thirdSubNumeric.Value = new decimal(new int[]
        {
            512,
            0,
            0,
            0
        });
        this.secondSubLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.secondSubLabel.AutoSize = true;
        this.secondSubLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.secondSubLabel.ImageAlign = ContentAlignment.MiddleLeft;
        this.secondSubLabel.Location = new Point(10, 47);
        this.secondSubLabel.Name = ResourceStringCache.GetString(123373387);
        this.secondSubLabel.Size = new Size(102, 13);
        this.secondSubLabel.TabIndex = 158;
        this.secondSubLabel.Text = ResourceStringCache.GetString(123339963);
        this.secondSubLabel.TextAlign = ContentAlignment.MiddleRight;
        this.firstSubTextLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.firstSubTextLabel.AutoSize = true;
        this.firstSubTextLabel.ImageAlign = ContentAlignment.MiddleLeft;
        this.firstSubTextLabel.Location = new Point(10, 15);
        this.firstSubTextLabel.Name = ResourceStringCache.GetString(123384058);
        this.firstSubTextLabel.Size = new Size(99, 13);
        this.firstSubTextLabel.TabIndex = 157;
        this.firstSubTextLabel.Text = ResourceStringCache.GetString(123340098);
        this.firstSubTextLabel.TextAlign = ContentAlignment.MiddleRight;
        this.folderGroup.Controls.Add(this.folderHintLabel);
        this.folderGroup.Controls.Add(this.defaultFolderCheck);
        this.folderGroup.Controls.Add(this.browseButton);
        this.folderGroup.Controls.Add(this.folderTextBox);
        this.folderGroup.Location = new Point(11, 11);
        this.folderGroup.Name = ResourceStringCache.GetString(123340137);
        this.folderGroup.Size = new Size(247, 83);
        this.folderGroup.TabIndex = 168;
        this.folderGroup.TabStop = false;
        this.folderGroup.Text = ResourceStringCache.GetString(123340157);
        this.folderHintLabel.AutoSize = true;
        this.folderHintLabel.Font = new Font(ResourceStringCache.GetString(123384327), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.folderHintLabel.Location = new Point(167, 49);
        this.folderHintLabel.Name = ResourceStringCache.GetString(123387708);
        this.folderHintLabel.Size = new Size(76, 15);
        this.folderHintLabel.TabIndex = 132;
        this.folderHintLabel.Text = ResourceStringCache.GetString(123340045);
        this.defaultFolderCheck.AutoSize = true;
        this.defaultFolderCheck.Location = new Point(64, 50);
        this.defaultFolderCheck.Name = ResourceStringCache.GetString(123340051);
        this.defaultFolderCheck.Size = new Size(111, 17);
        this.defaultFolderCheck.TabIndex = 18;
        this.defaultFolderCheck.Text = ResourceStringCache.GetString(123340068);
        this.defaultFolderCheck.UseVisualStyleBackColor = true;
        this.defaultFolderCheck.CheckedChanged += new EventHandler(this.defaultFolderCheck_CheckedChanged);
        this.browseButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123340236));
        this.browseButton.Location = new Point(6, 19);
        this.browseButton.Name = ResourceStringCache.GetString(123340244);
        this.browseButton.Size = new Size(52, 51);
        this.browseButton.TabIndex = 12;
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new EventHandler(this.browseButton_Click);
        this.folderTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.folderTextBox.Location = new Point(60, 19);
        this.folderTextBox.Name = ResourceStringCache.GetString(123340282);
        this.folderTextBox.ReadOnly = true;
        this.folderTextBox.Size = new Size(172, 20);
        this.folderTextBox.TabIndex = 13;
        this.textGroup.Controls.Add(this.textEnabledCheck);
        this.textGroup.Controls.Add(this.thirdTextLabel);
        this.textGroup.Controls.Add(this.secondTextLabel);
        this.textGroup.Controls.Add(this.firstTextLabel);
        this.textGroup.Controls.Add(this.thirdTextBox);
        this.textGroup.Controls.Add(this.firstTextBox);
        this.textGroup.Controls.Add(this.secondTextBox);
        this.textGroup.Location = new Point(268, 11);
        this.textGroup.Name = ResourceStringCache.GetString(123371936);
        this.textGroup.Size = new Size(247, 150);
        this.textGroup.TabIndex = 169;
        this.textGroup.TabStop = false;
        this.textGroup.Text = ResourceStringCache.GetString(123340174);
        this.textEnabledCheck.AutoSize = true;
        this.textEnabledCheck.Checked = true;
        this.textEnabledCheck.CheckState = CheckState.Checked;
        this.textEnabledCheck.Location = new Point(13, 27);
        this.textEnabledCheck.Name = ResourceStringCache.GetString(123340197);
        this.textEnabledCheck.Size = new Size(73, 17);
        this.textEnabledCheck.TabIndex = 27;
        this.textEnabledCheck.Text = ResourceStringCache.GetString(123354428);
        this.textEnabledCheck.UseVisualStyleBackColor = true;
        this.thirdTextLabel.AutoSize = true;
        this.thirdTextLabel.Location = new Point(30, 122);
        this.thirdTextLabel.Name = ResourceStringCache.GetString(123387558);
        this.thirdTextLabel.Size = new Size(33, 13);
        this.thirdTextLabel.TabIndex = 26;
        this.thirdTextLabel.Text = ResourceStringCache.GetString(123339336);
        this.secondTextLabel.AutoSize = true;
        this.secondTextLabel.Location = new Point(30, 89);
        this.secondTextLabel.Name = ResourceStringCache.GetString(123384019);
        this.secondTextLabel.Size = new Size(33, 13);
        this.secondTextLabel.TabIndex = 25;
        this.secondTextLabel.Text = ResourceStringCache.GetString(123339332);
        this.firstTextLabel.AutoSize = true;
        this.firstTextLabel.Location = new Point(30, 57);
        this.firstTextLabel.Name = ResourceStringCache.GetString(123384000);
        this.firstTextLabel.Size = new Size(33, 13);
        this.firstTextLabel.TabIndex = 19;
        this.firstTextLabel.Text = ResourceStringCache.GetString(123339344);
        this.thirdTextBox.Location = new Point(90, 118);
        this.thirdTextBox.MaxLength = 24;
        this.thirdTextBox.Name = ResourceStringCache.GetString(123339372);
        this.thirdTextBox.Size = new Size(145, 20);
        this.thirdTextBox.TabIndex = 19;
        this.thirdTextBox.Text = ResourceStringCache.GetString(123339389);
        this.thirdTextBox.KeyPress += new KeyPressEventHandler(this.thirdTextBox_KeyPress);
        this.firstTextBox.Location = new Point(90, 53);
        this.firstTextBox.MaxLength = 24;
        this.firstTextBox.Name = ResourceStringCache.GetString(123339288);
        this.firstTextBox.Size = new Size(145, 20);
        this.firstTextBox.TabIndex = 13;
        this.firstTextBox.Text = ResourceStringCache.GetString(123339305);
        this.firstTextBox.KeyPress += new KeyPressEventHandler(this.firstTextBox_KeyPress);
        this.secondTextBox.Location = new Point(90, 85);
        this.secondTextBox.MaxLength = 24;
        this.secondTextBox.Name = ResourceStringCache.GetString(123339467);
        this.secondTextBox.Size = new Size(145, 20);
        this.secondTextBox.TabIndex = 16;
        this.secondTextBox.Text = ResourceStringCache.GetString(123339460);
        this.secondTextBox.KeyPress += new KeyPressEventHandler(this.secondTextBox_KeyPress);
        this.firstSeparator.Name = ResourceStringCache.GetString(123395131);
        this.firstSeparator.Size = new Size(6, 23);
        this.secondSeparator.Name = ResourceStringCache.GetString(123339493);
        this.secondSeparator.Size = new Size(6, 23);
        this.thirdSeparator.Name = ResourceStringCache.GetString(123339394);
        this.thirdSeparator.Size = new Size(6, 23);
        this.fourthSeparator.Name = ResourceStringCache.GetString(123395330);
        this.fourthSeparator.Size = new Size(6, 23);
        this.firstToolButton.Checked = true;
        this.firstToolButton.CheckOnClick = true;
        this.firstToolButton.CheckState = CheckState.Checked;
        this.firstToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.firstToolButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123339439));
        this.firstToolButton.ImageTransparentColor = Color.Magenta;
        this.firstToolButton.Name = ResourceStringCache.GetString(123339445);
        this.firstToolButton.Size = new Size(33, 20);
        this.firstToolButton.Text = ResourceStringCache.GetString(123339609);
        this.secondToolButton.CheckOnClick = true;
        this.secondToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.secondToolButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123339606));
        this.secondToolButton.ImageTransparentColor = Color.Magenta;
        this.secondToolButton.Name = ResourceStringCache.GetString(123339644);
        this.secondToolButton.Size = new Size(36, 20);
        this.secondToolButton.Text = ResourceStringCache.GetString(123339520);
        this.thirdToolButton.CheckOnClick = true;
        this.thirdToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.thirdToolButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123339548));
        this.thirdToolButton.ImageTransparentColor = Color.Magenta;
        this.thirdToolButton.Name = ResourceStringCache.GetString(123339578);
        this.thirdToolButton.Size = new Size(38, 20);
        this.thirdToolButton.Text = ResourceStringCache.GetString(123339726);
        this.fourthToolButton.CheckOnClick = true;
        this.fourthToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.fourthToolButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123339739));
        this.fourthToolButton.ImageTransparentColor = Color.Magenta;
        this.fourthToolButton.Name = ResourceStringCache.GetString(123339745);
        this.fourthToolButton.Size = new Size(31, 20);
        this.fourthToolButton.Text = ResourceStringCache.GetString(123339765);
        this.fifthToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.fifthToolButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123339650));
        this.fifthToolButton.ImageTransparentColor = Color.Magenta;
        this.fifthToolButton.Name = ResourceStringCache.GetString(123339688);
        this.fifthToolButton.Size = new Size(35, 20);
        this.fifthToolButton.Text = ResourceStringCache.GetString(123339708);
        this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.okButton.Location = new Point(446, 412);
        this.okButton.Name = ResourceStringCache.GetString(123383933);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 129;
        this.okButton.Text = ResourceStringCache.GetString(123383811);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(365, 412);
        this.cancelButton.Name = ResourceStringCache.GetString(123383839);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 130;
        this.cancelButton.Text = ResourceStringCache.GetString(123383852);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.resetButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.resetButton.Location = new Point(25, 412);
        this.resetButton.Name = ResourceStringCache.GetString(123338825);
        this.resetButton.Size = new Size(150, 23);
        this.resetButton.TabIndex = 131;
        this.resetButton.Text = ResourceStringCache.GetString(123338845);
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Click += new EventHandler(this.resetButton_Click);
        base.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        base.CancelButton = this.cancelButton;
        base.ClientSize = new Size(546, 445);
        base.Controls.Add(this.resetButton);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.mainTabs);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon)componentResourceManager.GetObject(ResourceStringCache.GetString(123375692));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123338872);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123338755);
        base.Load += new EventHandler(this.SettingsForm3_Load);
        this.optionsGroup.ResumeLayout(false);
        this.optionsGroup.PerformLayout();
        this.mainTabs.ResumeLayout(false);
        this.generalTab.ResumeLayout(false);
        this.layoutTabs.ResumeLayout(false);
        this.layoutPage.ResumeLayout(false);
        this.layoutPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.scaleNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.ratioNumeric).EndInit();
        this.detailPage.ResumeLayout(false);
        this.detailPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.fourthDetailNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.secondDetailNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.firstDetailNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.thirdDetailNumeric).EndInit();
        this.valueTabs.ResumeLayout(false);
        this.valuePage.ResumeLayout(false);
        this.valuePage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.firstValueNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.secondValueNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.thirdValueNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.fourthValueNumeric).EndInit();
        this.subPage.ResumeLayout(false);
        this.subPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.firstSubNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.secondSubNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.thirdSubNumeric).EndInit();
        this.folderGroup.ResumeLayout(false);
        this.folderGroup.PerformLayout();
        this.textGroup.ResumeLayout(false);
        this.textGroup.PerformLayout();
        base.ResumeLayout(false);
    }
}
