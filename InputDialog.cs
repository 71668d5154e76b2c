/// <summary>
/// Asks for a name, prefilled from a resource string on load, and passes it to the owning
/// RegionForm's AddRegion when OK is clicked.
/// </summary>
public sealed class InputDialog : System.Windows.Forms.Form
{
    public InputDialog(RegionForm owner)
    {
        InitializeComponent();
        regionForm = owner;
    }

    private void InputDialog_Load(object sender, System.EventArgs e)
    {
        nameTextBox.Text = ResourceStringCache.GetString(123342639);
    }

    private void OkButton_Click(object sender, System.EventArgs e)
    {
        // This handler does not close the dialog. Under ShowDialog, the button's DialogResult
        // closes it after the handler returns.
        regionForm.AddRegion(nameTextBox.Text);
    }

    private void CancelButton_Click(object sender, System.EventArgs e)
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

    private void InitializeComponent()
    {
        nameTextBox = new System.Windows.Forms.TextBox();
        okButton = new System.Windows.Forms.Button();
        cancelButton = new System.Windows.Forms.Button();
        promptLabel = new System.Windows.Forms.Label();
        base.SuspendLayout();
        nameTextBox.Location = new System.Drawing.Point(12, 28);
        nameTextBox.Name = ResourceStringCache.GetString(123364092);
        nameTextBox.Size = new System.Drawing.Size(210, 20);
        nameTextBox.TabIndex = 2;
        okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        okButton.Location = new System.Drawing.Point(141, 64);
        okButton.Name = ResourceStringCache.GetString(123383933);
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 0;
        okButton.Text = ResourceStringCache.GetString(123383811);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new System.EventHandler(OkButton_Click);
        cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(60, 64);
        cancelButton.Name = ResourceStringCache.GetString(123383839);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 1;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new System.EventHandler(CancelButton_Click);
        promptLabel.AutoSize = true;
        promptLabel.Location = new System.Drawing.Point(12, 10);
        promptLabel.Name = ResourceStringCache.GetString(123384000);
        promptLabel.Size = new System.Drawing.Size(113, 13);
        promptLabel.TabIndex = 157;
        promptLabel.Text = ResourceStringCache.GetString(123363969);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        base.ClientSize = new System.Drawing.Size(234, 99);
        base.Controls.Add(promptLabel);
        base.Controls.Add(nameTextBox);
        base.Controls.Add(okButton);
        base.Controls.Add(cancelButton);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123364014);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123364028);
        base.Load += new System.EventHandler(InputDialog_Load);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private RegionForm regionForm;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TextBox nameTextBox;

    private System.Windows.Forms.Button okButton;

    private System.Windows.Forms.Button cancelButton;

    private System.Windows.Forms.Label promptLabel;
}
