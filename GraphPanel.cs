/*
 * Plots a vertical profile of one chosen result quantity, taken at a horizontal position picked on
 * the main canvas, in a ZedGraph chart on a tab page. After LoadCurves hooks the canvas, a left
 * click stores the cursor's world X in clickX, attaches the context menu and replays the checked
 * series item. Each series handler unchecks the other items and calls
 * GraphDataBuilder.StartGraphBuild for that position and kind. It then copies the builder's static
 * output lists into this panel's fields and sets the pane tag and X-axis title. State is shared
 * through statics: validIndices and curveIndex here, mainForm and the curve lists on
 * GraphDataBuilder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

public sealed partial class GraphPanel : UserControl
{

	/// <summary>
	/// Sets GraphDataBuilder's static form reference, which the series handlers rely on because
	/// they never pass the form to StartGraphBuild. The curve list is cleared after styling, so the
	/// panel always starts with no curves.
	/// </summary>
	public GraphPanel(MainForm owner)
	{
		this.InitializeComponent();
		this.mainForm = owner;
		GraphDataBuilder.mainForm = owner;
		ChartStyler.ApplyChartStyle(this.zedGraph, 0, false);
		this.zedGraph.GraphPane.CurveList.Clear();
		this.zedGraph.GraphPane.Title.IsVisible = false;
		this.zedGraph.GraphPane.Y2Axis.IsVisible = false;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123372088);
		this.zedGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352267);
		// A MaxGrace of zero adds no margin above the largest value, so the auto-scaled axis ends
		// exactly at the data maximum.
		this.zedGraph.GraphPane.YAxis.Scale.MaxGrace = 0.0;
		this.zedGraph.GraphPane.Y2Axis.Scale.MaxGrace = 0.0;
		// The extra-result submenu is shown only when the owner's IsDemoMode flag is set when the panel
		// is created. A later change to the flag does not update it.
		this.extraMenuItem.Visible = owner.IsDemoMode;
	}

	/// <summary>
	/// Rebuilds the list of layer indices that pass GetIsVisible() and hooks the canvas mouse
	/// handler, so a left click on the model view sets the profile position. The shear series is
	/// checked by default, so the first click plots shear.
	/// </summary>
	public void LoadCurves()
	{
		// Clearing first resets the curves and axis titles before the visible-layer list is
		// rebuilt.
		this.ClearGraph();
		// Holds positions in mainForm.Layers, not a count. For example, with four layers and layer
		// 1 hidden the list becomes [0, 2, 3]. The list is replaced on every call and is passed to
		// GraphPaneState.Capture on double-click.
		GraphPanel.validIndices = new List<int>();
		for (int num = 0; num < this.mainForm.Layers.Count; num++)
		{
			if (this.mainForm.Layers[num].GetIsVisible())
			{
				GraphPanel.validIndices.Add(num);
			}
		}
		// Nothing is plotted here; the first plot waits for a left click on the canvas.
		this.mainForm.Canvas.MouseDown += this.OnGraphMouseDown;
		this.shearMenuItem.Checked = true;
	}

	/// <summary>
	/// Detaching the context menu means a right-click on the chart shows no menu until the next
	/// canvas pick attaches it again. AxisChange recomputes the scales for the now-empty pane, and
	/// Invalidate repaints it.
	/// </summary>
	public void ClearGraph()
	{
		HistoryCleaner.Outlines = new List<List<PointF>>();
		this.zedGraph.ContextMenuStrip = null;
		this.zedGraph.GraphPane.CurveList.Clear();
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123372088);
		this.zedGraph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123352267);
		this.zedGraph.AxisChange();
		this.zedGraph.Invalidate();
	}

	/// <summary>
	/// Leaves selectedItem's own Checked state untouched and clears it on each of the other fifteen
	/// series items. After a call, at most one of them can stay checked. A null argument returns
	/// without changing anything.
	/// </summary>
	public void UncheckOtherItems(ToolStripMenuItem selectedItem)
	{
		if (selectedItem == null)
		{
			return;
		}
		if (selectedItem != this.densityMenuItem)
		{
			this.densityMenuItem.Checked = false;
		}
		if (selectedItem != this.poissonMenuItem)
		{
			this.poissonMenuItem.Checked = false;
		}
		if (selectedItem != this.shearMenuItem)
		{
			this.shearMenuItem.Checked = false;
		}
		if (selectedItem != this.vsMenuItem)
		{
			this.vsMenuItem.Checked = false;
		}
		if (selectedItem != this.dampingMenuItem)
		{
			this.dampingMenuItem.Checked = false;
		}
		if (selectedItem != this.xAccMenuItem)
		{
			this.xAccMenuItem.Checked = false;
		}
		if (selectedItem != this.yAccMenuItem)
		{
			this.yAccMenuItem.Checked = false;
		}
		if (selectedItem != this.sxxMenuItem)
		{
			this.sxxMenuItem.Checked = false;
		}
		if (selectedItem != this.syyMenuItem)
		{
			this.syyMenuItem.Checked = false;
		}
		if (selectedItem != this.sxyMenuItem)
		{
			this.sxyMenuItem.Checked = false;
		}
		if (selectedItem != this.epsMenuItem)
		{
			this.epsMenuItem.Checked = false;
		}
		if (selectedItem != this.extraResult1MenuItem)
		{
			this.extraResult1MenuItem.Checked = false;
		}
		if (selectedItem != this.extraResult2MenuItem)
		{
			this.extraResult2MenuItem.Checked = false;
		}
		if (selectedItem != this.extraResult3MenuItem)
		{
			this.extraResult3MenuItem.Checked = false;
		}
		if (selectedItem != this.extraResult4MenuItem)
		{
			this.extraResult4MenuItem.Checked = false;
		}
	}

	/// <summary>
	/// Runs from a menu click or, with null arguments, from ApplyCheckedSeries. StartGraphBuild
	/// must come before the field copies, because they read the builder's static results from this
	/// build.
	/// </summary>
	private void OnDensityClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.densityMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Density);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		// Density leaves markerPoints as it was. Only the shear, Vs and damping handlers copy
		// markerCurve.
		this.zedGraph.GraphPane.Tag = ToolKind.VertDensity;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123440526);
	}

	private void OnPoissonClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.poissonMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Poisson);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertPoisson;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123440532);
	}

	private void OnShearClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.shearMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Shear);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.markerPoints = GraphDataBuilder.markerCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertShear;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123352212);
	}

	private void OnVsClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.vsMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Vs);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.markerPoints = GraphDataBuilder.markerCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertVs;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123440570);
	}

	private void OnDampingClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.dampingMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Damping);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.markerPoints = GraphDataBuilder.markerCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertDamping;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123352413);
	}

	private void OnXAccClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.xAccMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.XAcc);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertXAcc;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439682);
	}

	private void OnYAccClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.yAccMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.YAcc);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertYAcc;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439721);
	}

	private void OnSxxClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.sxxMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Sxx);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertSxx;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439728);
	}

	private void OnSyyClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.syyMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Syy);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertSyy;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439621);
	}

	private void OnSxyClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.sxyMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Sxy);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertSxy;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439658);
	}

	private void OnEpsClick(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.epsMenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.Eps);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertEps;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439679);
	}

	/// <summary>
	/// The four extra-result handlers set the pane Tag to VertEps, the same value as the strain
	/// handler. Only the axis title tells them apart on the pane.
	/// </summary>
	private void OnExtraResult1Click(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.extraResult1MenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.ExtraResult1);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertEps;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123394052);
	}

	private void OnExtraResult2Click(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.extraResult2MenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.ExtraResult2);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertEps;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123394066);
	}

	private void OnExtraResult3Click(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.extraResult3MenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.ExtraResult3);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertEps;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439817);
	}

	private void OnExtraResult4Click(object sender, EventArgs e)
	{
		this.UncheckOtherItems(this.extraResult4MenuItem);
		GraphDataBuilder.StartGraphBuild(this.clickX, GraphDataBuilder.ResultKind.ExtraResult4);
		this.curveLists = GraphDataBuilder.curveData;
		this.sourcePoints = GraphDataBuilder.sourceCurve;
		this.zedGraph.GraphPane.Tag = ToolKind.VertEps;
		this.zedGraph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123439853);
	}

	/// <summary>
	/// Only a left click made while ActiveSelection has a current element starts a plot. Other
	/// buttons, or a click with nothing selected, leave the chart unchanged.
	/// </summary>
	public void OnGraphMouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left && ActiveSelection.CurrentElement != null)
		{
			// Attaching the menu here makes the series menu available only after the first
			// successful pick.
			this.zedGraph.ContextMenuStrip = this.graphContextMenu;
			this.clickX = this.mainForm.CursorWorldPoint.X;
			this.ApplyCheckedSeries();
		}
	}

	/// <summary>
	/// Moves the cursor overlay to clickX and then rebuilds the checked series at that position.
	/// The first checked item found in this order runs, and its UncheckOtherItems call clears all
	/// the others, so the later tests fail. For example, if shear is checked, only OnShearClick
	/// runs.
	/// </summary>
	public void ApplyCheckedSeries()
	{
		CursorOverlay.EnableCursor(this.clickX, true);
		if (this.densityMenuItem.Checked)
		{
			this.OnDensityClick(null, null);
		}
		if (this.poissonMenuItem.Checked)
		{
			this.OnPoissonClick(null, null);
		}
		if (this.shearMenuItem.Checked)
		{
			this.OnShearClick(null, null);
		}
		if (this.vsMenuItem.Checked)
		{
			this.OnVsClick(null, null);
		}
		if (this.dampingMenuItem.Checked)
		{
			this.OnDampingClick(null, null);
		}
		if (this.xAccMenuItem.Checked)
		{
			this.OnXAccClick(null, null);
		}
		if (this.yAccMenuItem.Checked)
		{
			this.OnYAccClick(null, null);
		}
		if (this.sxxMenuItem.Checked)
		{
			this.OnSxxClick(null, null);
		}
		if (this.syyMenuItem.Checked)
		{
			this.OnSyyClick(null, null);
		}
		if (this.sxyMenuItem.Checked)
		{
			this.OnSxyClick(null, null);
		}
		if (this.epsMenuItem.Checked)
		{
			this.OnEpsClick(null, null);
		}
	}

	/// <summary>
	/// Opens the settings dialog modally, with this panel as its owner.
	/// </summary>
	private void OnSettingsClick(object sender, EventArgs e)
	{
		new SettingsForm(this.mainForm).ShowDialog(this);
	}

	/// <summary>
	/// The two button tests are independent. A left double-click opens the detail dialog only when
	/// the pane holds at least one curve. A middle double-click restores the scale whatever the
	/// pane holds.
	/// </summary>
	private void OnGraphDoubleClick(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left && this.zedGraph.GraphPane.CurveList.Count > 0)
		{
            // Passes a snapshot of the pane together with the shared validIndices, curveIndex and
            // the picked clickX, so the dialog sees the same profile position.
            DetailDialog dialog = new DetailDialog(this.mainForm, GraphPaneState.Capture(this.zedGraph, GraphPanel.validIndices, GraphPanel.curveIndex, this.clickX), -1);
			dialog.ShowDialog(this);
		}
		if (e.Button == MouseButtons.Middle)
		{
			GraphPane graphPane = this.zedGraph.GraphPane;
			// RestoreScale returns the pane to its automatic scale, undoing any zoom or pan.
			this.zedGraph.RestoreScale(graphPane);
		}
	}

	/// <summary>
	/// The components container owns graphContextMenu, because the menu was created with it, so
	/// disposing components also disposes the menu.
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
	/// Builds the tab control that holds the chart and the context menu: settings, a separator,
	/// then the material, acceleration, stress, strain and extra submenus. All eleven items under
	/// the first four submenus toggle their check on click, while the four extra-result items do
	/// not. Setting IsShowContextMenu to false turns off ZedGraph's built-in menu, so only
	/// graphContextMenu appears, and only once it has been attached.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.tabControl = new TabControl();
		this.graphTabPage = new TabPage();
		this.zedGraph = new ZedGraphControl();
		this.graphContextMenu = new ContextMenuStrip(this.components);
		this.settingsMenuItem = new ToolStripMenuItem();
		this.settingsSeparator = new ToolStripSeparator();
		this.materialMenuItem = new ToolStripMenuItem();
		this.densityMenuItem = new ToolStripMenuItem();
		this.poissonMenuItem = new ToolStripMenuItem();
		this.shearMenuItem = new ToolStripMenuItem();
		this.vsMenuItem = new ToolStripMenuItem();
		this.dampingMenuItem = new ToolStripMenuItem();
		this.accelerationMenuItem = new ToolStripMenuItem();
		this.xAccMenuItem = new ToolStripMenuItem();
		this.yAccMenuItem = new ToolStripMenuItem();
		this.stressMenuItem = new ToolStripMenuItem();
		this.sxxMenuItem = new ToolStripMenuItem();
		this.syyMenuItem = new ToolStripMenuItem();
		this.sxyMenuItem = new ToolStripMenuItem();
		this.strainMenuItem = new ToolStripMenuItem();
		this.epsMenuItem = new ToolStripMenuItem();
		this.extraMenuItem = new ToolStripMenuItem();
		this.extraResult1MenuItem = new ToolStripMenuItem();
		this.extraResult2MenuItem = new ToolStripMenuItem();
		this.extraResult3MenuItem = new ToolStripMenuItem();
		this.extraResult4MenuItem = new ToolStripMenuItem();
		this.tabControl.SuspendLayout();
		this.graphTabPage.SuspendLayout();
		this.graphContextMenu.SuspendLayout();
		base.SuspendLayout();
		this.tabControl.Controls.Add(this.graphTabPage);
		this.tabControl.Dock = DockStyle.Fill;
		this.tabControl.Location = new Point(0, 0);
		this.tabControl.Name = ResourceStringCache.GetString(123387063);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new Size(250, 500);
		this.tabControl.TabIndex = 145;
		this.graphTabPage.Controls.Add(this.zedGraph);
		this.graphTabPage.Location = new Point(4, 22);
		this.graphTabPage.Name = ResourceStringCache.GetString(123387672);
		this.graphTabPage.Padding = new Padding(3);
		this.graphTabPage.Size = new Size(242, 474);
		this.graphTabPage.TabIndex = 4;
		this.graphTabPage.Text = ResourceStringCache.GetString(123439758);
		this.graphTabPage.UseVisualStyleBackColor = true;
		this.zedGraph.Dock = DockStyle.Fill;
		this.zedGraph.IsShowContextMenu = false;
		this.zedGraph.Location = new Point(3, 3);
		this.zedGraph.Name = ResourceStringCache.GetString(123396723);
		this.zedGraph.PointDateFormat = ResourceStringCache.GetString(123381830);
		this.zedGraph.PointValueFormat = ResourceStringCache.GetString(123381830);
		this.zedGraph.ScrollGrace = 0.0;
		this.zedGraph.ScrollMaxX = 0.0;
		this.zedGraph.ScrollMaxY = 0.0;
		this.zedGraph.ScrollMaxY2 = 0.0;
		this.zedGraph.ScrollMinX = 0.0;
		this.zedGraph.ScrollMinY = 0.0;
		this.zedGraph.ScrollMinY2 = 0.0;
		this.zedGraph.Size = new Size(236, 468);
		this.zedGraph.TabIndex = 10;
		this.zedGraph.MouseDoubleClick += this.OnGraphDoubleClick;
		this.graphContextMenu.Items.AddRange(new ToolStripItem[]
		{
			this.settingsMenuItem,
			this.settingsSeparator,
			this.materialMenuItem,
			this.accelerationMenuItem,
			this.stressMenuItem,
			this.strainMenuItem,
			this.extraMenuItem
		});
		this.graphContextMenu.Name = ResourceStringCache.GetString(123439760);
		this.graphContextMenu.Size = new Size(181, 164);
		this.settingsMenuItem.Name = ResourceStringCache.GetString(123439781);
		this.settingsMenuItem.Size = new Size(180, 22);
		this.settingsMenuItem.Text = ResourceStringCache.GetString(123439951);
		this.settingsMenuItem.Click += this.OnSettingsClick;
		this.settingsSeparator.Name = ResourceStringCache.GetString(123375341);
		this.settingsSeparator.Size = new Size(177, 6);
		this.materialMenuItem.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.densityMenuItem,
			this.poissonMenuItem,
			this.shearMenuItem,
			this.vsMenuItem,
			this.dampingMenuItem
		});
		this.materialMenuItem.Name = ResourceStringCache.GetString(123439964);
		this.materialMenuItem.Size = new Size(180, 22);
		this.materialMenuItem.Text = ResourceStringCache.GetString(123371634);
		this.densityMenuItem.CheckOnClick = true;
		this.densityMenuItem.Name = ResourceStringCache.GetString(123439986);
		this.densityMenuItem.Size = new Size(153, 22);
		this.densityMenuItem.Text = ResourceStringCache.GetString(123403817);
		this.densityMenuItem.Click += this.OnDensityClick;
		this.poissonMenuItem.CheckOnClick = true;
		this.poissonMenuItem.Name = ResourceStringCache.GetString(123439872);
		this.poissonMenuItem.Size = new Size(153, 22);
		this.poissonMenuItem.Text = ResourceStringCache.GetString(123403523);
		this.poissonMenuItem.Click += this.OnPoissonClick;
		this.shearMenuItem.CheckOnClick = true;
		this.shearMenuItem.Name = ResourceStringCache.GetString(123439894);
		this.shearMenuItem.Size = new Size(153, 22);
		this.shearMenuItem.Text = ResourceStringCache.GetString(123401327);
		this.shearMenuItem.Click += this.OnShearClick;
		this.vsMenuItem.CheckOnClick = true;
		this.vsMenuItem.Name = ResourceStringCache.GetString(123439910);
		this.vsMenuItem.Size = new Size(153, 22);
		this.vsMenuItem.Text = ResourceStringCache.GetString(123439921);
		this.vsMenuItem.Click += this.OnVsClick;
		this.dampingMenuItem.CheckOnClick = true;
		this.dampingMenuItem.Name = ResourceStringCache.GetString(123440069);
		this.dampingMenuItem.Size = new Size(153, 22);
		this.dampingMenuItem.Text = ResourceStringCache.GetString(123401331);
		this.dampingMenuItem.Click += this.OnDampingClick;
		this.accelerationMenuItem.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.xAccMenuItem,
			this.yAccMenuItem
		});
		this.accelerationMenuItem.Name = ResourceStringCache.GetString(123440107);
		this.accelerationMenuItem.Size = new Size(180, 22);
		this.accelerationMenuItem.Text = ResourceStringCache.GetString(123393014);
		this.xAccMenuItem.CheckOnClick = true;
		this.xAccMenuItem.Name = ResourceStringCache.GetString(123440003);
		this.xAccMenuItem.Size = new Size(152, 22);
		this.xAccMenuItem.Text = ResourceStringCache.GetString(123392342);
		this.xAccMenuItem.Click += this.OnXAccClick;
		this.yAccMenuItem.CheckOnClick = true;
		this.yAccMenuItem.Name = ResourceStringCache.GetString(123440028);
		this.yAccMenuItem.Size = new Size(152, 22);
		this.yAccMenuItem.Text = ResourceStringCache.GetString(123392377);
		this.yAccMenuItem.Click += this.OnYAccClick;
		this.stressMenuItem.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.sxxMenuItem,
			this.syyMenuItem,
			this.sxyMenuItem
		});
		this.stressMenuItem.Name = ResourceStringCache.GetString(123440045);
		this.stressMenuItem.Size = new Size(180, 22);
		this.stressMenuItem.Text = ResourceStringCache.GetString(123399769);
		this.sxxMenuItem.CheckOnClick = true;
		this.sxxMenuItem.Name = ResourceStringCache.GetString(123439168);
		this.sxxMenuItem.Size = new Size(99, 22);
		this.sxxMenuItem.Text = ResourceStringCache.GetString(123439186);
		this.sxxMenuItem.Click += this.OnSxxClick;
		this.syyMenuItem.CheckOnClick = true;
		this.syyMenuItem.Name = ResourceStringCache.GetString(123439215);
		this.syyMenuItem.Size = new Size(99, 22);
		this.syyMenuItem.Text = ResourceStringCache.GetString(123439225);
		this.syyMenuItem.Click += this.OnSyyClick;
		this.sxyMenuItem.CheckOnClick = true;
		this.sxyMenuItem.Name = ResourceStringCache.GetString(123439222);
		this.sxyMenuItem.Size = new Size(99, 22);
		this.sxyMenuItem.Text = ResourceStringCache.GetString(123439104);
		this.sxyMenuItem.Click += this.OnSxyClick;
		this.strainMenuItem.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.epsMenuItem
		});
		this.strainMenuItem.Name = ResourceStringCache.GetString(123439133);
		this.strainMenuItem.Size = new Size(180, 22);
		this.strainMenuItem.Text = ResourceStringCache.GetString(123372887);
		this.epsMenuItem.CheckOnClick = true;
		this.epsMenuItem.Name = ResourceStringCache.GetString(123439167);
		this.epsMenuItem.Size = new Size(103, 22);
		this.epsMenuItem.Text = ResourceStringCache.GetString(123381999);
		this.epsMenuItem.Click += this.OnEpsClick;
		this.extraMenuItem.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.extraResult1MenuItem,
			this.extraResult2MenuItem,
			this.extraResult3MenuItem,
			this.extraResult4MenuItem
		});
		this.extraMenuItem.Name = ResourceStringCache.GetString(123439305);
		this.extraMenuItem.Size = new Size(180, 22);
		this.extraMenuItem.Text = ResourceStringCache.GetString(123396275);
		this.extraResult1MenuItem.Name = ResourceStringCache.GetString(123439341);
		this.extraResult1MenuItem.Size = new Size(194, 22);
		this.extraResult1MenuItem.Text = ResourceStringCache.GetString(123395714);
		this.extraResult1MenuItem.Click += this.OnExtraResult1Click;
		this.extraResult2MenuItem.Name = ResourceStringCache.GetString(123439359);
		this.extraResult2MenuItem.Size = new Size(194, 22);
		this.extraResult2MenuItem.Text = ResourceStringCache.GetString(123395756);
		this.extraResult2MenuItem.Click += this.OnExtraResult2Click;
		this.extraResult3MenuItem.Name = ResourceStringCache.GetString(123439241);
		this.extraResult3MenuItem.Size = new Size(194, 22);
		this.extraResult3MenuItem.Text = ResourceStringCache.GetString(123399873);
		this.extraResult3MenuItem.Click += this.OnExtraResult3Click;
		this.extraResult4MenuItem.Name = ResourceStringCache.GetString(123439259);
		this.extraResult4MenuItem.Size = new Size(194, 22);
		this.extraResult4MenuItem.Text = ResourceStringCache.GetString(123395914);
		this.extraResult4MenuItem.Click += this.OnExtraResult4Click;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.tabControl);
		base.Name = ResourceStringCache.GetString(123439253);
		base.Size = new Size(250, 500);
		this.tabControl.ResumeLayout(false);
		this.graphTabPage.ResumeLayout(false);
		this.graphContextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
