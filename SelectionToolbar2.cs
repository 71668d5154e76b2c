/*
 * Provides a WinForms toolbar and two static helpers that work on a 2D GL canvas owned by
 * MainForm. SelectionToolbar2 turns checkable buttons into canvas modes (rectangle drag, click on
 * the active item) and one-shot commands that flip, set or clear IsLocked on Host.ModelData.Edges,
 * then activates NodeMarkOverlay and, for most edits, records state through DocumentCommands.
 * FillLayerRenderer copies a Catalog's style into static fields, builds fill data and lines, and
 * draws them from the canvas Render event. MouseSelectionTool hooks mouse events to highlight
 * segments near the cursor, toggle one segment per click and select segments inside a dragged
 * rectangle, writing counts to an info box. The static classes read their public static host field
 * on every call, so it must be assigned before any of their methods run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GLView;
using netDxf;
using System.Threading.Tasks;

public sealed class SelectionToolbar2 : UserControl
{
    /// <summary>
    /// Assigned once in the constructor; every handler below dereferences it.
    /// </summary>
    public MainForm Host;

    private IContainer components = null;
    private TabControl viewTabControl;
    private TabPage viewTabPage;
    internal ToolStrip MainToolStrip;
    private ToolStripButton selectButton;
    private TabControl editTabControl;
    private TabPage editTabPage;
    internal ToolStrip SecondaryToolStrip;
    private ToolStripSeparator toolStripSeparator;
    private ToolStripButton reloadButton;
    private ToolStripButton resetViewButton;
    internal ToolStripButton undoButton;
    internal ToolStripButton redoButton;
    private ToolStripButton cutButton;
    private ToolStripButton deleteButton;
    private ToolStripButton invertButton;

    /// <summary>
    /// InitializeComponent runs first so the buttons exist, and Host is set before any button
    /// handler can fire; DocumentCommands gets the same form so undo, redo and reload act on it.
    /// </summary>
    public SelectionToolbar2(MainForm estudio)
    {
        InitializeComponent();
        Host = estudio;
        DocumentCommands.Host = estudio;
    }

    /// <summary>
    /// Clears Checked on every mode button except the one passed; null clears all three. Because
    /// clearing Checked raises CheckedChanged, the other mode's handler unhooks its canvas events,
    /// so at most one mode keeps canvas subscriptions.
    /// </summary>
    public void UncheckOthers(ToolStripButton toolStripButton)
    {
        if (toolStripButton != selectButton)
            selectButton.Checked = false;

        if (toolStripButton != cutButton)
            cutButton.Checked = false;

        if (toolStripButton != deleteButton)
            deleteButton.Checked = false;

        if (toolStripButton == null)
        {
            selectButton.Checked = false;
            cutButton.Checked = false;
            deleteButton.Checked = false;
        }
    }

    /// <summary>
    /// CheckedChanged fires only when the value changes, so MouseSelect is added once on check and
    /// removed once on uncheck.
    /// </summary>
    private void OnSelectCheckedChanged(object sender, EventArgs e)
    {
        if (selectButton.Checked)
        {
            UncheckOthers(selectButton);
            Host.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangular;
            Host.Canvas.MouseSelect += OnCanvasMouseSelect;
        }
        else
        {
            Host.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
            Host.Canvas.MouseSelect -= OnCanvasMouseSelect;
        }
    }

    /// <summary>
    /// Converts both drag corners to world space and normalises them into a rectangle with
    /// non-negative size; corners (30,20) and (10,40) give X=10, Y=20, Width=20, Height=20.
    /// </summary>
    private void OnCanvasMouseSelect(object sender, Canvas2DMouseSelectEventArgs e)
    {
        PointF pointF = Host.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
        float x = pointF.X;
        pointF = Host.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
        PointF pointF2 = new PointF(x, pointF.Y);
        pointF = Host.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
        float x2 = pointF.X;
        pointF = Host.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
        PointF pointF3 = new PointF(x2, pointF.Y);
        RectangleF rectangle = new RectangleF(Math.Min(pointF2.X, pointF3.X), Math.Min(pointF2.Y, pointF3.Y), Math.Abs(pointF2.X - pointF3.X), Math.Abs(pointF2.Y - pointF3.Y));
        ToggleCellsInRegion(rectangle);
    }

    /// <summary>
    /// Each edge is visited by exactly one worker, so flipping its flag needs no lock.
    /// RectangleF.Contains includes the left and top edges but excludes the right and bottom ones,
    /// so points lying on those edges are not toggled.
    /// </summary>
    private void ToggleCellsInRegion(RectangleF region)
    {
        Parallel.ForEach(Host.ModelData.Edges, cell =>
        {
            if (region.Contains(cell.GetPoint()) && region.Contains(cell.GetPoint()))
                cell.IsLocked = !cell.IsLocked;

        });
        NodeMarkOverlay.SetActive(true);
    }

    /// <summary>
    /// Cut mode uses raw mouse down and move events plus the marker overlay's render handlers; all
    /// are released on uncheck, including when UncheckOthers clears this button.
    /// </summary>
    private void OnCutCheckedChanged(object sender, EventArgs e)
    {
        if (cutButton.Checked)
        {
            UncheckOthers(cutButton);
            Host.Canvas.MouseDown += OnCanvasMouseDown;
            Host.Canvas.MouseMove += OnCanvasMouseMove;
            MarkerOverlay.SubscribeRenderHandlers();
        }
        else
        {
            Host.Canvas.MouseDown -= OnCanvasMouseDown;
            Host.Canvas.MouseMove -= OnCanvasMouseMove;
            MarkerOverlay.UnsubscribeRenderHandlers();
        }
    }

    /// <summary>
    /// A left click only counts when ActiveSelection.Current exists and the cursor's world point
    /// lies in the DefaultWidth square built around that item's point; a hit flips its lock and
    /// saves state immediately.
    /// </summary>
    private void OnCanvasMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && ActiveSelection.Current != null)
        {
            RectangleF rect = new RectangleF(GeometryHelper.GetCorner(ActiveSelection.Current.GetPoint(), DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
            if (Geometry.Contains(Host.CursorWorldPoint, rect))
            {
                ActiveSelection.Current.IsLocked = !ActiveSelection.Current.IsLocked;
                DocumentCommands.SaveState();
            }
        }
        // Runs for every button press, hit or not.
        NodeMarkOverlay.SetActive(true);
    }

    /// <summary>
    /// Repaints on every move so the marker overlay follows the cursor.
    /// </summary>
    private void OnCanvasMouseMove(object sender, MouseEventArgs e)
    {
        Host.Canvas.Invalidate();
    }

    /// <summary>
    /// After confirmation, builds a rectangle from the model's Minimum/Maximum and XScale/YScale
    /// pairs and inflates it by 1 on each side, which also brings points on the right and bottom
    /// edges inside Contains. Corners (0,0) and (100,50) become X=-1, Y=-1, Width=102, Height=52.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e)
    {
        if (MessageBox.Show(ResourceStringCache.GetString(123452649), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            UncheckOthers(null);
            PointF pointF = new PointF(Host.ModelData.Minimum, Host.ModelData.Maximum);
            PointF pointF2 = new PointF(Host.ModelData.XScale, Host.ModelData.YScale);
            RectangleF rectangle = new RectangleF(Math.Min(pointF.X, pointF2.X), Math.Min(pointF.Y, pointF2.Y), Math.Abs(pointF.X - pointF2.X), Math.Abs(pointF.Y - pointF2.Y));
            rectangle.Inflate(1f, 1f);
            SetCellsInRegion(rectangle, true);
            Host.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Same region as the delete command, but passes false so every edge inside is unlocked instead
    /// of locked.
    /// </summary>
    private void OnInvertClick(object sender, EventArgs e)
    {
        if (MessageBox.Show(ResourceStringCache.GetString(123452657), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            UncheckOthers(null);
            PointF pointF = new PointF(Host.ModelData.Minimum, Host.ModelData.Maximum);
            PointF pointF2 = new PointF(Host.ModelData.XScale, Host.ModelData.YScale);
            RectangleF rectangle = new RectangleF(Math.Min(pointF.X, pointF2.X), Math.Min(pointF.Y, pointF2.Y), Math.Abs(pointF.X - pointF2.X), Math.Abs(pointF.Y - pointF2.Y));
            rectangle.Inflate(1f, 1f);
            SetCellsInRegion(rectangle, false);
            Host.Canvas.Invalidate();
        }
    }

    /// <summary>
    /// Sets IsLocked to the select argument for each edge inside region. Parallel.ForEach returns
    /// only after all edges are processed, so SaveState records the finished result.
    /// </summary>
    private void SetCellsInRegion(RectangleF region, bool select)
    {
        Parallel.ForEach(Host.ModelData.Edges, cell =>
        {
            if (select)
            {
                if (region.Contains(cell.GetPoint()) && region.Contains(cell.GetPoint()))
                    cell.IsLocked = true;
            }
            else if (region.Contains(cell.GetPoint()) && region.Contains(cell.GetPoint()))
                cell.IsLocked = false;
        });
        NodeMarkOverlay.SetActive(true);
        DocumentCommands.SaveState();
    }

    /// <summary>
    /// Undo and redo only delegate to DocumentCommands, which shares the host set in the
    /// constructor.
    /// </summary>
    public void OnUndoClick(object sender, EventArgs e)
    {
        DocumentCommands.Undo();
    }

    private void OnRedoClick(object sender, EventArgs e)
    {
        DocumentCommands.Redo();
    }

    /// <summary>
    /// Modes are cleared first so no canvas handler stays attached across the view reset.
    /// </summary>
    private void OnResetViewClick(object sender, EventArgs e)
    {
        UncheckOthers(null);
        ChartViewModes.ResetView();
    }

    /// <summary>
    /// The view is reset after the reload, so it fits the data that was just reloaded.
    /// </summary>
    private void OnReloadClick(object sender, EventArgs e)
    {
        if (MessageBox.Show(Messages.ReloadConfirm, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            UncheckOthers(null);
            DocumentCommands.Reload();
            ChartViewModes.ResetView();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds two tab pages, each filled by one toolstrip. Only select and cut use CheckOnClick and
    /// act as modes; the rest run once per click. Layout stays suspended until all children are
    /// added.
    /// </summary>
    private void InitializeComponent()
    {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionToolbar2));
        this.viewTabControl = new System.Windows.Forms.TabControl();
        this.viewTabPage = new System.Windows.Forms.TabPage();
        this.MainToolStrip = new System.Windows.Forms.ToolStrip();
        this.selectButton = new System.Windows.Forms.ToolStripButton();
        this.cutButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.invertButton = new System.Windows.Forms.ToolStripButton();
        this.editTabControl = new System.Windows.Forms.TabControl();
        this.editTabPage = new System.Windows.Forms.TabPage();
        this.SecondaryToolStrip = new System.Windows.Forms.ToolStrip();
        this.undoButton = new System.Windows.Forms.ToolStripButton();
        this.redoButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.resetViewButton = new System.Windows.Forms.ToolStripButton();
        this.reloadButton = new System.Windows.Forms.ToolStripButton();
        this.viewTabControl.SuspendLayout();
        this.viewTabPage.SuspendLayout();
        this.MainToolStrip.SuspendLayout();
        this.editTabControl.SuspendLayout();
        this.editTabPage.SuspendLayout();
        this.SecondaryToolStrip.SuspendLayout();
        this.SuspendLayout();
        this.viewTabControl.Controls.Add(this.viewTabPage);
        this.viewTabControl.Location = new System.Drawing.Point(0, 0);
        this.viewTabControl.Name = ResourceStringCache.GetString(123449553);
        this.viewTabControl.SelectedIndex = 0;
        this.viewTabControl.Size = new System.Drawing.Size(210, 84);
        this.viewTabControl.TabIndex = 47;
        this.viewTabPage.Controls.Add(this.MainToolStrip);
        this.viewTabPage.Location = new System.Drawing.Point(4, 22);
        this.viewTabPage.Name = ResourceStringCache.GetString(123360908);
        this.viewTabPage.Size = new System.Drawing.Size(202, 58);
        this.viewTabPage.TabIndex = 0;
        this.viewTabPage.Text = ResourceStringCache.GetString(123345451);
        this.viewTabPage.UseVisualStyleBackColor = true;
        this.MainToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.MainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectButton,
            this.cutButton,
            this.deleteButton,
            this.invertButton});
        this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
        this.MainToolStrip.Name = ResourceStringCache.GetString(123360941);
        this.MainToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.MainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.MainToolStrip.Size = new System.Drawing.Size(202, 58);
        this.MainToolStrip.TabIndex = 8;
        this.MainToolStrip.Text = ResourceStringCache.GetString(123401581);
        this.selectButton.AutoSize = false;
        this.selectButton.CheckOnClick = true;
        this.selectButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123345912))));
        this.selectButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.selectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.selectButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.selectButton.Name = ResourceStringCache.GetString(123345799);
        this.selectButton.Size = new System.Drawing.Size(50, 50);
        this.selectButton.Text = ResourceStringCache.GetString(123397673);
        this.selectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.selectButton.CheckedChanged += new System.EventHandler(this.OnSelectCheckedChanged);
        this.cutButton.AutoSize = false;
        this.cutButton.CheckOnClick = true;
        this.cutButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449575))));
        this.cutButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cutButton.Name = ResourceStringCache.GetString(123449480);
        this.cutButton.Size = new System.Drawing.Size(50, 50);
        this.cutButton.Text = ResourceStringCache.GetString(123449503);
        this.cutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cutButton.CheckedChanged += new System.EventHandler(this.OnCutCheckedChanged);
        this.deleteButton.AutoSize = false;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450165))));
        this.deleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = ResourceStringCache.GetString(123450335);
        this.deleteButton.Size = new System.Drawing.Size(50, 50);
        this.deleteButton.Text = ResourceStringCache.GetString(123372465);
        this.deleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
        this.invertButton.AutoSize = false;
        this.invertButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452575))));
        this.invertButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.invertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.invertButton.Name = ResourceStringCache.GetString(123452576);
        this.invertButton.Size = new System.Drawing.Size(50, 50);
        this.invertButton.Text = ResourceStringCache.GetString(123372436);
        this.invertButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.invertButton.Click += new System.EventHandler(this.OnInvertClick);
        this.editTabControl.Controls.Add(this.editTabPage);
        this.editTabControl.Location = new System.Drawing.Point(212, 0);
        this.editTabControl.Name = ResourceStringCache.GetString(123449492);
        this.editTabControl.SelectedIndex = 0;
        this.editTabControl.Size = new System.Drawing.Size(209, 84);
        this.editTabControl.TabIndex = 48;
        this.editTabPage.Controls.Add(this.SecondaryToolStrip);
        this.editTabPage.Location = new System.Drawing.Point(4, 22);
        this.editTabPage.Name = ResourceStringCache.GetString(123450065);
        this.editTabPage.Size = new System.Drawing.Size(201, 58);
        this.editTabPage.TabIndex = 0;
        this.editTabPage.Text = ResourceStringCache.GetString(123361178);
        this.editTabPage.UseVisualStyleBackColor = true;
        this.SecondaryToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.SecondaryToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SecondaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.SecondaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoButton,
            this.redoButton,
            this.toolStripSeparator,
            this.resetViewButton,
            this.reloadButton});
        this.SecondaryToolStrip.Location = new System.Drawing.Point(0, 0);
        this.SecondaryToolStrip.Name = ResourceStringCache.GetString(123396032);
        this.SecondaryToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.SecondaryToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.SecondaryToolStrip.Size = new System.Drawing.Size(201, 58);
        this.SecondaryToolStrip.TabIndex = 8;
        this.SecondaryToolStrip.Text = ResourceStringCache.GetString(123396032);
        this.undoButton.AutoSize = false;
        this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450082))));
        this.undoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.undoButton.Name = ResourceStringCache.GetString(123449995);
        this.undoButton.Size = new System.Drawing.Size(45, 50);
        this.undoButton.Text = ResourceStringCache.GetString(123354334);
        this.undoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.undoButton.Click += new System.EventHandler(this.OnUndoClick);
        this.redoButton.AutoSize = false;
        this.redoButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450010))));
        this.redoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.redoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.redoButton.Name = ResourceStringCache.GetString(123450019);
        this.redoButton.Size = new System.Drawing.Size(45, 50);
        this.redoButton.Text = ResourceStringCache.GetString(123450034);
        this.redoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.redoButton.Click += new System.EventHandler(this.OnRedoClick);
        this.toolStripSeparator.Name = ResourceStringCache.GetString(123395131);
        this.toolStripSeparator.Size = new System.Drawing.Size(6, 58);
        this.resetViewButton.AutoSize = false;
        this.resetViewButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450191))));
        this.resetViewButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.resetViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.resetViewButton.Name = ResourceStringCache.GetString(123450199);
        this.resetViewButton.Size = new System.Drawing.Size(55, 50);
        this.resetViewButton.Text = ResourceStringCache.GetString(123383811);
        this.resetViewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.resetViewButton.Click += new System.EventHandler(this.OnResetViewClick);
        this.reloadButton.AutoSize = false;
        this.reloadButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450213))));
        this.reloadButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.reloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.reloadButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this.reloadButton.Name = ResourceStringCache.GetString(123450125);
        this.reloadButton.Size = new System.Drawing.Size(45, 50);
        this.reloadButton.Text = ResourceStringCache.GetString(123374899);
        this.reloadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.reloadButton.Click += new System.EventHandler(this.OnReloadClick);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.editTabControl);
        this.Controls.Add(this.viewTabControl);
        this.Name = ResourceStringCache.GetString(123452599);
        this.Size = new System.Drawing.Size(789, 100);
        this.viewTabControl.ResumeLayout(false);
        this.viewTabPage.ResumeLayout(false);
        this.viewTabPage.PerformLayout();
        this.MainToolStrip.ResumeLayout(false);
        this.MainToolStrip.PerformLayout();
        this.editTabControl.ResumeLayout(false);
        this.editTabPage.ResumeLayout(false);
        this.editTabPage.PerformLayout();
        this.SecondaryToolStrip.ResumeLayout(false);
        this.SecondaryToolStrip.PerformLayout();
        this.ResumeLayout(false);

    }
}

/// <summary>
/// Holds all its state in static fields, so one set of settings is shared by every caller.
/// </summary>
internal sealed class FillLayerRenderer
{
	public static MainForm host;

	public static List<int> fillIndices;

	public static bool renderEnabled;

	public static int nodeLimit;

	public static bool showLines;

	public static float fillSize;

	public static int lineAlpha;

	public static SeriesStyle.FillKind fillMode;

	private static List<Line> lines;

	/// <summary>
	/// Copies the catalog's style into the static fields, then rebuilds derived data. When IsDraw
	/// is false the render handler stays attached, but OnRender draws nothing because renderEnabled
	/// is false.
	/// </summary>
	public static void ApplySettings(Catalog catalog)
	{
		renderEnabled = catalog.IsDraw;
		nodeLimit = catalog.Style.Precision;
		fillMode = catalog.Style.FillStyle;
		fillSize = catalog.Style.Zoom;
		lineAlpha = catalog.Style.Samples;
		showLines = catalog.Style.ShowLabels;
		// A non-zero Zoom rebuilds host.ZValues at that scale; OnRender uses them in place of
		// YValues.
		if (catalog.Style.Zoom != 0.0)
		{
			host.ZValues = MeshBuilder.BuildMarkedPointCoordsScaled(fillSize);
		}
		if (renderEnabled)
		{
			fillIndices = MeshBuilder.BuildLegendColorData(catalog.Style);
			// Removing an absent handler does nothing, so remove-then-add leaves exactly one
			// subscription however often this runs.
			host.Canvas.Render -= OnRender;
			host.Canvas.Render += OnRender;
		}
		lines = new List<Line>();
		lines = LineBuilder.BuildLines(catalog);
		catalog.Style.Items = lines;
		// The catalog is added to ChartSeries at most once.
		if (!host.ChartSeries.Contains(catalog))
		{
			host.ChartSeries.Add(catalog);
		}
	}

	public static void EnableRender()
	{
		renderEnabled = true;
		host.Canvas.Render -= OnRender;
		host.Canvas.Render += OnRender;
	}

	public static void DisableRender()
	{
		renderEnabled = false;
		host.Canvas.Render -= OnRender;
	}

	/// <summary>
	/// Solid fill draws quads over host.YValues when fillSize is zero and over the scaled ZValues
	/// otherwise. Lines are drawn in Line mode or whenever showLines is set; Color.FromArgb throws
	/// unless lineAlpha is between 0 and 255.
	/// </summary>
	private static void OnRender(object sender, Canvas2DRenderEventArgs e)
	{
		if (renderEnabled)
		{
			if (fillMode == SeriesStyle.FillKind.Solid)
			{
				if (fillSize == 0f)
				{
					e.Graphics.FillNodeQuad(host.StepIndices, host.YValues, fillIndices);
				}
				else if (fillSize != 0f)
				{
					e.Graphics.FillNodeQuad(host.StepIndices, host.ZValues, fillIndices);
				}
			}
			if (fillMode == SeriesStyle.FillKind.Line || showLines)
			{
				foreach (Line item in lines)
				{
					e.Graphics.DrawLine(item.Start, item.End, Color.FromArgb(lineAlpha, item.Color));
				}
			}
		}
	}
}

internal sealed class MouseSelectionTool
{
	public static MainForm host;

	/// <summary>
	/// Guards Activate so repeated calls do not stack duplicate handlers.
	/// </summary>
	private static bool active;

	private static PointF startPoint;

	private static PointF secondCorner;

	private static PointF endPoint;

	private static PointF fourthCorner;

	/// <summary>
	/// MouseDown handlers run in subscription order, so a click toggles a segment before the drag
	/// start point is recorded.
	/// </summary>
	public static void Activate()
	{
		if (!active)
		{
			host.SelectTool.ActiveTool = ShapeToolbar.ToolKind.Select;
			host.Canvas.MouseDown += OnMouseDownToggle;
			host.Canvas.MouseDown += OnMouseDownStart;
			host.Canvas.MouseUp += OnMouseUp;
			host.Canvas.MouseMove += OnMouseMoveSelectMode;
			host.Canvas.MouseMove += OnMouseMoveHighlight;
			SelectionOverlay.ShowOverlay();
			OverlayRenderer4.EnableRendering();
			active = true;
		}
	}

	public static void Deactivate()
	{
		host.Canvas.MouseDown -= OnMouseDownToggle;
		host.Canvas.MouseDown -= OnMouseDownStart;
		host.Canvas.MouseUp -= OnMouseUp;
		host.Canvas.MouseMove -= OnMouseMoveSelectMode;
		host.Canvas.MouseMove -= OnMouseMoveHighlight;
		SelectionOverlay.HideOverlay();
		OverlayRenderer4.DisableRendering();
		host.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
		active = false;
	}

	/// <summary>
	/// Counts selected shapes, not segments, using Interlocked because workers run concurrently.
	/// </summary>
	public static void UpdateSelectionCount()
	{
		int count = 0;
		Parallel.ForEach(host.ExtraSections, shape =>
        {
            if (shape.IsSelected)
                System.Threading.Interlocked.Increment(ref count);
        });
		if (host.GridState != null)
		{
			host.GridState.infoTextBox.Text = ResourceStringCache.GetString(123463278) + count + ResourceStringCache.GetString(123463178);
		}
	}

	/// <summary>
	/// Builds a band around each segment whose half-width is twice GeometryHelper.ToWorld(2f),
	/// offset perpendicular to the segment. For (0,0)-(10,0) with num=1, the angle is 0, num3=0 and
	/// num4=2, giving corners (0,-2),(10,-2),(10,2),(0,2). After a hit, the break leaves that
	/// shape's later segments with their previous IsVisible.
	/// </summary>
	private static void OnMouseMoveHighlight(object sender, MouseEventArgs e)
	{
		float num = GeometryHelper.ToWorld(2f);
		foreach (Shape item in host.ExtraSections)
		{
			foreach (LineSegment item2 in item.Segments)
			{
				PointF[] array = new PointF[6];
				float x = item2.Start.X;
				float y = item2.Start.Y;
				float x2 = item2.End.X;
				float y2 = item2.End.Y;
				float num2 = (float)Math.Atan2(y2 - y, x2 - x);
				float num3 = 2f * num * (float)Math.Sin(num2);
				float num4 = 2f * num * (float)Math.Cos(num2);
				array[0] = new PointF(x + num3, y - num4);
				array[1] = new PointF(x2 + num3, y2 - num4);
				array[2] = new PointF(x2 - num3, y2 + num4);
				array[3] = new PointF(x2 - num3, y2 + num4);
				array[4] = new PointF(x - num3, y + num4);
				array[5] = new PointF(x + num3, y - num4);
				if (Geometry.IsInPolygon(host.Canvas.ScreenToWorld(e.X, e.Y), array))
				{
					item2.IsVisible = true;
					break;
				}
				item2.IsVisible = false;
			}
		}
		host.Canvas.Invalidate();
	}

	/// <summary>
	/// Re-enables rectangle rubber-banding on every move; mouse down and mouse up turn it off
	/// again.
	/// </summary>
	private static void OnMouseMoveSelectMode(object sender, MouseEventArgs e)
	{
		host.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangular;
	}

	private static void OnMouseDownStart(object sender, MouseEventArgs e)
	{
		host.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
		if (e.Button == MouseButtons.Left)
		{
			startPoint = new PointF(host.Canvas.ScreenToWorld(e.X, e.Y).X, host.Canvas.ScreenToWorld(e.X, e.Y).Y);
		}
	}

	/// <summary>
	/// The four corners are listed in order around the rectangle so ChainPoints receives a closed
	/// outline for SelectInRegion.
	/// </summary>
	private static void OnMouseUp(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			host.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
			if (e.Button == MouseButtons.Left)
			{
				endPoint = new PointF(host.Canvas.ScreenToWorld(e.X, e.Y).X, host.Canvas.ScreenToWorld(e.X, e.Y).Y);
				secondCorner = new PointF(endPoint.X, startPoint.Y);
				fourthCorner = new PointF(startPoint.X, endPoint.Y);
				SelectInRegion(SegmentChainer.ChainPoints(new List<PointF>
				{
					startPoint,
					secondCorner,
					endPoint,
					fourthCorner
				}));
			}
		}
	}

	/// <summary>
	/// Only segments of already selected shapes are considered, and one is selected only when both
	/// endpoints lie in the region. Nothing is ever deselected here.
	/// </summary>
	private static void SelectInRegion(List<PointF> region)
	{
		foreach (Shape item in host.ExtraSections)
		{
			if (item.IsSelected)
			{
				foreach (LineSegment item2 in item.Segments)
				{
					if (!item2.IsSelected && Geometry.IsInPolygon(item2.Start, region.ToArray()) && Geometry.IsInPolygon(item2.End, region.ToArray()))
					{
						item2.IsSelected = true;
					}
				}
			}
		}
		List<LineSegment> source;
		// The segment count is refreshed only while the form with that resource name is open.
		if (Application.OpenForms[ResourceStringCache.GetString(123344946)] != null)
		{
			source = new List<LineSegment>();
			foreach (Shape item3 in host.ExtraSections)
			{
				source.AddRange(item3.Segments);
			}
			host.GridState.infoTextBox.Text = ResourceStringCache.GetString(123463278) + source.Where(segment => segment.IsSelected).Count() + ResourceStringCache.GetString(123463178);
		}
		host.Canvas.Invalidate();
	}

	/// <summary>
	/// Uses host.CursorWorldPoint rather than the event coordinates. It stops at the first segment
	/// whose band contains it, across all shapes, so one click flips at most one segment.
	/// </summary>
	private static void OnMouseDownToggle(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left && host.SelectTool.ActiveTool == ShapeToolbar.ToolKind.Select)
		{
			float num = GeometryHelper.ToWorld(2f);
			bool toggled = false;
			foreach (Shape item in host.ExtraSections)
			{
				if (item.IsSelected)
				{
					foreach (LineSegment item2 in item.Segments)
					{
                        PointF[] QuadVertices = new PointF[6];
						float x = item2.Start.X;
						float y = item2.Start.Y;
						float x2 = item2.End.X;
						float y2 = item2.End.Y;
						float num2 = (float)Math.Atan2(y2 - y, x2 - x);
						float num3 = 2f * num * (float)Math.Sin(num2);
						float num4 = 2f * num * (float)Math.Cos(num2);
						QuadVertices[0] = new PointF(x + num3, y - num4);
						QuadVertices[1] = new PointF(x2 + num3, y2 - num4);
						QuadVertices[2] = new PointF(x2 - num3, y2 + num4);
						QuadVertices[3] = new PointF(x2 - num3, y2 + num4);
						QuadVertices[4] = new PointF(x - num3, y + num4);
						QuadVertices[5] = new PointF(x + num3, y - num4);
						if (Geometry.IsInPolygon(host.CursorWorldPoint, QuadVertices))
						{
							item2.IsSelected = !item2.IsSelected;
							toggled = true;
							break;
						}
					}
				}
				if (toggled)
					break;
			}
			host.Canvas.Invalidate();
			List<LineSegment> source;
			if (Application.OpenForms[ResourceStringCache.GetString(123344946)] != null)
			{
				source = new List<LineSegment>();
				foreach (Shape item3 in host.ExtraSections)
				{
					source.AddRange(item3.Segments);
				}
				host.GridState.infoTextBox.Text = ResourceStringCache.GetString(123463278) + source.Where(segment => segment.IsSelected).Count() + ResourceStringCache.GetString(123463178);
			}
		}
	}
}
