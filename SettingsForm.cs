/*
 * Dialog that edits the graph panel's clickX value. Load shows the current value, and OK parses
 * the text, applies the checked series, redraws the canvas and closes, while Cancel only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class SettingsForm : Form
{
    public MainForm Context;
    private System.ComponentModel.IContainer components;
    private TabControl tabControl;
    private TabPage tabPage;
    internal Label valueLabel;
    private TextBox valueTextBox;
    private Button okButton;
    private Button cancelButton;

    public SettingsForm(MainForm context)
    {
        InitializeComponent();
        Context = context;
    }

    private void SettingsForm_Load(object sender, EventArgs e)
    {
        // get values
        valueTextBox.Text = Context.GraphPanelView.clickX.ToString(ResourceStringCache.GetString(123381830));
    }

    /// <summary>
    /// Convert.ToSingle parses with the current culture. Any exception, from parsing or from the
    /// later steps, is swallowed and leaves the dialog open, and clickX changes only if parsing
    /// succeeded.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
        try
        {
            Context.GraphPanelView.clickX = Convert.ToSingle(valueTextBox.Text);

            Context.GraphPanelView.ApplyCheckedSeries();

            Context.Canvas.Invalidate();

            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception) { }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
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
    /// Builds and places the tab, label, text box and buttons, then wires the Click and Load
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
        tabControl = new TabControl();

        tabPage = new TabPage();
        valueLabel = new Label();
        valueTextBox = new TextBox();

        okButton = new Button();
        cancelButton = new Button();
        tabControl.SuspendLayout();

        tabPage.SuspendLayout();
        SuspendLayout();

        tabControl.Controls.Add(tabPage);
        tabControl.Location = new Point(12, 12);
        tabControl.Name = ResourceStringCache.GetString(123387063);
        tabControl.SelectedIndex = 0;

        tabControl.Size = new Size(240, 83);
        tabControl.TabIndex = 153;

        tabPage.Controls.Add(valueLabel);
        tabPage.Controls.Add(valueTextBox);

        tabPage.Location = new Point(4, 22);
        tabPage.Name = ResourceStringCache.GetString(123387672);
        tabPage.Padding = new Padding(3);
        tabPage.Size = new Size(232, 57);

        tabPage.TabIndex = 0;
        tabPage.Text = ResourceStringCache.GetString(123374263);
        tabPage.UseVisualStyleBackColor = true;

        valueLabel.AutoSize = true;

        valueLabel.ForeColor = SystemColors.ControlText;
        valueLabel.Location = new Point(29, 23);
        valueLabel.Name = ResourceStringCache.GetString(123387119);

        valueLabel.Size = new Size(44, 13);
        valueLabel.TabIndex = 151;
        valueLabel.Text = ResourceStringCache.GetString(123342435);

        valueTextBox.Location = new Point(86, 19);
        valueTextBox.Name = ResourceStringCache.GetString(123342461);

        valueTextBox.Size = new Size(130, 20);
        valueTextBox.TabIndex = 152;

        valueTextBox.Text = ResourceStringCache.GetString(123381830);
        valueTextBox.TextAlign = HorizontalAlignment.Right;

        okButton.Location = new Point(157, 111);
        okButton.Name = ResourceStringCache.GetString(123383933);
        okButton.Size = new Size(75, 23);

        okButton.TabIndex = 151;
        okButton.Text = ResourceStringCache.GetString(123383811);

        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(76, 111);
        cancelButton.Name = ResourceStringCache.GetString(123383839);

        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 152;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;

        cancelButton.Click += new EventHandler(CancelButton_Click);

        AcceptButton = this.okButton;

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        CancelButton = this.cancelButton;

        ClientSize = new Size(264, 146);
        Controls.Add(this.tabControl);
        Controls.Add(this.okButton);

        Controls.Add(this.cancelButton);
        MaximizeBox = false;
        MinimizeBox = false;

        Name = ResourceStringCache.GetString(123342348);
        ShowIcon = false;
        ShowInTaskbar = false;

        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123342382);

        Load += new EventHandler(SettingsForm_Load);

        tabControl.ResumeLayout(false);
        tabPage.ResumeLayout(false);

        tabPage.PerformLayout();
        ResumeLayout(false);
    }
}
