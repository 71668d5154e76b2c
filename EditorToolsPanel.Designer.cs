using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using GLView;
using netDxf;
using netDxf.Objects;
using netDxf.Entities;

partial class EditorToolsPanel
{
    private System.ComponentModel.IContainer components;

    private TabControl basicsTabControl;
    private TabPage basicsTabPage;
    internal ToolStrip mainToolStrip;
    private ToolStripButton selectButton;
    private TabControl fileTabControl;
    private TabPage fileTabPage;
    internal ToolStrip secondToolStrip;
    private ToolStripSeparator fileSeparator;
    private ToolStripButton resetButton;
    private ToolStripButton clearButton;
    internal ToolStripButton helpButton;
    internal ToolStripButton refreshButton;
    private TabControl modeTabControl;
    private TabPage modeTabPage;
    internal ToolStrip thirdToolStrip;
    private ToolStripButton firstModeButton;
    private ToolStripButton secondModeButton;
    private ToolStripButton thirdModeButton;
    private ToolStripSeparator modeSeparator;
    private ToolStripButton fourthModeButton;
    private TabControl toolsTabControl;
    private TabPage toolsTabPage;
    internal ToolStrip fourthToolStrip;
    private ToolStripButton boundaryButton;
    private ToolStripButton applyModeButton;
    private ToolStripButton puzzleButton;
    private ToolStripButton regionButton;
    private ToolStripButton pickButton;
    private Button thicknessButton;
    private TextBox thicknessTextBox;
    private CheckBox thicknessCheckBox;
    private ToolStripSeparator toolsSeparator;
    internal ToolStripButton measureButton;
    internal ToolStripButton deleteCacheButton;

    public EditorToolsPanel(MainForm owner)
    {
        InitializeComponent();

        Project = owner;

        GridPersistence.Document = owner;

        ToolMode = 0;
    }

    public void SelectTool(ToolStripButton button)
    {
        if (button != this.selectButton)
            this.selectButton.Checked = false;
        if (button != this.pickButton)
            this.pickButton.Checked = false;
        if (button != this.regionButton)
            this.regionButton.Checked = false;

        if (button == null)
        {
            selectButton.Checked = false;
            pickButton.Checked = false;
            regionButton.Checked = false;
            firstModeButton.Checked = false;
            secondModeButton.Checked = false;
            thirdModeButton.Checked = false;
            fourthModeButton.Checked = false;
            measureButton.Checked = false;
        }
    }

    private void OnSelectCheckedChanged(object sender, EventArgs e)
    {
        if (this.selectButton.Checked)
        {
            SelectTool(this.selectButton);

            if (!this.firstModeButton.Checked && !this.secondModeButton.Checked && !this.thirdModeButton.Checked && !this.fourthModeButton.Checked)
                ToolMode = 0;

            this.Project.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rubber;
            this.Project.Canvas.MouseSelect += new GLCanvas2D.MouseSelectHandler(this.OnCanvasMouseSelect);
        }
        else
        {
            this.Project.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
            this.Project.Canvas.MouseSelect -= new GLCanvas2D.MouseSelectHandler(this.OnCanvasMouseSelect);
        }
    }

    private void OnCanvasMouseSelect(object sender, Canvas2DMouseSelectEventArgs e)
    {
        System.Drawing.PointF firstWorld = this.Project.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
        float firstX = firstWorld.X;
        firstWorld = this.Project.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);

