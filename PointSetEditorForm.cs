/*
 * Edits named point sets (shapes) held in the static SharedState, shown as a tree with one root
 * node, group nodes at level 1 keyed by group name, and shape nodes at level 2 keyed by the shape
 * Id as a string. On load the tree is rebuilt on a pool thread from SharedState.UsedNames and
 * SharedState.ExtraSections, and each change to the tree is posted back to the UI thread. Most
 * handlers find a shape node's Shape by parsing the node Name as an integer and searching
 * ExtraSections, change that shape, then repaint SharedState.Canvas. A collapsible text panel
 * lists the selected shape's points one per line and can parse edited "x,y" lines back into a
 * shape.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

public sealed partial class PointSetEditorForm : Form
{
	private List<bool> checkStates = new List<bool>();

    /// <summary>
    /// Shared application state read by most handlers and by the nested helper classes. It must be
    /// assigned before the form loads, since HandleLoad starts RebuildTree, which reads UsedNames,
    /// CurrentName and ExtraSections from it.
    /// </summary>
    public static MainForm SharedState;

    private List<TreeNode> pendingNodes;

    /// <summary>
    /// Bold font put on the group that becomes current after DeleteNode removes the current group;
    /// other bold marks are built from TreeView.Font instead.
    /// </summary>
    private Font boldFont;

    /// <summary>
    /// Regular font given to new and rebuilt nodes; both fonts use the same cached family name at
    /// 10 points.
    /// </summary>
    private Font regularFont;

    /// <summary>
    /// True only while the last selected node was a shape node (level 2). TreeAfterSelect resets it
    /// on every selection, and TreeItemDrag allows a left-button move only when it is set.
    /// </summary>
    private bool shapeSelected;

    /// <summary>
    /// Set by BeginRename and cleared at the end of TreeAfterLabelEdit; while set, DeleteNode
    /// ignores requests, so pressing Delete inside the label editor does not delete the node being
    /// renamed.
    /// </summary>
    private bool isRenaming;
    private System.ComponentModel.IContainer components;

    private OpenFileDialog openFileDialog;

    private SaveFileDialog saveFileDialog;

    private ImageList imageList;

    private ContextMenuStrip treeMenu;

    private ToolStripMenuItem checkOpenMenuItem;

    private ToolStripMenuItem checkFilledMenuItem;

    private ToolStripSeparator treeSeparator1;

    private ToolStripSeparator treeSeparator2;

    private ToolStripMenuItem deleteMenuItem;

    private ToolStripMenuItem renameMenuItem;

    private ToolStripMenuItem checkAllMenuItem;

    private ToolStripMenuItem exportMenuItem;

    private ToolStripMenuItem showPointsMenuItem;

    private SplitContainer splitContainer;

    private RichTextBox pointsTextBox;

    private ContextMenuStrip pointsMenu;

    private ToolStripMenuItem applyPointsMenuItem;

    private ToolStripMenuItem addShapeMenuItem;

    private ToolStripMenuItem addGroupMenuItem;

    private ToolStrip bottomToolStrip;

    private ToolStripMenuItem hidePointsMenuItem;

    private ToolStripSeparator pointsSeparator;

    private ToolStripSeparator treeSeparator3;

    private ToolStripMenuItem setActiveGroupMenuItem;

    /// <summary>
    /// Its first root node, created in InitializeComponent, is the parent of every group; most
    /// methods index Nodes[0] directly and rely on it existing.
    /// </summary>
    internal TreeView TreeView;

    /// <summary>
    /// A ViewOnly kind disables adding groups and shapes, exporting and showing points; any other
    /// kind enables them. TreeAfterSelect sets export and show-points again from the selected
    /// node's level, so this setting for those two holds only until the first selection.
    /// </summary>
    public PointSetEditorForm(PointSetEditorForm.PanelKind kind)
    {
        this.InitializeComponent();
        if (kind == PointSetEditorForm.PanelKind.ViewOnly)
        {
            this.addGroupMenuItem.Enabled = false;
            this.showPointsMenuItem.Enabled = false;
            this.exportMenuItem.Enabled = false;
            this.addShapeMenuItem.Enabled = false;
        }
        else
        {
            this.addGroupMenuItem.Enabled = true;
            this.showPointsMenuItem.Enabled = true;
            this.exportMenuItem.Enabled = true;
            this.addShapeMenuItem.Enabled = true;
        }
        this.pendingNodes = new List<TreeNode>();
        this.boldFont = new Font(ResourceStringCache.GetString(123351351), 10f, FontStyle.Bold);
        this.regularFont = new Font(ResourceStringCache.GetString(123351351), 10f, FontStyle.Regular);
    }

    /// <summary>
    /// The points panel starts hidden. The tree is filled on a pool thread so the form can show at
    /// once; RebuildTree posts each change to the tree back to the UI thread with BeginInvoke.
    /// </summary>
    private void HandleLoad(object sender, EventArgs e)
    {
        this.splitContainer.Panel2Collapsed = true;
        Task.Run(delegate()
        {
            this.LoadTree();
        });
    }

    /// <summary>
    /// Any resize puts the width back to 280 pixels, so the user can change only the height.
    /// </summary>
    private void HandleResize(object sender, EventArgs e)
    {
        this.Width = 280;
    }

    /// <summary>
    /// Clears the highlight on every shape and repaints, so no shape stays highlighted on the
    /// canvas after the form closes. The delegate is created on the first close and cached in
    /// ShapeActions.ClearHighlightAction for later ones.
    /// </summary>
    private void HandleFormClosed(object sender, FormClosedEventArgs e)
    {
        PointSetEditorForm.SharedState.ExtraSections.ForEach(PointSetEditorForm.ShapeActions.ClearHighlightAction ?? (PointSetEditorForm.ShapeActions.ClearHighlightAction = new Action<Shape>(PointSetEditorForm.ShapeActions.Instance.ClearHighlight)));
        PointSetEditorForm.SharedState.Canvas.Invalidate();
    }

    /// <summary>
    /// Checks every shape node in every group; each change raises AfterCheck, where TreeAfterCheck
    /// makes the matching shape visible and repaints.
    /// </summary>
    private void CheckAllClick(object sender, EventArgs e)
    {
        foreach (object groupItem in this.TreeView.Nodes[0].Nodes)
        {
            TreeNode treeNode = (TreeNode)groupItem;
            foreach (object entryItem in treeNode.Nodes)
            {
                TreeNode entryNode = (TreeNode)entryItem;
                entryNode.Checked = true;
            }
        }
    }

    /// <summary>
    /// Checks shapes that are not filled and unchecks filled ones, so only unfilled shapes stay
    /// visible once TreeAfterCheck runs. Each shape node needs a shape with its Id: FindIndex would
    /// give -1 otherwise and the indexer would throw.
    /// </summary>
    private void CheckOpenClick(object sender, EventArgs e)
    {
        foreach (object groupItem in this.TreeView.Nodes[0].Nodes)
        {
            TreeNode treeNode = (TreeNode)groupItem;
            foreach (object entryItem in treeNode.Nodes)
            {
                PointSetEditorForm.UncheckedStateContext context = new PointSetEditorForm.UncheckedStateContext();
                context.Node = (TreeNode)entryItem;
                int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesNodeId));
                if (!PointSetEditorForm.SharedState.ExtraSections[num].IsFilled)
                {
                    context.Node.Checked = true;
                }
                else
                {
                    context.Node.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// The reverse of CheckOpenClick: filled shapes become checked and visible, all others
    /// unchecked and hidden.
    /// </summary>
    private void CheckFilledClick(object sender, EventArgs e)
    {
        foreach (object groupItem in this.TreeView.Nodes[0].Nodes)
        {
            TreeNode treeNode = (TreeNode)groupItem;
            foreach (object entryItem in treeNode.Nodes)
            {
                PointSetEditorForm.CheckedStateContext context = new PointSetEditorForm.CheckedStateContext();
                context.Node = (TreeNode)entryItem;
                int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesNodeId));
                if (PointSetEditorForm.SharedState.ExtraSections[num].IsFilled)
                {
                    context.Node.Checked = true;
                }
                else
                {
                    context.Node.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// The dialog leaves the typed name in SharedState.SelectTool.NewShapeName. The same string
    /// becomes both the node key (Name) and its label, and it is added to UsedNames so RebuildTree
    /// recreates the group.
    /// </summary>
    private void AddGroupClick(object sender, EventArgs e)
    {
        NameInputForm nameInputForm = new NameInputForm(PointSetEditorForm.SharedState);
        // Cancel writes an empty name and closing by the title bar leaves the name as it was, so
        // it is cleared first; an empty name after the dialog means nothing was entered.
        PointSetEditorForm.SharedState.SelectTool.NewShapeName = string.Empty;
        nameInputForm.ShowDialog(this);
        string enteredName = PointSetEditorForm.SharedState.SelectTool.NewShapeName;
        if (enteredName == string.Empty)
        {
            return;
        }
        TreeNode treeNode = new TreeNode(enteredName);
        treeNode.Name = enteredName;
        treeNode.ImageIndex = 0;
        treeNode.SelectedImageIndex = 0;
        treeNode.Checked = true;
        treeNode.NodeFont = this.regularFont;
        // Name holds the bare group name, the key AddEntryNode and RemoveEntryNode use to look
        // groups up.
        this.TreeView.Nodes[0].Nodes.Add(treeNode);
        this.TreeView.Nodes[0].Expand();
        this.TreeView.CheckBoxes = true;
        // RebuildTree makes one group node per entry of UsedNames, so the group survives a rebuild
        // even while it holds no shapes.
        PointSetEditorForm.SharedState.UsedNames.Add(enteredName);
    }

    /// <summary>
    /// Acts only on a node below the root. TreeAfterSelect enables the menu item only for shape
    /// nodes, whose Name is the numeric shape Id that IsSelectedShape parses. One line per point is
    /// written to the chosen file.
    /// </summary>
    private void ExportClick(object sender, EventArgs e)
    {
        if (this.TreeView.SelectedNode != null && this.TreeView.SelectedNode.Parent != null)
        {
            int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(this.IsSelectedShape));
            if (num > -1)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
                saveFileDialog.Filter = ResourceStringCache.GetString(123351491);
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName))
                    {
                        foreach (PointF pointF in PointSetEditorForm.SharedState.ExtraSections[num].Points)
                        {
                            // Each line is X, a separator string from ResourceStringCache, then Y;
                            // the floats are formatted by the current culture's default string
                            // conversion.
                            streamWriter.WriteLine(pointF.X + ResourceStringCache.GetString(123380128) + pointF.Y);
                        }
                        streamWriter.Close();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Toggles the points panel. When shown, the item takes the same resource text
    /// hidePointsMenuItem carries; when hidden, it takes back the text it starts with.
    /// </summary>
    private void ShowPointsClick(object sender, EventArgs e)
    {
        this.splitContainer.Panel2Collapsed = !this.splitContainer.Panel2Collapsed;
        if (!this.splitContainer.Panel2Collapsed)
        {
            this.showPointsMenuItem.Text = ResourceStringCache.GetString(123351453);
            return;
        }
        this.showPointsMenuItem.Text = ResourceStringCache.GetString(123351459);
    }

    /// <summary>
    /// TreeView.Sort orders the nodes at each level; with no TreeViewNodeSorter set here it sorts
    /// by Text.
    /// </summary>
    private void SortClick(object sender, EventArgs e)
    {
        this.TreeView.Sort();
    }

    /// <summary>
    /// Resets every group to a regular font built from TreeView.Font, then, if a group is selected,
    /// makes it current in SharedState and bolds it. A selection must exist, as SelectedNode is
    /// read without a null check; TreeAfterSelect enables the item only for groups.
    /// </summary>
    private void SetActiveGroupClick(object sender, EventArgs e)
    {
        Font font = new Font(this.TreeView.Font, FontStyle.Regular);
        foreach (object groupItem in this.TreeView.Nodes[0].Nodes)
        {
            TreeNode treeNode = (TreeNode)groupItem;
            treeNode.NodeFont = font;
        }
        if (this.TreeView.SelectedNode.Level == 1)
        {
            // CurrentName names the group that RebuildTree bolds; the node Text is trimmed of
            // surrounding white space before it is stored.
            PointSetEditorForm.SharedState.CurrentName = this.TreeView.SelectedNode.Text.Trim();
            Font font2 = new Font(this.TreeView.Font, FontStyle.Bold);
            this.TreeView.SelectedNode.NodeFont = font2;
        }
    }

    /// <summary>
    /// Same path as the Delete key in TreeKeyDown.
    /// </summary>
    private void DeleteClick(object sender, EventArgs e)
    {
        this.DeleteNode(this.TreeView.SelectedNode);
    }

    /// <summary>
    /// Same path as the F2 key in TreeKeyDown.
    /// </summary>
    private void RenameClick(object sender, EventArgs e)
    {
        this.BeginRename(this.TreeView.SelectedNode);
    }

    /// <summary>
    /// Builds a new shape from the points text: each line that splits on commas into exactly two
    /// parts becomes a point, and other lines are skipped. Convert.ToSingle reads the parts with
    /// the current culture and throws on text it cannot parse, which is not caught here.
    /// </summary>
    private void AddShapeClick(object sender, EventArgs e)
    {
        List<PointF> list = new List<PointF>();
        foreach (string line in this.pointsTextBox.Lines)
        {
            string[] array = line.Split(new char[]
			{
				','
			});
			if (array.Count<string>() == 2)
            {
                list.Add(new PointF(Convert.ToSingle(array[0]), Convert.ToSingle(array[1])));
            }
        }
        // The default group name is the same resource string RebuildTree gives shapes with no
        // group.
        string name = ResourceStringCache.GetString(123384335);
        string obs = ResourceStringCache.GetString(123385424);
        bool closed = false;
        bool addMouse = false;
        // A selected group node supplies the group; with any other node the default stays.
        // SelectedNode is read without a null check.
        if (this.TreeView.SelectedNode.Level == 1)
        {
            name = this.TreeView.SelectedNode.Name;
        }
        // More than two points picks one name; otherwise, if the first point equals the last, the
        // shape is closed. E.g. lines "1,2", "3,4", "1,2" give three points and stay open; "1,2",
        // "1,2" give two equal points and are closed. An empty list reaches list[0] here and
        // throws, so at least one parsed point is needed.
        if (list.Count > 2)
        {
            obs = ResourceStringCache.GetString(123385453);
        }
        else if (list[0].Equals(list[list.Count - 1]))
        {
            obs = ResourceStringCache.GetString(123351473);
            closed = true;
            addMouse = true;
        }
        // The first argument sits where the drag-copy in TreeDragDrop passes the shape Name and
        // the second where it passes the group; addMouse fills the place drag-copy gives IsFilled.
        Shape shape = new Shape(obs, name, list, closed, addMouse, ChartViewModes.GrayColor, 0f, 2f, false);
        PointSetEditorForm.SharedState.ExtraSections.Add(shape);
        // The new node is added through SharedState.ColorSettings.AddEntryNode, not through this
        // form's own AddEntryNode.
        PointSetEditorForm.SharedState.ColorSettings.AddEntryNode(shape);
        PointSetEditorForm.SharedState.Canvas.Invalidate();
    }

    /// <summary>
    /// Replaces the selected shape's points with those parsed from the text box, using the same
    /// line rules as AddShapeClick, and rebuilds its segments. Works only when a shape node (level
    /// 2) is selected.
    /// </summary>
    private void ApplyPointsClick(object sender, EventArgs e)
    {
        if (this.TreeView.SelectedNode != null && this.TreeView.SelectedNode.Parent != null && this.TreeView.SelectedNode.Level == 2)
        {
            int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(this.IsSelectedShapeForUpdate));
            try
            {
                if (num > -1)
                {
                    List<PointF> list = new List<PointF>();
                    foreach (string line in this.pointsTextBox.Lines)
                    {
                        string[] array = line.Split(new char[]
						{
							','
						});
						if (array.Count<string>() == 2)
                        {
                            list.Add(new PointF(Convert.ToSingle(array[0]), Convert.ToSingle(array[1])));
                        }
                    }
                    // Points is replaced only after the whole text has parsed, so a bad number
                    // ends in the empty catch with the shape unchanged. Empty text instead sets
                    // Points to an empty list, clears Segments, then throws at Points[0] into the
                    // same catch, leaving a shape with no points.
                    PointSetEditorForm.SharedState.ExtraSections[num].Points = list;
                    PointSetEditorForm.SharedState.ExtraSections[num].Segments = new List<LineSegment>();
                    PointF pointF = PointSetEditorForm.SharedState.ExtraSections[num].Points[0];
                    // One segment joins each consecutive pair: points p0, p1, p2 give segments
                    // p0-p1 and p1-p2. No segment from the last point back to the first is added
                    // here, whether or not the shape is closed.
                    for (int i = 1; i < PointSetEditorForm.SharedState.ExtraSections[num].Points.Count<PointF>(); i++)
                    {
                        PointF pointF2 = PointSetEditorForm.SharedState.ExtraSections[num].Points[i];
                        PointSetEditorForm.SharedState.ExtraSections[num].Segments.Add(new LineSegment(pointF, pointF2));
                        pointF = pointF2;
                    }
                    PointSetEditorForm.SharedState.Canvas.Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// The points menu opens from the text box, which is shown only while the panel is open, so
    /// this toggle collapses the panel; the show item gets back its starting text.
    /// </summary>
    private void HidePointsClick(object sender, EventArgs e)
    {
        this.splitContainer.Panel2Collapsed = !this.splitContainer.Panel2Collapsed;
        this.showPointsMenuItem.Text = ResourceStringCache.GetString(123351459);
    }

    /// <summary>
    /// Rebuilds the whole tree from SharedState and may run off the UI thread, as it does from
    /// HandleLoad. Node objects are built on the calling thread, but every change to the tree is
    /// posted to TreeView's thread with BeginInvoke; the posted calls run in posting order, so the
    /// clear runs before the group adds, group adds before shape adds, and the root expands last.
    /// </summary>
    public void RebuildTree()
    {
        this.TreeView.BeginInvoke(new Action(() =>
        {
            this.TreeView.Nodes[0].Nodes.Clear();
            this.TreeView.Nodes[0].NodeFont = this.regularFont;
        }));
        // A new context object per group gives each posted AddToTree its own node; null entries in
        // UsedNames are skipped.
        foreach (string groupName in PointSetEditorForm.SharedState.UsedNames)
        {
            if (groupName != null)
            {
                PointSetEditorForm.TreeNodeContext groupContext = new PointSetEditorForm.TreeNodeContext();
                groupContext.Owner = this;
                groupContext.Node = new TreeNode(groupName);
                groupContext.Node.Name = groupName;
                // The visible text is the name plus a resource suffix, while Name stays the bare
                // name, the key shapes are filed under.
                groupContext.Node.Text = groupName + ResourceStringCache.GetString(123385402);
                groupContext.Node.ImageIndex = 0;
                groupContext.Node.SelectedImageIndex = 0;
                groupContext.Node.NodeFont = this.regularFont;
                // The current group is bolded; CurrentName must not be null, since it is trimmed
                // here.
                if (groupName == PointSetEditorForm.SharedState.CurrentName.Trim())
                {
                    Font nodeFont = new Font(this.TreeView.Font, FontStyle.Bold);
                    groupContext.Node.NodeFont = nodeFont;
                }
                this.TreeView.BeginInvoke(new Action(groupContext.AddToTree));
            }
        }
        using (List<Shape>.Enumerator enumerator = PointSetEditorForm.SharedState.ExtraSections.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                // Fresh context objects per shape, for the same reason as the group contexts: each
                // posted AddToTree must see its own shape and node.
                PointSetEditorForm.EntryContext entryContext = new PointSetEditorForm.EntryContext();
                entryContext.Owner = this;
                entryContext.Entry = enumerator.Current;
                PointSetEditorForm.EntryNodeContext nodeContext = new PointSetEditorForm.EntryNodeContext();
                nodeContext.EntryContext = entryContext;
                nodeContext.Node = new TreeNode(nodeContext.EntryContext.Entry.Name);
                nodeContext.Node.Name = nodeContext.EntryContext.Entry.Id.ToString();
                nodeContext.Node.Text = nodeContext.EntryContext.Entry.Name;
                nodeContext.Node.NodeFont = this.regularFont;
                // Image indexes 1 and 2 mark open shapes, 3 and 4 closed ones; a filled shape then
                // switches to 5 and 6 whatever IsClosed holds. Shape nodes are not checked here,
                // so their boxes start clear whatever IsVisible holds.
                if (!nodeContext.EntryContext.Entry.IsClosed)
                {
                    nodeContext.Node.ImageIndex = 1;
                    nodeContext.Node.SelectedImageIndex = 2;
                }
                else if (nodeContext.EntryContext.Entry.IsClosed)
                {
                    nodeContext.Node.ImageIndex = 3;
                    nodeContext.Node.SelectedImageIndex = 4;
                }
                if (nodeContext.EntryContext.Entry.IsFilled)
                {
                    nodeContext.Node.ImageIndex = 5;
                    nodeContext.Node.SelectedImageIndex = 6;
                }
                // A shape with no group is moved into the default group on the shape itself, not
                // just in the tree, so EntryNodeContext.AddToTree has a key to file it under.
                if (nodeContext.EntryContext.Entry.GroupName == null)
                {
                    nodeContext.EntryContext.Entry.GroupName = ResourceStringCache.GetString(123384335);
                }
                this.TreeView.BeginInvoke(new Action(nodeContext.AddToTree));
            }
        }
        this.TreeView.BeginInvoke(new Action(this.ExpandRoot));
    }

    /// <summary>
    /// Adds one checked shape node under the group keyed by the shape's GroupName, first creating,
    /// checking and expanding that group if it is missing. It changes the tree directly, so it must
    /// run on the UI thread. Unlike RebuildTree it sets only the open or closed images, not the
    /// filled ones.
    /// </summary>
    public void AddEntryNode(Shape shape)
    {
        this.TreeView.CheckBoxes = true;
        TreeNode treeNode = new TreeNode(shape.GroupName);
        treeNode.Name = shape.GroupName;
        treeNode.ImageIndex = 0;
        treeNode.SelectedImageIndex = 0;
        treeNode.NodeFont = this.regularFont;
        TreeNode treeNode2 = new TreeNode(shape.Name);
        treeNode2.Name = shape.Id.ToString();
        treeNode2.Text = shape.Name;
        treeNode2.Checked = true;
        treeNode2.NodeFont = this.regularFont;
        if (!shape.IsClosed)
        {
            treeNode2.ImageIndex = 1;
            treeNode2.SelectedImageIndex = 2;
        }
        else
        {
            treeNode2.ImageIndex = 3;
            treeNode2.SelectedImageIndex = 4;
        }
        if (this.TreeView.Nodes[0].Nodes.ContainsKey(treeNode.Name))
        {
            this.TreeView.Nodes[0].Nodes[shape.GroupName].Nodes.Add(treeNode2);
        }
        else
        {
            this.TreeView.Nodes[0].Nodes.Add(treeNode);
            this.TreeView.Nodes[0].Nodes[treeNode.Name].Nodes.Add(treeNode2);
            this.TreeView.Nodes[0].Nodes[treeNode.Name].Checked = true;
            this.TreeView.Nodes[0].Nodes[treeNode.Name].Expand();
        }
        this.TreeView.Nodes[0].Expand();
    }

    /// <summary>
    /// Removes the shape's node from its group by Id key. The group is looked up by GroupName,
    /// which must still match an existing group node, or the indexer yields null and the call
    /// throws.
    /// </summary>
    public void RemoveEntryNode(Shape shape)
    {
        this.TreeView.Nodes[0].Nodes[shape.GroupName].Nodes.RemoveByKey(shape.Id.ToString());
        this.TreeView.Nodes[0].Nodes[shape.GroupName].Expand();
    }

    /// <summary>
    /// Only shape nodes affect the model: a shape's IsVisible follows its check box, then the
    /// canvas repaints. Checks on group and root nodes change nothing else.
    /// </summary>
    private void TreeAfterCheck(object sender, TreeViewEventArgs e)
    {
        PointSetEditorForm.TreeCheckContext context = new PointSetEditorForm.TreeCheckContext();
        context.Args = e;
        if (context.Args.Node.Level == 2)
        {
            int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesNodeId));
            PointSetEditorForm.SharedState.ExtraSections[num].IsVisible = context.Args.Node.Checked;
            PointSetEditorForm.SharedState.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Resets for a new selection: empties the points box, disables the node actions, clears every
    /// highlight and repaints. A group then enables group actions and a shape enables shape
    /// actions, and the matching Select method runs on a pool thread, posting its highlight and
    /// text changes back.
    /// </summary>
    private void TreeAfterSelect(object sender, TreeViewEventArgs e)
    {
        // Carries this form and the event args into the task.
        PointSetEditorForm.TreeSelectionHandler handler = new PointSetEditorForm.TreeSelectionHandler();
        handler.Owner = this;
        handler.EventArgs = e;
        this.pointsTextBox.Clear();
        this.exportMenuItem.Enabled = false;
        this.showPointsMenuItem.Enabled = false;
        this.setActiveGroupMenuItem.Enabled = false;
        this.deleteMenuItem.Enabled = false;
        this.renameMenuItem.Enabled = false;
        this.shapeSelected = false;
        foreach (Shape shape in PointSetEditorForm.SharedState.ExtraSections)
        {
            shape.IsHighlighted = false;
        }
        PointSetEditorForm.SharedState.Canvas.Invalidate();
        if (handler.EventArgs.Node.Level == 1)
        {
            this.setActiveGroupMenuItem.Enabled = true;
            this.deleteMenuItem.Enabled = true;
            this.renameMenuItem.Enabled = true;
            Task.Run(delegate()
            {
                handler.Owner.SelectGroupShapes(handler.EventArgs);
            });
            PointSetEditorForm.SharedState.Canvas.Invalidate();
            return;
        }
        if (handler.EventArgs.Node.Level == 2)
        {
            this.exportMenuItem.Enabled = true;
            this.showPointsMenuItem.Enabled = true;
            this.deleteMenuItem.Enabled = true;
            this.renameMenuItem.Enabled = true;
            this.shapeSelected = true;
            Task.Run(delegate()
            {
                handler.Owner.SelectShape(handler.EventArgs);
            });
            PointSetEditorForm.SharedState.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Runs on a pool thread. For each shape under the group it finds the shape by Id, posts
    /// ApplyChildSelection to SharedState's thread, and marks all of the shape's segments selected
    /// and unlocked directly from this thread. A child with no matching shape gives index -1, and
    /// the segment loop then throws.
    /// </summary>
    private void SelectGroupShapes(TreeViewEventArgs e)
    {
        PointSetEditorForm.ChildCheckContext childCheckContext = new PointSetEditorForm.ChildCheckContext();
        childCheckContext.Args = e;
        foreach (object value in childCheckContext.Args.Node.Nodes)
        {
            // New contexts per child, so each posted call keeps its own index; they share the
            // ChildCheckContext that holds the group's event args.
            PointSetEditorForm.ChildNodeContext childNodeContext = new PointSetEditorForm.ChildNodeContext();
            childNodeContext.Parent = childCheckContext;
            childNodeContext.Node = (TreeNode)value;
            PointSetEditorForm.PointSelectionContext selectionContext = new PointSetEditorForm.PointSelectionContext();
            selectionContext.ChildContext = childNodeContext;
            selectionContext.Index = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(selectionContext.ChildContext.MatchesNodeEntryId));
            PointSetEditorForm.SharedState.BeginInvoke(new Action(selectionContext.ApplyChildSelection));
            foreach (LineSegment segment in PointSetEditorForm.SharedState.ExtraSections[selectionContext.Index].Segments)
            {
                segment.IsSelected = true;
                segment.IsLocked = false;
            }
        }
    }

    /// <summary>
    /// Runs on a pool thread for one selected shape node: finds its shape, posts
    /// ApplySelectionState, marks every segment selected and unlocked, then posts one
    /// AppendPointText per point. The posted appends run in point order into the box
    /// TreeAfterSelect cleared, giving one line per point.
    /// </summary>
    private void SelectShape(TreeViewEventArgs e)
    {
        PointSetEditorForm.SelectionContext selectionContext = new PointSetEditorForm.SelectionContext();
        selectionContext.Args = e;
        selectionContext.Owner = this;
        selectionContext.Index = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(selectionContext.MatchesNodeId));
        PointSetEditorForm.SharedState.BeginInvoke(new Action(selectionContext.ApplySelectionState));
        foreach (LineSegment segment in PointSetEditorForm.SharedState.ExtraSections[selectionContext.Index].Segments)
        {
            segment.IsSelected = true;
            segment.IsLocked = false;
        }
        foreach (PointF pointF in PointSetEditorForm.SharedState.ExtraSections[selectionContext.Index].Points)
        {
            PointSetEditorForm.PointTextContext pointTextContext = new PointSetEditorForm.PointTextContext();
            pointTextContext.SelectionContext = selectionContext;
            pointTextContext.Point = pointF;
            this.pointsTextBox.BeginInvoke(new Action(pointTextContext.AppendPointText));
        }
    }

    /// <summary>
    /// Delete removes and F2 renames the selected node, matching the ShortcutKeys of the two menu
    /// items; the canvas repaints after any key.
    /// </summary>
    private void TreeKeyDown(object sender, KeyEventArgs e)
    {
        TreeNode selectedNode = this.TreeView.SelectedNode;
        if (e.KeyCode == Keys.Delete)
        {
            this.DeleteNode(selectedNode);
        }
        if (e.KeyCode == Keys.F2)
        {
            this.BeginRename(selectedNode);
        }
        PointSetEditorForm.SharedState.Canvas.Invalidate();
    }

    /// <summary>
    /// Removes a group or a shape after a yes/no prompt. Nothing happens for a null node, for the
    /// root, or while a label edit is in progress.
    /// </summary>
    private void DeleteNode(TreeNode treeNode)
    {
        PointSetEditorForm.DeleteContext context = new PointSetEditorForm.DeleteContext();
        context.Node = treeNode;
        if (context.Node != null && context.Node.Parent != null && !this.isRenaming)
        {
            if (context.Node.Level == 1)
            {
                if (MessageBox.Show(ResourceStringCache.GetString(123354691) + context.Node.Name + ResourceStringCache.GetString(123400340), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Group delete: the name leaves UsedNames, then one pass per child node
                    // removes the first shape in ExtraSections whose GroupName matches. E.g. a
                    // group with three child nodes removes up to three shapes of that group. The
                    // predicate is created once and cached in the context.
                    PointSetEditorForm.SharedState.UsedNames.Remove(context.Node.Name);
                    foreach (object value in context.Node.Nodes)
                    {
                        TreeNode treeNode2 = (TreeNode)value;
                        Predicate<Shape> match = context.MatchesNameFilter;
                        if (context.MatchesNameFilter == null)
						{
							context.MatchesNameFilter = new Predicate<Shape>(context.MatchesNodeName);
							match = context.MatchesNameFilter;
						}
                        int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(match);
                        if (num > -1)
                        {
                            PointSetEditorForm.SharedState.ExtraSections.RemoveAt(num);
                        }
                    }
                    this.TreeView.Nodes[0].Nodes.Remove(context.Node);
                    // When the deleted group was current and names remain, the first entry of
                    // UsedNames becomes current and the first group node in the tree is bolded.
                    if (context.Node.Name == PointSetEditorForm.SharedState.CurrentName && PointSetEditorForm.SharedState.UsedNames.Count > 0)
                    {
                        PointSetEditorForm.SharedState.CurrentName = PointSetEditorForm.SharedState.UsedNames.First<string>();
                        this.TreeView.Nodes[0].Nodes[0].NodeFont = this.boldFont;
                    }
                }
            }
            else if (context.Node.Level == 2 && MessageBox.Show(ResourceStringCache.GetString(123349065) + context.Node.Text + ResourceStringCache.GetString(123400340), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Shape delete: the shape with the node's Id is removed, then the node.
                int num2 = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesNodeEntryId));
                if (num2 > -1)
                {
                    PointSetEditorForm.SharedState.ExtraSections.RemoveAt(num2);
                }
                this.TreeView.Nodes.Remove(context.Node);
            }
            // These run whatever the answer was, so even a declined prompt clears
            // SharedState.SelectionPoints and repaints.
            PointSetEditorForm.SharedState.SelectionPoints.Clear();
            PointSetEditorForm.SharedState.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Starts an in-place label edit of any node below the root. LabelEdit is on only for the edit
    /// and is turned off again in TreeAfterLabelEdit; isRenaming blocks deletion meanwhile.
    /// </summary>
    private void BeginRename(TreeNode treeNode)
    {
        if (treeNode != null && treeNode.Parent != null)
        {
            this.isRenaming = true;
            this.TreeView.LabelEdit = true;
            treeNode.BeginEdit();
        }
    }

    /// <summary>
    /// Applies a finished label edit to the model. Label is null when the edit was cancelled or
    /// left unchanged, and then only the flags are reset. The node is taken from SelectedNode, not
    /// from the event args.
    /// </summary>
    private void TreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        PointSetEditorForm.NodeRenameContext context = new PointSetEditorForm.NodeRenameContext();
        this.TreeView.LabelEdit = false;
        context.SelectedNode = this.TreeView.SelectedNode;
        if (context.SelectedNode != null && e.Label != null)
        {
            if (context.SelectedNode.Level == 1)
            {
                // Renaming a group swaps its name in UsedNames, renames the node key, and sets
                // GroupName on each shape under it. CurrentName is not changed here.
                PointSetEditorForm.SharedState.UsedNames.Remove(context.SelectedNode.Name);
                PointSetEditorForm.SharedState.UsedNames.Add(e.Label);
                context.SelectedNode.Name = e.Label;
                foreach (object value in context.SelectedNode.Nodes)
                {
                    PointSetEditorForm.EntryRenameContext entryContext = new PointSetEditorForm.EntryRenameContext();
                    entryContext.Node = (TreeNode)value;
                    int index = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(entryContext.MatchesNodeId));
                    PointSetEditorForm.SharedState.ExtraSections[index].GroupName = e.Label;
                }
            }
            else if (context.SelectedNode.Level == 2 && context.SelectedNode.Checked)
            {
                // A shape is renamed only when its node is checked; for an unchecked node the tree
                // keeps the new label and the shape keeps its old Name.
                int index2 = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesSelectedNodeId));
                PointSetEditorForm.SharedState.ExtraSections[index2].Name = e.Label;
            }
        }
        this.isRenaming = false;
    }

    /// <summary>
    /// Left-button drags move a node, and only while a shape node was last selected; right-button
    /// drags copy. TreeDragDrop decides what each effect does.
    /// </summary>
    private void TreeItemDrag(object sender, ItemDragEventArgs e)
    {
        if (e.Button == MouseButtons.Left && this.shapeSelected)
        {
            base.DoDragDrop(e.Item, DragDropEffects.Move);
            return;
        }
        if (e.Button == MouseButtons.Right)
        {
            base.DoDragDrop(e.Item, DragDropEffects.Copy);
        }
    }

    /// <summary>
    /// Accepts whatever effect the drag source allowed, so TreeDragDrop receives the Move or Copy
    /// started in TreeItemDrag.
    /// </summary>
    private void TreeDragEnter(object sender, DragEventArgs e)
    {
        e.Effect = e.AllowedEffect;
    }

    /// <summary>
    /// Selects the node under the cursor as the drag passes; each change raises AfterSelect, so
    /// highlights, the points box and shapeSelected update during the drag.
    /// </summary>
    private void TreeDragOver(object sender, DragEventArgs e)
    {
        Point pt = this.TreeView.PointToClient(new Point(e.X, e.Y));
        this.TreeView.SelectedNode = this.TreeView.GetNodeAt(pt);
    }

    /// <summary>
    /// Only group nodes accept a drop: a null target, the root and shape nodes (whose parent is
    /// level 1) are refused, as are the dragged node itself and any node below it.
    /// </summary>
    private void TreeDragDrop(object sender, DragEventArgs e)
    {
        Point pt = this.TreeView.PointToClient(new Point(e.X, e.Y));
        TreeNode nodeAt = this.TreeView.GetNodeAt(pt);
        if (nodeAt == null || nodeAt.Parent == null)
        {
            return;
        }
        if (nodeAt.Parent.Level == 1)
        {
            return;
        }
        PointSetEditorForm.DragContext context = new PointSetEditorForm.DragContext();
        context.Node = (TreeNode)e.Data.GetData(typeof(TreeNode));
        if (context.Node.Equals(nodeAt) || this.IsAncestor(context.Node, nodeAt))
        {
            return;
        }
        // A move re-parents the node under the target group and sets GroupName on the shape whose
        // Id is the dragged node's Name to that group's Name.
        if (e.Effect == DragDropEffects.Move)
        {
            context.Node.Remove();
            nodeAt.Nodes.Add(context.Node);
            int num = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesDraggedSource));
            PointSetEditorForm.SharedState.ExtraSections[num].GroupName = context.Node.Parent.Name;
        }
        else if (e.Effect == DragDropEffects.Copy && context.Node.Level == 2)
        {
            // A copy acts only for a shape node: a new shape with the source's name, points,
            // closed and filled flags and line colour is filed under the target group, then found
            // again as the last item of ExtraSections.
            int num2 = PointSetEditorForm.SharedState.ExtraSections.FindIndex(new Predicate<Shape>(context.MatchesCopySource));
            Shape source = PointSetEditorForm.SharedState.ExtraSections[num2];
            PointSetEditorForm.SharedState.ExtraSections.Add(new Shape(source.Name, nodeAt.Name, source.Points, source.IsClosed, source.IsFilled, source.LineColor, 0f, 2f, false));
            Shape copy = PointSetEditorForm.SharedState.ExtraSections[PointSetEditorForm.SharedState.ExtraSections.Count - 1];
            TreeNode treeNode = new TreeNode(copy.Name);
            treeNode.Name = copy.Id.ToString();
            treeNode.Text = copy.Name;
            // The copy's check box follows its IsVisible, and its images use only the open and
            // closed pairs.
            treeNode.Checked = copy.IsVisible;
            treeNode.NodeFont = this.regularFont;
            if (!copy.IsClosed)
            {
                treeNode.ImageIndex = 1;
                treeNode.SelectedImageIndex = 2;
            }
            else
            {
                treeNode.ImageIndex = 3;
                treeNode.SelectedImageIndex = 4;
            }
            nodeAt.Nodes.Add(treeNode);
        }
        // The target group expands after either kind of drop.
        nodeAt.Expand();
    }

    /// <summary>
    /// Walks the parent chain of the second node and is true when the first node is any ancestor.
    /// E.g. for root, group, shape: IsAncestor(group, shape) is true and IsAncestor(shape, group)
    /// is false.
    /// </summary>
    private bool IsAncestor(TreeNode treeNode, TreeNode treeNode2)
    {
        return !(treeNode2.Parent == null) && (treeNode2.Parent.Equals(treeNode) || this.IsAncestor(treeNode, treeNode2.Parent));
    }

    /// <summary>
    /// Disposes the designer component container, which holds the image list and both context
    /// menus, before the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls: a split container with the tree above and the points box below, the two
    /// context menus and their handlers, an image list padded to seven images, and one root node
    /// under which all groups go. Image indexes 0 to 6 are the ones RebuildTree and AddEntryNode
    /// assign.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PointSetEditorForm));
        TreeNode node = new TreeNode(ResourceStringCache.GetString(123354711));
        this.openFileDialog = new OpenFileDialog();
        this.saveFileDialog = new SaveFileDialog();
        this.imageList = new ImageList(this.components);
        this.treeMenu = new ContextMenuStrip(this.components);
        this.checkAllMenuItem = new ToolStripMenuItem();
        this.checkOpenMenuItem = new ToolStripMenuItem();
        this.checkFilledMenuItem = new ToolStripMenuItem();
        this.treeSeparator1 = new ToolStripSeparator();
        this.addGroupMenuItem = new ToolStripMenuItem();
        this.setActiveGroupMenuItem = new ToolStripMenuItem();
        this.treeSeparator2 = new ToolStripSeparator();
        this.exportMenuItem = new ToolStripMenuItem();
        this.showPointsMenuItem = new ToolStripMenuItem();
        this.treeSeparator3 = new ToolStripSeparator();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.renameMenuItem = new ToolStripMenuItem();
        this.splitContainer = new SplitContainer();
        this.TreeView = new TreeView();
        this.pointsTextBox = new RichTextBox();
        this.pointsMenu = new ContextMenuStrip(this.components);
        this.addShapeMenuItem = new ToolStripMenuItem();
        this.applyPointsMenuItem = new ToolStripMenuItem();
        this.pointsSeparator = new ToolStripSeparator();
        this.hidePointsMenuItem = new ToolStripMenuItem();
        this.bottomToolStrip = new ToolStrip();
        this.treeMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.splitContainer).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        this.pointsMenu.SuspendLayout();
        base.SuspendLayout();
        this.openFileDialog.FileName = ResourceStringCache.GetString(123354726);
        this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(ResourceStringCache.GetString(123394218));
        this.imageList.TransparentColor = Color.Transparent;
        // The strip's images are missing art: blank placeholders keep the seven keys below.
        while (this.imageList.Images.Count < 7) this.imageList.Images.Add(new Bitmap(16, 16));
        this.imageList.Images.SetKeyName(0, ResourceStringCache.GetString(123354632));
        this.imageList.Images.SetKeyName(1, ResourceStringCache.GetString(123354652));
        this.imageList.Images.SetKeyName(2, ResourceStringCache.GetString(123354683));
        this.imageList.Images.SetKeyName(3, ResourceStringCache.GetString(123354819));
        this.imageList.Images.SetKeyName(4, ResourceStringCache.GetString(123354857));
        this.imageList.Images.SetKeyName(5, ResourceStringCache.GetString(123354864));
        this.imageList.Images.SetKeyName(6, ResourceStringCache.GetString(123354782));
        this.treeMenu.Items.AddRange(new ToolStripItem[]
		{
			this.checkAllMenuItem, 
			this.checkOpenMenuItem, 
			this.checkFilledMenuItem, 
			this.treeSeparator1, 
			this.addGroupMenuItem, 
			this.setActiveGroupMenuItem, 
			this.treeSeparator2, 
			this.exportMenuItem, 
			this.showPointsMenuItem, 
			this.treeSeparator3, 
			this.deleteMenuItem, 
			this.renameMenuItem
		});
        this.treeMenu.Name = ResourceStringCache.GetString(123372757);
        this.treeMenu.Size = new Size(176, 220);
        this.checkAllMenuItem.Name = ResourceStringCache.GetString(123354789);
        this.checkAllMenuItem.Size = new Size(175, 22);
        this.checkAllMenuItem.Text = ResourceStringCache.GetString(123354955);
        this.checkAllMenuItem.Click += new EventHandler(this.CheckAllClick);
        this.checkOpenMenuItem.Name = ResourceStringCache.GetString(123354948);
        this.checkOpenMenuItem.Size = new Size(175, 22);
        this.checkOpenMenuItem.Text = ResourceStringCache.GetString(123354977);
        this.checkOpenMenuItem.Click += new EventHandler(this.CheckOpenClick);
        this.checkFilledMenuItem.Name = ResourceStringCache.GetString(123354888);
        this.checkFilledMenuItem.Size = new Size(175, 22);
        this.checkFilledMenuItem.Text = ResourceStringCache.GetString(123354898);
        this.checkFilledMenuItem.Click += new EventHandler(this.CheckFilledClick);
        this.treeSeparator1.Name = ResourceStringCache.GetString(123394434);
        this.treeSeparator1.Size = new Size(172, 6);
        this.addGroupMenuItem.Name = ResourceStringCache.GetString(123354919);
        this.addGroupMenuItem.Size = new Size(175, 22);
        this.addGroupMenuItem.Text = ResourceStringCache.GetString(123354932);
        this.addGroupMenuItem.Click += new EventHandler(this.AddGroupClick);
        this.setActiveGroupMenuItem.Name = ResourceStringCache.GetString(123355096);
        this.setActiveGroupMenuItem.Size = new Size(175, 22);
        this.setActiveGroupMenuItem.Text = ResourceStringCache.GetString(123355107);
        this.setActiveGroupMenuItem.Click += new EventHandler(this.SetActiveGroupClick);
        this.treeSeparator2.Name = ResourceStringCache.GetString(123355121);
        this.treeSeparator2.Size = new Size(172, 6);
        this.exportMenuItem.Name = ResourceStringCache.GetString(123355039);
        this.exportMenuItem.Size = new Size(175, 22);
        this.exportMenuItem.Text = ResourceStringCache.GetString(123397721);
        this.exportMenuItem.Click += new EventHandler(this.ExportClick);
        this.showPointsMenuItem.Name = ResourceStringCache.GetString(123355054);
        this.showPointsMenuItem.Size = new Size(175, 22);
        this.showPointsMenuItem.Text = ResourceStringCache.GetString(123351459);
        this.showPointsMenuItem.Click += new EventHandler(this.ShowPointsClick);
        this.treeSeparator3.Name = ResourceStringCache.GetString(123375341);
        this.treeSeparator3.Size = new Size(172, 6);
        this.deleteMenuItem.Name = ResourceStringCache.GetString(123394472);
        this.deleteMenuItem.ShortcutKeys = Keys.Delete;
        this.deleteMenuItem.Size = new Size(175, 22);
        this.deleteMenuItem.Text = ResourceStringCache.GetString(123372384);
        this.deleteMenuItem.Click += new EventHandler(this.DeleteClick);
        this.renameMenuItem.Name = ResourceStringCache.GetString(123355057);
        this.renameMenuItem.ShortcutKeys = Keys.F2;
        this.renameMenuItem.Size = new Size(175, 22);
        this.renameMenuItem.Text = ResourceStringCache.GetString(123354176);
        this.renameMenuItem.Click += new EventHandler(this.RenameClick);
        this.splitContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.splitContainer.Location = new Point(0, 0);
        this.splitContainer.Name = ResourceStringCache.GetString(123354195);
        this.splitContainer.Orientation = Orientation.Horizontal;
        this.splitContainer.Panel1.Controls.Add(this.TreeView);
        this.splitContainer.Panel2.Controls.Add(this.pointsTextBox);
        this.splitContainer.Size = new Size(264, 357);
        this.splitContainer.SplitterDistance = 178;
        this.splitContainer.TabIndex = 144;
        this.TreeView.AllowDrop = true;
        this.TreeView.CheckBoxes = true;
        this.TreeView.ContextMenuStrip = this.treeMenu;
        this.TreeView.Dock = DockStyle.Fill;
        this.TreeView.Font = new Font(ResourceStringCache.GetString(123384327), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.TreeView.HideSelection = false;
        this.TreeView.ImageIndex = 0;
        this.TreeView.ImageList = this.imageList;
        this.TreeView.Location = new Point(0, 0);
        this.TreeView.Name = ResourceStringCache.GetString(123349915);
        node.Checked = true;
        node.Name = ResourceStringCache.GetString(123399842);
        node.StateImageIndex = 1;
        node.Text = ResourceStringCache.GetString(123354711);
        this.TreeView.Nodes.AddRange(new TreeNode[]
		{
			node
		});
        this.TreeView.SelectedImageIndex = 0;
        this.TreeView.Size = new Size(264, 178);
        this.TreeView.TabIndex = 143;
        this.TreeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.TreeAfterLabelEdit);
        this.TreeView.AfterCheck += new TreeViewEventHandler(this.TreeAfterCheck);
        this.TreeView.ItemDrag += new ItemDragEventHandler(this.TreeItemDrag);
        this.TreeView.AfterSelect += new TreeViewEventHandler(this.TreeAfterSelect);
        this.TreeView.DragDrop += new DragEventHandler(this.TreeDragDrop);
        this.TreeView.DragEnter += new DragEventHandler(this.TreeDragEnter);
        this.TreeView.DragOver += new DragEventHandler(this.TreeDragOver);
        this.TreeView.KeyDown += new KeyEventHandler(this.TreeKeyDown);
        this.pointsTextBox.BorderStyle = BorderStyle.None;
        this.pointsTextBox.ContextMenuStrip = this.pointsMenu;
        this.pointsTextBox.Dock = DockStyle.Fill;
        this.pointsTextBox.Font = new Font(ResourceStringCache.GetString(123384327), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.pointsTextBox.Location = new Point(0, 0);
        this.pointsTextBox.Name = ResourceStringCache.GetString(123354210);
        this.pointsTextBox.Size = new Size(264, 175);
        this.pointsTextBox.TabIndex = 0;
        this.pointsTextBox.Text = "";
        this.pointsMenu.Items.AddRange(new ToolStripItem[]
		{
			this.addShapeMenuItem, 
			this.applyPointsMenuItem, 
			this.pointsSeparator, 
			this.hidePointsMenuItem
		});
        this.pointsMenu.Name = ResourceStringCache.GetString(123372757);
        this.pointsMenu.Size = new Size(136, 76);
        this.addShapeMenuItem.Name = ResourceStringCache.GetString(123354230);
        this.addShapeMenuItem.Size = new Size(135, 22);
        this.addShapeMenuItem.Text = ResourceStringCache.GetString(123354117);
        this.addShapeMenuItem.Visible = false;
        this.addShapeMenuItem.Click += new EventHandler(this.AddShapeClick);
        this.applyPointsMenuItem.Name = ResourceStringCache.GetString(123354155);
        this.applyPointsMenuItem.Size = new Size(135, 22);
        this.applyPointsMenuItem.Text = ResourceStringCache.GetString(123354169);
        this.applyPointsMenuItem.Click += new EventHandler(this.ApplyPointsClick);
        this.pointsSeparator.Name = ResourceStringCache.GetString(123394344);
        this.pointsSeparator.Size = new Size(132, 6);
        this.hidePointsMenuItem.Name = ResourceStringCache.GetString(123354315);
        this.hidePointsMenuItem.Size = new Size(135, 22);
        this.hidePointsMenuItem.Text = ResourceStringCache.GetString(123351453);
        this.hidePointsMenuItem.Click += new EventHandler(this.HidePointsClick);
        this.bottomToolStrip.Dock = DockStyle.Bottom;
        this.bottomToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.bottomToolStrip.Location = new Point(0, 360);
        this.bottomToolStrip.Name = ResourceStringCache.GetString(123401581);
        this.bottomToolStrip.Size = new Size(264, 25);
        this.bottomToolStrip.TabIndex = 145;
        this.bottomToolStrip.Text = ResourceStringCache.GetString(123354334);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        this.ClientSize = new Size(264, 385);
        base.Controls.Add(this.bottomToolStrip);
        base.Controls.Add(this.splitContainer);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123354347);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = ResourceStringCache.GetString(123354355);
        base.FormClosed += new FormClosedEventHandler(this.HandleFormClosed);
        base.Load += new EventHandler(this.HandleLoad);
        base.Resize += new EventHandler(this.HandleResize);
        this.treeMenu.ResumeLayout(false);
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.splitContainer).EndInit();
        this.splitContainer.ResumeLayout(false);
        this.pointsMenu.ResumeLayout(false);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Runs on the pool thread started by HandleLoad.
    /// </summary>
    private void LoadTree() => this.RebuildTree();

	/// <summary>
	/// True when the shape's Id equals the selected node's Name read as an integer; ExportClick
	/// uses it to find the shape to write.
	/// </summary>
	private bool IsSelectedShape(Shape shape)
    {
        return shape.Id == Convert.ToInt32(this.TreeView.SelectedNode.Name);
    }

    /// <summary>
    /// Same test as IsSelectedShape, used by ApplyPointsClick.
    /// </summary>
    private bool IsSelectedShapeForUpdate(Shape shape)
    {
        return shape.Id == Convert.ToInt32(this.TreeView.SelectedNode.Name);
    }

    /// <summary>
    /// Posted last by RebuildTree, so the root expands after all nodes are added.
    /// </summary>
    private void ExpandRoot() => this.TreeView.Nodes[0].Expand();

    [Serializable]
    private sealed partial class ShapeActions
    {
        /// <summary>
        /// The single instance whose ClearHighlight backs the delegate HandleFormClosed caches.
        /// </summary>
        public static readonly PointSetEditorForm.ShapeActions Instance = new PointSetEditorForm.ShapeActions();

        /// <summary>
        /// Null until the first form close builds and stores it; later closes reuse it.
        /// </summary>
        public static Action<Shape> ClearHighlightAction;

        internal void ClearHighlight(Shape shape)
        {
            shape.IsHighlighted = false;
        }
    }

    /// <summary>
    /// Carries this form and the selection's event args into the tasks TreeAfterSelect starts.
    /// </summary>
    private sealed class TreeSelectionHandler
    {
        public PointSetEditorForm Owner;

        public TreeViewEventArgs EventArgs;

        internal void ProcessRootSelection()
        {
            this.Owner.SelectGroupShapes(this.EventArgs);
        }

        internal void ProcessChildSelection()
        {
            this.Owner.SelectShape(this.EventArgs);
        }
    }

    /// <summary>
    /// Holds the node selected when a label edit ended, so its shape can be looked up by Id.
    /// </summary>
    private sealed class NodeRenameContext
    {
        public TreeNode SelectedNode;

        internal bool MatchesSelectedNodeId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.SelectedNode.Name);
        }
    }

    private sealed partial class UncheckedStateContext
    {
        /// <summary>
        /// Shape node whose Id CheckOpenClick looks up.
        /// </summary>
        public TreeNode Node;

        internal bool MatchesNodeId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }
    }

    /// <summary>
    /// Holds the group node's event args, shared by all child contexts in one SelectGroupShapes
    /// call.
    /// </summary>
    private sealed class ChildCheckContext
    {
        public TreeViewEventArgs Args;
    }

    private sealed class EntryRenameContext
    {
        /// <summary>
        /// Shape node under a renamed group; its Name is parsed as a shape Id.
        /// </summary>
        public TreeNode Node;

        internal bool MatchesNodeId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }
    }

    private sealed partial class CheckedStateContext
    {
        /// <summary>
        /// Shape node whose Id CheckFilledClick looks up.
        /// </summary>
        public TreeNode Node;

        internal bool MatchesNodeId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }
    }

    private sealed class ChildNodeContext
    {
        public TreeNode Node;

        /// <summary>
        /// Link to the group's args, which ApplyChildSelection reads to test whether the group is
        /// still selected.
        /// </summary>
        public PointSetEditorForm.ChildCheckContext Parent;

        internal bool MatchesNodeEntryId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }
    }

    private sealed class DragContext
    {
        /// <summary>
        /// The dragged node; both predicates below match the shape whose Id equals its Name, for
        /// move and copy respectively.
        /// </summary>
        public TreeNode Node;

        internal bool MatchesDraggedSource(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }

        internal bool MatchesCopySource(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }
    }

    /// <summary>
    /// Pairs one shape with this form during RebuildTree, so its node can be filed later on the UI
    /// thread.
    /// </summary>
    private sealed class EntryContext
    {
        public Shape Entry;

        public PointSetEditorForm Owner;
    }

    private sealed class SelectionContext
    {
        public TreeViewEventArgs Args;

        /// <summary>
        /// Found on the pool thread in SelectShape and read later by the posted
        /// ApplySelectionState.
        /// </summary>
        public int Index;

        public PointSetEditorForm Owner;

        internal bool MatchesNodeId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Args.Node.Name);
        }

        internal void ApplySelectionState()
        {
            // The highlight follows whether the node is still selected when the posted call runs,
            // so a selection that moved on in between leaves the shape unhighlighted.
            PointSetEditorForm.SharedState.ExtraSections[this.Index].IsHighlighted = this.Args.Node.IsSelected;
            // With the polygon edit window open, the picked shape is the one it edits; its points
            // are the selection the window's tools work on, as its undo keeps them.
            if (PointSetEditorForm.SharedState.ViewState.Visible)
            {
                PointSetEditorForm.SharedState.SelectionPoints = PointSetEditorForm.SharedState.ExtraSections[this.Index].Points;
                PointSetEditorForm.SharedState.ViewState.SelectShape(PointSetEditorForm.SharedState.ExtraSections[this.Index].Id);
            }
        }
    }

    private sealed partial class TreeNodeContext
    {
        public TreeNode Node;

        public PointSetEditorForm Owner;

        /// <summary>
        /// Adds the group node under the root.
        /// </summary>
        internal void AddToTree()
        {
            this.Owner.TreeView.Nodes[0].Nodes.Add(this.Node);
        }
    }

    private sealed class PointSelectionContext
    {
        /// <summary>
        /// Index of one child shape, read by the posted ApplyChildSelection.
        /// </summary>
        public int Index;

        public PointSetEditorForm.ChildNodeContext ChildContext;

        internal void ApplyChildSelection()
        {
            // Highlights the child shape only if the group node is still selected when this runs.
            PointSetEditorForm.SharedState.ExtraSections[this.Index].IsHighlighted = this.ChildContext.Parent.Args.Node.IsSelected;
        }
    }

    private sealed partial class EntryNodeContext
    {
        /// <summary>
        /// Shape node built off the UI thread and added by AddToTree on it.
        /// </summary>
        public TreeNode Node;

        public PointSetEditorForm.EntryContext EntryContext;

        /// <summary>
        /// Adds the shape node under the group node keyed by the shape's GroupName, creating that
        /// group first when no used name gave one.
        /// </summary>
        internal void AddToTree()
        {
            TreeNodeCollection groups = this.EntryContext.Owner.TreeView.Nodes[0].Nodes;
            string groupName = this.EntryContext.Entry.GroupName;
            if (!groups.ContainsKey(groupName))
            {
                // A new group takes the group name as key and text, image 0, and the shape node's
                // font.
                TreeNode groupNode = groups.Add(groupName, groupName, 0, 0);
                groupNode.NodeFont = this.Node.NodeFont;
            }
            groups[groupName].Nodes.Add(this.Node);
        }
    }

    private sealed class PointTextContext
    {
        /// <summary>
        /// One point per context, so each posted append writes its own value.
        /// </summary>
        public PointF Point;

        public PointSetEditorForm.SelectionContext SelectionContext;

        internal void AppendPointText()
        {
            // Appends X, a resource separator, Y and a resource terminator as one piece of text;
            // the floats use the current culture's default formatting.
            this.SelectionContext.Owner.pointsTextBox.AppendText(string.Concat(new object[]
			{
				this.Point.X,
				ResourceStringCache.GetString(123381839),
				this.Point.Y,
				ResourceStringCache.GetString(123380152)
			}));
        }
    }

    private sealed partial class TreeCheckContext
    {
        /// <summary>
        /// Args of the AfterCheck event whose node is matched to a shape by Id.
        /// </summary>
        public TreeViewEventArgs Args;

        internal bool MatchesNodeId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Args.Node.Name);
        }
    }

    private sealed class DeleteContext
    {
        public TreeNode Node;

        /// <summary>
        /// Created on the first child of a group delete and reused for the rest.
        /// </summary>
        public Predicate<Shape> MatchesNameFilter;

        /// <summary>
        /// Matches by group name, not Id; used when a whole group is deleted.
        /// </summary>
        internal bool MatchesNodeName(Shape shape)
        {
            return shape.GroupName == this.Node.Name;
        }

        /// <summary>
        /// Matches the shape whose Id is the node's Name, for a single shape delete.
        /// </summary>
        internal bool MatchesNodeEntryId(Shape shape)
        {
            return shape.Id == Convert.ToInt32(this.Node.Name);
        }
    }
}
