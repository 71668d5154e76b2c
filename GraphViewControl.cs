/*
 * Shows two ZedGraph charts side by side and lets the user choose which loaded series to draw on
 * them and how. current_Load builds a checkable tree of layers and their slots from main.Layers
 * and main.CurveGroups, plus two lists, one of pending edges and one of regions.
 * updateSelectionState turns the tree's check marks into transient_index and transient_vibration.
 * Checking a list item starts a DataImporter load with that selection, and when the load has
 * finished the loaded and created segment lists are replotted through the menu handlers, which
 * pass them to the plotting helpers for PrimaryGraph and SecondaryGraph. Separate menu items
 * overlay a copy of the primary Average curve on the secondary graph, and a tolerance option
 * integrates the secondary graph's first curve into the Relative lists that the relative menu
 * items plot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZedGraph;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

public sealed partial class GraphViewControl : UserControl {
    #region Fields
    /// <summary>
    /// Parent form given to the constructor. Its Layers, CurveGroups and ModelData build the tree
    /// and both lists, and it is passed on to every dialog opened here.
    /// </summary>
    MainForm main;
    /// <summary>
    /// One list of flags per layer, one flag per slot of that layer's multiplier.
    /// updateSelectionState rebuilds it, and a flag is true when that slot's child node is checked
    /// under a checked, enabled and visible layer. Both DataImporter loads receive it.
    /// </summary>
    private List<List<bool>> transient_vibration;
    /// <summary>
    /// Indices into main.Layers of the checked top-level tree nodes, in tree order, rebuilt by
    /// updateSelectionState. An entry is -1 when no layer label matches the node name. It is passed
    /// to GraphPaneState.Capture when a detail dialog opens.
    /// </summary>
    private List<Int32> transient_index;
    /// <summary>
    /// Zero-based position of the most recently checked list item within its list view group. It
    /// picks the entry to load and is handed to the detail dialogs.
    /// </summary>
    public Int32 SelectedItemIndex;
    Int32 numberOfGroups;
    Int32 numberOfParticles;
    /// <summary>
    /// Set from DataImporter.loadedSegments after a load finishes. Most handlers draw it on
    /// PrimaryGraph, and ComputeResidual and the relative handlers read its first element, so those
    /// need it to be non-empty.
    /// </summary>
    List<SeriesSettings> particleBeingPlotted;
    /// <summary>
    /// Set from DataImporter.createdSegments after a load finishes. Most handlers draw it on
    /// SecondaryGraph, and the ratio and phase plots pair it with particleBeingPlotted.
    /// </summary>
    List<SeriesSettings> particleToComparePlotted;
    /// <summary>
    /// Assigned in comparison_Load. Curves on PrimaryGraph and the Average overlay copied onto the
    /// secondary graph use color1, and secondary curves use color2.
    /// </summary>
    Color color1;
    Color color2;

    /// <summary>
    /// Cap used by ComputeResidual, both for clipping acceleration samples and for limiting how
    /// fast the limited velocity may grow per step.
    /// </summary>
    public float LimitValue;
    /// <summary>
    /// Filled by ComputeResidual, one value per point of the secondary graph's first curve. The
    /// relative menu handlers plot a list only when it is non-null and non-empty.
    /// </summary>
    public List<Single> RelativeAcceleration;
    public List<Single> RelativeVelocity;
    public List<Single> RelativeDisplacement;

    /// <summary>
    /// Set to true by the current list's ItemChecked handler whenever the event carries an item.
    /// The current plot handlers draw nothing while it is false, and the tree handler resets it.
    /// </summary>
    Boolean currentListCheckChanged;
    /// <summary>
    /// The comparison list's counterpart of currentListCheckChanged. It gates the comparison
    /// handlers and also enables the Y-mode branch of acceleration_Click.
    /// </summary>
    Boolean comparisonListCheckChanged;

    /// <summary>
    /// Chart kind consulted by both double-click handlers. The Y branch of secondaryVelocity_Click
    /// sets it, and MouseDoubleLeftPlot1_Callback maps the ratio kinds onto their base kinds.
    /// </summary>
    ToolKind copiedParticleIndex_ListView_CheckChangedChartType;
    /// <summary>
    /// Number of checked slot nodes under checked, enabled and visible layers, recomputed by
    /// updateSelectionState.
    /// </summary>
    Int32 copiedParticleIndex_ListView;

    /// <summary>
    /// Holds the two context menus so that Dispose releases them together with the control.
    /// </summary>
    private IContainer components;
    internal ZedGraphControl SecondaryGraph;
    private SplitContainer splitContainer1;
    internal SplitContainer MainSplitter;
    internal ZedGraphControl PrimaryGraph;
    private SplitContainer treeSplitter;
    private TabControl listTabs;
    private TabPage currentTabPage;
    private System.Windows.Forms.Label treeToggleLabel;
    private System.Windows.Forms.Label listToggleLabel;
    private TabControl treeTabs;
    private TabPage treeTabPage;
    private StatusStrip primaryStatusStrip;
    /// <summary>
    /// The linear and log items under this button are wired to the *Plot2 handlers, so they change
    /// SecondaryGraph. The tree strip's items change PrimaryGraph.
    /// </summary>
    internal ToolStripDropDownButton primaryAxisButton;
    internal ToolStripMenuItem primaryAxisLinearItem;
    internal ToolStripMenuItem primaryAxisLogXItem;
    internal ToolStripMenuItem primaryAxisLogBothItem;
    private ToolStripSeparator primaryAxisSeparator;
    /// <summary>
    /// Both curve toggle items are wired to AddComparisonCurveToolStripMenuItem_Click, and either
    /// one being checked keeps the overlay on the secondary graph.
    /// </summary>
    internal ToolStripMenuItem primaryCurveToggleItem;
    private ListView currentParticles_ListView;
    private ColumnHeader currentColumnHeader;
    private StatusStrip treeStatusStrip;
    internal ToolStripDropDownButton treeGraphTypeButton;
    internal ToolStripMenuItem treeLinearItem;
    internal ToolStripMenuItem treeLogXItem;
    internal ToolStripMenuItem treeLogBothItem;
    internal ToolStripDropDownButton treeModeButton;
    internal ToolStripDropDownButton optionsButton;
    /// <summary>
    /// Holds the acceleration, velocity and displacement items. current_TreeViewChanged(Int32)
    /// enables it when exactly one slot is checked and disables it when more are.
    /// </summary>
    private ToolStripMenuItem comparison_menu_open;
    private ToolStripMenuItem accelerationItem;
    private ToolStripMenuItem velocityItem;
    private ToolStripMenuItem displacementItem;
    private ToolStripMenuItem spectrumMenuItem;
    private ToolStripMenuItem spectrumAccelerationItem;
    private ToolStripMenuItem spectrumVelocityItem;
    private ToolStripMenuItem spectrumDisplacementItem;
    private ToolStripMenuItem frequencyMenuItem;
    private ToolStripMenuItem fftItem;
    internal ToolStripMenuItem primaryPowerSpectrumItem;
    private ToolStripMenuItem ratioMenuItem;
    private ToolStripMenuItem transferFunctionItem;
    internal ToolStripMenuItem primarySignalRatioItem;
    private ToolStripMenuItem phaseItem;
    private ToolStripSeparator spectrumSeparator;
    private TabPage comparisonTabPage;
    private ListView comparisonParticle_ListView;
    private ColumnHeader comparisonColumnHeader;
    private StatusStrip secondaryStatusStrip;
    internal ToolStripDropDownButton secondaryAxisButton;
    internal ToolStripMenuItem secondaryAxisLinearItem;
    internal ToolStripMenuItem secondaryAxisLogXItem;
    internal ToolStripMenuItem secondaryAxisLogBothItem;
    private ToolStripSeparator secondaryAxisSeparator;
    private ToolStripMenuItem secondaryCurveToggleItem;
    internal ToolStripDropDownButton secondaryOptionsButton;
    /// <summary>
    /// Despite its name this item only holds the comparison acceleration, velocity and displacement
    /// items. The method with the matching name is wired to the curve toggle items instead.
    /// </summary>
    private ToolStripMenuItem AddComparisonCurveToolStripMenuItem;
    private ToolStripMenuItem secondaryAccelerationItem;
    private ToolStripMenuItem secondaryVelocityItem;
    private ToolStripMenuItem secondaryDisplacementItem;
    private ToolStripMenuItem secondarySpectrumMenuItem;
    private ToolStripMenuItem secondarySpectrumAccelerationItem;
    private ToolStripMenuItem secondarySpectrumVelocityItem;
    private ToolStripMenuItem secondarySpectrumDisplacementItem;
    private ToolStripSeparator secondarySpectrumSeparator;
    private ToolStripMenuItem secondaryPhaseItem;
    private ToolStripMenuItem secondaryFrequencyMenuItem;
    private ToolStripMenuItem secondaryFftItem;
    internal ToolStripMenuItem secondaryPowerSpectrumItem;
    private ToolStripMenuItem secondaryRatioMenuItem;
    private ToolStripMenuItem secondaryTransferFunctionItem;
    internal ToolStripMenuItem secondarySignalRatioItem;
    /// <summary>
    /// Wired to openSetting_Click, which mirrors its check state onto relativeMenuItem.Enabled and
    /// computes the residual curves.
    /// </summary>
    private ToolStripMenuItem toleranceItem;
    private ToolStripSeparator secondaryOptionsSeparator;
    private ToolStripMenuItem relativeMenuItem;
    private ToolStripMenuItem relativeAccelerationItem;
    private ToolStripMenuItem relativeVelocityItem;
    private ToolStripMenuItem relativeDisplacementItem;
    /// <summary>
    /// Checkable tree whose top-level node i stands for main.Layers[i] and is named by that layer's
    /// label. Each child is named by its zero-based slot index.
    /// </summary>
    internal TreeView seriesTree;
    private ToolStripMenuItem exportItem;
    internal ToolStripMenuItem xModeItem;
    internal ToolStripMenuItem yModeItem;
    private ToolStripSeparator optionsSeparator;
    private ContextMenuStrip graphContextMenu;
    private ToolStripMenuItem graphContextItem1;
    private ToolStripMenuItem graphContextItem2;
    private ToolStripMenuItem graphContextItem3;
    private ToolStripSeparator graphContextSeparator;
    private ToolStripMenuItem graphContextItem4;
    private ContextMenuStrip listContextMenu;
    private ToolStripMenuItem listContextItem1;
    private ToolStripMenuItem listContextItem2;
    private ToolStripMenuItem listContextItem3;

    #endregion

    #region Constructor
    /// <summary>
    /// InitializeComponent runs first so the designer fields exist before anything else touches
    /// them. The parent form is then published to the static DataImporter.Document and
    /// AppContext.Main for helpers that reach it that way.
    /// </summary>
    public GraphViewControl(MainForm parentFormInstance) {
        this.InitializeComponent();
        main = parentFormInstance;
        DataImporter.Document = parentFormInstance;
        AppContext.Main = parentFormInstance;
        DataImporter.Document = parentFormInstance;
    }
    #endregion

    /// <summary>
    /// Wired to the control's Load event. It styles both graphs, sizes the panels and sets the
    /// curve colours, then runs current_SizeChanged and current_Load, so the tree and lists are
    /// filled only once the control loads.
    /// </summary>
    private void comparison_Load(object sender, EventArgs e) {
        ChartStyler.ApplyChartStyle(PrimaryGraph, 0, false);
        PrimaryGraph.GraphPane.Title.IsVisible = true;
        // Width / 40 is integer division, and the else branch below overwrites whatever the first
        // test set, so the title size ends up as Width / 40 with a floor of 12. A 400 px graph
        // gets 12 (400/40 = 10, raised to 12), and an 800 px graph gets 20.
        if (PrimaryGraph.Width / 40 > 14) {
            PrimaryGraph.GraphPane.Title.FontSpec.Size = 14;
        }

        if (PrimaryGraph.Width / 40 < 12) {
            PrimaryGraph.GraphPane.Title.FontSpec.Size = 12;
        } else {
            PrimaryGraph.GraphPane.Title.FontSpec.Size = PrimaryGraph.Width / 40;
        }
        PrimaryGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        PrimaryGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
        PrimaryGraph.GraphPane.Y2Axis.IsVisible = false;
        // A MaxGrace of zero leaves no empty margin after the last X value, so the curve ends at
        // the right edge.
        PrimaryGraph.GraphPane.XAxis.Scale.MaxGrace = 0;

        ChartStyler.ApplyChartStyle(SecondaryGraph, 0, false);
        SecondaryGraph.GraphPane.Title.IsVisible = true;
        if (SecondaryGraph.Width / 40 > 14) {
            SecondaryGraph.GraphPane.Title.FontSpec.Size = 14;
        }

        if (SecondaryGraph.Width / 40 < 12) {
            SecondaryGraph.GraphPane.Title.FontSpec.Size = 12;
        } else {
            SecondaryGraph.GraphPane.Title.FontSpec.Size = SecondaryGraph.Width / 40;
        }
        // Whenever the primary graph is at least 40 px wide, this replaces the secondary size with
        // the primary's Width / 40 and no floor applies. A 200 px primary graph gives the
        // secondary title size 5.
        if (PrimaryGraph.Width >= 40) SecondaryGraph.GraphPane.Title.FontSpec.Size = PrimaryGraph.Width / 40;
        SecondaryGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        SecondaryGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
        SecondaryGraph.GraphPane.Y2Axis.IsVisible = false;
        SecondaryGraph.GraphPane.XAxis.Scale.MaxGrace = 0;

        treeSplitter.SplitterDistance = 200;
        // MainSplitter keeps Panel2 fixed, so this gives the list tabs about 200 px on the right.
        // Math.Max keeps the distance at zero when the control is narrower than 200 px.
        MainSplitter.SplitterDistance = Math.Max(0, MainSplitter.Width - 200);

        this.color1 = Color.FromArgb(0, 87, 217);
        this.color2 = Color.FromArgb(255, 0, 0);

        // Sizes are set before the tree is built. current_Load then fills the tree and lists and
        // computes the first selection state.
        this.current_SizeChanged();
        current_Load();
    }

    /// <summary>
    /// Rebuilds the tree and both lists from scratch. Every layer gets a checked top-level node.
    /// For an enabled, visible layer, each flagged slot whose curve group holds values at that slot
    /// gets a checked child, and a flagged slot without data unchecks and greys the layer node
    /// instead. The number of children added then sets which lists and menus are enabled, and
    /// updateSelectionState runs.
    /// </summary>
    private void current_Load() {
        seriesTree.Nodes.Clear();
        TreeNode treeNode;

        Int32 nofParticleGraph = 0;
        for (Int32 i = 0; i < main.Layers.Count; i++) {
            treeNode = new TreeNode();
            // The Name keeps the bare label, while Text may gain a lock suffix.
            // NodeScanState.MatchesNode compares against Name, so the suffix does not break the
            // lookup.
            treeNode.Name = main.Layers[i].GetLabel();
            treeNode.Text = main.Layers[i].GetLabel();
            if (main.Layers[i].GetIsLocked()) {
                // RefreshNodeTexts appends the same suffix later, so the two places must stay in
                // step.
                treeNode.Text = treeNode.Text + ResourceStringCache.GetString(123384420);
            }
            treeNode.Checked = true;
            seriesTree.Nodes.Add(treeNode);

            if (main.Layers[i].GetIsEnabled() && main.Layers[i].GetIsVisible()) {
                for (Int32 j = 0; j < main.Layers[i].GetMultiplier(); j++) {
                    if (main.Layers[i].Flags[j]) {
                        // Count > 0 is tested before indexing slot j, so an empty curve group
                        // counts as having no data instead of being indexed.
                        if (main.CurveGroups[i].Count > 0 && main.CurveGroups[i][j].Values.Count > 0) {
                            // The child's text is a prefix plus a one-based slot number, while its
                            // Name holds the zero-based slot index that updateSelectionState
                            // parses. Slot 0 shows as 1 and is named "0".
                            TreeNode treeNode_child = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123387268) + (j + 1));
                            treeNode_child.Name = j.ToString();
                            treeNode_child.Checked = true;
                            seriesTree.Nodes[i].Nodes.Add(treeNode_child);
                            nofParticleGraph++;
                        } else {
                            // Changing Checked on a node already in the tree can raise AfterCheck,
                            // and current_TreeViewChanged then unchecks this layer's children
                            // added so far and clears both graphs.
                            seriesTree.Nodes[i].Checked = false;
                            seriesTree.Nodes[i].ForeColor = System.Drawing.Color.Gray;
                        }
                    }
                }
            }
        }

        // Counts the children added, whether or not their layer node ended up checked.
        this.current_TreeViewChanged(nofParticleGraph);
        this.updateSelectionState();

        currentParticles_ListView.Items.Clear();
        currentParticles_ListView.Groups.Clear();

        // Every item goes into this single group. The ItemChecked handler compares the group name
        // with the same resource string before starting a load.
        ListViewGroup listViewGroup_current = new ListViewGroup();
        listViewGroup_current.Name = ResourceStringCache.GetString(123378321);
        currentParticles_ListView.Groups.Add(listViewGroup_current);

        // One item per pending edge, labelled with a one-based number. The item's position in the
        // group becomes SelectedItemIndex, so the third item selects entry 2.
        for (Int32 i = 0; i < main.ModelData.PendingEdges.Count; i++) {
            currentParticles_ListView.Items.Add(new ListViewItem(new string[] { ResourceStringCache.GetString(123378359) + (i + 1) }, listViewGroup_current));
        }


        comparisonParticle_ListView.Items.Clear();
        comparisonParticle_ListView.Groups.Clear();

        ListViewGroup listViewGroup_comparision = new ListViewGroup();
        listViewGroup_comparision.Name = ResourceStringCache.GetString(123438045);
        comparisonParticle_ListView.Groups.Add(listViewGroup_comparision);

        // One item per region. The comparison handler uses its position the same way to pick the
        // entry for StartSimpleLoad.
        for (Int32 i = 0; i < main.ModelData.Regions.Count; i++) {
            comparisonParticle_ListView.Items.Add(new ListViewItem(new string[] { ResourceStringCache.GetString(123350455) + (i + 1) }, listViewGroup_comparision));
        }
    }

    /// <summary>
    /// Relies on node.Index matching the layer index, as current_Load builds the tree. If
    /// main.Layers has fewer entries than the tree has nodes, the indexing throws. Only Text is
    /// rewritten, and Name stays as the bare label.
    /// </summary>
    public void RefreshNodeTexts() {
        foreach (TreeNode node in seriesTree.Nodes) {
            node.Text = main.Layers[node.Index].GetLabel();
            if (main.Layers[node.Index].GetIsLocked()) {
                node.Text = main.Layers[node.Index].GetLabel() + ResourceStringCache.GetString(123384420);
            }
        }
    }

    private void current_TreeViewChanged(object sender, TreeViewEventArgs e) {
        // Check or unchecked the child when we check or unchecked the group
        if (e.Node.Parent == null) {
            foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) {
                child.Checked = e.Node.Checked;
            }
        }

        // Counts checked children across all layers, including children under an unchecked layer
        // node.
        Int32 nofParticleGraph = 0;
        foreach (System.Windows.Forms.TreeNode group in seriesTree.Nodes) {
            foreach (TreeNode parti in group.Nodes) {
                if (parti.Checked) {
                    nofParticleGraph++;
                }
            }
        }

        // Calls the Int32 overload, which enables or disables the lists and the comparison
        // submenus according to this count.
        this.current_TreeViewChanged(nofParticleGraph);
        this.RefreshNodeTexts();

        // Both flags and every list check are cleared because the graphs are emptied below and no
        // longer match any selection.
        currentListCheckChanged = false;
        foreach (ListViewItem lvItem in currentParticles_ListView.Items) lvItem.Checked = false;

        comparisonListCheckChanged = false;
        foreach (ListViewItem lvItem in comparisonParticle_ListView.Items) lvItem.Checked = false;

        // Graphs are cleared only when they hold curves. They get a placeholder title, AxisChange
        // recomputes the scales for the empty pane, and Invalidate repaints it.
        if (PrimaryGraph.GraphPane.CurveList.Count > 0) {
            PrimaryGraph.GraphPane.CurveList.Clear();
            PrimaryGraph.GraphPane.Title.Text = ResourceStringCache.GetString(123384935);
            PrimaryGraph.AxisChange();
            PrimaryGraph.Invalidate();
        }

        if (SecondaryGraph.GraphPane.CurveList.Count > 0) {
            SecondaryGraph.GraphPane.CurveList.Clear();
            SecondaryGraph.GraphPane.Title.Text = ResourceStringCache.GetString(123384935);
            SecondaryGraph.AxisChange();
            SecondaryGraph.Invalidate();
        }

        // Rebuilds transient_index and transient_vibration from the new check marks, so the next
        // list check loads the new selection.
        this.updateSelectionState();

    }

    /// <summary>
    /// With none checked both lists are disabled and the comparison submenus keep their state. With
    /// exactly one checked the lists and submenus are enabled. With two or more the lists stay
    /// enabled and both submenus are disabled, because those plots work on a single slot.
    /// </summary>
    private void current_TreeViewChanged(Int32 numberOfChecked) {
        if (numberOfChecked == 0) {
            currentParticles_ListView.Enabled = false;
            comparisonParticle_ListView.Enabled = false;
            return;
        }

        if (numberOfChecked == 1) {
            currentParticles_ListView.Enabled = true;
            comparisonParticle_ListView.Enabled = true;
            comparison_menu_open.Enabled = true;
            AddComparisonCurveToolStripMenuItem.Enabled = true;
            return;
        }

        if (numberOfChecked > 1) {
            currentParticles_ListView.Enabled = true;
            comparisonParticle_ListView.Enabled = true;
            comparison_menu_open.Enabled = false;
            AddComparisonCurveToolStripMenuItem.Enabled = false;
            return;
        }
    }

    /// <summary>
    /// Switching tabs unchecks every item in both lists, empties both graphs, resets their titles
    /// and axis titles, and unchecks both curve toggles. A plot therefore always has to be picked
    /// again on the new tab.
    /// </summary>
    private void listTabs_SelectedIndexChanged(object sender, EventArgs e) {
        this.RefreshNodeTexts();

        foreach (ListViewItem item in currentParticles_ListView.Items) {
            if (item != null) {
                item.Checked = false;
            }
        }

        foreach (ListViewItem item in comparisonParticle_ListView.Items) {
            if (item != null) {
                item.Checked = false;
            }
        }

        PrimaryGraph.GraphPane.CurveList.Clear();
        PrimaryGraph.GraphPane.Title.Text = ResourceStringCache.GetString(123348969);
        PrimaryGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        PrimaryGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
        PrimaryGraph.AxisChange();
        PrimaryGraph.Invalidate();

        SecondaryGraph.GraphPane.CurveList.Clear();
        SecondaryGraph.GraphPane.Title.Text = ResourceStringCache.GetString(123348969);
        SecondaryGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        SecondaryGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
        SecondaryGraph.AxisChange();
        SecondaryGraph.Invalidate();

        primaryCurveToggleItem.Checked = false;
        secondaryCurveToggleItem.Checked = false;

        Int32 indexOfDynamicCurve = SecondaryGraph.GraphPane.CurveList.FindIndex(delegate (CurveItem item) { return item.Tag == "Dynamic Curve"; });
        if (indexOfDynamicCurve > -1) {
            SecondaryGraph.GraphPane.CurveList.RemoveAt(indexOfDynamicCurve);
        }
    }

    /// <summary>
    /// Makes three passes over the tree. The first maps checked layer nodes to layer indices, the
    /// second sizes transient_vibration to every layer's multiplier with all flags false, and the
    /// third sets the flags of checked slots and counts them. Example: a layer with multiplier 3
    /// and children named "0" and "2", only "2" checked, gives [false, false, true] and a count of
    /// 1.
    /// </summary>
    private void updateSelectionState() {
        transient_index = new List<Int32>();
        // The predicate is built from this object's method, so it reads NodeIndex as it advances
        // through the loop.
        NodeScanState state = new NodeScanState();
        state.Owner = this;
        state.NodeIndex = 0;
        while (state.NodeIndex < seriesTree.Nodes.Count) {
            // FindIndex returns the first layer whose label equals the node name, or -1 when none
            // matches. With duplicate labels, every such node maps to the first of them.
            Int32 layerIndex = main.Layers.FindIndex(new Predicate<SeriesSettings>(state.MatchesNode));
            if (seriesTree.Nodes[state.NodeIndex].Checked) {
                transient_index.Add(layerIndex);
            }
            state.NodeIndex++;
        }

        transient_vibration = new List<List<bool>>();
        // All flags start false, so slots of unchecked, disabled or hidden layers stay false.
        for (Int32 i = 0; i < main.Layers.Count; i++) {
            transient_vibration.Add(new List<bool>());
            for (Int32 j = 0; j < main.Layers[i].GetMultiplier(); j++) {
                transient_vibration[i].Add(false);
            }
        }

        copiedParticleIndex_ListView = 0;
        for (Int32 i = 0; i < seriesTree.Nodes.Count; i++) {
            // The third pass indexes main.Layers by node position, so it depends on the tree order
            // matching the layer order, as current_Load builds it.
            if (seriesTree.Nodes[i].Checked && main.Layers[i].GetIsEnabled() && main.Layers[i].GetIsVisible()) {
                for (Int32 j = 0; j < seriesTree.Nodes[i].Nodes.Count; j++) {
                    // current_Load names each child by its zero-based slot index, so the name is
                    // used as the slot index.
                    Int32 slot = Int32.Parse(seriesTree.Nodes[i].Nodes[j].Name);
                    transient_vibration[i][slot] = seriesTree.Nodes[i].Nodes[j].Checked;
                    if (seriesTree.Nodes[i].Nodes[j].Checked) {
                        copiedParticleIndex_ListView++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Any click on the current list refreshes the node texts and unchecks every item in that list.
    /// </summary>
    private void currentParticles_ListView_Click(Object sender, EventArgs e) {
        this.RefreshNodeTexts();

        foreach (ListViewItem item1 in currentParticles_ListView.Items) {
            if (item1 != null) {
                item1.Checked = false;
            }
        }
    }

    /// <summary>
    /// Runs for checks and unchecks alike, and the flag becomes true whenever an item is present.
    /// Only a check of an item in the group made by current_Load starts a full load. If
    /// DataImporter.isLoading is false when StartFullLoad returns, the load is treated as finished,
    /// its segment lists are taken and the selected plot is redrawn. If it is still loading,
    /// nothing is plotted here.
    /// </summary>
    private void currentParticles_ListViewItemChecked(object sender, ItemCheckedEventArgs e) {
        currentListCheckChanged = false;

        if (e.Item != null) {
            currentListCheckChanged = true;

            if (e.Item.Checked) {
                // e.Item.Group is read without a null check. Every item that current_Load adds
                // belongs to its group.
                string groupName = e.Item.Group.Name;
                // The index is taken within the group, which here is every item in the list, so
                // the first item gives 0.
                SelectedItemIndex = currentParticles_ListView.Groups[groupName].Items.IndexOf(e.Item);

                if (groupName == ResourceStringCache.GetString(123378321)) {
                    // The load receives the item index, the per-slot flags from
                    // updateSelectionState, and a path made of two resource strings around
                    // Paths.Position.
                    DataImporter.StartFullLoad(SelectedItemIndex, transient_vibration, ResourceStringCache.GetString(123438066) + Paths.Position + ResourceStringCache.GetString(123378563), true);

                    if (!DataImporter.isLoading) {
                        particleBeingPlotted = DataImporter.loadedSegments;
                        particleToComparePlotted = DataImporter.createdSegments;
                        UC_ParticlePlot_ComputeAndSet();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Any click on the comparison list unchecks every item in it.
    /// </summary>
    private void comparisonParticle_ListView_Click(object sender, EventArgs e) {
        foreach (ListViewItem item1 in comparisonParticle_ListView.Items) {
            if (item1 != null) {
                item1.Checked = false;
            }
        }
    }

    /// <summary>
    /// Mirrors the current list's handler but starts StartSimpleLoad for the region group. When the
    /// load has finished it selects the comparison acceleration plot and draws it, whatever
    /// comparison plot was chosen before.
    /// </summary>
    private void comparisonParticle_ListViewItemChecked(object sender, ItemCheckedEventArgs e) {
        comparisonListCheckChanged = false;

        if (e.Item != null) {
            comparisonListCheckChanged = true;

            if (e.Item.Checked) {
                string groupName = e.Item.Group.Name;
                SelectedItemIndex = comparisonParticle_ListView.Groups[groupName].Items.IndexOf(e.Item);

                if (groupName == ResourceStringCache.GetString(123438045)) {
                    DataImporter.StartSimpleLoad(SelectedItemIndex, transient_vibration, ResourceStringCache.GetString(123438066) + Paths.Position + ResourceStringCache.GetString(123378563), true);

                    if (!DataImporter.isLoading) {
                        particleBeingPlotted = DataImporter.loadedSegments;
                        particleToComparePlotted = DataImporter.createdSegments;
                        secondaryAccelerationItem.Checked = true;
                        secondaryAcceleration_Click(null, null);
                    }
                }
            }
        }
    }

    #region Current plots

    /// <summary>
    /// X mode plots only after a current-list check. Y mode also accepts a comparison-list check.
    /// When ModelData.Kind is non-zero, an average band is added to the primary graph. Afterwards
    /// the other current plot items are unchecked and the overlay is refreshed.
    /// </summary>
    private void acceleration_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            PlotHelper.PlotCurvePeak(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XACC);
            PlotHelper.PlotCurvePeak(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XACC);
            if (main.ModelData.Kind != 0) {
                PlotHelper.AddAverageXBand(particleBeingPlotted, PrimaryGraph);
            }
        } else if (yModeItem.Checked && (currentListCheckChanged || comparisonListCheckChanged)) {
            PlotHelper.PlotCurvePeakAlt(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YACC);
            PlotHelper.PlotCurvePeakAlt(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YACC);
            if (main.ModelData.Kind != 0) {
                PlotHelper.AddAverageYBand(particleBeingPlotted, PrimaryGraph);
            }
        }
        // The chosen item's own check state is left as it is. When this handler is called from
        // code, CheckOnClick does not run, so the item keeps whatever state it had.
        uncheckCurrentOptions(accelerationItem);
        // Runs after the redraw so the Average overlay on the secondary graph is added or removed
        // to match the toggle items.
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Same pattern as acceleration_Click, but both modes require a current-list check. The loaded
    /// series goes to the primary graph and the created series to the secondary graph.
    /// </summary>
    private void velocity_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            GraphBuilder.UpdateGraph(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XVEL);
            GraphBuilder.UpdateGraph(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XVEL);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            GraphBuilder.UpdateGraphFromSecondSeries(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YVEL);
            GraphBuilder.UpdateGraphFromSecondSeries(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YVEL);
        }
        uncheckCurrentOptions(velocityItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Displacement plots follow the same pattern, using DisplacementCurves for both graphs.
    /// </summary>
    private void displacement_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            DisplacementCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XDIS);
            DisplacementCurves.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XDIS);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            DisplacementCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YDIS);
            DisplacementCurves.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YDIS);
        }
        uncheckCurrentOptions(displacementItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Spectrum acceleration plots use SlopePlotter for both graphs, with the X or Y kind according
    /// to the mode.
    /// </summary>
    private void spectrumAcceleration_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            SlopePlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSA);
            SlopePlotter.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XSA);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            SlopePlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSA);
            SlopePlotter.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YSA);
        }
        uncheckCurrentOptions(spectrumAccelerationItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Spectrum velocity plots use ShearCurves for both graphs.
    /// </summary>
    private void spectrumVelocity_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            ShearCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSV);
            ShearCurves.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XSV);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            ShearCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSV);
            ShearCurves.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YSV);
        }
        uncheckCurrentOptions(spectrumVelocityItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Spectrum displacement plots use SlopeDisplacementPlotter for both graphs.
    /// </summary>
    private void spectrumDisplacement_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            SlopeDisplacementPlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSD);
            SlopeDisplacementPlotter.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XSD);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            SlopeDisplacementPlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSD);
            SlopeDisplacementPlotter.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YSD);
        }
        uncheckCurrentOptions(spectrumDisplacementItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// In X mode both graphs receive both series, the secondary graph first. In Y mode each graph
    /// receives only its own series.
    /// </summary>
    private void phase_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            ChartBuilder2.RenderChart(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.XPHASE);
            ChartBuilder2.RenderChart(particleToComparePlotted, particleBeingPlotted, PrimaryGraph, color1, ToolKind.XPHASE);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            ChartBuilder2.RenderChartSeries(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YPHASE);
            ChartBuilder2.RenderChartSeries(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YPHASE);
        }
        uncheckCurrentOptions(spectrumAccelerationItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// FFT plots of each series go to their own graph.
    /// </summary>
    private void fft_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            FftCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XFFT);
            FftCurves.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XFFT);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            FftCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YFFT);
            FftCurves.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YFFT);
        }
        uncheckCurrentOptions(fftItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Power spectrum plots of each series go to their own graph.
    /// </summary>
    private void powerSpectrum_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            PowerSpectrumPlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XPS);
            PowerSpectrumPlotter.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XPS);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            PowerSpectrumPlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YPS);
            PowerSpectrumPlotter.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YPS);
        }
        uncheckCurrentOptions(primaryPowerSpectrumItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// The primary graph shows the FFT of the loaded series, and the secondary graph shows a ratio
    /// built from both series. No overlay is added, and the primary curve toggle is unchecked
    /// instead. AddComparisonCurveToolStripMenuItem_Click also skips the overlay while this item is
    /// checked.
    /// </summary>
    private void transferFunction_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            FftCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XFFT);
            TransferRatioPlotter.PlotRatios(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.XTF);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            FftCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YFFT);
            TransferRatioPlotter.PlotRatiosSwapped(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.YTF);
        }
        uncheckCurrentOptions(transferFunctionItem);
        primaryCurveToggleItem.Checked = false;
    }

    /// <summary>
    /// The primary graph shows the spectrum acceleration of the loaded series, and the secondary
    /// graph shows a chart built from both series. As with the transfer function, the primary curve
    /// toggle is unchecked and no overlay is added.
    /// </summary>
    private void signalRatio_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && currentListCheckChanged) {
            SlopePlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSA);
            ChartBuilder.PlotChart(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.XSR);
        } else if (yModeItem.Checked && currentListCheckChanged) {
            SlopePlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSA);
            ChartBuilder.PlotSecondaryChart(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.YSR);
        }
        uncheckCurrentOptions(primarySignalRatioItem);
        primaryCurveToggleItem.Checked = false;
    }

    /// <summary>
    /// Makes the ten current plot items behave as one exclusive choice by unchecking every item
    /// except the one passed in. Passing an item not in the list unchecks all ten.
    /// </summary>
    private void uncheckCurrentOptions(ToolStripMenuItem selectedItem) {
        if (selectedItem != accelerationItem) {
            accelerationItem.Checked = false;
        }
        if (selectedItem != velocityItem) {
            velocityItem.Checked = false;
        }
        if (selectedItem != displacementItem) {
            displacementItem.Checked = false;
        }
        if (selectedItem != spectrumAccelerationItem) {
            spectrumAccelerationItem.Checked = false;
        }
        if (selectedItem != spectrumVelocityItem) {
            spectrumVelocityItem.Checked = false;
        }
        if (selectedItem != spectrumDisplacementItem) {
            spectrumDisplacementItem.Checked = false;
        }
        if (selectedItem != fftItem) {
            fftItem.Checked = false;
        }
        if (selectedItem != primaryPowerSpectrumItem) {
            primaryPowerSpectrumItem.Checked = false;
        }
        if (selectedItem != transferFunctionItem) {
            transferFunctionItem.Checked = false;
        }
        if (selectedItem != primarySignalRatioItem) {
            primarySignalRatioItem.Checked = false;
        }
    }

    #endregion

    #region Comparison plots

    /// <summary>
    /// Comparison counterpart of acceleration_Click, gated on comparisonListCheckChanged in both
    /// modes. The primary graph keeps the base kind, and the secondary graph uses the matching "sl"
    /// kind.
    /// </summary>
    private void secondaryAcceleration_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            PlotHelper.PlotCurvePeak(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XACC);
            PlotHelper.PlotCurvePeak(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XACCsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            PlotHelper.PlotCurvePeakAlt(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YACC);
            PlotHelper.PlotCurvePeakAlt(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YACCsl);
        }
        uncheckComparisonOptions(secondaryAccelerationItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    private void secondaryVelocity_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            GraphBuilder.UpdateGraph(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XVEL);
            GraphBuilder.UpdateGraph(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XVELsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            // Records the chart kind that the double-click handlers compare against.
            copiedParticleIndex_ListView_CheckChangedChartType = ToolKind.YVELsl;
            GraphBuilder.UpdateGraphFromSecondSeries(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YVEL);
            GraphBuilder.UpdateGraphFromSecondSeries(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YVELsl);
        }
        uncheckComparisonOptions(secondaryVelocityItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison displacement plots use DisplacementCurves, with the "sl" kind on the secondary
    /// graph.
    /// </summary>
    private void secondaryDisplacement_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            DisplacementCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XDIS);
            DisplacementCurves.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XDISsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            DisplacementCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YDIS);
            DisplacementCurves.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YDISsl);
        }
        uncheckComparisonOptions(secondaryDisplacementItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison spectrum acceleration plots use SlopePlotter, with the "sl" kind on the secondary
    /// graph.
    /// </summary>
    private void secondarySpectrumAcceleration_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            SlopePlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSA);
            SlopePlotter.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XSAsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            SlopePlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSA);
            SlopePlotter.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YSAsl);
        }
        uncheckComparisonOptions(secondarySpectrumAccelerationItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison spectrum velocity plots use ShearCurves, with the "sl" kind on the secondary
    /// graph.
    /// </summary>
    private void secondarySpectrumVelocity_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            ShearCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSV);
            ShearCurves.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XSVsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            ShearCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSV);
            ShearCurves.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YSVsl);
        }
        uncheckComparisonOptions(secondarySpectrumVelocityItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison spectrum displacement plots use SlopeDisplacementPlotter, with the "sl" kind on
    /// the secondary graph.
    /// </summary>
    private void secondarySpectrumDisplacement_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            SlopeDisplacementPlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSD);
            SlopeDisplacementPlotter.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XSDsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            SlopeDisplacementPlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSD);
            SlopeDisplacementPlotter.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YSDsl);
        }
        uncheckComparisonOptions(secondarySpectrumDisplacementItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Both graphs receive the same "sl" phase kind. In X mode both series go to each graph, and in
    /// Y mode each graph gets its own series.
    /// </summary>
    private void secondaryPhase_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            ChartBuilder2.RenderChart(particleToComparePlotted, particleBeingPlotted, PrimaryGraph, color1, ToolKind.XPHASEsl);
            ChartBuilder2.RenderChart(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.XPHASEsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            ChartBuilder2.RenderChartSeries(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YPHASEsl);
            ChartBuilder2.RenderChartSeries(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YPHASEsl);
        }
        uncheckComparisonOptions(secondarySpectrumAccelerationItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison FFT plots use FftCurves, with the "sl" kind on the secondary graph.
    /// </summary>
    private void secondaryFft_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            FftCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XFFT);
            FftCurves.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XFFTsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            FftCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YFFT);
            FftCurves.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YFFTsl);
        }
        uncheckComparisonOptions(secondaryFftItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison power spectrum plots use PowerSpectrumPlotter, with the "sl" kind on the
    /// secondary graph.
    /// </summary>
    private void secondaryPowerSpectrum_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            PowerSpectrumPlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XPS);
            PowerSpectrumPlotter.PlotX(particleToComparePlotted, SecondaryGraph, color2, ToolKind.XPSsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            PowerSpectrumPlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YPS);
            PowerSpectrumPlotter.PlotY(particleToComparePlotted, SecondaryGraph, color2, ToolKind.YPSsl);
        }
        uncheckComparisonOptions(secondaryPowerSpectrumItem);
        AddComparisonCurveToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Comparison transfer function: the FFT goes on the primary graph and the ratio on the
    /// secondary graph. Like transferFunction_Click, it unchecks the primary curve toggle instead
    /// of adding an overlay.
    /// </summary>
    private void secondaryTransferFunction_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            FftCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XFFT);
            TransferRatioPlotter.PlotRatios(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.XTFsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            FftCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YFFT);
            TransferRatioPlotter.PlotRatiosSwapped(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.YTFsl);
        }
        uncheckComparisonOptions(secondaryTransferFunctionItem);
        primaryCurveToggleItem.Checked = false;
    }

    /// <summary>
    /// Comparison signal ratio: the spectrum acceleration goes on the primary graph and the ratio
    /// chart on the secondary graph. The primary curve toggle is unchecked.
    /// </summary>
    private void secondarySignalRatio_Click(object sender, EventArgs e) {
        if (xModeItem.Checked && comparisonListCheckChanged) {
            SlopePlotter.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XSA);
            ChartBuilder.PlotChart(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.XSRsl);
        } else if (yModeItem.Checked && comparisonListCheckChanged) {
            SlopePlotter.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YSA);
            ChartBuilder.PlotSecondaryChart(particleToComparePlotted, particleBeingPlotted, SecondaryGraph, color2, ToolKind.YSRsl);
        }
        uncheckComparisonOptions(secondarySignalRatioItem);
        primaryCurveToggleItem.Checked = false;
    }

    /// <summary>
    /// Plots only after ComputeResidual has filled RelativeAcceleration. Otherwise it unchecks its
    /// own item, undoing the check CheckOnClick just made. The first loaded segment's GetBuffer1()
    /// is paired with the relative values, so particleBeingPlotted must hold at least one segment.
    /// </summary>
    private void relativeAcceleration_Click(object sender, EventArgs e) {
        if (RelativeAcceleration != null && RelativeAcceleration.Count > 0) {
            if (xModeItem.Checked && comparisonListCheckChanged) {
                PlotHelper.PlotCurvePeak(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XACC);
                AverageCurvePlot.BuildAverageChart(particleBeingPlotted[0].GetBuffer1(), RelativeAcceleration, SecondaryGraph, color2, ToolKind.XRelACCsl);
            } else if (yModeItem.Checked && comparisonListCheckChanged) {
                PlotHelper.PlotCurvePeakAlt(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YACC);
                AverageCurvePlot.BuildAverageChart(particleBeingPlotted[0].GetBuffer1(), RelativeAcceleration, SecondaryGraph, color2, ToolKind.YRelVELsl);
            }
            uncheckComparisonOptions(relativeAccelerationItem);
        } else {
            relativeAccelerationItem.Checked = false;
        }
    }

    /// <summary>
    /// Same guard as relativeAcceleration_Click, applied to RelativeVelocity and plotted through
    /// CurveChartBuilder.
    /// </summary>
    private void relativeVelocity_Click(object sender, EventArgs e) {
        if (RelativeVelocity != null && RelativeVelocity.Count > 0) {
            if (xModeItem.Checked && comparisonListCheckChanged) {
                GraphBuilder.UpdateGraph(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XVEL);
                CurveChartBuilder.PlotAverageCurve(particleBeingPlotted[0].GetBuffer1(), RelativeVelocity, SecondaryGraph, color2, ToolKind.XRelVELsl);
            } else if (yModeItem.Checked && comparisonListCheckChanged) {
                GraphBuilder.UpdateGraphFromSecondSeries(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YVEL);
                CurveChartBuilder.PlotAverageCurve(particleBeingPlotted[0].GetBuffer1(), RelativeVelocity, SecondaryGraph, color2, ToolKind.YRelVELsl);
            }
            uncheckComparisonOptions(relativeVelocityItem);
        } else {
            relativeVelocityItem.Checked = false;
        }
    }

    /// <summary>
    /// Same guard again, applied to RelativeDisplacement. It pairs the values with the first loaded
    /// segment's GetBuffer1().
    /// </summary>
    private void relativeDisplacement_Click(object sender, EventArgs e) {
        if (RelativeDisplacement != null && RelativeDisplacement.Count > 0) {
            if (xModeItem.Checked && comparisonListCheckChanged) {
                DisplacementCurves.PlotX(particleBeingPlotted, PrimaryGraph, color1, ToolKind.XDIS);
                CurveChartBuilder.PlotAverageCurve(particleBeingPlotted[0].GetBuffer1(), RelativeDisplacement, SecondaryGraph, color2, ToolKind.XRelDISsl);
            } else if (yModeItem.Checked && comparisonListCheckChanged) {
                DisplacementCurves.PlotY(particleBeingPlotted, PrimaryGraph, color1, ToolKind.YDIS);
                CurveChartBuilder.PlotAverageCurve(particleBeingPlotted[0].GetBuffer1(), RelativeDisplacement, SecondaryGraph, color2, ToolKind.YRelDISsl);
            }
            uncheckComparisonOptions(relativeDisplacementItem);
        } else {
            relativeDisplacementItem.Checked = false;
        }
    }

    /// <summary>
    /// Exclusive choice over fourteen items, covering the comparison, relative and tolerance items.
    /// Unchecking toleranceItem from code raises no Click, so relativeMenuItem keeps the Enabled
    /// state that openSetting_Click last gave it.
    /// </summary>
    private void uncheckComparisonOptions(ToolStripMenuItem selectedItem) {
        if (selectedItem != secondaryAccelerationItem) {
            secondaryAccelerationItem.Checked = false;
        }
        if (selectedItem != secondaryVelocityItem) {
            secondaryVelocityItem.Checked = false;
        }
        if (selectedItem != secondaryDisplacementItem) {
            secondaryDisplacementItem.Checked = false;
        }
        if (selectedItem != secondarySpectrumAccelerationItem) {
            secondarySpectrumAccelerationItem.Checked = false;
        }
        if (selectedItem != secondarySpectrumVelocityItem) {
            secondarySpectrumVelocityItem.Checked = false;
        }
        if (selectedItem != secondarySpectrumDisplacementItem) {
            secondarySpectrumDisplacementItem.Checked = false;
        }
        if (selectedItem != secondaryFftItem) {
            secondaryFftItem.Checked = false;
        }
        if (selectedItem != secondaryPowerSpectrumItem) {
            secondaryPowerSpectrumItem.Checked = false;
        }
        if (selectedItem != secondaryTransferFunctionItem) {
            secondaryTransferFunctionItem.Checked = false;
        }
        if (selectedItem != secondarySignalRatioItem) {
            secondarySignalRatioItem.Checked = false;
        }
        if (selectedItem != relativeAccelerationItem) {
            relativeAccelerationItem.Checked = false;
        }
        if (selectedItem != relativeVelocityItem) {
            relativeVelocityItem.Checked = false;
        }
        if (selectedItem != relativeDisplacementItem) {
            relativeDisplacementItem.Checked = false;
        }
        if (selectedItem != toleranceItem) {
            toleranceItem.Checked = false;
        }
    }

    #endregion

    #region UI

    /// <summary>
    /// Redraws whichever plot is selected on the active tab, but only if that tab's list has a
    /// checked item. Tabs are matched through TabPages looked up by the Name that
    /// InitializeComponent gave them. Each handler unchecks the other items, so only the first
    /// checked item in this order runs. If acceleration and FFT were both checked, acceleration
    /// draws and the FFT test then sees FFT unchecked.
    /// </summary>
    private void UC_ParticlePlot_ComputeAndSet() {
        if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437953)]) {
            Boolean anyChecked = false;
            foreach (ListViewItem item in currentParticles_ListView.Items) {
                if (item.Checked) {
                    anyChecked = true;
                    break;
                }
            }

            if (anyChecked) {
                if (accelerationItem.Checked) {
                    acceleration_Click(null, null);
                }
                if (velocityItem.Checked) {
                    velocity_Click(null, null);
                }
                if (displacementItem.Checked) {
                    displacement_Click(null, null);
                }
                if (spectrumAccelerationItem.Checked) {
                    spectrumAcceleration_Click(null, null);
                }
                if (spectrumVelocityItem.Checked) {
                    spectrumVelocity_Click(null, null);
                }
                if (spectrumDisplacementItem.Checked) {
                    spectrumDisplacement_Click(null, null);
                }
                if (fftItem.Checked) {
                    fft_Click(null, null);
                }
                if (primaryPowerSpectrumItem.Checked) {
                    powerSpectrum_Click(null, null);
                }
                if (transferFunctionItem.Checked) {
                    transferFunction_Click(null, null);
                }
                if (primarySignalRatioItem.Checked) {
                    signalRatio_Click(null, null);
                }
            }
        } else if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437969)]) {
            Boolean anyChecked = false;
            foreach (ListViewItem item in comparisonParticle_ListView.Items) {
                if (item.Checked) {
                    anyChecked = true;
                    break;
                }
            }

            if (anyChecked) {
                if (secondaryAccelerationItem.Checked) {
                    secondaryAcceleration_Click(null, null);
                }
                if (secondaryVelocityItem.Checked) {
                    secondaryVelocity_Click(null, null);
                }
                if (secondaryDisplacementItem.Checked) {
                    secondaryDisplacement_Click(null, null);
                }
                if (secondarySpectrumAccelerationItem.Checked) {
                    secondarySpectrumAcceleration_Click(null, null);
                }
                if (secondarySpectrumVelocityItem.Checked) {
                    secondarySpectrumVelocity_Click(null, null);
                }
                if (secondarySpectrumDisplacementItem.Checked) {
                    secondarySpectrumDisplacement_Click(null, null);
                }
                if (secondaryFftItem.Checked) {
                    secondaryFft_Click(null, null);
                }
                if (secondaryPowerSpectrumItem.Checked) {
                    secondaryPowerSpectrum_Click(null, null);
                }
                if (secondaryTransferFunctionItem.Checked) {
                    secondaryTransferFunction_Click(null, null);
                }
                if (secondarySignalRatioItem.Checked) {
                    secondarySignalRatio_Click(null, null);
                }
                if (relativeAccelerationItem.Checked) {
                    relativeAcceleration_Click(null, null);
                }
                if (relativeVelocityItem.Checked) {
                    relativeVelocity_Click(null, null);
                }
                if (relativeDisplacementItem.Checked) {
                    relativeDisplacement_Click(null, null);
                }
            }
        }

        // Refreshes the overlay after the replot whenever the primary curve toggle is checked.
        if (primaryCurveToggleItem.Checked) {
            AddComparisonCurveToolStripMenuItem_Click(null, null);
        }
    }

    /// <summary>
    /// The label's own text records the panel state. If the text equals the first string the tree
    /// panel is collapsed, and any other text, including the initial one, expands it.
    /// </summary>
    private void treeToggleLabel_Click(object sender, EventArgs e) {
        if (treeToggleLabel.Text == ResourceStringCache.GetString(123437699)) {
            treeSplitter.Panel1Collapsed = true;
            treeToggleLabel.Text = ResourceStringCache.GetString(123437722);
        } else {
            treeSplitter.Panel1Collapsed = false;
            treeToggleLabel.Text = ResourceStringCache.GetString(123437699);
        }
    }

    /// <summary>
    /// Uses the same two strings as the tree label but in the opposite sense, collapsing or
    /// expanding the list tabs in MainSplitter.Panel2.
    /// </summary>
    private void listToggleLabel_Click(object sender, EventArgs e) {
        if (listToggleLabel.Text == ResourceStringCache.GetString(123437722)) {
            MainSplitter.Panel2Collapsed = true;
            listToggleLabel.Text = ResourceStringCache.GetString(123437699);
        } else {
            MainSplitter.Panel2Collapsed = false;
            listToggleLabel.Text = ResourceStringCache.GetString(123437722);
        }
    }

    #endregion

    #region Control methods

    /// <summary>
    /// Title sizes follow the same floor-of-12 rule as comparison_Load. They are computed from the
    /// graph widths before those widths are reset below, so they reflect the previous size.
    /// </summary>
    private void current_SizeChanged() {
        if (PrimaryGraph.Width / 40 > 14) {
            PrimaryGraph.GraphPane.Title.FontSpec.Size = 14;
        }

        if (PrimaryGraph.Width / 40 < 12) {
            PrimaryGraph.GraphPane.Title.FontSpec.Size = 12;
        } else {
            PrimaryGraph.GraphPane.Title.FontSpec.Size = PrimaryGraph.Width / 40;
        }

        if (SecondaryGraph.Width / 40 > 14) {
            SecondaryGraph.GraphPane.Title.FontSpec.Size = 14;
        }

        if (SecondaryGraph.Width / 40 < 12) {
            SecondaryGraph.GraphPane.Title.FontSpec.Size = 12;
        } else {
            SecondaryGraph.GraphPane.Title.FontSpec.Size = SecondaryGraph.Width / 40;
        }

        // Both graphs are sized from Panel1's width. The secondary graph is 6 px narrower.
        PrimaryGraph.Width = splitContainer1.Panel1.Width;
        SecondaryGraph.Width = splitContainer1.Panel1.Width - 6;

        // With font scaling off, ZedGraph keeps the sizes set above instead of scaling them with
        // the pane.
        PrimaryGraph.GraphPane.IsFontsScaled = false;
        SecondaryGraph.GraphPane.IsFontsScaled = false;

        // Splits the area evenly, so a 1000 px container puts the splitter at 500. Moving the
        // splitter can resize Panel2 and raise its SizeChanged event, which runs this method again
        // with the same result.
        splitContainer1.SplitterDistance = splitContainer1.Width / 2;
    }

    private void current_Resize(object sender, EventArgs e) {
        current_SizeChanged();
    }

    private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e) {
        current_SizeChanged();
    }

    #endregion

    #region Chart

    #region Event handlers for plot mouse event
    /// <summary>
    /// A left double-click first maps the ratio kinds onto a base kind, so XTF and YTF become XFFT
    /// and XSR and YSR become XSA or YSA. When the primary graph has curves, its first curve is
    /// relabelled Average, tagged and shown, and a modal detail dialog opens on a snapshot of the
    /// pane. A middle double-click restores the zoom.
    /// </summary>
    private void MouseDoubleLeftPlot1_Callback(Object sender, MouseEventArgs e) {
        if (e.Button == MouseButtons.Left) {
            if (copiedParticleIndex_ListView_CheckChangedChartType == ToolKind.XTF) {
                copiedParticleIndex_ListView_CheckChangedChartType = ToolKind.XFFT;
            }
            if (copiedParticleIndex_ListView_CheckChangedChartType == ToolKind.YTF) {
                copiedParticleIndex_ListView_CheckChangedChartType = ToolKind.XFFT;
            }
            if (copiedParticleIndex_ListView_CheckChangedChartType == ToolKind.XSR) {
                copiedParticleIndex_ListView_CheckChangedChartType = ToolKind.XSA;
            }
            if (copiedParticleIndex_ListView_CheckChangedChartType == ToolKind.YSR) {
                copiedParticleIndex_ListView_CheckChangedChartType = ToolKind.YSA;
            }

            if (PrimaryGraph.GraphPane.CurveList.Count > 0) {
                // The overlay and the clone in MouseDoubleLeftPlot2_Callback look the curve up by
                // the label Average, so this relabel makes curve 0 their source.
                PrimaryGraph.GraphPane.CurveList[0].Label.Text = ResultKind.Average.ToString();
                PrimaryGraph.GraphPane.CurveList[0].Tag = ResourceStringCache.GetString(123348418);
                PrimaryGraph.GraphPane.CurveList[0].IsVisible = true;

                DetailDialog cf = new DetailDialog(main, GraphPaneState.Capture(PrimaryGraph, transient_index, SelectedItemIndex, float.NaN), -1);
                cf.ShowDialog(this);
            }
        }
        if (e.Button == MouseButtons.Middle) {
            GraphPane pane = PrimaryGraph.GraphPane;
            PrimaryGraph.RestoreScale(pane);
        }
    }

    /// <summary>
    /// A left double-click on a graph with curves copies the primary Average curve, hidden, into
    /// the secondary graph unless a ratio kind is recorded. It then opens the detail dialog on the
    /// secondary pane. A middle double-click restores the zoom.
    /// </summary>
    private void MouseDoubleLeftPlot2_Callback(Object sender, MouseEventArgs e) {

        if (e.Button == MouseButtons.Left && SecondaryGraph.GraphPane.CurveList.Count > 0) {

            if (copiedParticleIndex_ListView_CheckChangedChartType != ToolKind.XTF && copiedParticleIndex_ListView_CheckChangedChartType != ToolKind.YTF && copiedParticleIndex_ListView_CheckChangedChartType != ToolKind.XSR && copiedParticleIndex_ListView_CheckChangedChartType != ToolKind.YSR) {
                // If the primary graph has no curve labelled Average, the lookup yields null and
                // Clone throws. The empty catch swallows that, so nothing is copied but the dialog
                // still opens.
                try {
                    if (SecondaryGraph.GraphPane.CurveList.Where(e1 => e1.Tag == "Dynamic Curve").ToList().Count == 0) {
                        // The CurveItem found here is cloned before it is added to the secondary
                        // list, so relabelling and hiding the copy leaves the primary graph as is.
                        CurveItem copiedCurve = (CurveItem)((ICloneable)PrimaryGraph.GraphPane.CurveList[ResultKind.Average.ToString()]).Clone();
                        copiedCurve.Tag = ResourceStringCache.GetString(123348418);
                        copiedCurve.Label.Text = ResultKind.Input.ToString();
                        copiedCurve.IsVisible = false;

                        SecondaryGraph.GraphPane.CurveList.Add(copiedCurve);
                    }
                } catch (System.Exception) {
                }
            }

            // The dialog opens whether or not a copy was added, with a snapshot of the secondary
            // pane.
            DetailDialog cf = new DetailDialog(main, GraphPaneState.Capture(SecondaryGraph, transient_index, SelectedItemIndex, float.NaN), -1);
            cf.ShowDialog(this);
        }
        if (e.Button == MouseButtons.Middle) {
            GraphPane pane = SecondaryGraph.GraphPane;
            SecondaryGraph.RestoreScale(pane);
        }
    }
    #endregion

    /// <summary>
    /// CheckOnClick has already toggled this item, and the other mode is set to the opposite, so
    /// one of the two stays checked. If X was checked, a click unchecks it and checks Y. The
    /// current tab then replays its selected plot, while the comparison tab switches to the
    /// acceleration plot.
    /// </summary>
    private void xModeItem_Click(System.Object sender, EventArgs e) {
        yModeItem.Checked = !xModeItem.Checked;

        if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437953)]) {
            this.UC_ParticlePlot_ComputeAndSet();
        } else if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437969)]) {
            secondaryAccelerationItem.Checked = true;
            secondaryAcceleration_Click(null, null);
        }
    }

    /// <summary>
    /// Mirror of xModeItem_Click. It keeps the two modes opposite and redraws the same way.
    /// </summary>
    private void yModeItem_Click(System.Object sender, EventArgs e) {
        xModeItem.Checked = !yModeItem.Checked;

        if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437953)]) {
            this.UC_ParticlePlot_ComputeAndSet();
        } else if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437969)]) {
            secondaryAccelerationItem.Checked = true;
            secondaryAcceleration_Click(null, null);
        }

    }

    /// <summary>
    /// Tree strip item acting on PrimaryGraph. Its siblings are unchecked, and the clicked item's
    /// state is left to CheckOnClick, so clicking it while already checked leaves no item checked,
    /// though the axes are still set to linear.
    /// </summary>
    private void GridLinePlot1_OnClick(System.Object sender, EventArgs e) {
        treeLogXItem.Checked = false;
        treeLogBothItem.Checked = false;

        PrimaryGraph.GraphPane.XAxis.Type = AxisType.Linear;
        PrimaryGraph.GraphPane.YAxis.Type = AxisType.Linear;

        PrimaryGraph.GraphPane.AxisChange();
        PrimaryGraph.Invalidate();
    }

    /// <summary>
    /// Sets a log X axis and a linear Y axis on PrimaryGraph and unchecks the other two tree strip
    /// items.
    /// </summary>
    private void LogXPlot1_Onclick(System.Object sender, EventArgs e) {
        treeLinearItem.Checked = false;
        treeLogBothItem.Checked = false;
        PrimaryGraph.GraphPane.XAxis.Type = AxisType.Log;
        PrimaryGraph.GraphPane.YAxis.Type = AxisType.Linear;

        PrimaryGraph.GraphPane.AxisChange();
        PrimaryGraph.Invalidate();
    }

    /// <summary>
    /// Sets log scales on both axes of PrimaryGraph and unchecks the other two tree strip items.
    /// </summary>
    private void LogXYPlot1_Onclick(System.Object sender, EventArgs e) {
        treeLinearItem.Checked = false;
        treeLogXItem.Checked = false;
        PrimaryGraph.GraphPane.XAxis.Type = AxisType.Log;
        PrimaryGraph.GraphPane.YAxis.Type = AxisType.Log;

        PrimaryGraph.GraphPane.AxisChange();
        PrimaryGraph.Invalidate();
    }

    /// <summary>
    /// Shared by the linear item of both list strips and acts on SecondaryGraph. Whichever strip
    /// raised it, only the primaryAxis sibling items are unchecked.
    /// </summary>
    private void GridLinePlot2_Onclick(System.Object sender, EventArgs e) {
        primaryAxisLogXItem.Checked = false;
        primaryAxisLogBothItem.Checked = false;

        SecondaryGraph.GraphPane.XAxis.Type = AxisType.Linear;
        SecondaryGraph.GraphPane.YAxis.Type = AxisType.Linear;

        SecondaryGraph.GraphPane.AxisChange();
        SecondaryGraph.Invalidate();
    }

    /// <summary>
    /// Sets a log X axis on SecondaryGraph for either strip, and unchecks the primaryAxis linear
    /// and log-both items.
    /// </summary>
    private void LogXPlot2_Onclick(System.Object sender, EventArgs e) {
        primaryAxisLinearItem.Checked = false;
        primaryAxisLogBothItem.Checked = false;
        SecondaryGraph.GraphPane.XAxis.Type = AxisType.Log;
        SecondaryGraph.GraphPane.YAxis.Type = AxisType.Linear;

        SecondaryGraph.GraphPane.AxisChange();
        SecondaryGraph.Invalidate();
    }

    /// <summary>
    /// Sets log scales on both axes of SecondaryGraph for either strip, and unchecks the
    /// primaryAxis linear and log-X items.
    /// </summary>
    private void LogXYPlot2_Onclick(System.Object sender, EventArgs e) {
        primaryAxisLinearItem.Checked = false;
        primaryAxisLogXItem.Checked = false;
        SecondaryGraph.GraphPane.XAxis.Type = AxisType.Log;
        SecondaryGraph.GraphPane.YAxis.Type = AxisType.Log;

        SecondaryGraph.GraphPane.AxisChange();
        SecondaryGraph.Invalidate();
    }

    /// <summary>
    /// While either curve toggle is checked and neither primary ratio item is, it copies the
    /// primary Average curve point by point into a new line on the secondary graph. The line uses
    /// color1 and width 2, or width 1 when the active tab's acceleration plot is selected. When
    /// both toggles are off it removes the first secondary curve tagged "Static Curve".
    /// </summary>
    private void AddComparisonCurveToolStripMenuItem_Click(System.Object sender, EventArgs e) {
        if (primaryCurveToggleItem.Checked || secondaryCurveToggleItem.Checked) {
            if (!transferFunctionItem.Checked && !primarySignalRatioItem.Checked) {
                LineItem comparisonCurve = new LineItem(ResourceStringCache.GetString(123374263));
                comparisonCurve.Label.Text = ResultKind.Input.ToString();
                comparisonCurve.Tag = ResourceStringCache.GetString(123348418);

                comparisonCurve.Symbol.Type = SymbolType.None;
                comparisonCurve.Line.Color = color1;
                comparisonCurve.Line.Width = 2;

                if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437953)] && accelerationItem.Checked) {
                    comparisonCurve.Line.Width = 1;
                }
                if (listTabs.SelectedTab == listTabs.TabPages[ResourceStringCache.GetString(123437969)] && secondaryAccelerationItem.Checked) {
                    comparisonCurve.Line.Width = 1;
                }

                // The lookup by label returns null when no curve has that label, so the overlay
                // is added only when the primary graph holds a curve labelled Average.
                if (PrimaryGraph.GraphPane.CurveList[ResultKind.Average.ToString()] != null) {
                    for (Int32 j = 0; j < PrimaryGraph.GraphPane.CurveList[ResultKind.Average.ToString()].NPts; j++) {
                        comparisonCurve.AddPoint(PrimaryGraph.GraphPane.CurveList[ResultKind.Average.ToString()].Points[j]);
                    }
                    SecondaryGraph.GraphPane.CurveList.Add(comparisonCurve);
                }
            }
        } else {
            Int32 indexOfComparisonCurve = SecondaryGraph.GraphPane.CurveList.FindIndex(delegate (CurveItem item) { return item.Tag == "Static Curve"; });
            if (indexOfComparisonCurve > -1) {
                SecondaryGraph.GraphPane.CurveList.RemoveAt(indexOfComparisonCurve);
            }
        }

        // Rescales and repaints in every branch, including when nothing was added or removed.
        SecondaryGraph.AxisChange();
        SecondaryGraph.Invalidate();
    }

    #endregion

    #region Relative motion

    /// <summary>
    /// CheckOnClick has already toggled the tolerance item, and relativeMenuItem follows its new
    /// state. When checked, a modal tolerance dialog opens, the comparison acceleration plot is
    /// drawn, and ComputeResidual runs if that left curves on the secondary graph. When unchecked,
    /// the last curve in the secondary list is removed.
    /// </summary>
    private void openSetting_Click(Object sender, EventArgs e) {
        relativeMenuItem.Enabled = toleranceItem.Checked;

        if (toleranceItem.Checked) {
            ToleranceDialog ct = new ToleranceDialog(main);
            ct.ShowDialog(this);

            secondaryAccelerationItem.Checked = true;
            secondaryAcceleration_Click(null, null);

            if (SecondaryGraph.GraphPane.CurveList.Count > 0) {
                ComputeResidual();
            }
        } else if (SecondaryGraph.GraphPane.CurveList.Count > 0) {
            SecondaryGraph.GraphPane.CurveList.RemoveAt(SecondaryGraph.GraphPane.CurveList.Count - 1);
        }

        SecondaryGraph.AxisChange();
        SecondaryGraph.Invalidate();
    }

    /// <summary>
    /// Needs at least one loaded segment and at least one curve on the secondary graph. It
    /// integrates that curve's Y values with the trapezoid rule into velocity and displacement,
    /// clips acceleration at LimitValue, builds a limited velocity, and stores the differences in
    /// the three Relative lists. Finally it adds the clipped acceleration as a curve.
    /// </summary>
    private void ComputeResidual() {
        List<Single> acceleration;
        List<Single> velocity;
        List<Single> limitedAcceleration = new List<Single>();
        List<Single> limitedVelocity = new List<Single>();
        // The first loaded segment's GetThreshold() serves as the time step between consecutive
        // samples.
        Single timeStep = particleBeingPlotted[0].GetThreshold();

        RelativeAcceleration = new List<Single>();
        RelativeVelocity = new List<Single>();
        RelativeDisplacement = new List<Single>();

        acceleration = new List<Single>();
        velocity = new List<Single>();
        List<Single> displacement = new List<Single>();
        // Sample 0 is forced to zero rather than read from the curve, and the loop below starts at
        // point 1, so every list begins at zero.
        acceleration.Add(0f);
        velocity.Add(0f);
        displacement.Add(0f);

        for (Int32 i = 1; i < SecondaryGraph.GraphPane.CurveList[0].NPts; i++) {
            acceleration.Add((Single)SecondaryGraph.GraphPane.CurveList[0][i].Y);
            // Velocity steps by the mean of two accelerations times the time step times 9.81, the
            // standard gravity value. With a time step of 0.01 and accelerations 0, 1, 1, velocity
            // runs 0, 0.04905, 0.14715.
            velocity.Add(velocity[i - 1] + (acceleration[i - 1] + acceleration[i]) / 2f * timeStep * 9.81f);
            // Displacement integrates velocity the same way, without the 9.81 factor. The first
            // step gives (0 + 0.04905) / 2 × 0.01 ≈ 0.000245.
            displacement.Add(displacement[i - 1] + (velocity[i - 1] + velocity[i]) / 2f * timeStep);
        }

        for (Int32 i = 0; i < acceleration.Count; i++) {
            // Only values above the limit are cut, and values below it, negatives included, pass
            // through. With LimitValue 0.5 a sample of 1 becomes 0.5, so its relative acceleration
            // is 0.5.
            if (acceleration[i] <= LimitValue) {
                limitedAcceleration.Add(acceleration[i]);
            } else {
                limitedAcceleration.Add(LimitValue);
            }
        }

        for (Int32 i = 0; i < acceleration.Count; i++) {
            RelativeAcceleration.Add(acceleration[i] - limitedAcceleration[i]);
        }

        limitedVelocity.Add(0f);
        for (Int32 i = 1; i < acceleration.Count; i++) {
            // Limited velocity may grow by at most LimitValue × timeStep × 9.81 per step and never
            // exceeds the full velocity. With LimitValue 0.5 and a step of 0.01 the cap is
            // 0.04905, giving 0, 0.04905, 0.0981 against a velocity of 0.14715, so the last
            // relative velocity is 0.04905.
            limitedVelocity.Add((Single)Math.Min(limitedVelocity[i - 1] + LimitValue * timeStep * 9.81, (double)velocity[i]));
        }

        for (Int32 i = 0; i < acceleration.Count; i++) {
            RelativeVelocity.Add(velocity[i] - limitedVelocity[i]);
        }

        // Relative displacement integrates the relative velocity with the same trapezoid rule,
        // starting at zero.
        RelativeDisplacement.Add(0f);
        for (Int32 i = 1; i < acceleration.Count; i++) {
            RelativeDisplacement.Add(RelativeDisplacement[i - 1] + (RelativeVelocity[i - 1] + RelativeVelocity[i]) / 2f * timeStep);
        }

        LineItem limitCurve = new LineItem(ResourceStringCache.GetString(123437986));
        limitCurve.Clear();
        limitCurve.Label.Text = ResultKind.External.ToString();
        limitCurve.Tag = ResourceStringCache.GetString(123341506);
        limitCurve.Symbol.Type = SymbolType.None;
        limitCurve.Line.Color = Color.FromArgb(91, 155, 213);
        limitCurve.Line.Width = 1.5F;
        limitCurve.Line.Style = DashStyle.Solid;
        // X values come from the first curve's points, so the clipped curve lines up sample by
        // sample with the curve it was computed from.
        for (Int32 i = 0; i < limitedAcceleration.Count; i++) {
            limitCurve.AddPoint((Single)SecondaryGraph.GraphPane.CurveList[0][i].X, limitedAcceleration[i]);
        }
        SecondaryGraph.GraphPane.CurveList.Add(limitCurve);
        // Reverse moves the clipped curve to index 0 and the former first curve to the end of the
        // list.
        SecondaryGraph.GraphPane.CurveList.Reverse();

        BendingCalculator.ComputeDeflection(limitedAcceleration, 0.01f, 0.2f);
    }

    /// <summary>
    /// Opens the export dialog modally, passing the parent form.
    /// </summary>
    private void exportItem_Click(object sender, EventArgs e) {
        ExportDialog dialog = new ExportDialog(main);
        dialog.ShowDialog(this);
    }

    #endregion

    /// <summary>
    /// Disposes the designer container, which holds the context menus, before the base control
    /// disposes the rest.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style setup. It creates every control, suspends layout while setting properties,
    /// wires the handlers and resumes layout. Names come from ResourceStringCache, and the two tab
    /// pages get the same ids that UC_ParticlePlot_ComputeAndSet uses to find them. Load runs
    /// comparison_Load and Resize runs current_Resize, and the tree strip's axis items drive
    /// PrimaryGraph while both list strips drive SecondaryGraph.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(GraphViewControl));
        this.SecondaryGraph = new ZedGraphControl();
        this.MainSplitter = new SplitContainer();
        this.treeSplitter = new SplitContainer();
        this.treeTabs = new TabControl();
        this.treeTabPage = new TabPage();
        this.seriesTree = new TreeView();
        this.treeStatusStrip = new StatusStrip();
        this.treeGraphTypeButton = new ToolStripDropDownButton();
        this.treeLinearItem = new ToolStripMenuItem();
        this.treeLogXItem = new ToolStripMenuItem();
        this.treeLogBothItem = new ToolStripMenuItem();
        this.treeModeButton = new ToolStripDropDownButton();
        this.xModeItem = new ToolStripMenuItem();
        this.yModeItem = new ToolStripMenuItem();
        this.splitContainer1 = new SplitContainer();
        this.treeToggleLabel = new System.Windows.Forms.Label();
        this.PrimaryGraph = new ZedGraphControl();
        this.listToggleLabel = new System.Windows.Forms.Label();
        this.listTabs = new TabControl();
        this.currentTabPage = new TabPage();
        this.currentParticles_ListView = new ListView();
        this.currentColumnHeader = new ColumnHeader();
        this.primaryStatusStrip = new StatusStrip();
        this.primaryAxisButton = new ToolStripDropDownButton();
        this.primaryAxisLinearItem = new ToolStripMenuItem();
        this.primaryAxisLogXItem = new ToolStripMenuItem();
        this.primaryAxisLogBothItem = new ToolStripMenuItem();
        this.primaryAxisSeparator = new ToolStripSeparator();
        this.primaryCurveToggleItem = new ToolStripMenuItem();
        this.optionsButton = new ToolStripDropDownButton();
        this.comparison_menu_open = new ToolStripMenuItem();
        this.accelerationItem = new ToolStripMenuItem();
        this.velocityItem = new ToolStripMenuItem();
        this.displacementItem = new ToolStripMenuItem();
        this.spectrumMenuItem = new ToolStripMenuItem();
        this.spectrumAccelerationItem = new ToolStripMenuItem();
        this.spectrumVelocityItem = new ToolStripMenuItem();
        this.spectrumDisplacementItem = new ToolStripMenuItem();
        this.spectrumSeparator = new ToolStripSeparator();
        this.phaseItem = new ToolStripMenuItem();
        this.frequencyMenuItem = new ToolStripMenuItem();
        this.fftItem = new ToolStripMenuItem();
        this.primaryPowerSpectrumItem = new ToolStripMenuItem();
        this.ratioMenuItem = new ToolStripMenuItem();
        this.transferFunctionItem = new ToolStripMenuItem();
        this.primarySignalRatioItem = new ToolStripMenuItem();
        this.optionsSeparator = new ToolStripSeparator();
        this.exportItem = new ToolStripMenuItem();
        this.comparisonTabPage = new TabPage();
        this.comparisonParticle_ListView = new ListView();
        this.comparisonColumnHeader = new ColumnHeader();
        this.secondaryStatusStrip = new StatusStrip();
        this.secondaryAxisButton = new ToolStripDropDownButton();
        this.secondaryAxisLinearItem = new ToolStripMenuItem();
        this.secondaryAxisLogXItem = new ToolStripMenuItem();
        this.secondaryAxisLogBothItem = new ToolStripMenuItem();
        this.secondaryAxisSeparator = new ToolStripSeparator();
        this.secondaryCurveToggleItem = new ToolStripMenuItem();
        this.toleranceItem = new ToolStripMenuItem();
        this.secondaryOptionsButton = new ToolStripDropDownButton();
        this.AddComparisonCurveToolStripMenuItem = new ToolStripMenuItem();
        this.secondaryAccelerationItem = new ToolStripMenuItem();
        this.secondaryVelocityItem = new ToolStripMenuItem();
        this.secondaryDisplacementItem = new ToolStripMenuItem();
        this.secondarySpectrumMenuItem = new ToolStripMenuItem();
        this.secondarySpectrumAccelerationItem = new ToolStripMenuItem();
        this.secondarySpectrumVelocityItem = new ToolStripMenuItem();
        this.secondarySpectrumDisplacementItem = new ToolStripMenuItem();
        this.secondarySpectrumSeparator = new ToolStripSeparator();
        this.secondaryPhaseItem = new ToolStripMenuItem();
        this.secondaryFrequencyMenuItem = new ToolStripMenuItem();
        this.secondaryFftItem = new ToolStripMenuItem();
        this.secondaryPowerSpectrumItem = new ToolStripMenuItem();
        this.secondaryRatioMenuItem = new ToolStripMenuItem();
        this.secondaryTransferFunctionItem = new ToolStripMenuItem();
        this.secondarySignalRatioItem = new ToolStripMenuItem();
        this.secondaryOptionsSeparator = new ToolStripSeparator();
        this.relativeMenuItem = new ToolStripMenuItem();
        this.relativeAccelerationItem = new ToolStripMenuItem();
        this.relativeVelocityItem = new ToolStripMenuItem();
        this.relativeDisplacementItem = new ToolStripMenuItem();
        this.listContextMenu = new ContextMenuStrip(this.components);
        this.listContextItem1 = new ToolStripMenuItem();
        this.listContextItem2 = new ToolStripMenuItem();
        this.listContextItem3 = new ToolStripMenuItem();
        this.graphContextMenu = new ContextMenuStrip(this.components);
        this.graphContextItem1 = new ToolStripMenuItem();
        this.graphContextItem2 = new ToolStripMenuItem();
        this.graphContextItem3 = new ToolStripMenuItem();
        this.graphContextSeparator = new ToolStripSeparator();
        this.graphContextItem4 = new ToolStripMenuItem();
        ((ISupportInitialize)(this.MainSplitter)).BeginInit();
        this.MainSplitter.Panel1.SuspendLayout();
        this.MainSplitter.Panel2.SuspendLayout();
        this.MainSplitter.SuspendLayout();
        ((ISupportInitialize)(this.treeSplitter)).BeginInit();
        this.treeSplitter.Panel1.SuspendLayout();
        this.treeSplitter.Panel2.SuspendLayout();
        this.treeSplitter.SuspendLayout();
        this.treeTabs.SuspendLayout();
        this.treeTabPage.SuspendLayout();
        this.treeStatusStrip.SuspendLayout();
        ((ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.listTabs.SuspendLayout();
        this.currentTabPage.SuspendLayout();
        this.primaryStatusStrip.SuspendLayout();
        this.comparisonTabPage.SuspendLayout();
        this.secondaryStatusStrip.SuspendLayout();
        this.listContextMenu.SuspendLayout();
        this.graphContextMenu.SuspendLayout();
        this.SuspendLayout();
        //
        // SecondaryGraph
        //
        resources.ApplyResources(this.SecondaryGraph, ResourceStringCache.GetString(123438003));
        this.SecondaryGraph.IsShowContextMenu = false;
        this.SecondaryGraph.Name = ResourceStringCache.GetString(123438003);
        this.SecondaryGraph.PointDateFormat = ResourceStringCache.GetString(123381830);
        this.SecondaryGraph.PointValueFormat = ResourceStringCache.GetString(123381830);
        this.SecondaryGraph.ScrollGrace = 0D;
        this.SecondaryGraph.ScrollMaxX = 0D;
        this.SecondaryGraph.ScrollMaxY = 0D;
        this.SecondaryGraph.ScrollMaxY2 = 0D;
        this.SecondaryGraph.ScrollMinX = 0D;
        this.SecondaryGraph.ScrollMinY = 0D;
        this.SecondaryGraph.ScrollMinY2 = 0D;
        this.SecondaryGraph.MouseDoubleClick += new MouseEventHandler(this.MouseDoubleLeftPlot2_Callback);
        //
        // MainSplitter
        //
        resources.ApplyResources(this.MainSplitter, ResourceStringCache.GetString(123437132));
        this.MainSplitter.Dock = DockStyle.Fill;
        this.MainSplitter.BackColor = SystemColors.Control;
        this.MainSplitter.FixedPanel = FixedPanel.Panel2;
        this.MainSplitter.Name = ResourceStringCache.GetString(123437132);
        this.MainSplitter.Panel1.Controls.Add(this.treeSplitter);
        this.MainSplitter.Panel2.BackColor = SystemColors.Control;
        this.MainSplitter.Panel2.Controls.Add(this.listTabs);
        //
        // treeSplitter
        //
        resources.ApplyResources(this.treeSplitter, ResourceStringCache.GetString(123437741));
        this.treeSplitter.Name = ResourceStringCache.GetString(123437741);
        this.treeSplitter.Panel1.Controls.Add(this.treeTabs);
        this.treeSplitter.Panel2.Controls.Add(this.splitContainer1);
        //
        // treeTabs
        //
        this.treeTabs.Controls.Add(this.treeTabPage);
        resources.ApplyResources(this.treeTabs, ResourceStringCache.GetString(123377176));
        this.treeTabs.Name = ResourceStringCache.GetString(123377176);
        this.treeTabs.SelectedIndex = 0;
        //
        // treeTabPage
        //
        this.treeTabPage.Controls.Add(this.seriesTree);
        this.treeTabPage.Controls.Add(this.treeStatusStrip);
        resources.ApplyResources(this.treeTabPage, ResourceStringCache.GetString(123391289));
        this.treeTabPage.Name = ResourceStringCache.GetString(123391289);
        this.treeTabPage.UseVisualStyleBackColor = true;
        //
        // seriesTree
        //
        this.seriesTree.CheckBoxes = true;
        resources.ApplyResources(this.seriesTree, ResourceStringCache.GetString(123398140));
        this.seriesTree.Name = ResourceStringCache.GetString(123398140);
        this.seriesTree.AfterCheck += new TreeViewEventHandler(this.current_TreeViewChanged);
        //
        // treeStatusStrip
        //
        resources.ApplyResources(this.treeStatusStrip, ResourceStringCache.GetString(123437747));
        this.treeStatusStrip.Items.AddRange(new ToolStripItem[] { this.treeGraphTypeButton, this.treeModeButton });
        this.treeStatusStrip.Name = ResourceStringCache.GetString(123437747);
        //
        // treeGraphTypeButton
        //
        this.treeGraphTypeButton.DropDownItems.AddRange(new ToolStripItem[] { this.treeLinearItem, this.treeLogXItem, this.treeLogBothItem });
        resources.ApplyResources(this.treeGraphTypeButton, ResourceStringCache.GetString(123437138));
        this.treeGraphTypeButton.Name = ResourceStringCache.GetString(123437138);
        //
        // treeLinearItem
        //
        this.treeLinearItem.Checked = true;
        this.treeLinearItem.CheckOnClick = true;
        this.treeLinearItem.CheckState = CheckState.Checked;
        this.treeLinearItem.Name = ResourceStringCache.GetString(123437171);
        resources.ApplyResources(this.treeLinearItem, ResourceStringCache.GetString(123437171));
        this.treeLinearItem.Click += new EventHandler(this.GridLinePlot1_OnClick);
        //
        // treeLogXItem
        //
        this.treeLogXItem.CheckOnClick = true;
        this.treeLogXItem.Name = ResourceStringCache.GetString(123437058);
        resources.ApplyResources(this.treeLogXItem, ResourceStringCache.GetString(123437058));
        this.treeLogXItem.Click += new EventHandler(this.LogXPlot1_Onclick);
        //
        // treeLogBothItem
        //
        this.treeLogBothItem.CheckOnClick = true;
        this.treeLogBothItem.Name = ResourceStringCache.GetString(123437073);
        resources.ApplyResources(this.treeLogBothItem, ResourceStringCache.GetString(123437073));
        this.treeLogBothItem.Click += new EventHandler(this.LogXYPlot1_Onclick);
        //
        // treeModeButton
        //
        this.treeModeButton.DropDownItems.AddRange(new ToolStripItem[] { this.xModeItem, this.yModeItem });
        resources.ApplyResources(this.treeModeButton, ResourceStringCache.GetString(123437888));
        this.treeModeButton.Name = ResourceStringCache.GetString(123437888);
        //
        // xModeItem
        //
        this.xModeItem.Checked = true;
        this.xModeItem.CheckOnClick = true;
        this.xModeItem.CheckState = CheckState.Checked;
        this.xModeItem.Name = ResourceStringCache.GetString(123349474);
        resources.ApplyResources(this.xModeItem, ResourceStringCache.GetString(123349474));
        this.xModeItem.Click += new EventHandler(this.xModeItem_Click);
        //
        // yModeItem
        //
        this.yModeItem.CheckOnClick = true;
        this.yModeItem.Name = ResourceStringCache.GetString(123349447);
        resources.ApplyResources(this.yModeItem, ResourceStringCache.GetString(123349447));
        this.yModeItem.Click += new EventHandler(this.yModeItem_Click);
        //
        // splitContainer1
        //
        this.splitContainer1.BackColor = SystemColors.Control;
        resources.ApplyResources(this.splitContainer1, ResourceStringCache.GetString(123437088));
        this.splitContainer1.Name = ResourceStringCache.GetString(123437088);
        this.splitContainer1.Panel1.Controls.Add(this.treeToggleLabel);
        this.splitContainer1.Panel1.Controls.Add(this.PrimaryGraph);
        this.splitContainer1.Panel2.BackColor = SystemColors.Control;
        this.splitContainer1.Panel2.Controls.Add(this.listToggleLabel);
        this.splitContainer1.Panel2.Controls.Add(this.SecondaryGraph);
        this.splitContainer1.Panel2.SizeChanged += new EventHandler(this.splitContainer1_Panel2_SizeChanged);
        //
        // treeToggleLabel
        //
        resources.ApplyResources(this.treeToggleLabel, ResourceStringCache.GetString(123437262));
        this.treeToggleLabel.BackColor = Color.White;
        this.treeToggleLabel.Name = ResourceStringCache.GetString(123437262);
        this.treeToggleLabel.Click += new EventHandler(this.treeToggleLabel_Click);
        //
        // PrimaryGraph
        //
        resources.ApplyResources(this.PrimaryGraph, ResourceStringCache.GetString(123437273));
        this.PrimaryGraph.IsShowContextMenu = false;
        this.PrimaryGraph.Name = ResourceStringCache.GetString(123437273);
        this.PrimaryGraph.PointDateFormat = ResourceStringCache.GetString(123381830);
        this.PrimaryGraph.PointValueFormat = ResourceStringCache.GetString(123381830);
        this.PrimaryGraph.ScrollGrace = 0D;
        this.PrimaryGraph.ScrollMaxX = 0D;
        this.PrimaryGraph.ScrollMaxY = 0D;
        this.PrimaryGraph.ScrollMaxY2 = 0D;
        this.PrimaryGraph.ScrollMinX = 0D;
        this.PrimaryGraph.ScrollMinY = 0D;
        this.PrimaryGraph.ScrollMinY2 = 0D;
        this.PrimaryGraph.MouseDoubleClick += new MouseEventHandler(this.MouseDoubleLeftPlot1_Callback);
        //
        // listToggleLabel
        //
        resources.ApplyResources(this.listToggleLabel, ResourceStringCache.GetString(123437291));
        this.listToggleLabel.BackColor = Color.White;
        this.listToggleLabel.Name = ResourceStringCache.GetString(123437291);
        this.listToggleLabel.Click += new EventHandler(this.listToggleLabel_Click);
        //
        // listTabs
        //
        this.listTabs.Controls.Add(this.currentTabPage);
        this.listTabs.Controls.Add(this.comparisonTabPage);
        resources.ApplyResources(this.listTabs, ResourceStringCache.GetString(123387063));
        this.listTabs.Name = ResourceStringCache.GetString(123387063);
        this.listTabs.SelectedIndex = 0;
        this.listTabs.SelectedIndexChanged += new EventHandler(this.listTabs_SelectedIndexChanged);
        //
        // currentTabPage
        //
        this.currentTabPage.Controls.Add(this.currentParticles_ListView);
        this.currentTabPage.Controls.Add(this.primaryStatusStrip);
        resources.ApplyResources(this.currentTabPage, ResourceStringCache.GetString(123437953));
        this.currentTabPage.Name = ResourceStringCache.GetString(123437953);
        this.currentTabPage.UseVisualStyleBackColor = true;
        //
        // currentParticles_ListView
        //
        resources.ApplyResources(this.currentParticles_ListView, ResourceStringCache.GetString(123398121));
        this.currentParticles_ListView.CheckBoxes = true;
        this.currentParticles_ListView.Columns.AddRange(new ColumnHeader[] { this.currentColumnHeader });
        this.currentParticles_ListView.Groups.AddRange(new ListViewGroup[] { ((ListViewGroup)(resources.GetObject(ResourceStringCache.GetString(123437286)))) ?? new ListViewGroup() });
        this.currentParticles_ListView.HeaderStyle = ColumnHeaderStyle.None;
        this.currentParticles_ListView.HideSelection = false;
        this.currentParticles_ListView.MultiSelect = false;
        this.currentParticles_ListView.Name = ResourceStringCache.GetString(123398121);
        this.currentParticles_ListView.UseCompatibleStateImageBehavior = false;
        this.currentParticles_ListView.View = View.Details;
        this.currentParticles_ListView.ItemChecked += new ItemCheckedEventHandler(this.currentParticles_ListViewItemChecked);
        this.currentParticles_ListView.Click += new EventHandler(this.currentParticles_ListView_Click);
        //
        // currentColumnHeader
        //
        resources.ApplyResources(this.currentColumnHeader, ResourceStringCache.GetString(123437186));
        //
        // primaryStatusStrip
        //
        resources.ApplyResources(this.primaryStatusStrip, ResourceStringCache.GetString(123377494));
        this.primaryStatusStrip.Items.AddRange(new ToolStripItem[] { this.primaryAxisButton, this.optionsButton });
        this.primaryStatusStrip.Name = ResourceStringCache.GetString(123377494);
        //
        // primaryAxisButton
        //
        this.primaryAxisButton.DropDownItems.AddRange(new ToolStripItem[] { this.primaryAxisLinearItem, this.primaryAxisLogXItem, this.primaryAxisLogBothItem, this.primaryAxisSeparator, this.primaryCurveToggleItem });
        resources.ApplyResources(this.primaryAxisButton, ResourceStringCache.GetString(123437206));
        this.primaryAxisButton.Name = ResourceStringCache.GetString(123437206);
        //
        // primaryAxisLinearItem
        //
        this.primaryAxisLinearItem.Checked = true;
        this.primaryAxisLinearItem.CheckOnClick = true;
        this.primaryAxisLinearItem.CheckState = CheckState.Checked;
        this.primaryAxisLinearItem.Name = ResourceStringCache.GetString(123437243);
        resources.ApplyResources(this.primaryAxisLinearItem, ResourceStringCache.GetString(123437243));
        this.primaryAxisLinearItem.Click += new EventHandler(this.GridLinePlot2_Onclick);
        //
        // primaryAxisLogXItem
        //
        this.primaryAxisLogXItem.CheckOnClick = true;
        this.primaryAxisLogXItem.Name = ResourceStringCache.GetString(123437385);
        resources.ApplyResources(this.primaryAxisLogXItem, ResourceStringCache.GetString(123437385));
        this.primaryAxisLogXItem.Click += new EventHandler(this.LogXPlot2_Onclick);
        //
        // primaryAxisLogBothItem
        //
        this.primaryAxisLogBothItem.CheckOnClick = true;
        this.primaryAxisLogBothItem.Name = ResourceStringCache.GetString(123437407);
        resources.ApplyResources(this.primaryAxisLogBothItem, ResourceStringCache.GetString(123437407));
        this.primaryAxisLogBothItem.Click += new EventHandler(this.LogXYPlot2_Onclick);
        //
        // primaryAxisSeparator
        //
        this.primaryAxisSeparator.Name = ResourceStringCache.GetString(123437421);
        resources.ApplyResources(this.primaryAxisSeparator, ResourceStringCache.GetString(123437421));
        //
        // primaryCurveToggleItem
        //
        this.primaryCurveToggleItem.CheckOnClick = true;
        this.primaryCurveToggleItem.Name = ResourceStringCache.GetString(123437424);
        resources.ApplyResources(this.primaryCurveToggleItem, ResourceStringCache.GetString(123437424));
        this.primaryCurveToggleItem.Click += new EventHandler(this.AddComparisonCurveToolStripMenuItem_Click);
        //
        // optionsButton
        //
        this.optionsButton.DropDownItems.AddRange(new ToolStripItem[] { this.comparison_menu_open, this.spectrumMenuItem, this.frequencyMenuItem, this.ratioMenuItem, this.optionsSeparator, this.exportItem });
        resources.ApplyResources(this.optionsButton, ResourceStringCache.GetString(123437313));
        this.optionsButton.Name = ResourceStringCache.GetString(123437313);
        //
        // comparison_menu_open
        //
        this.comparison_menu_open.DropDownItems.AddRange(new ToolStripItem[] { this.accelerationItem, this.velocityItem, this.displacementItem });
        resources.ApplyResources(this.comparison_menu_open, ResourceStringCache.GetString(123437335));
        this.comparison_menu_open.Name = ResourceStringCache.GetString(123437335);
        //
        // accelerationItem
        //
        this.accelerationItem.CheckOnClick = true;
        this.accelerationItem.Name = ResourceStringCache.GetString(123437344);
        resources.ApplyResources(this.accelerationItem, ResourceStringCache.GetString(123437344));
        this.accelerationItem.Click += new EventHandler(this.acceleration_Click);
        //
        // velocityItem
        //
        this.velocityItem.CheckOnClick = true;
        this.velocityItem.Name = ResourceStringCache.GetString(123437362);
        resources.ApplyResources(this.velocityItem, ResourceStringCache.GetString(123437362));
        this.velocityItem.Click += new EventHandler(this.velocity_Click);
        //
        // displacementItem
        //
        this.displacementItem.CheckOnClick = true;
        this.displacementItem.Name = ResourceStringCache.GetString(123437516);
        resources.ApplyResources(this.displacementItem, ResourceStringCache.GetString(123437516));
        this.displacementItem.Click += new EventHandler(this.displacement_Click);
        //
        // spectrumMenuItem
        //
        this.spectrumMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.spectrumAccelerationItem, this.spectrumVelocityItem, this.spectrumDisplacementItem, this.spectrumSeparator, this.phaseItem });
        this.spectrumMenuItem.Name = ResourceStringCache.GetString(123437534);
        resources.ApplyResources(this.spectrumMenuItem, ResourceStringCache.GetString(123437534));
        //
        // spectrumAccelerationItem
        //
        this.spectrumAccelerationItem.Checked = true;
        this.spectrumAccelerationItem.CheckOnClick = true;
        this.spectrumAccelerationItem.CheckState = CheckState.Checked;
        this.spectrumAccelerationItem.Name = ResourceStringCache.GetString(123437539);
        resources.ApplyResources(this.spectrumAccelerationItem, ResourceStringCache.GetString(123437539));
        this.spectrumAccelerationItem.Click += new EventHandler(this.spectrumAcceleration_Click);
        //
        // spectrumVelocityItem
        //
        this.spectrumVelocityItem.CheckOnClick = true;
        this.spectrumVelocityItem.Name = ResourceStringCache.GetString(123437566);
        resources.ApplyResources(this.spectrumVelocityItem, ResourceStringCache.GetString(123437566));
        this.spectrumVelocityItem.Click += new EventHandler(this.spectrumVelocity_Click);
        //
        // spectrumDisplacementItem
        //
        this.spectrumDisplacementItem.CheckOnClick = true;
        this.spectrumDisplacementItem.Name = ResourceStringCache.GetString(123437449);
        resources.ApplyResources(this.spectrumDisplacementItem, ResourceStringCache.GetString(123437449));
        this.spectrumDisplacementItem.Click += new EventHandler(this.spectrumDisplacement_Click);
        //
        // spectrumSeparator
        //
        this.spectrumSeparator.Name = ResourceStringCache.GetString(123375341);
        resources.ApplyResources(this.spectrumSeparator, ResourceStringCache.GetString(123375341));
        //
        // phaseItem
        //
        this.phaseItem.CheckOnClick = true;
        this.phaseItem.Name = ResourceStringCache.GetString(123437444);
        resources.ApplyResources(this.phaseItem, ResourceStringCache.GetString(123437444));
        this.phaseItem.Click += new EventHandler(this.phase_Click);
        //
        // frequencyMenuItem
        //
        this.frequencyMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.fftItem, this.primaryPowerSpectrumItem });
        this.frequencyMenuItem.Name = ResourceStringCache.GetString(123437460);
        resources.ApplyResources(this.frequencyMenuItem, ResourceStringCache.GetString(123437460));
        //
        // fftItem
        //
        this.fftItem.CheckOnClick = true;
        this.fftItem.Name = ResourceStringCache.GetString(123437498);
        resources.ApplyResources(this.fftItem, ResourceStringCache.GetString(123437498));
        this.fftItem.Click += new EventHandler(this.fft_Click);
        //
        // primaryPowerSpectrumItem
        //
        this.primaryPowerSpectrumItem.CheckOnClick = true;
        this.primaryPowerSpectrumItem.Name = ResourceStringCache.GetString(123437492);
        resources.ApplyResources(this.primaryPowerSpectrumItem, ResourceStringCache.GetString(123437492));
        this.primaryPowerSpectrumItem.Click += new EventHandler(this.powerSpectrum_Click);
        //
        // ratioMenuItem
        //
        this.ratioMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.transferFunctionItem, this.primarySignalRatioItem });
        this.ratioMenuItem.Name = ResourceStringCache.GetString(123440711);
        resources.ApplyResources(this.ratioMenuItem, ResourceStringCache.GetString(123440711));
        //
        // transferFunctionItem
        //
        this.transferFunctionItem.CheckOnClick = true;
        this.transferFunctionItem.Name = ResourceStringCache.GetString(123440727);
        resources.ApplyResources(this.transferFunctionItem, ResourceStringCache.GetString(123440727));
        this.transferFunctionItem.Click += new EventHandler(this.transferFunction_Click);
        //
        // primarySignalRatioItem
        //
        this.primarySignalRatioItem.CheckOnClick = true;
        this.primarySignalRatioItem.Name = ResourceStringCache.GetString(123440738);
        resources.ApplyResources(this.primarySignalRatioItem, ResourceStringCache.GetString(123440738));
        this.primarySignalRatioItem.Click += new EventHandler(this.signalRatio_Click);
        //
        // optionsSeparator
        //
        this.optionsSeparator.Name = ResourceStringCache.GetString(123450283);
        resources.ApplyResources(this.optionsSeparator, ResourceStringCache.GetString(123450283));
        //
        // exportItem
        //
        this.exportItem.Name = ResourceStringCache.GetString(123440765);
        resources.ApplyResources(this.exportItem, ResourceStringCache.GetString(123440765));
        this.exportItem.Click += new EventHandler(this.exportItem_Click);
        //
        // comparisonTabPage
        //
        this.comparisonTabPage.Controls.Add(this.comparisonParticle_ListView);
        this.comparisonTabPage.Controls.Add(this.secondaryStatusStrip);
        resources.ApplyResources(this.comparisonTabPage, ResourceStringCache.GetString(123437969));
        this.comparisonTabPage.Name = ResourceStringCache.GetString(123437969);
        this.comparisonTabPage.UseVisualStyleBackColor = true;
        //
        // comparisonParticle_ListView
        //
        resources.ApplyResources(this.comparisonParticle_ListView, ResourceStringCache.GetString(123440641));
        this.comparisonParticle_ListView.CheckBoxes = true;
        this.comparisonParticle_ListView.Columns.AddRange(new ColumnHeader[] { this.comparisonColumnHeader });
        this.comparisonParticle_ListView.Groups.AddRange(new ListViewGroup[] { ((ListViewGroup)(resources.GetObject(ResourceStringCache.GetString(123440661)))) ?? new ListViewGroup() });
        this.comparisonParticle_ListView.HeaderStyle = ColumnHeaderStyle.None;
        this.comparisonParticle_ListView.HideSelection = false;
        this.comparisonParticle_ListView.MultiSelect = false;
        this.comparisonParticle_ListView.Name = ResourceStringCache.GetString(123440641);
        this.comparisonParticle_ListView.UseCompatibleStateImageBehavior = false;
        this.comparisonParticle_ListView.View = View.Details;
        this.comparisonParticle_ListView.ItemChecked += new ItemCheckedEventHandler(this.comparisonParticle_ListViewItemChecked);
        this.comparisonParticle_ListView.Click += new EventHandler(this.comparisonParticle_ListView_Click);
        //
        // comparisonColumnHeader
        //
        resources.ApplyResources(this.comparisonColumnHeader, ResourceStringCache.GetString(123440690));
        //
        // secondaryStatusStrip
        //
        resources.ApplyResources(this.secondaryStatusStrip, ResourceStringCache.GetString(123440838));
        this.secondaryStatusStrip.Items.AddRange(new ToolStripItem[] { this.secondaryAxisButton, this.secondaryOptionsButton });
        this.secondaryStatusStrip.Name = ResourceStringCache.GetString(123440838);
        //
        // secondaryAxisButton
        //
        this.secondaryAxisButton.DropDownItems.AddRange(new ToolStripItem[] { this.secondaryAxisLinearItem, this.secondaryAxisLogXItem, this.secondaryAxisLogBothItem, this.secondaryAxisSeparator, this.secondaryCurveToggleItem, this.toleranceItem });
        resources.ApplyResources(this.secondaryAxisButton, ResourceStringCache.GetString(123440875));
        this.secondaryAxisButton.Name = ResourceStringCache.GetString(123440875);
        //
        // secondaryAxisLinearItem
        //
        this.secondaryAxisLinearItem.Checked = true;
        this.secondaryAxisLinearItem.CheckOnClick = true;
        this.secondaryAxisLinearItem.CheckState = CheckState.Checked;
        this.secondaryAxisLinearItem.Name = ResourceStringCache.GetString(123440893);
        resources.ApplyResources(this.secondaryAxisLinearItem, ResourceStringCache.GetString(123440893));
        this.secondaryAxisLinearItem.Click += new EventHandler(this.GridLinePlot2_Onclick);
        //
        // secondaryAxisLogXItem
        //
        this.secondaryAxisLogXItem.CheckOnClick = true;
        this.secondaryAxisLogXItem.Name = ResourceStringCache.GetString(123440774);
        resources.ApplyResources(this.secondaryAxisLogXItem, ResourceStringCache.GetString(123440774));
        this.secondaryAxisLogXItem.Click += new EventHandler(this.LogXPlot2_Onclick);
        //
        // secondaryAxisLogBothItem
        //
        this.secondaryAxisLogBothItem.CheckOnClick = true;
        this.secondaryAxisLogBothItem.Name = ResourceStringCache.GetString(123440815);
        resources.ApplyResources(this.secondaryAxisLogBothItem, ResourceStringCache.GetString(123440815));
        this.secondaryAxisLogBothItem.Click += new EventHandler(this.LogXYPlot2_Onclick);
        //
        // secondaryAxisSeparator
        //
        this.secondaryAxisSeparator.Name = ResourceStringCache.GetString(123394344);
        resources.ApplyResources(this.secondaryAxisSeparator, ResourceStringCache.GetString(123394344));
        //
        // secondaryCurveToggleItem
        //
        this.secondaryCurveToggleItem.CheckOnClick = true;
        this.secondaryCurveToggleItem.Name = ResourceStringCache.GetString(123440816);
        resources.ApplyResources(this.secondaryCurveToggleItem, ResourceStringCache.GetString(123440816));
        this.secondaryCurveToggleItem.Click += new EventHandler(this.AddComparisonCurveToolStripMenuItem_Click);
        //
        // toleranceItem
        //
        this.toleranceItem.CheckOnClick = true;
        this.toleranceItem.Name = ResourceStringCache.GetString(123440964);
        resources.ApplyResources(this.toleranceItem, ResourceStringCache.GetString(123440964));
        this.toleranceItem.Click += new EventHandler(this.openSetting_Click);
        //
        // secondaryOptionsButton
        //
        this.secondaryOptionsButton.DropDownItems.AddRange(new ToolStripItem[] { this.AddComparisonCurveToolStripMenuItem, this.secondarySpectrumMenuItem, this.secondaryFrequencyMenuItem, this.secondaryRatioMenuItem, this.secondaryOptionsSeparator, this.relativeMenuItem });
        resources.ApplyResources(this.secondaryOptionsButton, ResourceStringCache.GetString(123440993));
        this.secondaryOptionsButton.Name = ResourceStringCache.GetString(123440993);
        //
        // AddComparisonCurveToolStripMenuItem
        //
        this.AddComparisonCurveToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.secondaryAccelerationItem, this.secondaryVelocityItem, this.secondaryDisplacementItem });
        resources.ApplyResources(this.AddComparisonCurveToolStripMenuItem, ResourceStringCache.GetString(123441014));
        this.AddComparisonCurveToolStripMenuItem.Name = ResourceStringCache.GetString(123441014);
        //
        // secondaryAccelerationItem
        //
        this.secondaryAccelerationItem.CheckOnClick = true;
        this.secondaryAccelerationItem.Name = ResourceStringCache.GetString(123440922);
        resources.ApplyResources(this.secondaryAccelerationItem, ResourceStringCache.GetString(123440922));
        this.secondaryAccelerationItem.Click += new EventHandler(this.secondaryAcceleration_Click);
        //
        // secondaryVelocityItem
        //
        this.secondaryVelocityItem.CheckOnClick = true;
        this.secondaryVelocityItem.Name = ResourceStringCache.GetString(123440943);
        resources.ApplyResources(this.secondaryVelocityItem, ResourceStringCache.GetString(123440943));
        this.secondaryVelocityItem.Click += new EventHandler(this.secondaryVelocity_Click);
        //
        // secondaryDisplacementItem
        //
        this.secondaryDisplacementItem.CheckOnClick = true;
        this.secondaryDisplacementItem.Name = ResourceStringCache.GetString(123440956);
        resources.ApplyResources(this.secondaryDisplacementItem, ResourceStringCache.GetString(123440956));
        this.secondaryDisplacementItem.Click += new EventHandler(this.secondaryDisplacement_Click);
        //
        // secondarySpectrumMenuItem
        //
        this.secondarySpectrumMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.secondarySpectrumAccelerationItem, this.secondarySpectrumVelocityItem, this.secondarySpectrumDisplacementItem, this.secondarySpectrumSeparator, this.secondaryPhaseItem });
        this.secondarySpectrumMenuItem.Name = ResourceStringCache.GetString(123441089);
        resources.ApplyResources(this.secondarySpectrumMenuItem, ResourceStringCache.GetString(123441089));
        //
        // secondarySpectrumAccelerationItem
        //
        this.secondarySpectrumAccelerationItem.Checked = true;
        this.secondarySpectrumAccelerationItem.CheckOnClick = true;
        this.secondarySpectrumAccelerationItem.CheckState = CheckState.Checked;
        this.secondarySpectrumAccelerationItem.Name = ResourceStringCache.GetString(123441128);
        resources.ApplyResources(this.secondarySpectrumAccelerationItem, ResourceStringCache.GetString(123441128));
        this.secondarySpectrumAccelerationItem.Click += new EventHandler(this.secondarySpectrumAcceleration_Click);
        //
        // secondarySpectrumVelocityItem
        //
        this.secondarySpectrumVelocityItem.CheckOnClick = true;
        this.secondarySpectrumVelocityItem.Name = ResourceStringCache.GetString(123441150);
        resources.ApplyResources(this.secondarySpectrumVelocityItem, ResourceStringCache.GetString(123441150));
        this.secondarySpectrumVelocityItem.Click += new EventHandler(this.secondarySpectrumVelocity_Click);
        //
        // secondarySpectrumDisplacementItem
        //
        this.secondarySpectrumDisplacementItem.CheckOnClick = true;
        this.secondarySpectrumDisplacementItem.Name = ResourceStringCache.GetString(123441036);
        resources.ApplyResources(this.secondarySpectrumDisplacementItem, ResourceStringCache.GetString(123441036));
        this.secondarySpectrumDisplacementItem.Click += new EventHandler(this.secondarySpectrumDisplacement_Click);
        //
        // secondarySpectrumSeparator
        //
        this.secondarySpectrumSeparator.Name = ResourceStringCache.GetString(123394434);
        resources.ApplyResources(this.secondarySpectrumSeparator, ResourceStringCache.GetString(123394434));
        //
        // secondaryPhaseItem
        //
        this.secondaryPhaseItem.CheckOnClick = true;
        this.secondaryPhaseItem.Name = ResourceStringCache.GetString(123441042);
        resources.ApplyResources(this.secondaryPhaseItem, ResourceStringCache.GetString(123441042));
        this.secondaryPhaseItem.Click += new EventHandler(this.secondaryPhase_Click);
        //
        // secondaryFrequencyMenuItem
        //
        this.secondaryFrequencyMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.secondaryFftItem, this.secondaryPowerSpectrumItem });
        this.secondaryFrequencyMenuItem.Name = ResourceStringCache.GetString(123441081);
        resources.ApplyResources(this.secondaryFrequencyMenuItem, ResourceStringCache.GetString(123441081));
        //
        // secondaryFftItem
        //
        this.secondaryFftItem.CheckOnClick = true;
        this.secondaryFftItem.Name = ResourceStringCache.GetString(123440199);
        resources.ApplyResources(this.secondaryFftItem, ResourceStringCache.GetString(123440199));
        this.secondaryFftItem.Click += new EventHandler(this.secondaryFft_Click);
        //
        // secondaryPowerSpectrumItem
        //
        this.secondaryPowerSpectrumItem.CheckOnClick = true;
        this.secondaryPowerSpectrumItem.Name = ResourceStringCache.GetString(123440212);
        resources.ApplyResources(this.secondaryPowerSpectrumItem, ResourceStringCache.GetString(123440212));
        this.secondaryPowerSpectrumItem.Click += new EventHandler(this.secondaryPowerSpectrum_Click);
        //
        // secondaryRatioMenuItem
        //
        this.secondaryRatioMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.secondaryTransferFunctionItem, this.secondarySignalRatioItem });
        this.secondaryRatioMenuItem.Name = ResourceStringCache.GetString(123440250);
        resources.ApplyResources(this.secondaryRatioMenuItem, ResourceStringCache.GetString(123440250));
        //
        // secondaryTransferFunctionItem
        //
        this.secondaryTransferFunctionItem.CheckOnClick = true;
        this.secondaryTransferFunctionItem.Name = ResourceStringCache.GetString(123440128);
        resources.ApplyResources(this.secondaryTransferFunctionItem, ResourceStringCache.GetString(123440128));
        this.secondaryTransferFunctionItem.Click += new EventHandler(this.secondaryTransferFunction_Click);
        //
        // secondarySignalRatioItem
        //
        this.secondarySignalRatioItem.CheckOnClick = true;
        this.secondarySignalRatioItem.Name = ResourceStringCache.GetString(123440150);
        resources.ApplyResources(this.secondarySignalRatioItem, ResourceStringCache.GetString(123440150));
        this.secondarySignalRatioItem.Click += new EventHandler(this.secondarySignalRatio_Click);
        //
        // secondaryOptionsSeparator
        //
        this.secondaryOptionsSeparator.Name = ResourceStringCache.GetString(123355121);
        resources.ApplyResources(this.secondaryOptionsSeparator, ResourceStringCache.GetString(123355121));
        //
        // relativeMenuItem
        //
        this.relativeMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.relativeAccelerationItem, this.relativeVelocityItem, this.relativeDisplacementItem });
        this.relativeMenuItem.Name = ResourceStringCache.GetString(123440164);
        resources.ApplyResources(this.relativeMenuItem, ResourceStringCache.GetString(123440164));
        //
        // relativeAccelerationItem
        //
        this.relativeAccelerationItem.CheckOnClick = true;
        this.relativeAccelerationItem.Name = ResourceStringCache.GetString(123440322);
        resources.ApplyResources(this.relativeAccelerationItem, ResourceStringCache.GetString(123440322));
        this.relativeAccelerationItem.Click += new EventHandler(this.relativeAcceleration_Click);
        //
        // relativeVelocityItem
        //
        this.relativeVelocityItem.CheckOnClick = true;
        this.relativeVelocityItem.Name = ResourceStringCache.GetString(123440337);
        resources.ApplyResources(this.relativeVelocityItem, ResourceStringCache.GetString(123440337));
        this.relativeVelocityItem.Click += new EventHandler(this.relativeVelocity_Click);
        //
        // relativeDisplacementItem
        //
        this.relativeDisplacementItem.CheckOnClick = true;
        this.relativeDisplacementItem.Name = ResourceStringCache.GetString(123440352);
        resources.ApplyResources(this.relativeDisplacementItem, ResourceStringCache.GetString(123440352));
        this.relativeDisplacementItem.Click += new EventHandler(this.relativeDisplacement_Click);
        //
        // listContextMenu
        //
        this.listContextMenu.Items.AddRange(new ToolStripItem[] { this.listContextItem1, this.listContextItem2, this.listContextItem3 });
        this.listContextMenu.Name = ResourceStringCache.GetString(123440375);
        resources.ApplyResources(this.listContextMenu, ResourceStringCache.GetString(123440375));
        //
        // listContextItem1
        //
        this.listContextItem1.Name = ResourceStringCache.GetString(123440280);
        resources.ApplyResources(this.listContextItem1, ResourceStringCache.GetString(123440280));
        //
        // listContextItem2
        //
        this.listContextItem2.Name = ResourceStringCache.GetString(123440312);
        resources.ApplyResources(this.listContextItem2, ResourceStringCache.GetString(123440312));
        //
        // listContextItem3
        //
        this.listContextItem3.Name = ResourceStringCache.GetString(123440472);
        resources.ApplyResources(this.listContextItem3, ResourceStringCache.GetString(123440472));
        //
        // graphContextMenu
        //
        this.graphContextMenu.Items.AddRange(new ToolStripItem[] { this.graphContextItem1, this.graphContextItem2, this.graphContextItem3, this.graphContextSeparator, this.graphContextItem4 });
        this.graphContextMenu.Name = ResourceStringCache.GetString(123440375);
        resources.ApplyResources(this.graphContextMenu, ResourceStringCache.GetString(123440504));
        //
        // graphContextItem1
        //
        this.graphContextItem1.Name = ResourceStringCache.GetString(123440384);
        resources.ApplyResources(this.graphContextItem1, ResourceStringCache.GetString(123440384));
        //
        // graphContextItem2
        //
        this.graphContextItem2.Name = ResourceStringCache.GetString(123440431);
        resources.ApplyResources(this.graphContextItem2, ResourceStringCache.GetString(123440431));
        //
        // graphContextItem3
        //
        this.graphContextItem3.Name = ResourceStringCache.GetString(123440438);
        resources.ApplyResources(this.graphContextItem3, ResourceStringCache.GetString(123440438));
        //
        // graphContextSeparator
        //
        this.graphContextSeparator.Name = ResourceStringCache.GetString(123395157);
        resources.ApplyResources(this.graphContextSeparator, ResourceStringCache.GetString(123395157));
        //
        // graphContextItem4
        //
        this.graphContextItem4.Name = ResourceStringCache.GetString(123440605);
        resources.ApplyResources(this.graphContextItem4, ResourceStringCache.GetString(123440605));
        //
        // GraphViewControl
        //
        resources.ApplyResources(this, ResourceStringCache.GetString(123377445));
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        this.Controls.Add(this.MainSplitter);
        this.Name = ResourceStringCache.GetString(123440612);
        this.Load += new EventHandler(this.comparison_Load);
        this.Resize += new EventHandler(this.current_Resize);
        this.MainSplitter.Panel1.ResumeLayout(false);
        this.MainSplitter.Panel2.ResumeLayout(false);
        ((ISupportInitialize)(this.MainSplitter)).EndInit();
        this.MainSplitter.ResumeLayout(false);
        this.treeSplitter.Panel1.ResumeLayout(false);
        this.treeSplitter.Panel2.ResumeLayout(false);
        ((ISupportInitialize)(this.treeSplitter)).EndInit();
        this.treeSplitter.ResumeLayout(false);
        this.treeTabs.ResumeLayout(false);
        this.treeTabPage.ResumeLayout(false);
        this.treeTabPage.PerformLayout();
        this.treeStatusStrip.ResumeLayout(false);
        this.treeStatusStrip.PerformLayout();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.PerformLayout();
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.Panel2.PerformLayout();
        ((ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.listTabs.ResumeLayout(false);
        this.currentTabPage.ResumeLayout(false);
        this.currentTabPage.PerformLayout();
        this.primaryStatusStrip.ResumeLayout(false);
        this.primaryStatusStrip.PerformLayout();
        this.comparisonTabPage.ResumeLayout(false);
        this.comparisonTabPage.PerformLayout();
        this.secondaryStatusStrip.ResumeLayout(false);
        this.secondaryStatusStrip.PerformLayout();
        this.listContextMenu.ResumeLayout(false);
        this.graphContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private sealed partial class NodeScanState {
        /// <summary>
        /// Position of the tree node that MatchesNode compares against. updateSelectionState
        /// advances it before each FindIndex call.
        /// </summary>
        public Int32 NodeIndex;
        /// <summary>
        /// Control whose seriesTree MatchesNode reads.
        /// </summary>
        public GraphViewControl Owner;

        /// <summary>
        /// Tree nodes are named by their layer's label (see current_Load).
        /// </summary>
        public bool MatchesNode(SeriesSettings layer) {
            // Compares against Name rather than Text, so the lock suffix added to Text does not
            // stop a locked layer from matching.
            return layer.GetLabel() == Owner.seriesTree.Nodes[NodeIndex].Name;
        }
    }
}
