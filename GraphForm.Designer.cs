using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

public sealed partial class GraphForm : Form
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // NOTE: The following procedure is required by the Windows Form Designer.
    // It can be modified using the Windows Form Designer.
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
        components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(GraphForm));
        scaleGroup = new GroupBox();
        detrendLabel = new Label();
        detrendCheckBox = new CheckBox();
        scaleLabel = new Label();
        valueInput = new NumericUpDown();
        viewGroup = new GroupBox();
        radioSpectrum2 = new RadioButton();
        radioPercent = new RadioButton();
        radioSpectrum1 = new RadioButton();
        radioTime2 = new RadioButton();
        radioTime3 = new RadioButton();
        radioRaw = new RadioButton();
        radioFreq3 = new RadioButton();
        radioFreq2 = new RadioButton();
        radioFreq1 = new RadioButton();
        mainTabs = new TabControl();
        graphPage = new TabPage();
        graphControl = new ZedGraphControl();
        graphMenu = new ContextMenuStrip(components);
        graphMenuItem = new ToolStripMenuItem();
        editTextBox = new TextBox();
        captionLabel = new Label();
        radioPrimary = new RadioButton();
        radioSecondary = new RadioButton();
        statusCaption1 = new ToolStripStatusLabel();
        statusCaption2 = new ToolStripStatusLabel();
        peakValueLabel = new ToolStripStatusLabel();
        peakUnitLabel = new ToolStripStatusLabel();
        peakPositionLabel = new ToolStripStatusLabel();
        pointLabel = new ToolStripStatusLabel();
        statusStrip = new StatusStrip();
        infoLabel = new Label();
        detailsButton = new Button();
        channelGroup = new GroupBox();
        clearSecondaryButton = new Button();
        importButton = new Button();
        closeButton = new Button();
        tableButton = new Button();
        tableLabel = new Label();
        scaleGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)valueInput).BeginInit();
        viewGroup.SuspendLayout();
        mainTabs.SuspendLayout();
        graphPage.SuspendLayout();
        graphMenu.SuspendLayout();
        statusStrip.SuspendLayout();
        channelGroup.SuspendLayout();
        SuspendLayout();
        // 
        // scaleGroup
        // 
        resources.ApplyResources(scaleGroup, ResourceStringCache.GetString(123373829));
        scaleGroup.Controls.Add(detrendLabel);
        scaleGroup.Controls.Add(detrendCheckBox);
        scaleGroup.Controls.Add(scaleLabel);
        scaleGroup.Controls.Add(valueInput);
        scaleGroup.Name = ResourceStringCache.GetString(123373829);
        scaleGroup.TabStop = false;
        // 
        // detrendLabel
        // 
        resources.ApplyResources(detrendLabel, ResourceStringCache.GetString(123387558));
        detrendLabel.ForeColor = SystemColors.WindowText;
        detrendLabel.Name = ResourceStringCache.GetString(123387558);
        // 
        // detrendCheckBox
        // 
        resources.ApplyResources(detrendCheckBox, ResourceStringCache.GetString(123373858));
        detrendCheckBox.Name = ResourceStringCache.GetString(123373858);
        detrendCheckBox.UseVisualStyleBackColor = true;
        detrendCheckBox.CheckedChanged += DetrendCheckBox_CheckedChanged;
        // 
        // scaleLabel
        // 
        resources.ApplyResources(scaleLabel, ResourceStringCache.GetString(123373878));
        scaleLabel.ForeColor = SystemColors.WindowText;
        scaleLabel.Name = ResourceStringCache.GetString(123373878);
        // 
        // valueInput
        // 
        resources.ApplyResources(valueInput, ResourceStringCache.GetString(123374022));
        valueInput.BackColor = SystemColors.Window;
        valueInput.DecimalPlaces = 4;
        valueInput.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
        valueInput.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        valueInput.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
        valueInput.Name = ResourceStringCache.GetString(123374022);
        valueInput.ValueChanged += ValueInput_ValueChanged;
        // 
        // viewGroup
        // 
        resources.ApplyResources(viewGroup, ResourceStringCache.GetString(123374059));
        viewGroup.Controls.Add(radioSpectrum2);
        viewGroup.Controls.Add(radioPercent);
        viewGroup.Controls.Add(radioSpectrum1);
        viewGroup.Controls.Add(radioTime2);
        viewGroup.Controls.Add(radioTime3);
        viewGroup.Controls.Add(radioRaw);
        viewGroup.Controls.Add(radioFreq3);
        viewGroup.Controls.Add(radioFreq2);
        viewGroup.Controls.Add(radioFreq1);
        viewGroup.Name = ResourceStringCache.GetString(123374059);
        viewGroup.TabStop = false;
        // 
        // radioSpectrum2
        // 
        resources.ApplyResources(radioSpectrum2, ResourceStringCache.GetString(123374078));
        radioSpectrum2.Name = ResourceStringCache.GetString(123374078);
        radioSpectrum2.UseVisualStyleBackColor = true;
        radioSpectrum2.CheckedChanged += RadioSpectrum2_CheckedChanged;
        // 
        // radioPercent
        // 
        resources.ApplyResources(radioPercent, ResourceStringCache.GetString(123373967));
        radioPercent.Name = ResourceStringCache.GetString(123373967);
        radioPercent.TabStop = true;
        radioPercent.UseVisualStyleBackColor = true;
        radioPercent.CheckedChanged += RadioPercent_CheckedChanged;
        // 
        // radioSpectrum1
        // 
        resources.ApplyResources(radioSpectrum1, ResourceStringCache.GetString(123373971));
        radioSpectrum1.Name = ResourceStringCache.GetString(123373971);
        radioSpectrum1.UseVisualStyleBackColor = true;
        radioSpectrum1.CheckedChanged += RadioSpectrum1_CheckedChanged;
        // 
        // radioTime2
        // 
        resources.ApplyResources(radioTime2, ResourceStringCache.GetString(123373996));
        radioTime2.Name = ResourceStringCache.GetString(123373996);
        radioTime2.UseVisualStyleBackColor = true;
        radioTime2.CheckedChanged += RadioTime2_CheckedChanged;
        // 
        // radioTime3
        // 
        resources.ApplyResources(radioTime3, ResourceStringCache.GetString(123374013));
        radioTime3.Name = ResourceStringCache.GetString(123374013);
        radioTime3.UseVisualStyleBackColor = true;
        radioTime3.CheckedChanged += RadioTime3_CheckedChanged;
        // 
        // radioRaw
        // 
        resources.ApplyResources(radioRaw, ResourceStringCache.GetString(123377230));
        radioRaw.Name = ResourceStringCache.GetString(123377230);
        radioRaw.UseVisualStyleBackColor = true;
        radioRaw.CheckedChanged += RadioRaw_CheckedChanged;
        // 
        // radioFreq3
        // 
        resources.ApplyResources(radioFreq3, ResourceStringCache.GetString(123377247));
        radioFreq3.Name = ResourceStringCache.GetString(123377247);
        radioFreq3.UseVisualStyleBackColor = true;
        radioFreq3.CheckedChanged += RadioFreq3_CheckedChanged;
        // 
        // radioFreq2
        // 
        resources.ApplyResources(radioFreq2, ResourceStringCache.GetString(123377250));
        radioFreq2.Name = ResourceStringCache.GetString(123377250);
        radioFreq2.UseVisualStyleBackColor = true;
        radioFreq2.CheckedChanged += RadioFreq2_CheckedChanged;
        // 
        // radioFreq1
        // 
        resources.ApplyResources(radioFreq1, ResourceStringCache.GetString(123377269));
        radioFreq1.Name = ResourceStringCache.GetString(123377269);
        radioFreq1.UseVisualStyleBackColor = true;
        radioFreq1.CheckedChanged += RadioFreq1_CheckedChanged;
        // 
        // mainTabs
        // 
        resources.ApplyResources(mainTabs, ResourceStringCache.GetString(123377176));
        mainTabs.Controls.Add(graphPage);
        mainTabs.Name = ResourceStringCache.GetString(123377176);
        mainTabs.SelectedIndex = 0;
        // 
        // graphPage
        // 
        graphPage.BackColor = SystemColors.Window;
        graphPage.Controls.Add(graphControl);
        resources.ApplyResources(graphPage, ResourceStringCache.GetString(123377193));
        graphPage.Name = ResourceStringCache.GetString(123377193);
        // 
        // graphControl
        // 
        resources.ApplyResources(graphControl, ResourceStringCache.GetString(123374997));
        graphControl.IsShowContextMenu = false;
        graphControl.Name = ResourceStringCache.GetString(123374997);
        graphControl.PointDateFormat = ResourceStringCache.GetString(123381830);
        graphControl.PointValueFormat = ResourceStringCache.GetString(123381830);
        graphControl.ScrollGrace = 0;
        graphControl.ScrollMaxX = 0;
        graphControl.ScrollMaxY = 0;
        graphControl.ScrollMaxY2 = 0;
        graphControl.ScrollMinX = 0;
        graphControl.ScrollMinY = 0;
        graphControl.ScrollMinY2 = 0;
        graphControl.ContextMenuBuilder += GraphControl_ContextMenuBuilder;
        graphControl.MouseMoveEvent += GraphControl_MouseMoveEvent;
        graphControl.MouseDoubleClick += GraphControl_MouseDoubleClick;
        // 
        // graphMenu
        // 
        resources.ApplyResources(graphMenu, ResourceStringCache.GetString(123372757));
        graphMenu.Items.AddRange(new ToolStripItem[] {
        graphMenuItem});
        graphMenu.Name = ResourceStringCache.GetString(123372757);
        graphMenu.ShowImageMargin = false;
        // 
        // graphMenuItem
        // 
        graphMenuItem.Name = ResourceStringCache.GetString(123377189);
        resources.ApplyResources(graphMenuItem, ResourceStringCache.GetString(123377189));
        // 
        // editTextBox
        // 
        resources.ApplyResources(editTextBox, ResourceStringCache.GetString(123377345));
        editTextBox.BorderStyle = BorderStyle.FixedSingle;
        editTextBox.Name = ResourceStringCache.GetString(123377345);
        editTextBox.TextChanged += EditTextBox_TextChanged;
        // 
        // captionLabel
        // 
        resources.ApplyResources(captionLabel, ResourceStringCache.GetString(123384000));
        captionLabel.Name = ResourceStringCache.GetString(123384000);
        // 
        // radioPrimary
        // 
        resources.ApplyResources(radioPrimary, ResourceStringCache.GetString(123377363));
        radioPrimary.Checked = true;
        radioPrimary.Name = ResourceStringCache.GetString(123377363);
        radioPrimary.TabStop = true;
        radioPrimary.UseVisualStyleBackColor = true;
        radioPrimary.CheckedChanged += RadioPrimary_CheckedChanged;
        // 
        // radioSecondary
        // 
        resources.ApplyResources(radioSecondary, ResourceStringCache.GetString(123377390));
        radioSecondary.Name = ResourceStringCache.GetString(123377390);
        radioSecondary.UseVisualStyleBackColor = true;
        radioSecondary.CheckedChanged += RadioSecondary_CheckedChanged;
        // 
        // statusCaption1
        // 
        statusCaption1.Name = ResourceStringCache.GetString(123377401);
        resources.ApplyResources(statusCaption1, ResourceStringCache.GetString(123377401));
        // 
        // statusCaption2
        // 
        statusCaption2.Name = ResourceStringCache.GetString(123377285);
        resources.ApplyResources(statusCaption2, ResourceStringCache.GetString(123377285));
        // 
        // peakValueLabel
        // 
        peakValueLabel.Name = ResourceStringCache.GetString(123377302);
        resources.ApplyResources(peakValueLabel, ResourceStringCache.GetString(123377302));
        // 
        // peakUnitLabel
        // 
        peakUnitLabel.Name = ResourceStringCache.GetString(123377312);
        resources.ApplyResources(peakUnitLabel, ResourceStringCache.GetString(123377312));
        // 
        // peakPositionLabel
        // 
        peakPositionLabel.Name = ResourceStringCache.GetString(123377330);
        resources.ApplyResources(peakPositionLabel, ResourceStringCache.GetString(123377330));
        // 
        // pointLabel
        // 
        pointLabel.Name = ResourceStringCache.GetString(123377484);
        resources.ApplyResources(pointLabel, ResourceStringCache.GetString(123377484));
        pointLabel.Spring = true;
        // 
        // statusStrip
        // 
        resources.ApplyResources(statusStrip, ResourceStringCache.GetString(123377494));
        statusStrip.Items.AddRange(new ToolStripItem[] {
        statusCaption1,
        statusCaption2,
        peakValueLabel,
        peakUnitLabel,
        peakPositionLabel,
        pointLabel});
        statusStrip.Name = ResourceStringCache.GetString(123377494);
        statusStrip.SizingGrip = false;
        // 
        // infoLabel
        // 
        resources.ApplyResources(infoLabel, ResourceStringCache.GetString(123384019));
        infoLabel.Name = ResourceStringCache.GetString(123384019);
        // 
        // detailsButton
        // 
        resources.ApplyResources(detailsButton, ResourceStringCache.GetString(123377531));
        detailsButton.Name = ResourceStringCache.GetString(123377531);
        detailsButton.UseVisualStyleBackColor = true;
        detailsButton.Click += DetailsButton_Click;
        // 
        // channelGroup
        // 
        resources.ApplyResources(channelGroup, ResourceStringCache.GetString(123371936));
        channelGroup.Controls.Add(clearSecondaryButton);
        channelGroup.Controls.Add(radioPrimary);
        channelGroup.Controls.Add(importButton);
        channelGroup.Controls.Add(radioSecondary);
        channelGroup.Name = ResourceStringCache.GetString(123371936);
        channelGroup.TabStop = false;
        // 
        // clearSecondaryButton
        // 
        resources.ApplyResources(clearSecondaryButton, ResourceStringCache.GetString(123377420));
        clearSecondaryButton.Name = ResourceStringCache.GetString(123377420);
        clearSecondaryButton.UseVisualStyleBackColor = true;
        clearSecondaryButton.Click += ClearSecondaryButton_Click;
        // 
        // importButton
        // 
        resources.ApplyResources(importButton, ResourceStringCache.GetString(123375108));
        importButton.Name = ResourceStringCache.GetString(123375108);
        importButton.UseVisualStyleBackColor = true;
        importButton.Click += ImportButton_Click;
        // 
        // closeButton
        // 
        resources.ApplyResources(closeButton, ResourceStringCache.GetString(123385968));
        closeButton.DialogResult = DialogResult.Cancel;
        closeButton.Name = ResourceStringCache.GetString(123385968);
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += CloseButton_Click;
        // 
        // tableButton
        // 
        resources.ApplyResources(tableButton, ResourceStringCache.GetString(123377425));
        tableButton.Name = ResourceStringCache.GetString(123377425);
        tableButton.UseVisualStyleBackColor = true;
        tableButton.Click += TableButton_Click;
        // 
        // tableLabel
        // 
        resources.ApplyResources(tableLabel, ResourceStringCache.GetString(123383871));
        tableLabel.Name = ResourceStringCache.GetString(123383871);
        // 
        // GraphForm
        // 
        resources.ApplyResources(this, ResourceStringCache.GetString(123377445));
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Control;
        CancelButton = closeButton;
        Controls.Add(tableLabel);
        Controls.Add(tableButton);
        Controls.Add(channelGroup);
        Controls.Add(detailsButton);
        Controls.Add(infoLabel);
        Controls.Add(statusStrip);
        Controls.Add(captionLabel);
        Controls.Add(viewGroup);
        Controls.Add(mainTabs);
        Controls.Add(scaleGroup);
        Controls.Add(editTextBox);
        Controls.Add(closeButton);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123377457);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        Load += GraphForm_Load;
        scaleGroup.ResumeLayout(false);
        scaleGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)valueInput).EndInit();
        viewGroup.ResumeLayout(false);
        viewGroup.PerformLayout();
        mainTabs.ResumeLayout(false);
        graphPage.ResumeLayout(false);
        graphMenu.ResumeLayout(false);
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        channelGroup.ResumeLayout(false);
        channelGroup.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
