/*
 * Shows a small settings window for a ZedGraphControl that changes the control's pane while the
 * window is open. On Load it records a snapshot of titles, visibility, font sizes, axis types and
 * ranges in savedState. It then makes each axis Type match its scale's log flag and fills the
 * checkboxes and boxes from the pane. Every handler writes one setting straight into
 * graph.GraphPane and repaints. The log checkboxes and the auto-scale checkbox depend on each
 * other: while either axis is logarithmic, auto-scale is forced on and manual range editing is
 * locked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

public sealed class GraphSettingsForm : Form
{
    /// <summary>
    /// The control whose pane every handler edits; it is assigned in the constructor and used from
    /// Load onward.
    /// </summary>
    private ZedGraphControl graph;
    /// <summary>
    /// Snapshot taken once in Load; only the axis Min/Max values are read back later, when
    /// auto-scale is turned off.
    /// </summary>
    private GraphPaneState savedState;
    private IContainer components;
    private GroupBox curvesGroup;
    internal CheckBox realizationCheck;
    private Button realizationStyleButton;
    private Button inputStyleButton;
    private Button averageStyleButton;
    internal CheckBox inputCheck;
    internal CheckBox averageCheck;
    private GroupBox axesGroup;
    internal CheckBox autoScaleCheck;
    private Button scaleButton;
    internal NumericUpDown xFontSizeBox;
    internal CheckBox xLogCheck;
    internal NumericUpDown yFontSizeBox;
    internal CheckBox yLogCheck;
    private GroupBox titlesGroup;
    private Button y2TitleStyleButton;
    internal CheckBox y2Check;
    private Button yTitleStyleButton;
    internal CheckBox titleCheck;
    private Button xTitleStyleButton;
    private Button titleStyleButton;
    internal CheckBox yCheck;
    internal CheckBox xCheck;
    private TabControl tabControl;
    private TabPage tabPage;
    private StatusStrip statusStrip;
    internal ToolStripStatusLabel statusLabel;

    /// <summary>
    /// InitializeComponent runs before graph is assigned, which is only possible because it sets
    /// each initial value before subscribing that control's handler, so no handler runs yet.
    /// </summary>
    public GraphSettingsForm(ZedGraphControl zedGraph)
    {
        InitializeComponent();
        graph = zedGraph;
    }

    /// <summary>
    /// Load runs after all handlers are wired, so every Checked or Value assignment below that
    /// changes a control fires its handler and writes the value back to the pane. For example,
    /// setting autoScaleCheck to true calls RestoreScale.
    /// </summary>
    private void GraphSettingsForm_Load(object sender, System.EventArgs e)
    {
        savedState = new GraphPaneState();
        // The curve list is cloned, so the indexes found in the live list below point at the same
        // curves in this copy.
        savedState.Curves = graph.GraphPane.CurveList.Clone();
        savedState.Title = graph.GraphPane.Title.Text;
        savedState.XAxisTitle = graph.GraphPane.XAxis.Title.Text;
        savedState.YAxisTitle = graph.GraphPane.YAxis.Title.Text;
        savedState.Y2AxisTitle = graph.GraphPane.Y2Axis.Title.Text;
        savedState.TitleVisible = graph.GraphPane.Title.IsVisible;
        savedState.XAxisTitleVisible = graph.GraphPane.XAxis.Title.IsVisible;
        savedState.YAxisTitleVisible = graph.GraphPane.YAxis.Title.IsVisible;
        savedState.Y2AxisTitleVisible = graph.GraphPane.Y2Axis.IsVisible;
        savedState.TitleFontSize = graph.GraphPane.Title.FontSpec.Size;
        savedState.XAxisTitleFontSize = graph.GraphPane.XAxis.Title.FontSpec.Size;
        savedState.YAxisTitleFontSize = graph.GraphPane.YAxis.Title.FontSpec.Size;
        savedState.Y2AxisTitleFontSize = graph.GraphPane.Y2Axis.Title.FontSpec.Size;
        savedState.Y2AxisVisible = graph.GraphPane.Y2Axis.IsVisible;
        savedState.XScaleFontSize = graph.GraphPane.XAxis.Scale.FontSpec.Size;
        savedState.YScaleFontSize = graph.GraphPane.YAxis.Scale.FontSpec.Size;
        // The axis types are saved before they are normalized below, so these hold the pane's
        // original types.
        savedState.XAxisType = graph.GraphPane.XAxis.Type;
        savedState.YAxisType = graph.GraphPane.YAxis.Type; 
        savedState.XMin = (float)graph.GraphPane.XAxis.Scale.Min;
        savedState.XMax = (float)graph.GraphPane.XAxis.Scale.Max;
        savedState.YMin = (float)graph.GraphPane.YAxis.Scale.Min;
        savedState.YMax = (float)graph.GraphPane.YAxis.Scale.Max;

        // Makes each axis Type agree with Scale.IsLog: Log when the scale reports log, otherwise
        // Linear.
        if (!graph.GraphPane.XAxis.Scale.IsLog)
        {
            graph.GraphPane.XAxis.Type = AxisType.Linear;
        }

        if (graph.GraphPane.XAxis.Scale.IsLog)
        {
            graph.GraphPane.XAxis.Type = AxisType.Log;
        }

        if (!graph.GraphPane.YAxis.Scale.IsLog)
        {
            graph.GraphPane.YAxis.Type = AxisType.Linear;
        }

        if (graph.GraphPane.YAxis.Scale.IsLog)
        {
            graph.GraphPane.YAxis.Type = AxisType.Log;
        }

        // A curve is matched by its label text equal to the enum name; when none matches, its
        // checkbox is disabled and stays unchecked.
        if (graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Average.ToString()) > -1)
        {
            averageCheck.Checked = savedState.Curves[graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Average.ToString())].IsVisible;
        }
        else
        {
            averageCheck.Enabled = false;
        }

        if (graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Input.ToString()) > -1)
        {
            inputCheck.Checked = savedState.Curves[graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Input.ToString())].IsVisible;
        }
        else
        {
            inputCheck.Enabled = false;
        }

        if (graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Realization.ToString()) > -1)
        {
            realizationCheck.Checked = savedState.Curves[graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Realization.ToString())].IsVisible;
        }
        else
        {
            realizationCheck.Enabled = false;
        }

        titleCheck.Checked = savedState.TitleVisible;
        titleStyleButton.Enabled = savedState.TitleVisible;

        xCheck.Checked = savedState.XAxisTitleVisible;
        xTitleStyleButton.Enabled = savedState.XAxisTitleVisible;

        yCheck.Checked = savedState.YAxisTitleVisible;
        yTitleStyleButton.Enabled = savedState.YAxisTitleVisible;

        // The Y2 checkbox can only be used when the Y2 axis was already visible; a hidden Y2 axis
        // leaves it disabled.
        y2Check.Checked = savedState.Y2AxisVisible;
        y2Check.Enabled = savedState.Y2AxisVisible;
        y2TitleStyleButton.Enabled = savedState.Y2AxisVisible;

        // The log checkbox is set only when the saved type was Log; otherwise it keeps its default
        // unchecked state.
        if (savedState.XAxisType == AxisType.Log)
        {
            xLogCheck.Checked = graph.GraphPane.XAxis.Scale.IsLog;
        }

        if (savedState.YAxisType == AxisType.Log)
        {
            yLogCheck.Checked = graph.GraphPane.YAxis.Scale.IsLog;
        }

        autoScaleCheck.Checked = savedState.AutoScale;
        // NumericUpDown throws if Value falls outside Minimum (set to 1) and Maximum (default
        // 100), so a pane font size outside that range fails here.
        xFontSizeBox.Value = (decimal)savedState.XScaleFontSize;
        yFontSizeBox.Value = (decimal)savedState.YScaleFontSize;
    }

    private void titleCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        titleStyleButton.Enabled = titleCheck.Checked;
        graph.GraphPane.Title.IsVisible = titleCheck.Checked;
        graph.Invalidate();
    }

    private void xCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        xTitleStyleButton.Enabled = xCheck.Checked;
        graph.GraphPane.XAxis.Title.IsVisible = xCheck.Checked;
        graph.Invalidate();
    }

    private void yCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        yTitleStyleButton.Enabled = yCheck.Checked;
        graph.GraphPane.YAxis.Title.IsVisible = yCheck.Checked;
        graph.Invalidate();
    }

    /// <summary>
    /// Unlike the other title checkboxes, this one shows or hides the whole Y2 axis along with its
    /// title.
    /// </summary>
    private void y2Check_CheckedChanged(object sender, System.EventArgs e)
    {
        y2TitleStyleButton.Enabled = y2Check.Checked;
        graph.GraphPane.Y2Axis.IsVisible = y2Check.Checked;
        graph.GraphPane.Y2Axis.Title.IsVisible = y2Check.Checked;
        graph.Invalidate();
    }

    /// <summary>
    /// Turning log on first restores the full scale and forces auto-scale on; setting
    /// autoScaleCheck.Checked fires its handler as well. Manual range controls come back only when
    /// both axes are linear. AxisChange then recalculates the scale for the new type.
    /// </summary>
    private void xLogCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        if (xLogCheck.Checked)
        {
            GraphPane pane = graph.GraphPane;
            graph.RestoreScale(pane);

            autoScaleCheck.Checked = true;
            autoScaleCheck.Enabled = false;
            scaleButton.Enabled = false;
        }

        if (!xLogCheck.Checked && !yLogCheck.Checked)
        {
            autoScaleCheck.Enabled = true;
            scaleButton.Enabled = true;
        }

        if (!xLogCheck.Checked)
        {
            graph.GraphPane.XAxis.Type = AxisType.Linear;
        }

        if (xLogCheck.Checked)
        {
            graph.GraphPane.XAxis.Type = AxisType.Log;
        }

        graph.AxisChange();
        graph.Invalidate();
    }

    /// <summary>
    /// Same sequence as the X handler, but the type is applied to both the Y and Y2 axes so they
    /// stay alike.
    /// </summary>
    private void yLogCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        if (yLogCheck.Checked)
        {
            GraphPane pane = graph.GraphPane;
            graph.RestoreScale(pane);

            autoScaleCheck.Checked = true;
            autoScaleCheck.Enabled = false;
            scaleButton.Enabled = false;
        }

        if (!xLogCheck.Checked && !yLogCheck.Checked)
        {
            autoScaleCheck.Enabled = true;
            scaleButton.Enabled = true;
        }

        if (!yLogCheck.Checked)
        {
            graph.GraphPane.YAxis.Type = AxisType.Linear;
        }

        if (!yLogCheck.Checked)
        {
            graph.GraphPane.Y2Axis.Type = AxisType.Linear;
        }

        if (yLogCheck.Checked)
        {
            graph.GraphPane.YAxis.Type = AxisType.Log;
        }

        if (yLogCheck.Checked)
        {
            graph.GraphPane.Y2Axis.Type = AxisType.Log;
        }

        graph.AxisChange();
        graph.Invalidate();
    }

    /// <summary>
    /// The scale button is usable only while auto-scale is off. When it is on, MaxGrace 0 removes
    /// extra X headroom before RestoreScale, and the method returns early.
    /// </summary>
    private void autoScaleCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        scaleButton.Enabled = !autoScaleCheck.Checked;

        if (autoScaleCheck.Checked)
        {
            GraphPane pane = graph.GraphPane;
            pane.XAxis.Scale.MaxGrace = 0;
            graph.RestoreScale(pane);
            return;
        }

        // When auto-scale is off, the range recorded at Load is put back, which discards any range
        // set later through the scale dialog.
        if (!autoScaleCheck.Checked)
        {
            graph.GraphPane.XAxis.Scale.Min = savedState.XMin;
            graph.GraphPane.XAxis.Scale.Max = savedState.XMax;
            graph.GraphPane.YAxis.Scale.Min = savedState.YMin;
            graph.GraphPane.YAxis.Scale.Max = savedState.YMax;
        }

        graph.Invalidate();
    }

    private void xFontSizeBox_ValueChanged(object sender, System.EventArgs e)
    {
        graph.GraphPane.XAxis.Scale.FontSpec.Size = (float)xFontSizeBox.Value;
        graph.Invalidate();
    }

    /// <summary>
    /// The Y box sets the tick font size of both Y and Y2 axes.
    /// </summary>
    private void yFontSizeBox_ValueChanged(object sender, System.EventArgs e)
    {
        graph.GraphPane.YAxis.Scale.FontSpec.Size = (float)yFontSizeBox.Value;
        graph.GraphPane.Y2Axis.Scale.FontSpec.Size = (float)yFontSizeBox.Value;
        graph.Invalidate();
    }

    /// <summary>
    /// The style button follows the checkbox. Only the first curve with a matching label is
    /// changed. AxisChange rescales because visible curves can change the data range.
    /// </summary>
    private void averageCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        averageStyleButton.Enabled = averageCheck.Checked;
        int index = graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Average.ToString());

        if (index > -1)
        {
            graph.GraphPane.CurveList[index].IsVisible = averageCheck.Checked;
        }

        graph.AxisChange();
        graph.Invalidate();
    }

    private void inputCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        inputStyleButton.Enabled = inputCheck.Checked;
        int index = graph.GraphPane.CurveList.FindIndex(curve => curve.Label.Text == ResultKind.Input.ToString());
        graph.AxisChange();

        if (index > -1)
        {
            graph.GraphPane.CurveList[index].IsVisible = inputCheck.Checked;
        }

        graph.AxisChange();
        graph.Invalidate();
    }
 
    /// <summary>
    /// Unlike the Average and Input handlers, ForEach reaches every curve labelled Realization, so
    /// several realization curves are shown or hidden together.
    /// </summary>
    private void realizationCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        realizationStyleButton.Enabled = realizationCheck.Checked;
        graph.GraphPane.CurveList.ForEach(ApplyRealizationVisibility);
        graph.AxisChange();
        graph.Invalidate();
    }

    /// <summary>
    /// The dialog gets the pane's own title object. It is shown modally, and the graph is repainted
    /// afterwards so any change it made appears.
    /// </summary>
    private void titleStyleButton_Click(object sender, EventArgs e)
    {
        LabelEditDialog dialog = new LabelEditDialog(graph.GraphPane.Title);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    private void xTitleStyleButton_Click(object sender, EventArgs e)
    {
        LabelEditDialog dialog = new LabelEditDialog(graph.GraphPane.XAxis.Title);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    private void yTitleStyleButton_Click(object sender, EventArgs e)
    {
        LabelEditDialog dialog = new LabelEditDialog(graph.GraphPane.YAxis.Title);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    private void y2TitleStyleButton_Click(object sender, EventArgs e)
    {
        LabelEditDialog dialog = new LabelEditDialog(graph.GraphPane.Y2Axis.Title);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    /// <summary>
    /// The dialog gets the whole pane. AxisChange after it closes recalculates axes from whatever
    /// range it left.
    /// </summary>
    private void scaleButton_Click(object sender, EventArgs e)
    {
        AxisRangeDialog dialog = new AxisRangeDialog(graph.GraphPane);
        dialog.ShowDialog(this);
        graph.AxisChange();
        graph.Invalidate();
    }

    /// <summary>
    /// Opens the curve editor modally for the given result kind and repaints after it closes.
    /// </summary>
    private void averageStyleButton_Click(object sender, EventArgs e)
    {
        CurveEditForm dialog = new CurveEditForm(graph, ResultKind.Average, false);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    private void inputStyleButton_Click(object sender, EventArgs e)
    {
        CurveEditForm dialog = new CurveEditForm(graph, ResultKind.Input, false);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    private void realizationStyleButton_Click(object sender, EventArgs e)
    {
        CurveEditForm dialog = new CurveEditForm(graph, ResultKind.Realization, false);
        dialog.ShowDialog(this);
        graph.Invalidate();
    }

    /// <summary>
    /// KeyPreview is enabled in InitializeComponent, so Escape closes the window even when a child
    /// control has focus.
    /// </summary>
    private void GraphSettingsForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    /// <summary>
    /// Disposes the designer component container when one exists, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout with layout suspended. The style buttons start disabled until Load or a
    /// checkbox enables them. Each handler is attached after that control's initial value is set,
    /// so construction does not touch graph.
    /// </summary>
    private void InitializeComponent()
    {
        curvesGroup = new GroupBox();
        realizationCheck = new CheckBox();
        realizationStyleButton = new Button();
        inputStyleButton = new Button();
        averageStyleButton = new Button();
        inputCheck = new CheckBox();
        averageCheck = new CheckBox();
        axesGroup = new GroupBox();
        autoScaleCheck = new CheckBox();
        scaleButton = new Button();
        xFontSizeBox = new NumericUpDown();
        xLogCheck = new CheckBox();
        yFontSizeBox = new NumericUpDown();
        yLogCheck = new CheckBox();
        titlesGroup = new GroupBox();
        y2TitleStyleButton = new Button();
        y2Check = new CheckBox();
        yTitleStyleButton = new Button();
        titleCheck = new CheckBox();
        xTitleStyleButton = new Button();
        titleStyleButton = new Button();
        yCheck = new CheckBox();
        xCheck = new CheckBox();
        tabControl = new TabControl();
        tabPage = new TabPage();
        statusStrip = new StatusStrip();
        statusLabel = new ToolStripStatusLabel();
        curvesGroup.SuspendLayout();
        axesGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(xFontSizeBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(yFontSizeBox)).BeginInit();
        titlesGroup.SuspendLayout();
        tabControl.SuspendLayout();
        tabPage.SuspendLayout();
        statusStrip.SuspendLayout();
        SuspendLayout();
        curvesGroup.Controls.Add(realizationCheck);
        curvesGroup.Controls.Add(realizationStyleButton);
        curvesGroup.Controls.Add(inputStyleButton);
        curvesGroup.Controls.Add(averageStyleButton);
        curvesGroup.Controls.Add(inputCheck);
        curvesGroup.Controls.Add(averageCheck);
        curvesGroup.Location = new Point(12, 248);
        curvesGroup.Name = ResourceStringCache.GetString(123371936);
        curvesGroup.Size = new Size(155, 100);
        curvesGroup.TabIndex = 196;
        curvesGroup.TabStop = false;
        curvesGroup.Text = ResourceStringCache.GetString(123385424);
        realizationCheck.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        realizationCheck.AutoSize = true;
        realizationCheck.Location = new Point(11, 74);
        realizationCheck.Name = ResourceStringCache.GetString(123348137);
        realizationCheck.Size = new Size(83, 17);
        realizationCheck.TabIndex = 162;
        realizationCheck.Text = ResourceStringCache.GetString(123348156);
        realizationCheck.UseVisualStyleBackColor = true;
        realizationCheck.CheckedChanged += new EventHandler(realizationCheck_CheckedChanged);
        realizationStyleButton.Enabled = false;
        realizationStyleButton.Location = new Point(114, 72);
        realizationStyleButton.Name = ResourceStringCache.GetString(123348351);
        realizationStyleButton.Size = new Size(25, 21);
        realizationStyleButton.TabIndex = 163;
        realizationStyleButton.Text = ResourceStringCache.GetString(123387480);
        realizationStyleButton.UseVisualStyleBackColor = true;
        realizationStyleButton.Click += new EventHandler(realizationStyleButton_Click);
        inputStyleButton.Enabled = false;
        inputStyleButton.Location = new Point(114, 45);
        inputStyleButton.Name = ResourceStringCache.GetString(123348225);
        inputStyleButton.Size = new Size(25, 21);
        inputStyleButton.TabIndex = 161;
        inputStyleButton.Text = ResourceStringCache.GetString(123387480);
        inputStyleButton.UseVisualStyleBackColor = true;
        inputStyleButton.Click += new EventHandler(inputStyleButton_Click);
        averageStyleButton.Enabled = false;
        averageStyleButton.Location = new Point(114, 19);
        averageStyleButton.Name = ResourceStringCache.GetString(123348267);
        averageStyleButton.Size = new Size(25, 21);
        averageStyleButton.TabIndex = 160;
        averageStyleButton.Text = ResourceStringCache.GetString(123387480);
        averageStyleButton.UseVisualStyleBackColor = true;
        averageStyleButton.Click += new EventHandler(averageStyleButton_Click);
        inputCheck.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        inputCheck.Location = new Point(11, 46);
        inputCheck.Name = ResourceStringCache.GetString(123348287);
        inputCheck.Size = new Size(97, 19);
        inputCheck.TabIndex = 159;
        inputCheck.Text = ResourceStringCache.GetString(123351392);
        inputCheck.UseVisualStyleBackColor = true;
        inputCheck.CheckedChanged += new EventHandler(inputCheck_CheckedChanged);
        averageCheck.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        averageCheck.Location = new Point(11, 20);
        averageCheck.Name = ResourceStringCache.GetString(123348439);
        averageCheck.Size = new Size(97, 19);
        averageCheck.TabIndex = 158;
        averageCheck.Text = ResourceStringCache.GetString(123351408);
        averageCheck.UseVisualStyleBackColor = true;
        averageCheck.CheckedChanged += new EventHandler(averageCheck_CheckedChanged);
        axesGroup.Controls.Add(autoScaleCheck);
        axesGroup.Controls.Add(scaleButton);
        axesGroup.Controls.Add(xFontSizeBox);
        axesGroup.Controls.Add(xLogCheck);
        axesGroup.Controls.Add(yFontSizeBox);
        axesGroup.Controls.Add(yLogCheck);
        axesGroup.Location = new Point(12, 142);
        axesGroup.Name = ResourceStringCache.GetString(123374059);
        axesGroup.Size = new Size(155, 100);
        axesGroup.TabIndex = 193;
        axesGroup.TabStop = false;
        axesGroup.Text = ResourceStringCache.GetString(123348541);
        autoScaleCheck.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        autoScaleCheck.AutoSize = true;
        autoScaleCheck.ForeColor =  SystemColors.ControlText;
        autoScaleCheck.Location = new Point(11, 72);
        autoScaleCheck.Name = ResourceStringCache.GetString(123348682);
        autoScaleCheck.Size = new Size(89, 17);
        autoScaleCheck.TabIndex = 160;
        autoScaleCheck.Text = ResourceStringCache.GetString(123348701);
        autoScaleCheck.UseVisualStyleBackColor = true;
        autoScaleCheck.CheckedChanged += new EventHandler(autoScaleCheck_CheckedChanged);
        scaleButton.Location = new Point(114, 69);
        scaleButton.Name = ResourceStringCache.GetString(123348706);
        scaleButton.Size = new Size(25, 21);
        scaleButton.TabIndex = 149;
        scaleButton.Text = ResourceStringCache.GetString(123387480);
        scaleButton.UseVisualStyleBackColor = true;
        scaleButton.Click += new EventHandler(scaleButton_Click);
        xFontSizeBox.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        xFontSizeBox.Location = new Point(99, 17);
        xFontSizeBox.Minimum = new decimal(new int[]
{
1,
0,
0,
0
});
        xFontSizeBox.Name = ResourceStringCache.GetString(123348720);
        xFontSizeBox.Size = new Size(40, 20);
        xFontSizeBox.TabIndex = 156;
        xFontSizeBox.Value = new decimal(new int[]
{
11,
0,
0,
0
});
        xFontSizeBox.ValueChanged += new EventHandler(xFontSizeBox_ValueChanged);
        xLogCheck.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        xLogCheck.AutoSize = true;
        xLogCheck.Location = new Point(11, 19);
        xLogCheck.Name = ResourceStringCache.GetString(123348609);
        xLogCheck.RightToLeft =  RightToLeft.No;
        xLogCheck.Size = new Size(84, 17);
        xLogCheck.TabIndex = 158;
        xLogCheck.Text = ResourceStringCache.GetString(123348625);
        xLogCheck.UseVisualStyleBackColor = true;
        xLogCheck.CheckedChanged += new EventHandler(xLogCheck_CheckedChanged);
        yFontSizeBox.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        yFontSizeBox.Location = new Point(99, 43);
        yFontSizeBox.Minimum = new decimal(new int[]
{
1,
0,
0,
0
});
        yFontSizeBox.Name = ResourceStringCache.GetString(123348647);
        yFontSizeBox.Size = new Size(40, 20);
        yFontSizeBox.TabIndex = 157;
        yFontSizeBox.Value = new decimal(new int[]
{
11,
0,
0,
0
});
        yFontSizeBox.ValueChanged += new EventHandler(yFontSizeBox_ValueChanged);
        yLogCheck.Anchor =  AnchorStyles.Top | AnchorStyles.Right;
        yLogCheck.AutoSize = true;
        yLogCheck.Location = new Point(11, 45);
        yLogCheck.Name = ResourceStringCache.GetString(123348656);
        yLogCheck.Size = new Size(84, 17);
        yLogCheck.TabIndex = 159;
        yLogCheck.Text = ResourceStringCache.GetString(123348800);
        yLogCheck.UseVisualStyleBackColor = true;
        yLogCheck.CheckedChanged += new EventHandler(yLogCheck_CheckedChanged);
        titlesGroup.Controls.Add(y2TitleStyleButton);
        titlesGroup.Controls.Add(y2Check);
        titlesGroup.Controls.Add(yTitleStyleButton);
        titlesGroup.Controls.Add(titleCheck);
        titlesGroup.Controls.Add(xTitleStyleButton);
        titlesGroup.Controls.Add(titleStyleButton);
        titlesGroup.Controls.Add(yCheck);
        titlesGroup.Controls.Add(xCheck);
        titlesGroup.Location = new Point(12, 6);
        titlesGroup.Name = ResourceStringCache.GetString(123373829);
        titlesGroup.Size = new Size(155, 130);
        titlesGroup.TabIndex = 194;
        titlesGroup.TabStop = false;
        titlesGroup.Text = ResourceStringCache.GetString(123348858);
        y2TitleStyleButton.Enabled = false;
        y2TitleStyleButton.Location = new Point(114, 100);
        y2TitleStyleButton.Name = ResourceStringCache.GetString(123348853);
        y2TitleStyleButton.Size = new Size(25, 21);
        y2TitleStyleButton.TabIndex = 150;
        y2TitleStyleButton.Text = ResourceStringCache.GetString(123387480);
        y2TitleStyleButton.UseVisualStyleBackColor = true;
        y2TitleStyleButton.Click += new EventHandler(y2TitleStyleButton_Click);
        y2Check.AutoSize = true;
        y2Check.Location = new Point(11, 102);
        y2Check.Name = ResourceStringCache.GetString(123348760);
        y2Check.Size = new Size(89, 17);
        y2Check.TabIndex = 149;
        y2Check.Text = ResourceStringCache.GetString(123348780);
        y2Check.UseVisualStyleBackColor = true;
        y2Check.CheckedChanged += new EventHandler(y2Check_CheckedChanged);
        yTitleStyleButton.Enabled = false;
        yTitleStyleButton.Location = new Point(114, 73);
        yTitleStyleButton.Name = ResourceStringCache.GetString(123348791);
        yTitleStyleButton.Size = new Size(25, 21);
        yTitleStyleButton.TabIndex = 148;
        yTitleStyleButton.Text = ResourceStringCache.GetString(123387480);
        yTitleStyleButton.UseVisualStyleBackColor = true;
        yTitleStyleButton.Click += new EventHandler(yTitleStyleButton_Click);
        titleCheck.AutoSize = true;
        titleCheck.Location = new Point(11, 21);
        titleCheck.Name = ResourceStringCache.GetString(123348954);
        titleCheck.Size = new Size(46, 17);
        titleCheck.TabIndex = 9;
        titleCheck.Text = ResourceStringCache.GetString(123348969);
        titleCheck.UseVisualStyleBackColor = true;
        titleCheck.CheckedChanged += new EventHandler(titleCheck_CheckedChanged);
        xTitleStyleButton.Enabled = false;
        xTitleStyleButton.Location = new Point(114, 46);
        xTitleStyleButton.Name = ResourceStringCache.GetString(123348965);
        xTitleStyleButton.Size = new Size(25, 21);
        xTitleStyleButton.TabIndex = 147;
        xTitleStyleButton.Text = ResourceStringCache.GetString(123387480);
        xTitleStyleButton.UseVisualStyleBackColor = true;
        xTitleStyleButton.Click += new EventHandler(xTitleStyleButton_Click);
        titleStyleButton.Enabled = false;
        titleStyleButton.Location = new Point(114, 19);
        titleStyleButton.Name = ResourceStringCache.GetString(123348874);
        titleStyleButton.Size = new Size(25, 21);
        titleStyleButton.TabIndex = 146;
        titleStyleButton.Text = ResourceStringCache.GetString(123387480);
        titleStyleButton.UseVisualStyleBackColor = true;
        titleStyleButton.Click += new EventHandler(titleStyleButton_Click);
        yCheck.AutoSize = true;
        yCheck.Location = new Point(11, 75);
        yCheck.Name = ResourceStringCache.GetString(123348888);
        yCheck.Size = new Size(78, 17);
        yCheck.TabIndex = 11;
        yCheck.Text = ResourceStringCache.GetString(123348908);
        yCheck.UseVisualStyleBackColor = true;
        yCheck.CheckedChanged += new EventHandler(yCheck_CheckedChanged);
        xCheck.AutoSize = true;
        xCheck.Location = new Point(11, 48);
        xCheck.Name = ResourceStringCache.GetString(123348912);
        xCheck.Size = new Size(55, 17);
        xCheck.TabIndex = 10;
        xCheck.Text = ResourceStringCache.GetString(123348038);
        xCheck.UseVisualStyleBackColor = true;
        xCheck.CheckedChanged += new EventHandler(xCheck_CheckedChanged);
        tabControl.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        tabControl.Controls.Add(tabPage);
        tabControl.Location = new Point(12, 12);
        tabControl.Name = ResourceStringCache.GetString(123387063);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new Size(187, 384);
        tabControl.TabIndex = 198;
        tabPage.Controls.Add(titlesGroup);
        tabPage.Controls.Add(axesGroup);
        tabPage.Controls.Add(curvesGroup);
        tabPage.Location = new Point(4, 22);
        tabPage.Name = ResourceStringCache.GetString(123387672);
        tabPage.Padding = new Padding(3);
        tabPage.Size = new Size(179, 358);
        tabPage.TabIndex = 0;
        tabPage.Text = ResourceStringCache.GetString(123347714);
        tabPage.UseVisualStyleBackColor = true;
        statusStrip.Items.AddRange(new ToolStripItem[]
{
statusLabel
});
        statusStrip.Location = new Point(0, 403);
        statusStrip.Name = ResourceStringCache.GetString(123377494);
        statusStrip.Size = new Size(209, 22);
        statusStrip.SizingGrip = false;
        statusStrip.TabIndex = 199;
        statusStrip.Text = ResourceStringCache.GetString(123377494);
        statusLabel.AutoSize = false;
        statusLabel.BackColor = System.Drawing.Color.Transparent;
        statusLabel.BorderStyle = Border3DStyle.SunkenOuter;
        statusLabel.Name = ResourceStringCache.GetString(123396842);
        statusLabel.Size = new Size(120, 17);
        statusLabel.Text = ResourceStringCache.GetString(123351298);
        statusLabel.TextAlign = ContentAlignment.MiddleLeft;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode =  AutoScaleMode.Font;
        AutoSizeMode =  AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(209, 425);
        Controls.Add(statusStrip);
        Controls.Add(tabControl);
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123351315);
        ShowIcon = false;
        SizeGripStyle = SizeGripStyle.Hide;
        Text = ResourceStringCache.GetString(123351355);
        Load += new System.EventHandler(GraphSettingsForm_Load);
        KeyDown += new KeyEventHandler(GraphSettingsForm_KeyDown);
        curvesGroup.ResumeLayout(false);
        curvesGroup.PerformLayout();
        axesGroup.ResumeLayout(false);
        axesGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(xFontSizeBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(yFontSizeBox)).EndInit();
        titlesGroup.ResumeLayout(false);
        titlesGroup.PerformLayout();
        tabControl.ResumeLayout(false);
        tabPage.ResumeLayout(false);
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Callback for CurveList.ForEach: it changes only curves whose label equals the Realization
    /// name and leaves all other curves alone.
    /// </summary>
    private void ApplyRealizationVisibility(CurveItem curve)
    {
        if (curve.Label.Text == ResultKind.Realization.ToString())
        {
            curve.IsVisible = realizationCheck.Checked; 
        }
    }
}
