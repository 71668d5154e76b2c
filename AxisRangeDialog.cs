/*
 * Shows the current X and Y axis minimum and maximum of a ZedGraph GraphPane in four text boxes
 * and writes edited values back to that same pane. The pane is captured in the constructor, the
 * boxes are filled when the form loads, and the Ok handler copies the parsed numbers into the axis
 * scales and closes the form. Cancel, or Escape through CancelButton, leaves the pane untouched,
 * while Enter triggers Ok through AcceptButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

/// <summary>
/// Summary description for RangeForm.
/// </summary>
public sealed class AxisRangeDialog : System.Windows.Forms.Form
{
	/// <summary>
	/// The caller's pane, held by reference, so writes in okButton_Click change the graph the
	/// caller holds.
	/// </summary>
	private ZedGraph.GraphPane graphPane;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox scalesGroupBox;
	private System.Windows.Forms.Label maxXLabel;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.TextBox maxXTextBox;
	private System.Windows.Forms.Label maxYLabel;
	private System.Windows.Forms.TextBox minYTextBox;
	private System.Windows.Forms.TextBox maxYTextBox;
	private System.Windows.Forms.TextBox minXTextBox;


	public AxisRangeDialog(ZedGraph.GraphPane pane)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		graphPane = pane;

	}

	private void AxisRangeDialog_Load(object sender, System.EventArgs e)
	{
		// Values are shown with at most one decimal place, so 12.345 appears as 12.3, and pressing
		// Ok without editing writes 12.3 back.
		minXTextBox.Text = graphPane.XAxis.Scale.Min.ToString("0.#");
		maxXTextBox.Text = graphPane.XAxis.Scale.Max.ToString("0.#");
		minYTextBox.Text = graphPane.YAxis.Scale.Min.ToString("0.#");
		maxYTextBox.Text = graphPane.YAxis.Scale.Max.ToString("0.#");

	}

	private void okButton_Click(object sender, System.EventArgs e)
	{
		// Each text is converted with the current culture; if any box is blank or non-numeric,
		// no axis value is changed and the dialog stays open.
		float minX, maxX, minY, maxY;
		if (!float.TryParse(minXTextBox.Text, out minX) || !float.TryParse(maxXTextBox.Text, out maxX) ||
			!float.TryParse(minYTextBox.Text, out minY) || !float.TryParse(maxYTextBox.Text, out maxY))
			return;
		// Values are stored as parsed, so a minimum larger than its maximum is written as entered.
		graphPane.XAxis.Scale.Min = minX;
		graphPane.XAxis.Scale.Max = maxX;
		graphPane.YAxis.Scale.Min = minY;
		graphPane.YAxis.Scale.Max = maxY;
		Close();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// InitializeComponent never assigns components, so with this code it stays null and only
		// base.Dispose does the work.
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.scalesGroupBox = new System.Windows.Forms.GroupBox();
		this.minYTextBox = new System.Windows.Forms.TextBox();
		this.maxYTextBox = new System.Windows.Forms.TextBox();
		this.minXTextBox = new System.Windows.Forms.TextBox();
		this.maxXTextBox = new System.Windows.Forms.TextBox();
		this.maxYLabel = new System.Windows.Forms.Label();
		this.maxXLabel = new System.Windows.Forms.Label();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.scalesGroupBox.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.scalesGroupBox.Controls.Add(this.minYTextBox);
		this.scalesGroupBox.Controls.Add(this.maxYTextBox);
		this.scalesGroupBox.Controls.Add(this.minXTextBox);
		this.scalesGroupBox.Controls.Add(this.maxXTextBox);
		this.scalesGroupBox.Controls.Add(this.maxYLabel);
		this.scalesGroupBox.Controls.Add(this.maxXLabel);
		this.scalesGroupBox.Location = new System.Drawing.Point(12, 12);
		this.scalesGroupBox.Name = "groupBox1";
		this.scalesGroupBox.Size = new System.Drawing.Size(284, 87);
		this.scalesGroupBox.TabIndex = 193;
		this.scalesGroupBox.TabStop = false;
		this.scalesGroupBox.Text = "Axis Scales";
		// 
		// textBox4
		// 
		this.minYTextBox.Location = new System.Drawing.Point(52, 54);
		this.minYTextBox.Name = "textBox4";
		this.minYTextBox.Size = new System.Drawing.Size(70, 20);
		this.minYTextBox.TabIndex = 193;
		this.minYTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// textBox3
		// 
		this.maxYTextBox.Location = new System.Drawing.Point(186, 54);
		this.maxYTextBox.Name = "textBox3";
		this.maxYTextBox.Size = new System.Drawing.Size(70, 20);
		this.maxYTextBox.TabIndex = 192;
		this.maxYTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// textBox2
		// 
		this.minXTextBox.Location = new System.Drawing.Point(52, 19);
		this.minXTextBox.Name = "textBox2";
		this.minXTextBox.Size = new System.Drawing.Size(70, 20);
		this.minXTextBox.TabIndex = 191;
		this.minXTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// textBox1
		// 
		this.maxXTextBox.Location = new System.Drawing.Point(186, 19);
		this.maxXTextBox.Name = "textBox1";
		this.maxXTextBox.Size = new System.Drawing.Size(70, 20);
		this.maxXTextBox.TabIndex = 190;
		this.maxXTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label3
		// 
		this.maxYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.maxYLabel.AutoSize = true;
		this.maxYLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.maxYLabel.Location = new System.Drawing.Point(138, 57);
		this.maxYLabel.Name = "label3";
		this.maxYLabel.Size = new System.Drawing.Size(32, 13);
		this.maxYLabel.TabIndex = 189;
		this.maxYLabel.Text = "Max Y:";
		// 
		// label1
		// 
		this.maxXLabel.AutoSize = true;
		this.maxXLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.maxXLabel.Location = new System.Drawing.Point(138, 22);
		this.maxXLabel.Name = "label1";
		this.maxXLabel.Size = new System.Drawing.Size(32, 13);
		this.maxXLabel.TabIndex = 184;
		this.maxXLabel.Text = "Max X:";
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(210, 115);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 191;
		this.okButton.Text = "Ok";
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(okButton_Click);
		// 
		// cancelButton
		// 
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(129, 115);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 192;
		this.cancelButton.Text = "&Cancel";
		this.cancelButton.UseVisualStyleBackColor = true;
		// 
		// RangeForm
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(309, 156);
		this.Controls.Add(this.scalesGroupBox);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "RangeForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Change Axis Scale";
		this.Load += new System.EventHandler(AxisRangeDialog_Load);
		this.scalesGroupBox.ResumeLayout(false);
		this.scalesGroupBox.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion
}
