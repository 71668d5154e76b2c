partial class CurveEditForm
{
    private System.ComponentModel.IContainer components;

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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveEditForm));
        this.dashStyleBox = new System.Windows.Forms.ComboBox();
        this.lineWidthBox = new System.Windows.Forms.NumericUpDown();
        this.label2 = new System.Windows.Forms.Label();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.buttonCurvesGroup = new System.Windows.Forms.GroupBox();
        this.buttonCurvesApply = new System.Windows.Forms.PictureBox();
        this.buttonCurvesEdit = new System.Windows.Forms.PictureBox();
        this.labelSymbol = new System.Windows.Forms.Label();
        this.symbolTypeBox = new System.Windows.Forms.ComboBox();
        this.symbolSizeBox = new System.Windows.Forms.NumericUpDown();
        this.fillColorPanel = new System.Windows.Forms.Panel();
        this.labelSymbolColor = new System.Windows.Forms.Label();
        this.lineColorPanel = new System.Windows.Forms.Panel();
        this.listViewCurves = new System.Windows.Forms.ComboBox();
        this.textBoxSourceFilepath = new System.Windows.Forms.TextBox();
        this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.openDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteAllCurvesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.lineWidthBox)).BeginInit();
        this.buttonCurvesGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonCurvesApply)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonCurvesEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.symbolSizeBox)).BeginInit();
        this.menuStrip1.SuspendLayout();
        this.SuspendLayout();
        //線の種類
        dashStyleBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        dashStyleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        dashStyleBox.Enabled = false;
        dashStyleBox.FormattingEnabled = true;
        dashStyleBox.Location = new System.Drawing.Point(85, 19);
        dashStyleBox.Name = "コンポ";
        dashStyleBox.Size = new System.Drawing.Size(130, 21);
        dashStyleBox.TabIndex = 181;
        //線の太さ
        lineWidthBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lineWidthBox.DecimalPlaces = 1;
        lineWidthBox.Enabled = false;
        lineWidthBox.Increment = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        lineWidthBox.Location = new System.Drawing.Point(221, 20);
        lineWidthBox.Name = "表示線の太さ";
        lineWidthBox.Size = new System.Drawing.Size(46, 20);
        lineWidthBox.TabIndex = 180;
        lineWidthBox.Value = new decimal(new int[] {
        25,
        0,
        0,
        65536});
        //線欄の表示
        label2.AutoSize = true;
        label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        label2.Location = new System.Drawing.Point(12, 22);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(49, 13);
        label2.TabIndex = 184;
        label2.Text = "コンポネン";
        //OKボタン
        okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        okButton.Location = new System.Drawing.Point(235, 171);
        okButton.Name = "変";
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 188;
        okButton.Text = "OK";
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new System.EventHandler(this.okButton_Click);
        //キャンセルボタン
        cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(154, 171);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 189;
        cancelButton.Text = "キャンセル";
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        //各項目群群の外枠
        buttonCurvesGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        buttonCurvesGroup.Controls.Add(this.buttonCurvesApply);
        buttonCurvesGroup.Controls.Add(this.buttonCurvesEdit);
        buttonCurvesGroup.Controls.Add(this.labelSymbol);
        buttonCurvesGroup.Controls.Add(this.symbolTypeBox);
        buttonCurvesGroup.Controls.Add(this.symbolSizeBox);
        buttonCurvesGroup.Controls.Add(this.fillColorPanel);
        buttonCurvesGroup.Controls.Add(this.labelSymbolColor);
        buttonCurvesGroup.Controls.Add(this.dashStyleBox);
        buttonCurvesGroup.Controls.Add(this.lineWidthBox);
        buttonCurvesGroup.Controls.Add(this.lineColorPanel);
        buttonCurvesGroup.Controls.Add(this.label2);
        buttonCurvesGroup.Controls.Add(this.listViewCurves);
        buttonCurvesGroup.Controls.Add(this.textBoxSourceFilepath);
        buttonCurvesGroup.Location = new System.Drawing.Point(12, 37);
        buttonCurvesGroup.Name = "buttonCurvesGroup";
        buttonCurvesGroup.Size = new System.Drawing.Size(309, 120);
        buttonCurvesGroup.TabIndex = 190;
        buttonCurvesGroup.TabStop = false;
        buttonCurvesGroup.Text = "表示項目（上書き）";
        //反映ボタン
        buttonCurvesApply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonCurvesApply.Enabled = false;
        buttonCurvesApply.Image = ((System.Drawing.Image)(resources.GetObject("buttonCurvesDeleteAll.Image")));
        buttonCurvesApply.Location = new System.Drawing.Point(247, 87);
        buttonCurvesApply.Name = "buttonCurvesDeleteAll";
        buttonCurvesApply.Size = new System.Drawing.Size(20, 20);
        buttonCurvesApply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        buttonCurvesApply.TabIndex = 194;
        buttonCurvesApply.TabStop = false;
        toolTip1.SetToolTip(this.buttonCurvesApply, "入力をすべて削除します");
        buttonCurvesApply.Click += new System.EventHandler(this.changeCurves_Click);
        //編集ボタン
        buttonCurvesEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonCurvesEdit.Enabled = false;
        buttonCurvesEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonCurvesDelete.Image")));
        buttonCurvesEdit.Location = new System.Drawing.Point(221, 87);
        buttonCurvesEdit.Name = "buttonCurvesDelete";
        buttonCurvesEdit.Size = new System.Drawing.Size(20, 20);
        buttonCurvesEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        buttonCurvesEdit.TabIndex = 193;
        buttonCurvesEdit.TabStop = false;
        toolTip1.SetToolTip(this.buttonCurvesEdit, "表示項目（上書き）");
        buttonCurvesEdit.Click += new System.EventHandler(this.addCurves_Click);
        //記号欄の表示
        labelSymbol.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelSymbol.AutoSize = true;
        labelSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        labelSymbol.Location = new System.Drawing.Point(12, 91);
        labelSymbol.Name = "記号";
        labelSymbol.Size = new System.Drawing.Size(43, 13);
        labelSymbol.TabIndex = 194;
        labelSymbol.Text = "シンボル";
        //記号の種類
        symbolTypeBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        symbolTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        symbolTypeBox.Enabled = false;
        symbolTypeBox.FormattingEnabled = true;
        symbolTypeBox.Location = new System.Drawing.Point(85, 53);
        symbolTypeBox.Name = "記号の種";
        symbolTypeBox.Size = new System.Drawing.Size(130, 21);
        symbolTypeBox.TabIndex = 187;
        //記号の大きさ
        symbolSizeBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        symbolSizeBox.DecimalPlaces = 1;
        symbolSizeBox.Enabled = false;
        symbolSizeBox.Increment = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        symbolSizeBox.Location = new System.Drawing.Point(221, 53);
        symbolSizeBox.Minimum = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        symbolSizeBox.Name = "記号の大きさ";
        symbolSizeBox.Size = new System.Drawing.Size(46, 20);
        symbolSizeBox.TabIndex = 190;
        symbolSizeBox.Value = new decimal(new int[] {
        70,
        0,
        0,
        65536});
        //記号の色
        fillColorPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        fillColorPanel.BackColor = System.Drawing.Color.White;
        fillColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        fillColorPanel.Enabled = false;
        fillColorPanel.Location = new System.Drawing.Point(278, 53);
        fillColorPanel.Name = "記号の色";
        fillColorPanel.Size = new System.Drawing.Size(20, 20);
        fillColorPanel.TabIndex = 185;
        fillColorPanel.Click += new System.EventHandler(this.buttonColorSymbol_Click);
        //記号欄の表示
        labelSymbolColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        labelSymbolColor.AutoSize = true;
        labelSymbolColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        labelSymbolColor.Location = new System.Drawing.Point(12, 57);
        labelSymbolColor.Name = "label4";
        labelSymbolColor.Size = new System.Drawing.Size(41, 13);
        labelSymbolColor.TabIndex = 189;
        labelSymbolColor.Text = "記号梲";
        //線の色
        lineColorPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lineColorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(126)))), ((int)(((byte)(187)))));
        lineColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        lineColorPanel.Enabled = false;
        lineColorPanel.Location = new System.Drawing.Point(278, 20);
        lineColorPanel.Name = "線の色";
        lineColorPanel.Size = new System.Drawing.Size(20, 20);
        lineColorPanel.TabIndex = 179;
        lineColorPanel.Click += new System.EventHandler(this.buttonColorLine_Click);
        //入力データ一覧
        listViewCurves.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        listViewCurves.FormattingEnabled = true;
        listViewCurves.Location = new System.Drawing.Point(85, 87);
        listViewCurves.Name = "comboBoxSourceFile";
        listViewCurves.Size = new System.Drawing.Size(130, 21);
        listViewCurves.TabIndex = 195;
        listViewCurves.SelectedIndexChanged += new System.EventHandler(this.listViewCurves_SelectedIndexChanged);
        //ファイルパス
        textBoxSourceFilepath.Location = new System.Drawing.Point(85, 87);
        textBoxSourceFilepath.Name = "ファイルパス";
        textBoxSourceFilepath.Size = new System.Drawing.Size(130, 20);
        textBoxSourceFilepath.TabIndex = 193;
        //メニュー
        menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        openDataToolStripMenuItem,
        editDataToolStripMenuItem});
        menuStrip1.Location = new System.Drawing.Point(0, 0);
        menuStrip1.Name = "メニュー";
        menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        menuStrip1.Size = new System.Drawing.Size(334, 24);
        menuStrip1.TabIndex = 192;
        menuStrip1.Text = "メニュー";
        //ファイル
        openDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        openFileToolStripMenuItem,
        deleteCurveToolStripMenuItem,
        deleteAllCurvesToolStripMenuItem});
        openDataToolStripMenuItem.Enabled = false;
        openDataToolStripMenuItem.Name = "ファイルを開く";
        openDataToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
        openDataToolStripMenuItem.Text = "開く";
        //ファイルの選択
        openFileToolStripMenuItem.Name = "ファイルを開く";
        openFileToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        openFileToolStripMenuItem.Text = "ファイル選択";
        openFileToolStripMenuItem.Click += new System.EventHandler(this.OpenDataToolStripMenuItem_Click);
        //1項目をリストから削除
        deleteCurveToolStripMenuItem.Enabled = false;
        deleteCurveToolStripMenuItem.Name = "一つ削除";
        deleteCurveToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        deleteCurveToolStripMenuItem.Text = "選択項目の削除";
        deleteCurveToolStripMenuItem.Click += new System.EventHandler(this.deleteCurvesOne_Click);
        //全項目をリストから削除
        deleteAllCurvesToolStripMenuItem.Enabled = false;
        deleteAllCurvesToolStripMenuItem.Name = "全部削除";
        deleteAllCurvesToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        deleteAllCurvesToolStripMenuItem.Text = "入力を全て削除";
        deleteAllCurvesToolStripMenuItem.Click += new System.EventHandler(this.deleteCurvesAll_Click);
        //編集
        editDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        pasteDataToolStripMenuItem,
        pasteDataToolStripMenuItem1});
        editDataToolStripMenuItem.Enabled = false;
        editDataToolStripMenuItem.Name = "編集";
        editDataToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
        editDataToolStripMenuItem.Text = "編集";
        //貼り付け
        pasteDataToolStripMenuItem.Name = "データの追加";
        pasteDataToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
        pasteDataToolStripMenuItem.Text = "入力の追加";
        pasteDataToolStripMenuItem.Click += new System.EventHandler(this.PasteDataToolStripMenuItem_Click);
        //データ表示
        pasteDataToolStripMenuItem1.Name = "メニュー";
        pasteDataToolStripMenuItem1.Size = new System.Drawing.Size(135, 22);
        pasteDataToolStripMenuItem1.Text = "編集メニュー";
        pasteDataToolStripMenuItem1.Click += new System.EventHandler(this.PasteDataToolStripMenuItem1_Click);
        //フォーム
        AcceptButton = okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(334, 206);
        this.Controls.Add(buttonCurvesGroup);
        this.Controls.Add(okButton);
        this.Controls.Add(cancelButton);
        this.Controls.Add(menuStrip1);
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = "列の表示";
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "追加項目";
        this.Load += new System.EventHandler(this.CurvesList_Load);
        ((System.ComponentModel.ISupportInitialize)(this.lineWidthBox)).EndInit();
        buttonCurvesGroup.ResumeLayout(false);
        buttonCurvesGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonCurvesApply)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonCurvesEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.symbolSizeBox)).EndInit();
        menuStrip1.ResumeLayout(false);
        menuStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    internal System.Windows.Forms.ComboBox dashStyleBox;
    internal System.Windows.Forms.NumericUpDown lineWidthBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.GroupBox buttonCurvesGroup;
    internal System.Windows.Forms.ComboBox symbolTypeBox;
    internal System.Windows.Forms.Panel fillColorPanel;
    private System.Windows.Forms.Label labelSymbolColor;
    internal System.Windows.Forms.NumericUpDown symbolSizeBox;
    internal System.Windows.Forms.Panel lineColorPanel;
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem openDataToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteCurveToolStripMenuItem;
    private System.Windows.Forms.Label labelSymbol;
    private System.Windows.Forms.TextBox textBoxSourceFilepath;
    private System.Windows.Forms.ComboBox listViewCurves;
    private System.Windows.Forms.PictureBox buttonCurvesEdit;
    private System.Windows.Forms.PictureBox buttonCurvesApply;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ToolStripMenuItem deleteAllCurvesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editDataToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteDataToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem pasteDataToolStripMenuItem;
}
