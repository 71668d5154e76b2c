/*
 * Shows the shapes in Project.Style.Entries as a checkable three-level tree: a root node, one node
 * per shape Label, and one node per shape. Selecting a node loads its color, width and opacity
 * into the picker and the two spinners, and editing those writes the values back to the selected
 * shape or to every shape under the selected layer. Checking nodes sets each shape's Visible. The
 * context menu imports DXF lines, polylines, circles and arcs as point lists, or removes the
 * root's, a layer's or a shape's entries, and both actions rebuild the tree. The flag field blocks
 * write-backs while the tree is rebuilt or while a selection is only being shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using netDxf;
using netDxf.Entities;
using System.Drawing;

/// <summary>
/// Edits the Catalog passed to the constructor, and hands it back only when button1 stores it in
/// ItemEditorForm.CurrentItems.
/// </summary>
public sealed class EntityTreeForm : Form
{
    #region property
    /// <summary>
    /// Read here only for ModelData, whose Offset, Width, Step, Padding and Edges set the sampling
    /// spacing for circles and arcs.
    /// </summary>
    MainForm VC;
    /// <summary>
    /// Its Style.Entries list is the store that every handler reads and writes, and it finds shapes
    /// there by Id.
    /// </summary>
    Catalog Project;
    /// <summary>
    /// Applied as the window position on Load, so it must be set before the form is shown; if it is
    /// never set, the window opens at (0,0).
    /// </summary>
    public Point formLocation;
    /// <summary>
    /// Set by every click on a node, with any mouse button; the remove menu acts on whichever node
    /// this holds.
    /// </summary>
    public TreeNode selectedNode;
    /// <summary>
    /// Only emptied or pruned in this form, never filled here, and it may be null when a layer is
    /// removed, which is why that step checks it first.
    /// </summary>
    public SortedSet<string> layerNames;
    /// <summary>
    /// While true, UpdateSelectedShapes and entityTree_AfterCheck write nothing into the shapes.
    /// </summary>
    Boolean flag;
    /// <summary>
    /// Index in ItemEditorForm.CurrentItems where button1 stores Project.
    /// </summary>
    int Count;
    #endregion
    #region controls
    private IContainer components;
    private PictureBox pictureBox1;
    private Label label1;
    private Button button1;
    private Button button2;
    private ColorPicker2 panel3;
    private Label label3;
    private Label label2;
    private Label label4;
    private NumericUpDown numericUpDown1;
    private Label label5;
    private NumericUpDown numericUpDown2;
    internal TreeView entityTree;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem_addNode;
    private ToolStripMenuItem toolStripMenuItem_removeNode2;
    private ToolStripMenuItem toolStripMenuItem3;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabControl tabControl2;
    private TabPage tabPage2;
    #endregion
    #region constructor
    /// <summary>
    /// InitializeComponent must run first because it creates entityTree, which the last line
    /// restyles.
    /// </summary>
    public EntityTreeForm(MainForm VC, Catalog Project, int Count)
    {
        InitializeComponent();

        // Copies information from MainForm instance
        this.VC = VC;

        // Copies information from project instance
        this.Project = Project;

        // Copies information from counter
        this.Count = Count;

        // Change the appearance of the TreeView
        entityTree.BorderStyle = BorderStyle.None;
    }
    #endregion
    #region subroutines
    private void EntityTreeForm_Load(object sender, EventArgs e)
    {
        // Move the window to the previous location
        this.Location = this.formLocation;

        // Show the label of the current entry
        string Iterator = Catalog.Labels.Single(x => x.Kind == Project.Style.Mode).Name;
        // Single throws when no entry in Catalog.Labels, or more than one, has a Kind equal to
        // Style.Mode.
        this.label2.Text = Iterator;

        PopulateTree();
    }
    /// <summary>
    /// Rebuilds the layer and shape levels under the root from Project.Style.Entries. Layer nodes
    /// are keyed by the shape's Label and shape nodes by the shape's Id as text. Every handler
    /// later finds a shape again by parsing that Id back from node.Name.
    /// </summary>
    public void PopulateTree()
    {
        // Setting Checked below raises AfterCheck, and flag keeps those events from writing
        // Visible back into the shapes being listed.
        this.flag = true;
        // Only the root's children are cleared; the root node itself comes from the designer and
        // stays in place.
        this.entityTree.Nodes[0].Nodes.Clear();
        TreeNode ap2, ap1;
        SortedSet<String> temporary = new SortedSet<String>();

        foreach (Shape2 ia in this.Project.Style.Entries)
        {
            // The set records the Labels that already have a node, so each layer gets exactly one
            // node, added in order of first appearance in Entries.
            if (!temporary.Contains(ia.Label))
            {
                temporary.Add(ia.Label);
                ap1 = new TreeNode(ia.Label);
                ap1.Name = ia.Label;
                ap1.Text = ia.Label + ResourceStringCache.GetString(123385402);
                this.entityTree.Nodes[0].Nodes.Add(ap1);
            }
            ap2 = new TreeNode(ia.Name);
            ap2.Name = ia.Id.ToString();
            ap2.Text = ia.Name;
            ap2.ForeColor = ia.Color;
            // The string indexer finds a child by its Name key, which was set to the Label when
            // the layer node was created.
            this.entityTree.Nodes[0].Nodes[ia.Label].Nodes.Add(ap2);
            this.entityTree.Nodes[0].Nodes[ia.Label].LastNode.Checked = ia.Visible;
            // A layer is checked once any of its shapes is visible and is never unchecked here.
            // Example: shapes with Visible false then true leave the layer checked.
            if (ia.Visible) this.entityTree.Nodes[0].Nodes[ia.Label].Checked = true;
        }
        this.flag = false;
        this.entityTree.Nodes[0].Expand();
    }
    private void CAD_import_Click(object sender, EventArgs e)
    {
        // Opens a dialog box where the specific files can be opened.
        OpenFileDialog OK = new OpenFileDialog();
        // The dialog's start folder, filter and title all come from resource strings; FilterIndex
        // 1 selects the first filter entry.
        OK.InitialDirectory = ResourceStringCache.GetString(123382590);
        OK.Filter = ResourceStringCache.GetString(123401420);
        OK.FilterIndex = 1;
        OK.RestoreDirectory = true;
        OK.Title = ResourceStringCache.GetString(123401454);

        if (OK.ShowDialog() == DialogResult.OK)
        {
            // Gets the file name
            string OK_file = OK.FileName;
            // This document is used only for the null test; LoadEntitiesFromFile reads the file
            // again on its own.
            DxfDocument dxf = DxfDocument.Load(OK_file);

            try
            {
                if (dxf != null)
                {
                    // Imported shapes are appended, so existing entries stay; an exception is
                    // swallowed and the tree is then not rebuilt.
                    this.Project.Style.Entries.AddRange(this.LoadEntitiesFromFile(OK.FileName));
                    PopulateTree();
                }
            }
            catch (Exception) { }
        }
    }
    /// <summary>
    /// Creates one Shape2 for each line, 2D polyline, 3D polyline, circle and arc, keeping only X
    /// and Y. Each kind has its own try, so an exception ends only the rest of that kind, and
    /// shapes already added stay in the list.
    /// </summary>
    public List<Shape2> LoadEntitiesFromFile(string fileName)
    {
        // Load the file
        DxfDocument Obj = DxfDocument.Load(fileName);
        List<Shape2> Conn = new List<Shape2>();

        // Line
        try
        {
            List<PointF> Points;
            Color temp;
            foreach (netDxf.Entities.Line line in Obj.Entities.Lines)
            {
                Points = new List<PointF>();
                Points.Add(new PointF((float)line.StartPoint.X, (float)line.StartPoint.Y));
                Points.Add(new PointF((float)line.EndPoint.X, (float)line.EndPoint.Y));
                // Color.FromArgb with three arguments gives an opaque color, so alpha is always
                // 255.
                temp = Color.FromArgb(line.Color.R, line.Color.G, line.Color.B);
                // Pure white (255,255,255) becomes black, and any other RGB is kept.
                if (temp.R == 255 && temp.G == 255 && temp.B == 255)
                {
                    temp = Color.Black;
                }
                Shape2 temporary = new Shape2(ResourceStringCache.GetString(123385424), ShapeKind.Line, line.Layer.Name, Points, temp, true, 1f, 100, false);
                Conn.Add(temporary);
            }
        }
        catch (Exception) { }

        // Polyline - 2D
        try
        {
            List<PointF> Points;
            Color temp;
            foreach (Polyline2D pl2d in Obj.Entities.Polylines2D)
            {
                Points = new List<PointF>();
                foreach (Polyline2DVertex pl2dv_st in pl2d.Vertexes)
                {
                    Points.Add(new PointF((float)pl2dv_st.Position.X, (float)pl2dv_st.Position.Y));
                }
                // Close the polyline
                if (pl2d.IsClosed == true)
                {
                    // Repeating the first vertex closes the outline; a closed four-vertex polyline
                    // yields five points.
                    Points.Add(new PointF((float)pl2d.Vertexes[0].Position.X, (float)pl2d.Vertexes[0].Position.Y));
                }
                temp = Color.FromArgb(pl2d.Color.R, pl2d.Color.G, pl2d.Color.B);
                if (temp.R == 255 && temp.G == 255 && temp.B == 255)
                {
                    temp = Color.Black;
                }
                Shape2 temporary = new Shape2(ResourceStringCache.GetString(123385453), ShapeKind.Polyline, pl2d.Layer.Name, Points, temp, true, 1f, 100, false);
                Conn.Add(temporary);
            }
        }
        catch (Exception) { }

        // Polyline - 3D
        try
        {
            List<PointF> Points;
            Color temp;
            foreach (Polyline3D pl2d in Obj.Entities.Polylines3D)
            {
                Points = new List<PointF>();
                foreach (Vector3 pl2d_st in pl2d.Vertexes)
                {
                    Points.Add(new PointF((float)pl2d_st.X, (float)pl2d_st.Y));
                }
                // Close the polyline
                if (pl2d.IsClosed == true)
                {
                    Points.Add(new PointF((float)pl2d.Vertexes[0].X, (float)pl2d.Vertexes[0].Y));
                }
                temp = Color.FromArgb(pl2d.Color.R, pl2d.Color.G, pl2d.Color.B);
                if (temp.R == 255 && temp.G == 255 && temp.B == 255)
                {
                    temp = Color.Black;
                }
                // 3D polylines take the same label and ShapeKind.Polyline as 2D ones, so both
                // arrive as one kind.
                Shape2 temporary = new Shape2(ResourceStringCache.GetString(123385453), ShapeKind.Polyline, pl2d.Layer.Name, Points, temp, true, 1f, 100, false);
                Conn.Add(temporary);
            }
        }
        catch (Exception) { }

        // Circle
        try
        {
            // Variables
            double radius, X, Y;
            foreach (Circle circle in Obj.Entities.Circles)
            {
                List<PointF> Points = new List<PointF>();
                radius = circle.Radius;
                X = circle.Center.X;
                Y = circle.Center.Y;

                // Margin
                float margin;

                // Layer-Count judgement
                margin = Math.Min(VC.ModelData.Offset / VC.ModelData.Width, VC.ModelData.Step / VC.ModelData.Padding);
                if (VC.ModelData.Edges.Count == 0)
                {
                    margin = Convert.ToSingle(radius / 5d);
                }

                // Initialize Parameters
                Double dvd_x3 = 0, dvd_y3 = 0;
                // SecForm is twice the rounded circumference divided by margin. Example: radius 10
                // with margin 2 gives 62.8/2 ≈ 31.4, rounded to 31, so SecForm is 62 and the step
                // is about 5.8°; with radius/5, every radius gives 62.
                int SecForm = 2 * Convert.ToInt32(2 * Math.PI * radius / margin);
                Double CirCle = 360d / SecForm;

                // Draw Circles
                for (int loop = 0; loop <= SecForm; loop++)
                {
                    dvd_x3 = X + radius * Math.Cos(loop * CirCle * Math.PI / 180d);
                    // Subtracting the sine puts the sample for angle a at the true angle −a, which
                    // the arc code below relies on.
                    dvd_y3 = Y - radius * Math.Sin(loop * CirCle * Math.PI / 180d);
                    Points.Add(new PointF((float)dvd_x3, (float)(dvd_y3)));
                }
                Color temp = Color.FromArgb(circle.Color.R, circle.Color.G, circle.Color.B);
                if (temp.R == 255 && temp.G == 255 && temp.B == 255)
                {
                    temp = Color.Black;
                }
                Shape2 temporary = new Shape2(ResourceStringCache.GetString(123349867), ShapeKind.Circle, circle.Layer.Name, Points, temp, true, 1f, 100, false);
                Conn.Add(temporary);
            }

        }
        catch (Exception) { }

        // Arc
        try
        {
            // Variables
            double radius, start, finish, X, Y,X1,Y1,X2,Y2,
                Sec;
            int SecForm;
            foreach (Arc arc in Obj.Entities.Arcs)
            {
                List<PointF> Points = new List<PointF>();
                radius = arc.Radius;
                X = arc.Center.X;
                Y = arc.Center.Y;
                start = arc.StartAngle;
                finish = arc.EndAngle;

                // Margin
                float margin;

                // Layer-Count judgement
                margin = Math.Min(VC.ModelData.Offset / VC.ModelData.Width, VC.ModelData.Step / VC.ModelData.Padding);
                if (VC.ModelData.Edges.Count == 0)
                {
                    margin = Convert.ToSingle(radius / 5d);
                }

                // Initialize Parameters
                // Draw Arc  
                X1 = 0;
                Y1 = 0;
                X2 = 0;
                Y2 =0;
                // Same sample count and spacing rule as for circles.
                SecForm = 2 * Convert.ToInt32(2 * Math.PI * radius / margin);
                Sec = 360d / SecForm;

                // The arc is built as: the point at 360 − finish, then every sampled point whose
                // mirrored angle 360 − loop·Sec lies in [start, finish], then the point at 360 −
                // start. Example: start 0, finish 90, Sec 10 gives 270°, then 270°…360° in 10°
                // steps, then 360°.
                // An arc across 0° (start above finish) ends a turn later, and the loop also
                // samples that next turn. Example: start 350, finish 10 runs 350°…370°.
                if (finish < start)
                {
                    finish += 360;
                }
                // Because Y is subtracted, the angle 360−finish lands on the true DXF angle
                // finish, since cos(360−f) = cos f and −sin(360−f) = sin f.
                X1 = X + radius * Math.Cos((360 - finish) * Math.PI / 180d);
                Y1 = Y - radius * Math.Sin((360 - finish) * Math.PI / 180d);
                Points.Add(new PointF((float)X1, (float)(Y1)));

                // Running from −SecForm to SecForm covers mirrored angles from 720° down to 0°, so
                // a finish raised past 360 still finds samples. As loop grows the mirrored angle
                // falls, so points run from finish toward start. Example: start 0, finish 90, Sec
                // 10 accepts loop 27 to 36, which gives true angles 90° down to 0°.
                for (int loop = -SecForm; loop <= SecForm; loop++)
                {
                    if (360 - loop * Sec >= start && 360 - loop * Sec <= finish)
                    {
                        X2 = X + radius * Math.Cos(loop * Sec * Math.PI / 180d);
                        Y2 = Y - radius * Math.Sin(loop * Sec * Math.PI / 180d);
                        Points.Add(new PointF((float)X2, (float)(Y2)));
                    }
                }
                // Adding the exact start point ends the arc there even when start is not a
                // multiple of Sec.
                X1 = X + radius * Math.Cos((360 - start) * Math.PI / 180d);
                Y1 = Y - radius * Math.Sin((360 - start) * Math.PI / 180d);
                Points.Add(new PointF((float)X1, (float)(Y1)));

                Color temp = Color.FromArgb(arc.Color.R, arc.Color.G, arc.Color.B);
                if (temp.R == 255 && temp.G == 255 && temp.B == 255)
                {
                    temp = Color.Black;
                }
                // Arcs take the same label resource as circles but keep ShapeKind.Arc.
                Shape2 temporary = new Shape2(ResourceStringCache.GetString(123349867), ShapeKind.Arc, arc.Layer.Name, Points, temp, true, 1f, 100, false);
                Conn.Add(temporary);
            }
        }
        catch (Exception) { }

        // Return the created draw object
        return Conn;
    }
    private void entityTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        this.selectedNode = e.Node;
        this.panel3.Refresh();
        // A right click attaches the menu, with add enabled only on the root and remove enabled on
        // every level; any other button detaches it, so no menu appears.
        if (e.Button == MouseButtons.Right)
        {
            if (e.Node.Level == 0)
            {
                this.toolStripMenuItem_addNode.Enabled = true;
                this.toolStripMenuItem_addNode.Enabled = true;
                this.toolStripMenuItem_removeNode2.Enabled = true;
            }
            else
            {
                this.toolStripMenuItem_addNode.Enabled = false;
                this.toolStripMenuItem_addNode.Enabled = false;
                this.toolStripMenuItem_removeNode2.Enabled = true;
            }
            this.entityTree.ContextMenuStrip = this.contextMenuStrip1;
        }
        else this.entityTree.ContextMenuStrip = null;
    }
    /// <summary>
    /// The picker, both spinners and the picker's click all lead into UpdateSelectedShapes.
    /// </summary>
    private void panel3_ColorChanged(object sender, ColorChangedEventArgs e)
    {
        UpdateSelectedShapes();
    }
    private void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
        UpdateSelectedShapes();
    }
    private void numericUpDown2_ValueChanged(object sender, EventArgs e)
    {
        UpdateSelectedShapes();
    }
    private void panel3_MouseClick(object sender, EventArgs e)
    {
        UpdateSelectedShapes();
    }
    /// <summary>
    /// Writes the picker color, opacity and width into the selected shape, or into every shape
    /// under the selected layer. The search covers only layer and shape nodes, so a selected root
    /// writes nothing. Convert.ToInt32 rounds the spinner decimals to whole numbers.
    /// </summary>
    private void UpdateSelectedShapes()
    {
        // Nothing is written while flag is set: PopulateTree is building the tree or
        // entityTree_AfterSelect is only showing the selected node's values.
        if (flag)
        {
            return;
        }
        // Find the selected node
        TreeNode selchild = null;
        // The inner break leaves only the child loop, but since at most one node is selected,
        // later layers find nothing more.
        foreach (TreeNode node in this.entityTree.Nodes[0].Nodes)
        {
            if (node.IsSelected)
            {
                selchild = node;
                break;
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                {
                    if (child.IsSelected)
                    {
                        selchild = child;
                        break;
                    }
                }
            }
        }
        if (selchild != null)
        {
            if (selchild.Level == 1)
            {
                foreach (TreeNode node in selchild.Nodes)
                {
                    // Shape nodes carry the shape's Id as their Name, and FindIndex maps it back
                    // to the entry.
                    int foreach_temp_18 = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(node.Name));
                    this.Project.Style.Entries[foreach_temp_18].Color = this.panel3.GetSelectedColor();
                    this.Project.Style.Entries[foreach_temp_18].Opacity = Convert.ToInt32(this.numericUpDown1.Value);
                    this.Project.Style.Entries[foreach_temp_18].Width = Convert.ToInt32(this.numericUpDown2.Value);
                    // ForeColor mirrors the color so the tree shows it, and AfterSelect reads a
                    // shape's color from this ForeColor.
                    node.ForeColor = this.panel3.GetSelectedColor();
                }
            }
            else if (selchild.Level == 2)
            {
                int foreach_temp_18 = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(selchild.Name));
                this.Project.Style.Entries[foreach_temp_18].Color = this.panel3.GetSelectedColor();
                this.Project.Style.Entries[foreach_temp_18].Opacity = Convert.ToInt32(this.numericUpDown1.Value);
                this.Project.Style.Entries[foreach_temp_18].Width = Convert.ToInt32(this.numericUpDown2.Value);
                selchild.ForeColor = this.panel3.GetSelectedColor();
            }
        }
    }
    /// <summary>
    /// The root disables the editors. A layer shows each property only when all of its shapes share
    /// it, and otherwise shows a neutral value: white, width 1 or opacity 100. A shape shows its
    /// own values.
    /// </summary>
    private void entityTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // If the root is selected
        if (e.Node.Index == 0 && e.Node.Level == 0)
        {
            this.panel3.Enabled = false;
            this.numericUpDown2.Enabled = false;
            this.numericUpDown1.Enabled = false;
        }
        else
        {
            this.panel3.Enabled = true;
            this.numericUpDown2.Enabled = true;
            this.numericUpDown1.Enabled = true;
        }

        // Primitive parameter setup
        int temp = 0;
        // The spinners below raise ValueChanged; flag keeps that from writing the shown values
        // into the shapes, and is put back as it was, since PopulateTree may be running.
        bool building = this.flag;
        this.flag = true;

        // If the parents are selected
        if (e.Node.Level == 1)
        {
            // If a layer exists
            if (e.Node.Nodes.Count > 0)
            {
                // Change the color of the panel
                bool temp_19 = true;
                // The first shape node's ForeColor is compared with each entry's Color, which
                // works because UpdateSelectedShapes and PopulateTree keep the two equal.
                Color temp_18 = e.Node.Nodes[0].ForeColor;
                foreach (TreeNode node in e.Node.Nodes)
                {
                    temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(node.Name));
                    if (this.Project.Style.Entries[temp].Color != temp_18)
                    {
                        temp_19 = false;
                        break;
                    }
                }
                if (temp_19)
                {
                    this.panel3.SetSelectedColor(temp_18);
                }
                if (!temp_19)
                {
                    this.panel3.SetSelectedColor(Color.White);
                }
                this.panel3.Refresh();

                // Change the width value of the NumericUpDown2
                bool temp_17 = true;
                temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(e.Node.Nodes[0].Name));
                float temp_16 = this.Project.Style.Entries[temp].Width;

                foreach (TreeNode node in e.Node.Nodes)
                {
                    temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(node.Name));
                    if (this.Project.Style.Entries[temp].Width != temp_16)
                    {
                        temp_17 = false;
                        break;
                    }
                }
                // Example: widths 2, 2, 2 show 2, while widths 2 and 3 show 1.
                if (temp_17)
                {
                    // Setting Value raises ValueChanged when it differs; UpdateSelectedShapes
                    // writes nothing back while flag is set.
                    numericUpDown2.Value = Convert.ToDecimal(temp_16);
                }
                if (!temp_17)
                {
                    // 1 is numericUpDown2's minimum, so this value is always accepted.
                    numericUpDown2.Value = 1;
                }

                // Change the opacity value of the NumericUpDown1
                bool temp_15 = true;
                temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(e.Node.Nodes[0].Name));
                int temp_14 = this.Project.Style.Entries[temp].Opacity;

                foreach (TreeNode node in e.Node.Nodes)
                {
                    temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(node.Name));
                    if (this.Project.Style.Entries[temp].Opacity != temp_14)
                    {
                        temp_15 = false;
                        break;
                    }
                }
                if (temp_15)
                {
                    numericUpDown1.Value = Convert.ToDecimal(temp_14);
                }
                if (!temp_15)
                {
                    // 100 lies inside numericUpDown1's range of 10 to 255.
                    numericUpDown1.Value = 100;
                }
            }
        }
        // If a child is selected
        else if (e.Node.Level == 2)
        {
            temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(e.Node.Name));
            this.panel3.SetSelectedColor(e.Node.ForeColor);
            this.panel3.Refresh();
            numericUpDown2.Value = Convert.ToDecimal(this.Project.Style.Entries[temp].Width);
            numericUpDown1.Value = this.Project.Style.Entries[temp].Opacity;
        }
        this.flag = building;
    }
    private void entityTree_AfterCheck(object sender, TreeViewEventArgs e)
    {
        // Only layer-level checks cascade. The child Checked changes below raise AfterCheck again
        // for level-2 nodes, which set their shape's flag as a shape node's own check does.
        if (!flag && e.Node.Level == 1)
        {
            // BeginUpdate and EndUpdate hold back redrawing while every child's box changes.
            this.entityTree.BeginUpdate();
            // Nodes[0].Nodes[e.Node.Index] is e.Node itself, because layer nodes sit directly
            // under the root.
            foreach (TreeNode node in this.entityTree.Nodes[0].Nodes[e.Node.Index].Nodes)
            {
                node.Checked = e.Node.Checked;
                int temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(node.Name));
                this.Project.Style.Entries[temp].Visible = node.Checked;
            }
            this.entityTree.EndUpdate();
        }
        else if (!flag && e.Node.Level == 2)
        {
            int temp = this.Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(e.Node.Name));
            this.Project.Style.Entries[temp].Visible = e.Node.Checked;
        }
    }
    private void button2_Click(object sender, EventArgs e)
    {
        // Closes without storing Project in ItemEditorForm.CurrentItems.
        Close();
    }
    private void button1_Click(object sender, EventArgs e)
    {
        // Stores Project at the Count slot given to the constructor, then closes.
        ItemEditorForm.CurrentItems[Count] = Project;
        Close();
    }
    #endregion
    // Delete the selected child
    private void toolStripMenuItem_removeNode2_Click(object sender, EventArgs e)
    {
        // If the root is selected
        if (selectedNode.Level == 0)
        {
            // After confirmation the root removes every shape by giving Entries a new empty list
            // and resetting layerNames.
            if (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123349661), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                layerNames = new SortedSet<string>();
                Project.Style.Entries = new List<Shape2>();
            }
        }
        else if (selectedNode.Level == 1)
        {
            // A layer node's Name is its Label, so the confirmation text names the layer.
            if (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123349688) + selectedNode.Name
                + ResourceStringCache.GetString(123400340), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Entries is rebuilt from a copy and keeps every shape whose Label differs from
                // the layer's, so Entries becomes a new list object.
                List<Shape2> temporary = Project.Style.Entries.Select(x => x).ToList();
                if (layerNames != null)
                {
                    layerNames.Remove(selectedNode.Name);
                }
                Project.Style.Entries = new List<Shape2>();
                for (int i = 0; i < temporary.Count; i++)
                {
                    if (temporary[i].Label != selectedNode.Name)
                    {
                        Project.Style.Entries.Add(temporary[i]);
                    }
                }
            }
        }
        else if (selectedNode.Level == 2)
        {
            if (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123349827) + selectedNode.Text
                + ResourceStringCache.GetString(123400340), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The shape is found by the Id stored in the node's Name, and only that one entry
                // is removed.
                int failure_ST = Project.Style.Entries.FindIndex(x => x.Id == Convert.ToInt32(selectedNode.Name));
                this.Project.Style.Entries.RemoveAt(failure_ST);
            }
        }
        // The tree is rebuilt even when the user answers No, and it then shows the unchanged
        // entries.
        this.PopulateTree();
    }
    #region designer
    /// <summary>
    /// Releases the components container, which owns the context menu, before the base form is
    /// disposed.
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
    /// Builds the layout. numericUpDown1 allows 10 to 255 and starts at 100, numericUpDown2 has a
    /// minimum of 1 and starts at 1, and both spinners and the picker start disabled until a node
    /// is selected. The tree shows checkboxes and keeps its selection visible when focus moves to
    /// the editors. Its root node starts checked. The add menu item runs CAD_import_Click.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EntityTreeForm));
        TreeNode rootNode = new TreeNode(ResourceStringCache.GetString(123399842));
        this.label1 = new Label();
        this.button1 = new Button();
        this.button2 = new Button();
        this.numericUpDown2 = new NumericUpDown();
        this.label5 = new Label();
        this.label4 = new Label();
        this.label3 = new Label();
        this.label2 = new Label();
        this.pictureBox1 = new PictureBox();
        this.contextMenuStrip1 = new ContextMenuStrip(this.components);
        this.toolStripMenuItem_addNode = new ToolStripMenuItem();
        this.toolStripMenuItem_removeNode2 = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.tabControl1 = new TabControl();
        this.tabPage1 = new TabPage();
        this.entityTree = new TreeView();
        this.tabControl2 = new TabControl();
        this.tabPage2 = new TabPage();
        this.panel3 = new ColorPicker2();
        this.numericUpDown1 = new NumericUpDown();
        ((ISupportInitialize)this.numericUpDown2).BeginInit();
        ((ISupportInitialize)this.pictureBox1).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabControl2.SuspendLayout();
        this.tabPage2.SuspendLayout();
        ((ISupportInitialize)this.numericUpDown1).BeginInit();
        this.SuspendLayout();
        // label1
        this.label1.AutoSize = true;
        this.label1.Location = new Point(31, 17);
        this.label1.Name = ResourceStringCache.GetString(123373387);
        this.label1.Size = new Size(38, 13);
        this.label1.TabIndex = 170;
        this.label1.Text = ResourceStringCache.GetString(123382689);
        // button1
        this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.button1.DialogResult = DialogResult.Cancel;
        this.button1.Location = new Point(136, 416);
        this.button1.Name = ResourceStringCache.GetString(123383933);
        this.button1.Size = new Size(75, 23);
        this.button1.TabIndex = 168;
        this.button1.Text = ResourceStringCache.GetString(123383811);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        // button2
        this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.button2.DialogResult = DialogResult.Cancel;
        this.button2.Location = new Point(55, 416);
        this.button2.Name = ResourceStringCache.GetString(123383839);
        this.button2.Size = new Size(75, 23);
        this.button2.TabIndex = 169;
        this.button2.Text = ResourceStringCache.GetString(123383852);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.button2_Click);
        // numericUpDown2
        this.numericUpDown2.Enabled = false;
        this.numericUpDown2.Location = new Point(120, 42);
        this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDown2.Name = ResourceStringCache.GetString(123349861);
        this.numericUpDown2.Size = new Size(75, 20);
        this.numericUpDown2.TabIndex = 162;
        this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown2_ValueChanged);
        // label5
        this.label5.AutoSize = true;
        this.label5.Location = new Point(5, 46);
        this.label5.Name = ResourceStringCache.GetString(123384000);
        this.label5.Size = new Size(56, 13);
        this.label5.TabIndex = 161;
        this.label5.Text = ResourceStringCache.GetString(123349770);
        // label4
        this.label4.AutoSize = true;
        this.label4.Location = new Point(5, 77);
        this.label4.Name = ResourceStringCache.GetString(123387558);
        this.label4.Size = new Size(72, 13);
        this.label4.TabIndex = 146;
        this.label4.Text = ResourceStringCache.GetString(123350889);
        // label3
        this.label3.AutoSize = true;
        this.label3.Location = new Point(7, 15);
        this.label3.Name = ResourceStringCache.GetString(123347449);
        this.label3.Size = new Size(54, 13);
        this.label3.TabIndex = 145;
        this.label3.Text = ResourceStringCache.GetString(123349601);
        // label2
        this.label2.AutoSize = true;
        this.label2.Location = new Point(66, 17);
        this.label2.Name = ResourceStringCache.GetString(123403850);
        this.label2.Size = new Size(28, 13);
        this.label2.TabIndex = 171;
        this.label2.Text = ResourceStringCache.GetString(123350676);
        // pictureBox1
        this.pictureBox1.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123400806));
        this.pictureBox1.Location = new Point(12, 12);
        this.pictureBox1.Name = ResourceStringCache.GetString(123400718);
        this.pictureBox1.Size = new Size(22, 22);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 172;
        this.pictureBox1.TabStop = false;
        // contextMenuStrip1
        this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem_addNode, this.toolStripMenuItem_removeNode2 });
        this.contextMenuStrip1.Name = ResourceStringCache.GetString(123372757);
        this.contextMenuStrip1.Size = new Size(108, 48);
        // toolStripMenuItem_addNode
        this.toolStripMenuItem_addNode.Name = ResourceStringCache.GetString(123349786);
        this.toolStripMenuItem_addNode.Size = new Size(107, 22);
        this.toolStripMenuItem_addNode.Text = ResourceStringCache.GetString(123349804);
        this.toolStripMenuItem_addNode.Click += new EventHandler(this.CAD_import_Click);
        // toolStripMenuItem_removeNode2
        this.toolStripMenuItem_removeNode2.Name = ResourceStringCache.GetString(123349823);
        this.toolStripMenuItem_removeNode2.Size = new Size(107, 22);
        this.toolStripMenuItem_removeNode2.Text = ResourceStringCache.GetString(123372384);
        this.toolStripMenuItem_removeNode2.Click += new EventHandler(this.toolStripMenuItem_removeNode2_Click);
        // toolStripMenuItem3
        this.toolStripMenuItem3.Name = ResourceStringCache.GetString(123349958);
        this.toolStripMenuItem3.Size = new Size(180, 22);
        this.toolStripMenuItem3.Text = ResourceStringCache.GetString(123349984);
        // tabControl1
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Location = new Point(12, 52);
        this.tabControl1.Name = ResourceStringCache.GetString(123387063);
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new Size(210, 208);
        this.tabControl1.TabIndex = 174;
        // tabPage1
        this.tabPage1.BackColor = SystemColors.Control;
        this.tabPage1.Controls.Add(this.entityTree);
        this.tabPage1.Location = new Point(4, 22);
        this.tabPage1.Name = ResourceStringCache.GetString(123387672);
        this.tabPage1.Padding = new Padding(3);
        this.tabPage1.Size = new Size(202, 182);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = ResourceStringCache.GetString(123350006);
        // entityTree
        this.entityTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.entityTree.BackColor = SystemColors.Control;
        this.entityTree.CheckBoxes = true;
        this.entityTree.HideSelection = false;
        this.entityTree.Location = new Point(3, 6);
        this.entityTree.Name = ResourceStringCache.GetString(123349915);
        rootNode.Checked = true;
        rootNode.Name = ResourceStringCache.GetString(123399842);
        rootNode.Text = ResourceStringCache.GetString(123399842);
        this.entityTree.Nodes.AddRange(new TreeNode[] { rootNode });
        this.entityTree.Size = new Size(193, 170);
        this.entityTree.TabIndex = 147;
        this.entityTree.AfterCheck += new TreeViewEventHandler(this.entityTree_AfterCheck);
        this.entityTree.AfterSelect += new TreeViewEventHandler(this.entityTree_AfterSelect);
        this.entityTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.entityTree_NodeMouseClick);
        // tabControl2
        this.tabControl2.Controls.Add(this.tabPage2);
        this.tabControl2.Location = new Point(12, 266);
        this.tabControl2.Name = ResourceStringCache.GetString(123387604);
        this.tabControl2.SelectedIndex = 0;
        this.tabControl2.Size = new Size(210, 131);
        this.tabControl2.TabIndex = 175;
        // tabPage2
        this.tabPage2.BackColor = SystemColors.Control;
        this.tabPage2.Controls.Add(this.numericUpDown2);
        this.tabPage2.Controls.Add(this.panel3);
        this.tabPage2.Controls.Add(this.label5);
        this.tabPage2.Controls.Add(this.label3);
        this.tabPage2.Controls.Add(this.label4);
        this.tabPage2.Controls.Add(this.numericUpDown1);
        this.tabPage2.Location = new Point(4, 22);
        this.tabPage2.Name = ResourceStringCache.GetString(123387820);
        this.tabPage2.Padding = new Padding(3);
        this.tabPage2.Size = new Size(202, 105);
        this.tabPage2.TabIndex = 0;
        this.tabPage2.Text = ResourceStringCache.GetString(123347037);
        // panel3
        this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.panel3.Enabled = false;
        this.panel3.SetTransparent(true);
        this.panel3.Location = new Point(120, 11);
        this.panel3.Name = ResourceStringCache.GetString(123350405);
        this.panel3.SetSelectedColor(Color.White);
        this.panel3.Size = new Size(75, 20);
        this.panel3.TabIndex = 146;
        this.panel3.AddColorChanged(new ItemEventHandler(this.panel3_ColorChanged));
        // numericUpDown1
        this.numericUpDown1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.numericUpDown1.BackColor = SystemColors.Window;
        this.numericUpDown1.Enabled = false;
        this.numericUpDown1.Location = new Point(120, 73);
        this.numericUpDown1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.numericUpDown1.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.numericUpDown1.Name = ResourceStringCache.GetString(123349727);
        this.numericUpDown1.Size = new Size(75, 20);
        this.numericUpDown1.TabIndex = 145;
        this.numericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
        this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
        // EntityTreeForm
        this.AcceptButton = this.button1;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.button2;
        this.ClientSize = new Size(234, 451);
        this.Controls.Add(this.tabControl2);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.label2);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123349931);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.Text = ResourceStringCache.GetString(123350353);
        this.Load += new EventHandler(this.EntityTreeForm_Load);
        ((ISupportInitialize)this.numericUpDown2).EndInit();
        ((ISupportInitialize)this.pictureBox1).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabControl2.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        ((ISupportInitialize)this.numericUpDown1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
