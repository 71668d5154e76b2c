using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class FileImportForm
{
	private IContainer components = null;

	/// <summary>
	/// KeyPreview lets the form's KeyUp see Escape before the focused control.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FileImportForm));
		AvailableList = new ListBox();
		SelectedList = new ListBox();
		FilePathBox = new TextBox();
		availableLabel = new Label();
		selectedLabel = new Label();
		moveToolStrip = new ToolStrip();
		toolStripSeparator = new ToolStripSeparator();
		removeAllButton = new ToolStripButton();
		addAllButton = new ToolStripButton();
		okButton = new Button();
		cancelButton = new Button();
		replaceCheckBox = new CheckBox();
		browseButton = new Button();
		moveToolStrip.SuspendLayout();
		SuspendLayout();
		AvailableList.FormattingEnabled = true;
		AvailableList.Location = new Point(12, 70);
		AvailableList.Name = ResourceStringCache.GetString(123401461);
		AvailableList.Size = new Size(156, 225);
		AvailableList.TabIndex = 1;
		AvailableList.DoubleClick += AvailableList_DoubleClick;
		SelectedList.FormattingEnabled = true;
		SelectedList.Location = new Point(198, 70);
		SelectedList.Name = ResourceStringCache.GetString(123401368);
		SelectedList.Size = new Size(156, 225);
		SelectedList.TabIndex = 1;
		SelectedList.DoubleClick += SelectedList_DoubleClick;
		FilePathBox.BackColor = SystemColors.Window;
		FilePathBox.Location = new Point(12, 16);
		FilePathBox.Name = ResourceStringCache.GetString(123401377);
		FilePathBox.ReadOnly = true;
		FilePathBox.Size = new Size(311, 20);
		FilePathBox.TabIndex = 2;
		availableLabel.AutoSize = true;
		availableLabel.Location = new Point(12, 49);
		availableLabel.Name = ResourceStringCache.GetString(123384019);
		availableLabel.Size = new Size(66, 13);
		availableLabel.TabIndex = 4;
		availableLabel.Text = ResourceStringCache.GetString(123401399);
		selectedLabel.AutoSize = true;
		selectedLabel.Location = new Point(198, 49);
		selectedLabel.Name = ResourceStringCache.GetString(123387558);
		selectedLabel.Size = new Size(74, 13);
		selectedLabel.TabIndex = 5;
		selectedLabel.Text = ResourceStringCache.GetString(123401563);
		moveToolStrip.Dock = DockStyle.None;
		moveToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		moveToolStrip.Items.AddRange(new ToolStripItem[]
		{
			toolStripSeparator,
			removeAllButton,
			addAllButton
		});
		moveToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
		moveToolStrip.Location = new Point(171, 70);
		moveToolStrip.Name = ResourceStringCache.GetString(123401581);
		moveToolStrip.RenderMode = ToolStripRenderMode.System;
		moveToolStrip.RightToLeft = RightToLeft.No;
		moveToolStrip.Size = new Size(24, 54);
		moveToolStrip.TabIndex = 46;
		moveToolStrip.Text = ResourceStringCache.GetString(123401581);
		toolStripSeparator.Name = ResourceStringCache.GetString(123375341);
		toolStripSeparator.Size = new Size(22, 6);
		removeAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		removeAllButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123401596));
		removeAllButton.ImageTransparentColor = Color.Magenta;
		removeAllButton.Name = ResourceStringCache.GetString(123401479);
		removeAllButton.Size = new Size(22, 20);
		removeAllButton.Text = ResourceStringCache.GetString(123401488);
		removeAllButton.Click += RemoveAllButton_Click;
		addAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		addAllButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123401508));
		addAllButton.ImageTransparentColor = Color.Magenta;
		addAllButton.Name = ResourceStringCache.GetString(123401672);
		addAllButton.Size = new Size(22, 20);
		addAllButton.Text = ResourceStringCache.GetString(123401690);
		addAllButton.Click += AddAllButton_Click;
		okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		okButton.DialogResult = DialogResult.Cancel;
		okButton.Location = new Point(279, 319);
		okButton.Name = ResourceStringCache.GetString(123383933);
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 0;
		okButton.Text = ResourceStringCache.GetString(123383811);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButton_Click;
		cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(198, 319);
		cancelButton.Name = ResourceStringCache.GetString(123383839);
		cancelButton.Size = new Size(75, 23);
		cancelButton.TabIndex = 1;
		cancelButton.Text = ResourceStringCache.GetString(123383852);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += CancelButton_Click;
		replaceCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		replaceCheckBox.AutoSize = true;
		replaceCheckBox.Checked = true;
		replaceCheckBox.CheckState = CheckState.Checked;
		replaceCheckBox.Location = new Point(27, 322);
		replaceCheckBox.Name = ResourceStringCache.GetString(123401699);
		replaceCheckBox.Size = new Size(108, 17);
		replaceCheckBox.TabIndex = 131;
		replaceCheckBox.Text = ResourceStringCache.GetString(123401713);
		replaceCheckBox.UseVisualStyleBackColor = true;
		browseButton.Location = new Point(329, 15);
		browseButton.Name = ResourceStringCache.GetString(123401626);
		browseButton.Size = new Size(25, 21);
		browseButton.TabIndex = 145;
		browseButton.Text = ResourceStringCache.GetString(123387480);
		browseButton.UseVisualStyleBackColor = true;
		browseButton.Click += BrowseButton_Click;
		AcceptButton = okButton;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		BackColor = SystemColors.Control;
		CancelButton = cancelButton;
		ClientSize = new Size(364, 354);
		Controls.Add(browseButton);
		Controls.Add(replaceCheckBox);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		Controls.Add(moveToolStrip);
		Controls.Add(AvailableList);
		Controls.Add(FilePathBox);
		Controls.Add(availableLabel);
		Controls.Add(SelectedList);
		Controls.Add(selectedLabel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123401641);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterScreen;
		Text = ResourceStringCache.GetString(123401662);
		FormClosed += FileImportForm_FormClosed;
		base.Load += FileImportForm_Load;
		KeyUp += FileImportForm_KeyUp;
		moveToolStrip.ResumeLayout(false);
		moveToolStrip.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	internal ListBox AvailableList;

	private Label availableLabel;

	private Label selectedLabel;

	private ToolStrip moveToolStrip;

	private ToolStripSeparator toolStripSeparator;

	private ToolStripButton removeAllButton;

	private ToolStripButton addAllButton;

	internal TextBox FilePathBox;

	internal ListBox SelectedList;

	private Button okButton;

	private Button cancelButton;

	private CheckBox replaceCheckBox;

	private Button browseButton;
}
