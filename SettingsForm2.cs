/*
 * Dialog with a disabled name box, a colour panel, three text boxes and a scale spinner inside a
 * group box, plus OK and Cancel. It reads and writes no values itself, so callers fill and read
 * the internal controls; both buttons only close the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public sealed class SettingsForm2 : Form
{
    private IContainer components = null;

    internal TextBox NameBox;

    internal Label NameLabel;

    internal Panel ColorPanel;

    internal NumericUpDown ScaleBox;

    internal TextBox HeightBox;

    private Label HeightLabel;

    private Label ScaleLabel;

    private Label SecondValueLabel;

    internal TextBox SecondValueBox;

    internal TextBox FirstValueBox;

    private Label FirstValueLabel;

    private GroupBox ValuesGroup;

    private Label ScaleUnitLabel;

    private Label FirstUnitLabel;

    private Button CancelActionButton;

    private Button OkButton;

    private ColorDialog ColorPicker;

    private Label HeightUnitLabel;

    private Label SecondUnitLabel;

    public SettingsForm2()
    {
        InitializeComponent();
    }

    private void SettingsForm2_Load(object sender, EventArgs e)
    {
    }

    private void CancelActionButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // OK reuses the cancel handler, so both buttons end in Close; only Cancel carries
        // DialogResult.Cancel.
        CancelActionButton_Click(null, null);
    }

    private void FirstValueBox_TextChanged(object sender, EventArgs e)
    {
    }

    private void SecondValueBox_TextChanged(object sender, EventArgs e)
    {
    }

    private void ScaleBox_ValueChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The designer container is disposed only when disposing is true; Form.Dispose then releases
    /// the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        IContainer container = components;
        if (disposing)
        {
            if (container != null)
            {
                container.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// ScaleBox gets minimum 0.01 (decimal bits 1 with scale 2), value 1 and three decimal places;
    /// AcceptButton and CancelButton bind Enter and Esc to the two buttons.
    /// </summary>
    private void InitializeComponent()
    {
        NameBox = new TextBox();
        NameLabel = new Label();
        ColorPanel = new Panel();
        ScaleBox = new NumericUpDown();
        HeightBox = new TextBox();
        HeightLabel = new Label();
        ScaleLabel = new Label();
        SecondValueLabel = new Label();
        SecondValueBox = new TextBox();
        FirstValueBox = new TextBox();
        FirstValueLabel = new Label();
        ValuesGroup = new GroupBox();
        HeightUnitLabel = new Label();
        SecondUnitLabel = new Label();
        ScaleUnitLabel = new Label();
        FirstUnitLabel = new Label();
        CancelActionButton = new Button();
        OkButton = new Button();
        ColorPicker = new ColorDialog();
        ScaleBox.BeginInit();
        ValuesGroup.SuspendLayout();
        SuspendLayout();
        NameBox.Enabled = false;
        NameBox.Location = new Point(68, 11);
        NameBox.Name = ResourceStringCache.GetString(123377345);
        NameBox.Size = new Size(155, 20);
        NameBox.TabIndex = 0;
        NameBox.Text = ResourceStringCache.GetString(123400632);
        NameLabel.AutoSize = true;
        NameLabel.ForeColor = SystemColors.ControlText;
        NameLabel.Location = new Point(10, 14);
        NameLabel.Name = ResourceStringCache.GetString(123403850);
        NameLabel.Size = new Size(52, 13);
        NameLabel.TabIndex = 116;
        NameLabel.Text = ResourceStringCache.GetString(123403866);
        ColorPanel.BackColor = Color.FromArgb(128, 64, 0);
        ColorPanel.BorderStyle = BorderStyle.FixedSingle;
        ColorPanel.Location = new Point(229, 11);
        ColorPanel.Name = ResourceStringCache.GetString(123403883);
        ColorPanel.Size = new Size(39, 20);
        ColorPanel.TabIndex = 115;
        ScaleBox.BackColor = SystemColors.Window;
        ScaleBox.DecimalPlaces = 3;
        ScaleBox.Location = new Point(121, 116);
        ScaleBox.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
        ScaleBox.Name = ResourceStringCache.GetString(123403898);
        ScaleBox.Size = new Size(61, 20);
        ScaleBox.TabIndex = 5;
        ScaleBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
        ScaleBox.ValueChanged += ScaleBox_ValueChanged;
        HeightBox.BackColor = SystemColors.Window;
        HeightBox.Location = new Point(121, 85);
        HeightBox.Name = ResourceStringCache.GetString(123384087);
        HeightBox.Size = new Size(61, 20);
        HeightBox.TabIndex = 6;
        HeightBox.Text = ResourceStringCache.GetString(123384099);
        HeightLabel.AutoSize = true;
        HeightLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        HeightLabel.Location = new Point(6, 87);
        HeightLabel.Name = ResourceStringCache.GetString(123384191);
        HeightLabel.Size = new Size(51, 13);
        HeightLabel.TabIndex = 131;
        HeightLabel.Text = ResourceStringCache.GetString(123403789);
        ScaleLabel.AutoSize = true;
        ScaleLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ScaleLabel.Location = new Point(6, 119);
        ScaleLabel.Name = ResourceStringCache.GetString(123387119);
        ScaleLabel.Size = new Size(77, 13);
        ScaleLabel.TabIndex = 79;
        ScaleLabel.Text = ResourceStringCache.GetString(123401331);
        SecondValueLabel.AutoSize = true;
        SecondValueLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        SecondValueLabel.Location = new Point(6, 57);
        SecondValueLabel.Name = ResourceStringCache.GetString(123383966);
        SecondValueLabel.Size = new Size(52, 13);
        SecondValueLabel.TabIndex = 89;
        SecondValueLabel.Text = ResourceStringCache.GetString(123403807);
        SecondValueBox.BackColor = SystemColors.Window;
        SecondValueBox.Location = new Point(121, 54);
        SecondValueBox.Name = ResourceStringCache.GetString(123384144);
        SecondValueBox.Size = new Size(61, 20);
        SecondValueBox.TabIndex = 1;
        SecondValueBox.Text = ResourceStringCache.GetString(123384172);
        SecondValueBox.TextChanged += SecondValueBox_TextChanged;
        FirstValueBox.BackColor = SystemColors.Window;
        FirstValueBox.Location = new Point(121, 23);
        FirstValueBox.Name = ResourceStringCache.GetString(123383989);
        FirstValueBox.Size = new Size(61, 20);
        FirstValueBox.TabIndex = 0;
        FirstValueBox.Text = ResourceStringCache.GetString(123384132);
        FirstValueBox.TextChanged += FirstValueBox_TextChanged;
        FirstValueLabel.AutoSize = true;
        FirstValueLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        FirstValueLabel.Location = new Point(6, 26);
        FirstValueLabel.Name = ResourceStringCache.GetString(123384058);
        FirstValueLabel.Size = new Size(63, 13);
        FirstValueLabel.TabIndex = 77;
        FirstValueLabel.Text = ResourceStringCache.GetString(123403817);
        ValuesGroup.Controls.Add(HeightUnitLabel);
        ValuesGroup.Controls.Add(SecondUnitLabel);
        ValuesGroup.Controls.Add(ScaleUnitLabel);
        ValuesGroup.Controls.Add(FirstUnitLabel);
        ValuesGroup.Controls.Add(FirstValueLabel);
        ValuesGroup.Controls.Add(ScaleBox);
        ValuesGroup.Controls.Add(ScaleLabel);
        ValuesGroup.Controls.Add(SecondValueLabel);
        ValuesGroup.Controls.Add(FirstValueBox);
        ValuesGroup.Controls.Add(SecondValueBox);
        ValuesGroup.Controls.Add(HeightLabel);
        ValuesGroup.Controls.Add(HeightBox);
        ValuesGroup.Location = new Point(10, 42);
        ValuesGroup.Name = ResourceStringCache.GetString(123373184);
        ValuesGroup.Size = new Size(264, 150);
        ValuesGroup.TabIndex = 119;
        ValuesGroup.TabStop = false;
        ValuesGroup.Text = ResourceStringCache.GetString(123403839);
        HeightUnitLabel.AutoSize = true;
        HeightUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        HeightUnitLabel.Location = new Point(188, 89);
        HeightUnitLabel.Name = ResourceStringCache.GetString(123383871);
        HeightUnitLabel.Size = new Size(25, 13);
        HeightUnitLabel.TabIndex = 143;
        HeightUnitLabel.Text = ResourceStringCache.GetString(123384010);
        SecondUnitLabel.AutoSize = true;
        SecondUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        SecondUnitLabel.Location = new Point(188, 58);
        SecondUnitLabel.Name = ResourceStringCache.GetString(123384000);
        SecondUnitLabel.Size = new Size(25, 13);
        SecondUnitLabel.TabIndex = 142;
        SecondUnitLabel.Text = ResourceStringCache.GetString(123384010);
        ScaleUnitLabel.AutoSize = true;
        ScaleUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ScaleUnitLabel.Location = new Point(188, 119);
        ScaleUnitLabel.Name = ResourceStringCache.GetString(123379331);
        ScaleUnitLabel.Size = new Size(15, 13);
        ScaleUnitLabel.TabIndex = 139;
        ScaleUnitLabel.Text = ResourceStringCache.GetString(123385619);
        FirstUnitLabel.AutoSize = true;
        FirstUnitLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        FirstUnitLabel.Location = new Point(188, 26);
        FirstUnitLabel.Name = ResourceStringCache.GetString(123384019);
        FirstUnitLabel.Size = new Size(34, 13);
        FirstUnitLabel.TabIndex = 137;
        FirstUnitLabel.Text = ResourceStringCache.GetString(123404007);
        CancelActionButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        CancelActionButton.DialogResult = DialogResult.Cancel;
        CancelActionButton.Location = new Point(118, 201);
        CancelActionButton.Name = ResourceStringCache.GetString(123385968);
        CancelActionButton.Size = new Size(75, 23);
        CancelActionButton.TabIndex = 128;
        CancelActionButton.Text = ResourceStringCache.GetString(123383852);
        CancelActionButton.UseVisualStyleBackColor = true;
        CancelActionButton.Click += CancelActionButton_Click;
        OkButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        OkButton.Location = new Point(199, 201);
        OkButton.Name = ResourceStringCache.GetString(123379047);
        OkButton.Size = new Size(75, 23);
        OkButton.TabIndex = 0;
        OkButton.Text = ResourceStringCache.GetString(123383811);
        OkButton.UseVisualStyleBackColor = true;
        OkButton.Click += OkButton_Click;
        AcceptButton = OkButton;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = SystemColors.Control;
        CancelButton = CancelActionButton;
        ClientSize = new Size(284, 234);
        Controls.Add(OkButton);
        Controls.Add(CancelActionButton);
        Controls.Add(ValuesGroup);
        Controls.Add(NameBox);
        Controls.Add(NameLabel);
        Controls.Add(ColorPanel);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123404028);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123403930);
        Load += SettingsForm2_Load;
        ScaleBox.EndInit();
        ValuesGroup.ResumeLayout(false);
        ValuesGroup.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