        System.Drawing.PointF secondWorld = this.Project.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
        float secondX = secondWorld.X;
        secondWorld = this.Project.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);

        System.Drawing.RectangleF region = new System.Drawing.RectangleF(Math.Min(firstX, secondX), Math.Min(firstWorld.Y, secondWorld.Y), Math.Abs(firstX - secondX), Math.Abs(firstWorld.Y - secondWorld.Y));
        SelectInRegion(region);
    }

    private void SelectInRegion(System.Drawing.RectangleF region)
    {
        System.Threading.Tasks.Parallel.For(0, this.Project.ModelData.Height, layer =>
        {
			for (int index = 0; index < this.Project.ModelData.EdgesByLayer[layer].Count; index++)
			{
				if (region.IntersectsWith(new RectangleF(GeometryHelper.GetCorner(this.Project.ModelData.EdgesByLayer[layer][index].GetPoint(), DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth))))
				{
					this.Project.ModelData.EdgesByLayer[layer][index].IsLocked = true;
				}
				else
				{
					this.Project.ModelData.EdgesByLayer[layer][index].IsLocked = false;
				}
			}

			NodeRowSelection.WidenSelection(this.Project.ModelData, layer, this.Project.LineWidth);
			if (this.Project.ModelData.IsEnabled)
			{
				NodeRowSelection.UnlockInactive(this.Project.ModelData, layer);
			}

			this.Project.ModelData.EdgesByLayer[layer] = NodeRowOrder.SortAndRenumber(this.Project.ModelData, this.Project.ModelData.EdgesByLayer[layer], layer);
		});

        GridPersistence.StartWriteWorker();
    }

    private void OnPickCheckedChanged(object sender, EventArgs e)
    {
        if (this.pickButton.Checked)
        {
            SelectTool(this.pickButton);

            if (!this.firstModeButton.Checked && !this.secondModeButton.Checked && !this.thirdModeButton.Checked && !this.fourthModeButton.Checked)
                ToolMode = 0;

            this.Project.Canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDown);
            this.Project.Canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseMove);

            MarkerOverlay.SubscribeRenderHandlers();
        }
        else
        {
            this.Project.Canvas.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDown);
            this.Project.Canvas.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseMove);

            MarkerOverlay.UnsubscribeRenderHandlers();
        }
    }

    private void OnCanvasMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && ActiveSelection.Current != null)
        {
            RectangleF bounds = new RectangleF(GeometryHelper.GetCorner(ActiveSelection.Current.GetPoint(), DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));

            if (Geometry.Contains(this.Project.CursorWorldPoint, bounds))
            {
                ActiveSelection.Current.BoundaryFlag = ToolMode;

                GridPersistence.StartWriteWorker();
            }
        }
    }

    private void OnCanvasMouseMove(object sender, MouseEventArgs e)
    {
        this.Project.Canvas.Invalidate();
    }

    private void OnFirstModeClicked(object sender, EventArgs e)
    {
        if (this.firstModeButton.Checked)
        {
            ToolMode = 1;

            this.secondModeButton.Checked = false;
            this.thirdModeButton.Checked = false;
            this.fourthModeButton.Checked = false;
        }
        else
            ToolMode = 0;
    }

    private void OnSecondModeClicked(object sender, EventArgs e)
    {
        if (this.secondModeButton.Checked)
        {
            ToolMode = 2;

            this.firstModeButton.Checked = false;
            this.thirdModeButton.Checked = false;
            this.fourthModeButton.Checked = false;
        }
        else
            ToolMode = 0;
    }

    private void OnThirdModeClicked(object sender, EventArgs e)
    {
        if (this.thirdModeButton.Checked)
        {
            ToolMode = 3;

            this.firstModeButton.Checked = false;
            this.secondModeButton.Checked = false;
            this.fourthModeButton.Checked = false;
        }
        else
            ToolMode = 0;
    }

    private void OnFourthModeClicked(object sender, EventArgs e)
    {
        if (this.fourthModeButton.Checked)
        {
            ToolMode = 4;

            this.firstModeButton.Checked = false;
            this.secondModeButton.Checked = false;
            this.thirdModeButton.Checked = false;
        }
        else
            ToolMode = 0;
    }

    private void OnOpenEditorClicked(object sender, EventArgs e)
    {
        Project.PolylineModeItem.Checked = true;
        Project.ColorSettings = new PointSetEditorForm(PointSetEditorForm.PanelKind.Default);
        Project.ColorSettings.Show(this);
    }

    private void OnRegionClicked(object sender, EventArgs e)
    {
        if (MessageBox.Show(ResourceStringCache.GetString(123449406), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SelectTool(this.regionButton);

            if (!this.firstModeButton.Checked && !this.secondModeButton.Checked && !this.thirdModeButton.Checked && !this.fourthModeButton.Checked)
                ToolMode = 0;

            System.Drawing.PointF first = new System.Drawing.PointF(Project.ModelData.Minimum, Project.ModelData.Maximum);
            System.Drawing.PointF second = new System.Drawing.PointF(Project.ModelData.XScale, Project.ModelData.YScale);

            System.Drawing.RectangleF region = new System.Drawing.RectangleF(Math.Min(first.X, second.X), Math.Min(first.Y, second.Y), Math.Abs(first.X - second.X), Math.Abs(first.Y - second.Y));
            region.Inflate(1, 1);

            ApplyModeInRegion(region, this.ToolMode);

            this.Project.Canvas.Invalidate();
        }
    }

    private void ApplyModeInRegion(System.Drawing.RectangleF region, int mode)
    {
        System.Threading.Tasks.Parallel.For(0, this.Project.ModelData.Height, layer =>
        {
			for (int index = 0; index < this.Project.ModelData.EdgesByLayer[layer].Count; index++)
			{
				if (region.IntersectsWith(new RectangleF(GeometryHelper.GetCorner(this.Project.ModelData.EdgesByLayer[layer][index].GetPoint(), DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth))))
				{
					this.Project.ModelData.EdgesByLayer[layer][index].IsLocked = true;
				}
				else
				{
					this.Project.ModelData.EdgesByLayer[layer][index].IsLocked = false;
				}

				if (this.Project.ModelData.EdgesByLayer[layer][index].IsLocked)
				{
					this.Project.ModelData.EdgesByLayer[layer][index].BoundaryFlag = mode;
				}
			}

			NodeRowSelection.WidenSelection(this.Project.ModelData, layer, this.Project.LineWidth);
			if (this.Project.ModelData.IsEnabled)
			{
				NodeRowSelection.UnlockInactive(this.Project.ModelData, layer);
			}

			this.Project.ModelData.EdgesByLayer[layer] = NodeRowOrder.SortAndRenumber(this.Project.ModelData, this.Project.ModelData.EdgesByLayer[layer], layer);
		});

        GridPersistence.StartWriteWorker();
    }

    private void OnBoundaryClicked(object sender, EventArgs e)
    {
        SelectTool(null);
        this.firstModeButton.Checked = false;
        this.secondModeButton.Checked = false;
        this.thirdModeButton.Checked = false;
        this.fourthModeButton.Checked = false;

        BoundaryMarker.MarkBoundaryNodes(this.Project);

        GridPersistence.StartWriteWorker();

        this.Project.Canvas.Invalidate();
    }

    private void OnPuzzleClicked(object sender, EventArgs e)
    {
        SelectTool(null);
        this.firstModeButton.Checked = false;
        this.secondModeButton.Checked = false;
        this.thirdModeButton.Checked = false;
        this.fourthModeButton.Checked = false;

        PuzzleForm form = new PuzzleForm(Project);
        form.ShowDialog(this);

        this.Project.Canvas.Invalidate();
    }

    private void OnApplyModeClicked(object sender, EventArgs e)
    {
        SelectTool(this.applyModeButton);

        System.Threading.Tasks.Parallel.For(0, this.Project.ModelData.Height, this.ApplyModeToSelection);

        this.Project.Canvas.Invalidate();
    }

    private void OnMeasureClicked(object sender, EventArgs e)
    {
        SelectTool(this.measureButton);

        if (this.measureButton.Checked)
        {
            PolygonSelector.Activate(false, true, true, false);

            Project.PolylineModeItem.Checked = true;
            
            this.Project.Canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMeasureMouseDown);				
        }
        else
        {
            PolygonSelector.Deactivate();

            Project.PolylineModeItem.Checked = false;

            this.Project.Canvas.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMeasureMouseDown);
        }
    }

    private void OnMeasureMouseDown(object sender, MouseEventArgs e)
    {
        float scale;
        scale = GeometryHelper.ToWorld(1.0F);

        List<Shape> items = this.Project.ExtraSections.Where(shape => shape.Points.Count == 1).ToList();
        if (items.Count > 0)
        {
            System.Threading.Tasks.Parallel.For(0, this.Project.ModelData.Height, layer =>
            {
				for (int index = 0; index < this.Project.ModelData.EdgesByLayer[layer].Count; index++)
				{
					if (this.Project.ModelData.EdgesByLayer[layer][index].IsLocked)
					{
						for (int item = 0; item < items.Count; item++)
						{
							if (this.Project.ModelData.EdgesByLayer[layer][index].BoundaryFlag >= items[item].ProbeBoundaryFlag)
							{
								if (Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].DisplacementLength, 3) == Math.Round(items[item].ProbeDisplacementLength, 3) && Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].VelocityLength, 3) == Math.Round(items[item].ProbeVelocityLength, 3) && Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].AccelerationLength, 3) == Math.Round(items[item].ProbeAccelerationLength, 3))
								{
									if (Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].DisplacementX(this.Project), 3) == Math.Round(items[item].ProbeDisplacementX(this.Project), 3) && Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].DisplacementY(this.Project), 3) == Math.Round(items[item].ProbeDisplacementY(this.Project), 3))
									{
										if (Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].VelocityX(this.Project), 3) == Math.Round(items[item].ProbeVelocityX(this.Project), 3) && Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].VelocityY(this.Project), 3) == Math.Round(items[item].ProbeVelocityY(this.Project), 3))
										{
											if (Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].AccelerationX(this.Project), 3) == Math.Round(items[item].ProbeAccelerationX(this.Project), 3) && Math.Round(this.Project.ModelData.EdgesByLayer[layer][index].AccelerationY(this.Project), 3) == Math.Round(items[item].ProbeAccelerationY(this.Project), 3))
											{
												this.Project.ModelData.EdgesByLayer[layer][index].IsLocked = true;

												break;
											}
										}
									}
								}
							}
							else
							{
								this.Project.ModelData.EdgesByLayer[layer][index].IsLocked = false;
							}
						}
					}
				}
					
				NodeRowSelection.WidenSelection(this.Project.ModelData, layer, this.Project.LineWidth);
				if (this.Project.ModelData.IsEnabled)
				{
					NodeRowSelection.UnlockInactive(this.Project.ModelData, layer);
				}

				this.Project.ModelData.EdgesByLayer[layer] = NodeRowOrder.SortAndRenumber(this.Project.ModelData, this.Project.ModelData.EdgesByLayer[layer], layer);
            });
        }

        GridPersistence.StartWriteWorker();

        StatusUpdater.UpdateStatusText();
    }

    public void OnRefreshClicked(object sender, EventArgs e)
    {
        GridPersistence.StepBack();
    }

    private void OnStepForwardClicked(object sender, EventArgs e)
    {
        GridPersistence.StepForward();
    }

    private void OnClearClicked(object sender, EventArgs e)
    {
        SelectTool(null);

        if (Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);

        ChartViewModes.ResetView();
    }

    private void OnResetClicked(object sender, EventArgs e)
    {
        if (MessageBox.Show(Messages.ReloadConfirm, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SelectTool(null);

            GridPersistence.BeginRead();

            if (Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
                Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);

            ChartViewModes.ResetView();
        }
    }

    private void OnThicknessClicked(object sender, EventArgs e)
    {
        Project.LineWidth = Convert.ToSingle(this.thicknessTextBox.Text);
    }

    private void OnThicknessCheckedChanged(object sender, EventArgs e)
    {
        if (this.thicknessCheckBox.Checked)
        {
            ToolMode = 5;

            this.firstModeButton.Checked = false;
            this.secondModeButton.Checked = false;
            this.thirdModeButton.Checked = false;
            this.fourthModeButton.Checked = false;
        }
        else
            ToolMode = 0;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorToolsPanel));

        this.basicsTabControl = new TabControl();
        this.basicsTabPage = new TabPage();
        this.mainToolStrip = new ToolStrip();
        this.selectButton = new ToolStripButton();
        this.pickButton = new ToolStripButton();
        this.regionButton = new ToolStripButton();
        this.fileTabControl = new TabControl();
        this.fileTabPage = new TabPage();
        this.secondToolStrip = new ToolStrip();
        this.helpButton = new ToolStripButton();
        this.refreshButton = new ToolStripButton();
        this.fileSeparator = new ToolStripSeparator();
        this.clearButton = new ToolStripButton();
        this.resetButton = new ToolStripButton();
        this.modeTabControl = new TabControl();
        this.modeTabPage = new TabPage();
        this.thirdToolStrip = new ToolStrip();
        this.firstModeButton = new ToolStripButton();
        this.secondModeButton = new ToolStripButton();
        this.thirdModeButton = new ToolStripButton();
        this.modeSeparator = new ToolStripSeparator();
        this.fourthModeButton = new ToolStripButton();
        this.toolsTabControl = new TabControl();
        this.toolsTabPage = new TabPage();
        this.fourthToolStrip = new ToolStrip();
        this.boundaryButton = new ToolStripButton();
        this.puzzleButton = new ToolStripButton();
        this.applyModeButton = new ToolStripButton();
        this.toolsSeparator = new ToolStripSeparator();
        this.measureButton = new ToolStripButton();
        this.deleteCacheButton = new ToolStripButton();
        this.thicknessButton = new Button();
        this.thicknessTextBox = new TextBox();
        this.thicknessCheckBox = new CheckBox();
        this.basicsTabControl.SuspendLayout();
        this.basicsTabPage.SuspendLayout();
        this.mainToolStrip.SuspendLayout();
        this.fileTabControl.SuspendLayout();
        this.fileTabPage.SuspendLayout();
        this.secondToolStrip.SuspendLayout();
        this.modeTabControl.SuspendLayout();
        this.modeTabPage.SuspendLayout();
        this.thirdToolStrip.SuspendLayout();
        this.toolsTabControl.SuspendLayout();
        this.toolsTabPage.SuspendLayout();
        this.fourthToolStrip.SuspendLayout();
        this.SuspendLayout();

        this.basicsTabControl.Controls.Add(this.basicsTabPage);
        this.basicsTabControl.Location = new System.Drawing.Point(0, 0);
        this.basicsTabControl.Name = ResourceStringCache.GetString(123449553);
        this.basicsTabControl.SelectedIndex = 0;
        this.basicsTabControl.Size = new System.Drawing.Size(165, 84);
        this.basicsTabControl.TabIndex = 47;

        this.basicsTabPage.Controls.Add(this.mainToolStrip);
        this.basicsTabPage.Location = new System.Drawing.Point(4, 22);
        this.basicsTabPage.Name = ResourceStringCache.GetString(123360908);
        this.basicsTabPage.Size = new System.Drawing.Size(157, 58);
        this.basicsTabPage.TabIndex = 0;
        this.basicsTabPage.Text = ResourceStringCache.GetString(123345451);
        this.basicsTabPage.UseVisualStyleBackColor = true;

        this.mainToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.mainToolStrip.Dock = DockStyle.Fill;
        this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.mainToolStrip.Items.AddRange(new ToolStripItem[] { this.selectButton, this.pickButton, this.regionButton });
        this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
        this.mainToolStrip.Name = ResourceStringCache.GetString(123360941);
        this.mainToolStrip.Padding = new Padding(0);
        this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.mainToolStrip.Size = new System.Drawing.Size(157, 58);
        this.mainToolStrip.TabIndex = 8;
        this.mainToolStrip.Text = ResourceStringCache.GetString(123401581);

        this.selectButton.AutoSize = false;
        this.selectButton.CheckOnClick = true;
        this.selectButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123345912))));
        this.selectButton.ImageScaling = ToolStripItemImageScaling.None;
        this.selectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.selectButton.Margin = new Padding(0, 0, 0, 2);
        this.selectButton.Name = ResourceStringCache.GetString(123345799);
        this.selectButton.Size = new System.Drawing.Size(50, 50);
        this.selectButton.Text = ResourceStringCache.GetString(123397673);
        this.selectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.selectButton.CheckedChanged += new System.EventHandler(this.OnSelectCheckedChanged);

        this.pickButton.AutoSize = false;
        this.pickButton.CheckOnClick = true;
        this.pickButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449575))));
        this.pickButton.ImageScaling = ToolStripItemImageScaling.None;
        this.pickButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.pickButton.Name = ResourceStringCache.GetString(123449480);
        this.pickButton.Size = new System.Drawing.Size(50, 50);
        this.pickButton.Text = ResourceStringCache.GetString(123449503);
        this.pickButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.pickButton.CheckedChanged += new System.EventHandler(this.OnPickCheckedChanged);                

        this.regionButton.AutoSize = false;
        this.regionButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450165))));
        this.regionButton.ImageScaling = ToolStripItemImageScaling.None;
        this.regionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.regionButton.Name = ResourceStringCache.GetString(123450335);
        this.regionButton.Size = new System.Drawing.Size(50, 50);
        this.regionButton.Text = ResourceStringCache.GetString(123372465);
        this.regionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.regionButton.Click += new System.EventHandler(this.OnRegionClicked);

        this.fileTabControl.Controls.Add(this.fileTabPage);
        this.fileTabControl.Location = new System.Drawing.Point(707, 1);
        this.fileTabControl.Name = ResourceStringCache.GetString(123449492);
        this.fileTabControl.SelectedIndex = 0;
        this.fileTabControl.Size = new System.Drawing.Size(209, 84);
        this.fileTabControl.TabIndex = 48;
        
        this.fileTabPage.Controls.Add(this.secondToolStrip);
        this.fileTabPage.Location = new System.Drawing.Point(4, 22);
        this.fileTabPage.Name = ResourceStringCache.GetString(123450065);
        this.fileTabPage.Size = new System.Drawing.Size(201, 58);
        this.fileTabPage.TabIndex = 0;
        this.fileTabPage.Text = ResourceStringCache.GetString(123361178);
        this.fileTabPage.UseVisualStyleBackColor = true;

        this.secondToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.secondToolStrip.Dock = DockStyle.Fill;
        this.secondToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.secondToolStrip.Items.AddRange(new ToolStripItem[] { this.helpButton, this.refreshButton, this.fileSeparator, this.clearButton, this.resetButton });
        this.secondToolStrip.Location = new System.Drawing.Point(0, 0);
        this.secondToolStrip.Name = ResourceStringCache.GetString(123396032);
        this.secondToolStrip.Padding = new Padding(0);
        this.secondToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.secondToolStrip.Size = new System.Drawing.Size(201, 58);
        this.secondToolStrip.TabIndex = 8;
        this.secondToolStrip.Text = ResourceStringCache.GetString(123396032);
        
        this.helpButton.AutoSize = false;
        this.helpButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450082))));
        this.helpButton.ImageScaling = ToolStripItemImageScaling.None;
        this.helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.helpButton.Name = ResourceStringCache.GetString(123449995);
        this.helpButton.Size = new System.Drawing.Size(45, 50);
        this.helpButton.Text = ResourceStringCache.GetString(123354334);
        this.helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.helpButton.Click += new System.EventHandler(this.OnRefreshClicked);
        
        this.refreshButton.AutoSize = false;
        this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450010))));
        this.refreshButton.ImageScaling = ToolStripItemImageScaling.None;
        this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.refreshButton.Name = ResourceStringCache.GetString(123450019);
        this.refreshButton.Size = new System.Drawing.Size(45, 50);
        this.refreshButton.Text = ResourceStringCache.GetString(123450034);
        this.refreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.refreshButton.Click += new System.EventHandler(this.OnStepForwardClicked);
        
        this.fileSeparator.Name = ResourceStringCache.GetString(123395131);
        this.fileSeparator.Size = new System.Drawing.Size(6, 58);
        
        this.clearButton.AutoSize = false;
        this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450191))));
        this.clearButton.ImageScaling = ToolStripItemImageScaling.None;
        this.clearButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.clearButton.Name = ResourceStringCache.GetString(123450199);
        this.clearButton.Size = new System.Drawing.Size(55, 50);
        this.clearButton.Text = ResourceStringCache.GetString(123383811);
        this.clearButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.clearButton.Click += new System.EventHandler(this.OnClearClicked);
        
        this.resetButton.AutoSize = false;
        this.resetButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450213))));
        this.resetButton.ImageScaling = ToolStripItemImageScaling.None;
        this.resetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.resetButton.Margin = new Padding(0, 0, 0, 2);
        this.resetButton.Name = ResourceStringCache.GetString(123450125);
        this.resetButton.Size = new System.Drawing.Size(45, 50);
        this.resetButton.Text = ResourceStringCache.GetString(123374899);
        this.resetButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.resetButton.Click += new System.EventHandler(this.OnResetClicked);

        this.modeTabControl.Controls.Add(this.modeTabPage);
        this.modeTabControl.Location = new System.Drawing.Point(167, 0);
        this.modeTabControl.Name = ResourceStringCache.GetString(123450131);
        this.modeTabControl.SelectedIndex = 0;
        this.modeTabControl.Size = new System.Drawing.Size(256, 85);
        this.modeTabControl.TabIndex = 54;

        this.modeTabPage.Controls.Add(this.thirdToolStrip);
        this.modeTabPage.Location = new System.Drawing.Point(4, 22);
        this.modeTabPage.Name = ResourceStringCache.GetString(123450158);
        this.modeTabPage.Size = new System.Drawing.Size(248, 59);
        this.modeTabPage.TabIndex = 0;
        this.modeTabPage.Text = ResourceStringCache.GetString(123450175);
        this.modeTabPage.UseVisualStyleBackColor = true;

        this.thirdToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.thirdToolStrip.Dock = DockStyle.Fill;
        this.thirdToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.thirdToolStrip.Items.AddRange(new ToolStripItem[] { this.firstModeButton, this.secondModeButton, this.thirdModeButton, this.modeSeparator, this.fourthModeButton});
        this.thirdToolStrip.Location = new System.Drawing.Point(0, 0);
        this.thirdToolStrip.Name = ResourceStringCache.GetString(123401581);
        this.thirdToolStrip.Padding = new Padding(0);
        this.thirdToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.thirdToolStrip.Size = new System.Drawing.Size(248, 59);
        this.thirdToolStrip.TabIndex = 8;
        this.thirdToolStrip.Text = ResourceStringCache.GetString(123401581);
        
        this.firstModeButton.AutoSize = false;
        this.firstModeButton.CheckOnClick = true;
        this.firstModeButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449530))));
        this.firstModeButton.ImageScaling = ToolStripItemImageScaling.None;
        this.firstModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.firstModeButton.Name = ResourceStringCache.GetString(123449669);
        this.firstModeButton.Size = new System.Drawing.Size(65, 50);
        this.firstModeButton.Text = ResourceStringCache.GetString(123349500);
        this.firstModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.firstModeButton.Click += new System.EventHandler(this.OnFirstModeClicked);
        
        this.secondModeButton.AutoSize = false;
        this.secondModeButton.CheckOnClick = true;
        this.secondModeButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123359885))));
        this.secondModeButton.ImageScaling = ToolStripItemImageScaling.None;
        this.secondModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.secondModeButton.Name = ResourceStringCache.GetString(123359914);
        this.secondModeButton.Size = new System.Drawing.Size(55, 50);
        this.secondModeButton.Text = ResourceStringCache.GetString(123349457);
        this.secondModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.secondModeButton.Click += new System.EventHandler(this.OnSecondModeClicked);
        
        this.thirdModeButton.AutoSize = false;
        this.thirdModeButton.CheckOnClick = true;
        this.thirdModeButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449710))));
        this.thirdModeButton.ImageScaling = ToolStripItemImageScaling.None;
        this.thirdModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.thirdModeButton.Name = ResourceStringCache.GetString(123449719);
        this.thirdModeButton.Size = new System.Drawing.Size(55, 50);
        this.thirdModeButton.Text = ResourceStringCache.GetString(123449606);
        this.thirdModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.thirdModeButton.Click += new System.EventHandler(this.OnThirdModeClicked);
        
        this.modeSeparator.Name = ResourceStringCache.GetString(123446438);
        this.modeSeparator.Size = new System.Drawing.Size(6, 59);
        
        this.fourthModeButton.AutoSize = false;
        this.fourthModeButton.CheckOnClick = true;
        this.fourthModeButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449619))));
        this.fourthModeButton.ImageScaling = ToolStripItemImageScaling.None;
        this.fourthModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.fourthModeButton.Name = ResourceStringCache.GetString(123449656);
        this.fourthModeButton.Size = new System.Drawing.Size(60, 50);
        this.fourthModeButton.Text = ResourceStringCache.GetString(123449795);
        this.fourthModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.fourthModeButton.Click += new System.EventHandler(this.OnFourthModeClicked);

        this.toolsTabControl.Controls.Add(this.toolsTabPage);
        this.toolsTabControl.Location = new System.Drawing.Point(425, 0);
        this.toolsTabControl.Name = ResourceStringCache.GetString(123387063);
        this.toolsTabControl.SelectedIndex = 0;
        this.toolsTabControl.Size = new System.Drawing.Size(280, 84);
        this.toolsTabControl.TabIndex = 55;
        
        this.toolsTabPage.Controls.Add(this.fourthToolStrip);
        this.toolsTabPage.Location = new System.Drawing.Point(4, 22);
        this.toolsTabPage.Name = ResourceStringCache.GetString(123387672);
        this.toolsTabPage.Size = new System.Drawing.Size(272, 58);
        this.toolsTabPage.TabIndex = 0;
        this.toolsTabPage.Text = ResourceStringCache.GetString(123449820);
        this.toolsTabPage.UseVisualStyleBackColor = true;

        this.fourthToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.fourthToolStrip.Dock = DockStyle.Fill;
        this.fourthToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.fourthToolStrip.Items.AddRange(new ToolStripItem[] {this.boundaryButton, this.puzzleButton, this.applyModeButton, this.toolsSeparator, this.measureButton, this.deleteCacheButton});
        this.fourthToolStrip.Location = new System.Drawing.Point(0, 0);
        this.fourthToolStrip.Name = ResourceStringCache.GetString(123449838);
        this.fourthToolStrip.Padding = new Padding(0);
        this.fourthToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.fourthToolStrip.Size = new System.Drawing.Size(272, 58);
        this.fourthToolStrip.TabIndex = 8;
        this.fourthToolStrip.Text = ResourceStringCache.GetString(123449838);
        
        this.boundaryButton.AutoSize = false;
        this.boundaryButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449853))));
        this.boundaryButton.ImageScaling = ToolStripItemImageScaling.None;
        this.boundaryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.boundaryButton.Name = ResourceStringCache.GetString(123449734);
        this.boundaryButton.Size = new System.Drawing.Size(50, 50);
        this.boundaryButton.Text = ResourceStringCache.GetString(123449749);
        this.boundaryButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.boundaryButton.Click += new System.EventHandler(this.OnBoundaryClicked);
        
        this.puzzleButton.AutoSize = false;
        this.puzzleButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449762))));
        this.puzzleButton.ImageScaling = ToolStripItemImageScaling.None;
        this.puzzleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.puzzleButton.Name = ResourceStringCache.GetString(123453000);
        this.puzzleButton.Size = new System.Drawing.Size(55, 50);
        this.puzzleButton.Text = ResourceStringCache.GetString(123373056);
        this.puzzleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.puzzleButton.Click += new System.EventHandler(this.OnPuzzleClicked);
        
        this.applyModeButton.AutoSize = false;
        this.applyModeButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123453020))));
        this.applyModeButton.ImageScaling = ToolStripItemImageScaling.None;
        this.applyModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.applyModeButton.Name = ResourceStringCache.GetString(123453049);
        this.applyModeButton.Size = new System.Drawing.Size(55, 50);
        this.applyModeButton.Text = ResourceStringCache.GetString(123360334);
        this.applyModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.applyModeButton.Click += new System.EventHandler(this.OnApplyModeClicked);
        
        this.toolsSeparator.Name = ResourceStringCache.GetString(123375341);
        this.toolsSeparator.Size = new System.Drawing.Size(6, 58);
        
        this.measureButton.AutoSize = false;
        this.measureButton.CheckOnClick = true;
        this.measureButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452940))));
        this.measureButton.ImageScaling = ToolStripItemImageScaling.None;
        this.measureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.measureButton.Name = ResourceStringCache.GetString(123452975);
        this.measureButton.Size = new System.Drawing.Size(55, 50);
        this.measureButton.Text = ResourceStringCache.GetString(123342089);
        this.measureButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.measureButton.CheckedChanged += new System.EventHandler(this.OnMeasureClicked);
        
        this.deleteCacheButton.AutoSize = false;
        this.deleteCacheButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452976))));
        this.deleteCacheButton.ImageScaling = ToolStripItemImageScaling.None;
        this.deleteCacheButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteCacheButton.Margin = new Padding(0, 0, 0, 2);
        this.deleteCacheButton.Name = ResourceStringCache.GetString(123453145);
        this.deleteCacheButton.Size = new System.Drawing.Size(45, 50);
        this.deleteCacheButton.Text = ResourceStringCache.GetString(123354355);
        this.deleteCacheButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.deleteCacheButton.Click += new System.EventHandler(this.OnOpenEditorClicked);
        
        this.thicknessButton.Location = new System.Drawing.Point(922, 57);
        this.thicknessButton.Name = ResourceStringCache.GetString(123380218);
        this.thicknessButton.Size = new System.Drawing.Size(101, 23);
        this.thicknessButton.TabIndex = 56;
        this.thicknessButton.Text = ResourceStringCache.GetString(123380218);
        this.thicknessButton.UseVisualStyleBackColor = true;
        this.thicknessButton.Visible = false;
        this.thicknessButton.Click += new System.EventHandler(this.OnThicknessClicked);

        this.thicknessTextBox.Location = new System.Drawing.Point(1029, 59);
        this.thicknessTextBox.Name = ResourceStringCache.GetString(123453160);
        this.thicknessTextBox.Size = new System.Drawing.Size(52, 20);
        this.thicknessTextBox.TabIndex = 59;
        this.thicknessTextBox.Text = ResourceStringCache.GetString(123453177);
        this.thicknessTextBox.Visible = false;

        this.thicknessCheckBox.AutoSize = true;
        this.thicknessCheckBox.Location = new System.Drawing.Point(922, 22);
        this.thicknessCheckBox.Name = ResourceStringCache.GetString(123453172);
        this.thicknessCheckBox.Size = new System.Drawing.Size(101, 17);
        this.thicknessCheckBox.TabIndex = 60;
        this.thicknessCheckBox.Text = ResourceStringCache.GetString(123453060);
        this.thicknessCheckBox.UseVisualStyleBackColor = true;
        this.thicknessCheckBox.Visible = false;
        this.thicknessCheckBox.CheckedChanged += new System.EventHandler(this.OnThicknessCheckedChanged);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.thicknessCheckBox);
        this.Controls.Add(this.thicknessTextBox);
        this.Controls.Add(this.thicknessButton);
        this.Controls.Add(this.toolsTabControl);
        this.Controls.Add(this.modeTabControl);
        this.Controls.Add(this.fileTabControl);
        this.Controls.Add(this.basicsTabControl);
        this.Name = ResourceStringCache.GetString(123453101);
        this.Size = new System.Drawing.Size(1152, 100);
        this.basicsTabControl.ResumeLayout(false);
        this.basicsTabPage.ResumeLayout(false);
        this.basicsTabPage.PerformLayout();
        this.mainToolStrip.ResumeLayout(false);
        this.mainToolStrip.PerformLayout();
        this.fileTabControl.ResumeLayout(false);
        this.fileTabPage.ResumeLayout(false);
        this.fileTabPage.PerformLayout();
        this.secondToolStrip.ResumeLayout(false);
        this.secondToolStrip.PerformLayout();
        this.modeTabControl.ResumeLayout(false);
        this.modeTabPage.ResumeLayout(false);
        this.modeTabPage.PerformLayout();
        this.thirdToolStrip.ResumeLayout(false);
        this.thirdToolStrip.PerformLayout();
        this.toolsTabControl.ResumeLayout(false);
        this.toolsTabPage.ResumeLayout(false);
        this.toolsTabPage.PerformLayout();
        this.fourthToolStrip.ResumeLayout(false);
        this.fourthToolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void ApplyModeToSelection(int layer)
    {
        for (int index = 0; index < this.Project.ModelData.EdgesByLayer[layer].Count(); index++)
        {
            if (this.Project.ModelData.EdgesByLayer[layer][index].IsLocked)
            {
                this.Project.ModelData.EdgesByLayer[layer][index].BoundaryFlag = ToolMode;
            }
        }
    }
}
