/*
 * Edits a short note. The dialog opens at the static LastLocation showing the text given to its
 * constructor; OK passes the box's text to SharedProject.CurrentItem.Notes and closes, while
 * Cancel or Escape closes without that call. SharedProject must be set before OK is pressed.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class TextEditorDialog : System.Windows.Forms.Form {
  public static MainForm ParentWindow;
  public static ItemEditorForm2 SharedProject;
  public static System.Drawing.Point LastLocation;
  string initialText;
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.Button okButton;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.GroupBox textGroupBox;
  private System.Windows.Forms.TextBox textBox;
  public TextEditorDialog(string text) {
    InitializeComponent();
    initialText = text;
  }
  private void TextEditorDialog_Load(object sender, System.EventArgs e) {
    this.Location = LastLocation;
    textBox.Text = initialText;
  }
  private void OkButton_Click(object sender, System.EventArgs e) {
    SharedProject.CurrentItem.Notes(textBox.Text);
    this.Close();
  }
  protected override void Dispose(bool disposing) {
    if(disposing && ( components != null )) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  private void InitializeComponent() {
    this.okButton = new System.Windows.Forms.Button();
    this.cancelButton = new System.Windows.Forms.Button();
    this.textGroupBox = new System.Windows.Forms.GroupBox();
    this.textBox = new System.Windows.Forms.TextBox();
    this.textGroupBox.SuspendLayout();
    this.SuspendLayout();
    // 
    // okButton
    // 
    this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.okButton.Location = new System.Drawing.Point(197, 245);
    this.okButton.Name = ResourceStringCache.GetString(123379047);
    this.okButton.Size = new System.Drawing.Size(75, 23);
    this.okButton.TabIndex = 0;
    this.okButton.Text = ResourceStringCache.GetString(123383811);
    this.okButton.UseVisualStyleBackColor = true;
    this.okButton.Click += new System.EventHandler(this.OkButton_Click);
    // 
    // cancelButton
    // 
    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.cancelButton.Location = new System.Drawing.Point(116, 245);
    this.cancelButton.Name = ResourceStringCache.GetString(123385968);
    this.cancelButton.Size = new System.Drawing.Size(75, 23);
    this.cancelButton.TabIndex = 131;
    this.cancelButton.Text = ResourceStringCache.GetString(123383852);
    this.cancelButton.UseVisualStyleBackColor = true;
    // 
    // textGroupBox
    // 
    this.textGroupBox.Controls.Add(this.textBox);
    this.textGroupBox.Location = new System.Drawing.Point(8, 12);
    this.textGroupBox.Name = ResourceStringCache.GetString(123373095);
    this.textGroupBox.Size = new System.Drawing.Size(264, 217);
    this.textGroupBox.TabIndex = 130;
    this.textGroupBox.TabStop = false;
    this.textGroupBox.Text = ResourceStringCache.GetString(123391343);
    // 
    // textBox
    // 
    this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
          | System.Windows.Forms.AnchorStyles.Left)));
    this.textBox.BackColor = System.Drawing.SystemColors.Window;
    this.textBox.Location = new System.Drawing.Point(6, 19);
    this.textBox.MaxLength = 256;
    this.textBox.Multiline = true;
    this.textBox.Name = ResourceStringCache.GetString(123391352);
    this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.textBox.Size = new System.Drawing.Size(252, 192);
    this.textBox.TabIndex = 133;
    // 
    // TextEditorDialog
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.BackColor = System.Drawing.SystemColors.Control;
    this.CancelButton = this.cancelButton;
    this.ClientSize = new System.Drawing.Size(284, 280);
    this.Controls.Add(this.okButton);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.textGroupBox);
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = ResourceStringCache.GetString(123391235);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.Text = ResourceStringCache.GetString(123403051);
    this.Load += new System.EventHandler(this.TextEditorDialog_Load);
    this.textGroupBox.ResumeLayout(false);
    this.textGroupBox.PerformLayout();
    this.ResumeLayout(false);

  }
}
