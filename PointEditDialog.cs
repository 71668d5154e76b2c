/*
 * Edits one of three values, chosen by comparing the mode string with three resource strings: the
 * tool's anchor point, its radius, or one vertex of the model at the given index. The constructor
 * writes the mode into modeLabel and fills the boxes. OK reads the mode back from that label,
 * parses the boxes, writes the value, redraws the canvas and closes. Delete, enabled only in
 * vertex mode, removes that vertex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PointEditDialog : Form
{
	private MainForm mainForm;

	private float radius;

	private PointF point;

	private int pointIndex;

	private IContainer components;

	private GroupBox coordinatesGroupBox;

	internal TextBox yTextBox;

	internal TextBox xTextBox;

	private Label modeLabel;

	private Label unitLabel;

	private Button okButton;

	private Button cancelButton;

	private Button deleteButton;

	/// <summary>
	/// A mode matching none of the three leaves the designer's label and box text, and Delete stays
	/// enabled.
	/// </summary>
	public PointEditDialog(MainForm owner, string mode, PointF point, float radius, int index = -1)
	{
		this.InitializeComponent();
		this.mainForm = owner;
		this.point = point;
		this.radius = radius;
		this.pointIndex = index;
		if (mode == ResourceStringCache.GetString(123342179))
		{
			this.modeLabel.Text = mode;
			this.xTextBox.Visible = true;
			this.xTextBox.Text = point.X.ToString(ResourceStringCache.GetString(123381830));
			this.yTextBox.Text = point.Y.ToString(ResourceStringCache.GetString(123381830));
			this.deleteButton.Enabled = false;
		}
		else if (mode == ResourceStringCache.GetString(123342206))
		{
			this.modeLabel.Text = mode;
			// Radius mode hides the x box and shows the radius in the y box.
			this.xTextBox.Visible = false;
			this.yTextBox.Text = radius.ToString(ResourceStringCache.GetString(123381830));
			this.deleteButton.Enabled = false;
		}
		else if (mode == ResourceStringCache.GetString(123342089))
		{
			this.modeLabel.Text = mode;
			this.xTextBox.Visible = true;
			// The index must be valid for Vertices; it defaults to -1 for the other modes.
			this.xTextBox.Text = owner.ModelData.Vertices[index].X.ToString(ResourceStringCache.GetString(123381830));
			this.yTextBox.Text = owner.ModelData.Vertices[index].Y.ToString(ResourceStringCache.GetString(123381830));
			this.deleteButton.Enabled = true;
		}
	}

	/// <summary>
	/// The button's DialogResult of Cancel closes a modal showing after the removal.
	/// </summary>
	private void DeleteButton_Click(object sender, EventArgs e)
	{
		this.mainForm.ModelData.Vertices.RemoveAt(this.pointIndex);
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		// A shown box that holds no number leaves the dialog open and changes nothing; the radius
		// mode hides the x box.
		float x = 0f, y;
		if (!float.TryParse(this.yTextBox.Text, out y) || (this.xTextBox.Visible && !float.TryParse(this.xTextBox.Text, out x)))
		{
			return;
		}
		// The mode is read back from modeLabel.Text, which only the constructor sets.
		if (this.modeLabel.Text == ResourceStringCache.GetString(123342179))
		{
			PointTool.AnchorPoint = new PointF(x, y);
			// The preview receives the diameter. For example, a radius of 1.5 gives 3.
			CirclePreview.Update(PointTool.AnchorPoint, PointTool.radius * 2f, false);
		}
		else if (this.modeLabel.Text == ResourceStringCache.GetString(123342206))
		{
			// In radius mode the y box holds the radius: typing 2.5 sets radius 2.5, and the
			// preview then gets 5.
			PointTool.radius = y;
			CirclePreview.Update(PointTool.AnchorPoint, PointTool.radius * 2f, false);
		}
		else if (this.modeLabel.Text == ResourceStringCache.GetString(123342089))
		{
			this.mainForm.ModelData.Vertices[this.pointIndex] = new PointF(x, y);
		}
		this.mainForm.Canvas.Invalidate();
		this.Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		this.Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.coordinatesGroupBox = new GroupBox();
		this.yTextBox = new TextBox();
		this.xTextBox = new TextBox();
		this.modeLabel = new Label();
		this.unitLabel = new Label();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.deleteButton = new Button();
		this.coordinatesGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.coordinatesGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.coordinatesGroupBox.Controls.Add(this.yTextBox);
		this.coordinatesGroupBox.Controls.Add(this.xTextBox);
		this.coordinatesGroupBox.Controls.Add(this.modeLabel);
		this.coordinatesGroupBox.Controls.Add(this.unitLabel);
		this.coordinatesGroupBox.Location = new System.Drawing.Point(12, 12);
		this.coordinatesGroupBox.Name = ResourceStringCache.GetString(123342084);
		this.coordinatesGroupBox.Size = new System.Drawing.Size(259, 60);
		this.coordinatesGroupBox.TabIndex = 5;
		this.coordinatesGroupBox.TabStop = false;
		this.coordinatesGroupBox.Text = ResourceStringCache.GetString(123402309);
		this.yTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.yTextBox.Location = new System.Drawing.Point(169, 23);
		this.yTextBox.Name = ResourceStringCache.GetString(123342120);
		this.yTextBox.Size = new System.Drawing.Size(61, 20);
		this.yTextBox.TabIndex = 144;
		this.yTextBox.Text = ResourceStringCache.GetString(123385388);
		this.yTextBox.TextAlign = HorizontalAlignment.Center;
		this.xTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.xTextBox.Location = new System.Drawing.Point(102, 23);
		this.xTextBox.Name = ResourceStringCache.GetString(123342143);
		this.xTextBox.Size = new System.Drawing.Size(61, 20);
		this.xTextBox.TabIndex = 143;
		this.xTextBox.Text = ResourceStringCache.GetString(123385388);
		this.xTextBox.TextAlign = HorizontalAlignment.Center;
		this.modeLabel.AutoSize = true;
		this.modeLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.modeLabel.Location = new System.Drawing.Point(6, 27);
		this.modeLabel.Name = ResourceStringCache.GetString(123342286);
		this.modeLabel.Size = new System.Drawing.Size(33, 13);
		this.modeLabel.TabIndex = 131;
		this.modeLabel.Text = ResourceStringCache.GetString(123342302);
		this.unitLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.unitLabel.AutoSize = true;
		this.unitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.unitLabel.Location = new System.Drawing.Point(236, 27);
		this.unitLabel.Name = ResourceStringCache.GetString(123383871);
		this.unitLabel.Size = new System.Drawing.Size(15, 13);
		this.unitLabel.TabIndex = 138;
		this.unitLabel.Text = ResourceStringCache.GetString(123373460);
		this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.okButton.Location = new System.Drawing.Point(185, 88);
		this.okButton.Name = ResourceStringCache.GetString(123383933);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 129;
		this.okButton.Text = ResourceStringCache.GetString(123383811);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.OkButton_Click);
		this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(104, 88);
		this.cancelButton.Name = ResourceStringCache.GetString(123383839);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 130;
		this.cancelButton.Text = ResourceStringCache.GetString(123383852);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
		this.deleteButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.deleteButton.DialogResult = DialogResult.Cancel;
		this.deleteButton.Location = new System.Drawing.Point(23, 88);
		this.deleteButton.Name = ResourceStringCache.GetString(123400686);
		this.deleteButton.Size = new System.Drawing.Size(75, 23);
		this.deleteButton.TabIndex = 131;
		this.deleteButton.Text = ResourceStringCache.GetString(123372384);
		this.deleteButton.UseVisualStyleBackColor = true;
		this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(284, 126);
		base.Controls.Add(this.deleteButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.coordinatesGroupBox);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123342314);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = ResourceStringCache.GetString(123342334);
		this.coordinatesGroupBox.ResumeLayout(false);
		this.coordinatesGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}
}
