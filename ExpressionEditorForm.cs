/*
 * A modal dialog for editing one expression string. Buttons insert operator and function snippets
 * at the caret, and Apply keeps the text only if a trial parse succeeds. The caller must set the
 * static Library, Workspace and SavedLocation before the form loads. On load, EntryIndex chooses
 * which report item's description fills the box. Apply runs ValidateExpression, and on success
 * writes the text to Workspace.CurrentItem and closes. On failure it shows the error and moves the
 * caret. Discard, Escape and the cancel button close the form without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using visualNet;

public sealed class ExpressionEditorForm : Form
{
	/// <summary>
	/// Read only on load, and only when EntryIndex is above -1, so it may be null when the form
	/// opens with the default index.
	/// </summary>
	public static MainForm Library;

	/// <summary>
	/// Dereferenced by Apply after validation succeeds; the text goes to its CurrentItem whatever
	/// EntryIndex was.
	/// </summary>
	public static ItemEditorForm2 Workspace;

	/// <summary>
	/// Copied into Location on every load.
	/// </summary>
	public static Point SavedLocation;

	/// <summary>
	/// Index into Library.ReportItems for the preloaded text; -1 (the constructor default) starts
	/// with whatever text the box is given in InitializeComponent.
	/// </summary>
	public int EntryIndex;

	private IContainer components;

	private Button applyButton;

	private ColumnHeader columnHeader1;

	private ColumnHeader columnHeader2;

	private ColumnHeader columnHeader3;

	private ColumnHeader columnHeader4;

	private ColumnHeader columnHeader5;

	private ColumnHeader columnHeader6;

	private ColumnHeader columnHeader7;

	private ColumnHeader columnHeader8;

	private ColumnHeader columnHeader9;

	private Button functionButton1;

	private Button operatorButton1;

	private Button operatorButton2;

	private Button operatorButton3;

	private Button operatorButton4;

	private Button functionButton2;

	private Button functionButton3;

	private Button functionButton4;

	private Button functionButton5;

	private Button functionButton6;

	private Button functionButton7;

	private Button functionButton8;

	private Button functionButton9;

	private GroupBox helpGroup;

	internal Label StatusLabel;

	private RichTextBox firstHelpText;

	private TabControl helpTabs;

	private TabPage firstHelpPage;

	private TabPage secondHelpPage;

	private RichTextBox secondHelpText;

	private TabPage thirdHelpPage;

	private RichTextBox thirdHelpText;

	private Panel buttonPanel;

	private Button discardButton;

	private Button functionButton10;

	private Button functionButton11;

	private Button functionButton12;

	private Button functionButton13;

	private Button functionButton14;

	/// <summary>
	/// The only input the parser sees; it is multiline with word wrap off, and the KeyPress handler
	/// blocks carriage returns.
	/// </summary>
	internal TextBox ExpressionBox;

	private Button cancelButton;

	private Panel expressionPanel;

	private ToolTip toolTip;

	/// <summary>
	/// The index is stored after InitializeComponent, but it is read only later, by the Load
	/// handler.
	/// </summary>
	public ExpressionEditorForm(int intIndex = -1)
	{
		this.InitializeComponent();
		this.EntryIndex = intIndex;
	}

	private void ExpressionEditorForm_Load(object sender, EventArgs e)
	{
		base.Location = ExpressionEditorForm.SavedLocation;
		// Any value of 0 or more must be a valid index into ReportItems, or the lookup throws
		// during load.
		if (this.EntryIndex > -1)
		{
			this.ExpressionBox.Text = ExpressionEditorForm.Library.ReportItems[this.EntryIndex].Description();
		}
	}

	private void ApplyButton_Click(object sender, EventArgs e)
	{
		if (this.ValidateExpression())
		{
			// Reached only when ValidateExpression returns true, so a failed parse leaves the
			// current item unchanged and the form open.
			ExpressionEditorForm.Workspace.CurrentItem.Description(this.ExpressionBox.Text);
			base.Close();
		}
	}

	private void DiscardButton_Click(object sender, EventArgs e)
	{
		// An empty box closes without asking; any other text needs a Yes in the confirmation box,
		// and No leaves the form open.
		if (this.ExpressionBox.Text != string.Empty)
		{
			if (MessageBox.Show(ResourceStringCache.GetString(123389145), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				base.Close();
			}
		}
		else
		{
			base.Close();
		}
	}

	/// <summary>
	/// Builds a fresh parser and evaluator on each call, so no state carries over between attempts.
	/// Returns true only if Evaluate finishes without throwing.
	/// </summary>
	private bool ValidateExpression()
	{
		ExpressionParser parser = new ExpressionParser();
		ModelEvaluator evaluator = new ModelEvaluator();
		// Every listed evaluator property is set to 1 before evaluation.
		evaluator.Scale = 1f;
		evaluator.Offset = 1f;
		evaluator.Gain = 1f;
		evaluator.Bias = 1f;
		evaluator.Threshold = 1f;
		evaluator.Damping = 1f;
		evaluator.Stiffness = 1f;
		evaluator.Mass = 1f;
		evaluator.Pressure = 1f;
		evaluator.Density = 1f;
		evaluator.Width = 1f;
		evaluator.Height = 1f;
		evaluator.Speed = 1f;
		evaluator.Weight = 1f;
		// Both handlers come from the same evaluator instance, so the parser resolves names and
		// functions through the values set above.
		parser.AddVariableHandler(new ExpressionParser.NameResolver(evaluator.EvaluateFunction));
		parser.AddFunctionHandler(new ExpressionParser.ValidatorCallbackOne(evaluator.EvaluateConstant));
		try
		{
			// The result is discarded; only whether evaluation throws matters.
			parser.Evaluate(this.ExpressionBox.Text);
			return true;
		}
		catch (ErrorCodeException error)
		{
			MessageBox.Show(error.Message, Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			// GetCode is used as a character index, and a zero-length selection there puts the
			// caret at that point; for example, a code of 7 puts the caret after the seventh
			// character. Select() then moves focus to the box so the caret shows.
			this.ExpressionBox.Select(error.GetCode(), 0);
			this.ExpressionBox.Select();
		}
		catch (Exception ex)
		{
			// Any other exception gets only its message; the caret is left where it was.
			MessageBox.Show(ex.Message, Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		return false;
	}

	private void ExpressionBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			// Marking Enter as handled keeps it from adding a line break to the multiline box, so
			// the expression stays on one line.
			e.Handled = true;
		}
	}

	private void OperatorButton1_Click(object sender, EventArgs e)
	{
		// The caret position is saved first because assigning Text resets the selection. The
		// snippet is inserted at that point without replacing any selected text. The caret is then
		// placed a fixed number of characters later, here 1: with the caret at 3, it ends at 4.
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123385238));
		this.ExpressionBox.SelectionStart = selectionStart + 1;
		this.ExpressionBox.Focus();
	}

	private void OperatorButton2_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123385246));
		this.ExpressionBox.SelectionStart = selectionStart + 1;
		this.ExpressionBox.Focus();
	}

	private void OperatorButton3_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123385222));
		this.ExpressionBox.SelectionStart = selectionStart + 1;
		this.ExpressionBox.Focus();
	}

	private void OperatorButton4_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123385230));
		this.ExpressionBox.SelectionStart = selectionStart + 1;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton1_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389070));
		// The same insert pattern, with a fixed caret offset of 5 from the insertion point; the
		// offset is set here, not taken from the inserted string's length.
		this.ExpressionBox.SelectionStart = selectionStart + 5;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton2_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389081));
		this.ExpressionBox.SelectionStart = selectionStart + 1;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton8_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389072));
		this.ExpressionBox.SelectionStart = selectionStart + 2;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton9_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389103));
		this.ExpressionBox.SelectionStart = selectionStart + 4;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton3_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389115));
		this.ExpressionBox.SelectionStart = selectionStart + 4;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton4_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389111));
		this.ExpressionBox.SelectionStart = selectionStart + 4;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton5_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389251));
		this.ExpressionBox.SelectionStart = selectionStart + 4;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton6_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389279));
		this.ExpressionBox.SelectionStart = selectionStart + 3;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton7_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389268));
		this.ExpressionBox.SelectionStart = selectionStart + 4;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton11_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389280));
		// The caret offset is 6 in this handler and the next two; each handler has its own offset,
		// so a changed snippet needs its offset checked.
		this.ExpressionBox.SelectionStart = selectionStart + 6;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton14_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389298));
		this.ExpressionBox.SelectionStart = selectionStart + 6;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton13_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389187));
		this.ExpressionBox.SelectionStart = selectionStart + 6;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton12_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389212));
		this.ExpressionBox.SelectionStart = selectionStart + 4;
		this.ExpressionBox.Focus();
	}

	private void FunctionButton10_Click(object sender, EventArgs e)
	{
		int selectionStart = this.ExpressionBox.SelectionStart;
		this.ExpressionBox.Text = this.ExpressionBox.Text.Insert(selectionStart, ResourceStringCache.GetString(123389224));
		this.ExpressionBox.SelectionStart = selectionStart + 5;
		this.ExpressionBox.Focus();
	}

	private void ExpressionEditorForm_KeyUp(object sender, KeyEventArgs e)
	{
		// KeyPreview is true, so the form receives this key before the focused control, and Escape
		// closes from anywhere without confirmation.
		if (e.KeyCode == Keys.Escape)
		{
			base.Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// components holds the ToolTip, so disposing it releases the tooltip with the form.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and positions every control and wires the Click, KeyPress, Load and KeyUp handlers.
	/// Layout is suspended while properties are set and resumed at the end, so controls are
	/// arranged once. The cancel button is registered as the form's CancelButton with a Cancel
	/// dialog result.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ExpressionEditorForm));
		this.applyButton = new Button();
		this.StatusLabel = new Label();
		this.columnHeader1 = new ColumnHeader();
		this.columnHeader2 = new ColumnHeader();
		this.columnHeader3 = new ColumnHeader();
		this.columnHeader4 = new ColumnHeader();
		this.columnHeader5 = new ColumnHeader();
		this.columnHeader6 = new ColumnHeader();
		this.columnHeader7 = new ColumnHeader();
		this.columnHeader8 = new ColumnHeader();
		this.columnHeader9 = new ColumnHeader();
		this.functionButton1 = new Button();
		this.operatorButton1 = new Button();
		this.operatorButton2 = new Button();
		this.operatorButton3 = new Button();
		this.operatorButton4 = new Button();
		this.functionButton2 = new Button();
		this.functionButton3 = new Button();
		this.functionButton4 = new Button();
		this.functionButton5 = new Button();
		this.functionButton6 = new Button();
		this.functionButton7 = new Button();
		this.functionButton8 = new Button();
		this.functionButton9 = new Button();
		this.helpGroup = new GroupBox();
		this.buttonPanel = new Panel();
		this.cancelButton = new Button();
		this.functionButton10 = new Button();
		this.functionButton11 = new Button();
		this.functionButton12 = new Button();
		this.functionButton13 = new Button();
		this.discardButton = new Button();
		this.functionButton14 = new Button();
		this.helpTabs = new TabControl();
		this.firstHelpPage = new TabPage();
		this.firstHelpText = new RichTextBox();
		this.secondHelpPage = new TabPage();
		this.secondHelpText = new RichTextBox();
		this.thirdHelpPage = new TabPage();
		this.thirdHelpText = new RichTextBox();
		this.ExpressionBox = new TextBox();
		this.expressionPanel = new Panel();
		this.toolTip = new ToolTip(this.components);
		this.helpGroup.SuspendLayout();
		this.buttonPanel.SuspendLayout();
		this.helpTabs.SuspendLayout();
		this.firstHelpPage.SuspendLayout();
		this.secondHelpPage.SuspendLayout();
		this.thirdHelpPage.SuspendLayout();
		this.expressionPanel.SuspendLayout();
		base.SuspendLayout();
		this.applyButton.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.applyButton.Location = new Point(126, 94);
		this.applyButton.Name = ResourceStringCache.GetString(123379047);
		this.applyButton.Size = new Size(100, 53);
		this.applyButton.TabIndex = 14;
		this.applyButton.Text = ResourceStringCache.GetString(123383811);
		this.applyButton.UseVisualStyleBackColor = true;
		this.applyButton.Click += new EventHandler(this.ApplyButton_Click);
		this.StatusLabel.AutoSize = true;
		this.StatusLabel.Font = new Font(ResourceStringCache.GetString(123384327), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.StatusLabel.Location = new Point(14, 7);
		this.StatusLabel.Name = ResourceStringCache.GetString(123389243);
		this.StatusLabel.Size = new Size(70, 16);
		this.StatusLabel.TabIndex = 13;
		this.StatusLabel.Text = ResourceStringCache.GetString(123391550);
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
		this.functionButton1.Font = new Font(ResourceStringCache.GetString(123389333), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton1.Location = new Point(44, 4);
		this.functionButton1.Name = ResourceStringCache.GetString(123389350);
		this.functionButton1.Size = new Size(35, 25);
		this.functionButton1.TabIndex = 132;
		this.functionButton1.Text = ResourceStringCache.GetString(123388490);
		this.functionButton1.UseVisualStyleBackColor = true;
		this.functionButton1.Click += new EventHandler(this.FunctionButton1_Click);
		this.operatorButton1.Font = new Font(ResourceStringCache.GetString(123389333), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.operatorButton1.Location = new Point(3, 4);
		this.operatorButton1.Name = ResourceStringCache.GetString(123388481);
		this.operatorButton1.Size = new Size(35, 25);
		this.operatorButton1.TabIndex = 130;
		this.operatorButton1.Text = ResourceStringCache.GetString(123385238);
		this.operatorButton1.UseVisualStyleBackColor = true;
		this.operatorButton1.Click += new EventHandler(this.OperatorButton1_Click);
		this.operatorButton2.DialogResult = DialogResult.None;
		this.operatorButton2.Font = new Font(ResourceStringCache.GetString(123389333), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.operatorButton2.Location = new Point(3, 33);
		this.operatorButton2.Name = ResourceStringCache.GetString(123388497);
		this.operatorButton2.Size = new Size(35, 25);
		this.operatorButton2.TabIndex = 128;
		this.operatorButton2.Text = ResourceStringCache.GetString(123385246);
		this.operatorButton2.UseVisualStyleBackColor = true;
		this.operatorButton2.Click += new EventHandler(this.OperatorButton2_Click);
		this.operatorButton3.Font = new Font(ResourceStringCache.GetString(123389333), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.operatorButton3.Location = new Point(3, 62);
		this.operatorButton3.Name = ResourceStringCache.GetString(123388514);
		this.operatorButton3.Size = new Size(35, 25);
		this.operatorButton3.TabIndex = 127;
		this.operatorButton3.Text = ResourceStringCache.GetString(123385222);
		this.operatorButton3.UseVisualStyleBackColor = true;
		this.operatorButton3.Click += new EventHandler(this.OperatorButton3_Click);
		this.operatorButton4.DialogResult = DialogResult.None;
		this.operatorButton4.Font = new Font(ResourceStringCache.GetString(123389333), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.operatorButton4.Location = new Point(3, 91);
		this.operatorButton4.Name = ResourceStringCache.GetString(123388528);
		this.operatorButton4.Size = new Size(35, 25);
		this.operatorButton4.TabIndex = 126;
		this.operatorButton4.Text = ResourceStringCache.GetString(123385230);
		this.operatorButton4.UseVisualStyleBackColor = true;
		this.operatorButton4.Click += new EventHandler(this.OperatorButton4_Click);
		this.functionButton2.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton2.Location = new Point(44, 33);
		this.functionButton2.Name = ResourceStringCache.GetString(123388419);
		this.functionButton2.Size = new Size(35, 25);
		this.functionButton2.TabIndex = 134;
		this.functionButton2.Text = ResourceStringCache.GetString(123388435);
		this.functionButton2.UseVisualStyleBackColor = true;
		this.functionButton2.Click += new EventHandler(this.FunctionButton2_Click);
		this.functionButton3.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton3.Location = new Point(85, 4);
		this.functionButton3.Name = ResourceStringCache.GetString(123388457);
		this.functionButton3.Size = new Size(35, 25);
		this.functionButton3.TabIndex = 135;
		this.functionButton3.Text = ResourceStringCache.GetString(123388452);
		this.functionButton3.UseVisualStyleBackColor = true;
		this.functionButton3.Click += new EventHandler(this.FunctionButton3_Click);
		this.functionButton4.DialogResult = DialogResult.None;
		this.functionButton4.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton4.Location = new Point(85, 33);
		this.functionButton4.Name = ResourceStringCache.GetString(123388466);
		this.functionButton4.Size = new Size(35, 25);
		this.functionButton4.TabIndex = 136;
		this.functionButton4.Text = ResourceStringCache.GetString(123388621);
		this.functionButton4.UseVisualStyleBackColor = true;
		this.functionButton4.Click += new EventHandler(this.FunctionButton4_Click);
		this.functionButton5.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton5.Location = new Point(85, 62);
		this.functionButton5.Name = ResourceStringCache.GetString(123388635);
		this.functionButton5.Size = new Size(35, 25);
		this.functionButton5.TabIndex = 137;
		this.functionButton5.Text = ResourceStringCache.GetString(123388630);
		this.functionButton5.UseVisualStyleBackColor = true;
		this.functionButton5.Click += new EventHandler(this.FunctionButton5_Click);
		this.functionButton6.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton6.Location = new Point(126, 4);
		this.functionButton6.Name = ResourceStringCache.GetString(123388652);
		this.functionButton6.Size = new Size(47, 25);
		this.functionButton6.TabIndex = 138;
		this.functionButton6.Text = ResourceStringCache.GetString(123388671);
		this.toolTip.SetToolTip(this.functionButton6, ResourceStringCache.GetString(123388662));
		this.functionButton6.UseVisualStyleBackColor = true;
		this.functionButton6.Click += new EventHandler(this.FunctionButton6_Click);
		this.functionButton7.DialogResult = DialogResult.None;
		this.functionButton7.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton7.Location = new Point(85, 91);
		this.functionButton7.Name = ResourceStringCache.GetString(123388591);
		this.functionButton7.Size = new Size(35, 25);
		this.functionButton7.TabIndex = 139;
		this.functionButton7.Text = ResourceStringCache.GetString(123388602);
		this.functionButton7.UseVisualStyleBackColor = true;
		this.functionButton7.Click += new EventHandler(this.FunctionButton7_Click);
		this.functionButton8.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton8.Location = new Point(44, 62);
		this.functionButton8.Name = ResourceStringCache.GetString(123388592);
		this.functionButton8.Size = new Size(35, 25);
		this.functionButton8.TabIndex = 140;
		this.functionButton8.Text = ResourceStringCache.GetString(123388748);
		this.functionButton8.UseVisualStyleBackColor = true;
		this.functionButton8.Click += new EventHandler(this.FunctionButton8_Click);
		this.functionButton9.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton9.Location = new Point(44, 91);
		this.functionButton9.Name = ResourceStringCache.GetString(123388763);
		this.functionButton9.Size = new Size(35, 25);
		this.functionButton9.TabIndex = 141;
		this.functionButton9.Text = ResourceStringCache.GetString(123388756);
		this.functionButton9.UseVisualStyleBackColor = true;
		this.functionButton9.Click += new EventHandler(this.FunctionButton9_Click);
		this.helpGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.helpGroup.Controls.Add(this.buttonPanel);
		this.helpGroup.Controls.Add(this.helpTabs);
		this.helpGroup.Location = new Point(3, 100);
		this.helpGroup.Name = ResourceStringCache.GetString(123388770);
		this.helpGroup.Size = new Size(503, 172);
		this.helpGroup.TabIndex = 142;
		this.helpGroup.TabStop = false;
		this.buttonPanel.Controls.Add(this.cancelButton);
		this.buttonPanel.Controls.Add(this.functionButton10);
		this.buttonPanel.Controls.Add(this.functionButton11);
		this.buttonPanel.Controls.Add(this.functionButton12);
		this.buttonPanel.Controls.Add(this.functionButton13);
		this.buttonPanel.Controls.Add(this.discardButton);
		this.buttonPanel.Controls.Add(this.functionButton14);
		this.buttonPanel.Controls.Add(this.applyButton);
		this.buttonPanel.Controls.Add(this.functionButton7);
		this.buttonPanel.Controls.Add(this.functionButton9);
		this.buttonPanel.Controls.Add(this.functionButton3);
		this.buttonPanel.Controls.Add(this.functionButton4);
		this.buttonPanel.Controls.Add(this.functionButton1);
		this.buttonPanel.Controls.Add(this.functionButton5);
		this.buttonPanel.Controls.Add(this.functionButton8);
		this.buttonPanel.Controls.Add(this.functionButton6);
		this.buttonPanel.Controls.Add(this.functionButton2);
		this.buttonPanel.Controls.Add(this.operatorButton4);
		this.buttonPanel.Controls.Add(this.operatorButton1);
		this.buttonPanel.Controls.Add(this.operatorButton3);
		this.buttonPanel.Controls.Add(this.operatorButton2);
		this.buttonPanel.Location = new Point(270, 12);
		this.buttonPanel.Name = ResourceStringCache.GetString(123386775);
		this.buttonPanel.Size = new Size(230, 154);
		this.buttonPanel.TabIndex = 143;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.cancelButton.Location = new Point(44, 122);
		this.cancelButton.Name = ResourceStringCache.GetString(123385968);
		this.cancelButton.Size = new Size(76, 25);
		this.cancelButton.TabIndex = 148;
		this.cancelButton.Text = ResourceStringCache.GetString(123383852);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.functionButton10.AutoSize = true;
		this.functionButton10.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton10.Location = new Point(126, 64);
		this.functionButton10.Name = ResourceStringCache.GetString(123388681);
		this.functionButton10.Size = new Size(47, 25);
		this.functionButton10.TabIndex = 147;
		this.functionButton10.Text = ResourceStringCache.GetString(123388699);
		this.toolTip.SetToolTip(this.functionButton10, ResourceStringCache.GetString(123388688));
		this.functionButton10.UseVisualStyleBackColor = true;
		this.functionButton10.Click += new EventHandler(this.FunctionButton10_Click);
		this.functionButton11.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton11.Location = new Point(179, 4);
		this.functionButton11.Name = ResourceStringCache.GetString(123388876);
		this.functionButton11.Size = new Size(47, 25);
		this.functionButton11.TabIndex = 146;
		this.functionButton11.Text = ResourceStringCache.GetString(123388894);
		this.toolTip.SetToolTip(this.functionButton11, ResourceStringCache.GetString(123388906));
		this.functionButton11.UseVisualStyleBackColor = true;
		this.functionButton11.Click += new EventHandler(this.FunctionButton11_Click);
		this.functionButton12.AutoSize = true;
		this.functionButton12.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton12.Location = new Point(126, 33);
		this.functionButton12.Name = ResourceStringCache.GetString(123388836);
		this.functionButton12.Size = new Size(47, 25);
		this.functionButton12.TabIndex = 143;
		this.functionButton12.Text = ResourceStringCache.GetString(123388855);
		this.toolTip.SetToolTip(this.functionButton12, ResourceStringCache.GetString(123387981));
		this.functionButton12.UseVisualStyleBackColor = true;
		this.functionButton12.Click += new EventHandler(this.FunctionButton12_Click);
		this.functionButton13.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton13.Location = new Point(179, 64);
		this.functionButton13.Name = ResourceStringCache.GetString(123388026);
		this.functionButton13.Size = new Size(47, 25);
		this.functionButton13.TabIndex = 145;
		this.functionButton13.Text = ResourceStringCache.GetString(123387915);
		this.toolTip.SetToolTip(this.functionButton13, ResourceStringCache.GetString(123387911));
		this.functionButton13.UseVisualStyleBackColor = true;
		this.functionButton13.Click += new EventHandler(this.FunctionButton13_Click);
		this.discardButton.DialogResult = DialogResult.None;
		this.discardButton.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.discardButton.Location = new Point(3, 122);
		this.discardButton.Name = ResourceStringCache.GetString(123388140);
		this.discardButton.Size = new Size(35, 25);
		this.discardButton.TabIndex = 143;
		this.discardButton.Text = ResourceStringCache.GetString(123388145);
		this.discardButton.UseVisualStyleBackColor = true;
		this.discardButton.Click += new EventHandler(this.DiscardButton_Click);
		this.functionButton14.Font = new Font(ResourceStringCache.GetString(123389333), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.functionButton14.Location = new Point(179, 33);
		this.functionButton14.Name = ResourceStringCache.GetString(123388041);
		this.functionButton14.Size = new Size(47, 25);
		this.functionButton14.TabIndex = 144;
		this.functionButton14.Text = ResourceStringCache.GetString(123388058);
		this.toolTip.SetToolTip(this.functionButton14, ResourceStringCache.GetString(123388054));
		this.functionButton14.UseVisualStyleBackColor = true;
		this.functionButton14.Click += new EventHandler(this.FunctionButton14_Click);
		this.helpTabs.Controls.Add(this.firstHelpPage);
		this.helpTabs.Controls.Add(this.secondHelpPage);
		this.helpTabs.Controls.Add(this.thirdHelpPage);
		this.helpTabs.Location = new Point(6, 12);
		this.helpTabs.Name = ResourceStringCache.GetString(123387063);
		this.helpTabs.SelectedIndex = 0;
		this.helpTabs.Size = new Size(258, 155);
		this.helpTabs.TabIndex = 142;
		this.firstHelpPage.BackColor = Color.AliceBlue;
		this.firstHelpPage.Controls.Add(this.firstHelpText);
		this.firstHelpPage.Location = new Point(4, 22);
		this.firstHelpPage.Name = ResourceStringCache.GetString(123387672);
		this.firstHelpPage.Padding = new Padding(3);
		this.firstHelpPage.Size = new Size(250, 129);
		this.firstHelpPage.TabIndex = 0;
		this.firstHelpPage.Text = ResourceStringCache.GetString(123388266);
		this.firstHelpText.BackColor = Color.AliceBlue;
		this.firstHelpText.BorderStyle = BorderStyle.None;
		this.firstHelpText.Dock = DockStyle.Fill;
		this.firstHelpText.Font = new Font(ResourceStringCache.GetString(123384327), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.firstHelpText.Location = new Point(3, 3);
		this.firstHelpText.Name = ResourceStringCache.GetString(123388283);
		this.firstHelpText.Size = new Size(244, 123);
		this.firstHelpText.TabIndex = 142;
		this.firstHelpText.Text = componentResourceManager.GetString(ResourceStringCache.GetString(123388168));
		this.secondHelpPage.BackColor = Color.AliceBlue;
		this.secondHelpPage.Controls.Add(this.secondHelpText);
		this.secondHelpPage.Location = new Point(4, 22);
		this.secondHelpPage.Name = ResourceStringCache.GetString(123387820);
		this.secondHelpPage.Padding = new Padding(3);
		this.secondHelpPage.Size = new Size(250, 129);
		this.secondHelpPage.TabIndex = 1;
		this.secondHelpPage.Text = ResourceStringCache.GetString(123388176);
		this.secondHelpText.BackColor = Color.AliceBlue;
		this.secondHelpText.BorderStyle = BorderStyle.None;
		this.secondHelpText.Dock = DockStyle.Fill;
		this.secondHelpText.Font = new Font(ResourceStringCache.GetString(123384327), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.secondHelpText.Location = new Point(3, 3);
		this.secondHelpText.Name = ResourceStringCache.GetString(123388205);
		this.secondHelpText.Size = new Size(244, 123);
		this.secondHelpText.TabIndex = 143;
		this.secondHelpText.Text = componentResourceManager.GetString(ResourceStringCache.GetString(123388210));
		this.thirdHelpPage.BackColor = Color.AliceBlue;
		this.thirdHelpPage.Controls.Add(this.thirdHelpText);
		this.thirdHelpPage.Location = new Point(4, 22);
		this.thirdHelpPage.Name = ResourceStringCache.GetString(123387205);
		this.thirdHelpPage.Padding = new Padding(3);
		this.thirdHelpPage.Size = new Size(250, 129);
		this.thirdHelpPage.TabIndex = 2;
		this.thirdHelpPage.Text = ResourceStringCache.GetString(123403930);
		this.thirdHelpText.BackColor = Color.AliceBlue;
		this.thirdHelpText.BorderStyle = BorderStyle.None;
		this.thirdHelpText.Dock = DockStyle.Fill;
		this.thirdHelpText.Font = new Font(ResourceStringCache.GetString(123384327), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.thirdHelpText.Location = new Point(3, 3);
		this.thirdHelpText.Name = ResourceStringCache.GetString(123388378);
		this.thirdHelpText.Size = new Size(244, 123);
		this.thirdHelpText.TabIndex = 144;
		this.thirdHelpText.Text = ResourceStringCache.GetString(123388399);
		this.ExpressionBox.AutoCompleteCustomSource.AddRange(new string[]
		{
			ResourceStringCache.GetString(123391692)
		});
		this.ExpressionBox.AutoCompleteMode = AutoCompleteMode.Append;
		this.ExpressionBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
		this.ExpressionBox.BackColor = SystemColors.Window;
		this.ExpressionBox.Font = new Font(ResourceStringCache.GetString(123389333), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.ExpressionBox.Location = new Point(-1, -1);
		this.ExpressionBox.Margin = new Padding(3, 10, 3, 3);
		this.ExpressionBox.Multiline = true;
		this.ExpressionBox.Name = ResourceStringCache.GetString(123391502);
		this.ExpressionBox.ScrollBars = ScrollBars.Horizontal;
		this.ExpressionBox.Size = new Size(494, 60);
		this.ExpressionBox.TabIndex = 143;
		this.ExpressionBox.WordWrap = false;
		this.ExpressionBox.KeyPress += new KeyPressEventHandler(this.ExpressionBox_KeyPress);
		this.expressionPanel.BorderStyle = BorderStyle.FixedSingle;
		this.expressionPanel.Controls.Add(this.ExpressionBox);
		this.expressionPanel.Location = new Point(9, 34);
		this.expressionPanel.Name = ResourceStringCache.GetString(123401122);
		this.expressionPanel.Size = new Size(494, 60);
		this.expressionPanel.TabIndex = 146;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.BackColor = SystemColors.Control;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(509, 276);
		base.Controls.Add(this.helpGroup);
		base.Controls.Add(this.StatusLabel);
		base.Controls.Add(this.expressionPanel);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123391704);
		base.ShowIcon = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceStringCache.GetString(123389778);
		base.Load += new EventHandler(this.ExpressionEditorForm_Load);
		base.KeyUp += new KeyEventHandler(this.ExpressionEditorForm_KeyUp);
		this.helpGroup.ResumeLayout(false);
		this.buttonPanel.ResumeLayout(false);
		this.buttonPanel.PerformLayout();
		this.helpTabs.ResumeLayout(false);
		this.firstHelpPage.ResumeLayout(false);
		this.secondHelpPage.ResumeLayout(false);
		this.thirdHelpPage.ResumeLayout(false);
		this.expressionPanel.ResumeLayout(false);
		this.expressionPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
