partial class CurveRatioForm
{
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.Label ratioLabel;
    private System.Windows.Forms.Label secondUpDownLabel;
    private System.Windows.Forms.Label firstUpDownLabel;
    internal System.Windows.Forms.NumericUpDown firstUpDown;
    internal System.Windows.Forms.NumericUpDown secondUpDown;
    private System.Windows.Forms.GroupBox rangeGroupBox;
    private System.Windows.Forms.GroupBox resultGroupBox;
    private System.Windows.Forms.Label secondUnitLabel;
    private System.Windows.Forms.Label firstUnitLabel;
    private System.Windows.Forms.TextBox textBox2;
    internal System.Windows.Forms.Label secondResultLabel;
    private System.Windows.Forms.TextBox textBox3;
    internal System.Windows.Forms.Label firstResultLabel;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPage;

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
        this.ratioLabel = new System.Windows.Forms.Label();
        this.secondUpDownLabel = new System.Windows.Forms.Label();
        this.firstUpDown = new System.Windows.Forms.NumericUpDown();
        this.secondUpDown = new System.Windows.Forms.NumericUpDown();
        this.firstUpDownLabel = new System.Windows.Forms.Label();
        this.rangeGroupBox = new System.Windows.Forms.GroupBox();
        this.resultGroupBox = new System.Windows.Forms.GroupBox();
        this.secondUnitLabel = new System.Windows.Forms.Label();
        this.firstUnitLabel = new System.Windows.Forms.Label();
        this.textBox2 = new System.Windows.Forms.TextBox();
        this.secondResultLabel = new System.Windows.Forms.Label();
        this.textBox3 = new System.Windows.Forms.TextBox();
        this.firstResultLabel = new System.Windows.Forms.Label();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPage = new System.Windows.Forms.TabPage();
        ((System.ComponentModel.ISupportInitialize)(this.firstUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondUpDown)).BeginInit();
        this.rangeGroupBox.SuspendLayout();
        this.resultGroupBox.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.tabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // ratioLabel
        // 
        this.ratioLabel.AutoSize = true;
        this.ratioLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ratioLabel.Location = new System.Drawing.Point(383, 45);
        this.ratioLabel.Name = ResourceStringCache.GetString(123373342);
        this.ratioLabel.Size = new System.Drawing.Size(21, 20);
        this.ratioLabel.TabIndex = 2;
        this.ratioLabel.Text = ResourceStringCache.GetString(123373359);
        // 
        // secondUpDownLabel
        // 
        this.secondUpDownLabel.AutoSize = true;
        this.secondUpDownLabel.Location = new System.Drawing.Point(14, 58);
        this.secondUpDownLabel.Name = ResourceStringCache.GetString(123387478);
        this.secondUpDownLabel.Size = new System.Drawing.Size(29, 13);
        this.secondUpDownLabel.TabIndex = 16;
        this.secondUpDownLabel.Text = ResourceStringCache.GetString(123373195);
        // 
        // firstUpDown
        // 
        this.firstUpDown.DecimalPlaces = 2;
        this.firstUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        this.firstUpDown.Location = new System.Drawing.Point(49, 27);
        this.firstUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.firstUpDown.Name = ResourceStringCache.GetString(123373548);
        this.firstUpDown.Size = new System.Drawing.Size(70, 20);
        this.firstUpDown.TabIndex = 0;
        this.firstUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.firstUpDown.Value = new decimal(new int[] { 1, 0, 0, 65536 });
        this.firstUpDown.ValueChanged += new System.EventHandler(this.GetIteratedPoints);
        // 
        // secondUpDown
        // 
        this.secondUpDown.DecimalPlaces = 2;
        this.secondUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        this.secondUpDown.Location = new System.Drawing.Point(49, 54);
        this.secondUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.secondUpDown.Name = ResourceStringCache.GetString(123373564);
        this.secondUpDown.Size = new System.Drawing.Size(70, 20);
        this.secondUpDown.TabIndex = 1;
        this.secondUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.secondUpDown.Value = new decimal(new int[] { 25, 0, 0, 65536 });
        this.secondUpDown.ValueChanged += new System.EventHandler(this.GetIteratedPoints2);
        // 
        // firstUpDownLabel
        // 
        this.firstUpDownLabel.AutoSize = true;
        this.firstUpDownLabel.Location = new System.Drawing.Point(14, 31);
        this.firstUpDownLabel.Name = ResourceStringCache.GetString(123384058);
        this.firstUpDownLabel.Size = new System.Drawing.Size(29, 13);
        this.firstUpDownLabel.TabIndex = 14;
        this.firstUpDownLabel.Text = ResourceStringCache.GetString(123373294);
        // 
        // rangeGroupBox
        // 
        this.rangeGroupBox.Controls.Add(this.firstUpDown);
        this.rangeGroupBox.Controls.Add(this.firstUpDownLabel);
        this.rangeGroupBox.Controls.Add(this.secondUpDown);
        this.rangeGroupBox.Controls.Add(this.secondUpDownLabel);
        this.rangeGroupBox.Location = new System.Drawing.Point(222, 6);
        this.rangeGroupBox.Name = ResourceStringCache.GetString(123373095);
        this.rangeGroupBox.Size = new System.Drawing.Size(130, 85);
        this.rangeGroupBox.TabIndex = 0;
        this.rangeGroupBox.TabStop = false;
        this.rangeGroupBox.Text = ResourceStringCache.GetString(123373111);
        // 
        // resultGroupBox
        // 
        this.resultGroupBox.Controls.Add(this.secondUnitLabel);
        this.resultGroupBox.Controls.Add(this.firstUnitLabel);
        this.resultGroupBox.Controls.Add(this.textBox2);
        this.resultGroupBox.Controls.Add(this.secondResultLabel);
        this.resultGroupBox.Controls.Add(this.textBox3);
        this.resultGroupBox.Controls.Add(this.firstResultLabel);
        this.resultGroupBox.Location = new System.Drawing.Point(6, 6);
        this.resultGroupBox.Name = ResourceStringCache.GetString(123373184);
        this.resultGroupBox.Size = new System.Drawing.Size(210, 85);
        this.resultGroupBox.TabIndex = 1;
        this.resultGroupBox.TabStop = false;
        this.resultGroupBox.Text = ResourceStringCache.GetString(123373452);
        // 
        // secondUnitLabel
        // 
        this.secondUnitLabel.AutoSize = true;
        this.secondUnitLabel.Location = new System.Drawing.Point(166, 56);
        this.secondUnitLabel.Name = ResourceStringCache.GetString(123387119);
        this.secondUnitLabel.Size = new System.Drawing.Size(15, 13);
        this.secondUnitLabel.TabIndex = 131;
        this.secondUnitLabel.Text = ResourceStringCache.GetString(123373460);
        // 
        // firstUnitLabel
        // 
        this.firstUnitLabel.AutoSize = true;
        this.firstUnitLabel.Location = new System.Drawing.Point(166, 30);
        this.firstUnitLabel.Name = ResourceStringCache.GetString(123373387);
        this.firstUnitLabel.Size = new System.Drawing.Size(15, 13);
        this.firstUnitLabel.TabIndex = 130;
        this.firstUnitLabel.Text = ResourceStringCache.GetString(123373460);
        // 
        // textBox2
        // 
        this.textBox2.Location = new System.Drawing.Point(90, 27);
        this.textBox2.Name = ResourceStringCache.GetString(123373484);
        this.textBox2.ReadOnly = true;
        this.textBox2.Size = new System.Drawing.Size(70, 20);
        this.textBox2.TabIndex = 3;
        this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // secondResultLabel
        // 
        this.secondResultLabel.AutoSize = true;
        this.secondResultLabel.Location = new System.Drawing.Point(17, 56);
        this.secondResultLabel.Name = ResourceStringCache.GetString(123384019);
        this.secondResultLabel.Size = new System.Drawing.Size(51, 13);
        this.secondResultLabel.TabIndex = 21;
        this.secondResultLabel.Text = ResourceStringCache.GetString(123373491);
        // 
        // textBox3
        // 
        this.textBox3.Location = new System.Drawing.Point(90, 53);
        this.textBox3.Name = ResourceStringCache.GetString(123372610);
        this.textBox3.ReadOnly = true;
        this.textBox3.Size = new System.Drawing.Size(70, 20);
        this.textBox3.TabIndex = 2;
        this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // firstResultLabel
        // 
        this.firstResultLabel.AutoSize = true;
        this.firstResultLabel.Location = new System.Drawing.Point(17, 30);
        this.firstResultLabel.Name = ResourceStringCache.GetString(123384000);
        this.firstResultLabel.Size = new System.Drawing.Size(59, 13);
        this.firstResultLabel.TabIndex = 19;
        this.firstResultLabel.Text = ResourceStringCache.GetString(123372626);
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPage);
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = ResourceStringCache.GetString(123387063);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(464, 124);
        this.tabControl.TabIndex = 21;
        // 
        // tabPage
        // 
        this.tabPage.Controls.Add(this.rangeGroupBox);
        this.tabPage.Controls.Add(this.resultGroupBox);
        this.tabPage.Controls.Add(this.ratioLabel);
        this.tabPage.Location = new System.Drawing.Point(4, 22);
        this.tabPage.Name = ResourceStringCache.GetString(123387672);
        this.tabPage.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage.Size = new System.Drawing.Size(456, 98);
        this.tabPage.TabIndex = 0;
        this.tabPage.Text = ResourceStringCache.GetString(123372640);
        this.tabPage.UseVisualStyleBackColor = true;
        // 
        // CurveRatioForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(487, 147);
        this.Controls.Add(this.tabControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123372670);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123372575);
        this.Load += new System.EventHandler(this.CurveRatioForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.firstUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondUpDown)).EndInit();
        this.rangeGroupBox.ResumeLayout(false);
        this.rangeGroupBox.PerformLayout();
        this.resultGroupBox.ResumeLayout(false);
        this.resultGroupBox.PerformLayout();
        this.tabControl.ResumeLayout(false);
        this.tabPage.ResumeLayout(false);
        this.tabPage.PerformLayout();
        this.ResumeLayout(false);
    }
}
