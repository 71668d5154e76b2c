/*
 * A toolbar of five tab strips whose buttons switch the main form's edit mode, start new
 * documents, open dialogs and toggle result panels. Every handler works through the static
 * Context, a MainForm, and none of them guards against Context being null. A mode handler
 * typically sets Context.CurrentEditMode, picks the canvas context menu, activates or deactivates
 * PolygonSelector, sets ModelPart item values, calls Context.Renderer.ShowPage(0) and resets the
 * chart view. Most mode handlers do nothing while the model has no nodes. The detail, history,
 * editor and chart toggles keep four open flags and enable or disable each other's buttons, and
 * closing the detail or history panel also closes the editor panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class ModelWorkspace : UserControl
{
    /// <summary>
    /// Builds the controls only and never reads Context, so the control can be created before
    /// Context is assigned.
    /// </summary>
    public ModelWorkspace()
    {
        InitializeComponent();
    }

    /// <summary>
    /// With an empty model this goes straight to the grid settings dialog. Otherwise it first asks
    /// for confirmation, and only a Yes answer resets the document before the same setup steps run.
    /// </summary>
    public void OnNewModelClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            ConfirmDialog dialog = new ConfirmDialog(ResourceStringCache.GetString(123357608), Messages.Title, MessageBoxIcon.Question);
            dialog.AddContent(new string[]
            {
                ResourceStringCache.GetString(123360895),
                ResourceStringCache.GetString(123360885)
            });
            dialog.AddContent(ResourceStringCache.GetString(123360780), true);
            // The dialog is modal, so GetChoice and IsOptionChecked are read only after it closes,
            // and both IsOptionChecked calls return the same state.
            dialog.ShowDialog(this);
            // Any answer other than Yes leaves the document unchanged and reaches the return below
            // without opening the settings dialog.
            if (dialog.GetChoice() == ConfirmChoice.Yes)
            {
                // The list reference is taken before ResetDocument and assigned back afterwards
                // only when the option is left unchecked. With the option checked, ExtraSections
                // keeps whatever ResetDocument leaves in it.
                List<Shape> list = null;
                if (!dialog.IsOptionChecked())
                {
                    list = Context.ExtraSections;
                }
                DocumentResetter.ResetDocument();
                if (!dialog.IsOptionChecked())
                {
                    Context.ExtraSections = list;
                    // Here the polyline menu item is checked only when the sections are kept.
                    // OnNewBlockModelClick checks it again after its settings dialog.
                    Context.PolylineModeItem.Checked = true;
                } // End if

                new GridSettingsForm(Context).ShowDialog(this);
                // The last argument is 100 for every kind set here, unlike the 25 and 15 that
                // OnGridClick passes for Grid and Region.
                ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
                ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
                Context.Renderer.ShowPage(0);
            }
            return;
        } // End if

        // This is the empty-model path: the same setup as after a confirmed reset, but with no
        // prompt and nothing to preserve.
        new GridSettingsForm(Context).ShowDialog(this);
        ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
        Context.Renderer.ShowPage(0);
    }

    /// <summary>
    /// Follows OnNewModelClick step for step, but uses GridSettingsForm2, also turns on the Block
    /// item, and checks PolylineModeItem after the settings dialog on every path.
    /// </summary>
    public void OnNewBlockModelClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            ConfirmDialog dialog = new ConfirmDialog(ResourceStringCache.GetString(123357608), Messages.Title, MessageBoxIcon.Question);
            dialog.AddContent(new string[]
            {
                ResourceStringCache.GetString(123360895),
                ResourceStringCache.GetString(123360885)
            });
            dialog.AddContent(ResourceStringCache.GetString(123360780), true);
            dialog.ShowDialog(this);
            if (dialog.GetChoice() == ConfirmChoice.Yes)
            {
                List<Shape> list = null;
                if (!dialog.IsOptionChecked())
                {
                    list = Context.ExtraSections;
                } // End if

                DocumentResetter.ResetDocument();
                if (!dialog.IsOptionChecked())
                {
                    Context.ExtraSections = list;
                    Context.PolylineModeItem.Checked = true;
                } // End if

                GridSettingsForm2 settingsForm = new GridSettingsForm2(Context);
                settingsForm.ShowDialog(this);
                ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
                ModelPart.SetItemValue(0, ToolKind.Block, true, 100);
                ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
                Context.PolylineModeItem.Checked = true;
                Context.Renderer.ShowPage(0);
            }
            return;
        } // End if

        GridSettingsForm2 form = new GridSettingsForm2(Context);
        form.ShowDialog(this);
        ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Block, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
        Context.PolylineModeItem.Checked = true;
        Context.Renderer.ShowPage(0);
    }

    /// <summary>
    /// Enters Simulate mode only when nodes exist. Before turning on the Model, Grid, Block and
    /// Polyline items, it applies element states when a region filter is active and starts the
    /// export and the capture worker.
    /// </summary>
    public void OnSimulateClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            Context.CurrentEditMode = MainForm.EditMode.Simulate;
            // The canvas gets the select tool's context menu, the same one OnRegionClick attaches.
            Context.Canvas.ContextMenuStrip = Context.SelectTool.CanvasContextMenu;
            PolygonSelector.Deactivate();
            if (Context.IsRegionFiltered)
            {
                PostProcessor.ApplyElementStates(Context);
            } // End if

            new SessionManager();
            SessionManager.StartExport(true, true);
            new GridHistory();
            GridHistory.StartCaptureWorker();
            StatusUpdater.UpdateStatusText();
            ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Block, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
            Context.PolylineModeItem.Checked = true;
            // Registers every extra section's name in UsedNames. OnRegionClick, OnGridEditClick,
            // OnOutputClick and OnDataClick repeat this step.
            foreach (Shape current in Context.ExtraSections)
            {
                Context.UsedNames.Add(current.Name);
            }
            Context.Renderer.ShowPage(0);
            ChartViewModes.ResetPanelLayout();
        } // End if
    }

    /// <summary>
    /// Unlike the other mode handlers, this one runs even with no nodes. It activates the polygon
    /// selector and turns the Region item on and the Model item off, then keeps the menu check
    /// marks in step with that.
    /// </summary>
    public void OnRegionClick(object sender, EventArgs e)
    {
        Context.CurrentEditMode = MainForm.EditMode.Region;
        Context.Canvas.ContextMenuStrip = Context.SelectTool.CanvasContextMenu;
        PolygonSelector.Activate(true, true, true, true);
        Context.SelectionToggleLabel.Visible = true;
        Context.ZoomToggleLabel.Visible = true;
        if (Context.IsRegionFiltered)
        {
            PostProcessor.ApplyElementStates(Context);
        }
        new SessionManager();
        SessionManager.StartExport(true, true);
        ModelPart.SetItemValue(0, ToolKind.Region, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Model, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
        Context.Renderer.ShowPage(0);
        Context.ShowModelItem.Checked = false;
        Context.ShowRegionItem.Checked = true;
        Context.PolylineModeItem.Checked = true;
        foreach (Shape current in Context.ExtraSections)
        {
            Context.UsedNames.Add(current.Name);
        }
        // A fresh list holding the same Shape objects, so adding or removing entries in
        // SavedShapes does not change ExtraSections itself.
        Context.SelectTool.SavedShapes = new List<Shape>();
        foreach (Shape current2 in Context.ExtraSections)
        {
            Context.SelectTool.SavedShapes.Add(current2);
        }
        ChartViewModes.ResetView(Context.SelectTool);
    }

    /// <summary>
    /// Mark mode clears the canvas context menu, so right-clicking the canvas shows no menu, and
    /// starts DocumentCommands before the Mark item is shown.
    /// </summary>
    public void OnMarkClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            Context.CurrentEditMode = MainForm.EditMode.Mark;
            Context.Canvas.ContextMenuStrip = null;
            PolygonSelector.Deactivate();
            new DocumentCommands();
            DocumentCommands.Start();
            ModelPart.SetItemValue(0, ToolKind.Mark, true, 100);
            Context.Renderer.ShowPage(0);
            Context.ShowMarkItem.Checked = true;
            ChartViewModes.ResetView(Context.ZoomToolState);
        } // End if
    }

    /// <summary>
    /// Opens a modal settings dialog with no node check and no change to the edit mode.
    /// </summary>
    public void OnSettingsClick(object sender, EventArgs e)
    {
        SettingsDialog dialog = new SettingsDialog(Context);
        dialog.ShowDialog(this);
    }

    /// <summary>
    /// Grid mode hides the Model and Polyline items and shows Boundary and Lithology at 100, Grid
    /// at 25 and Region at 15.
    /// </summary>
    public void OnGridClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count > 0)
        {
            Context.CurrentEditMode = MainForm.EditMode.Grid;
            // The colour menu is rebuilt before it is attached to the canvas. It is rebuilt again
            // at the end, after the item values and the view have changed.
            Context.PanToolState.RebuildColorMenu();
            Context.Canvas.ContextMenuStrip = Context.PanToolState.ColorMenu;
            PolygonSelector.Deactivate();
            if (Context.IsRegionFiltered)
            {
                PostProcessor.ApplyElementStates(Context);
            } // End if

            new SessionManager();
            SessionManager.StartExport(true, true);
            ModelPart.SetItemValue(0, ToolKind.Model, false, 100);
            ModelPart.SetItemValue(0, ToolKind.Polyline, false, 100);
            ModelPart.SetItemValue(0, ToolKind.Boundary, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Grid, true, 25);
            ModelPart.SetItemValue(0, ToolKind.Region, true, 15);
            ModelPart.SetItemValue(0, ToolKind.Lithology, true, 100);
            Context.Renderer.ShowPage(0);
            ChartViewModes.ResetView(Context.PanToolState);
            Context.PolylineModeItem.Checked = false;
            Context.PanToolState.RebuildColorMenu();
        } // End if
    }

    public void OnOptionsClick(object sender, EventArgs e)
    {
        var listener = new CurveListener(Context);
        listener.ShowDialog(this);
    }

    public void OnToolsClick(object sender, EventArgs e)
    {
        var sampleGridForm = new SampleGridForm(Context);
        sampleGridForm.ShowDialog(this);
    }

    /// <summary>
    /// Water-table mode starts the Recorder, shows the WaterTable item and resets the view to the
    /// line tool. Unlike the other modes, it makes no ShowPage call of its own.
    /// </summary>
    public void OnWaterTableClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            Context.CurrentEditMode = MainForm.EditMode.WaterTable;
            Context.Canvas.ContextMenuStrip = null;
            PolygonSelector.Deactivate();
            new Recorder();
            Recorder.Start();
            ModelPart.SetItemValue(0, ToolKind.WaterTable, true, 100);
            // Both flags passed to the second polygon overlay are false.
            PolygonOverlay2.EnableWithVertices(false, false);
            ChartViewModes.ResetView(Context.LineToolState);
        } // End if
    }

    /// <summary>
    /// Fix mode starts the grid persistence write worker, shows the Fix item, hides Polyline and
    /// unchecks the polyline menu item.
    /// </summary>
    public void OnGridEditClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            Context.CurrentEditMode = MainForm.EditMode.Fix;
            Context.Canvas.ContextMenuStrip = null;
            PolygonSelector.Deactivate();
            if (Context.IsRegionFiltered)
            {
                PostProcessor.ApplyElementStates(Context);
            } // End if

            new GridPersistence();
            GridPersistence.StartWriteWorker();
            ModelPart.SetItemValue(0, ToolKind.Fix, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Polyline, false, 100);
            Context.Renderer.ShowPage(0);
            foreach (Shape current in Context.ExtraSections)
            {
                Context.UsedNames.Add(current.Name);
            }
            Context.PolylineModeItem.Checked = false;
            Context.ShowFixItem.Checked = true;
            ChartViewModes.ResetView(Context.PointToolState);
        } // End if
    }

    public void OnPreferencesClick(object sender, EventArgs e)
    {
        var preferencesDialog = new PreferencesDialog(Context);
        preferencesDialog.ShowDialog(this);
    }

    /// <summary>
    /// Output mode starts the same write worker as OnGridEditClick, but turns on the OutNum and
    /// SliceNum items and their menu check marks.
    /// </summary>
    public void OnOutputClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            Context.CurrentEditMode = MainForm.EditMode.Output;
            Context.Canvas.ContextMenuStrip = null;
            PolygonSelector.Deactivate();
            if (Context.IsRegionFiltered)
            {
                PostProcessor.ApplyElementStates(Context);
            } // End if

            new GridPersistence();
            GridPersistence.StartWriteWorker();
            ModelPart.SetItemValue(0, ToolKind.OutNum, true, 100);
            ModelPart.SetItemValue(0, ToolKind.SliceNum, true, 100);
            Context.Renderer.ShowPage(0);
            Context.ShowOutputNumbersItem.Checked = true;
            Context.ShowSliceNumbersItem.Checked = true;
            foreach (Shape current in Context.ExtraSections)
            {
                Context.UsedNames.Add(current.Name);
            }
            ChartViewModes.ResetView(Context.MeasureToolState);
        } // End if
    }

    /// <summary>
    /// Opens the chart form modally with no node check. Element states are applied first only when
    /// a region filter is active.
    /// </summary>
    public void OnEditClick(object sender, EventArgs e)
    {
        if (Context.IsRegionFiltered)
        {
            PostProcessor.ApplyElementStates(Context);
        } // End if
        new ChartForm(Context).ShowDialog(this);
    }

    /// <summary>
    /// Picks the solver result mode from the report items, then opens the job form modelessly and
    /// disables the analysis menu, four block buttons and all five tab controls. No method of this
    /// class re-enables OutputButton, EditButton, PropertiesButton, AboutButton or ResultTabControl
    /// afterwards.
    /// </summary>
    public void OnPropertiesClick(object sender, EventArgs e)
    {
        if (Context.ModelData.Nodes.Count() > 0)
        {
            if (Context.IsRegionFiltered)
            {
                PostProcessor.ApplyElementStates(Context);
            } // End if
            var jobGridForm = new JobGridForm(Context);
            int total = 0;
            // Sums Id() over every report item whose name differs from one resource string. For
            // example, ids 0 and 0 give 0, which selects Elastic, while ids 2 and 3 give 5, which
            // selects Equivalent.
            foreach (StochasticVariable item in Context.ReportItems)
            {
                if (item.Name() != ResourceStringCache.GetString(123399939))
                {
                    total += item.Id();
                }
            }
            if (total == 0)
            {
                SolverRunner.mode = SolverRunner.ResultMode.Elastic;
                jobGridForm.actionTabs.TabPages[0].Text = ResourceStringCache.GetString(123360800);
            }
            else
            {
                SolverRunner.mode = SolverRunner.ResultMode.Equivalent;
                jobGridForm.actionTabs.TabPages[0].Text = ResourceStringCache.GetString(123360972);
            }
            Context.AnalysisMenu.Enabled = false;
            this.OutputButton.Enabled = false;
            this.EditButton.Enabled = false;
            this.PropertiesButton.Enabled = false;
            this.AboutButton.Enabled = false;
            this.ModelTabControl.Enabled = false;
            this.PropertyTabControl.Enabled = false;
            this.GridTabControl.Enabled = false;
            this.ResultTabControl.Enabled = false;
            // Show rather than ShowDialog, so this call returns at once. The disabled controls are
            // what keep the user from starting a second run meanwhile.
            jobGridForm.Show(this);
        }
    }

    public void OnAboutClick(object sender, EventArgs e)
    {
        var aboutForm = new MainForm2(Context);
        aboutForm.ShowDialog(this);
    }

    /// <summary>
    /// Registers the extra section names before opening the item editor in Add mode. The editor
    /// therefore sees every current section name as already used.
    /// </summary>
    public void OnDataClick(object sender, EventArgs e)
    {
        foreach (Shape current in Context.ExtraSections)
        {
            Context.UsedNames.Add(current.Name);
        }
        var editorForm = new ItemEditorForm(Context, ItemEditorForm.EditMode.Add);
        editorForm.ShowDialog(this);
    }

    /// <summary>
    /// Each call creates a new GraphViewControl in Context.GraphView, even when closing. Opening
    /// leaves detailButton itself enabled, so the next click on it takes the closing branch. It
    /// also leaves editorButton enabled, so the editor panel can open beside it.
    /// </summary>
    public void ToggleDetailPanel(object sender, EventArgs e)
    {
        Context.GraphView = new GraphViewControl(Context);
        if (!this.IsDetailPanelOpen)
        {
            this.IsDetailPanelOpen = true;
            this.dataButton.Enabled = false;
            this.historyButton.Enabled = false;
            this.editorButton.Enabled = true;
            this.chartButton.Enabled = false;
            this.ModelTabControl.Enabled = false;
            this.PropertyTabControl.Enabled = false;
            this.GridTabControl.Enabled = false;
            this.BlockTabControl.Enabled = false;
            Context.TabControl.SelectedIndex = 0;
            Context.GraphView.Dock = DockStyle.Fill;
            Context.SplitterLower.Panel2.Controls.Add(Context.GraphView);
            Context.SplitterLower.Panel2Collapsed = false;
            // Gives the upper pane 60% of the splitter height, once the pane is shown (Mono keeps no
            // distance set on a collapsed pane). For example, a height of 500 gives a distance of 300.
            Context.SplitterLower.SplitterDistance = Context.SplitterLower.Height * 6 / 10;
        }
        else
        {
            this.IsDetailPanelOpen = false;
            this.dataButton.Enabled = true;
            this.detailButton.Enabled = true;
            this.historyButton.Enabled = true;
            this.editorButton.Enabled = true;
            this.chartButton.Enabled = true;
            this.ModelTabControl.Enabled = true;
            this.PropertyTabControl.Enabled = true;
            this.GridTabControl.Enabled = true;
            this.BlockTabControl.Enabled = true;
            Context.SplitterLower.Panel2.Controls.Clear();
            Context.SplitterLower.Panel2Collapsed = true;
            // Setting the flag to true forces ToggleEditorPanel into its closing branch, so the
            // editor panel closes with this one whether or not it was open.
            this.IsEditorPanelOpen = true;
            this.ToggleEditorPanel(null, null);
        }
        // Runs after both branches, so the view is refitted to the changed canvas area.
        ViewFitter.FitViewToData();
    }

    /// <summary>
    /// Mirrors ToggleDetailPanel but disables detailButton instead of historyButton. When closing,
    /// it calls HistoryCleaner.Clear before removing the panel.
    /// </summary>
    public void ToggleHistoryPanel(object sender, EventArgs e)
    {
        Context.History = new GraphPanel(Context);
        if (!this.IsHistoryPanelOpen)
        {
            this.IsHistoryPanelOpen = true;
            Context.TabControl.SelectedIndex = 0;
            this.dataButton.Enabled = false;
            this.detailButton.Enabled = false;
            this.editorButton.Enabled = true;
            this.chartButton.Enabled = false;
            this.ModelTabControl.Enabled = false;
            this.PropertyTabControl.Enabled = false;
            this.GridTabControl.Enabled = false;
            this.BlockTabControl.Enabled = false;
            Context.History.Dock = DockStyle.Fill;
            Context.SplitterLower.Panel2.Controls.Add(Context.History);
            Context.SplitterLower.Panel2Collapsed = false;
            // As in the detail panel, the splitter distance is set after the pane is shown: 60% of
            // the height.
            Context.SplitterLower.SplitterDistance = Context.SplitterLower.Height * 6 / 10;
        }
        else
        {
            this.IsHistoryPanelOpen = false;
            this.dataButton.Enabled = true;
            this.detailButton.Enabled = true;
            this.historyButton.Enabled = true;
            this.editorButton.Enabled = true;
            this.chartButton.Enabled = true;
            this.ModelTabControl.Enabled = true;
            this.PropertyTabControl.Enabled = true;
            this.GridTabControl.Enabled = true;
            this.BlockTabControl.Enabled = true;
            HistoryCleaner.Clear();
            Context.SplitterLower.Panel2.Controls.Clear();
            Context.SplitterLower.Panel2Collapsed = true;
            this.IsEditorPanelOpen = true;
            this.ToggleEditorPanel(null, null);
        }
        ViewFitter.FitViewToData();
    }

    /// <summary>
    /// The editor panel docks in SplitterCharts rather than SplitterLower, so it can be open
    /// together with the detail or history panel.
    /// </summary>
    public void ToggleEditorPanel(object sender, EventArgs e)
    {
        if (!this.IsEditorPanelOpen)
        {
            this.IsEditorPanelOpen = true;
            Context.TabControl.SelectedIndex = 0;
            // Both buttons are enabled only when neither the detail nor the history panel is open,
            // because opening either one disables the other's button. When one of those panels is
            // open, its own button state is left as it is.
            if (this.detailButton.Enabled && this.historyButton.Enabled)
            {
                this.dataButton.Enabled = false;
                this.detailButton.Enabled = false;
                this.historyButton.Enabled = false;
                this.chartButton.Enabled = false;
                this.ModelTabControl.Enabled = false;
                this.PropertyTabControl.Enabled = false;
                this.GridTabControl.Enabled = false;
                this.BlockTabControl.Enabled = false;
            }

            Context.GraphPanelView.LoadCurves();
            Context.GraphPanelView.Dock = DockStyle.Fill;
            Context.SplitterCharts.Panel2.Controls.Add(Context.GraphPanelView);
            Context.SplitterCharts.Panel2Collapsed = false;
            // Leaves 400 pixels for the right pane. For example, a width of 1200 gives a distance
            // of 800.
            Context.SplitterCharts.SplitterDistance = Context.SplitterCharts.Width - 400;
        }
        else
        {
            this.IsEditorPanelOpen = false;
            // Both buttons are disabled only when this panel was opened alone. When closing is
            // forced from the detail or history toggle, they were already re-enabled, so this
            // block is skipped.
            if (!this.detailButton.Enabled && !this.historyButton.Enabled)
            {
                this.dataButton.Enabled = true;
                this.detailButton.Enabled = true;
                this.historyButton.Enabled = true;
                this.editorButton.Enabled = true;
                this.chartButton.Enabled = true;
                this.ModelTabControl.Enabled = true;
                this.PropertyTabControl.Enabled = true;
                this.GridTabControl.Enabled = true;
                this.BlockTabControl.Enabled = true;
            }
            CursorOverlay.DisableCursor();
            // Removes this handler from the canvas mouse-down event. Removing a handler that was
            // never added has no effect.
            Context.Canvas.MouseDown -= new MouseEventHandler(Context.GraphPanelView.OnGraphMouseDown);
            Context.SplitterCharts.Panel2.Controls.Remove(Context.GraphPanelView);
            Context.SplitterCharts.Panel2.Controls.Clear();
            Context.SplitterCharts.Panel2Collapsed = true;
        }
        ViewFitter.FitViewToData();
    }

    /// <summary>
    /// When opening, this adds one catalog group of four series and a titled tab page, selects that
    /// page and shows the analysis form modelessly. The closing branch only re-enables controls and
    /// leaves the added tab page and TabGroups entry in place.
    /// </summary>
    public void ToggleChartTab(object sender, EventArgs e)
    {
        var analysisForm = new AnalysisForm(Context);
        if (!this.IsChartTabOpen)
        {
            this.IsChartTabOpen = true;
            List<Catalog> list = new List<Catalog>
            {
                SeriesFactory.CreateModelSeries(true),
                SeriesFactory.CreateNodeSeries(ToolKind.Simulate, true),
                SeriesFactory.CreateBoundarySeries(true),
                SeriesFactory.CreateGridSeries(true)
            };
            Context.TabGroups.Add(list);
            TabPage value = new TabPage(ResourceStringCache.GetString(123361005));
            Context.TabControl.TabPages.Add(value);
            // TabCount minus one is the page just added. For example, with four pages after the
            // add, index 3 is selected.
            Context.TabControl.SelectedIndex = Context.TabControl.TabCount - 1;
            Context.TabControl.Enabled = false;
            this.dataButton.Enabled = false;
            this.detailButton.Enabled = false;
            this.historyButton.Enabled = false;
            this.editorButton.Enabled = false;
            // chartButton is disabled while the tab is open, so the closing branch is reached only
            // through a direct call to ToggleChartTab.
            this.chartButton.Enabled = false;
            this.ModelTabControl.Enabled = false;
            this.PropertyTabControl.Enabled = false;
            this.GridTabControl.Enabled = false;
            this.BlockTabControl.Enabled = false;
            Context.AnalysisMenu.Enabled = false;
            analysisForm.Show(this);
            return;
        }
        this.IsChartTabOpen = false;
        Context.TabControl.Enabled = true;
        this.dataButton.Enabled = true;
        this.detailButton.Enabled = true;
        this.historyButton.Enabled = true;
        this.editorButton.Enabled = true;
        this.chartButton.Enabled = true;
        this.ModelTabControl.Enabled = true;
        this.PropertyTabControl.Enabled = true;
        this.GridTabControl.Enabled = true;
        this.BlockTabControl.Enabled = true;
        Context.AnalysisMenu.Enabled = true;
    }

    /// <summary>
    /// Disposes the designer component container when managed resources are released, then always
    /// calls base.Dispose, which also releases the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        } // End if
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every tab control, page, strip and button and suspends layout on each container
    /// while setting properties. It sets names and texts from ResourceStringCache, loads images
    /// from the resource manager by key, and wires each button's Click to its handler. The five tab
    /// controls sit at x 0, 244, 516, 666 and 866 in a 1131 by 94 control. PropertiesButton starts
    /// disabled.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(ModelWorkspace));
        this.ModelTabControl = new TabControl();
        this.modelTabPage = new TabPage();
        this.ModelToolStrip = new ToolStrip();
        this.newModelButton = new ToolStripButton();
        this.NewBlockModelButton = new ToolStripButton();
        this.SimulateButton = new ToolStripButton();
        this.modelSeparator = new ToolStripSeparator();
        this.RegionButton = new ToolStripButton();
        this.MarkButton = new ToolStripButton();
        this.GridTabControl = new TabControl();
        this.gridTabPage = new TabPage();
        this.GridToolStrip = new ToolStrip();
        this.gridEditButton = new ToolStripButton();
        this.preferencesButton = new ToolStripButton();
        this.BlockTabControl = new TabControl();
        this.blockTabPage = new TabPage();
        this.BlockToolStrip = new ToolStrip();
        this.OutputButton = new ToolStripButton();
        this.blockSeparator = new ToolStripSeparator();
        this.EditButton = new ToolStripButton();
        this.PropertiesButton = new ToolStripButton();
        this.AboutButton = new ToolStripButton();
        this.ResultTabControl = new TabControl();
        this.resultTabPage = new TabPage();
        this.ResultToolStrip = new ToolStrip();
        this.dataButton = new ToolStripButton();
        this.detailButton = new ToolStripButton();
        this.historyButton = new ToolStripButton();
        this.editorButton = new ToolStripButton();
        this.chartButton = new ToolStripButton();
        this.PropertyTabControl = new TabControl();
        this.propertyTabPage = new TabPage();
        this.PropertyToolStrip = new ToolStrip();
        this.SettingsButton = new ToolStripButton();
        this.GridButton = new ToolStripButton();
        this.propertySeparator1 = new ToolStripSeparator();
        this.OptionsButton = new ToolStripButton();
        this.ToolsButton = new ToolStripButton();
        this.propertySeparator2 = new ToolStripSeparator();
        this.WaterTableButton = new ToolStripButton();
        this.ModelTabControl.SuspendLayout();
        this.modelTabPage.SuspendLayout();
        this.ModelToolStrip.SuspendLayout();
        this.GridTabControl.SuspendLayout();
        this.gridTabPage.SuspendLayout();
        this.GridToolStrip.SuspendLayout();
        this.BlockTabControl.SuspendLayout();
        this.blockTabPage.SuspendLayout();
        this.BlockToolStrip.SuspendLayout();
        this.ResultTabControl.SuspendLayout();
        this.resultTabPage.SuspendLayout();
        this.ResultToolStrip.SuspendLayout();
        this.PropertyTabControl.SuspendLayout();
        this.propertyTabPage.SuspendLayout();
        this.PropertyToolStrip.SuspendLayout();
        base.SuspendLayout();

        #region ModelTabControl 实现

        this.ModelTabControl.Controls.Add(this.modelTabPage);
        this.ModelTabControl.Location = new Point(0, 0);
        this.ModelTabControl.Name = ResourceStringCache.GetString(123361022);
        this.ModelTabControl.SelectedIndex = 0;
        this.ModelTabControl.Size = new Size(242, 84);
        this.ModelTabControl.TabIndex = 46;

        #endregion

        #region modelTabPage 实现

        this.modelTabPage.Controls.Add(this.ModelToolStrip);
        this.modelTabPage.Location = new Point(4, 22);
        this.modelTabPage.Name = ResourceStringCache.GetString(123360908);
        this.modelTabPage.Size = new Size(234, 58);
        this.modelTabPage.TabIndex = 0;
        this.modelTabPage.Text = ResourceStringCache.GetString(123360924);
        this.modelTabPage.UseVisualStyleBackColor = true;

        #endregion

        #region ModelToolStrip 实现

        this.ModelToolStrip.BackColor = Color.WhiteSmoke;
        this.ModelToolStrip.Dock = DockStyle.Fill;
        this.ModelToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.ModelToolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.newModelButton,
            this.NewBlockModelButton,
            this.SimulateButton,
            this.modelSeparator,
            this.RegionButton,
            this.MarkButton
        });
        this.ModelToolStrip.Location = new Point(0, 0);
        this.ModelToolStrip.Name = ResourceStringCache.GetString(123360941);
        this.ModelToolStrip.Padding = new Padding(0);
        this.ModelToolStrip.RenderMode = ToolStripRenderMode.System;
        this.ModelToolStrip.Size = new Size(234, 58);
        this.ModelToolStrip.TabIndex = 8;
        this.ModelToolStrip.Text = ResourceStringCache.GetString(123401581);

        #endregion

        #region newModelButton 实现

        this.newModelButton.AutoSize = false;
        this.newModelButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360949));
        this.newModelButton.ImageScaling = ToolStripItemImageScaling.None;
        this.newModelButton.ImageTransparentColor = Color.Magenta;
        this.newModelButton.Margin = new Padding(0, 0, 0, 2);
        this.newModelButton.Name = ResourceStringCache.GetString(123361118);
        this.newModelButton.Size = new Size(45, 50);
        this.newModelButton.Text = ResourceStringCache.GetString(123392038);
        this.newModelButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.newModelButton.Click += this.OnNewModelClick;

        #endregion

        #region NewBlockModelButton 实现

        this.NewBlockModelButton.AutoSize = false;
        this.NewBlockModelButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123361133));
        this.NewBlockModelButton.ImageScaling = ToolStripItemImageScaling.None;
        this.NewBlockModelButton.ImageTransparentColor = Color.Magenta;
        this.NewBlockModelButton.Name = ResourceStringCache.GetString(123361141);
        this.NewBlockModelButton.Size = new Size(45, 50);
        this.NewBlockModelButton.Text = ResourceStringCache.GetString(123361051);
        this.NewBlockModelButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.NewBlockModelButton.Click += this.OnNewBlockModelClick;

        #endregion

        #region SimulateButton 实现

        this.SimulateButton.AutoSize = false;
        this.SimulateButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123361047));
        this.SimulateButton.ImageScaling = ToolStripItemImageScaling.None;
        this.SimulateButton.ImageTransparentColor = Color.Magenta;
        this.SimulateButton.Name = ResourceStringCache.GetString(123361084);
        this.SimulateButton.Size = new Size(45, 50);
        this.SimulateButton.Text = ResourceStringCache.GetString(123347714);
        this.SimulateButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.SimulateButton.Click += this.OnSimulateClick;

        #endregion

        #region modelSeparator 实现
        this.modelSeparator.Name = ResourceStringCache.GetString(123361223);
        this.modelSeparator.Size = new Size(6, 58);
        #endregion

        #region RegionButton 实现
        this.RegionButton.AutoSize = false;
        this.RegionButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123361260));
        this.RegionButton.ImageScaling = ToolStripItemImageScaling.None;
        this.RegionButton.ImageTransparentColor = Color.Magenta;
        this.RegionButton.Name = ResourceStringCache.GetString(123361268);
        this.RegionButton.Size = new Size(45, 50);
        this.RegionButton.Text = ResourceStringCache.GetString(123361178);
        this.RegionButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.RegionButton.Click += this.OnRegionClick;
        #endregion

        #region MarkButton 实现
        this.MarkButton.AutoSize = false;
        this.MarkButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123361174));
        this.MarkButton.ImageScaling = ToolStripItemImageScaling.None;
        this.MarkButton.ImageTransparentColor = Color.Magenta;
        this.MarkButton.Name = ResourceStringCache.GetString(123361215);
        this.MarkButton.Size = new Size(45, 50);
        this.MarkButton.Text = ResourceStringCache.GetString(123360334);
        this.MarkButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.MarkButton.Click += this.OnMarkClick;
        #endregion

        #region GridTabControl 实现
        this.GridTabControl.Controls.Add(this.gridTabPage);
        this.GridTabControl.Location = new Point(516, 0);
        this.GridTabControl.Name = ResourceStringCache.GetString(123360347);
        this.GridTabControl.SelectedIndex = 0;
        this.GridTabControl.Size = new Size(148, 84);
        this.GridTabControl.TabIndex = 48;
        #endregion

        #region gridTabPage 实现
        this.gridTabPage.Controls.Add(this.GridToolStrip);
        this.gridTabPage.Location = new Point(4, 22);
        this.gridTabPage.Name = ResourceStringCache.GetString(123387820);
        this.gridTabPage.Size = new Size(140, 58);
        this.gridTabPage.TabIndex = 0;
        this.gridTabPage.Text = ResourceStringCache.GetString(123360367);
        this.gridTabPage.UseVisualStyleBackColor = true;
        #endregion

        #region GridToolStrip 实现
        this.GridToolStrip.BackColor = Color.WhiteSmoke;
        this.GridToolStrip.Dock = DockStyle.Fill;
        this.GridToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.GridToolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.gridEditButton,
            this.preferencesButton
        });
        this.GridToolStrip.Location = new Point(0, 0);
        this.GridToolStrip.Name = ResourceStringCache.GetString(123360373);
        this.GridToolStrip.Padding = new Padding(2, 0, 1, 0);
        this.GridToolStrip.RenderMode = ToolStripRenderMode.System;
        this.GridToolStrip.Size = new Size(140, 58);
        this.GridToolStrip.TabIndex = 11;
        this.GridToolStrip.Text = ResourceStringCache.GetString(123360285);
        #endregion

        #region gridEditButton 实现
        this.gridEditButton.AutoSize = false;
        this.gridEditButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360291));
        this.gridEditButton.ImageScaling = ToolStripItemImageScaling.None;
        this.gridEditButton.ImageTransparentColor = Color.Magenta;
        this.gridEditButton.Name = ResourceStringCache.GetString(123360462);
        this.gridEditButton.Size = new Size(65, 50);
        this.gridEditButton.Text = ResourceStringCache.GetString(123360471);
        this.gridEditButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.gridEditButton.Click += this.OnGridEditClick;
        #endregion

        #region preferencesButton 实现
        this.preferencesButton.AutoSize = false;
        this.preferencesButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360486));
        this.preferencesButton.ImageScaling = ToolStripItemImageScaling.None;
        this.preferencesButton.ImageTransparentColor = Color.Magenta;
        this.preferencesButton.Name = ResourceStringCache.GetString(123360385);
        this.preferencesButton.Size = new Size(70, 50);
        this.preferencesButton.Text = ResourceStringCache.GetString(123349367);
        this.preferencesButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.preferencesButton.Click += this.OnPreferencesClick;
        #endregion

        #region BlockTabControl 实现
        this.BlockTabControl.Controls.Add(this.blockTabPage);
        this.BlockTabControl.Location = new Point(666, 0);
        this.BlockTabControl.Name = ResourceStringCache.GetString(123387642);
        this.BlockTabControl.SelectedIndex = 0;
        this.BlockTabControl.Size = new Size(198, 84);
        this.BlockTabControl.TabIndex = 49;
        #endregion

        #region blockTabPage 实现
        this.blockTabPage.Controls.Add(this.BlockToolStrip);
        this.blockTabPage.Location = new Point(4, 22);
        this.blockTabPage.Name = ResourceStringCache.GetString(123387205);
        this.blockTabPage.Size = new Size(190, 58);
        this.blockTabPage.TabIndex = 0;
        this.blockTabPage.Text = ResourceStringCache.GetString(123384372);
        this.blockTabPage.UseVisualStyleBackColor = true;
        #endregion

        #region BlockToolStrip 实现
        this.BlockToolStrip.BackColor = Color.WhiteSmoke;
        this.BlockToolStrip.Dock = DockStyle.Fill;
        this.BlockToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.BlockToolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.OutputButton,
            this.blockSeparator,
            this.EditButton,
            this.PropertiesButton,
            this.AboutButton
        });
        this.BlockToolStrip.Location = new Point(0, 0);
        this.BlockToolStrip.Name = ResourceStringCache.GetString(123360426);
        this.BlockToolStrip.Padding = new Padding(2, 0, 1, 0);
        this.BlockToolStrip.RenderMode = ToolStripRenderMode.System;
        this.BlockToolStrip.Size = new Size(190, 58);
        this.BlockToolStrip.TabIndex = 12;
        this.BlockToolStrip.Text = ResourceStringCache.GetString(123360434);
        #endregion

        #region OutputButton 实现
        this.OutputButton.AutoSize = false;
        this.OutputButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360576));
        this.OutputButton.ImageScaling = ToolStripItemImageScaling.None;
        this.OutputButton.ImageTransparentColor = Color.Magenta;
        this.OutputButton.Name = ResourceStringCache.GetString(123360623);
        this.OutputButton.Size = new Size(45, 50);
        this.OutputButton.Text = ResourceStringCache.GetString(123394610);
        this.OutputButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.OutputButton.Click += this.OnOutputClick;
        #endregion

        #region blockSeparator 实现
        this.blockSeparator.Name = ResourceStringCache.GetString(123360636);
        this.blockSeparator.Size = new Size(6, 58);
        #endregion

        #region EditButton 实现
        this.EditButton.AutoSize = false;
        this.EditButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360537));
        this.EditButton.ImageScaling = ToolStripItemImageScaling.None;
        this.EditButton.ImageTransparentColor = Color.Magenta;
        this.EditButton.Name = ResourceStringCache.GetString(123360544);
        this.EditButton.Size = new Size(45, 50);
        this.EditButton.Text = ResourceStringCache.GetString(123376298);
        this.EditButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.EditButton.Click += this.OnEditClick;
        #endregion

        #region PropertiesButton 实现
        this.PropertiesButton.AutoSize = false;
        this.PropertiesButton.Enabled = false;
        this.PropertiesButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360565));
        this.PropertiesButton.ImageScaling = ToolStripItemImageScaling.None;
        this.PropertiesButton.ImageTransparentColor = Color.Magenta;
        this.PropertiesButton.Name = ResourceStringCache.GetString(123360733);
        this.PropertiesButton.Size = new Size(45, 50);
        this.PropertiesButton.Text = ResourceStringCache.GetString(123386074);
        this.PropertiesButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.PropertiesButton.Click += this.OnPropertiesClick;
        #endregion

        #region AboutButton 实现
        this.AboutButton.AutoSize = false;
        this.AboutButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360739));
        this.AboutButton.ImageScaling = ToolStripItemImageScaling.None;
        this.AboutButton.ImageTransparentColor = Color.Magenta;
        this.AboutButton.Name = ResourceStringCache.GetString(123360651);
        this.AboutButton.Size = new Size(45, 50);
        this.AboutButton.Text = ResourceStringCache.GetString(123360665);
        this.AboutButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.AboutButton.Click += this.OnAboutClick;
        #endregion

        #region ResultTabControl 实现
        this.ResultTabControl.Controls.Add(this.resultTabPage);
        this.ResultTabControl.Location = new Point(866, 0);
        this.ResultTabControl.Name = ResourceStringCache.GetString(123360661);
        this.ResultTabControl.SelectedIndex = 0;
        this.ResultTabControl.Size = new Size(255, 84);
        this.ResultTabControl.TabIndex = 50;
        #endregion

        #region resultTabPage 实现
        this.resultTabPage.Controls.Add(this.ResultToolStrip);
        this.resultTabPage.Location = new Point(4, 22);
        this.resultTabPage.Name = ResourceStringCache.GetString(123391289);
        this.resultTabPage.Size = new Size(247, 58);
        this.resultTabPage.TabIndex = 0;
        this.resultTabPage.Text = ResourceStringCache.GetString(123360699);
        this.resultTabPage.UseVisualStyleBackColor = true;
        #endregion

        #region ResultToolStrip 实现
        this.ResultToolStrip.BackColor = Color.WhiteSmoke;
        this.ResultToolStrip.Dock = DockStyle.Fill;
        this.ResultToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.ResultToolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.dataButton,
            this.detailButton,
            this.historyButton,
            this.editorButton,
            this.chartButton
        });
        this.ResultToolStrip.Location = new Point(0, 0);
        this.ResultToolStrip.Name = ResourceStringCache.GetString(123360692);
        this.ResultToolStrip.Padding = new Padding(2, 0, 1, 0);
        this.ResultToolStrip.RenderMode = ToolStripRenderMode.System;
        this.ResultToolStrip.Size = new Size(247, 58);
        this.ResultToolStrip.TabIndex = 13;
        this.ResultToolStrip.Text = ResourceStringCache.GetString(123359836);
        #endregion

        #region dataButton 实现
        this.dataButton.AutoSize = false;
        this.dataButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359842));
        this.dataButton.ImageScaling = ToolStripItemImageScaling.None;
        this.dataButton.ImageTransparentColor = Color.Magenta;
        this.dataButton.Name = ResourceStringCache.GetString(123359755);
        this.dataButton.Size = new Size(45, 50);
        this.dataButton.Text = ResourceStringCache.GetString(123341292);
        this.dataButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.dataButton.Click += this.OnDataClick;
        #endregion

        #region detailButton 实现
        this.detailButton.AutoSize = false;
        this.detailButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359770));
        this.detailButton.ImageScaling = ToolStripItemImageScaling.None;
        this.detailButton.ImageTransparentColor = Color.Magenta;
        this.detailButton.Name = ResourceStringCache.GetString(123359777);
        this.detailButton.Size = new Size(48, 50);
        this.detailButton.Text = ResourceStringCache.GetString(123359798);
        this.detailButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.detailButton.Click += this.ToggleDetailPanel;
        #endregion

        #region historyButton 实现
        this.historyButton.AutoSize = false;
        this.historyButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359937));
        this.historyButton.ImageScaling = ToolStripItemImageScaling.None;
        this.historyButton.ImageTransparentColor = Color.Magenta;
        this.historyButton.Name = ResourceStringCache.GetString(123359983);
        this.historyButton.Size = new Size(45, 50);
        this.historyButton.Text = ResourceStringCache.GetString(123359987);
        this.historyButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.historyButton.Click += this.ToggleHistoryPanel;
        #endregion

        #region editorButton 实现
        this.editorButton.AutoSize = false;
        this.editorButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359885));
        this.editorButton.ImageScaling = ToolStripItemImageScaling.None;
        this.editorButton.ImageTransparentColor = Color.Magenta;
        this.editorButton.Name = ResourceStringCache.GetString(123359914);
        this.editorButton.Size = new Size(45, 50);
        this.editorButton.Text = ResourceStringCache.GetString(123349457);
        this.editorButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.editorButton.Click += this.ToggleEditorPanel;
        #endregion

        #region chartButton 实现
        this.chartButton.AutoSize = false;
        this.chartButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359933));
        this.chartButton.ImageScaling = ToolStripItemImageScaling.None;
        this.chartButton.ImageTransparentColor = Color.Magenta;
        this.chartButton.Name = ResourceStringCache.GetString(123360090);
        this.chartButton.Size = new Size(60, 50);
        this.chartButton.Text = ResourceStringCache.GetString(123361005);
        this.chartButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.chartButton.Click += this.ToggleChartTab;
        #endregion

        #region PropertyTabControl 实现
        this.PropertyTabControl.Controls.Add(this.propertyTabPage);
        this.PropertyTabControl.Location = new Point(244, 0);
        this.PropertyTabControl.Name = ResourceStringCache.GetString(123360109);
        this.PropertyTabControl.SelectedIndex = 0;
        this.PropertyTabControl.Size = new Size(270, 84);
        this.PropertyTabControl.TabIndex = 47;
        #endregion

        #region propertyTabPage 实现
        this.propertyTabPage.Controls.Add(this.PropertyToolStrip);
        this.propertyTabPage.Location = new Point(4, 22);
        this.propertyTabPage.Name = ResourceStringCache.GetString(123387672);
        this.propertyTabPage.Size = new Size(262, 58);
        this.propertyTabPage.TabIndex = 0;
        this.propertyTabPage.Text = ResourceStringCache.GetString(123396453);
        this.propertyTabPage.UseVisualStyleBackColor = true;
        #endregion

        #region PropertyToolStrip 实现
        this.PropertyToolStrip.BackColor = Color.WhiteSmoke;
        this.PropertyToolStrip.Dock = DockStyle.Fill;
        this.PropertyToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.PropertyToolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.SettingsButton,
            this.GridButton,
            this.propertySeparator1,
            this.OptionsButton,
            this.ToolsButton,
            this.propertySeparator2,
            this.WaterTableButton
        });
        this.PropertyToolStrip.Location = new Point(0, 0);
        this.PropertyToolStrip.Name = ResourceStringCache.GetString(123360115);
        this.PropertyToolStrip.Padding = new Padding(0);
        this.PropertyToolStrip.RenderMode = ToolStripRenderMode.System;
        this.PropertyToolStrip.Size = new Size(262, 58);
        this.PropertyToolStrip.TabIndex = 10;
        this.PropertyToolStrip.Text = ResourceStringCache.GetString(123360027);
        #endregion

        #region SettingsButton 实现
        this.SettingsButton.AutoSize = false;
        this.SettingsButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360041));
        this.SettingsButton.ImageScaling = ToolStripItemImageScaling.None;
        this.SettingsButton.ImageTransparentColor = Color.Magenta;
        this.SettingsButton.Name = ResourceStringCache.GetString(123360054);
        this.SettingsButton.Size = new Size(55, 50);
        this.SettingsButton.Text = ResourceStringCache.GetString(123353002);
        this.SettingsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.SettingsButton.Click += this.OnSettingsClick;
        #endregion

        #region GridButton 实现
        this.GridButton.AutoSize = false;
        this.GridButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360217));
        this.GridButton.ImageScaling = ToolStripItemImageScaling.None;
        this.GridButton.ImageTransparentColor = Color.Magenta;
        this.GridButton.Name = ResourceStringCache.GetString(123360224);
        this.GridButton.Size = new Size(45, 50);
        this.GridButton.Text = ResourceStringCache.GetString(123360245);
        this.GridButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.GridButton.Click += this.OnGridClick;
        #endregion

        #region propertySeparator1 实现
        this.propertySeparator1.Name = ResourceStringCache.GetString(123360128);
        this.propertySeparator1.Size = new Size(6, 58);
        #endregion

        #region OptionsButton 实现
        this.OptionsButton.AutoSize = false;
        this.OptionsButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123360173));
        this.OptionsButton.ImageScaling = ToolStripItemImageScaling.None;
        this.OptionsButton.ImageTransparentColor = Color.Magenta;
        this.OptionsButton.Name = ResourceStringCache.GetString(123359306);
        this.OptionsButton.Size = new Size(56, 50);
        this.OptionsButton.Text = ResourceStringCache.GetString(123388266);
        this.OptionsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.OptionsButton.Click += this.OnOptionsClick;
        #endregion

        #region ToolsButton 实现
        this.ToolsButton.AutoSize = false;
        this.ToolsButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359325));
        this.ToolsButton.ImageScaling = ToolStripItemImageScaling.None;
        this.ToolsButton.ImageTransparentColor = Color.Magenta;
        this.ToolsButton.Name = ResourceStringCache.GetString(123359352);
        this.ToolsButton.Size = new Size(45, 50);
        this.ToolsButton.Text = ResourceStringCache.GetString(123352362);
        this.ToolsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.ToolsButton.Click += this.OnToolsClick;
        #endregion

        #region propertySeparator2 实现
        this.propertySeparator2.Name = ResourceStringCache.GetString(123375341);
        this.propertySeparator2.Size = new Size(6, 58);
        #endregion

        #region WaterTableButton 实现
        this.WaterTableButton.AutoSize = false;
        this.WaterTableButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123359233));
        this.WaterTableButton.ImageScaling = ToolStripItemImageScaling.None;
        this.WaterTableButton.ImageTransparentColor = Color.Magenta;
        this.WaterTableButton.Name = ResourceStringCache.GetString(123359273);
        this.WaterTableButton.Size = new Size(45, 50);
        this.WaterTableButton.Text = ResourceStringCache.GetString(123359295);
        this.WaterTableButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.WaterTableButton.Click += this.OnWaterTableClick;
        #endregion

        #region ModelWorkspace 实现
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.ModelTabControl);
        this.Controls.Add(this.GridTabControl);
        this.Controls.Add(this.BlockTabControl);
        this.Controls.Add(this.ResultTabControl);
        this.Controls.Add(this.PropertyTabControl);
        this.Name = ResourceStringCache.GetString(123359435);
        this.Size = new Size(1131, 94);
        #endregion

        this.ModelTabControl.ResumeLayout(false);
        this.modelTabPage.ResumeLayout(false);
        this.modelTabPage.PerformLayout();
        this.ModelToolStrip.ResumeLayout(false);
        this.ModelToolStrip.PerformLayout();
        this.GridTabControl.ResumeLayout(false);
        this.gridTabPage.ResumeLayout(false);
        this.gridTabPage.PerformLayout();
        this.GridToolStrip.ResumeLayout(false);
        this.GridToolStrip.PerformLayout();
        this.BlockTabControl.ResumeLayout(false);
        this.blockTabPage.ResumeLayout(false);
        this.blockTabPage.PerformLayout();
        this.BlockToolStrip.ResumeLayout(false);
        this.BlockToolStrip.PerformLayout();
        this.ResultTabControl.ResumeLayout(false);
        this.resultTabPage.ResumeLayout(false);
        this.resultTabPage.PerformLayout();
        this.ResultToolStrip.ResumeLayout(false);
        this.ResultToolStrip.PerformLayout();
        this.PropertyTabControl.ResumeLayout(false);
        this.propertyTabPage.ResumeLayout(false);
        this.propertyTabPage.PerformLayout();
        this.PropertyToolStrip.ResumeLayout(false);
        this.PropertyToolStrip.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Static, so every ModelWorkspace instance shares one main form, and every handler reads it.
    /// </summary>
    public static MainForm Context;

    /// <summary>
    /// The four open flags below are public, so other code can read or preset them, and the toggle
    /// methods flip them at the start of each branch.
    /// </summary>
    public bool IsDetailPanelOpen;

    public bool IsHistoryPanelOpen;

    /// <summary>
    /// ToggleDetailPanel and ToggleHistoryPanel set this to true just before calling
    /// ToggleEditorPanel, so that it closes the editor panel.
    /// </summary>
    public bool IsEditorPanelOpen;

    /// <summary>
    /// Set while the analysis tab is open; only ToggleChartTab changes it.
    /// </summary>
    public bool IsChartTabOpen;

    private IContainer components;

    private TabPage modelTabPage;

    internal ToolStrip ModelToolStrip;

    private ToolStripButton newModelButton;

    private ToolStripSeparator modelSeparator;

    private TabPage gridTabPage;

    internal ToolStrip GridToolStrip;

    private ToolStripButton gridEditButton;

    private ToolStripButton preferencesButton;

    private TabPage blockTabPage;

    internal ToolStrip BlockToolStrip;

    private ToolStripSeparator blockSeparator;

    private TabPage resultTabPage;

    internal ToolStrip ResultToolStrip;

    private ToolStripButton dataButton;

    /// <summary>
    /// ToggleEditorPanel reads the Enabled state of this button and historyButton to tell whether
    /// the detail or history panel is open.
    /// </summary>
    private ToolStripButton detailButton;

    private ToolStripButton historyButton;

    private ToolStripButton editorButton;

    private ToolStripButton chartButton;

    private TabPage propertyTabPage;

    internal ToolStrip PropertyToolStrip;

    private ToolStripSeparator propertySeparator1;

    private ToolStripSeparator propertySeparator2;

    /// <summary>
    /// Internal and created disabled in InitializeComponent; OnPropertiesClick disables it again
    /// once a job form opens.
    /// </summary>
    internal ToolStripButton PropertiesButton;

    internal ToolStripButton OutputButton;

    internal ToolStripButton EditButton;

    internal ToolStripButton AboutButton;

    internal TabControl ModelTabControl;

    internal TabControl GridTabControl;

    internal TabControl BlockTabControl;

    /// <summary>
    /// OnPropertiesClick disables this tab control, but none of the panel toggles change it.
    /// </summary>
    internal TabControl ResultTabControl;

    internal TabControl PropertyTabControl;

    internal ToolStripButton NewBlockModelButton;

    internal ToolStripButton SimulateButton;

    internal ToolStripButton RegionButton;

    internal ToolStripButton MarkButton;

    internal ToolStripButton SettingsButton;

    internal ToolStripButton GridButton;

    internal ToolStripButton WaterTableButton;

    internal ToolStripButton OptionsButton;

    internal ToolStripButton ToolsButton;
}
