using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Yes/No question with lines of content and optional check boxes. GetChoice gives the button
/// pressed (None when the window was closed otherwise); IsOptionChecked tells whether the option
/// box was ticked.
/// </summary>
public sealed class ConfirmDialog : Form
{
    private ConfirmChoice choice = ConfirmChoice.None;
    private CheckBox option;
    private PictureBox iconBox;
    private Label messageLabel;
    private FlowLayoutPanel contentPanel;
    private Button yesButton;
    private Button noButton;

    public ConfirmDialog(string message, string caption, MessageBoxIcon icon)
    {
        InitializeComponent();
        this.messageLabel.Text = message;
        this.Text = caption;
        this.iconBox.Image = GetIcon(icon).ToBitmap();
    }

    private static Icon GetIcon(MessageBoxIcon icon)
    {
        switch (icon)
        {
            case MessageBoxIcon.Question: return SystemIcons.Question;
            case MessageBoxIcon.Warning: return SystemIcons.Warning;
            case MessageBoxIcon.Error: return SystemIcons.Error;
            default: return SystemIcons.Information;
        }
    }

    public void AddContent(string[] lines)
    {
        foreach (string line in lines)
        {
            this.contentPanel.Controls.Add(new Label { Text = line, AutoSize = true });
        }
    }

    public void AddContent(string text, bool isOption)
    {
        Control line = isOption ? (this.option = new CheckBox()) : (Control)new Label();
        line.Text = text;
        line.AutoSize = true;
        this.contentPanel.Controls.Add(line);
    }

    public ConfirmChoice GetChoice()
    {
        return this.choice;
    }

    public bool IsOptionChecked()
    {
        return this.option != null && this.option.Checked;
    }

    private void YesButton_Click(object sender, EventArgs e)
    {
        this.choice = ConfirmChoice.Yes;
    }

    private void NoButton_Click(object sender, EventArgs e)
    {
        this.choice = ConfirmChoice.No;
    }

    private void InitializeComponent()
    {
        this.iconBox = new PictureBox();
        this.messageLabel = new Label();
        this.contentPanel = new FlowLayoutPanel();
        this.yesButton = new Button();
        this.noButton = new Button();
        this.SuspendLayout();
        this.iconBox.Location = new Point(12, 12);
        this.iconBox.Size = new Size(32, 32);
        this.messageLabel.Location = new Point(56, 12);
        this.messageLabel.Size = new Size(300, 32);
        this.contentPanel.FlowDirection = FlowDirection.TopDown;
        this.contentPanel.Location = new Point(56, 50);
        this.contentPanel.Size = new Size(300, 100);
        this.contentPanel.WrapContents = false;
        this.yesButton.DialogResult = DialogResult.Yes;
        this.yesButton.Location = new Point(200, 160);
        this.yesButton.Size = new Size(75, 23);
        this.yesButton.Text = DialogResult.Yes.ToString();
        this.yesButton.Click += new EventHandler(this.YesButton_Click);
        this.noButton.DialogResult = DialogResult.No;
        this.noButton.Location = new Point(281, 160);
        this.noButton.Size = new Size(75, 23);
        this.noButton.Text = DialogResult.No.ToString();
        this.noButton.Click += new EventHandler(this.NoButton_Click);
        this.AcceptButton = this.yesButton;
        this.CancelButton = this.noButton;
        this.ClientSize = new Size(368, 195);
        this.Controls.Add(this.iconBox);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.yesButton);
        this.Controls.Add(this.noButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }
}
