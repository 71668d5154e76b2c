/*
 * Builds a tabbed ribbon of tool strips and two context menus for a shape editor, and routes their
 * clicks to the MainForm given at construction. Most style, group and delete actions run a small
 * per-shape callback over mainForm.ExtraSections with Parallel.ForEach, change only selected
 * shapes, and then repaint mainForm.Canvas. The four tool windows the form holds
 * (CoordinateReadout, ViewState, GridState, ZoneState) are kept one at a time: opening one closes
 * the others, while a click for a visible one only switches its tab. Undo turns
 * mainForm.SelectionPoints into a new Shape through Crear_Poligono and then resets the ribbon.
 * Aplicar gathers work items and starts the BackgroundJobs mode picked by the checked mode button.
 * The nested classes carry these callbacks and the menu item or name each one needs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed partial class ShapeToolbar : UserControl
{
    /// <summary>
    /// The form passed to the constructor; every handler reads and changes shapes, windows and the
    /// canvas through it.
    /// </summary>
    MainForm mainForm;
    /// <summary>
    /// Return_coleccion makes this list the form's shape collection again when the user confirms.
    /// </summary>
    public List<Shape> SavedShapes;
    /// <summary>
    /// Clear_All and Return_coleccion replace it with a new empty list.
    /// </summary>
    public System.Collections.Generic.List<System.Drawing.PointF> PendingPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
    public ToolKind ActiveTool;
    /// <summary>
    /// Crear_Poligono sets it to the index of the shape it just appended; with five shapes after
    /// the add it holds 4.
    /// </summary>
    public int LastShapeIndex;
    /// <summary>
    /// Group name given to each shape Crear_Poligono builds; Undo shows an error instead of
    /// building when it equals string.Empty.
    /// </summary>
    public string ShapeName;
    /// <summary>
    /// Read right after the name dialog closes; an empty value means no new group is added or moved
    /// into.
    /// </summary>
    public string NewShapeName;
    /// <summary>
    /// Owns the two context menus, so Dispose releases them through it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Ribbon_Add toggles Enabled on richTabControl1, 2 and 4; richTabControl3, with the session
    /// and clear buttons, is never touched there.
    /// </summary>
    private System.Windows.Forms.TabControl richTabControl1;
    private System.Windows.Forms.TabPage Inicio;
    internal System.Windows.Forms.ToolStrip MainToolStrip;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.TabControl richTabControl2;
    private System.Windows.Forms.TabPage importar;
    internal System.Windows.Forms.ToolStrip ViewToolStrip;
    private System.Windows.Forms.ToolStripButton agregarToolStripButton1;
    private System.Windows.Forms.ToolStripButton agregarToolStripButton2;
    private System.Windows.Forms.TabControl richTabControl3;
    private System.Windows.Forms.TabPage ejemplos;
    internal System.Windows.Forms.ToolStrip ActionToolStrip;
    private System.Windows.Forms.ToolStripButton toolStripButton20;
    private System.Windows.Forms.ToolStripSeparator separator;
    private System.Windows.Forms.ToolStripButton toolStripButton17;
    private System.Windows.Forms.TabControl richTabControl4;
    private System.Windows.Forms.TabPage analiticas;
    internal System.Windows.Forms.ToolStrip EditToolStrip;
    /// <summary>
    /// toolStripButton7 to 10 are check buttons kept mutually exclusive by True_White, True_Black,
    /// True_Perfil and True_Location; whichever is checked picks the job mode in Aplicar.
    /// </summary>
    private System.Windows.Forms.ToolStripButton toolStripButton7;
    private System.Windows.Forms.ToolStripButton toolStripButton8;
    private System.Windows.Forms.ToolStripButton toolStripButton9;
    private System.Windows.Forms.ToolStripButton toolStripButton10;
    /// <summary>
    /// Wired to Sesion_Anterior, and the redo button to Sesion_Siguiente, in InitializeComponent.
    /// </summary>
    internal System.Windows.Forms.ToolStripButton ActionUndoButton;
    internal System.Windows.Forms.ToolStripButton ActionRedoButton;
    /// <summary>
    /// Opens the point editor; Ribbon_Add disables it when another button is passed in.
    /// </summary>
    private System.Windows.Forms.ToolStripButton toolStripButton13;
    private System.Windows.Forms.ToolStripButton toolStripButton14;
    internal System.Windows.Forms.ToolStripButton EditApplyButton;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
    private System.Windows.Forms.ToolStripButton toolStripButton18;
    private System.Windows.Forms.ToolStripButton toolStripButton19;
    private System.Windows.Forms.ToolStripButton toolStripButton21;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
    private System.Windows.Forms.ToolStripButton toolStripButton22;
    private System.Windows.Forms.ToolStripButton toolStripButton23;
    private System.Windows.Forms.ToolStripButton toolStripButton24;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    /// <summary>
    /// The group, style and delete handlers put this menu back on mainForm.Canvas.ContextMenuStrip
    /// after they run.
    /// </summary>
    internal System.Windows.Forms.ContextMenuStrip CanvasContextMenu;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem ctnMenu_general_Ventanas;
    /// <summary>
    /// Its two group submenus are rebuilt from mainForm.UsedNames each time it opens.
    /// </summary>
    internal System.Windows.Forms.ContextMenuStrip LayerContextMenu;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;

    /// <summary>
    /// Hands the form to static fields of many helpers so they all work on the same MainForm;
    /// because these are static, constructing another toolbar points every helper at the newer
    /// form. InitializeComponent runs first so the controls exist before anything else.
    /// </summary>
    public ShapeToolbar(MainForm form)
    {
        InitializeComponent();
        mainForm = form;
        PolygonTool.Editor = form;
        BackgroundJobs.Editor = form;
        PointSetEditorForm.SharedState = form;
        DataPreview.MainForm = form;
        CalculationRunner.MainForm = form;
        // Puts PointTool into Normal mode for this form at startup.
        PointTool.SetMode(form, ModeKind.Normal);
        MouseSelectionTool.host = form;
        PolygonSelector.CurrentProject = form;
        StatusUpdater.ActiveProject = form;
        SessionManager.MainForm = form;
        EditHistory.document = form;
    }
    /// <summary>
    /// Runs on MouseEnter; the parameterless this.Focus() resolves to Control.Focus, not to this
    /// two-argument handler, so it just gives the control keyboard focus.
    /// </summary>
    private void Focus(object sender, EventArgs e)
    {
        this.Focus();
    }
    /// <summary>
    /// Restores each selected shape to the default look; Parallel.ForEach returns only after every
    /// shape has been visited, so the Invalidate below repaints the finished result.
    /// </summary>
    private void Border_None(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.ResetShapeStyle));
        // Dibujar el contenido de la ventana activa
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Unfills selected shapes only; their color, width, dash and caps stay.
    /// </summary>
    private void Border_Sobreales(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.ClearShapeFill));
        // Dibujar el contenido de la ventana activa
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// The callback flips IsClosed on each selected shape and rebuilds it, so a second click undoes
    /// the first.
    /// </summary>
    private void Border_Solid(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.ToggleShapeClosed));
        // Dibujar el contenido de la ventana activa
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Sets width 4 on selected shapes.
    /// </summary>
    private void Border_Dashed(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.ApplyWidthStyle));
        // Dibujar el contenido de la ventana activa
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Calls Update on every shape, selected or not; unlike the other border handlers it does not
    /// repaint the canvas itself.
    /// </summary>
    private void Border_Refresh(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.RefreshShapeOutline));
    }
    /// <summary>
    /// Creates a new point editor each time and stores it in mainForm.ColorSettings, replacing the
    /// earlier reference; Show is non-modal with this control as owner.
    /// </summary>
    private void Show_PuntosEditor(object sender, EventArgs e)
    {
        mainForm.ColorSettings = new PointSetEditorForm(PointSetEditorForm.PanelKind.Default);
        mainForm.ColorSettings.Show(this);
    }
    /// <summary>
    /// Clears and refills both group submenus on each opening so they match mainForm.UsedNames at
    /// that moment. The first entry added is the special item whose name the move handlers test to
    /// ask for a new group; next comes a plain text item with no click handler, then one item per
    /// used name.
    /// </summary>
    private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
        (LayerContextMenu.Items[ResourceStringCache.GetString(123452921)] as ToolStripMenuItem).DropDownItems.Clear();
        (LayerContextMenu.Items[ResourceStringCache.GetString(123452815)] as ToolStripMenuItem).DropDownItems.Clear();
        // Añadir los items a los menús contextuales
        Add_Menu_Context(ResourceStringCache.GetString(123452830));
        (LayerContextMenu.Items[ResourceStringCache.GetString(123452921)] as ToolStripMenuItem).DropDownItems.Add(ResourceStringCache.GetString(123385222));
        (LayerContextMenu.Items[ResourceStringCache.GetString(123452815)] as ToolStripMenuItem).DropDownItems.Add(ResourceStringCache.GetString(123385222));
        // Each used name gives one item in each submenu; three names give each submenu five
        // entries (special item, plain item, three names).
        foreach (string name in mainForm.UsedNames)
        {
            Add_Menu_Context(name);
        }
    }
    /// <summary>
    /// Builds two separate items with the same name and text because a ToolStripItem belongs to
    /// only one collection; adding one instance to both submenus would move it out of the first.
    /// The first item moves selected shapes through Move_Poligonos, the second through
    /// Move_Poligonos_ContigUp.
    /// </summary>
    private void Add_Menu_Context(string name)
    {
        var menuitem = new ToolStripMenuItem();
        menuitem.Name = name;
        menuitem.Text = name;
        // Añade el evento al pulsar sobre él
        menuitem.Click += Move_Poligonos;
        (LayerContextMenu.Items[ResourceStringCache.GetString(123452921)] as ToolStripMenuItem).DropDownItems.Add(menuitem);
        menuitem = new System.Windows.Forms.ToolStripMenuItem();
        menuitem.Name = name;
        menuitem.Text = name;
        menuitem.Click += Move_Poligonos_ContigUp;
        (LayerContextMenu.Items[ResourceStringCache.GetString(123452815)] as System.Windows.Forms.ToolStripMenuItem).DropDownItems.Add(menuitem);
    }

    /// <summary>
    /// The clicked item's Name is the target group, carried into the per-shape callback by the
    /// context object. For the special first entry a modal name dialog runs instead; if
    /// NewShapeName is not empty afterwards, that name joins UsedNames and the selected shapes move
    /// into it.
    /// </summary>
    private void Move_Poligonos(object sender, EventArgs e)
    {
        DropDownClickContext do1 = new DropDownClickContext();
        do1.Owner = this;
        do1.ClickedItem = ((sender as ToolStripMenuItem));
        // Compared by Name, which Add_Menu_Context sets equal to the group name.
        if (do1.ClickedItem.Name != ResourceStringCache.GetString(123452830))
        {
            Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(do1.MoveToItem));
        }
        else
        {
            // Creamos una ventana que pregunta por el nombre nuevo
            NameInputForm ventanaNombre = new NameInputForm(mainForm);
            ventanaNombre.ShowDialog(this);
            // Read after ShowDialog returns, so the dialog has already closed.
            if (NewShapeName != string.Empty)
            {
                mainForm.UsedNames.Add(NewShapeName);
                Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(do1.MoveToNewName));
            }
        }
        // The canvas menu is restored and the canvas repainted whether or not anything moved.
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Does the same group move as Move_Poligonos for items of the second submenu, through
    /// ToolStripClickContext.
    /// </summary>
    private void Move_Poligonos_ContigUp(object sender, EventArgs e)
    {
        ToolStripClickContext do1 = new ToolStripClickContext();
        do1.Owner = this;
        do1.ClickedItem = ((sender as System.Windows.Forms.ToolStripMenuItem));
        if (do1.ClickedItem.Name != ResourceStringCache.GetString(123452830))
        {
            Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(do1.AssignToItem));
        }
        else
        {
            NameInputForm ventanaNombre = new NameInputForm(mainForm);
            ventanaNombre.ShowDialog(this);
            if (NewShapeName != string.Empty)
            {
                mainForm.UsedNames.Add(NewShapeName);
                Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(do1.AssignToNewName));
            }
        }
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Gives selected shapes a dashed line, then puts the canvas menu back and repaints.
    /// </summary>
    private void Estilo_Trazo(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.ApplyDashStyle));
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Gives selected shapes round line ends, then restores the canvas menu and repaints.
    /// </summary>
    private void Estilo_Extremo(object sender, EventArgs e)
    {
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(DelegateCache.Instance.ApplyCapStyle));
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Deletes every shape in the group of the first selected shape in list order, selected or not.
    /// With groups A, B, A and only the second shape selected, the name is B and only that shape
    /// goes; selecting either A shape removes both A shapes. With nothing selected the name stays
    /// empty and only shapes whose group name equals it match.
    /// </summary>
    private void Delete_Ventana(object sender, EventArgs e)
    {
        NameCaptureContext del = new NameCaptureContext();
        del.CapturedName = string.Empty;
        foreach (Shape poligono in mainForm.ExtraSections)
        {
            if (poligono.IsSelected)
            {
                del.CapturedName = poligono.GroupName;
                // Stops at the first selected shape, so a selection spanning groups deletes only
                // the first group found.
                break;
            }
        }
        Parallel.ForEach(mainForm.ExtraSections, new Action<Shape>(del.RemoveCaptured));
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        // Dibujamos las areas
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Leaves deletion to PolygonTool.DeleteSelectedShapes and does not repaint here.
    /// </summary>
    private void Delete_Seleccion(object sender, EventArgs e)
    {
        PolygonTool.DeleteSelectedShapes();
    }
    /// <summary>
    /// After a Yes, unselects and deletes every visible shape, selected or not; ToList takes a
    /// snapshot first so the loop does not run over the live query while shapes change. The canvas
    /// repaints either way, but its menu is reset only on Yes.
    /// </summary>
    private void Delete_VentanaCompleta(object sender, EventArgs e)
    {
        DialogResult result = MessageBox.Show(ResourceStringCache.GetString(123452834), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
            foreach (Shape poligono in mainForm.ExtraSections.Where(DelegateCache.Instance.SelectVisibleShapes).ToList())
            {
                poligono.IsSelected = false;
                poligono.Delete();
            }
            mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        }
        // Dibujamos las areas
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Restores the canvas menu first, then runs Aplicar with null sender and event data, which
    /// Aplicar never reads.
    /// </summary>
    private void Aplicar_Click(object sender, EventArgs e)
    {
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
        Aplicar(null, null);
    }
    /// <summary>
    /// Finishes the shape being drawn: when a name is set and the coordinate window is shown, it
    /// asks whether to keep the points and builds a Shape from them. Then it resets whichever edit
    /// or zone window is visible, the ribbon, the status text and the point list, in that order. A
    /// null ShapeName counts as set, since only string.Empty is refused.
    /// </summary>
    public void Undo()
    {
        if (ShapeName != string.Empty)
        {
            if (mainForm.CoordinateReadout.Visible)
            {
                string text = ResourceStringCache.GetString(123451976);
                // The two tests are complementary, so exactly one suffix is appended, chosen by
                // PolygonTool.BuildPathOnInput.
                if (PolygonTool.BuildPathOnInput)
                {
                    text += ResourceStringCache.GetString(123451998);
                }
                if (!PolygonTool.BuildPathOnInput)
                {
                    text += ResourceStringCache.GetString(123452015);
                }
                // The && stops before the question when there are two points or fewer, so nothing
                // is asked or built; with three points the question appears.
                if (mainForm.SelectionPoints.Count > 2 && MessageBox.Show(text, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The name from the readout's active tab joins UsedNames: tab 0 uses
                    // entryNameCombo, tabs 1 and 2 use pointNameCombo; any other tab adds no name,
                    // but the shape is still built.
                    if (mainForm.CoordinateReadout.modeTabs.SelectedIndex == 0)
                    {
                        mainForm.UsedNames.Add(mainForm.CoordinateReadout.entryNameCombo.Text);
                    }
                    else if (mainForm.CoordinateReadout.modeTabs.SelectedIndex == 1)
                    {
                        mainForm.UsedNames.Add(mainForm.CoordinateReadout.pointNameCombo.Text);
                    }
                    else if (mainForm.CoordinateReadout.modeTabs.SelectedIndex == 2)
                    {
                        mainForm.UsedNames.Add(mainForm.CoordinateReadout.pointNameCombo.Text);
                    }
                    Crear_Poligono();
                }
                // Runs whenever the readout is visible, whether or not a shape was built.
                PolygonTool.ResetUndoHistory();
            }
        }
        else
        {
            MessageBox.Show(ResourceStringCache.GetString(123452031), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // ViewState and ZoneState must hold form objects here, since Visible is read without a
        // null test.
        if (mainForm.ViewState.Visible)
        {
            // Releases the shape under edit before dropping the reference, then reactivates the
            // polygon selector and resets the info text.
            if (mainForm.ViewState.CurrentShape != null)
            {
                mainForm.ViewState.CurrentShape.Release();
                mainForm.ViewState.CurrentShape = null;
            }
            PolygonSelector.Activate(false, true, true, true);
            mainForm.ViewState.PointInfoBox.Text = ResourceStringCache.GetString(123345095);
        }
        if (mainForm.ZoneState.Visible)
        {
            // Clears the marker target and gives the form an empty annotation list.
            MarkerOverlay.selectedTarget = null;
            mainForm.Annotations = new List<Cell>();
            mainForm.ZoneState.InfoBox.Text = ResourceStringCache.GetString(123346166);
        }
        Ribbon_Add(null);
        StatusUpdater.UpdateStatusText();
        // A new list is assigned rather than the old one cleared, so the list handed to the new
        // Shape is not emptied through this field.
        mainForm.SelectionPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
        // Takes the menu from mainForm.SelectTool rather than this control's own CanvasContextMenu
        // field.
        mainForm.Canvas.ContextMenuStrip = mainForm.SelectTool.CanvasContextMenu;
    }
    /// <summary>
    /// Builds a shape from mainForm.SelectionPoints, which must hold at least one point because its
    /// first and last items are read. The type text and the open and closed flags start at one
    /// default, change when the path ends where it starts, and change again when
    /// PolygonTool.BuildPathOnInput is set, which overrides the first case.
    /// </summary>
    public void Crear_Poligono()
    {
        string type = ResourceStringCache.GetString(123385453);
        bool _Open = false;
        bool _Close = false;
        float _total = 0;
        // A path whose last point repeats the first takes the second type, open true and closed
        // false, plus its path length.
        if (mainForm.SelectionPoints[0] == mainForm.SelectionPoints[mainForm.SelectionPoints.Count - 1])
        {
            type = ResourceStringCache.GetString(123351473);
            _Open = true;
            _Close = false;
            _total = Geometry.PathLength(mainForm.SelectionPoints);
        }
        // When paths are built on input, the first point is appended if the path is not already
        // closed, so [A, B, C] becomes [A, B, C, A], and both flags are set.
        if (PolygonTool.BuildPathOnInput)
        {
            if (!mainForm.SelectionPoints[0].Equals(mainForm.SelectionPoints[mainForm.SelectionPoints.Count - 1]))
            {
                mainForm.SelectionPoints.Add(mainForm.SelectionPoints[0]);
            }
            type = ResourceStringCache.GetString(123385470);
            _Open = true;
            _Close = true;
            _total = Geometry.PathLength(mainForm.SelectionPoints);
        }
        // Fewer than two points builds nothing and leaves LastShapeIndex unchanged.
        if (mainForm.SelectionPoints.Count >= 2)
        {
            // GrayColor and width 2 match what ResetShapeStyle restores, so Border_None returns a
            // shape to this starting look.
            Shape poligono = new Shape(type, ShapeName, mainForm.SelectionPoints, _Open, _Close, ChartViewModes.GrayColor, _total, 2.0F, false);
            mainForm.ExtraSections.Add(poligono);
            // Application.OpenForms looks forms up by Name; each lookup adds the new shape to that
            // window only when it is open.
            if (System.Windows.Forms.Application.OpenForms[ResourceStringCache.GetString(123354347)] != null)
            {
                mainForm.ColorSettings.AddEntryNode(poligono);
            }
            if (System.Windows.Forms.Application.OpenForms[ResourceStringCache.GetString(123346132)] != null)
            {
                mainForm.CoordinateReadout.AddShapeName(ShapeName);
            }
            LastShapeIndex = mainForm.ExtraSections.Count - 1;
        }
    }
    /// <summary>
    /// With a button, disables each of toolStripButton13, 18, 19 and 21 that is not that button,
    /// clears the mode checks, disables both file buttons, and enables richTabControl4 and 2 only
    /// when the button is unchecked. With null it re-enables the tool buttons and tab groups,
    /// unchecks the tool and zone buttons and sets the select tool to ToolKind.None. Both paths
    /// repaint.
    /// </summary>
    public void Ribbon_Add(ToolStripButton toolstripbuton)
    {
        if (toolstripbuton != null)
        {
            // Reference comparison; the button passed in keeps its current Enabled state and is
            // never switched on here.
            if ((toolstripbuton) != (this.toolStripButton13))
            {
                this.toolStripButton13.Enabled = false;
            }
            if ((toolstripbuton) != (this.toolStripButton18))
            {
                this.toolStripButton18.Enabled = false;
            }
            if ((toolstripbuton) != (this.toolStripButton19))
            {
                this.toolStripButton19.Enabled = false;
            }
            if ((toolstripbuton) != (this.toolStripButton21))
            {
                this.toolStripButton21.Enabled = false;
            }
            this.toolStripButton7.Checked = false;
            this.toolStripButton8.Checked = false;
            this.toolStripButton10.Checked = false;
            this.toolStripButton9.Checked = false;
            this.toolStripButton10.Checked = false;
            this.toolStripButton23.Enabled = false;
            this.toolStripButton24.Enabled = false;
            // A checked button locks these tab groups while its tool is active; an unchecked one
            // leaves them usable.
            this.richTabControl4.Enabled = !toolstripbuton.Checked;
            this.richTabControl2.Enabled = !toolstripbuton.Checked;
        }
        else if (toolstripbuton == null)
        {
            this.richTabControl1.Enabled = true;
            this.richTabControl4.Enabled = true;
            this.richTabControl2.Enabled = true;
            this.toolStripButton13.Enabled = true;
            this.toolStripButton19.Enabled = true;
            this.toolStripButton21.Enabled = true;
            this.toolStripButton18.Enabled = true;
            this.toolStripButton23.Enabled = true;
            this.toolStripButton24.Enabled = true;
            this.toolStripButton19.Checked = false;
            this.toolStripButton21.Checked = false;
            this.toolStripButton18.Checked = false;
            this.agregarToolStripButton1.Checked = false;
            this.agregarToolStripButton2.Checked = false;
            this.toolStripButton14.Checked = false;
            mainForm.SelectTool.ActiveTool = ToolKind.None;
        }
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Opens the coordinate window on tab 0 after closing any other tool window; if it is already
    /// showing, only its tab switches, so the existing window is reused rather than rebuilt.
    /// </summary>
    private void Add_GraficaIntensidad(object sender, EventArgs e)
    {
        if (!mainForm.CoordinateReadout.Visible)
        {
            CloseWindows_Transporte_Normal();
            // The constructor argument picks the starting tab, matching the index the else branch
            // sets.
            mainForm.CoordinateReadout = new PointEntryForm(0);
            mainForm.CoordinateReadout.Owner = mainForm;
            mainForm.CoordinateReadout.Show(this);
        }
        else
        {
            mainForm.CoordinateReadout.modeTabs.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Same as Add_GraficaIntensidad, for tab 1.
    /// </summary>
    private void Add_GraficaIntensidad2(object sender, EventArgs e)
    {
        if (!mainForm.CoordinateReadout.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.CoordinateReadout = new PointEntryForm(1);
            mainForm.CoordinateReadout.Owner = mainForm;
            mainForm.CoordinateReadout.Show(this);
        }
        else
        {
            mainForm.CoordinateReadout.modeTabs.SelectedIndex = 1;
        }
    }
    /// <summary>
    /// Same as Add_GraficaIntensidad, for tab 2.
    /// </summary>
    private void Add_GraficaIntensidad3(object sender, EventArgs e)
    {
        if (!mainForm.CoordinateReadout.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.CoordinateReadout = new PointEntryForm(2);
            mainForm.CoordinateReadout.Owner = mainForm;
            mainForm.CoordinateReadout.Show(this);
        }
        else
        {
            mainForm.CoordinateReadout.modeTabs.SelectedIndex = 2;
        }
    }
    /// <summary>
    /// Opens the polygon edit window on tab 0 or switches the tab of the visible one; Show_Edicion1
    /// to 5 differ only in the tab index, 0 to 4.
    /// </summary>
    private void Show_Edicion1(object sender, EventArgs e)
    {
        if (!mainForm.ViewState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ViewState = new PolygonEditForm();
            // Tab and Document are set before Show, so the window appears with them already in
            // place.
            mainForm.ViewState.ModeTabs.SelectedIndex = 0;
            mainForm.ViewState.Document = mainForm;
            mainForm.ViewState.Show(this);
        }
        else
        {
            mainForm.ViewState.ModeTabs.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Tab 1 of the polygon edit window.
    /// </summary>
    private void Show_Edicion2(object sender, EventArgs e)
    {
        if (!mainForm.ViewState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ViewState = new PolygonEditForm();
            mainForm.ViewState.ModeTabs.SelectedIndex = 1;
            mainForm.ViewState.Document = mainForm;
            mainForm.ViewState.Show(this);
        }
        else
        {
            mainForm.ViewState.ModeTabs.SelectedIndex = 1;
        }
    }

    /// <summary>
    /// Tab 2 of the polygon edit window.
    /// </summary>
    private void Show_Edicion3(object sender, EventArgs e)
    {
        if (!mainForm.ViewState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ViewState = new PolygonEditForm();
            mainForm.ViewState.ModeTabs.SelectedIndex = 2;
            mainForm.ViewState.Document = mainForm;
            mainForm.ViewState.Show(this);
        }
        else
        {
            mainForm.ViewState.ModeTabs.SelectedIndex = 2;
        }
    }
    /// <summary>
    /// Tab 3 of the polygon edit window.
    /// </summary>
    private void Show_Edicion4(object sender, EventArgs e)
    {
        if (!mainForm.ViewState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ViewState = new PolygonEditForm();
            mainForm.ViewState.ModeTabs.SelectedIndex = 3;
            mainForm.ViewState.Document = mainForm;
            mainForm.ViewState.Show(this);
        }
        else
        {
            mainForm.ViewState.ModeTabs.SelectedIndex = 3;
        }
    }
    /// <summary>
    /// Tab 4 of the polygon edit window.
    /// </summary>
    private void Show_Edicion5(object sender, EventArgs e)
    {
        if (!mainForm.ViewState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ViewState = new PolygonEditForm();
            mainForm.ViewState.ModeTabs.SelectedIndex = 4;
            mainForm.ViewState.Document = mainForm;
            mainForm.ViewState.Show(this);
        }
        else
        {
            mainForm.ViewState.ModeTabs.SelectedIndex = 4;
        }
    }
    /// <summary>
    /// Opens the shape operations window with tab 0 as its constructor argument, or switches the
    /// tab of the visible one; Show_Operacion1 to 4 use tabs 0 to 3.
    /// </summary>
    private void Show_Operacion1(object sender, EventArgs e)
    {
        if (!mainForm.GridState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.GridState = new ShapeOperationsForm(0);
            mainForm.GridState.Context = mainForm;
            mainForm.GridState.Show(this);
        }
        else
        {
            mainForm.GridState.modeTabs.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Tab 1 of the operations window.
    /// </summary>
    private void Show_Operacion2(object sender, EventArgs e)
    {
        if (!mainForm.GridState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.GridState = new ShapeOperationsForm(1);
            mainForm.GridState.Context = mainForm;
            mainForm.GridState.Show(this);
        }
        else
        {
            mainForm.GridState.modeTabs.SelectedIndex = 1;
        }
    }
    /// <summary>
    /// Tab 2 of the operations window.
    /// </summary>
    private void Show_Operacion3(object sender, EventArgs e)
    {
        if (!mainForm.GridState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.GridState = new ShapeOperationsForm(2);
            mainForm.GridState.Context = mainForm;
            mainForm.GridState.Show(this);
        }
        else
        {
            mainForm.GridState.modeTabs.SelectedIndex = 2;
        }
    }
    /// <summary>
    /// Tab 3 of the operations window.
    /// </summary>
    private void Show_Operacion4(object sender, EventArgs e)
    {
        if (!mainForm.GridState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.GridState = new ShapeOperationsForm(3);
            mainForm.GridState.Context = mainForm;
            mainForm.GridState.Show(this);
        }
        else
        {
            mainForm.GridState.modeTabs.SelectedIndex = 3;
        }
    }

    /// <summary>
    /// Closes each of the four tool windows that is visible, which keeps at most one open; all four
    /// fields must hold form objects.
    /// </summary>
    private void CloseWindows_Transporte_Normal()
    {
        if (mainForm.CoordinateReadout.Visible)
        {
            mainForm.CoordinateReadout.Close();
        }
        if (mainForm.ViewState.Visible)
        {
            mainForm.ViewState.Close();
        }
        if (mainForm.GridState.Visible)
        {
            mainForm.GridState.Close();
        }
        if (mainForm.ZoneState.Visible)
        {
            mainForm.ZoneState.Close();
        }
    }
    /// <summary>
    /// Lets the user pick a file, starts a history step, imports the file through PolygonTool and
    /// fits the view to the data.
    /// </summary>
    private void SelectFileDialog(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.InitialDirectory = ResourceStringCache.GetString(123382590);
        openFileDialog1.Filter = ResourceStringCache.GetString(123382730);
        // FilterIndex is one-based, so 2 picks the second pattern in the filter string.
        openFileDialog1.FilterIndex = 2;
        // RestoreDirectory puts the process's current directory back after the dialog closes.
        openFileDialog1.RestoreDirectory = true;

        if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            try
            {
                HistoryHelper.Start(false, true);
                PolygonTool.ImportFile(openFileDialog1.FileName);
                ViewFitter.FitViewToData();
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Opens an import form for the chosen file instead of importing directly; FilterIndex 1 picks
    /// the first pattern.
    /// </summary>
    private void SelectFileDialog2(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.InitialDirectory = ResourceStringCache.GetString(123382590);
        openFileDialog1.Filter = ResourceStringCache.GetString(123401420);
        openFileDialog1.FilterIndex = 1;
        openFileDialog1.RestoreDirectory = true;
        openFileDialog1.Title = ResourceStringCache.GetString(123401454);
        if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            try
            {
                ModelPart.SetItemValue(0, global::ToolKind.DXF, true, 100);
                FileImportForm importador = new FileImportForm(mainForm);
                importador.FilePath = openFileDialog1.FileName;
                // Show is non-modal, so FitViewToData below runs as soon as the form appears,
                // before the user completes anything in it.
                importador.Show(this);
                ViewFitter.FitViewToData();
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Same as Show_PuntosEditor, wired to toolStripButton13.
    /// </summary>
    private void Abrir_Editor_Puntos(object sender, EventArgs e)
    {
        mainForm.ColorSettings = new PointSetEditorForm(PointSetEditorForm.PanelKind.Default);
        mainForm.ColorSettings.Show(this);
    }
    /// <summary>
    /// Refills BackgroundJobs.WorkItems: the highlighted shapes in list order when any exist,
    /// otherwise every visible shape sorted by Order. With no highlighted shapes and visible shapes
    /// of Order 3, 1 and 2, the list becomes the shapes with Order 1, 2, 3.
    /// </summary>
    public void Seleccionar_Poligonos()
    {
        // A new list replaces the previous run's items before each selection.
        BackgroundJobs.WorkItems = new List<Shape>();
        List<Shape> editables = mainForm.ExtraSections.Where(DelegateCache.Instance.SelectEditableShapes).ToList();
        if (editables.Count == 0)
        {
            // OrderBy is stable, so shapes with equal Order keep their list order.
            foreach (Shape poligono in mainForm.ExtraSections.OrderBy(DelegateCache.Instance.ShapeSortKey).ToList())
            {
                if (poligono.IsVisible)
                {
                    BackgroundJobs.WorkItems.Add(poligono);
                }
            }
        }
        else
        {
            foreach (Shape poligono in editables)
            {
                BackgroundJobs.WorkItems.Add(poligono);
            }
        }
    }
    /// <summary>
    /// Runs one job over the selected work items. Each of the four mode buttons needs exactly one
    /// item and otherwise shows a warning; with none checked the entity job runs, after a Yes when
    /// any item has a locked segment. Every branch with at least one item ends in
    /// SessionManager.StartExport.
    /// </summary>
    public void Aplicar(object sender, EventArgs e)
    {
        Seleccionar_Poligonos();
        if (BackgroundJobs.WorkItems.Count > 0)
        {
            if (toolStripButton7.Checked)
            {
                // Two or more items with a mode button checked shows the warning and runs no job.
                if (BackgroundJobs.WorkItems.Count > 1)
                {
                    MessageBox.Show(ResourceStringCache.GetString(123451928), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    BackgroundJobs.Run(BackgroundJobs.WorkMode.Top);
                }
            }
            else if (toolStripButton8.Checked)
            {
                if (BackgroundJobs.WorkItems.Count > 1)
                {
                    MessageBox.Show(ResourceStringCache.GetString(123451928), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    BackgroundJobs.Run(BackgroundJobs.WorkMode.Bottom);
                }
            }
            else if (toolStripButton9.Checked)
            {
                if (BackgroundJobs.WorkItems.Count > 1)
                {
                    MessageBox.Show(ResourceStringCache.GetString(123451928), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    BackgroundJobs.Run(BackgroundJobs.WorkMode.Profile);
                }
            }
            else if (toolStripButton10.Checked)
            {
                if (BackgroundJobs.WorkItems.Count > 1)
                {
                    MessageBox.Show(ResourceStringCache.GetString(123451928), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    BackgroundJobs.Run(BackgroundJobs.WorkMode.Bedrock);
                }
            }
            else if (BackgroundJobs.WorkItems.Any(DelegateCache.Instance.HasLockedShape))
            {
                if (MessageBox.Show(ResourceStringCache.GetString(123451936), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BackgroundJobs.Run(BackgroundJobs.WorkMode.Entity);
                }
            }
            else
            {
                BackgroundJobs.Run(BackgroundJobs.WorkMode.Entity);
            }
            // Reached after every branch above, including a warning or a No answer.
            SessionManager.StartExport(true, true);
        }
        else
        {
            // No highlighted and no visible shapes, so there is nothing to work on.
            MessageBox.Show(ResourceStringCache.GetString(123452122), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        // Quitamos el estado de check
        toolStripButton7.Checked = false;
        // All mode checks are cleared after each apply, so the next apply runs the entity job
        // unless a mode is chosen again.
        toolStripButton8.Checked = false;
        toolStripButton10.Checked = false;
        toolStripButton9.Checked = false;
        toolStripButton10.Checked = false;
        // Establecemos el menu de contextos
        mainForm.Canvas.ContextMenuStrip = CanvasContextMenu;
    }
    /// <summary>
    /// CheckOnClick has already flipped Checked when Click fires, so this sees the new state;
    /// turning the button on unchecks the other three, turning it off changes nothing else.
    /// </summary>
    private void True_White(object sender, EventArgs e)
    {
        if (toolStripButton7.Checked)
        {
            toolStripButton8.Checked = !toolStripButton7.Checked;
            toolStripButton9.Checked = !toolStripButton7.Checked;
            toolStripButton10.Checked = !toolStripButton7.Checked;
        }
    }
    /// <summary>
    /// Same rule for toolStripButton8.
    /// </summary>
    private void True_Black(object sender, EventArgs e)
    {
        if (toolStripButton8.Checked)
        {
            toolStripButton7.Checked = !toolStripButton8.Checked;
            toolStripButton9.Checked = !toolStripButton8.Checked;
            toolStripButton10.Checked = !toolStripButton8.Checked;
        }
    }
    /// <summary>
    /// Same rule for toolStripButton9.
    /// </summary>
    private void True_Perfil(object sender, EventArgs e)
    {
        if (toolStripButton9.Checked)
        {
            toolStripButton7.Checked = !toolStripButton9.Checked;
            toolStripButton8.Checked = !toolStripButton9.Checked;
            toolStripButton10.Checked = !toolStripButton9.Checked;
        }
    }
    /// <summary>
    /// Same rule for toolStripButton10.
    /// </summary>
    private void True_Location(object sender, EventArgs e)
    {
        if (toolStripButton10.Checked)
        {
            toolStripButton7.Checked = !toolStripButton10.Checked;
            toolStripButton8.Checked = !toolStripButton10.Checked;
            toolStripButton9.Checked = !toolStripButton10.Checked;

        }
    }
    /// <summary>
    /// Opens EditWindow on tab 0 after closing the other tool windows, or switches the tab of the
    /// visible one; Show_Zona1 to 3 use tabs 0 to 2.
    /// </summary>
    private void Show_Zona1(object sender, EventArgs e)
    {
        if (!mainForm.ZoneState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ZoneState = new EditWindow(0);
            mainForm.ZoneState.Document = mainForm;
            mainForm.ZoneState.Show(this);
        }
        else
        {
            mainForm.ZoneState.ModeTabs.SelectedIndex = 0;
        }
    }
    private void Show_Zona2(object sender, EventArgs e)
    {
        if (!mainForm.ZoneState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ZoneState = new EditWindow(1);
            mainForm.ZoneState.Document = mainForm;
            mainForm.ZoneState.Show(this);
        }
        else
        {
            mainForm.ZoneState.ModeTabs.SelectedIndex = 1;
        }
    }
    private void Show_Zona3(object sender, EventArgs e)
    {
        if (!mainForm.ZoneState.Visible)
        {
            CloseWindows_Transporte_Normal();
            mainForm.ZoneState = new EditWindow(2);
            mainForm.ZoneState.Document = mainForm;
            mainForm.ZoneState.Show(this);
        }
        else
        {
            mainForm.ZoneState.ModeTabs.SelectedIndex = 2;
        }
    }
    /// <summary>
    /// Public so other code can step back a session; afterwards the form's tab menus are rebuilt
    /// from index 0.
    /// </summary>
    public void Sesion_Anterior(object sender, EventArgs e)
    {
        SessionManager.GoToPreviousSession();
        mainForm.UpdateTabMenus(0);
    }
    /// <summary>
    /// Steps forward a session and only repaints the canvas.
    /// </summary>
    private void Sesion_Siguiente(object sender, EventArgs e)
    {
        SessionManager.GoToNextSession();
        mainForm.Canvas.Invalidate();
    }
    /// <summary>
    /// Resets the work: closes tool windows, applies element states when a region filter is on,
    /// drops shapes left empty by Delete, empties pending points, and resets the ribbon, menu
    /// checks and chart view.
    /// </summary>
    private void Clear_All(object sender, EventArgs e)
    {
        CloseWindows_Transporte_Normal();
        if (mainForm.IsRegionFiltered)
        {
            PostProcessor.ApplyElementStates(mainForm);
        }
        // The instance is not kept; only what its constructor does matters here.
        new SessionManager();
        // The recursive flag removes the folder together with its contents.
        Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
        // RemoveEmptyShapes matches shapes that have no points.
        mainForm.ExtraSections.RemoveAll(DelegateCache.Instance.RemoveEmptyShapes);
        PendingPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
        // Resetear los controles del ribbon
        Ribbon_Add(null);
        mainForm.MeasureModeItem.Checked = false;
        mainForm.ShowSelectionItem.Checked = false;
        // The polyline item is unchecked only when the model tree has nodes.
        if (mainForm.ModelData.Nodes.Count > 0)
        {
            mainForm.PolylineModeItem.Checked = false;
        }
        ChartViewModes.ResetView();
    }
    /// <summary>
    /// Discards the current work and returns to SavedShapes after a Yes; the tool windows are
    /// closed even when the answer is No.
    /// </summary>
    private void Return_coleccion(object sender, EventArgs e)
    {
        CloseWindows_Transporte_Normal();
        if (MessageBox.Show(Messages.ConfirmDiscard, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            PendingPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
            // Resetear los controles del ribbon
            Ribbon_Add(null);
            // Volver a la colección guardada
            mainForm.ExtraSections = SavedShapes;
            // Runs after ExtraSections has been switched to SavedShapes, so the element states
            // follow the restored shapes.
            if (mainForm.IsRegionFiltered)
            {
                PostProcessor.ApplyElementStates(mainForm);
            }
            SessionManager.BeginNewSession();
            // Directory.Delete throws when the folder does not exist, so the existence check comes
            // first.
            if (Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
                Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
            ChartViewModes.ResetView();
            mainForm.MeasureModeItem.Checked = false;
            mainForm.ShowSelectionItem.Checked = false;
            if (mainForm.ModelData.Nodes.Count > 0)
            {
                mainForm.PolylineModeItem.Checked = false;
            }
        }
    }
    /// <summary>
    /// Standard dispose; components holds the two context menus.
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
    /// Creates four tab groups at fixed positions, each holding one tool strip, and two context
    /// menus; every Name, Text and image key comes from ResourceStringCache. Menu items 6, 7, 8
    /// open the coordinate window on tabs 0 to 2, items 10, 11, 12, 16, 17 the edit window on tabs
    /// 0 to 4, buttons 18, 19, 21, 22 the operations window on tabs 0 to 3, agregar 1, 2 and button
    /// 14 the zone window, 23 and 24 the file imports, 17 Clear_All and 20 Return_coleccion.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShapeToolbar));
        this.richTabControl1 = new System.Windows.Forms.TabControl();
        this.Inicio = new System.Windows.Forms.TabPage();
        this.MainToolStrip = new System.Windows.Forms.ToolStrip();
        this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton24 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
        this.richTabControl2 = new System.Windows.Forms.TabControl();
        this.importar = new System.Windows.Forms.TabPage();
        this.ViewToolStrip = new System.Windows.Forms.ToolStrip();
        this.agregarToolStripButton1 = new System.Windows.Forms.ToolStripButton();
        this.agregarToolStripButton2 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
        this.richTabControl3 = new System.Windows.Forms.TabControl();
        this.ejemplos = new System.Windows.Forms.TabPage();
        this.ActionToolStrip = new System.Windows.Forms.ToolStrip();
        this.ActionUndoButton = new System.Windows.Forms.ToolStripButton();
        this.ActionRedoButton = new System.Windows.Forms.ToolStripButton();
        this.separator = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
        this.richTabControl4 = new System.Windows.Forms.TabControl();
        this.analiticas = new System.Windows.Forms.TabPage();
        this.EditToolStrip = new System.Windows.Forms.ToolStrip();
        this.EditApplyButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
        this.CanvasContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.ctnMenu_general_Ventanas = new System.Windows.Forms.ToolStripMenuItem();
        this.LayerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
        this.richTabControl1.SuspendLayout();
        this.Inicio.SuspendLayout();
        this.MainToolStrip.SuspendLayout();
        this.richTabControl2.SuspendLayout();
        this.importar.SuspendLayout();
        this.ViewToolStrip.SuspendLayout();
        this.richTabControl3.SuspendLayout();
        this.ejemplos.SuspendLayout();
        this.ActionToolStrip.SuspendLayout();
        this.richTabControl4.SuspendLayout();
        this.analiticas.SuspendLayout();
        this.EditToolStrip.SuspendLayout();
        this.CanvasContextMenu.SuspendLayout();
        this.LayerContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // richTabControl1
        // 
        this.richTabControl1.Controls.Add(this.Inicio);
        this.richTabControl1.Location = new System.Drawing.Point(0, 0);
        this.richTabControl1.Name = ResourceStringCache.GetString(123346614);
        this.richTabControl1.SelectedIndex = 0;
        this.richTabControl1.Size = new System.Drawing.Size(505, 84);
        this.richTabControl1.TabIndex = 43;
        // 
        // Inicio
        // 
        this.Inicio.Controls.Add(this.MainToolStrip);
        this.Inicio.Location = new System.Drawing.Point(4, 22);
        this.Inicio.Name = ResourceStringCache.GetString(123450158);
        this.Inicio.Size = new System.Drawing.Size(497, 58);
        this.Inicio.TabIndex = 0;
        this.Inicio.Text = ResourceStringCache.GetString(123399842);
        this.Inicio.UseVisualStyleBackColor = true;
        // 
        // MainToolStrip
        // 
        this.MainToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.MainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.toolStripSeparator4,
            this.toolStripButton18,
            this.toolStripButton19,
            this.toolStripButton21,
            this.toolStripButton22,
            this.toolStripSeparator2,
            this.toolStripButton23,
            this.toolStripButton24,
            this.toolStripSeparator5,
            this.toolStripButton13});
        this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
        this.MainToolStrip.Name = ResourceStringCache.GetString(123401581);
        this.MainToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.MainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.MainToolStrip.Size = new System.Drawing.Size(497, 58);
        this.MainToolStrip.TabIndex = 8;
        this.MainToolStrip.Text = ResourceStringCache.GetString(123401581);
        // 
        // toolStripDropDownButton1
        // 
        this.toolStripDropDownButton1.AutoSize = false;
        this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
        this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452142))));
        this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripDropDownButton1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.toolStripDropDownButton1.Name = ResourceStringCache.GetString(123452151);
        this.toolStripDropDownButton1.Size = new System.Drawing.Size(60, 50);
        this.toolStripDropDownButton1.Text = ResourceStringCache.GetString(123346169);
        this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // toolStripMenuItem6
        // 
        this.toolStripMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452038))));
        this.toolStripMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem6.Name = ResourceStringCache.GetString(123452079);
        this.toolStripMenuItem6.Size = new System.Drawing.Size(122, 26);
        this.toolStripMenuItem6.Text = ResourceStringCache.GetString(123385424);
        this.toolStripMenuItem6.Click += new System.EventHandler(this.Add_GraficaIntensidad);
        // 
        // toolStripMenuItem7
        // 
        this.toolStripMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452094))));
        this.toolStripMenuItem7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem7.Name = ResourceStringCache.GetString(123452251);
        this.toolStripMenuItem7.Size = new System.Drawing.Size(122, 26);
        this.toolStripMenuItem7.Text = ResourceStringCache.GetString(123385453);
        this.toolStripMenuItem7.Click += new System.EventHandler(this.Add_GraficaIntensidad2);
        // 
        // toolStripMenuItem8
        // 
        this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452270))));
        this.toolStripMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem8.Name = ResourceStringCache.GetString(123452278);
        this.toolStripMenuItem8.Size = new System.Drawing.Size(122, 26);
        this.toolStripMenuItem8.Text = ResourceStringCache.GetString(123351473);
        this.toolStripMenuItem8.Click += new System.EventHandler(this.Add_GraficaIntensidad3);
        // 
        // toolStripDropDownButton2
        // 
        this.toolStripDropDownButton2.AutoSize = false;
        this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17});
        this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452164))));
        this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripDropDownButton2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.toolStripDropDownButton2.Name = ResourceStringCache.GetString(123452195);
        this.toolStripDropDownButton2.Size = new System.Drawing.Size(60, 50);
        this.toolStripDropDownButton2.Text = ResourceStringCache.GetString(123342089);
        this.toolStripDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // toolStripMenuItem10
        // 
        this.toolStripMenuItem10.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452208))));
        this.toolStripMenuItem10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem10.Name = ResourceStringCache.GetString(123452380);
        this.toolStripMenuItem10.Size = new System.Drawing.Size(112, 26);
        this.toolStripMenuItem10.Text = ResourceStringCache.GetString(123345058);
        this.toolStripMenuItem10.Click += new System.EventHandler(this.Show_Edicion1);
        // 
        // toolStripMenuItem11
        // 
        this.toolStripMenuItem11.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452390))));
        this.toolStripMenuItem11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem11.Name = ResourceStringCache.GetString(123452295);
        this.toolStripMenuItem11.Size = new System.Drawing.Size(112, 26);
        this.toolStripMenuItem11.Text = ResourceStringCache.GetString(123345224);
        this.toolStripMenuItem11.Click += new System.EventHandler(this.Show_Edicion2);
        // 
        // toolStripMenuItem12
        // 
        this.toolStripMenuItem12.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452334))));
        this.toolStripMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem12.Name = ResourceStringCache.GetString(123451471);
        this.toolStripMenuItem12.Size = new System.Drawing.Size(112, 26);
        this.toolStripMenuItem12.Text = ResourceStringCache.GetString(123372384);
        this.toolStripMenuItem12.Click += new System.EventHandler(this.Show_Edicion3);
        // 
        // toolStripMenuItem16
        // 
        this.toolStripMenuItem16.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451478))));
        this.toolStripMenuItem16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem16.Name = ResourceStringCache.GetString(123451505);
        this.toolStripMenuItem16.Size = new System.Drawing.Size(112, 26);
        this.toolStripMenuItem16.Text = ResourceStringCache.GetString(123346300);
        this.toolStripMenuItem16.Click += new System.EventHandler(this.Show_Edicion4);
        // 
        // toolStripMenuItem17
        // 
        this.toolStripMenuItem17.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451418))));
        this.toolStripMenuItem17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripMenuItem17.Name = ResourceStringCache.GetString(123451428);
        this.toolStripMenuItem17.Size = new System.Drawing.Size(112, 26);
        this.toolStripMenuItem17.Text = ResourceStringCache.GetString(123345275);
        this.toolStripMenuItem17.Click += new System.EventHandler(this.Show_Edicion5);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = ResourceStringCache.GetString(123375341);
        this.toolStripSeparator4.Size = new System.Drawing.Size(6, 58);
        // 
        // toolStripButton18
        // 
        this.toolStripButton18.AutoSize = false;
        this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451596))));
        this.toolStripButton18.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton18.Name = ResourceStringCache.GetString(123451626);
        this.toolStripButton18.Size = new System.Drawing.Size(55, 50);
        this.toolStripButton18.Text = ResourceStringCache.GetString(123345741);
        this.toolStripButton18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton18.Click += new System.EventHandler(this.Show_Operacion1);
        // 
        // toolStripButton19
        // 
        this.toolStripButton19.AutoSize = false;
        this.toolStripButton19.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451646))));
        this.toolStripButton19.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton19.Name = ResourceStringCache.GetString(123451546);
        this.toolStripButton19.Size = new System.Drawing.Size(55, 50);
        this.toolStripButton19.Text = ResourceStringCache.GetString(123345772);
        this.toolStripButton19.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton19.Click += new System.EventHandler(this.Show_Operacion2);
        // 
        // toolStripButton21
        // 
        this.toolStripButton21.AutoSize = false;
        this.toolStripButton21.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451564))));
        this.toolStripButton21.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton21.Name = ResourceStringCache.GetString(123451572);
        this.toolStripButton21.Size = new System.Drawing.Size(55, 50);
        this.toolStripButton21.Text = ResourceStringCache.GetString(123345677);
        this.toolStripButton21.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton21.Click += new System.EventHandler(this.Show_Operacion3);
        // 
        // toolStripButton22
        // 
        this.toolStripButton22.AutoSize = false;
        this.toolStripButton22.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449943))));
        this.toolStripButton22.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton22.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton22.Name = ResourceStringCache.GetString(123449982);
        this.toolStripButton22.Size = new System.Drawing.Size(55, 50);
        this.toolStripButton22.Text = ResourceStringCache.GetString(123385470);
        this.toolStripButton22.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton22.Click += new System.EventHandler(this.Show_Operacion4);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = ResourceStringCache.GetString(123394344);
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 58);
        // 
        // toolStripButton23
        // 
        this.toolStripButton23.AutoSize = false;
        this.toolStripButton23.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451738))));
        this.toolStripButton23.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton23.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton23.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.toolStripButton23.Name = ResourceStringCache.GetString(123451748);
        this.toolStripButton23.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton23.Text = ResourceStringCache.GetString(123452441);
        this.toolStripButton23.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton23.Click += new System.EventHandler(this.SelectFileDialog);
        // 
        // toolStripButton24
        // 
        this.toolStripButton24.AutoSize = false;
        this.toolStripButton24.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451660))));
        this.toolStripButton24.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton24.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton24.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.toolStripButton24.Name = ResourceStringCache.GetString(123451688);
        this.toolStripButton24.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton24.Text = ResourceStringCache.GetString(123452623);
        this.toolStripButton24.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton24.Click += new System.EventHandler(this.SelectFileDialog2);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = ResourceStringCache.GetString(123394434);
        this.toolStripSeparator5.Size = new System.Drawing.Size(6, 58);
        // 
        // toolStripButton13
        // 
        this.toolStripButton13.AutoSize = false;
        this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452976))));
        this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton13.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.toolStripButton13.Name = ResourceStringCache.GetString(123453145);
        this.toolStripButton13.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton13.Text = ResourceStringCache.GetString(123354355);
        this.toolStripButton13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton13.Click += new System.EventHandler(this.Abrir_Editor_Puntos);
        // 
        // richTabControl2
        // 
        this.richTabControl2.Controls.Add(this.importar);
        this.richTabControl2.Location = new System.Drawing.Point(769, 0);
        this.richTabControl2.Name = ResourceStringCache.GetString(123451698);
        this.richTabControl2.SelectedIndex = 0;
        this.richTabControl2.Size = new System.Drawing.Size(147, 84);
        this.richTabControl2.TabIndex = 44;
        // 
        // importar
        // 
        this.importar.Controls.Add(this.ViewToolStrip);
        this.importar.Location = new System.Drawing.Point(4, 22);
        this.importar.Name = ResourceStringCache.GetString(123451852);
        this.importar.Size = new System.Drawing.Size(139, 58);
        this.importar.TabIndex = 0;
        this.importar.Text = ResourceStringCache.GetString(123345451);
        this.importar.UseVisualStyleBackColor = true;
        // 
        // ViewToolStrip
        // 
        this.ViewToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ViewToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ViewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.ViewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agregarToolStripButton1,
            this.agregarToolStripButton2,
            this.toolStripButton14});
        this.ViewToolStrip.Location = new System.Drawing.Point(0, 0);
        this.ViewToolStrip.Name = ResourceStringCache.GetString(123449838);
        this.ViewToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.ViewToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.ViewToolStrip.Size = new System.Drawing.Size(139, 58);
        this.ViewToolStrip.TabIndex = 8;
        this.ViewToolStrip.Text = ResourceStringCache.GetString(123449838);
        // 
        // agregarToolStripButton1
        // 
        this.agregarToolStripButton1.AutoSize = false;
        this.agregarToolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451869))));
        this.agregarToolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.agregarToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.agregarToolStripButton1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.agregarToolStripButton1.Name = ResourceStringCache.GetString(123451898);
        this.agregarToolStripButton1.Size = new System.Drawing.Size(45, 50);
        this.agregarToolStripButton1.Text = ResourceStringCache.GetString(123346300);
        this.agregarToolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.agregarToolStripButton1.Click += new System.EventHandler(this.Show_Zona1);
        // 
        // agregarToolStripButton2
        // 
        this.agregarToolStripButton2.AutoSize = false;
        this.agregarToolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451789))));
        this.agregarToolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.agregarToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.agregarToolStripButton2.Name = ResourceStringCache.GetString(123451817);
        this.agregarToolStripButton2.Size = new System.Drawing.Size(45, 50);
        this.agregarToolStripButton2.Text = ResourceStringCache.GetString(123397419);
        this.agregarToolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.agregarToolStripButton2.Click += new System.EventHandler(this.Show_Zona2);
        // 
        // toolStripButton14
        // 
        this.toolStripButton14.AutoSize = false;
        this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123451827))));
        this.toolStripButton14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton14.Name = ResourceStringCache.GetString(123438686);
        this.toolStripButton14.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton14.Text = ResourceStringCache.GetString(123385760);
        this.toolStripButton14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton14.Click += new System.EventHandler(this.Show_Zona3);
        // 
        // richTabControl3
        // 
        this.richTabControl3.Controls.Add(this.ejemplos);
        this.richTabControl3.Location = new System.Drawing.Point(918, 0);
        this.richTabControl3.Name = ResourceStringCache.GetString(123449492);
        this.richTabControl3.SelectedIndex = 0;
        this.richTabControl3.Size = new System.Drawing.Size(208, 84);
        this.richTabControl3.TabIndex = 45;
        // 
        // ejemplos
        // 
        this.ejemplos.Controls.Add(this.ActionToolStrip);
        this.ejemplos.Location = new System.Drawing.Point(4, 22);
        this.ejemplos.Name = ResourceStringCache.GetString(123450065);
        this.ejemplos.Size = new System.Drawing.Size(200, 58);
        this.ejemplos.TabIndex = 0;
        this.ejemplos.Text = ResourceStringCache.GetString(123361178);
        this.ejemplos.UseVisualStyleBackColor = true;
        // 
        // ActionToolStrip
        // 
        this.ActionToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ActionToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ActionToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.ActionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActionUndoButton,
            this.ActionRedoButton,
            this.separator,
            this.toolStripButton17,
            this.toolStripButton20});
        this.ActionToolStrip.Location = new System.Drawing.Point(0, 0);
        this.ActionToolStrip.Name = ResourceStringCache.GetString(123396032);
        this.ActionToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.ActionToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.ActionToolStrip.Size = new System.Drawing.Size(200, 58);
        this.ActionToolStrip.TabIndex = 8;
        this.ActionToolStrip.Text = ResourceStringCache.GetString(123396032);
        // 
        // ActionUndoButton
        // 
        this.ActionUndoButton.AutoSize = false;
        this.ActionUndoButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450082))));
        this.ActionUndoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.ActionUndoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ActionUndoButton.Name = ResourceStringCache.GetString(123449995);
        this.ActionUndoButton.Size = new System.Drawing.Size(45, 50);
        this.ActionUndoButton.Text = ResourceStringCache.GetString(123354334);
        this.ActionUndoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.ActionUndoButton.Click += new System.EventHandler(this.Sesion_Anterior);
        // 
        // ActionRedoButton
        // 
        this.ActionRedoButton.AutoSize = false;
        this.ActionRedoButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450010))));
        this.ActionRedoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.ActionRedoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ActionRedoButton.Name = ResourceStringCache.GetString(123450019);
        this.ActionRedoButton.Size = new System.Drawing.Size(45, 50);
        this.ActionRedoButton.Text = ResourceStringCache.GetString(123450034);
        this.ActionRedoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.ActionRedoButton.Click += new System.EventHandler(this.Sesion_Siguiente);
        // 
        // separator
        // 
        this.separator.Name = ResourceStringCache.GetString(123395131);
        this.separator.Size = new System.Drawing.Size(6, 58);
        // 
        // toolStripButton17
        // 
        this.toolStripButton17.AutoSize = false;
        this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450191))));
        this.toolStripButton17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton17.Name = ResourceStringCache.GetString(123450199);
        this.toolStripButton17.Size = new System.Drawing.Size(55, 50);
        this.toolStripButton17.Text = ResourceStringCache.GetString(123383811);
        this.toolStripButton17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton17.Click += new System.EventHandler(this.Clear_All);
        // 
        // toolStripButton20
        // 
        this.toolStripButton20.AutoSize = false;
        this.toolStripButton20.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450213))));
        this.toolStripButton20.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton20.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton20.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.toolStripButton20.Name = ResourceStringCache.GetString(123450125);
        this.toolStripButton20.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton20.Text = ResourceStringCache.GetString(123374899);
        this.toolStripButton20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton20.Click += new System.EventHandler(this.Return_coleccion);
        // 
        // richTabControl4
        // 
        this.richTabControl4.Controls.Add(this.analiticas);
        this.richTabControl4.Location = new System.Drawing.Point(507, 0);
        this.richTabControl4.Name = ResourceStringCache.GetString(123453409);
        this.richTabControl4.SelectedIndex = 0;
        this.richTabControl4.Size = new System.Drawing.Size(260, 84);
        this.richTabControl4.TabIndex = 52;
        // 
        // analiticas
        // 
        this.analiticas.Controls.Add(this.EditToolStrip);
        this.analiticas.Location = new System.Drawing.Point(4, 22);
        this.analiticas.Name = ResourceStringCache.GetString(123387672);
        this.analiticas.Size = new System.Drawing.Size(252, 58);
        this.analiticas.TabIndex = 0;
        this.analiticas.Text = ResourceStringCache.GetString(123453426);
        this.analiticas.UseVisualStyleBackColor = true;
        // 
        // EditToolStrip
        // 
        this.EditToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.EditToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.EditToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.EditToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditApplyButton,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10});
        this.EditToolStrip.Location = new System.Drawing.Point(0, 0);
        this.EditToolStrip.Name = ResourceStringCache.GetString(123453326);
        this.EditToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.EditToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.EditToolStrip.Size = new System.Drawing.Size(252, 58);
        this.EditToolStrip.TabIndex = 8;
        this.EditToolStrip.Text = ResourceStringCache.GetString(123453326);
        // 
        // EditApplyButton
        // 
        this.EditApplyButton.AutoSize = false;
        this.EditApplyButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123438695))));
        this.EditApplyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.EditApplyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.EditApplyButton.Name = ResourceStringCache.GetString(123438604);
        this.EditApplyButton.Size = new System.Drawing.Size(58, 50);
        this.EditApplyButton.Text = ResourceStringCache.GetString(123360924);
        this.EditApplyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.EditApplyButton.Click += new System.EventHandler(this.Aplicar);
        // 
        // toolStripButton7
        // 
        this.toolStripButton7.AutoSize = false;
        this.toolStripButton7.CheckOnClick = true;
        this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123438615))));
        this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton7.Name = ResourceStringCache.GetString(123438654);
        this.toolStripButton7.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton7.Text = ResourceStringCache.GetString(123395514);
        this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton7.Click += new System.EventHandler(this.True_White);
        // 
        // toolStripButton8
        // 
        this.toolStripButton8.AutoSize = false;
        this.toolStripButton8.CheckOnClick = true;
        this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123438787))));
        this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton8.Name = ResourceStringCache.GetString(123438831);
        this.toolStripButton8.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton8.Text = ResourceStringCache.GetString(123394669);
        this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton8.Click += new System.EventHandler(this.True_Black);
        // 
        // toolStripButton9
        // 
        this.toolStripButton9.AutoSize = false;
        this.toolStripButton9.CheckOnClick = true;
        this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123438833))));
        this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton9.Name = ResourceStringCache.GetString(123438748);
        this.toolStripButton9.Size = new System.Drawing.Size(45, 50);
        this.toolStripButton9.Text = ResourceStringCache.GetString(123359987);
        this.toolStripButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton9.Click += new System.EventHandler(this.True_Perfil);
        // 
        // toolStripButton10
        // 
        this.toolStripButton10.AutoSize = false;
        this.toolStripButton10.CheckOnClick = true;
        this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123438757))));
        this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton10.Name = ResourceStringCache.GetString(123438912);
        this.toolStripButton10.Size = new System.Drawing.Size(54, 50);
        this.toolStripButton10.Text = ResourceStringCache.GetString(123400632);
        this.toolStripButton10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton10.Click += new System.EventHandler(this.True_Location);
        // 
        // CanvasContextMenu
        // 
        this.CanvasContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripSeparator6,
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripSeparator7,
            this.toolStripMenuItem25,
            this.toolStripSeparator9,
            this.ctnMenu_general_Ventanas});
        this.CanvasContextMenu.Name = ResourceStringCache.GetString(123372757);
        this.CanvasContextMenu.Size = new System.Drawing.Size(176, 154);
        // 
        // toolStripMenuItem19
        // 
        this.toolStripMenuItem19.Name = ResourceStringCache.GetString(123354789);
        this.toolStripMenuItem19.Size = new System.Drawing.Size(175, 22);
        this.toolStripMenuItem19.Text = ResourceStringCache.GetString(123354955);
        this.toolStripMenuItem19.Click += new System.EventHandler(this.Border_None);
        // 
        // toolStripMenuItem20
        // 
        this.toolStripMenuItem20.Name = ResourceStringCache.GetString(123438953);
        this.toolStripMenuItem20.Size = new System.Drawing.Size(175, 22);
        this.toolStripMenuItem20.Text = ResourceStringCache.GetString(123438975);
        this.toolStripMenuItem20.Click += new System.EventHandler(this.Border_Sobreales);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = ResourceStringCache.GetString(123446351);
        this.toolStripSeparator6.Size = new System.Drawing.Size(172, 6);
        // 
        // toolStripMenuItem23
        // 
        this.toolStripMenuItem23.Name = ResourceStringCache.GetString(123354948);
        this.toolStripMenuItem23.Size = new System.Drawing.Size(175, 22);
        this.toolStripMenuItem23.Text = ResourceStringCache.GetString(123354977);
        this.toolStripMenuItem23.Click += new System.EventHandler(this.Border_Solid);
        // 
        // toolStripMenuItem24
        // 
        this.toolStripMenuItem24.Name = ResourceStringCache.GetString(123354888);
        this.toolStripMenuItem24.Size = new System.Drawing.Size(175, 22);
        this.toolStripMenuItem24.Text = ResourceStringCache.GetString(123354898);
        this.toolStripMenuItem24.Click += new System.EventHandler(this.Border_Dashed);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = ResourceStringCache.GetString(123438856);
        this.toolStripSeparator7.Size = new System.Drawing.Size(172, 6);
        // 
        // toolStripMenuItem25
        // 
        this.toolStripMenuItem25.Name = ResourceStringCache.GetString(123438869);
        this.toolStripMenuItem25.Size = new System.Drawing.Size(175, 22);
        this.toolStripMenuItem25.Text = ResourceStringCache.GetString(123438908);
        this.toolStripMenuItem25.Click += new System.EventHandler(this.Border_Refresh);
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = ResourceStringCache.GetString(123360636);
        this.toolStripSeparator9.Size = new System.Drawing.Size(172, 6);
        // 
        // ctnMenu_general_Ventanas
        // 
        this.ctnMenu_general_Ventanas.Name = ResourceStringCache.GetString(123439046);
        this.ctnMenu_general_Ventanas.Size = new System.Drawing.Size(175, 22);
        this.ctnMenu_general_Ventanas.Text = ResourceStringCache.GetString(123354355);
        this.ctnMenu_general_Ventanas.Click += new System.EventHandler(this.Show_PuntosEditor);
        // 
        // LayerContextMenu
        // 
        this.LayerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem26,
            this.toolStripMenuItem27,
            this.toolStripMenuItem37,
            this.toolStripSeparator10,
            this.toolStripMenuItem35,
            this.toolStripMenuItem34,
            this.toolStripSeparator11,
            this.toolStripMenuItem36,
            this.toolStripMenuItem31,
            this.toolStripSeparator13,
            this.toolStripMenuItem32});
        this.LayerContextMenu.Name = ResourceStringCache.GetString(123372757);
        this.LayerContextMenu.Size = new System.Drawing.Size(181, 220);
        this.LayerContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
        // 
        // toolStripMenuItem26
        // 
        this.toolStripMenuItem26.Name = ResourceStringCache.GetString(123439062);
        this.toolStripMenuItem26.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem26.Text = ResourceStringCache.GetString(123439099);
        this.toolStripMenuItem26.Click += new System.EventHandler(this.Estilo_Trazo);
        // 
        // toolStripMenuItem27
        // 
        this.toolStripMenuItem27.Name = ResourceStringCache.GetString(123438987);
        this.toolStripMenuItem27.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem27.Text = ResourceStringCache.GetString(123438980);
        this.toolStripMenuItem27.Click += new System.EventHandler(this.Estilo_Extremo);
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Name = ResourceStringCache.GetString(123395330);
        this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
        // 
        // toolStripMenuItem35
        // 
        this.toolStripMenuItem35.Name = ResourceStringCache.GetString(123452921);
        this.toolStripMenuItem35.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem35.Text = ResourceStringCache.GetString(123438993);
        // 
        // toolStripMenuItem34
        // 
        this.toolStripMenuItem34.Name = ResourceStringCache.GetString(123452815);
        this.toolStripMenuItem34.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem34.Text = ResourceStringCache.GetString(123439014);
        // 
        // toolStripSeparator11
        // 
        this.toolStripSeparator11.Name = ResourceStringCache.GetString(123355121);
        this.toolStripSeparator11.Size = new System.Drawing.Size(177, 6);
        // 
        // toolStripMenuItem36
        // 
        this.toolStripMenuItem36.Name = ResourceStringCache.GetString(123394472);
        this.toolStripMenuItem36.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem36.Text = ResourceStringCache.GetString(123372384);
        this.toolStripMenuItem36.Click += new System.EventHandler(this.Delete_Seleccion);
        // 
        // toolStripMenuItem31
        // 
        this.toolStripMenuItem31.Name = ResourceStringCache.GetString(123439028);
        this.toolStripMenuItem31.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem31.Text = ResourceStringCache.GetString(123438169);
        this.toolStripMenuItem31.Click += new System.EventHandler(this.Delete_VentanaCompleta);
        // 
        // toolStripSeparator13
        // 
        this.toolStripSeparator13.Name = ResourceStringCache.GetString(123438186);
        this.toolStripSeparator13.Size = new System.Drawing.Size(177, 6);
        // 
        // toolStripMenuItem32
        // 
        this.toolStripMenuItem32.Name = ResourceStringCache.GetString(123438199);
        this.toolStripMenuItem32.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem32.Text = ResourceStringCache.GetString(123360924);
        this.toolStripMenuItem32.Click += new System.EventHandler(this.Aplicar_Click);
        // 
        // toolStripMenuItem37
        // 
        this.toolStripMenuItem37.Name = ResourceStringCache.GetString(123438110);
        this.toolStripMenuItem37.Size = new System.Drawing.Size(180, 22);
        this.toolStripMenuItem37.Text = ResourceStringCache.GetString(123438114);
        this.toolStripMenuItem37.Click += new System.EventHandler(this.Delete_Ventana);
        // 
        // ShapeToolbar
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.richTabControl4);
        this.Controls.Add(this.richTabControl3);
        this.Controls.Add(this.richTabControl2);
        this.Controls.Add(this.richTabControl1);
        this.Name = ResourceStringCache.GetString(123438129);
        this.Size = new System.Drawing.Size(1286, 123);
        this.MouseEnter += new System.EventHandler(this.Focus);
        this.richTabControl1.ResumeLayout(false);
        this.Inicio.ResumeLayout(false);
        this.Inicio.PerformLayout();
        this.MainToolStrip.ResumeLayout(false);
        this.MainToolStrip.PerformLayout();
        this.richTabControl2.ResumeLayout(false);
        this.importar.ResumeLayout(false);
        this.importar.PerformLayout();
        this.ViewToolStrip.ResumeLayout(false);
        this.ViewToolStrip.PerformLayout();
        this.richTabControl3.ResumeLayout(false);
        this.ejemplos.ResumeLayout(false);
        this.ejemplos.PerformLayout();
        this.ActionToolStrip.ResumeLayout(false);
        this.ActionToolStrip.PerformLayout();
        this.richTabControl4.ResumeLayout(false);
        this.analiticas.ResumeLayout(false);
        this.analiticas.PerformLayout();
        this.EditToolStrip.ResumeLayout(false);
        this.EditToolStrip.PerformLayout();
        this.CanvasContextMenu.ResumeLayout(false);
        this.LayerContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private sealed partial class DelegateCache
    {
        /// <summary>
        /// Single shared instance whose methods become delegates for Parallel.ForEach, Where,
        /// OrderBy, Any and RemoveAll.
        /// </summary>
        public static readonly DelegateCache Instance = new DelegateCache();

        /// <summary>
        /// The style actions change only selected shapes: a new shape's look (grey, width 2, solid,
        /// flat ends, not filled).
        /// </summary>
        public void ResetShapeStyle(Shape shape)
        {
            if (shape.IsSelected)
            {
                shape.IsFilled = false;
                shape.LineColor = ChartViewModes.GrayColor;
                shape.Width = 2f;
                shape.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                shape.LineCap = System.Drawing.Drawing2D.LineCap.Flat;
            }
        }
        /// <summary>
        /// Unlike ResetShapeStyle, leaves color, width, dash and caps as they are.
        /// </summary>
        public void ClearShapeFill(Shape shape)
        {
            if (shape.IsSelected)
            {
                shape.IsFilled = false;
            }
        }
        /// <summary>
        /// Opens a closed shape or closes an open one, then rebuilds its segments and triangles.
        /// </summary>
        public void ToggleShapeClosed(Shape shape)
        {
            if (shape.IsSelected)
            {
                shape.IsClosed = !shape.IsClosed;
                shape.Update();
            }
        }
        /// <summary>
        /// Twice the width a new shape gets.
        /// </summary>
        public void ApplyWidthStyle(Shape shape)
        {
            if (shape.IsSelected)
            {
                shape.Width = 4f;
            }
        }
        /// <summary>
        /// The only callback here that ignores selection: every shape is rebuilt.
        /// </summary>
        public void RefreshShapeOutline(Shape shape)
        {
            shape.Update();
        }
        /// <summary>
        /// ResetShapeStyle sets Solid again.
        /// </summary>
        public void ApplyDashStyle(Shape shape)
        {
            if (shape.IsSelected)
            {
                shape.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
        }
        /// <summary>
        /// ResetShapeStyle sets Flat again.
        /// </summary>
        public void ApplyCapStyle(Shape shape)
        {
            if (shape.IsSelected)
            {
                shape.LineCap = System.Drawing.Drawing2D.LineCap.Round;
            }
        }
        /// <summary>
        /// Filter for Delete_VentanaCompleta: visibility alone counts, selection is ignored.
        /// </summary>
        public bool SelectVisibleShapes(Shape shape)
        {
            return shape.IsVisible;
        }
        /// <summary>
        /// A shape being edited is the one highlighted (Shape.Release ends editing).
        /// </summary>
        public bool SelectEditableShapes(Shape shape)
        {
            return shape.IsHighlighted;
        }
        /// <summary>
        /// Sort key for Seleccionar_Poligonos when no shape is highlighted.
        /// </summary>
        public float ShapeSortKey(Shape shape)
        {
            return shape.Order;
        }
        /// <summary>
        /// True when at least one segment is locked; a shape with no segments gives false.
        /// </summary>
        public bool HasLockedShape(Shape shape)
        {
            return shape.Segments.Any(segment => segment.IsLocked);
        }
        /// <summary>
        /// Deleted shapes are left empty (Shape.Delete).
        /// </summary>
        public bool RemoveEmptyShapes(Shape shape)
        {
            return shape.Points.Count == 0;
        }
    }

    /// <summary>
    /// The group menus move only the selected shapes into the named group.
    /// </summary>
    private static void MoveSelectedShape(Shape shape, string groupName)
    {
        if (shape.IsSelected)
        {
            shape.GroupName = groupName;
        }
    }

    private sealed partial class DropDownClickContext
    {
        /// <summary>
        /// NewShapeName is read through this at call time; it is set before the parallel loop
        /// starts and not changed during it.
        /// </summary>
        public ShapeToolbar Owner;
        /// <summary>
        /// Its Name is the target group.
        /// </summary>
        public ToolStripMenuItem ClickedItem;

        public void MoveToItem(Shape shape)
        {
            MoveSelectedShape(shape, ClickedItem.Name);
        }
        public void MoveToNewName(Shape shape)
        {
            MoveSelectedShape(shape, Owner.NewShapeName);
        }
    }

    private sealed partial class ToolStripClickContext
    {
        /// <summary>
        /// Same pair of fields as DropDownClickContext, used by the second group submenu.
        /// </summary>
        public ToolStripMenuItem ClickedItem;
        public ShapeToolbar Owner;

        public void AssignToItem(Shape shape)
        {
            MoveSelectedShape(shape, ClickedItem.Name);
        }
        public void AssignToNewName(Shape shape)
        {
            MoveSelectedShape(shape, Owner.NewShapeName);
        }
    }

    private sealed partial class NameCaptureContext
    {
        /// <summary>
        /// Set by Delete_Ventana before the parallel loop and only read during it.
        /// </summary>
        public string CapturedName;

        /// <summary>
        /// Deletes a shape of the captured group the way Delete_VentanaCompleta deletes one.
        /// </summary>
        public void RemoveCaptured(Shape shape)
        {
            // Ordinal string comparison, so group names must match exactly, including case.
            if (shape.GroupName == CapturedName)
            {
                shape.IsSelected = false;
                shape.Delete();
            }
        }
    }
}
