partial class RibbonPanel
{
	/// <summary>
	/// Erforderliche Designervariable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// Verwendete Ressourcen bereinigen.
	/// </summary>
	/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Vom Komponenten-Designer generierter Code
	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonPanel));
		this.tabMenu = new System.Windows.Forms.TabControl();
		this.PrepareFE = new System.Windows.Forms.TabPage();
		this.mainToolStrip = new System.Windows.Forms.ToolStrip();
		this.runButton = new System.Windows.Forms.ToolStripButton();
		this.stopButton = new System.Windows.Forms.ToolStripButton();
		this.tabCommon = new System.Windows.Forms.TabControl();
		this.view = new System.Windows.Forms.TabPage();
		this.viewToolStrip = new System.Windows.Forms.ToolStrip();
		this.showModelButton = new System.Windows.Forms.ToolStripButton();
		this.showResultsButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.clearResultsButton = new System.Windows.Forms.ToolStripButton();
		this.gridLReduce = new System.Windows.Forms.ToolStripButton();
		this.tabResults = new System.Windows.Forms.TabControl();
		this.tabEdit = new System.Windows.Forms.TabPage();
		this.editToolStrip = new System.Windows.Forms.ToolStrip();
		this.selectBtn = new System.Windows.Forms.ToolStripButton();
		this.groupBtn = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.colorBtn = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.openGeometryBtn = new System.Windows.Forms.ToolStripButton();
		this.saveGeometryBtn = new System.Windows.Forms.ToolStripButton();
		this.tabMenu.SuspendLayout();
		this.PrepareFE.SuspendLayout();
		this.mainToolStrip.SuspendLayout();
		this.tabCommon.SuspendLayout();
		this.view.SuspendLayout();
		this.viewToolStrip.SuspendLayout();
		this.tabResults.SuspendLayout();
		this.tabEdit.SuspendLayout();
		this.editToolStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabMenu
		// 
		this.tabMenu.Controls.Add(this.PrepareFE);
		this.tabMenu.Location = new System.Drawing.Point(0, 0);
		this.tabMenu.Name = "tabMenu";
		this.tabMenu.SelectedIndex = 0;
		this.tabMenu.Size = new System.Drawing.Size(123, 84);
		this.tabMenu.TabIndex = 47;
		// 
		// PrepareFE
		// 
		this.PrepareFE.Controls.Add(this.mainToolStrip);
		this.PrepareFE.Location = new System.Drawing.Point(4, 22);
		this.PrepareFE.Name = "PrepareFE";
		this.PrepareFE.Size = new System.Drawing.Size(115, 58);
		this.PrepareFE.TabIndex = 0;
		this.PrepareFE.Text = "Modus";
		this.PrepareFE.UseVisualStyleBackColor = true;
		// 
		// mainToolStrip
		// 
		this.mainToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runButton,
            this.stopButton});
		this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
		this.mainToolStrip.Name = "toolStrip1";
		this.mainToolStrip.Padding = new System.Windows.Forms.Padding(0);
		this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.mainToolStrip.Size = new System.Drawing.Size(115, 58);
		this.mainToolStrip.TabIndex = 8;
		this.mainToolStrip.Text = "toolStrip1";
		// 
		// runButton
		// 
		this.runButton.AutoSize = false;
		this.runButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
		this.runButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.runButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.runButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.runButton.Name = "newToolStripButton";
		this.runButton.Size = new System.Drawing.Size(55, 50);
		this.runButton.Text = "Neues Netz";
		this.runButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.runButton.Click += new System.EventHandler(this.OnRunClick);
		// 
		// stopButton
		// 
		this.stopButton.AutoSize = false;
		this.stopButton.Enabled = false;
		this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject("uvwBtn.Image")));
		this.stopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.stopButton.Name = "uvwBtn";
		this.stopButton.Size = new System.Drawing.Size(55, 50);
		this.stopButton.Text = "Netz bilden";
		this.stopButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.stopButton.Click += new System.EventHandler(this.StopAnalysis);
		// 
		// tabCommon
		// 
		this.tabCommon.Controls.Add(this.view);
		this.tabCommon.Location = new System.Drawing.Point(405, 0);
		this.tabCommon.Name = "tabCommon";
		this.tabCommon.SelectedIndex = 0;
		this.tabCommon.Size = new System.Drawing.Size(209, 84);
		this.tabCommon.TabIndex = 48;
		// 
		// view
		// 
		this.view.Controls.Add(this.viewToolStrip);
		this.view.Location = new System.Drawing.Point(4, 22);
		this.view.Name = "view";
		this.view.Size = new System.Drawing.Size(201, 58);
		this.view.TabIndex = 0;
		this.view.Text = "Ansicht";
		this.view.UseVisualStyleBackColor = true;
		// 
		// viewToolStrip
		// 
		this.viewToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.viewToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.viewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.viewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showModelButton,
            this.showResultsButton,
            this.toolStripSeparator3,
            this.clearResultsButton,
            this.gridLReduce});
		this.viewToolStrip.Location = new System.Drawing.Point(0, 0);
		this.viewToolStrip.Name = "CommonTab";
		this.viewToolStrip.Padding = new System.Windows.Forms.Padding(0);
		this.viewToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.viewToolStrip.Size = new System.Drawing.Size(201, 58);
		this.viewToolStrip.TabIndex = 8;
		this.viewToolStrip.Text = "CommonTab";
		// 
		// showModelButton
		// 
		this.showModelButton.AutoSize = false;
		this.showModelButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutMenu.Image")));
		this.showModelButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.showModelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.showModelButton.Name = "zoomOutMenu";
		this.showModelButton.Size = new System.Drawing.Size(45, 50);
		this.showModelButton.Text = "Zoom -";
		this.showModelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.showModelButton.Click += new System.EventHandler(this.OnShowModelClick);
		// 
		// showResultsButton
		// 
		this.showResultsButton.AutoSize = false;
		this.showResultsButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomInMenu.Image")));
		this.showResultsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.showResultsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.showResultsButton.Name = "zoomInMenu";
		this.showResultsButton.Size = new System.Drawing.Size(45, 50);
		this.showResultsButton.Text = "Zoom +";
		this.showResultsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.showResultsButton.Click += new System.EventHandler(this.Btn_ZoomIn);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 58);
		// 
		// clearResultsButton
		// 
		this.clearResultsButton.AutoSize = false;
		this.clearResultsButton.Image = ((System.Drawing.Image)(resources.GetObject("sectionBtn.Image")));
		this.clearResultsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.clearResultsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.clearResultsButton.Name = "sectionBtn";
		this.clearResultsButton.Size = new System.Drawing.Size(55, 50);
		this.clearResultsButton.Text = "A-A Schnitt";
		this.clearResultsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.clearResultsButton.Click += new System.EventHandler(this.Btn_clearMem);
		// 
		// gridLReduce
		// 
		this.gridLReduce.AutoSize = false;
		this.gridLReduce.Image = ((System.Drawing.Image)(resources.GetObject("gridLReduce.Image")));
		this.gridLReduce.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.gridLReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.gridLReduce.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.gridLReduce.Name = "gridLReduce";
		this.gridLReduce.Size = new System.Drawing.Size(45, 50);
		this.gridLReduce.Text = "Netz bereinigen";
		this.gridLReduce.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.gridLReduce.Click += new System.EventHandler(this.Btn_calcSections);
		// 
		// tabResults
		// 
		this.tabResults.Controls.Add(this.tabEdit);
		this.tabResults.Location = new System.Drawing.Point(129, 0);
		this.tabResults.Name = "tabResults";
		this.tabResults.SelectedIndex = 0;
		this.tabResults.Size = new System.Drawing.Size(270, 84);
		this.tabResults.TabIndex = 53;
		// 
		// tabEdit
		// 
		this.tabEdit.Controls.Add(this.editToolStrip);
		this.tabEdit.Location = new System.Drawing.Point(4, 22);
		this.tabEdit.Name = "tabEdit";
		this.tabEdit.Size = new System.Drawing.Size(262, 58);
		this.tabEdit.TabIndex = 0;
		this.tabEdit.Text = "Netzbearbeitung";
		this.tabEdit.UseVisualStyleBackColor = true;
		// 
		// editToolStrip
		// 
		this.editToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.editToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.editToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.editToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectBtn,
            this.groupBtn,
            this.toolStripSeparator1,
            this.colorBtn,
            this.toolStripSeparator2,
            this.openGeometryBtn,
            this.saveGeometryBtn});
		this.editToolStrip.Location = new System.Drawing.Point(0, 0);
		this.editToolStrip.Name = "toolEditor";
		this.editToolStrip.Padding = new System.Windows.Forms.Padding(0);
		this.editToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.editToolStrip.Size = new System.Drawing.Size(262, 58);
		this.editToolStrip.TabIndex = 8;
		this.editToolStrip.Text = "toolEditor";
		// 
		// selectBtn
		// 
		this.selectBtn.AutoSize = false;
		this.selectBtn.CheckOnClick = true;
		this.selectBtn.Enabled = false;
		this.selectBtn.Image = ((System.Drawing.Image)(resources.GetObject("selectBtn.Image")));
		this.selectBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.selectBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.selectBtn.Name = "selectBtn";
		this.selectBtn.Size = new System.Drawing.Size(55, 50);
		this.selectBtn.Text = "Einzeln";
		this.selectBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.selectBtn.CheckedChanged += new System.EventHandler(this.selectBtn_CheckedChanged);
		// 
		// groupBtn
		// 
		this.groupBtn.AutoSize = false;
		this.groupBtn.CheckOnClick = true;
		this.groupBtn.Enabled = false;
		this.groupBtn.Image = ((System.Drawing.Image)(resources.GetObject("groupBtn.Image")));
		this.groupBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.groupBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.groupBtn.Name = "groupBtn";
		this.groupBtn.Size = new System.Drawing.Size(55, 50);
		this.groupBtn.Text = "Gruppe";
		this.groupBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.groupBtn.CheckedChanged += new System.EventHandler(this.groupBtn_CheckedChanged);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 58);
		// 
		// colorBtn
		// 
		this.colorBtn.AutoSize = false;
		this.colorBtn.Image = ((System.Drawing.Image)(resources.GetObject("colorBtn.Image")));
		this.colorBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.colorBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.colorBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.colorBtn.Name = "colorBtn";
		this.colorBtn.Size = new System.Drawing.Size(45, 50);
		this.colorBtn.Text = "Farbe...";
		this.colorBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.colorBtn.Click += new System.EventHandler(this.colorBtn_Click);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = ResourceStringCache.GetString(123394434);
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 58);
		// 
		// openGeometryBtn
		// 
		this.openGeometryBtn.AutoSize = false;
		this.openGeometryBtn.Image = ((System.Drawing.Image)(resources.GetObject("openGeometryBtn.Image")));
		this.openGeometryBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.openGeometryBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.openGeometryBtn.Name = "openGeometryBtn";
		this.openGeometryBtn.Size = new System.Drawing.Size(45, 50);
		this.openGeometryBtn.Text = "Laden";
		this.openGeometryBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.openGeometryBtn.Click += new System.EventHandler(this.Btn_imgGeometry);
		// 
		// saveGeometryBtn
		// 
		this.saveGeometryBtn.AutoSize = false;
		this.saveGeometryBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveGeometryBtn.Image")));
		this.saveGeometryBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.saveGeometryBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.saveGeometryBtn.Name = "saveGeometryBtn";
		this.saveGeometryBtn.Size = new System.Drawing.Size(45, 50);
		this.saveGeometryBtn.Text = "Speichern";
		this.saveGeometryBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.saveGeometryBtn.Click += new System.EventHandler(this.Btn_expGeometry);
		// 
		// MenuBar
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.tabResults);
		this.Controls.Add(this.tabCommon);
		this.Controls.Add(this.tabMenu);
		this.Name = "MenuBar";
		this.Size = new System.Drawing.Size(1084, 100);
		this.tabMenu.ResumeLayout(false);
		this.PrepareFE.ResumeLayout(false);
		this.PrepareFE.PerformLayout();
		this.mainToolStrip.ResumeLayout(false);
		this.mainToolStrip.PerformLayout();
		this.tabCommon.ResumeLayout(false);
		this.view.ResumeLayout(false);
		this.view.PerformLayout();
		this.viewToolStrip.ResumeLayout(false);
		this.viewToolStrip.PerformLayout();
		this.tabResults.ResumeLayout(false);
		this.tabEdit.ResumeLayout(false);
		this.tabEdit.PerformLayout();
		this.editToolStrip.ResumeLayout(false);
		this.editToolStrip.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion

	private System.Windows.Forms.TabControl tabMenu;
	private System.Windows.Forms.TabPage PrepareFE;
	internal System.Windows.Forms.ToolStrip mainToolStrip;
	private System.Windows.Forms.TabControl tabCommon;
	private System.Windows.Forms.TabPage view;
	internal System.Windows.Forms.ToolStrip viewToolStrip;
	private System.Windows.Forms.TabControl tabResults;
	private System.Windows.Forms.TabPage tabEdit;
	internal System.Windows.Forms.ToolStrip editToolStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton openGeometryBtn;
	private System.Windows.Forms.ToolStripButton saveGeometryBtn;
	private System.Windows.Forms.ToolStripButton selectBtn;
	private System.Windows.Forms.ToolStripButton groupBtn;
	private System.Windows.Forms.ToolStripButton colorBtn;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	internal System.Windows.Forms.ToolStripButton showModelButton;
	internal System.Windows.Forms.ToolStripButton showResultsButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	internal System.Windows.Forms.ToolStripButton clearResultsButton;
	private System.Windows.Forms.ToolStripButton gridLReduce;
	internal System.Windows.Forms.ToolStripButton runButton;
	internal System.Windows.Forms.ToolStripButton stopButton;
}
