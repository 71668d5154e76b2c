/*
 * Lets the user pick a lower and upper bound in two spin boxes, seeded by the constructor, and
 * writes both back to the owning ChartForm when the dialog closes. Whenever lower is not below
 * upper, both reset to 5 and 95.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class RangeDialog : Form
{
	public new ChartForm Owner;

	public static Point DialogLocation;

	private System.ComponentModel.IContainer components;

	private NumericUpDown lowerUpDown;

	private Label lowerLabel;

	private Label upperLabel;

	private NumericUpDown upperUpDown;

	private Label hintLabel;

	private GroupBox rangeGroupBox;

	public RangeDialog(ChartForm owner, float lower, float upper)
	{
		this.InitializeComponent();
		this.Owner = owner;
		// Lower is set while upper still holds its designer value of 95, so a lower of 97 with
		// upper 99 first resets to 5 and 95, then upper becomes 99.
		this.lowerUpDown.Value = Convert.ToDecimal(lower);
		this.upperUpDown.Value = Convert.ToDecimal(upper);
	}

	private void LowerUpDown_ValueChanged(object sender, EventArgs e)
	{
		bool flag = this.lowerUpDown.Value >= this.upperUpDown.Value;
		if (flag)
		{
			this.lowerUpDown.Value = 5m;
			this.upperUpDown.Value = 95m;
		}
	}

	private void UpperUpDown_ValueChanged(object sender, EventArgs e)
	{
		bool flag = this.lowerUpDown.Value >= this.upperUpDown.Value;
		if (flag)
		{
			this.lowerUpDown.Value = 5m;
			this.upperUpDown.Value = 95m;
		}
	}

	private void RangeDialog_Load(object sender, EventArgs e)
	{
		// Position comes from the static field shared by all instances.
		base.Location = RangeDialog.DialogLocation;
	}

	private void RangeDialog_FormClosed(object sender, FormClosedEventArgs e)
	{
		// Runs on every close, Escape included, so the current values are always committed.
		this.Owner.CustomX = Convert.ToSingle(this.lowerUpDown.Value);
		this.Owner.CustomY = Convert.ToSingle(this.upperUpDown.Value);
		this.Owner.CustomModeRadio.Text = string.Concat(new object[]
		{
			this.Owner.CustomX,
			ResourceStringCache.GetString(123383915),
			this.Owner.CustomY,
			ResourceStringCache.GetString(123383910)
		});
	}

	private void RangeDialog_KeyUp(object sender, KeyEventArgs e)
	{
		bool flag = e.KeyCode == Keys.Escape;
		if (flag)
		{
			base.Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.lowerLabel = new Label();
		this.upperLabel = new Label();
		this.hintLabel = new Label();
		this.rangeGroupBox = new GroupBox();
		this.lowerUpDown = new NumericUpDown();
		this.upperUpDown = new NumericUpDown();
		this.rangeGroupBox.SuspendLayout();
		((ISupportInitialize)this.lowerUpDown).BeginInit();
		((ISupportInitialize)this.upperUpDown).BeginInit();
		base.SuspendLayout();
		this.lowerLabel.AutoSize = true;
		this.lowerLabel.Location = new Point(11, 31);
		this.lowerLabel.Name = ResourceStringCache.GetString(123384019);
		this.lowerLabel.Size = new Size(68, 13);
		this.lowerLabel.TabIndex = 2;
		this.lowerLabel.Text = ResourceStringCache.GetString(123341922);
		this.upperLabel.AutoSize = true;
		this.upperLabel.Location = new Point(11, 62);
		this.upperLabel.Name = ResourceStringCache.GetString(123387558);
		this.upperLabel.Size = new Size(68, 13);
		this.upperLabel.TabIndex = 4;
		this.upperLabel.Text = ResourceStringCache.GetString(123341940);
		this.hintLabel.AutoSize = true;
		this.hintLabel.Location = new Point(41, 95);
		this.hintLabel.Name = ResourceStringCache.GetString(123383871);
		this.hintLabel.Size = new Size(102, 13);
		this.hintLabel.TabIndex = 5;
		this.hintLabel.Text = ResourceStringCache.GetString(123341854);
		this.rangeGroupBox.Controls.Add(this.lowerUpDown);
		this.rangeGroupBox.Controls.Add(this.hintLabel);
		this.rangeGroupBox.Controls.Add(this.lowerLabel);
		this.rangeGroupBox.Controls.Add(this.upperLabel);
		this.rangeGroupBox.Controls.Add(this.upperUpDown);
		this.rangeGroupBox.Location = new Point(12, 12);
		this.rangeGroupBox.Name = ResourceStringCache.GetString(123371936);
		this.rangeGroupBox.Size = new Size(160, 120);
		this.rangeGroupBox.TabIndex = 6;
		this.rangeGroupBox.TabStop = false;
		this.rangeGroupBox.Text = ResourceStringCache.GetString(123341881);
		this.lowerUpDown.DecimalPlaces = 1;
		this.lowerUpDown.Location = new Point(85, 29);
		this.lowerUpDown.Name = ResourceStringCache.GetString(123342040);
		this.lowerUpDown.Size = new Size(60, 20);
		this.lowerUpDown.TabIndex = 1;
		this.lowerUpDown.Value = new decimal(new int[]
		{
			5,
			0,
			0,
			0
		});
		this.lowerUpDown.ValueChanged += new EventHandler(this.LowerUpDown_ValueChanged);
		this.upperUpDown.DecimalPlaces = 1;
		this.upperUpDown.Location = new Point(85, 60);
		this.upperUpDown.Name = ResourceStringCache.GetString(123342050);
		this.upperUpDown.Size = new Size(60, 20);
		this.upperUpDown.TabIndex = 3;
		this.upperUpDown.Value = new decimal(new int[]
		{
			95,
			0,
			0,
			0
		});
		this.upperUpDown.ValueChanged += new EventHandler(this.UpperUpDown_ValueChanged);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.ClientSize = new Size(186, 144);
		base.Controls.Add(this.rangeGroupBox);
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123342068);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		this.Text = ResourceStringCache.GetString(123341974);
		base.FormClosed += new FormClosedEventHandler(this.RangeDialog_FormClosed);
		base.Load += new EventHandler(this.RangeDialog_Load);
		base.KeyUp += new KeyEventHandler(this.RangeDialog_KeyUp);
		this.rangeGroupBox.ResumeLayout(false);
		this.rangeGroupBox.PerformLayout();
		((ISupportInitialize)this.lowerUpDown).EndInit();
		((ISupportInitialize)this.upperUpDown).EndInit();
		base.ResumeLayout(false);
	}
}
