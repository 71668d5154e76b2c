/*
 * Small modal editor for one ZedGraph label's text and font size. Load copies both values into the
 * inputs, and OK writes them back to the same label object and closes. Cancel closes through
 * CancelButton without touching the label.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZedGraph;

public sealed class LabelEditDialog : System.Windows.Forms.Form
{
    private ZedGraph.Label editedLabel;

    /// <summary>
    /// The label is kept by reference, so OK changes the caller's label directly rather than
    /// returning new values.
    /// </summary>
    public LabelEditDialog(ZedGraph.Label label)
    {
        this.InitializeComponent();

        this.editedLabel = label;
    }

    /// <summary>
    /// The size input has Minimum 1 and NumericUpDown's default Maximum. A font size outside that
    /// range makes the Value assignment throw ArgumentOutOfRangeException.
    /// </summary>
    private void OnDialogLoad(object sender, EventArgs e)
    {
        this.TextInput.Text = this.editedLabel.Text;
        this.SizeInput.Value = (decimal)this.editedLabel.FontSpec.Size;
    }

    /// <summary>
    /// Text and size are written back only here, so closing by any other route leaves the label
    /// unchanged.
    /// </summary>
    private void OnOkClick(object sender, EventArgs e)
    {
        this.editedLabel.Text = this.TextInput.Text;
        this.editedLabel.FontSpec.Size = (float)this.SizeInput.Value;
        base.Close();
    }

    private System.Windows.Forms.Label textCaption;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.TextInput = new System.Windows.Forms.TextBox();
        this.SizeInput = new System.Windows.Forms.NumericUpDown();
        this.textCaption = new System.Windows.Forms.Label();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.SizeInput)).BeginInit();
        this.SuspendLayout();
        // 
        // textBox1
        // 
        this.TextInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.TextInput.Location = new System.Drawing.Point(70, 13);
        this.TextInput.Name = "textBox1";
        this.TextInput.Size = new System.Drawing.Size(249, 20);
        this.TextInput.TabIndex = 7;
        // 
        // numericUpDown1
        // 
        this.SizeInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.SizeInput.Location = new System.Drawing.Point(325, 13);
        this.SizeInput.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.SizeInput.Name = "numericUpDown1";
        this.SizeInput.Size = new System.Drawing.Size(44, 20);
        this.SizeInput.TabIndex = 8;
        this.SizeInput.Value = new decimal(new int[] {
        12,
        0,
        0,
        0});
        // 
        // Label1
        // 
        this.textCaption.AutoSize = true;
        this.textCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.textCaption.Location = new System.Drawing.Point(12, 16);
        this.textCaption.Name = "Label1";
        this.textCaption.Size = new System.Drawing.Size(52, 13);
        this.textCaption.TabIndex = 138;
        this.textCaption.Text = "Text label";
        // 
        // Button3
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.Location = new System.Drawing.Point(290, 49);
        this.okButton.Name = "Button3";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 140;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OnOkClick);
        // 
        // Button5
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(209, 49);
        this.cancelButton.Name = "Button5";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 141;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // Label_Edit
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(384, 86);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.textCaption);
        this.Controls.Add(this.TextInput);
        this.Controls.Add(this.SizeInput);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Label_Edit";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Label_Edit";
        this.Load += new System.EventHandler(this.OnDialogLoad);
        ((System.ComponentModel.ISupportInitialize)(this.SizeInput)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.ComponentModel.IContainer components;

    internal System.Windows.Forms.TextBox TextInput;

    internal System.Windows.Forms.NumericUpDown SizeInput;

    private System.Windows.Forms.Button okButton;

    private System.Windows.Forms.Button cancelButton;

    #endregion
}
