/*
 * Dialog for editing one report item's value expression. The user either picks a preset from a
 * combo box or types an expression, using buttons that insert text at the caret, and OK checks the
 * expression before writing it back. The constructor fills the combo with fourteen entries;
 * positions 1 to 13 match the preset strings. Load then selects the item's stored order, which
 * fires the selection handler to fill the text box. The caller must set the static Store, Host and
 * LastLocation before showing the form, because Load reads Store and LastLocation and OK writes to
 * Host.CurrentItem.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

public sealed class ValueEditorForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Load reads ReportItems from this only when EditIndex is not negative.
    /// </summary>
    public static MainForm Store;
    /// <summary>
    /// Receives the result: OK writes the chosen combo index and the text box contents into its
    /// CurrentItem.
    /// </summary>
    public static ItemEditorForm2 Host;
    /// <summary>
    /// Applied as the form's position in Load. Being static, it is shared by every instance.
    /// </summary>
    public static Point LastLocation;
    /// <summary>
    /// Index into Store.ReportItems of the item being edited. The default of -1 means no stored
    /// item, so Load selects entry 0 and case 0 leaves the text box as it is.
    /// </summary>
    public int EditIndex;
    private List<string> myMsg;
    private System.ComponentModel.IContainer components;
    internal string ExtraTextA;
    /// <summary>
    /// Texts loaded into ValueTextBox by combo entries 1 to 13, in order. They are assigned in the
    /// constructor after InitializeComponent.
    /// </summary>
    internal string PresetOne;
    internal string PresetTwo;
    internal string PresetThree;
    internal string PresetFour;
    internal string PresetFive;
    internal string PresetSix;
    internal string PresetSeven;
    internal string PresetEight;
    internal string PresetNine;
    internal string PresetTen;
    internal string PresetEleven;
    internal string PresetTwelve;
    internal string PresetThirteen;
    internal string ExtraTextB;
    internal string ExtraTextC;
    private Button OKButton;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    internal ComboBox PresetComboBox;
    private Button button1;
    private Button WOLUPRAH;
    private Button button2;
    private Button button3;
    private Button button4;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private Button button9;
    private Button button10;
    private Button button11;
    private Button button12;
    private GroupBox groupBox1;
    internal Label PresetLabel;
    private RichTextBox richTextBox4;
    private TabControl AHelpTab;
    private TabPage tabPage11;
    private TabPage tabPage12;
    private RichTextBox richTextBox5;
    private TabPage tabPage13;
    private RichTextBox richTextBox6;
    private Panel panel1;
    private Button CancelEditButton;
    private Button button13;
    private Button button14;
    private Button button15;
    private Button button16;
    private Button button17;
    internal TextBox ValueTextBox;
    private Button CloseButton;
    private Panel panel2;
    private ToolTip toolTip1;
    /// <summary>
    /// Presets and combo items are set after InitializeComponent, because before that call the
    /// control fields are still null.
    /// </summary>
    public ValueEditorForm(int index = -1)
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        EditIndex = index;
        PresetOne = "HSYS.EXE DEX";
        PresetTwo = "EXIST";
        PresetThree = "MACRO";
        PresetFour = "COMMENT";
        PresetFive = "SUBJECT TO EXISTENCE";
        PresetSix = "SPACE";
        PresetSeven = "WATER";
        PresetEight = "DRAW";
        PresetNine = "FLAT";
        PresetTen = "HOURLY DRAWS";
        PresetEleven = "PRESSURE";
        PresetTwelve = "WHEEL";
        PresetThirteen = "ALIAS";
        //Load the RAH array here
        PresetComboBox.Items.Clear();
        PresetComboBox.Items.Add("Misc");
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389797));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389697));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389718));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389754));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389888));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389934));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389834));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389866));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389876));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389015));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123389042));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123388953));
        PresetComboBox.Items.Add(ResourceStringCache.GetString(123388985));
    }

    /// <summary>
    /// Setting SelectedIndex raises SelectedIndexChanged, which fills ValueTextBox first; the Unit
    /// check after it may then overwrite that text. Example: order 0 with an empty Unit means the
    /// handler writes the empty Unit, then the Scale value replaces it. A stored order above 13
    /// makes the combo throw ArgumentOutOfRangeException.
    /// </summary>
    void ValueEditorForm_Load(System.Object sender, System.EventArgs e)
    {
        Location = LastLocation; 
        myMsg = new List<string>();
        myMsg.Add(PresetOne);
        myMsg.Add(PresetTwo);
        myMsg.Add(PresetThree);
        myMsg.Add(PresetFour);
        myMsg.Add(PresetFive);
        myMsg.Add(PresetSix);
        myMsg.Add(PresetSeven);
        myMsg.Add(PresetEight);
        myMsg.Add(PresetNine);
        myMsg.Add(PresetTen);
        myMsg.Add(PresetEleven);
        myMsg.Add(PresetTwelve);
        myMsg.Add(PresetThirteen);
        if (EditIndex > -1)
        {
            this.PresetComboBox.SelectedIndex = Store.ReportItems[EditIndex].Order();
            if (Store.ReportItems[EditIndex].Unit() == string.Empty)
            {
                this.ValueTextBox.Text = Store.ReportItems[EditIndex].Scale().ToString();
            }
        }
        else
        {
            // After Items.Clear the combo sits at -1, so this assignment does raise the change
            // event.
            PresetComboBox.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Maps the selected entry to text in ValueTextBox, replacing whatever was typed before.
    /// </summary>
    void PresetComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        switch (PresetComboBox.SelectedIndex)
        {
            case 0:
                // The item's own text is loaded only when editing a stored item. For a new item
                // the box keeps its current text.
                if (EditIndex > -1)
                {
                    this.ValueTextBox.Text = Store.ReportItems[EditIndex].Unit();
                }
                break;
            case 1:
                this.ValueTextBox.Text = PresetOne;
                break;
            case 2:
                this.ValueTextBox.Text = PresetTwo;
                break;
            case 3:
                this.ValueTextBox.Text = PresetThree;
                break;
            case 4:
                this.ValueTextBox.Text = PresetFour;
                break;
            case 5:
                this.ValueTextBox.Text = PresetFive;
                break;
            case 6:
                this.ValueTextBox.Text = PresetSix;
                break;
            case 7:
                this.ValueTextBox.Text = PresetSeven;
                break;
            case 8:
                this.ValueTextBox.Text = PresetEight;
                break;
            case 9:
                this.ValueTextBox.Text = PresetNine;
                break;
            case 10:
                this.ValueTextBox.Text = PresetTen;
                break;
            case 11:
                this.ValueTextBox.Text = PresetEleven;
                break;
            case 12:
                this.ValueTextBox.Text = PresetTwelve;
                break;
            case 13:
                this.ValueTextBox.Text = PresetThirteen;
                break;
            // Reached with -1 when the selection is cleared. Resetting to 0 re-enters this handler
            // through case 0.
            default:
                this.ValueTextBox.Text = string.Empty;
                this.PresetComboBox.SelectedIndex = 0;
                break;
        }
    }

    /// <summary>
    /// Writes only after ValidateInputRAH succeeds; on failure the form stays open with the caret
    /// at the error. The order is stored as the raw combo index, so it must keep matching the item
    /// order built in the constructor.
    /// </summary>
    private void OKButton_Click(object sender, EventArgs e)
    {
        if (ValidateInputRAH())
        {
            ValueEditorForm.Host.CurrentItem.Order(PresetComboBox.SelectedIndex);
            ValueEditorForm.Host.CurrentItem.Unit(this.ValueTextBox.Text);
            Close();
        }
    }

    /// <summary>
    /// Asks before closing only when the text box holds text, and an empty box closes at once.
    /// Answering No keeps the form open with the text unchanged.
    /// </summary>
    private void CancelButton_Click(System.Object sender, System.EventArgs e)
    {
        if ((this.ValueTextBox.Text != string.Empty))
        {
            var answer = System.Windows.Forms.MessageBox.Show("¿desea descartar los cambios?", Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }
        else
        {
            Close();
        }
    }

    /// <summary>
    /// Returns true only if Evaluate throws nothing. The evaluated value itself is discarded, so
    /// this checks only whether the text evaluates.
    /// </summary>
    private bool ValidateInputRAH()
    {
        ExpressionParser myRAH = new ExpressionParser();
        ModelEvaluator myMSG = new ModelEvaluator();
        // Every evaluator input is set to 1 so the expression can run without real data.
        myMSG.Scale = 1f;
        myMSG.Offset = 1f;
        myMSG.Gain = 1f;
        myMSG.Bias = 1f;
        myMSG.Threshold = 1f;
        myMSG.Damping = 1f;
        myMSG.Stiffness = 1f;
        myMSG.Mass = 1f;
        myMSG.Pressure = 1f;
        myMSG.Density = 1f;
        myMSG.Width = 1f;
        myMSG.Height = 1f;
        myMSG.Speed = 1f;
        myRAH.AddVariableHandler(new ExpressionParser.NameResolver(myMSG.EvaluateFunction));
        myRAH.AddFunctionHandler(new ExpressionParser.ValidatorCallbackOne(myMSG.EvaluateConstant));
        try
        {
            myRAH.Evaluate(this.ValueTextBox.Text);
            return true;
        }
        catch (ErrorCodeException ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            // GetCode() is used as a character offset: a zero-length selection there puts the
            // caret at that position, and Select() then gives the box focus.
            ValueTextBox.Select(ex.GetCode(), 0);
            ValueTextBox.Select();
            return false;
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return false;
        }
    }
    /// <summary>
    /// Swallows Enter so that key never adds a line break to the multiline box.
    /// </summary>
    private void ValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// The caret is saved first because assigning Text resets it. Text goes in at SelectionStart
    /// without replacing a selection, and the caret advances by a fixed count, not by the inserted
    /// string's length. Example: caret at 3 gives SelectionStart 4.
    /// </summary>
    private void WOLUPRAH_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123385238));
        ValueTextBox.SelectionStart = TempRAH + 1;
        ValueTextBox.Focus();
    }

    private void MyBTN001_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123385246));
        ValueTextBox.SelectionStart = TempRAH + 1;
        ValueTextBox.Focus();
    }

    private void MyBTN002_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123385222));
        ValueTextBox.SelectionStart = TempRAH + 1;
        ValueTextBox.Focus();
    }

    private void MyBTN003_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123385230));
        ValueTextBox.SelectionStart = TempRAH + 1;
        ValueTextBox.Focus();
    }
    private void MyBTN004_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389070));
        // Advances by 5 rather than 1: a caret at 3 lands at 8.
        ValueTextBox.SelectionStart = TempRAH + 5;
        ValueTextBox.Focus();
    }
    private void MyBTN005_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389081));
        ValueTextBox.SelectionStart = TempRAH + 1;
        ValueTextBox.Focus();
    }

    private void MyBTN006_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389072));
        // Advances by 2: a caret at 0 lands at 2.
        ValueTextBox.SelectionStart = TempRAH + 2;
        ValueTextBox.Focus();
    }

    private void MyBTN007_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389103));
        ValueTextBox.SelectionStart = TempRAH + 4;
        ValueTextBox.Focus();
    }
    private void MyBTN008_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389115));
        ValueTextBox.SelectionStart = TempRAH + 4;
        ValueTextBox.Focus();
    }
    private void MyBTN009_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389111));
        ValueTextBox.SelectionStart = TempRAH + 4;
        ValueTextBox.Focus();
    }

    private void MyBTN010_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389251));
        ValueTextBox.SelectionStart = TempRAH + 4;
        ValueTextBox.Focus();
    }

    private void MyBTN011_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389279));
        ValueTextBox.SelectionStart = TempRAH + 3;
        ValueTextBox.Focus();
    }

    private void MyBTN012_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389268));
        ValueTextBox.SelectionStart = TempRAH + 4;
        ValueTextBox.Focus();
    }

    private void MyBTN013_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389280));
        // Advances by 6, the largest step of these buttons: a caret at 10 lands at 16.
        ValueTextBox.SelectionStart = TempRAH + 6;
        ValueTextBox.Focus();
    }

    private void MyBTN014_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389298));
        ValueTextBox.SelectionStart = TempRAH + 6;
        ValueTextBox.Focus();
    }

    private void MyBTN015_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389187));
        ValueTextBox.SelectionStart = TempRAH + 6;
        ValueTextBox.Focus();
    }

    private void MyBTN016_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389212));
        ValueTextBox.SelectionStart = TempRAH + 4;
        ValueTextBox.Focus();
    }

    private void MyBTN017_Click(object sender, EventArgs e)
    {
        int TempRAH = ValueTextBox.SelectionStart;
        ValueTextBox.Text = ValueTextBox.Text.Insert(TempRAH, ResourceStringCache.GetString(123389224));
        ValueTextBox.SelectionStart = TempRAH + 5;
        ValueTextBox.Focus();
    }

    /// <summary>
    /// KeyPreview is on, so an Escape released in any child control reaches here and closes the
    /// form without the discard prompt that CancelButton_Click shows.
    /// </summary>
    private void ValueEditorForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            Close();
        }
    }

    /// <summary>
    /// Releases the components container, which holds the tooltip, before the base form disposes
    /// its controls.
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
    /// Designer layout and event wiring. Buttons are not wired in numeric order (button1 runs
    /// MyBTN004_Click, button2 runs MyBTN001_Click), so find a handler by its Click line.
    /// CloseButton has no Click handler; it is the form's CancelButton with DialogResult Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueEditorForm));
        this.OKButton = new System.Windows.Forms.Button();
        this.PresetLabel = new System.Windows.Forms.Label();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
        this.PresetComboBox = new System.Windows.Forms.ComboBox();
        this.button1 = new System.Windows.Forms.Button();
        this.WOLUPRAH = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.button5 = new System.Windows.Forms.Button();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.button8 = new System.Windows.Forms.Button();
        this.button9 = new System.Windows.Forms.Button();
        this.button10 = new System.Windows.Forms.Button();
        this.button11 = new System.Windows.Forms.Button();
        this.button12 = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.CloseButton = new System.Windows.Forms.Button();
        this.button13 = new System.Windows.Forms.Button();
        this.button14 = new System.Windows.Forms.Button();
        this.button15 = new System.Windows.Forms.Button();
        this.button16 = new System.Windows.Forms.Button();
        this.CancelEditButton = new System.Windows.Forms.Button();
        this.button17 = new System.Windows.Forms.Button();
        this.AHelpTab = new System.Windows.Forms.TabControl();
        this.tabPage11 = new System.Windows.Forms.TabPage();
        this.richTextBox4 = new System.Windows.Forms.RichTextBox();
        this.tabPage12 = new System.Windows.Forms.TabPage();
        this.richTextBox5 = new System.Windows.Forms.RichTextBox();
        this.tabPage13 = new System.Windows.Forms.TabPage();
        this.richTextBox6 = new System.Windows.Forms.RichTextBox();
        this.ValueTextBox = new System.Windows.Forms.TextBox();
        this.panel2 = new System.Windows.Forms.Panel();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.groupBox1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.AHelpTab.SuspendLayout();
        this.tabPage11.SuspendLayout();
        this.tabPage12.SuspendLayout();
        this.tabPage13.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // OKButton
        // 
        this.OKButton.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.OKButton.Location = new System.Drawing.Point(126, 94);
        this.OKButton.Name = ResourceStringCache.GetString(123379047);
        this.OKButton.Size = new System.Drawing.Size(100, 53);
        this.OKButton.TabIndex = 14;
        this.OKButton.Text = ResourceStringCache.GetString(123383811);
        this.OKButton.UseVisualStyleBackColor = true;
        this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
        // 
        // PresetLabel
        // 
        this.PresetLabel.AutoSize = true;
        this.PresetLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.PresetLabel.Location = new System.Drawing.Point(14, 7);
        this.PresetLabel.Name = ResourceStringCache.GetString(123389243);
        this.PresetLabel.Size = new System.Drawing.Size(154, 16);
        this.PresetLabel.TabIndex = 13;
        this.PresetLabel.Text = ResourceStringCache.GetString(123389385);
        // 
        // columnHeader1 .. columnHeader9
        // 
        this.columnHeader1.Text = ResourceStringCache.GetString(123389419);
        this.columnHeader2.Text = ResourceStringCache.GetString(123389435);
        this.columnHeader2.Width = 90;
        this.columnHeader3.Text = ResourceStringCache.GetString(123389430);
        this.columnHeader3.Width = 90;
        this.columnHeader4.Text = ResourceStringCache.GetString(123389419);
        this.columnHeader5.Text = ResourceStringCache.GetString(123389435);
        this.columnHeader5.Width = 90;
        this.columnHeader6.Text = ResourceStringCache.GetString(123389430);
        this.columnHeader6.Width = 90;
        this.columnHeader7.Text = ResourceStringCache.GetString(123389419);
        this.columnHeader8.Text = ResourceStringCache.GetString(123389435);
        this.columnHeader8.Width = 90;
        this.columnHeader9.Text = ResourceStringCache.GetString(123389430);
        this.columnHeader9.Width = 90;
        // 
        // PresetComboBox
        // 
        this.PresetComboBox.BackColor = System.Drawing.SystemColors.Window;
        this.PresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.PresetComboBox.FormattingEnabled = true;
        this.PresetComboBox.Location = new System.Drawing.Point(168, 5);
        this.PresetComboBox.Name = ResourceStringCache.GetString(123389312);
        this.PresetComboBox.Size = new System.Drawing.Size(192, 21);
        this.PresetComboBox.TabIndex = 125;
        this.PresetComboBox.SelectedIndexChanged += new System.EventHandler(this.PresetComboBox_SelectedIndexChanged);
        // 
        // button1
        // 
        this.button1.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button1.Location = new System.Drawing.Point(44, 4);
        this.button1.Name = ResourceStringCache.GetString(123389350);
        this.button1.Size = new System.Drawing.Size(35, 25);
        this.button1.TabIndex = 132;
        this.button1.Text = ResourceStringCache.GetString(123388490);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.MyBTN004_Click);
        // 
        // WOLUPRAH
        // 
        this.WOLUPRAH.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.WOLUPRAH.Location = new System.Drawing.Point(3, 4);
        this.WOLUPRAH.Name = ResourceStringCache.GetString(123388481);
        this.WOLUPRAH.Size = new System.Drawing.Size(35, 25);
        this.WOLUPRAH.TabIndex = 130;
        this.WOLUPRAH.Text = ResourceStringCache.GetString(123385238);
        this.WOLUPRAH.UseVisualStyleBackColor = true;
        this.WOLUPRAH.Click += new System.EventHandler(this.WOLUPRAH_Click);
        // 
        // button2
        // 
        this.button2.DialogResult = System.Windows.Forms.DialogResult.None;
        this.button2.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button2.Location = new System.Drawing.Point(3, 33);
        this.button2.Name = ResourceStringCache.GetString(123388497);
        this.button2.Size = new System.Drawing.Size(35, 25);
        this.button2.TabIndex = 128;
        this.button2.Text = ResourceStringCache.GetString(123385246);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.MyBTN001_Click);
        // 
        // button3
        // 
        this.button3.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button3.Location = new System.Drawing.Point(3, 62);
        this.button3.Name = ResourceStringCache.GetString(123388514);
        this.button3.Size = new System.Drawing.Size(35, 25);
        this.button3.TabIndex = 127;
        this.button3.Text = ResourceStringCache.GetString(123385222);
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new System.EventHandler(this.MyBTN002_Click);
        // 
        // button4
        // 
        this.button4.DialogResult = System.Windows.Forms.DialogResult.None;
        this.button4.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button4.Location = new System.Drawing.Point(3, 91);
        this.button4.Name = ResourceStringCache.GetString(123388528);
        this.button4.Size = new System.Drawing.Size(35, 25);
        this.button4.TabIndex = 126;
        this.button4.Text = ResourceStringCache.GetString(123385230);
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new System.EventHandler(this.MyBTN003_Click);
        // 
        // button5
        // 
        this.button5.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button5.Location = new System.Drawing.Point(44, 33);
        this.button5.Name = ResourceStringCache.GetString(123388419);
        this.button5.Size = new System.Drawing.Size(35, 25);
        this.button5.TabIndex = 134;
        this.button5.Text = ResourceStringCache.GetString(123388435);
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.MyBTN005_Click);
        // 
        // button6
        // 
        this.button6.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button6.Location = new System.Drawing.Point(85, 4);
        this.button6.Name = ResourceStringCache.GetString(123388457);
        this.button6.Size = new System.Drawing.Size(35, 25);
        this.button6.TabIndex = 135;
        this.button6.Text = ResourceStringCache.GetString(123388452);
        this.button6.UseVisualStyleBackColor = true;
        this.button6.Click += new System.EventHandler(this.MyBTN008_Click);
        // 
        // button7
        // 
        this.button7.DialogResult = System.Windows.Forms.DialogResult.None;
        this.button7.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button7.Location = new System.Drawing.Point(85, 33);
        this.button7.Name = ResourceStringCache.GetString(123388466);
        this.button7.Size = new System.Drawing.Size(35, 25);
        this.button7.TabIndex = 136;
        this.button7.Text = ResourceStringCache.GetString(123388621);
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Click += new System.EventHandler(this.MyBTN009_Click);
        // 
        // button8
        // 
        this.button8.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button8.Location = new System.Drawing.Point(85, 62);
        this.button8.Name = ResourceStringCache.GetString(123388635);
        this.button8.Size = new System.Drawing.Size(35, 25);
        this.button8.TabIndex = 137;
        this.button8.Text = ResourceStringCache.GetString(123388630);
        this.button8.UseVisualStyleBackColor = true;
        this.button8.Click += new System.EventHandler(this.MyBTN010_Click);
        // 
        // button9
        // 
        this.button9.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button9.Location = new System.Drawing.Point(126, 4);
        this.button9.Name = ResourceStringCache.GetString(123388652);
        this.button9.Size = new System.Drawing.Size(47, 25);
        this.button9.TabIndex = 138;
        this.button9.Text = ResourceStringCache.GetString(123388671);
        this.toolTip1.SetToolTip(this.button9, ResourceStringCache.GetString(123388662));
        this.button9.UseVisualStyleBackColor = true;
        this.button9.Click += new System.EventHandler(this.MyBTN011_Click);
        // 
        // button10
        // 
        this.button10.DialogResult = System.Windows.Forms.DialogResult.None;
        this.button10.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button10.Location = new System.Drawing.Point(85, 91);
        this.button10.Name = ResourceStringCache.GetString(123388591);
        this.button10.Size = new System.Drawing.Size(35, 25);
        this.button10.TabIndex = 139;
        this.button10.Text = ResourceStringCache.GetString(123388602);
        this.button10.UseVisualStyleBackColor = true;
        this.button10.Click += new System.EventHandler(this.MyBTN012_Click);
        // 
        // button11
        // 
        this.button11.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button11.Location = new System.Drawing.Point(44, 62);
        this.button11.Name = ResourceStringCache.GetString(123388592);
        this.button11.Size = new System.Drawing.Size(35, 25);
        this.button11.TabIndex = 140;
        this.button11.Text = ResourceStringCache.GetString(123388748);
        this.button11.UseVisualStyleBackColor = true;
        this.button11.Click += new System.EventHandler(this.MyBTN006_Click);
        // 
        // button12
        // 
        this.button12.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button12.Location = new System.Drawing.Point(44, 91);
        this.button12.Name = ResourceStringCache.GetString(123388763);
        this.button12.Size = new System.Drawing.Size(35, 25);
        this.button12.TabIndex = 141;
        this.button12.Text = ResourceStringCache.GetString(123388756);
        this.button12.UseVisualStyleBackColor = true;
        this.button12.Click += new System.EventHandler(this.MyBTN007_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.panel1);
        this.groupBox1.Controls.Add(this.AHelpTab);
        this.groupBox1.Location = new System.Drawing.Point(3, 100);
        this.groupBox1.Name = ResourceStringCache.GetString(123388770);
        this.groupBox1.Size = new System.Drawing.Size(503, 172);
        this.groupBox1.TabIndex = 142;
        this.groupBox1.TabStop = false;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.CloseButton);
        this.panel1.Controls.Add(this.button13);
        this.panel1.Controls.Add(this.button14);
        this.panel1.Controls.Add(this.button15);
        this.panel1.Controls.Add(this.button16);
        this.panel1.Controls.Add(this.CancelEditButton);
        this.panel1.Controls.Add(this.button17);
        this.panel1.Controls.Add(this.OKButton);
        this.panel1.Controls.Add(this.button10);
        this.panel1.Controls.Add(this.button12);
        this.panel1.Controls.Add(this.button6);
        this.panel1.Controls.Add(this.button7);
        this.panel1.Controls.Add(this.button1);
        this.panel1.Controls.Add(this.button8);
        this.panel1.Controls.Add(this.button11);
        this.panel1.Controls.Add(this.button9);
        this.panel1.Controls.Add(this.button5);
        this.panel1.Controls.Add(this.button4);
        this.panel1.Controls.Add(this.WOLUPRAH);
        this.panel1.Controls.Add(this.button3);
        this.panel1.Controls.Add(this.button2);
        this.panel1.Location = new System.Drawing.Point(270, 12);
        this.panel1.Name = ResourceStringCache.GetString(123386775);
        this.panel1.Size = new System.Drawing.Size(230, 154);
        this.panel1.TabIndex = 143;
        // 
        // CloseButton
        // 
        this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CloseButton.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.CloseButton.Location = new System.Drawing.Point(44, 122);
        this.CloseButton.Name = ResourceStringCache.GetString(123385968);
        this.CloseButton.Size = new System.Drawing.Size(76, 25);
        this.CloseButton.TabIndex = 148;
        this.CloseButton.Text = ResourceStringCache.GetString(123383852);
        this.CloseButton.UseVisualStyleBackColor = true;
        // 
        // button13
        // 
        this.button13.AutoSize = true;
        this.button13.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button13.Location = new System.Drawing.Point(126, 64);
        this.button13.Name = ResourceStringCache.GetString(123388681);
        this.button13.Size = new System.Drawing.Size(47, 25);
        this.button13.TabIndex = 147;
        this.button13.Text = ResourceStringCache.GetString(123388699);
        this.toolTip1.SetToolTip(this.button13, ResourceStringCache.GetString(123388688));
        this.button13.UseVisualStyleBackColor = true;
        this.button13.Click += new System.EventHandler(this.MyBTN017_Click);
        // 
        // button14
        // 
        this.button14.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button14.Location = new System.Drawing.Point(179, 4);
        this.button14.Name = ResourceStringCache.GetString(123388876);
        this.button14.Size = new System.Drawing.Size(47, 25);
        this.button14.TabIndex = 146;
        this.button14.Text = ResourceStringCache.GetString(123388894);
        this.toolTip1.SetToolTip(this.button14, ResourceStringCache.GetString(123388906));
        this.button14.UseVisualStyleBackColor = true;
        this.button14.Click += new System.EventHandler(this.MyBTN013_Click);
        // 
        // button15
        // 
        this.button15.AutoSize = true;
        this.button15.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button15.Location = new System.Drawing.Point(126, 33);
        this.button15.Name = ResourceStringCache.GetString(123388836);
        this.button15.Size = new System.Drawing.Size(47, 25);
        this.button15.TabIndex = 143;
        this.button15.Text = ResourceStringCache.GetString(123388855);
        this.toolTip1.SetToolTip(this.button15, ResourceStringCache.GetString(123387981));
        this.button15.UseVisualStyleBackColor = true;
        this.button15.Click += new System.EventHandler(this.MyBTN016_Click);
        // 
        // button16
        // 
        this.button16.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button16.Location = new System.Drawing.Point(179, 64);
        this.button16.Name = ResourceStringCache.GetString(123388026);
        this.button16.Size = new System.Drawing.Size(47, 25);
        this.button16.TabIndex = 145;
        this.button16.Text = ResourceStringCache.GetString(123387915);
        this.toolTip1.SetToolTip(this.button16, ResourceStringCache.GetString(123387911));
        this.button16.UseVisualStyleBackColor = true;
        this.button16.Click += new System.EventHandler(this.MyBTN015_Click);
        // 
        // CancelEditButton
        // 
        this.CancelEditButton.DialogResult = System.Windows.Forms.DialogResult.None;
        this.CancelEditButton.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.CancelEditButton.Location = new System.Drawing.Point(3, 122);
        this.CancelEditButton.Name = ResourceStringCache.GetString(123388140);
        this.CancelEditButton.Size = new System.Drawing.Size(35, 25);
        this.CancelEditButton.TabIndex = 143;
        this.CancelEditButton.Text = ResourceStringCache.GetString(123388145);
        this.CancelEditButton.UseVisualStyleBackColor = true;
        this.CancelEditButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // button17
        // 
        this.button17.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button17.Location = new System.Drawing.Point(179, 33);
        this.button17.Name = ResourceStringCache.GetString(123388041);
        this.button17.Size = new System.Drawing.Size(47, 25);
        this.button17.TabIndex = 144;
        this.button17.Text = ResourceStringCache.GetString(123388058);
        this.toolTip1.SetToolTip(this.button17, ResourceStringCache.GetString(123388054));
        this.button17.UseVisualStyleBackColor = true;
        this.button17.Click += new System.EventHandler(this.MyBTN014_Click);
        // 
        // AHelpTab
        // 
        this.AHelpTab.Controls.Add(this.tabPage11);
        this.AHelpTab.Controls.Add(this.tabPage12);
        this.AHelpTab.Controls.Add(this.tabPage13);
        this.AHelpTab.Location = new System.Drawing.Point(6, 12);
        this.AHelpTab.Name = ResourceStringCache.GetString(123387063);
        this.AHelpTab.SelectedIndex = 0;
        this.AHelpTab.Size = new System.Drawing.Size(258, 155);
        this.AHelpTab.TabIndex = 142;
        // 
        // tabPage11
        // 
        this.tabPage11.BackColor = System.Drawing.Color.AliceBlue;
        this.tabPage11.Controls.Add(this.richTextBox4);
        this.tabPage11.Location = new System.Drawing.Point(4, 22);
        this.tabPage11.Name = ResourceStringCache.GetString(123387672);
        this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage11.Size = new System.Drawing.Size(250, 129);
        this.tabPage11.TabIndex = 0;
        this.tabPage11.Text = ResourceStringCache.GetString(123388266);
        // 
        // richTextBox4
        // 
        this.richTextBox4.BackColor = System.Drawing.Color.AliceBlue;
        this.richTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.richTextBox4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richTextBox4.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richTextBox4.Location = new System.Drawing.Point(3, 3);
        this.richTextBox4.Name = ResourceStringCache.GetString(123388283);
        this.richTextBox4.Size = new System.Drawing.Size(244, 123);
        this.richTextBox4.TabIndex = 142;
        this.richTextBox4.Text = resources.GetString(ResourceStringCache.GetString(123388168));
        // 
        // tabPage12
        // 
        this.tabPage12.BackColor = System.Drawing.Color.AliceBlue;
        this.tabPage12.Controls.Add(this.richTextBox5);
        this.tabPage12.Location = new System.Drawing.Point(4, 22);
        this.tabPage12.Name = ResourceStringCache.GetString(123387820);
        this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage12.Size = new System.Drawing.Size(250, 129);
        this.tabPage12.TabIndex = 1;
        this.tabPage12.Text = ResourceStringCache.GetString(123388176);
        // 
        // richTextBox5
        // 
        this.richTextBox5.BackColor = System.Drawing.Color.AliceBlue;
        this.richTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.richTextBox5.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richTextBox5.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richTextBox5.Location = new System.Drawing.Point(3, 3);
        this.richTextBox5.Name = ResourceStringCache.GetString(123388205);
        this.richTextBox5.Size = new System.Drawing.Size(244, 123);
        this.richTextBox5.TabIndex = 143;
        this.richTextBox5.Text = resources.GetString(ResourceStringCache.GetString(123388210));
        // 
        // tabPage13
        // 
        this.tabPage13.BackColor = System.Drawing.Color.AliceBlue;
        this.tabPage13.Controls.Add(this.richTextBox6);
        this.tabPage13.Location = new System.Drawing.Point(4, 22);
        this.tabPage13.Name = ResourceStringCache.GetString(123387205);
        this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage13.Size = new System.Drawing.Size(250, 129);
        this.tabPage13.TabIndex = 2;
        this.tabPage13.Text = ResourceStringCache.GetString(123403930);
        // 
        // richTextBox6
        // 
        this.richTextBox6.BackColor = System.Drawing.Color.AliceBlue;
        this.richTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.richTextBox6.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richTextBox6.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richTextBox6.Location = new System.Drawing.Point(3, 3);
        this.richTextBox6.Name = ResourceStringCache.GetString(123388378);
        this.richTextBox6.Size = new System.Drawing.Size(244, 123);
        this.richTextBox6.TabIndex = 144;
        this.richTextBox6.Text = ResourceStringCache.GetString(123388399);
        // 
        // ValueTextBox
        // 
        this.ValueTextBox.BackColor = System.Drawing.SystemColors.Window;
        this.ValueTextBox.Font = new System.Drawing.Font(ResourceStringCache.GetString(123389333), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ValueTextBox.Location = new System.Drawing.Point(-1, -1);
        this.ValueTextBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
        this.ValueTextBox.Multiline = true;
        this.ValueTextBox.Name = ResourceStringCache.GetString(123391502);
        this.ValueTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
        this.ValueTextBox.Size = new System.Drawing.Size(494, 60);
        this.ValueTextBox.TabIndex = 143;
        this.ValueTextBox.WordWrap = false;
        this.ValueTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
        // 
        // panel2
        // 
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Controls.Add(this.ValueTextBox);
        this.panel2.Location = new System.Drawing.Point(9, 34);
        this.panel2.Name = ResourceStringCache.GetString(123401122);
        this.panel2.Size = new System.Drawing.Size(494, 60);
        this.panel2.TabIndex = 146;
        // 
        // ValueEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.CloseButton;
        this.ClientSize = new System.Drawing.Size(509, 276);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.PresetComboBox);
        this.Controls.Add(this.PresetLabel);
        this.Controls.Add(this.panel2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123391516);
        this.ShowIcon = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Misc";
        this.Load += new System.EventHandler(this.ValueEditorForm_Load);
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ValueEditorForm_KeyUp);
        this.groupBox1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.AHelpTab.ResumeLayout(false);
        this.tabPage11.ResumeLayout(false);
        this.tabPage12.ResumeLayout(false);
        this.tabPage13.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
