partial class ShapeOperationsForm {

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.Button butDlgOK;
    private System.Windows.Forms.Button butDlgCancel;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    internal System.Windows.Forms.TabControl modeTabs;
    private System.Windows.Forms.TabPage tabPage4;
    internal System.Windows.Forms.ComboBox shapeNameCombo;
    internal System.Windows.Forms.Label shapeNameLabel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox checknot;
    private System.Windows.Forms.CheckBox checkDelete;
    private System.Windows.Forms.Label label1;
    internal System.Windows.Forms.ToolStrip operationToolStrip;
    internal System.Windows.Forms.ToolStripButton firstToolButton;
    internal System.Windows.Forms.ToolStripButton secondToolButton;
    internal System.Windows.Forms.TextBox infoTextBox;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.Panel panel1;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShapeOperationsForm));
        this.modeTabs = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.butDlgOK = new System.Windows.Forms.Button();
        this.butDlgCancel = new System.Windows.Forms.Button();
        this.shapeNameCombo = new System.Windows.Forms.ComboBox();
        this.shapeNameLabel = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.checknot = new System.Windows.Forms.CheckBox();
        this.checkDelete = new System.Windows.Forms.CheckBox();
        this.label1 = new System.Windows.Forms.Label();
        this.operationToolStrip = new System.Windows.Forms.ToolStrip();
        this.firstToolButton = new System.Windows.Forms.ToolStripButton();
        this.secondToolButton = new System.Windows.Forms.ToolStripButton();
        this.infoTextBox = new System.Windows.Forms.TextBox();
        this.toolStrip2 = new System.Windows.Forms.ToolStrip();
        this.panel1 = new System.Windows.Forms.Panel();
        this.modeTabs.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.operationToolStrip.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // modeTabs
        // 
        this.modeTabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
        this.modeTabs.Controls.Add(this.tabPage1);
        this.modeTabs.Controls.Add(this.tabPage2);
        this.modeTabs.Controls.Add(this.tabPage3);
        this.modeTabs.Controls.Add(this.tabPage4);
        this.modeTabs.Location = new System.Drawing.Point(6, 12);
        this.modeTabs.Name = ResourceStringCache.GetString(123346686);
        this.modeTabs.SelectedIndex = 0;
        this.modeTabs.Size = new System.Drawing.Size(248, 250);
        this.modeTabs.TabIndex = 142;
        this.modeTabs.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = ResourceStringCache.GetString(123345598);
        this.tabPage1.Size = new System.Drawing.Size(240, 224);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = ResourceStringCache.GetString(123345741);
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // tabPage2
        // 
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = ResourceStringCache.GetString(123345759);
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(240, 224);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = ResourceStringCache.GetString(123345772);
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // tabPage3
        // 
        this.tabPage3.Location = new System.Drawing.Point(4, 22);
        this.tabPage3.Name = ResourceStringCache.GetString(123345788);
        this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage3.Size = new System.Drawing.Size(240, 224);
        this.tabPage3.TabIndex = 2;
        this.tabPage3.Text = ResourceStringCache.GetString(123345677);
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // tabPage4
        // 
        this.tabPage4.Location = new System.Drawing.Point(4, 22);
        this.tabPage4.Name = ResourceStringCache.GetString(123345690);
        this.tabPage4.Size = new System.Drawing.Size(240, 224);
        this.tabPage4.TabIndex = 3;
        this.tabPage4.Text = ResourceStringCache.GetString(123385470);
        this.tabPage4.UseVisualStyleBackColor = true;
        // 
        // butDlgOK
        // 
        this.butDlgOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.butDlgOK.Location = new System.Drawing.Point(153, 278);
        this.butDlgOK.Name = ResourceStringCache.GetString(123383933);
        this.butDlgOK.Size = new System.Drawing.Size(75, 23);
        this.butDlgOK.TabIndex = 140;
        this.butDlgOK.Text = ResourceStringCache.GetString(123383811);
        this.butDlgOK.UseVisualStyleBackColor = true;
        this.butDlgOK.Click += new System.EventHandler(this.butDlgOK_Click);
        // 
        // butDlgCancel
        // 
        this.butDlgCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.butDlgCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.butDlgCancel.Location = new System.Drawing.Point(72, 278);
        this.butDlgCancel.Name = ResourceStringCache.GetString(123383839);
        this.butDlgCancel.Size = new System.Drawing.Size(75, 23);
        this.butDlgCancel.TabIndex = 141;
        this.butDlgCancel.Text = ResourceStringCache.GetString(123383852);
        this.butDlgCancel.UseVisualStyleBackColor = true;
        this.butDlgCancel.Click += new System.EventHandler(this.butDlgCancel_Click);
        // 
        // shapeNameCombo
        // 
        this.shapeNameCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.shapeNameCombo.FormattingEnabled = true;
        this.shapeNameCombo.Location = new System.Drawing.Point(81, 189);
        this.shapeNameCombo.Name = ResourceStringCache.GetString(123351255);
        this.shapeNameCombo.Size = new System.Drawing.Size(135, 21);
        this.shapeNameCombo.TabIndex = 9;
        this.shapeNameCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPatternName_KeyPress);
        // 
        // shapeNameLabel
        // 
        this.shapeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.shapeNameLabel.AutoSize = true;
        this.shapeNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.shapeNameLabel.Location = new System.Drawing.Point(24, 192);
        this.shapeNameLabel.Name = ResourceStringCache.GetString(123387119);
        this.shapeNameLabel.Size = new System.Drawing.Size(50, 13);
        this.shapeNameLabel.TabIndex = 151;
        this.shapeNameLabel.Text = ResourceStringCache.GetString(123354286);
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
        this.groupBox1.Controls.Add(this.checknot);
        this.groupBox1.Controls.Add(this.checkDelete);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.operationToolStrip);
        this.groupBox1.Controls.Add(this.infoTextBox);
        this.groupBox1.Location = new System.Drawing.Point(12, 6);
        this.groupBox1.Name = ResourceStringCache.GetString(123391434);
        this.groupBox1.Size = new System.Drawing.Size(216, 173);
        this.groupBox1.TabIndex = 150;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = ResourceStringCache.GetString(123374263);
        // 
        // checknot
        // 
        this.checknot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.checknot.AutoSize = true;
        this.checknot.Location = new System.Drawing.Point(120, 137);
        this.checknot.Name = ResourceStringCache.GetString(123345705);
        this.checknot.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.checknot.Size = new System.Drawing.Size(84, 17);
        this.checknot.TabIndex = 140;
        this.checknot.Text = ResourceStringCache.GetString(123345714);
        this.checknot.UseVisualStyleBackColor = true;
        this.checknot.CheckedChanged += new System.EventHandler(this.checknot_CheckedChanged);
        // 
        // checkDelete
        // 
        this.checkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.checkDelete.AutoSize = true;
        this.checkDelete.Location = new System.Drawing.Point(19, 137);
        this.checkDelete.Name = ResourceStringCache.GetString(123379391);
        this.checkDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.checkDelete.Size = new System.Drawing.Size(95, 17);
        this.checkDelete.TabIndex = 139;
        this.checkDelete.Text = ResourceStringCache.GetString(123345863);
        this.checkDelete.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(6, 26);
        this.label1.Name = ResourceStringCache.GetString(123373387);
        this.label1.Size = new System.Drawing.Size(49, 13);
        this.label1.TabIndex = 1;
        this.label1.Text = ResourceStringCache.GetString(123379634);
        // 
        // operationToolStrip
        // 
        this.operationToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.operationToolStrip.BackColor = System.Drawing.Color.Transparent;
        this.operationToolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.operationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.operationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.firstToolButton,
        this.secondToolButton});
        this.operationToolStrip.Location = new System.Drawing.Point(61, 66);
        this.operationToolStrip.Name = ResourceStringCache.GetString(123345897);
        this.operationToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.operationToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.operationToolStrip.Size = new System.Drawing.Size(142, 53);
        this.operationToolStrip.TabIndex = 8;
        this.operationToolStrip.Text = ResourceStringCache.GetString(123345897);
        // 
        // firstToolButton
        // 
        this.firstToolButton.AutoSize = false;
        this.firstToolButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123345912))));
        this.firstToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.firstToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.firstToolButton.Name = ResourceStringCache.GetString(123345799);
        this.firstToolButton.Size = new System.Drawing.Size(70, 50);
        this.firstToolButton.Text = ResourceStringCache.GetString(123345812);
        this.firstToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.firstToolButton.Click += new System.EventHandler(this.butHighlight_Click);
        // 
        // secondToolButton
        // 
        this.secondToolButton.AutoSize = false;
        this.secondToolButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123345851))));
        this.secondToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.secondToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.secondToolButton.Name = ResourceStringCache.GetString(123344960);
        this.secondToolButton.Size = new System.Drawing.Size(70, 50);
        this.secondToolButton.Text = ResourceStringCache.GetString(123345003);
        this.secondToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.secondToolButton.Click += new System.EventHandler(this.butClear_Click);
        // 
        // infoTextBox
        // 
        this.infoTextBox.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.infoTextBox.Location = new System.Drawing.Point(61, 23);
        this.infoTextBox.Name = ResourceStringCache.GetString(123345520);
        this.infoTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.infoTextBox.Size = new System.Drawing.Size(143, 20);
        this.infoTextBox.TabIndex = 2;
        this.infoTextBox.Text = ResourceStringCache.GetString(123345016);
        this.infoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // toolStrip2
        // 
        this.toolStrip2.AccessibleName = ResourceStringCache.GetString(123344909);
        this.toolStrip2.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
        this.toolStrip2.AutoSize = false;
        this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
        this.toolStrip2.CanOverflow = false;
        this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
        this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip2.Location = new System.Drawing.Point(0, 0);
        this.toolStrip2.Name = ResourceStringCache.GetString(123344942);
        this.toolStrip2.Padding = new System.Windows.Forms.Padding(0);
        this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.toolStrip2.Size = new System.Drawing.Size(142, 53);
        this.toolStrip2.TabIndex = 8;
        // 
        // panel1
        // 
        this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
        this.panel1.BackColor = System.Drawing.SystemColors.Window;
        this.panel1.Controls.Add(this.groupBox1);
        this.panel1.Controls.Add(this.shapeNameLabel);
        this.panel1.Controls.Add(this.shapeNameCombo);
        this.panel1.Location = new System.Drawing.Point(7, 35);
        this.panel1.Name = ResourceStringCache.GetString(123401122);
        this.panel1.Size = new System.Drawing.Size(240, 225);
        this.panel1.TabIndex = 143;
        // 
        // ShapeOperationsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(264, 316);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.butDlgOK);
        this.Controls.Add(this.butDlgCancel);
        this.Controls.Add(this.modeTabs);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123344946);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Text = ResourceStringCache.GetString(123399842);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PatternEditDlg_FormClosed);
        this.Load += new System.EventHandler(this.PatternEditDlg_Load);
        this.MouseEnter += new System.EventHandler(this.PatternEditDlg_MouseEnter);
        this.modeTabs.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.operationToolStrip.ResumeLayout(false);
        this.operationToolStrip.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
    }
}
