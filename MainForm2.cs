/*
 * Draws three chart tabs from the owning MainForm's data. The first tab plots one curve's values
 * picked from a layer tree. The second tab histograms or scatters the per-node samples of one
 * report variable, or overlays marker curves. The third draws marker curves with their
 * realizations. Load fills the trees and the variable combo, and the selection changes this raises
 * run the AfterSelect and SelectedIndexChanged handlers that do the plotting. CollectValues fills
 * index-aligned sample lists in fields that the radio handlers and PlotValues read, so it must run
 * before any comparison plot. Toggling a layer recolors its tree nodes, and RefreshAll reads those
 * colors back into the layer flags before rewriting files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;
using System.Threading.Tasks;
#pragma warning disable 1591

public sealed partial class MainForm2 : Form
{
    /// <summary>
    /// Points filled by CollectValues, pairing each matched node's scaled SeriesZ with its delta
    /// sample divided by the variable's Scale().
    /// </summary>
    PointPairList scaledDeltaPoints = new PointPairList();
    /// <summary>
    /// Same x values as scaledDeltaPoints, paired with the epsilon sample times 100.
    /// </summary>
    PointPairList scaledEpsilonPoints = new PointPairList();
    /// <summary>
    /// mainForm supplies all layers, curves, markers and report items. curveGroupIndex and
    /// curveIndex record the curve that ShowCurve last drew. reportIndex and markerIndex are set by
    /// CollectValues, and markerIndex also by a section-tree selection. selectedGroup is the layer
    /// whose root node was last clicked in groupTree.
    /// </summary>
    MainForm mainForm; int selectedGroup; int curveGroupIndex; int curveIndex; int reportIndex; int markerIndex;

    Color seriesColor;

    /// <summary>
    /// The seven lists get one entry per matched node in the same loop pass, so they always have
    /// equal length and are aligned by position. maxScaledZ is the largest scaled SeriesZ from that
    /// pass, and PlotMarker draws its vertical limit line there. settingsForm is recreated each
    /// time a graph's context menu is built.
    /// </summary>
    List<double> alphaValues, betaValues, deltaValues, rootValues; List<double> epsilonValues, centerYValues, zValues; double maxScaledZ; GraphSettingsForm settingsForm;

    private System.ComponentModel.IContainer components;
    private TabControl tabControl;
    private TabPage profileTab;
    private TabPage comparisonTab;
    internal ZedGraphControl profileGraph;
    private System.Windows.Forms.Label variableLabel;
    private ComboBox variableCombo;
    private System.Windows.Forms.Label maxHeaderLabel;
    private GroupBox statisticsGroup;
    private System.Windows.Forms.Label minHeaderLabel;
    internal ZedGraphControl comparisonGraph;
    private System.Windows.Forms.Label averageValueLabel;
    private TextBox alphaMinBox;
    private System.Windows.Forms.Label averageLabel;
    private TextBox epsilonMinBox;
    private RadioButton alphaRadio;
    private TextBox deltaMinBox;
    private RadioButton betaRadio;
    private TextBox deltaMaxBox;
    private TextBox epsilonMaxBox;
    private RadioButton deltaRadio;
    private System.Windows.Forms.Label distributionLabel;
    private TextBox betaMinBox;
    private System.Windows.Forms.Label countLabel;
    private TextBox betaMaxBox;
    private RadioButton epsilonRadio;
    private System.Windows.Forms.Label distributionCaptionLabel;
    private TextBox alphaMaxBox;
    private System.Windows.Forms.Label countCaptionLabel;
    private TabPage sectionTab;
    internal ZedGraphControl sectionGraph;
    internal TreeView variableTree;
    private RadioButton rootRadio;
    private TextBox rootMaxBox;
    private TextBox rootMinBox;
    private RadioButton zAxisRadio;
    private RadioButton centerRadio;
    private RadioButton histogramRadio;
    private GroupBox plotTypeGroup;
    private GroupBox axisGroup;
    internal CheckBox logXAxisCheck;
    internal CheckBox logYAxisCheck;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel curveStatusLabel;
    private ToolStripStatusLabel pointStatusLabel;
    private ToolStripStatusLabel positionStatusLabel;
    private ContextMenuStrip groupMenu;
    private ToolStripMenuItem toggleGroupItem;
    internal TreeView groupTree;
    private System.Windows.Forms.Label infoLabel;
    private GroupBox infoGroup;
    private GroupBox groupsBox;
    private GroupBox variableGroup;
    private System.Windows.Forms.Label sectionVariableLabel;
    private ComboBox sectionVariableCombo;
    private RadioButton markerRadio;
    private System.Windows.Forms.Label markerNameLabel;
    private System.Windows.Forms.Label markerCaptionLabel;
    private ToolTip toolTip;

    /// <summary>
    /// Only stores the owner. Everything that reads mainForm runs later, from Load onward, so the
    /// owner must be set by then.
    /// </summary>
    public MainForm2(MainForm owner)
    {
        InitializeComponent();
        mainForm = owner;
    }
    void MainForm2_Load(object sender, EventArgs e)
    {
        // The title and axis settings below come after ApplyChartStyle, so they override whatever
        // it set on those properties.
        ChartStyler.ApplyChartStyle(profileGraph, 0, false);
        profileGraph.GraphPane.Title.IsVisible = true;
        profileGraph.GraphPane.Title.FontSpec.Size = 13;
        profileGraph.GraphPane.Title.FontSpec.IsBold = false;
        profileGraph.GraphPane.Y2Axis.IsVisible = false;
        profileGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123353033);
        profileGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123353046);
        profileGraph.GraphPane.XAxis.Scale.Format = ResourceStringCache.GetString(123353086);
        // Gives the comparison graph its single-axis setup before any plot is drawn on it.
        SetupComparisonAxes(1);
        // Max() gives null on an empty Labels, and the Count check below then replaces the text.
        infoLabel.Text = ResourceStringCache.GetString(123353077) + mainForm.ModelData.Labels.Max();
        if (mainForm.ModelData.Labels.Count == 0) { infoLabel.Text = ResourceStringCache.GetString(123352967); }
        // FillTrees sets SelectedNode on both trees, which raises their AfterSelect handlers, so
        // the profile and section graphs get their first curves here during load.
        FillTrees();
        variableCombo.Items.Clear();
        // CollectValues maps combo position i to ReportItems[i + 1], which matches this list only
        // when the one skipped name is the first entry of ReportItems.
        foreach (StochasticVariable variable in mainForm.ReportItems)
        {
            if (variable.Name() != ResourceStringCache.GetString(123399939)) { variableCombo.Items.Add(variable.Name()); }
        }
        // Moving the selection from -1 to 0 raises variableCombo_SelectedIndexChanged, which runs
        // CollectValues(0) and RefreshComparison. The sample lists are therefore filled before
        // deltaRadio is checked below.
        if (variableCombo.Items.Count > 0) { variableCombo.SelectedIndex = 0; }
        // Checking deltaRadio raises its handler, which plots the delta samples and updates the
        // marker option. Any exception from that chain is swallowed, so the load still finishes.
        try
        {
            deltaRadio.Checked = true;
        }
        catch { };
        // Takes the third page, sectionTab, out of the control after FillTrees has already drawn
        // its graph. The profile and comparison pages remain at indexes 0 and 1.
        tabControl.TabPages.RemoveAt(2);
    }

    /// <summary>
    /// Mode 1 sets up a single Y axis, and mode 2 sets up the dual-axis layout that PlotMarker
    /// needs. Any other value changes nothing.
    /// </summary>
    void SetupComparisonAxes(int mode)
    {
        switch (mode)
        {
            case 1:
                // Restyling first clears what an earlier mode 2 call set, including the visible Y2
                // axis, which is hidden again just below.
                ChartStyler.ApplyChartStyle(comparisonGraph, 0, false);
                comparisonGraph.GraphPane.Title.IsVisible = false;
                comparisonGraph.GraphPane.Y2Axis.IsVisible = false;
                comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123353002);
                comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123353019);
                break;
            case 2:
                ChartStyler.ApplyChartStyle(comparisonGraph, 0, false);
                // The red Y scale and blue Y2 scale set below match the colors PlotMarker uses:
                // its red primary curve sits on Y and its blue secondary curve on Y2.
                comparisonGraph.GraphPane.XAxis.MajorGrid.IsZeroLine = true;

                comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123402137);
                comparisonGraph.GraphPane.XAxis.Title.FontSpec.IsAntiAlias = true;
                comparisonGraph.GraphPane.YAxis.MajorGrid.IsZeroLine = false;
                comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123402147);
                comparisonGraph.GraphPane.YAxis.Title.FontSpec.IsAntiAlias = true;
                comparisonGraph.GraphPane.YAxis.MajorTic.IsOpposite = false;
                comparisonGraph.GraphPane.YAxis.MinorTic.IsOpposite = false;
                comparisonGraph.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Red;
                comparisonGraph.GraphPane.Y2Axis.IsVisible = true;
                comparisonGraph.GraphPane.Y2Axis.MajorGrid.IsZeroLine = false;
                comparisonGraph.GraphPane.Y2Axis.Title.Text = ResourceStringCache.GetString(123401285);
                comparisonGraph.GraphPane.Y2Axis.Title.FontSpec.IsAntiAlias = true;
                comparisonGraph.GraphPane.Y2Axis.MajorTic.IsOpposite = false;
                comparisonGraph.GraphPane.Y2Axis.MinorTic.IsOpposite = false;
                comparisonGraph.GraphPane.Y2Axis.Scale.FontSpec.FontColor = Color.Blue;
                comparisonGraph.GraphPane.XAxis.MajorGrid.IsZeroLine = false;
                comparisonGraph.GraphPane.XAxis.MajorGrid.IsVisible = true;
                comparisonGraph.GraphPane.YAxis.MajorGrid.IsVisible = true;
                comparisonGraph.GraphPane.XAxis.MajorGrid.Color = Color.LightGray;
                comparisonGraph.GraphPane.YAxis.MajorGrid.Color = Color.LightGray;
                comparisonGraph.GraphPane.XAxis.MajorGrid.DashOff = 0;
                comparisonGraph.GraphPane.YAxis.MajorGrid.DashOff = 0;
                comparisonGraph.GraphPane.XAxis.MinorGrid.IsVisible = true;
                comparisonGraph.GraphPane.YAxis.MinorGrid.IsVisible = true;
                comparisonGraph.GraphPane.XAxis.MinorGrid.Color = Color.LightGray;
                comparisonGraph.GraphPane.YAxis.MinorGrid.Color = Color.LightGray;
                comparisonGraph.GraphPane.YAxis.MinorGrid.DashOn = 1;
                comparisonGraph.GraphPane.YAxis.MinorGrid.DashOff = 2;
                comparisonGraph.GraphPane.XAxis.MinorGrid.DashOn = 1;
                break;
        }
    }
    void tabControl_Selected(object sender, TabControlEventArgs e)
    {
        // Entering the comparison page recollects samples for the current combo entry. Layer
        // visibility or flag changes made from the profile tree are picked up only at this point
        // or on a combo change.
        if (tabControl.SelectedIndex == 1) { CollectValues(variableCombo.SelectedIndex); RefreshComparison(); }
    }
    /// <summary>
    /// Called by every graph's ContextMenuBuilder. It drops any items tagged with three fixed
    /// strings, then appends the data, curve-settings and graph-settings items with enabled states
    /// that depend on window state, the active tab and the plot mode.
    /// </summary>
    void AddViewMenuItems(ContextMenuStrip menu) //view
    {
        ToolStripMenuItem dataItem, settingsItem, graphItem;
        // Each loop removes at most one item and breaks at once, because removing from Items while
        // a foreach is running over it would invalidate the enumerator.
        foreach (ToolStripMenuItem item in menu.Items)
        {
            if ((string)item.Tag == ResourceStringCache.GetString(123374187)) { menu.Items.Remove(item); break; }
        }
        foreach (ToolStripMenuItem item in menu.Items)
        {
            if ((string)item.Tag == ResourceStringCache.GetString(123374182)) { menu.Items.Remove(item); break; }
        }
        foreach (ToolStripMenuItem item in menu.Items)
        {
            if ((string)item.Tag == ResourceStringCache.GetString(123374199)) { menu.Items.Remove(item); break; }
        }
        dataItem = new ToolStripMenuItem();
        dataItem.Name = ResourceStringCache.GetString(123374085);
        dataItem.Tag = ResourceStringCache.GetString(123374100);
        dataItem.Text = ResourceStringCache.GetString(123374138);
        dataItem.Click += new EventHandler(curveDataItem_Click);
        // Curve data is unavailable while the window is maximized or while the marker plot is
        // shown.
        if (WindowState == FormWindowState.Maximized || markerRadio.Checked) { dataItem.Enabled = false; } else { dataItem.Enabled = true; }
        menu.Items.Add(dataItem);
        settingsItem = new ToolStripMenuItem();
        settingsItem.Name = ResourceStringCache.GetString(123374280);
        settingsItem.Tag = ResourceStringCache.GetString(123374289);
        settingsItem.Text = ResourceStringCache.GetString(123374329);
        settingsItem.Click += new EventHandler(curveSettingsItem_Click);
        // Curve settings are enabled only on the third tab and only when the window is not
        // maximized.
        if (tabControl.SelectedIndex == 2 && WindowState != FormWindowState.Maximized) { settingsItem.Enabled = true; } else { settingsItem.Enabled = false; }
        menu.Items.Add(settingsItem);
        graphItem = new ToolStripMenuItem();
        graphItem.Name = ResourceStringCache.GetString(123374209);
        graphItem.Tag = ResourceStringCache.GetString(123374225);
        graphItem.Text = ResourceStringCache.GetString(123374240);
        graphItem.Click += new EventHandler(graphSettingsItem_Click);
        if (WindowState == FormWindowState.Maximized) { graphItem.Enabled = false; } else { graphItem.Enabled = true; }
        menu.Items.Add(graphItem);
    }

    void curveDataItem_Click(object sender, EventArgs e)
    {
        // Each branch opens a modal CurveDataForm on the active tab's curves. It is placed 2
        // pixels to the right of this form, level with its top.
        if (tabControl.SelectedIndex == 0) { CurveDataForm f = new CurveDataForm(mainForm, profileGraph.GraphPane.CurveList, ResultKind.Average, null) { Height = 525, StartPosition = FormStartPosition.Manual, Location = new Point(this.Location.X + this.Width + 2, this.Location.Y) }; f.ShowDialog(this); }
        if (tabControl.SelectedIndex == 1) { CurveDataForm f = new CurveDataForm(mainForm, comparisonGraph.GraphPane.CurveList, ResultKind.Average, null) { Height = 525, StartPosition = FormStartPosition.Manual, Location = new Point(this.Location.X + this.Width + 2, this.Location.Y) }; f.ShowDialog(this); }
        if (tabControl.SelectedIndex == 2) { CurveDataForm f = new CurveDataForm(mainForm, sectionGraph.GraphPane.CurveList, ResultKind.Average, null) { Height = 525, StartPosition = FormStartPosition.Manual, Location = new Point(this.Location.X + this.Width + 2, this.Location.Y) }; f.ShowDialog(this); }
    }

    void curveSettingsItem_Click(object sender, EventArgs e)
    {
        // Always edits sectionGraph's curves, whatever tab is active.
        CurveEditForm f = new CurveEditForm(sectionGraph, ResultKind.Average, false) { Height = 525, StartPosition = FormStartPosition.Manual, Location = new Point(this.Location.X + this.Width + 2, this.Location.Y) }; f.ShowDialog(this);
    }

    void graphSettingsItem_Click(object sender, EventArgs e)
    {
        // settingsForm was created by the most recent ContextMenuBuilder for the graph whose menu
        // was opened, so it is bound to that graph.
        settingsForm.StartPosition = FormStartPosition.Manual;
        settingsForm.Location = new Point(this.Location.X + this.Width + 2, this.Location.Y);
        if (tabControl.SelectedIndex == 0) { settingsForm.averageCheck.Text = ResourceStringCache.GetString(123352140); settingsForm.statusLabel.Text = ResourceStringCache.GetString(123352140); }
        else if (tabControl.SelectedIndex == 1) { settingsForm.averageCheck.Text = ResourceStringCache.GetString(123353002); settingsForm.statusLabel.Text = ResourceStringCache.GetString(123352157); }
        else if (tabControl.SelectedIndex == 2) { settingsForm.averageCheck.Text = ResourceStringCache.GetString(123401327); settingsForm.inputCheck.Text = ResourceStringCache.GetString(123401331); settingsForm.statusLabel.Text = ResourceStringCache.GetString(123401223); }
        settingsForm.ShowDialog(this);
    }

    /// <summary>
    /// Shows the cursor's data coordinates and the nearest point of the active tab's graph in the
    /// status strip. Returning false leaves ZedGraph's own mouse-move handling in place.
    /// </summary>
    bool graph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e) //mouse moving
    {
        try
        {
            double x = 0;
            double y = 0;
            // ReverseTransform converts the pixel position into the graph's x and y axis values.
            if (tabControl.SelectedIndex == 0) { profileGraph.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y); }
            if (tabControl.SelectedIndex == 1) { comparisonGraph.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y); }
            if (tabControl.SelectedIndex == 2) { sectionGraph.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y); }
            positionStatusLabel.Text = ResourceStringCache.GetString(123397329) + x.ToString(ResourceStringCache.GetString(123380117)) + ResourceStringCache.GetString(123381839) + y.ToString(ResourceStringCache.GetString(123380117));
            // When either coordinate is above 1000, the text is rebuilt with a second format
            // string.
            if (x > 1000 || y > 1000)
            {
                positionStatusLabel.Text = ResourceStringCache.GetString(123397329) + x.ToString(ResourceStringCache.GetString(123397344)) + ResourceStringCache.GetString(123381839) + y.ToString(ResourceStringCache.GetString(123397344));
            }
            CurveItem curve = null;
            int pointIndex = 0;
            // FindNearestPoint leaves curve null when no point is near enough, and then the curve
            // and point labels keep their last text.
            if (tabControl.SelectedIndex == 0) { profileGraph.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out curve, out pointIndex); }
            if (tabControl.SelectedIndex == 1) { comparisonGraph.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out curve, out pointIndex); }
            if (tabControl.SelectedIndex == 2) { sectionGraph.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out curve, out pointIndex); }
            if (curve != null)
            {
                curveStatusLabel.Text = ResourceStringCache.GetString(123348525) + curve.Label.Text;
                // The point number is shown 1-based, so pointIndex 0 displays as 1.
                pointStatusLabel.Text = (ResourceStringCache.GetString(123374403) + (pointIndex + 1) + ResourceStringCache.GetString(123374419) + curve.Points[pointIndex].X.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374446) + curve.Points[pointIndex].Y.ToString(ResourceStringCache.GetString(123381830)));
                if (curve.Points[pointIndex].X > 1000 || curve.Points[pointIndex].Y > 1000)
                {
                    pointStatusLabel.Text = (ResourceStringCache.GetString(123374403) + (pointIndex + 1) + ResourceStringCache.GetString(123374419) + curve.Points[pointIndex].X.ToString(ResourceStringCache.GetString(123382140)) + ResourceStringCache.GetString(123374446) + curve.Points[pointIndex].Y.ToString(ResourceStringCache.GetString(123382140)));
                }
            }

        }
        catch (Exception) { }
        // Exceptions raised during a move are ignored, so a failed lookup leaves the status labels
        // as they were.
        return false;
    }
    /// <summary>
    /// Rebuilds both trees from mainForm. groupTree gets one root per layer, with child nodes for
    /// curves that hold data. variableTree gets one root with a child per marker.
    /// </summary>
    void FillTrees()
    {
        groupTree.Nodes.Clear();
        int i; int j; int k;
        TreeNode groupNode; TreeNode rootNode; TreeNode curveNode; SeriesSettings settings;
        // Roots are added in Layers order, so a root's Index equals its layer index. ShowCurve,
        // NodeMouseClick, toggleGroupItem_Click and RefreshAll all depend on this.
        for (i = 0; i < mainForm.Layers.Count; i++)
        {
            settings = mainForm.Layers[i];
            groupNode = new TreeNode();
            groupNode.Text = settings.GetLabel();
            groupTree.Nodes.Add(groupNode);
            // Locked layers get a text suffix, and only locked layers that are not visible turn
            // gray. Every other root keeps its default ForeColor, which is neither Black nor Gray.
            if (mainForm.Layers[i].GetIsLocked())
            {
                groupTree.Nodes[i].Text = groupTree.Nodes[i].Text + ResourceStringCache.GetString(123384420);
                if (!mainForm.Layers[i].GetIsVisible()) { groupTree.Nodes[i].ForeColor = Color.Gray; }
            }
            for (j = 0; j < settings.GetMultiplier(); j++)
            {
                curveNode = new TreeNode();
                curveNode.Text = ResourceStringCache.GetString(123387268) + (j + 1);
                // groupNode is the same object as groupTree.Nodes[i], so a gray root passes gray
                // to each of its curve nodes.
                curveNode.ForeColor = groupNode.ForeColor;
                // Curve nodes are added only for curves that exist and hold data, so node Index
                // can differ from curve index if an earlier curve is empty. ShowCurve reads the
                // curve index from the node's Tag.
                curveNode.Tag = j;
                if (j < mainForm.CurveGroups[i].Count && mainForm.CurveGroups[i][j].Values.Count > 0) { groupNode.Nodes.Add(curveNode); }
            }
        }
        try
        {
            // Selects the first curve of the first enabled and visible layer, which raises
            // groupTree_AfterSelect and draws it. If that layer has no curve nodes, Nodes[0]
            // throws, and the catch ends the search with nothing selected.
            for (k = 0; k < mainForm.Layers.Count; k++)
            {
                if (mainForm.Layers[k].GetIsEnabled() && mainForm.Layers[k].GetIsVisible()) { groupTree.SelectedNode = groupTree.Nodes[k].Nodes[0]; break; }
            }
        }
        catch (Exception) { }
        variableTree.Nodes.Clear();
        rootNode = new TreeNode();
        rootNode.Text = ResourceStringCache.GetString(123385522);
        variableTree.Nodes.Add(rootNode);
        TreeNode markerNode;
        foreach (SoilCurve curve in mainForm.Markers)
        {
            // One marker name is left out. variableTree_AfterSelect turns a child's Index into
            // Markers[Index + 1], which lines up only when the left-out marker is Markers[0].
            if (curve.name != ResourceStringCache.GetString(123383507)) { markerNode = new TreeNode(); markerNode.Text = curve.name; rootNode.Nodes.Add(markerNode); }
        }
        variableTree.ExpandAll();
        // Selecting the first marker raises variableTree_AfterSelect, which fills the section
        // graph. The catch covers an empty marker list.
        try { variableTree.SelectedNode = variableTree.Nodes[0].Nodes[0]; }
        catch (Exception) { }
    }

    void OnColorChanged(object sender, ColorChangedEventArgs e)
    {
        RefreshComparison();
    }

    void groupTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // Root nodes are layers, not curves, so only child selections draw anything.
        if (e.Node.Parent != null) { ShowCurve(e.Node); } //parent
    }

    /// <summary>
    /// Replaces the profile graph's curve with the chosen curve's values and titles the graph with
    /// the layer label and, where one exists, its Labels entry.
    /// </summary>
    void ShowCurve(TreeNode node)
    {
        curveGroupIndex = node.Parent.Index; curveIndex = (int)node.Tag;
        int position = 1;
        PointPairList points = new PointPairList();
        GraphPane pane;
        Color color;
        // X is the 1-based position of each value. For example, values 3.5 and 4.1 become the
        // points (1, 3.5) and (2, 4.1).
        foreach (float value in mainForm.CurveGroups[curveGroupIndex][curveIndex].Values)
        {
            points.Add(position, value);
            position++;
        }
        pane = profileGraph.GraphPane;
        // Only the first curve is removed, which is the one an earlier ShowCurve call added.
        if (pane.CurveList.Count > 0) { pane.CurveList.RemoveAt(0); }
        color = Color.DodgerBlue;
        // Curves of hidden layers, whose nodes are gray, are drawn in a muted color.
        if (node.ForeColor == Color.Gray) { color = Color.LightSlateGray; }
        // The title includes the Labels entry only when one exists for this group.
        if (mainForm.ModelData.Labels.Count > curveGroupIndex) { profileGraph.GraphPane.Title.Text = ResourceStringCache.GetString(123352191) + mainForm.Layers[curveGroupIndex].GetLabel() + ResourceStringCache.GetString(123352067) + mainForm.ModelData.Labels[curveGroupIndex]; }
        else { profileGraph.GraphPane.Title.Text = ResourceStringCache.GetString(123352089); }
        LineItem line = pane.AddCurve(ResultKind.Average.ToString(), points, color, SymbolType.Circle);
        line.Tag = ResourceStringCache.GetString(123352102);
        line.Symbol.Fill = new Fill(Color.White);
        line.Line.Style = DashStyle.Solid;
        line.Line.Width = 2;
        // AxisChange recomputes the scales for the new data, and Invalidate repaints the control.
        profileGraph.AxisChange(); profileGraph.Invalidate();
    }

    void histogramRadio_CheckedChanged(object sender, EventArgs e)
    {
        // Each plot-type handler reruns SetupComparisonAxes(1), which also undoes marker mode's
        // dual axes, then sets a title and replots through RefreshComparison.
        if (histogramRadio.Checked) { SetupComparisonAxes(1); comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123353019); RefreshComparison(); }
    }

    void centerRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (centerRadio.Checked) { SetupComparisonAxes(1); comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352267); RefreshComparison(); }
    }

    void zAxisRadio_CheckedChanged(object sender, EventArgs e)
    {
        // In z mode, PlotValues puts zValues on X and the samples on Y. That is why the value
        // radio handlers write their title to the Y axis when zAxisRadio is checked.
        if (zAxisRadio.Checked) { SetupComparisonAxes(1); comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123352283); RefreshComparison(); }
    }

    /// <summary>
    /// Marker mode switches the comparison graph to the dual-axis layout and plots the current
    /// marker. The name label is enabled only while this mode is on.
    /// </summary>
    void markerRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (markerRadio.Checked)
        {
            SetupComparisonAxes(2);
            markerNameLabel.Enabled = true;
            toolTip.SetToolTip(markerNameLabel, markerNameLabel.Text);
            PlotMarker(markerIndex);
        }
        else { markerNameLabel.Enabled = false; }
        // A log X axis goes with marker mode. Changing this box raises
        // logXAxisCheck_CheckedChanged, which switches the X axis type and rescales.
        logXAxisCheck.Checked = markerRadio.Checked;
    }

    /// <summary>
    /// The marker option is offered only when the current marker has modelKind 0, is not
    /// Markers[0], and delta or epsilon is the selected value. In the other case it is unchecked,
    /// histogram mode is restored and the option is disabled.
    /// </summary>
    void UpdateMarkerAvailability()
    {
        if (mainForm.Markers[markerIndex].modelKind == 0 && markerIndex != 0)
        {
            // This branch only disables the option and does not uncheck it, so the alpha, beta and
            // root handlers leave marker mode themselves afterwards.
            if (alphaRadio.Checked || betaRadio.Checked || rootRadio.Checked) { markerRadio.Enabled = false; return; }
            if (deltaRadio.Checked || epsilonRadio.Checked) { markerRadio.Enabled = true; return; }
        }
        else
        {
            // Checking histogramRadio raises its handler, which resets the axes and replots.
            if (markerRadio.Checked) { markerRadio.Checked = false; histogramRadio.Checked = true; }
            markerRadio.Enabled = false;
        }
    }

    void logXAxisCheck_CheckedChanged(object sender, EventArgs e)
    {
        // Both log boxes act only on comparisonGraph.
        if (logXAxisCheck.Checked == false) { comparisonGraph.GraphPane.XAxis.Type = AxisType.Linear; }
        if (logXAxisCheck.Checked == true) { comparisonGraph.GraphPane.XAxis.Type = AxisType.Log; }
        comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
    }

    void logYAxisCheck_CheckedChanged(object sender, EventArgs e)
    {
        // The Y and Y2 axes always switch together, so the marker plot's two scales keep the same
        // type.
        if (logYAxisCheck.Checked == false) { comparisonGraph.GraphPane.YAxis.Type = AxisType.Linear; }
        if (logYAxisCheck.Checked == false) { comparisonGraph.GraphPane.Y2Axis.Type = AxisType.Linear; }
        if (logYAxisCheck.Checked == true) { comparisonGraph.GraphPane.YAxis.Type = AxisType.Log; }
        if (logYAxisCheck.Checked == true) { comparisonGraph.GraphPane.Y2Axis.Type = AxisType.Log; }
        comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
    }

    void variableCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Recollects the samples for the new variable before any plot reads them.
        CollectValues(variableCombo.SelectedIndex); RefreshComparison();
    }

    /// <summary>
    /// Reruns the handler of whichever value radio is checked, so the plot is redrawn after the
    /// data or plot type changes. The marker handler runs last, so when marker mode is on, its plot
    /// replaces any histogram drawn before it.
    /// </summary>
    void RefreshComparison()
    {
        if (alphaRadio.Checked) { alphaRadio_CheckedChanged(null, null); }
        if (betaRadio.Checked) { betaRadio_CheckedChanged(null, null); }
        if (deltaRadio.Checked) { deltaRadio_CheckedChanged(null, null); }
        if (rootRadio.Checked) { rootRadio_CheckedChanged(null, null); }
        if (epsilonRadio.Checked) { epsilonRadio_CheckedChanged(null, null); }
        if (markerRadio.Checked) { markerRadio_CheckedChanged(null, null); }
    }

    void alphaRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (alphaRadio.Checked)
        {
            // In z mode the value is on the Y axis, so its title goes there.
            if (zAxisRadio.Checked == false) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123352302); }
            else { comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352304); }
            // betaValues is filled in the same pass as every other list, so a non-empty betaValues
            // means alphaValues has samples as well.
            if (betaValues != null && betaValues.Count > 0)
            {
                averageValueLabel.Text = alphaValues.Average().ToString(ResourceStringCache.GetString(123385388)) + ResourceStringCache.GetString(123352219);
                PlotValues(alphaValues);
                comparisonGraph.GraphPane.XAxis.Scale.Format = ResourceStringCache.GetString(123385388);
                comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
            }
            UpdateMarkerAvailability();
            // Alpha cannot be shown in marker mode, so this returns to histogram mode and a linear
            // X axis.
            if (markerRadio.Checked) { histogramRadio.Checked = true; logXAxisCheck.Checked = false; }

        }
    }
    void betaRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (betaRadio.Checked)
        {
            if (zAxisRadio.Checked == false) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123403523); }
            else { comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123403523); }
            if (betaValues != null && betaValues.Count > 0)
            {
                averageValueLabel.Text = betaValues.Average().ToString(ResourceStringCache.GetString(123381830));
                PlotValues(betaValues);
                comparisonGraph.GraphPane.XAxis.Scale.Format = ResourceStringCache.GetString(123381830);
                comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
            }
            UpdateMarkerAvailability();
            if (markerRadio.Checked) { histogramRadio.Checked = true; logXAxisCheck.Checked = false; }
        }
    }
    void deltaRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (deltaRadio.Checked)
        {
            if (zAxisRadio.Checked == false) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123352212); }
            else { comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352212); }
            // In marker mode the X title is replaced with the marker plot's own title.
            if (markerRadio.Checked) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123402137); }
            if (betaValues != null && betaValues.Count > 0)
            {
                averageValueLabel.Text = (deltaValues.Average().ToString(ResourceStringCache.GetString(123404156)) + ResourceStringCache.GetString(123352240));
                PlotValues(deltaValues);
                comparisonGraph.GraphPane.XAxis.Scale.Format = ResourceStringCache.GetString(123404156);
                comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
            }
        }
        // These two calls sit outside the Checked test, so they also run when delta is being
        // unchecked. With marker mode on, PlotMarker redraws over the delta histogram plotted
        // above.
        UpdateMarkerAvailability();
        if (markerRadio.Checked) { PlotMarker(markerIndex); }
    }
    void rootRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (rootRadio.Checked)
        {
            if (zAxisRadio.Checked == false) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123391125); }
            else { comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123391125); }
            if (betaValues != null && betaValues.Count > 0)
            {
                averageValueLabel.Text = rootValues.Average().ToString(ResourceStringCache.GetString(123385388)) + ResourceStringCache.GetString(123352386);
                PlotValues(rootValues);
                comparisonGraph.GraphPane.XAxis.Scale.Format = ResourceStringCache.GetString(123385388);
                comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
            }
        }
        UpdateMarkerAvailability();
        // Like alpha, root values are not offered in marker mode. This runs on both the check and
        // the uncheck event.
        if (markerRadio.Checked) { histogramRadio.Checked = true; logXAxisCheck.Checked = false; }
    }
    void epsilonRadio_CheckedChanged(object sender, EventArgs e)
    {
        if (epsilonRadio.Checked)
        {
            if (zAxisRadio.Checked == false) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123352413); }
            else { comparisonGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352413); }

            if (markerRadio.Checked) { comparisonGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123402137); }
            if (betaValues != null && betaValues.Count > 0)
            {
                averageValueLabel.Text = epsilonValues.Average().ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123352421);
                PlotValues(epsilonValues);
                comparisonGraph.GraphPane.XAxis.Scale.Format = ResourceStringCache.GetString(123381830);
                comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
            }
        }
        UpdateMarkerAvailability();
        // Epsilon, like delta, keeps marker mode and redraws the marker plot.
        if (markerRadio.Checked) { PlotMarker(markerIndex); }
    }

    /// <summary>
    /// Gathers, for the report variable at combo position variable, the samples of every node whose
    /// MaterialIndex matches, across all visible layers and flagged curves. It then fills the min,
    /// max, count and distribution fields.
    /// </summary>
    void CollectValues(int variable)
    {
        // Combo position 0 maps to ReportItems[1]. A SelectedIndex of -1 maps to ReportItems[0].
        reportIndex = variable + 1;
        markerIndex = mainForm.ReportItems[reportIndex].Id();
        // The marker name is shown only for modelKind 0 markers, and markerRadio's text changes
        // with the kind.
        if (mainForm.Markers[markerIndex].modelKind != 0)
        {
            markerNameLabel.Visible = false;
            markerRadio.Text = ResourceStringCache.GetString(123352434);
        }
        else
        {
            markerNameLabel.Visible = true;
            markerNameLabel.Text = mainForm.Markers[markerIndex].name;
            markerRadio.Text = ResourceStringCache.GetString(123352362);
        }
        // New lists are created on every call instead of being cleared, so values from an earlier
        // variable never mix into this one.
        alphaValues = new List<double>(); betaValues = new List<double>(); deltaValues = new List<double>(); rootValues = new List<double>(); epsilonValues = new List<double>(); centerYValues = new List<double>();
        zValues = new List<double>();

        scaledDeltaPoints = new PointPairList(); scaledEpsilonPoints = new PointPairList();
        // Starting at double.MinValue means any scaled z replaces it. If no node matches, it stays
        // at that value.
        maxScaledZ = double.MinValue;
        int i; int row; int col; int j;
        for (i = 0; i < mainForm.Layers.Count; i++)
        {
            if (mainForm.Layers[i].GetIsVisible())
            {
                for (j = 0; j < mainForm.Layers[i].GetMultiplier(); j++)
                {
                    float scaled; float factor;
                    // Only curves whose flag is set contribute samples. RefreshAll sets these
                    // flags from the tree node colors.
                    if (mainForm.Layers[i].Flags[j])
                    {
                        for (row = 0; row < mainForm.ModelData.Width; row++)
                        {
                            for (col = 0; col < mainForm.ModelData.NodesByLayer[row].Count(); col++)
                            {
                                // Nodes are matched by MaterialIndex against reportIndex, so only
                                // the selected variable's nodes contribute.
                                if (mainForm.ModelData.NodesByLayer[row][col].MaterialIndex == reportIndex)
                                {
                                    alphaValues.Add(mainForm.ModelData.NodesByLayer[row][col].SamplesAlpha[i][j]);
                                    betaValues.Add(mainForm.ModelData.NodesByLayer[row][col].SamplesBeta[i][j]);
                                    // Delta is stored times 1000 and epsilon times 100. The min
                                    // and max boxes, the averages and the plots all show these
                                    // multiplied values.
                                    deltaValues.Add(mainForm.ModelData.NodesByLayer[row][col].SamplesDelta[i][j] * 1000f);
                                    // Root is sqrt(delta × 1000 / alpha × 9.81). For example,
                                    // delta 0.004 and alpha 4 give 4 / 4 = 1, then × 9.81 = 9.81,
                                    // so the root is about 3.13.
                                    rootValues.Add(Math.Sqrt(mainForm.ModelData.NodesByLayer[row][col].SamplesDelta[i][j] * 1000f / mainForm.ModelData.NodesByLayer[row][col].SamplesAlpha[i][j] * 9.81));
                                    epsilonValues.Add(mainForm.ModelData.NodesByLayer[row][col].SamplesEpsilon[i][j] * 100f);
                                    centerYValues.Add(mainForm.ModelData.NodesByLayer[row][col].Center.Y);
                                    zValues.Add(mainForm.ModelData.NodesByLayer[row][col].SeriesZ[i][j]);
                                    factor = mainForm.Layers[i].Offset;
                                    // A layer Offset of 0 is replaced by 0.65. A SeriesZ of 10
                                    // then scales to 6.5.
                                    if (factor == 0) { factor = 0.65f; }
                                    scaled = mainForm.ModelData.NodesByLayer[row][col].SeriesZ[i][j] * factor;
                                    if (scaled > maxScaledZ) { maxScaledZ = scaled; }

                                    // The y value divides delta × 1000 by the matched variable's
                                    // Scale(). For example, delta 0.002 with Scale() 4 gives 2 / 4
                                    // = 0.5.
                                    scaledDeltaPoints.Add(scaled, mainForm.ModelData.NodesByLayer[row][col].SamplesDelta[i][j] * 1000f / mainForm.ReportItems[mainForm.ModelData.NodesByLayer[row][col].MaterialIndex].Scale());
                                    scaledEpsilonPoints.Add(scaled, mainForm.ModelData.NodesByLayer[row][col].SamplesEpsilon[i][j] * 100f);
                                }
                            }
                        }

                    }
                }
            }
        }
        // Min and Max are taken only when the list has entries, because LINQ Min and Max throw on
        // an empty list.
        if (alphaValues.Count > 0) { alphaMinBox.Text = (alphaValues.Min().ToString(ResourceStringCache.GetString(123385388))); } else { alphaMinBox.Text = (ResourceStringCache.GetString(123385388)); }
        if (alphaValues.Count > 0) { alphaMaxBox.Text = (alphaValues.Max().ToString(ResourceStringCache.GetString(123385388))); } else { alphaMaxBox.Text = (ResourceStringCache.GetString(123385388)); }
        if (betaValues.Count > 0) { betaMinBox.Text = (betaValues.Min().ToString(ResourceStringCache.GetString(123381830))); } else { betaMinBox.Text = (ResourceStringCache.GetString(123381830)); }
        if (betaValues.Count > 0) { betaMaxBox.Text = (betaValues.Max().ToString(ResourceStringCache.GetString(123381830))); } else { betaMaxBox.Text = (ResourceStringCache.GetString(123381830)); }
        if (deltaValues.Count > 0) { deltaMinBox.Text = (deltaValues.Min().ToString(ResourceStringCache.GetString(123404156))); } else { deltaMinBox.Text = (ResourceStringCache.GetString(123404156)); }
        if (deltaValues.Count > 0) { deltaMaxBox.Text = (deltaValues.Max().ToString(ResourceStringCache.GetString(123404156))); } else { deltaMaxBox.Text = (ResourceStringCache.GetString(123404156)); }
        if (rootValues.Count > 0) { rootMinBox.Text = (rootValues.Min().ToString(ResourceStringCache.GetString(123385388))); } else { rootMinBox.Text = (ResourceStringCache.GetString(123404156)); }
        if (rootValues.Count > 0) { rootMaxBox.Text = (rootValues.Max().ToString(ResourceStringCache.GetString(123385388))); } else { rootMaxBox.Text = (ResourceStringCache.GetString(123404156)); }
        if (epsilonValues.Count > 0) { epsilonMinBox.Text = (epsilonValues.Min().ToString(ResourceStringCache.GetString(123381830))); } else { epsilonMinBox.Text = (ResourceStringCache.GetString(123381830)); }
        if (epsilonValues.Count > 0) { epsilonMaxBox.Text = (epsilonValues.Max().ToString(ResourceStringCache.GetString(123381830))); } else { epsilonMaxBox.Text = (ResourceStringCache.GetString(123381830)); }
        // Every list has the same count, so alpha's count is the number of matched samples for the
        // whole set.
        countLabel.Text = alphaValues.Count.ToString();
        distributionLabel.Text = mainForm.ReportItems[reportIndex].Distribution.ToString();
    }
    /// <summary>
    /// Replaces the comparison graph's curves with a plot of values in the mode chosen by the
    /// plot-type radios: a 21-bar histogram, values against node center Y, or zValues against
    /// values. Any exception leaves the pane cleared.
    /// </summary>
    void PlotValues(List<double> values)
    {
        GraphPane pane;
        BinWorker worker;
        ValueSet valueSet = new ValueSet();
        valueSet.values = values;
        try
        {
            pane = comparisonGraph.GraphPane;
            if (pane.CurveList.Count > 0) { pane.CurveList.Clear(); }
            // The plot color is read from the same ReportItems entry that CollectValues used.
            seriesColor = mainForm.ReportItems[variableCombo.SelectedIndex + 1].Color();
            // The X range is fixed to the data only when it spans a nonzero width, which avoids a
            // zero-width axis.
            if (valueSet.values.Min() != valueSet.values.Max())
            {
                pane.XAxis.Scale.Min = valueSet.values.Min();
                pane.XAxis.Scale.Max = valueSet.values.Max();
            }
            BinContext context;
            int bin;
            if (histogramRadio.Checked)
            {
                context = new BinContext();
                context.valueSet = valueSet;
                context.binIndex = 0;
                double low;
                // binTotal sets the bin width to (high − low) / 20. The loop below runs bin 0 to
                // 20 inclusive, so it makes 21 bars.
                int binTotal = 20;
                double high = context.valueSet.values.Max();
                low = context.valueSet.values.Min();
                double width = (high - low) / binTotal;
                PointPairList histogram = new PointPairList();
                context.lockObject = new object();
                for (bin = 0; bin <= binTotal; bin++)
                {
                    worker = new BinWorker();
                    worker.context = context;
                    worker.binLow = low + width * bin;
                    // Bins are half-open, [binLow, binHigh). The extra bin 20 starts exactly at
                    // high, so the maximum value is counted. For example, low 2 and high 12 give
                    // width 0.5, and bin 20 is [12, 12.5), which holds 12.
                    worker.binHigh = low + width * (bin + 1);
                    double middle = (worker.binLow + worker.binHigh) / 2;
                    worker.binCount = 0;
                    // Parallel.For tests every value against this one bin on worker threads. It
                    // returns only when all values are done, so binCount is final on the next
                    // line.
                    Parallel.For(0, worker.context.valueSet.values.Count, worker.CountValue);
                    // Each bar sits at its bin's midpoint. Bin 0 in the example above is plotted
                    // at x 2.25.
                    histogram.Add(middle, worker.binCount);
                }
                BarItem bar = pane.AddBar(ResultKind.Average.ToString(), histogram, seriesColor);
                bar.Bar.Border.Width = 1;
                bar.Tag = ResultKind.Property.ToString();
            }
            else if (centerRadio.Checked)
            {
                // Pairs values with centerYValues by position, which relies on CollectValues
                // having added to both lists in the same pass.
                LineItem line = pane.AddCurve(ResultKind.Average.ToString(), valueSet.values.ToArray(), centerYValues.ToArray(), seriesColor, SymbolType.Circle);
                line.Tag = ResultKind.Property.ToString();
                line.Symbol.Size = 7;
                line.Symbol.Fill = new Fill(seriesColor);
                line.Line.IsVisible = false;
            }
            else if (zAxisRadio.Checked)
            {
                // Sample values go on Y against zValues on X.
                LineItem line = pane.AddCurve(ResultKind.Average.ToString(), zValues.ToArray(), valueSet.values.ToArray(), seriesColor, SymbolType.Circle);
                line.Tag = ResultKind.Property.ToString();
                line.Symbol.Size = 7;
                line.Symbol.Fill = new Fill(seriesColor);
                line.Line.IsVisible = false;
            }
            comparisonGraph.AxisChange();
            comparisonGraph.Invalidate();
            // RestoreScale undoes any user zoom, so the new data is shown at its full computed
            // range.
            comparisonGraph.RestoreScale(comparisonGraph.GraphPane);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Draws a marker's primary points on Y in red and its secondary points on Y2 in blue. It adds
    /// a dashed vertical line at maxScaledZ and gray realization curves for each visible layer's
    /// flagged curves.
    /// </summary>
    void PlotMarker(int marker)
    {
        int i;
        // The whole curve list is cleared, so the marker plot replaces any histogram or scatter
        // drawn before it.
        GraphPane pane = comparisonGraph.GraphPane; if (pane.CurveList.Count > 0) { pane.CurveList.Clear(); }
        int j;
        // The marker's points are copied into new lists, so the pane holds its own PointPairLists.
        PointPairList primary = new PointPairList(); foreach (PointPair point in mainForm.Markers[marker].primaryPoints) { primary.Add(point.X, point.Y); }
        PointPairList secondary = new PointPairList(); foreach (PointPair point in mainForm.Markers[marker].secondaryPoints) { secondary.Add(point.X, point.Y); }
        LineItem deltaCurve = pane.AddCurve(ResourceStringCache.GetString(123381999), primary, Color.Red, SymbolType.Circle);
        deltaCurve.Line.Style = DashStyle.Solid; deltaCurve.Symbol.IsVisible = true; deltaCurve.Symbol.Fill = new Fill(Color.White); deltaCurve.Symbol.Border.Color = Color.Red; deltaCurve.Line.Width = 2; deltaCurve.Tag = ResourceStringCache.GetString(123381999);
        LineItem epsilonCurve = pane.AddCurve(ResourceStringCache.GetString(123382011), secondary, Color.Blue, SymbolType.Circle);
        // IsY2Axis puts the secondary curve on the right-hand axis that SetupComparisonAxes(2)
        // made visible.
        epsilonCurve.Line.Style = DashStyle.Solid; epsilonCurve.Line.Width = 2; epsilonCurve.Symbol.IsVisible = true; epsilonCurve.Symbol.Fill = new Fill(Color.White); epsilonCurve.Symbol.Border.Color = Color.Blue; epsilonCurve.IsY2Axis = true; epsilonCurve.Tag = ResourceStringCache.GetString(123382011);
        // The two points (maxScaledZ, 0) and (maxScaledZ, 1) form a vertical segment from y 0 to 1
        // at the largest scaled z.
        double[] limitX = { maxScaledZ, maxScaledZ }; double[] limitY = { 0, 1 };
        LineItem limit = pane.AddCurve(ResourceStringCache.GetString(123352358), limitX, limitY, Color.Black, SymbolType.Circle);
        limit.Line.Style = DashStyle.Dash; limit.Line.IsOptimizedDraw = true; limit.Line.IsSmooth = true; limit.Line.Width = 2; limit.Symbol.IsVisible = false; limit.Tag = ResourceStringCache.GetString(123352358);
        // Layers and flags are filtered the same way as in CollectValues, so the realizations
        // match the curves whose samples were gathered.
        for (i = 0; i < mainForm.Layers.Count; i++)
        {
            if (mainForm.Layers[i].GetIsVisible())
            {
                for (j = 0; j < mainForm.Layers[i].GetMultiplier(); j++)
                {
                    // Realization curves are added only where CurveName is non-null, but they plot
                    // PrimaryPoints and SecondaryPoints, so those two are assumed to be present
                    // whenever CurveName is.
                    if (mainForm.Layers[i].Flags[j] && mainForm.NestedResults[marker][i][j].CurveName != null)
                    {
                        LineItem firstRealization = pane.AddCurve(ResultKind.Realization.ToString(), mainForm.NestedResults[marker][i][j].PrimaryPoints, Color.Gray, SymbolType.None);
                        firstRealization.Line.Style = DashStyle.Solid;
                        firstRealization.Line.Width = 1;
                        firstRealization.Tag = ResourceStringCache.GetString(123372975);
                        LineItem secondRealization = pane.AddCurve(ResultKind.Realization.ToString(), mainForm.NestedResults[marker][i][j].SecondaryPoints, Color.Gray, SymbolType.None);
                        secondRealization.Line.Style = DashStyle.Solid;
                        secondRealization.Line.Width = 1;
                        secondRealization.IsY2Axis = true;
                        secondRealization.Tag = ResourceStringCache.GetString(123372988);
                    }
                }
            }
        }
        comparisonGraph.AxisChange(); comparisonGraph.Invalidate();
    }

    /// <summary>
    /// Redraws the section graph for the chosen marker: its primary points on Y, its secondary
    /// points on Y2, and gray realizations for each visible, flagged curve.
    /// </summary>
    void variableTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (e.Node.Parent != null)
        {
            // Child Index 0 maps to Markers[1], which fits FillTrees leaving out one marker,
            // assumed to be Markers[0].
            markerIndex = e.Node.Index + 1;
            int i; int j;
            GraphPane pane;
            PointPairList primary = new PointPairList(); foreach (PointPair point in mainForm.Markers[markerIndex].primaryPoints) { primary.Add(point.X, point.Y); }
            PointPairList secondary = new PointPairList(); foreach (PointPair point in mainForm.Markers[markerIndex].secondaryPoints) { secondary.Add(point.X, point.Y); }
            pane = sectionGraph.GraphPane; if (pane.CurveList.Count > 0) { pane.CurveList.Clear(); }
            LineItem averageCurve = pane.AddCurve(ResultKind.Average.ToString(), primary, Color.Red, SymbolType.Circle);
            averageCurve.Line.Style = DashStyle.Solid; averageCurve.Symbol.Fill = new Fill(Color.White); averageCurve.Line.Width = 2; averageCurve.Tag = ResourceStringCache.GetString(123401327);
            LineItem inputCurve = pane.AddCurve(ResultKind.Input.ToString(), secondary, Color.Blue, SymbolType.Circle);
            inputCurve.Line.Style = DashStyle.Solid; inputCurve.Line.Width = 2; inputCurve.Symbol.Fill = new Fill(Color.White); inputCurve.IsY2Axis = true; inputCurve.Tag = ResourceStringCache.GetString(123401331);
            for (i = 0; i < mainForm.Layers.Count; i++)
            {
                if (mainForm.Layers[i].GetIsVisible())
                {
                    for (j = 0; j < mainForm.Layers[i].GetMultiplier(); j++)
                    {
                        if (mainForm.Layers[i].Flags[j] && mainForm.NestedResults[markerIndex][i][j].CurveName != null)
                        {
                            LineItem firstRealization = pane.AddCurve(ResultKind.Realization.ToString(), mainForm.NestedResults[markerIndex][i][j].PrimaryPoints, Color.Gray, SymbolType.None);
                            firstRealization.Line.Style = DashStyle.Solid;
                            firstRealization.Line.Width = 1;
                            firstRealization.Tag = ResourceStringCache.GetString(123372975);
                            LineItem secondRealization = pane.AddCurve(ResultKind.Realization.ToString(), mainForm.NestedResults[markerIndex][i][j].SecondaryPoints, Color.Gray, SymbolType.None);
                            secondRealization.Line.Style = DashStyle.Solid;
                            secondRealization.Line.Width = 1;
                            secondRealization.IsY2Axis = true;
                            secondRealization.Tag = ResourceStringCache.GetString(123372988);
                        }
                    }
                }
            }
            // AxisChange must run before the step calculation below, because that calculation
            // reads the scale Max and MajorStep values it computes.
            sectionGraph.AxisChange();
            if (sectionGraph.GraphPane.Y2Axis.IsVisible) //scaling
            {
                sectionGraph.GraphPane.Y2Axis.MinorTic.IsOpposite = false;
                sectionGraph.GraphPane.Y2Axis.MajorTic.IsOpposite = false;
                sectionGraph.GraphPane.Y2Axis.MinorTic.IsAllTics = false;
                // Y2's step is scaled so both axes have the same number of major divisions. For
                // example, Y max 10 with step 2 and Y2 max 50 give a Y2 step of 50 × 2 / 10 = 10,
                // so each axis has five divisions.
                sectionGraph.GraphPane.Y2Axis.Scale.MajorStep = sectionGraph.GraphPane.Y2Axis.Scale.Max * sectionGraph.GraphPane.YAxis.Scale.MajorStep / sectionGraph.GraphPane.YAxis.Scale.Max;
            }
            sectionGraph.Invalidate();
        }
    }

    /// <summary>
    /// Records the layer of the clicked node, whether a root or a child, and sets the toggle item's
    /// text. The context menu is attached only when the node is selected and its layer is locked,
    /// so unlocked layers get no menu.
    /// </summary>
    void groupTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        if (e.Node != null)
        {
            if (e.Node.IsSelected && e.Node.Parent == null) { selectedGroup = e.Node.Index; }
            if (e.Node.IsSelected && e.Node.Parent != null) { selectedGroup = e.Node.Parent.Index; }
        }
        // The bounds check stops a stale or negative selectedGroup from indexing Layers.
        if (selectedGroup > -1 && selectedGroup < mainForm.Layers.Count)
        {
            if (mainForm.Layers[selectedGroup].GetIsVisible()) { toggleGroupItem.Text = ResourceStringCache.GetString(123352518); }
            else { toggleGroupItem.Text = ResourceStringCache.GetString(123352528); }
            if (e.Node.IsSelected && mainForm.Layers[selectedGroup].GetIsLocked())
            {
                groupTree.ContextMenuStrip = groupMenu;
            }
            else
            {
                groupTree.ContextMenuStrip = null;
            }
        }
    }

    /// <summary>
    /// Flips the selected layer's visible and enabled state and recolors its nodes gray or black.
    /// It then redraws each child's curve and rewrites everything through RefreshAll.
    /// </summary>
    void toggleGroupItem_Click(object sender, EventArgs e) //«Display selected “Layer”»
    {
        if (mainForm.Layers[selectedGroup].GetIsVisible())
        {
            mainForm.Layers[selectedGroup].SetIsVisible(false);
            mainForm.Layers[selectedGroup].SetIsEnabled(false);
            groupTree.Nodes[selectedGroup].ForeColor = System.Drawing.Color.Gray;
            foreach (TreeNode node in groupTree.Nodes[selectedGroup].Nodes)
            {
                // ShowCurve runs for every child in turn and replaces the curve each time, so the
                // profile graph ends up showing the last child's curve in the new color.
                node.ForeColor = Color.Gray; ShowCurve(node);
            }
        }
        else if (!mainForm.Layers[selectedGroup].GetIsVisible())
        {
            mainForm.Layers[selectedGroup].SetIsVisible(true);
            mainForm.Layers[selectedGroup].SetIsEnabled(true);
            groupTree.Nodes[selectedGroup].ForeColor = System.Drawing.Color.Black;
            foreach (TreeNode node in groupTree.Nodes[selectedGroup].Nodes)
            {
                node.ForeColor = Color.Black;
                ShowCurve(node);
            }
        }
        // RefreshAll reads the node colors just set, so the recoloring must happen before this
        // call.
        RefreshAll();
    }
    /// <summary>
    /// Runs ProcessAllLayers, then syncs each layer's enabled state and curve flags from its root
    /// node color. It rewrites that layer's two files in parallel when it has curves, and finally
    /// exports and applies settings across all layers.
    /// </summary>
    public void RefreshAll() //change detected «Layer»
    {
        // Runs before the row loop, so the flags the loop sets below take effect only in the file
        // writes and calls that follow.
        ParallelSweeper.ProcessAllLayers(mainForm);
        // The cursor object carries the row index into the two Parallel.Invoke delegates, which
        // read rowIndex when they run.
        RowCursor cursor = new RowCursor(); cursor.rowIndex = 0; cursor.owner = this;
        while (cursor.rowIndex < mainForm.Layers.Count)
        {
            int j; int k;
            // Only black or gray roots change state. FillTrees leaves most roots at their default
            // ForeColor, which matches neither color, so those layers keep their enabled state and
            // flags.
            if (groupTree.Nodes[cursor.rowIndex].ForeColor == System.Drawing.Color.Black)
            {
                mainForm.Layers[cursor.rowIndex].SetIsEnabled(true);
                for (j = 0; j < mainForm.Layers[cursor.rowIndex].GetMultiplier(); j++) { mainForm.Layers[cursor.rowIndex].Flags[j] = true; }
            }
            else if (groupTree.Nodes[cursor.rowIndex].ForeColor == System.Drawing.Color.Gray)
            {
                mainForm.Layers[cursor.rowIndex].SetIsEnabled(false);
                for (k = 0; k < mainForm.Layers[cursor.rowIndex].GetMultiplier(); k++) { mainForm.Layers[cursor.rowIndex].Flags[k] = false; }
            }
            if (mainForm.CurveGroups[cursor.rowIndex].Count > 0)
            {
                // Parallel.Invoke blocks until both writes finish, so rowIndex is never moved on
                // while a delegate is still reading it.
                Parallel.Invoke(() => cursor.ProcessPrimary(), () => cursor.ProcessSecondary());
            }
            int next = cursor.rowIndex;
            cursor.rowIndex = next + 1;
        }
        // These three calls run once, after every layer's files have been written.
        GridExporter3.Export();
        CacheFlusher.Flush();
        ChartChannelUpdater.ApplyAllSettings(mainForm);
    }

    void profileGraph_ContextMenuBuilder(ZedGraphControl sender,
    System.Windows.Forms.ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
    {
        // Each menu build makes a new settings form bound to this graph, which
        // graphSettingsItem_Click later shows.
        settingsForm = new GraphSettingsForm(profileGraph); //graph menu
        AddViewMenuItems(menuStrip);
    }

    void profileGraph_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // A middle-button double click undoes zoom and pan on this graph. The other two graphs do
        // the same below.
        if (e.Button == MouseButtons.Middle)
        {
            GraphPane pane = profileGraph.GraphPane;
            profileGraph.RestoreScale(pane);
        }
    }

    void comparisonGraph_ContextMenuBuilder(ZedGraphControl sender,
    System.Windows.Forms.ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
    {
        settingsForm = new GraphSettingsForm(comparisonGraph);
        AddViewMenuItems(menuStrip);
    }

    void comparisonGraph_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Middle)
        {
            GraphPane pane = comparisonGraph.GraphPane;
            comparisonGraph.RestoreScale(pane);
        }
    }

    void sectionGraph_ContextMenuBuilder(ZedGraphControl sender, System.Windows.Forms.ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
    {
        settingsForm = new GraphSettingsForm(sectionGraph);
        AddViewMenuItems(menuStrip);
    }

    void sectionGraph_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Middle)
        {
            GraphPane pane = sectionGraph.GraphPane;
            sectionGraph.RestoreScale(pane);
        }
    }

    void MainForm2_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set in InitializeComponent, so Escape closes the form even while a child
        // control has focus.
        if (e.KeyCode == Keys.Escape) { this.Close(); }
    }

    /// <summary>
    /// Disposes the components container, which owns groupMenu and toolTip, before the base form
    /// cleans up its controls.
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
    /// Creates the three tab pages, their graphs, trees, statistics boxes and radio groups, plus
    /// the status strip, layer menu and tooltip. It also wires every handler in this form.
    /// histogramRadio starts checked, so the comparison tab opens in histogram mode.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new TabControl();
        this.profileTab = new TabPage();
        this.groupsBox = new GroupBox();
        this.infoGroup = new GroupBox();
        this.infoLabel = new System.Windows.Forms.Label();
        this.profileGraph = new ZedGraphControl();
        this.comparisonTab = new TabPage();
        this.axisGroup = new GroupBox();
        this.logXAxisCheck = new CheckBox();
        this.logYAxisCheck = new CheckBox();
        this.plotTypeGroup = new GroupBox();
        this.markerNameLabel = new System.Windows.Forms.Label();
        this.markerCaptionLabel = new System.Windows.Forms.Label();
        this.markerRadio = new RadioButton();
        this.histogramRadio = new RadioButton();
        this.centerRadio = new RadioButton();
        this.zAxisRadio = new RadioButton();
        this.variableLabel = new System.Windows.Forms.Label();
        this.variableCombo = new ComboBox();
        this.statisticsGroup = new GroupBox();
        this.countLabel = new System.Windows.Forms.Label();
        this.countCaptionLabel = new System.Windows.Forms.Label();
        this.rootRadio = new RadioButton();
        this.distributionCaptionLabel = new System.Windows.Forms.Label();
        this.rootMaxBox = new TextBox();
        this.distributionLabel = new System.Windows.Forms.Label();
        this.rootMinBox = new TextBox();
        this.averageValueLabel = new System.Windows.Forms.Label();
        this.alphaMaxBox = new TextBox();
        this.averageLabel = new System.Windows.Forms.Label();
        this.epsilonRadio = new RadioButton();
        this.maxHeaderLabel = new System.Windows.Forms.Label();
        this.betaMaxBox = new TextBox();
        this.betaMinBox = new TextBox();
        this.minHeaderLabel = new System.Windows.Forms.Label();
        this.deltaRadio = new RadioButton();
        this.epsilonMaxBox = new TextBox();
        this.alphaMinBox = new TextBox();
        this.deltaMaxBox = new TextBox();
        this.betaRadio = new RadioButton();
        this.epsilonMinBox = new TextBox();
        this.deltaMinBox = new TextBox();
        this.alphaRadio = new RadioButton();
        this.comparisonGraph = new ZedGraphControl();
        this.sectionTab = new TabPage();
        this.sectionVariableLabel = new System.Windows.Forms.Label();
        this.sectionVariableCombo = new ComboBox();
        this.variableGroup = new GroupBox();
        this.variableTree = new TreeView();
        this.sectionGraph = new ZedGraphControl();
        this.statusStrip = new StatusStrip();
        this.curveStatusLabel = new ToolStripStatusLabel();
        this.pointStatusLabel = new ToolStripStatusLabel();
        this.positionStatusLabel = new ToolStripStatusLabel();
        this.groupMenu = new ContextMenuStrip(this.components);
        this.toggleGroupItem = new ToolStripMenuItem();
        this.toolTip = new ToolTip(this.components);
        this.groupTree = new TreeView();
        this.tabControl.SuspendLayout();
        this.profileTab.SuspendLayout();
        this.groupsBox.SuspendLayout();
        this.infoGroup.SuspendLayout();
        this.comparisonTab.SuspendLayout();
        this.axisGroup.SuspendLayout();
        this.plotTypeGroup.SuspendLayout();
        this.statisticsGroup.SuspendLayout();
        this.sectionTab.SuspendLayout();
        this.variableGroup.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.groupMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tabControl.Controls.Add(this.profileTab);
        this.tabControl.Controls.Add(this.comparisonTab);
        this.tabControl.Controls.Add(this.sectionTab);
        this.tabControl.Location = new Point(12, 12);
        this.tabControl.Name = ResourceStringCache.GetString(123387063);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new Size(825, 470);
        this.tabControl.TabIndex = 0;
        this.tabControl.Selected += new TabControlEventHandler(this.tabControl_Selected);
        // 
        // profileTab
        // 
        this.profileTab.Controls.Add(this.groupsBox);
        this.profileTab.Controls.Add(this.infoGroup);
        this.profileTab.Controls.Add(this.profileGraph);
        this.profileTab.Location = new Point(4, 22);
        this.profileTab.Name = ResourceStringCache.GetString(123387642);
        this.profileTab.Padding = new Padding(3);
        this.profileTab.Size = new Size(817, 444);
        this.profileTab.TabIndex = 0;
        this.profileTab.Text = ResourceStringCache.GetString(123386833);
        this.profileTab.UseVisualStyleBackColor = true;
        // 
        // groupsBox
        // 
        this.groupsBox.Controls.Add(this.groupTree);
        this.groupsBox.Location = new Point(6, 6);
        this.groupsBox.Name = ResourceStringCache.GetString(123373095);
        this.groupsBox.Size = new Size(200, 378);
        this.groupsBox.TabIndex = 136;
        this.groupsBox.TabStop = false;
        this.groupsBox.Text = ResourceStringCache.GetString(123352546);
        // 
        // infoGroup
        // 
        this.infoGroup.Controls.Add(this.infoLabel);
        this.infoGroup.Location = new Point(6, 390);
        this.infoGroup.Name = ResourceStringCache.GetString(123371936);
        this.infoGroup.Size = new Size(200, 48);
        this.infoGroup.TabIndex = 135;
        this.infoGroup.TabStop = false;
        this.infoGroup.Text = ResourceStringCache.GetString(123352562);
        // 
        // infoLabel
        // 
        this.infoLabel.AutoSize = true;
        this.infoLabel.Location = new Point(6, 25);
        this.infoLabel.Name = ResourceStringCache.GetString(123352449);
        this.infoLabel.Size = new Size(34, 13);
        this.infoLabel.TabIndex = 134;
        this.infoLabel.Text = ResourceStringCache.GetString(123352465);
        // 
        // profileGraph
        // 
        this.profileGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.profileGraph.IsShowCopyMessage = false;
        this.profileGraph.Location = new Point(212, 12);
        this.profileGraph.Name = ResourceStringCache.GetString(123352492);
        this.profileGraph.PointDateFormat = ResourceStringCache.GetString(123381830);
        this.profileGraph.PointValueFormat = ResourceStringCache.GetString(123381830);
        this.profileGraph.ScrollGrace = 0;
        this.profileGraph.ScrollMaxX = 0;
        this.profileGraph.ScrollMaxY = 0;
        this.profileGraph.ScrollMaxY2 = 0;
        this.profileGraph.ScrollMinX = 0;
        this.profileGraph.ScrollMinY = 0;
        this.profileGraph.ScrollMinY2 = 0;
        this.profileGraph.SelectModifierKeys = Keys.None;
        this.profileGraph.Size = new Size(599, 426);
        this.profileGraph.TabIndex = 5;
        this.profileGraph.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.profileGraph_ContextMenuBuilder);
        this.profileGraph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
        this.profileGraph.MouseDoubleClick += new MouseEventHandler(this.profileGraph_MouseDoubleClick);
        // 
        // comparisonTab
        // 
        this.comparisonTab.Controls.Add(this.axisGroup);
        this.comparisonTab.Controls.Add(this.plotTypeGroup);
        this.comparisonTab.Controls.Add(this.variableLabel);
        this.comparisonTab.Controls.Add(this.variableCombo);
        this.comparisonTab.Controls.Add(this.statisticsGroup);
        this.comparisonTab.Controls.Add(this.comparisonGraph);
        this.comparisonTab.Location = new Point(4, 22);
        this.comparisonTab.Name = ResourceStringCache.GetString(123352499);
        this.comparisonTab.Padding = new Padding(3);
        this.comparisonTab.Size = new Size(817, 444);
        this.comparisonTab.TabIndex = 1;
        this.comparisonTab.Text = ResourceStringCache.GetString(123396453);
        this.comparisonTab.UseVisualStyleBackColor = true;
        // 
        // axisGroup
        // 
        this.axisGroup.Controls.Add(this.logXAxisCheck);
        this.axisGroup.Controls.Add(this.logYAxisCheck);
        this.axisGroup.Location = new Point(6, 387);
        this.axisGroup.Name = ResourceStringCache.GetString(123390550);
        this.axisGroup.Size = new Size(200, 50);
        this.axisGroup.TabIndex = 162;
        this.axisGroup.TabStop = false;
        this.axisGroup.Text = ResourceStringCache.GetString(123351617);
        // 
        // logXAxisCheck
        // 
        this.logXAxisCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.logXAxisCheck.AutoSize = true;
        this.logXAxisCheck.Location = new Point(18, 22);
        this.logXAxisCheck.Name = ResourceStringCache.GetString(123348609);
        this.logXAxisCheck.RightToLeft = RightToLeft.No;
        this.logXAxisCheck.Size = new Size(76, 17);
        this.logXAxisCheck.TabIndex = 160;
        this.logXAxisCheck.Text = ResourceStringCache.GetString(123351645);
        this.logXAxisCheck.UseVisualStyleBackColor = true;
        this.logXAxisCheck.CheckedChanged += new EventHandler(this.logXAxisCheck_CheckedChanged);
        // 
        // logYAxisCheck
        // 
        this.logYAxisCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.logYAxisCheck.AutoSize = true;
        this.logYAxisCheck.Location = new Point(117, 22);
        this.logYAxisCheck.Name = ResourceStringCache.GetString(123348656);
        this.logYAxisCheck.Size = new Size(76, 17);
        this.logYAxisCheck.TabIndex = 161;
        this.logYAxisCheck.Text = ResourceStringCache.GetString(123351660);
        this.logYAxisCheck.UseVisualStyleBackColor = true;
        this.logYAxisCheck.CheckedChanged += new EventHandler(this.logYAxisCheck_CheckedChanged);
        // 
        // plotTypeGroup
        // 
        this.plotTypeGroup.Controls.Add(this.markerRadio);
        this.plotTypeGroup.Controls.Add(this.markerNameLabel);
        this.plotTypeGroup.Controls.Add(this.markerCaptionLabel);
        this.plotTypeGroup.Controls.Add(this.histogramRadio);
        this.plotTypeGroup.Controls.Add(this.centerRadio);
        this.plotTypeGroup.Controls.Add(this.zAxisRadio);
        this.plotTypeGroup.Location = new Point(6, 305);
        this.plotTypeGroup.Name = ResourceStringCache.GetString(123373184);
        this.plotTypeGroup.Size = new Size(200, 76);
        this.plotTypeGroup.TabIndex = 152;
        this.plotTypeGroup.TabStop = false;
        this.plotTypeGroup.Text = ResourceStringCache.GetString(123351667);
        // 
        // markerNameLabel
        // 
        this.markerNameLabel.Enabled = false;
        this.markerNameLabel.Location = new Point(57, 50);
        this.markerNameLabel.Name = ResourceStringCache.GetString(123351566);
        this.markerNameLabel.RightToLeft = RightToLeft.No;
        this.markerNameLabel.Size = new Size(133, 14);
        this.markerNameLabel.TabIndex = 84;
        this.markerNameLabel.Text = ResourceStringCache.GetString(123385222);
        this.markerNameLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // markerCaptionLabel
        // 
        this.markerCaptionLabel.Location = new Point(61, 47);
        this.markerCaptionLabel.Name = ResourceStringCache.GetString(123383871);
        this.markerCaptionLabel.RightToLeft = RightToLeft.No;
        this.markerCaptionLabel.Size = new Size(152, 13);
        this.markerCaptionLabel.TabIndex = 85;
        this.markerCaptionLabel.Text = ResourceStringCache.GetString(123385222);
        this.markerCaptionLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // markerRadio
        // 
        this.markerRadio.AutoSize = true;
        this.markerRadio.Location = new Point(7, 49);
        this.markerRadio.Name = ResourceStringCache.GetString(123351581);
        this.markerRadio.Size = new Size(53, 17);
        this.markerRadio.TabIndex = 152;
        this.markerRadio.Text = ResourceStringCache.GetString(123352362);
        this.markerRadio.UseVisualStyleBackColor = true;
        this.markerRadio.CheckedChanged += new EventHandler(this.markerRadio_CheckedChanged);
        // 
        // histogramRadio
        // 
        this.histogramRadio.AutoSize = true;
        this.histogramRadio.Checked = true;
        this.histogramRadio.Location = new Point(7, 22);
        this.histogramRadio.Name = ResourceStringCache.GetString(123351596);
        this.histogramRadio.Size = new Size(62, 17);
        this.histogramRadio.TabIndex = 149;
        this.histogramRadio.TabStop = true;
        this.histogramRadio.Text = ResourceStringCache.GetString(123351602);
        this.histogramRadio.UseVisualStyleBackColor = true;
        this.histogramRadio.CheckedChanged += new EventHandler(this.histogramRadio_CheckedChanged);
        // 
        // centerRadio
        // 
        this.centerRadio.AutoSize = true;
        this.centerRadio.Location = new Point(73, 22);
        this.centerRadio.Name = ResourceStringCache.GetString(123351757);
        this.centerRadio.Size = new Size(54, 17);
        this.centerRadio.TabIndex = 150;
        this.centerRadio.Text = ResourceStringCache.GetString(123372076);
        this.centerRadio.UseVisualStyleBackColor = true;
        this.centerRadio.CheckedChanged += new EventHandler(this.centerRadio_CheckedChanged);
        // 
        // zAxisRadio
        // 
        this.zAxisRadio.AutoSize = true;
        this.zAxisRadio.Location = new Point(137, 22);
        this.zAxisRadio.Name = ResourceStringCache.GetString(123351772);
        this.zAxisRadio.Size = new Size(52, 17);
        this.zAxisRadio.TabIndex = 151;
        this.zAxisRadio.Text = ResourceStringCache.GetString(123372887);
        this.zAxisRadio.UseVisualStyleBackColor = true;
        this.zAxisRadio.CheckedChanged += new EventHandler(this.zAxisRadio_CheckedChanged);
        // 
        // variableLabel
        // 
        this.variableLabel.AutoSize = true;
        this.variableLabel.Location = new Point(10, 14);
        this.variableLabel.Name = ResourceStringCache.GetString(123379331);
        this.variableLabel.Size = new Size(35, 13);
        this.variableLabel.TabIndex = 82;
        this.variableLabel.Text = ResourceStringCache.GetString(123381960);
        // 
        // variableCombo
        // 
        this.variableCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.variableCombo.FormattingEnabled = true;
        this.variableCombo.Location = new Point(60, 11);
        this.variableCombo.Name = ResourceStringCache.GetString(123351778);
        this.variableCombo.Size = new Size(135, 21);
        this.variableCombo.TabIndex = 81;
        this.variableCombo.SelectedIndexChanged += new EventHandler(this.variableCombo_SelectedIndexChanged);
        // 
        // statisticsGroup
        // 
        this.statisticsGroup.Controls.Add(this.countLabel);
        this.statisticsGroup.Controls.Add(this.countCaptionLabel);
        this.statisticsGroup.Controls.Add(this.rootRadio);
        this.statisticsGroup.Controls.Add(this.distributionCaptionLabel);
        this.statisticsGroup.Controls.Add(this.rootMaxBox);
        this.statisticsGroup.Controls.Add(this.distributionLabel);
        this.statisticsGroup.Controls.Add(this.rootMinBox);
        this.statisticsGroup.Controls.Add(this.averageValueLabel);
        this.statisticsGroup.Controls.Add(this.alphaMaxBox);
        this.statisticsGroup.Controls.Add(this.averageLabel);
        this.statisticsGroup.Controls.Add(this.epsilonRadio);
        this.statisticsGroup.Controls.Add(this.maxHeaderLabel);
        this.statisticsGroup.Controls.Add(this.betaMaxBox);
        this.statisticsGroup.Controls.Add(this.betaMinBox);
        this.statisticsGroup.Controls.Add(this.minHeaderLabel);
        this.statisticsGroup.Controls.Add(this.deltaRadio);
        this.statisticsGroup.Controls.Add(this.epsilonMaxBox);
        this.statisticsGroup.Controls.Add(this.alphaMinBox);
        this.statisticsGroup.Controls.Add(this.deltaMaxBox);
        this.statisticsGroup.Controls.Add(this.betaRadio);
        this.statisticsGroup.Controls.Add(this.epsilonMinBox);
        this.statisticsGroup.Controls.Add(this.deltaMinBox);
        this.statisticsGroup.Controls.Add(this.alphaRadio);
        this.statisticsGroup.Location = new Point(6, 39);
        this.statisticsGroup.Name = ResourceStringCache.GetString(123351798);
        this.statisticsGroup.Size = new Size(200, 260);
        this.statisticsGroup.TabIndex = 8;
        this.statisticsGroup.TabStop = false;
        this.statisticsGroup.Text = ResourceStringCache.GetString(123403930);
        // 
        // countLabel
        // 
        this.countLabel.Location = new Point(118, 187);
        this.countLabel.Name = ResourceStringCache.GetString(123351704);
        this.countLabel.RightToLeft = RightToLeft.No;
        this.countLabel.Size = new Size(72, 14);
        this.countLabel.TabIndex = 70;
        this.countLabel.Text = ResourceStringCache.GetString(123385222);
        this.countLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // countCaptionLabel
        // 
        this.countCaptionLabel.AutoSize = true;
        this.countCaptionLabel.Location = new Point(15, 188);
        this.countCaptionLabel.Name = ResourceStringCache.GetString(123384000);
        this.countCaptionLabel.Size = new Size(97, 13);
        this.countCaptionLabel.TabIndex = 64;
        this.countCaptionLabel.Text = ResourceStringCache.GetString(123351726);
        // 
        // rootRadio
        // 
        this.rootRadio.AutoSize = true;
        this.rootRadio.Location = new Point(7, 125);
        this.rootRadio.Name = ResourceStringCache.GetString(123351733);
        this.rootRadio.Size = new Size(37, 17);
        this.rootRadio.TabIndex = 83;
        this.rootRadio.TabStop = true;
        this.rootRadio.Text = ResourceStringCache.GetString(123391142);
        this.rootRadio.UseVisualStyleBackColor = true;
        this.rootRadio.CheckedChanged += new EventHandler(this.rootRadio_CheckedChanged);
        // 
        // distributionCaptionLabel
        // 
        this.distributionCaptionLabel.AutoSize = true;
        this.distributionCaptionLabel.Location = new Point(15, 238);
        this.distributionCaptionLabel.Name = ResourceStringCache.GetString(123383966);
        this.distributionCaptionLabel.Size = new Size(62, 13);
        this.distributionCaptionLabel.TabIndex = 66;
        this.distributionCaptionLabel.Text = ResourceStringCache.GetString(123351879);
        // 
        // rootMaxBox
        // 
        this.rootMaxBox.Location = new Point(137, 123);
        this.rootMaxBox.Name = ResourceStringCache.GetString(123351915);
        this.rootMaxBox.ReadOnly = true;
        this.rootMaxBox.Size = new Size(53, 20);
        this.rootMaxBox.TabIndex = 82;
        this.rootMaxBox.TextAlign = HorizontalAlignment.Center;
        // 
        // distributionLabel
        // 
        this.distributionLabel.Location = new Point(83, 237);
        this.distributionLabel.Name = ResourceStringCache.GetString(123351931);
        this.distributionLabel.RightToLeft = RightToLeft.No;
        this.distributionLabel.Size = new Size(107, 14);
        this.distributionLabel.TabIndex = 71;
        this.distributionLabel.Text = ResourceStringCache.GetString(123385222);
        this.distributionLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // rootMinBox
        // 
        this.rootMinBox.Location = new Point(74, 123);
        this.rootMinBox.Name = ResourceStringCache.GetString(123351811);
        this.rootMinBox.ReadOnly = true;
        this.rootMinBox.Size = new Size(53, 20);
        this.rootMinBox.TabIndex = 81;
        this.rootMinBox.TextAlign = HorizontalAlignment.Center;
        // 
        // averageValueLabel
        // 
        this.averageValueLabel.Location = new Point(100, 212);
        this.averageValueLabel.Name = ResourceStringCache.GetString(123351827);
        this.averageValueLabel.RightToLeft = RightToLeft.No;
        this.averageValueLabel.Size = new Size(90, 14);
        this.averageValueLabel.TabIndex = 78;
        this.averageValueLabel.Text = ResourceStringCache.GetString(123385222);
        this.averageValueLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // alphaMaxBox
        // 
        this.alphaMaxBox.Location = new Point(137, 42);
        this.alphaMaxBox.Name = ResourceStringCache.GetString(123351840);
        this.alphaMaxBox.ReadOnly = true;
        this.alphaMaxBox.Size = new Size(53, 20);
        this.alphaMaxBox.TabIndex = 9;
        this.alphaMaxBox.TextAlign = HorizontalAlignment.Center;
        // 
        // averageLabel
        // 
        this.averageLabel.AutoSize = true;
        this.averageLabel.Location = new Point(15, 213);
        this.averageLabel.Name = ResourceStringCache.GetString(123384058);
        this.averageLabel.Size = new Size(79, 13);
        this.averageLabel.TabIndex = 77;
        this.averageLabel.Text = ResourceStringCache.GetString(123351862);
        // 
        // epsilonRadio
        // 
        this.epsilonRadio.AutoSize = true;
        this.epsilonRadio.Location = new Point(7, 152);
        this.epsilonRadio.Name = ResourceStringCache.GetString(123352025);
        this.epsilonRadio.Size = new Size(67, 17);
        this.epsilonRadio.TabIndex = 63;
        this.epsilonRadio.TabStop = true;
        this.epsilonRadio.Text = ResourceStringCache.GetString(123382011);
        this.epsilonRadio.UseVisualStyleBackColor = true;
        this.epsilonRadio.CheckedChanged += new EventHandler(this.epsilonRadio_CheckedChanged);
        // 
        // maxHeaderLabel
        // 
        this.maxHeaderLabel.AutoSize = true;
        this.maxHeaderLabel.Location = new Point(135, 21);
        this.maxHeaderLabel.Name = ResourceStringCache.GetString(123387013);
        this.maxHeaderLabel.Size = new Size(56, 13);
        this.maxHeaderLabel.TabIndex = 80;
        this.maxHeaderLabel.Text = ResourceStringCache.GetString(123352046);
        // 
        // betaMaxBox
        // 
        this.betaMaxBox.Location = new Point(137, 69);
        this.betaMaxBox.Name = ResourceStringCache.GetString(123352062);
        this.betaMaxBox.ReadOnly = true;
        this.betaMaxBox.Size = new Size(53, 20);
        this.betaMaxBox.TabIndex = 7;
        this.betaMaxBox.TextAlign = HorizontalAlignment.Center;
        // 
        // betaMinBox
        // 
        this.betaMinBox.Location = new Point(74, 69);
        this.betaMinBox.Name = ResourceStringCache.GetString(123351948);
        this.betaMinBox.ReadOnly = true;
        this.betaMinBox.Size = new Size(53, 20);
        this.betaMinBox.TabIndex = 6;
        this.betaMinBox.TextAlign = HorizontalAlignment.Center;
        // 
        // minHeaderLabel
        // 
        this.minHeaderLabel.AutoSize = true;
        this.minHeaderLabel.Location = new Point(74, 21);
        this.minHeaderLabel.Name = ResourceStringCache.GetString(123387119);
        this.minHeaderLabel.Size = new Size(53, 13);
        this.minHeaderLabel.TabIndex = 79;
        this.minHeaderLabel.Text = ResourceStringCache.GetString(123351954);
        // 
        // deltaRadio
        // 
        this.deltaRadio.AutoSize = true;
        this.deltaRadio.Location = new Point(7, 98);
        this.deltaRadio.Name = ResourceStringCache.GetString(123351970);
        this.deltaRadio.Size = new Size(53, 17);
        this.deltaRadio.TabIndex = 62;
        this.deltaRadio.TabStop = true;
        this.deltaRadio.Text = ResourceStringCache.GetString(123381999);
        this.deltaRadio.UseVisualStyleBackColor = true;
        this.deltaRadio.CheckedChanged += new EventHandler(this.deltaRadio_CheckedChanged);
        // 
        // epsilonMaxBox
        // 
        this.epsilonMaxBox.Location = new Point(137, 150);
        this.epsilonMaxBox.Name = ResourceStringCache.GetString(123351985);
        this.epsilonMaxBox.ReadOnly = true;
        this.epsilonMaxBox.Size = new Size(53, 20);
        this.epsilonMaxBox.TabIndex = 11;
        this.epsilonMaxBox.TextAlign = HorizontalAlignment.Center;
        // 
        // alphaMinBox
        // 
        this.alphaMinBox.Location = new Point(74, 42);
        this.alphaMinBox.Name = ResourceStringCache.GetString(123351111);
        this.alphaMinBox.ReadOnly = true;
        this.alphaMinBox.Size = new Size(53, 20);
        this.alphaMinBox.TabIndex = 8;
        this.alphaMinBox.TextAlign = HorizontalAlignment.Center;
        // 
        // deltaMaxBox
        // 
        this.deltaMaxBox.Location = new Point(137, 96);
        this.deltaMaxBox.Name = ResourceStringCache.GetString(123351125);
        this.deltaMaxBox.ReadOnly = true;
        this.deltaMaxBox.Size = new Size(53, 20);
        this.deltaMaxBox.TabIndex = 5;
        this.deltaMaxBox.TextAlign = HorizontalAlignment.Center;
        // 
        // betaRadio
        // 
        this.betaRadio.AutoSize = true;
        this.betaRadio.Location = new Point(7, 71);
        this.betaRadio.Name = ResourceStringCache.GetString(123351162);
        this.betaRadio.Size = new Size(62, 17);
        this.betaRadio.TabIndex = 61;
        this.betaRadio.TabStop = true;
        this.betaRadio.Text = ResourceStringCache.GetString(123390717);
        this.betaRadio.UseVisualStyleBackColor = true;
        this.betaRadio.CheckedChanged += new EventHandler(this.betaRadio_CheckedChanged);
        // 
        // epsilonMinBox
        // 
        this.epsilonMinBox.Location = new Point(74, 150);
        this.epsilonMinBox.Name = ResourceStringCache.GetString(123351055);
        this.epsilonMinBox.ReadOnly = true;
        this.epsilonMinBox.Size = new Size(53, 20);
        this.epsilonMinBox.TabIndex = 10;
        this.epsilonMinBox.TextAlign = HorizontalAlignment.Center;
        // 
        // deltaMinBox
        // 
        this.deltaMinBox.Location = new Point(74, 96);
        this.deltaMinBox.Name = ResourceStringCache.GetString(123351069);
        this.deltaMinBox.ReadOnly = true;
        this.deltaMinBox.Size = new Size(53, 20);
        this.deltaMinBox.TabIndex = 4;
        this.deltaMinBox.TextAlign = HorizontalAlignment.Center;
        // 
        // alphaRadio
        // 
        this.alphaRadio.AutoSize = true;
        this.alphaRadio.Location = new Point(7, 44);
        this.alphaRadio.Name = ResourceStringCache.GetString(123351074);
        this.alphaRadio.Size = new Size(60, 17);
        this.alphaRadio.TabIndex = 60;
        this.alphaRadio.TabStop = true;
        this.alphaRadio.Text = ResourceStringCache.GetString(123394108);
        this.alphaRadio.UseVisualStyleBackColor = true;
        this.alphaRadio.CheckedChanged += new EventHandler(this.alphaRadio_CheckedChanged);
        // 
        // comparisonGraph
        // 
        this.comparisonGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.comparisonGraph.Location = new Point(212, 12);
        this.comparisonGraph.Name = ResourceStringCache.GetString(123351095);
        this.comparisonGraph.PointDateFormat = ResourceStringCache.GetString(123381830);
        this.comparisonGraph.PointValueFormat = ResourceStringCache.GetString(123381830);
        this.comparisonGraph.ScrollGrace = 0;
        this.comparisonGraph.ScrollMaxX = 0;
        this.comparisonGraph.ScrollMaxY = 0;
        this.comparisonGraph.ScrollMaxY2 = 0;
        this.comparisonGraph.ScrollMinX = 0;
        this.comparisonGraph.ScrollMinY = 0;
        this.comparisonGraph.ScrollMinY2 = 0;
        this.comparisonGraph.Size = new Size(599, 426);
        this.comparisonGraph.TabIndex = 7;
        this.comparisonGraph.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.comparisonGraph_ContextMenuBuilder);
        this.comparisonGraph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
        this.comparisonGraph.MouseDoubleClick += new MouseEventHandler(this.comparisonGraph_MouseDoubleClick);
        // 
        // sectionTab
        // 
        this.sectionTab.Controls.Add(this.sectionVariableLabel);
        this.sectionTab.Controls.Add(this.sectionVariableCombo);
        this.sectionTab.Controls.Add(this.variableGroup);
        this.sectionTab.Controls.Add(this.sectionGraph);
        this.sectionTab.Location = new Point(4, 22);
        this.sectionTab.Name = ResourceStringCache.GetString(123351238);
        this.sectionTab.Padding = new Padding(3);
        this.sectionTab.Size = new Size(817, 444);
        this.sectionTab.TabIndex = 2;
        this.sectionTab.Text = ResourceStringCache.GetString(123401223);
        this.sectionTab.UseVisualStyleBackColor = true;
        // 
        // sectionVariableLabel
        // 
        this.sectionVariableLabel.AutoSize = true;
        this.sectionVariableLabel.Location = new Point(10, 14);
        this.sectionVariableLabel.Name = ResourceStringCache.GetString(123384019);
        this.sectionVariableLabel.Size = new Size(35, 13);
        this.sectionVariableLabel.TabIndex = 139;
        this.sectionVariableLabel.Text = ResourceStringCache.GetString(123381960);
        // 
        // sectionVariableCombo
        // 
        this.sectionVariableCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.sectionVariableCombo.FormattingEnabled = true;
        this.sectionVariableCombo.Location = new Point(60, 11);
        this.sectionVariableCombo.Name = ResourceStringCache.GetString(123351255);
        this.sectionVariableCombo.Size = new Size(141, 21);
        this.sectionVariableCombo.TabIndex = 138;
        // 
        // variableGroup
        // 
        this.variableGroup.Controls.Add(this.variableTree);
        this.variableGroup.Location = new Point(6, 51);
        this.variableGroup.Name = ResourceStringCache.GetString(123391434);
        this.variableGroup.Size = new Size(200, 362);
        this.variableGroup.TabIndex = 137;
        this.variableGroup.TabStop = false;
        this.variableGroup.Text = ResourceStringCache.GetString(123351270);
        // 
        // variableTree
        // 
        this.variableTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.variableTree.BorderStyle = BorderStyle.None;
        this.variableTree.HideSelection = false;
        this.variableTree.Location = new Point(6, 19);
        this.variableTree.Name = ResourceStringCache.GetString(123351286);
        this.variableTree.Size = new Size(188, 337);
        this.variableTree.TabIndex = 6;
        this.variableTree.AfterSelect += new TreeViewEventHandler(this.variableTree_AfterSelect);
        // 
        // sectionGraph
        // 
        this.sectionGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.sectionGraph.Location = new Point(212, 12);
        this.sectionGraph.Name = ResourceStringCache.GetString(123401238);
        this.sectionGraph.PointDateFormat = ResourceStringCache.GetString(123381830);
        this.sectionGraph.PointValueFormat = ResourceStringCache.GetString(123381830);
        this.sectionGraph.ScrollGrace = 0;
        this.sectionGraph.ScrollMaxX = 0;
        this.sectionGraph.ScrollMaxY = 0;
        this.sectionGraph.ScrollMaxY2 = 0;
        this.sectionGraph.ScrollMinX = 0;
        this.sectionGraph.ScrollMinY = 0;
        this.sectionGraph.ScrollMinY2 = 0;
        this.sectionGraph.Size = new Size(599, 426);
        this.sectionGraph.TabIndex = 7;
        this.sectionGraph.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.sectionGraph_ContextMenuBuilder);
        this.sectionGraph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMoveEvent);
        this.sectionGraph.MouseDoubleClick += new MouseEventHandler(this.sectionGraph_MouseDoubleClick);
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.curveStatusLabel, this.pointStatusLabel, this.positionStatusLabel });
        this.statusStrip.Location = new Point(0, 489);
        this.statusStrip.Name = ResourceStringCache.GetString(123377494);
        this.statusStrip.Size = new Size(844, 22);
        this.statusStrip.TabIndex = 194;
        this.statusStrip.Text = ResourceStringCache.GetString(123377494);
        // 
        // curveStatusLabel
        // 
        this.curveStatusLabel.AutoSize = false;
        this.curveStatusLabel.BackColor = Color.Transparent;
        this.curveStatusLabel.BorderStyle = Border3DStyle.SunkenOuter;
        this.curveStatusLabel.Name = ResourceStringCache.GetString(123396842);
        this.curveStatusLabel.Size = new Size(200, 17);
        this.curveStatusLabel.Text = ResourceStringCache.GetString(123396858);
        this.curveStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // pointStatusLabel
        // 
        this.pointStatusLabel.AutoSize = false;
        this.pointStatusLabel.BackColor = Color.Transparent;
        this.pointStatusLabel.BorderStyle = Border3DStyle.SunkenOuter;
        this.pointStatusLabel.Name = ResourceStringCache.GetString(123396634);
        this.pointStatusLabel.Size = new Size(200, 17);
        this.pointStatusLabel.Text = ResourceStringCache.GetString(123396651);
        this.pointStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // positionStatusLabel
        // 
        this.positionStatusLabel.Name = ResourceStringCache.GetString(123396662);
        this.positionStatusLabel.Size = new Size(17, 17);
        this.positionStatusLabel.Text = ResourceStringCache.GetString(123373359);
        // 
        // groupMenu
        // 
        this.groupMenu.Items.AddRange(new ToolStripItem[] { this.toggleGroupItem });
        this.groupMenu.Name = ResourceStringCache.GetString(123372757);
        this.groupMenu.Size = new Size(172, 26);
        // 
        // toggleGroupItem
        // 
        this.toggleGroupItem.Name = ResourceStringCache.GetString(123351174);
        this.toggleGroupItem.Size = new Size(171, 22);
        this.toggleGroupItem.Text = ResourceStringCache.GetString(123351203);
        this.toggleGroupItem.Click += new EventHandler(this.toggleGroupItem_Click);
        // 
        // toolTip
        // 
        this.toolTip.AutomaticDelay = 100;
        this.toolTip.AutoPopDelay = 10000;
        this.toolTip.InitialDelay = 100;
        this.toolTip.IsBalloon = true;
        this.toolTip.ReshowDelay = 20;
        this.toolTip.ToolTipIcon = ToolTipIcon.Info;
        this.toolTip.ToolTipTitle = ResourceStringCache.GetString(123401223);
        // 
        // groupTree
        // 
        this.groupTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.groupTree.BorderStyle = BorderStyle.None;
        this.groupTree.Location = new Point(9, 19);
        this.groupTree.Name = ResourceStringCache.GetString(123398140);
        this.groupTree.Size = new Size(185, 353);
        this.groupTree.TabIndex = 133;
        this.groupTree.AfterSelect += new TreeViewEventHandler(this.groupTree_AfterSelect);
        this.groupTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.groupTree_NodeMouseClick);
        // 
        // MainForm2
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(844, 511);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.tabControl);
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123351369);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123351389);
        this.Load += new EventHandler(this.MainForm2_Load);
        this.KeyDown += new KeyEventHandler(this.MainForm2_KeyDown);
        this.tabControl.ResumeLayout(false);
        this.profileTab.ResumeLayout(false);
        this.groupsBox.ResumeLayout(false);
        this.infoGroup.ResumeLayout(false);
        this.infoGroup.PerformLayout();
        this.comparisonTab.ResumeLayout(false);
        this.comparisonTab.PerformLayout();
        this.axisGroup.ResumeLayout(false);
        this.axisGroup.PerformLayout();
        this.plotTypeGroup.ResumeLayout(false);
        this.plotTypeGroup.PerformLayout();
        this.statisticsGroup.ResumeLayout(false);
        this.statisticsGroup.PerformLayout();
        this.sectionTab.ResumeLayout(false);
        this.sectionTab.PerformLayout();
        this.variableGroup.ResumeLayout(false);
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.groupMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Wraps the list being plotted, so BinContext can hold a reference to it.
    /// </summary>
    private sealed class ValueSet
    {
        public List<double> values;
    }

    /// <summary>
    /// Shared by every BinWorker of one histogram. Each worker reads the same values and locks the
    /// same object.
    /// </summary>
    private sealed class BinContext
    {
        /// <summary>
        /// The one lock that guards binCount increments from Parallel.For threads.
        /// </summary>
        public object lockObject;
        public int binIndex;
        public ValueSet valueSet;
    }

    private sealed partial class BinWorker
    {
        /// <summary>
        /// The bin's bounds: binLow is included and binHigh is excluded.
        /// </summary>
        public double binLow;
        public double binHigh;
        /// <summary>
        /// Reset to 0 before each Parallel.For. It is read only after the loop returns.
        /// </summary>
        public int binCount;
        public BinContext context;

        /// <summary>
        /// Counts the value when it lies in [binLow, binHigh).
        /// </summary>
        public void CountValue(int i)
        {
            double value = context.valueSet.values[i];
            // A value equal to binHigh falls into the next bin, so no value is counted twice.
            if (value >= binLow && value < binHigh)
            {
                // binCount++ is a read-modify-write, so concurrent CountValue calls must not
                // interleave. Without the lock, counts could be lost.
                lock (context.lockObject)
                {
                    binCount++;
                }
            }
        }
    }

    private sealed partial class RowCursor
    {
        /// <summary>
        /// The layer row that both write passes use. RefreshAll advances it only after both finish.
        /// </summary>
        public int rowIndex;
        public MainForm2 owner;

        /// <summary>
        /// The two passes rewrite the row's layer files, as the curve selection dialog does after a
        /// change: the value files and the settings with the sensor flags.
        /// </summary>
        public void ProcessPrimary()
        {
            RdmFile.Writefile(owner.mainForm, rowIndex);
        }

        public void ProcessSecondary()
        {
            // Runs at the same time as ProcessPrimary for the same row, from RefreshAll's
            // Parallel.Invoke.
            RdmFile.Writesensor(owner.mainForm, rowIndex);
        }
    }
}
