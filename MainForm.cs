public sealed partial class MainForm : System.Windows.Forms.Form {
    /// <summary>
    /// When true, HandleFormClosing lets the form close without asking. HandleLoad sets it before
    /// it closes the form on a comma decimal separator, so that forced exit shows no Yes/No prompt.
    /// </summary>
    internal bool IsExitConfirmed;
    internal string CurrentFilePath;
    internal string BaseTitle;
    /// <summary>
    /// Date-and-time text in the current culture. HandleLoad stores the short date and short time
    /// joined by an underscore, and SaveProject overwrites it with the full DateTime text on every
    /// save.
    /// </summary>
    internal string LastActionStamp;
    /// <summary>
    /// Set by the constructor when a Rockey call returns nonzero, and by the timer when its code-14
    /// call fails. After the constructor's code-1 call, nothing shown clears it.
    /// OnStatusCoordinatesChanged reads it together with RedrawThreshold.
    /// </summary>
    internal bool HardwareFault;
    /// <summary>
    /// Node-count limit read by OnStatusCoordinatesChanged. The constructor sets it once and
    /// nothing shown changes it afterwards.
    /// </summary>
    internal int RedrawThreshold;
    internal double ZoomScale;
    /// <summary>
    /// Screen point where the data-input and legend forms are placed: the form location plus (210,
    /// 175). HandleLoad and HandleResize recompute it. When the chart panel is collapsed, those
    /// forms go 200 px further left.
    /// </summary>
    internal System.Drawing.Point MenuAnchor;
    /// <summary>
    /// HandleLoad sets it to the right edge less 100 and 175 down. HandleResize sets it to (200,
    /// 30) from the form location instead. Its value therefore depends on whether a resize has
    /// happened since load.
    /// </summary>
    internal System.Drawing.Point SecondaryAnchor;
    internal int PendingUpdates;
    internal int SelectedNode;
    internal int SelectedElement;
    internal int SelectedZone;
    internal int SelectedLayer;
    internal int SelectedRow;
    internal int SelectedColumn;
    internal string CurrentName;
    internal bool IsModified;
    /// <summary>
    /// Numbers the suggested file name in SaveImage as five digits, so 7 gives Image00007. It rises
    /// only when the save dialog is confirmed, so a cancelled dialog reuses the same number.
    /// </summary>
    internal int ImageCounter;
    /// <summary>
    /// OnCanvasKeyDown sets this flag. OnCanvasKeyUp clears it, along with IsYKeyDown,
    /// IsControlDown and IsShiftDown, on any key release, not only on the release of the key that
    /// set it.
    /// </summary>
    internal bool IsXKeyDown;
    internal bool IsYKeyDown;
    /// <summary>
    /// OnCanvasMouseMove reads this to choose between snapped and four-decimal cursor coordinates.
    /// It follows ShowGridLinesItem through OnGridSnapChanged, and F8 on the canvas also flips it
    /// directly.
    /// </summary>
    internal bool IsGridSnapEnabled;
    internal bool IsOrthogonalMode;
    /// <summary>
    /// True while the view is limited to a region. A dragged selection rectangle sets it, and so
    /// does any preset other than the first in OnUnitChanged. When it is true, SaveProject applies
    /// element states before exporting.
    /// </summary>
    internal bool IsRegionFiltered;
    internal bool IsDragging;
    internal System.Drawing.PointF DragStart;
    internal System.Drawing.PointF DragEnd;
    internal bool IsMiddleButtonDown;
    internal bool IsShiftDown;
    internal bool IsControlDown;
    /// <summary>
    /// Selects which tool panel OnCanvasKeyDown sends Escape, Return, Delete and Ctrl+Z to. It
    /// starts as None, which has no case in those switches, so those keys do nothing until a mode
    /// is set.
    /// </summary>
    internal MainForm.EditMode CurrentEditMode;
    internal int ActiveTabIndex;
    internal MainForm.DisplayMode CurrentDisplayMode;
    internal int PendingSeriesCount;
    /// <summary>
    /// Graph state used in three places: its Template chooses the report form in OnChartReport, its
    /// XMin to YMax ranges restore the chart axes on a middle double-click, and it is passed to
    /// DetailDialog. It must be set before those handlers run.
    /// </summary>
    internal GraphPaneState ActivePane;
    internal Catalog ActiveCatalog;
    internal float LineWidth;
    internal bool IsDemoMode;
    internal ChartData ModelData;
    internal ScreenRenderer Renderer;
    /// <summary>
    /// Created in the constructor and docked into the left panel of SplitterMain. HandleResize
    /// checks it for null because a Resize can arrive before the constructor reaches that point.
    /// </summary>
    internal InfoPanel2 InfoPanel;
    internal GraphViewControl GraphView;
    internal GraphPanel GraphPanelView;
    internal GraphPanel History;
    internal string[][] NodeTable;
    internal string[][] ElementTable;
    internal string[][] ZoneTable;
    /// <summary>
    /// Workspace panel placed at (3, 3) in the upper panel of MainSplitter. Most Display and World
    /// menu handlers forward to its handlers, and OnMenuItemClicked closes its four panels.
    /// </summary>
    internal ModelWorkspace Toolbar;
    /// <summary>
    /// This and the six tool panels below are created in HandleLoad, not in the constructor, and
    /// are null until then. OnCanvasKeyDown dispatches to them according to CurrentEditMode.
    /// </summary>
    internal RibbonPanel UndoTool;
    internal ShapeToolbar SelectTool;
    internal SelectionToolbar2 ZoomToolState;
    internal SelectionToolbar PanToolState;
    internal DrawToolPanel LineToolState;
    internal EditorToolsPanel PointToolState;
    internal SelectionToolPanel MeasureToolState;
    /// <summary>
    /// OnToggleFullscreen flips this, and ApplyFullscreen lays out the form from its current value.
    /// </summary>
    internal bool IsFullscreen;
    /// <summary>
    /// World-space corners of the rectangle dragged with the left button. OnCanvasMouseSelect
    /// writes them; OnCanvasSelectionMouseUp and SetRegionSelection read them.
    /// </summary>
    internal System.Drawing.PointF selectionStart;
    internal System.Drawing.PointF selectionEnd;
    /// <summary>
    /// Last cursor position in world units, either rounded to four decimals or snapped to SnapUnit
    /// by OnCanvasMouseMove. It is shown in the status bar and copied into the coordinate entry
    /// form.
    /// </summary>
    internal System.Drawing.PointF CursorWorldPoint;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStripMenuItem FileMenu;
    private System.Windows.Forms.ToolStripMenuItem NewProjectItem;
    private System.Windows.Forms.ToolStripMenuItem OpenProjectItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator1;
    private System.Windows.Forms.ToolStripMenuItem ImportMenu;
    private System.Windows.Forms.ToolStripMenuItem ImportDrawingItem;
    private System.Windows.Forms.ToolStripMenuItem ImportModelItem;
    private System.Windows.Forms.ToolStripMenuItem ExportMenu;
    private System.Windows.Forms.ToolStripMenuItem PrintItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator3;
    private System.Windows.Forms.ToolStripMenuItem ExportDialogItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator4;
    private System.Windows.Forms.ToolStripSeparator fileSeparator5;
    private System.Windows.Forms.ToolStripMenuItem ExitItem;
    private System.Windows.Forms.ToolStripMenuItem ViewMenu;
    private System.Windows.Forms.ToolStripMenuItem DisplayMenu;
    private System.Windows.Forms.ToolStripMenuItem ModelZoomMenu;
    private System.Windows.Forms.ToolStripMenuItem ModelZoomInItem;
    private System.Windows.Forms.ToolStripMenuItem ModelZoomOutItem;
    private System.Windows.Forms.ToolStripMenuItem ModelAllViewItem;
    private System.Windows.Forms.ToolStripMenuItem RegionZoomUpItem;
    private System.Windows.Forms.ToolStripMenuItem RegionZoomDownItem;
    private System.Windows.Forms.ToolStripMenuItem PlotPointMenu;
    private System.Windows.Forms.ToolStripMenuItem PlotPointZoomOutItem;
    private System.Windows.Forms.ToolStripMenuItem PlotPointUpItem;
    private System.Windows.Forms.ToolStripMenuItem PlotPointDownItem;
    private System.Windows.Forms.ToolStripMenuItem PlotAllViewItem;
    private System.Windows.Forms.ToolStripMenuItem VerticalZoomMenu;
    private System.Windows.Forms.ToolStripMenuItem VerticalZoomInItem;
    private System.Windows.Forms.ToolStripMenuItem VerticalViewMenu;
    private System.Windows.Forms.ToolStripMenuItem VerticalViewUpItem;
    private System.Windows.Forms.ToolStripMenuItem VerticalViewLeftItem;
    internal System.Windows.Forms.ToolStripMenuItem ArrangeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem WorldMenu;
    private System.Windows.Forms.ToolStripMenuItem WorldUpItem;
    private System.Windows.Forms.ToolStripMenuItem WorldDownItem;
    private System.Windows.Forms.ToolStripMenuItem WorldLeftItem;
    private System.Windows.Forms.ToolStripMenuItem WorldRightItem;
    private System.Windows.Forms.ToolStripMenuItem WorldHomeItem;
    private System.Windows.Forms.ToolStripMenuItem HelpMenu;
    private System.Windows.Forms.ToolStripMenuItem BrowserItem;
    private System.Windows.Forms.ToolStripSeparator helpSeparator1;
    private System.Windows.Forms.ToolStripMenuItem WebSiteItem;
    private System.Windows.Forms.ToolStripMenuItem AboutItem;
    private System.Windows.Forms.StatusStrip MainStatusStrip;
    internal System.Windows.Forms.ToolStripStatusLabel StatusFieldOne;
    internal System.Windows.Forms.ToolStripStatusLabel StatusFieldTwo;
    internal System.Windows.Forms.ToolStripStatusLabel StatusFieldThree;
    private System.Windows.Forms.ToolStripStatusLabel StatusCursorLabel;
    internal System.Windows.Forms.TabControl TabControl;
    private System.Windows.Forms.TabPage AnalysisPage;
    internal System.Windows.Forms.SplitContainer SplitterMain;
    internal System.Windows.Forms.PictureBox PreviewBox;
    internal System.Windows.Forms.SplitContainer SplitterLower;
    internal GLView.GLCanvas2D Canvas;
    private System.Windows.Forms.Timer LicenseTimer;
    internal System.Windows.Forms.SplitContainer MainSplitter;
    internal System.Windows.Forms.ToolStripStatusLabel StatusCoordinatesLabel;
    internal System.Windows.Forms.ToolStripStatusLabel StatusModeLabel;
    internal System.Windows.Forms.ContextMenuStrip ChartContextMenu;
    private System.Windows.Forms.ToolStripMenuItem SummaryItem;
    private System.Windows.Forms.ToolStripMenuItem ErrorBarsItem;
    private System.Windows.Forms.ToolStripMenuItem ReleaseDataItem;
    private System.Windows.Forms.ToolStripSeparator chartContextSeparator1;
    private System.Windows.Forms.ToolStripMenuItem GraphSettingsItem;
    private System.Windows.Forms.ToolStripMenuItem CopyImageItem;
    private System.Windows.Forms.ToolStripMenuItem FullscreenItem;
    private System.Windows.Forms.ToolStripMenuItem CenterViewItem;
    private System.Windows.Forms.ToolStripSeparator chartContextSeparator3;
    private System.Windows.Forms.ToolStripMenuItem SaveImageItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowPointsItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowLinesItem;
    private System.Windows.Forms.ToolStripSeparator canvasOptionsSeparator1;
    internal System.Windows.Forms.ToolStripMenuItem ShowTableItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowValuesItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowHiddenItem;
    private System.Windows.Forms.ToolStripSeparator canvasOptionsSeparator2;
    internal System.Windows.Forms.ToolStripMenuItem ShowTitlesItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowFooterItem;
    private System.Windows.Forms.ToolStripSeparator canvasOptionsSeparator3;
    internal System.Windows.Forms.ToolStripMenuItem ShowAxisItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowScaleItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowTicksItem;
    internal System.Windows.Forms.ToolStripSplitButton CanvasOptionsButton;
    internal System.Windows.Forms.ToolStripSplitButton DisplayOptionsButton;
    internal System.Windows.Forms.ToolStripMenuItem ShowNodeNumbersItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowZoneNumbersItem;
    private System.Windows.Forms.ToolStripSeparator displayOptionsSeparator1;
    internal System.Windows.Forms.ToolStripMenuItem ShowModelItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowRegionItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowGridItem;
    private System.Windows.Forms.ToolStripSeparator displayOptionsSeparator2;
    internal System.Windows.Forms.ToolStripMenuItem ShowMarkItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowFixItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowOutputNumbersItem;
    internal System.Windows.Forms.ToolStripMenuItem SettingsMenuItem;
    internal ZedGraph.ZedGraphControl ChartControl;
    internal System.Windows.Forms.ToolStripSplitButton ChartActionsButton;
    internal System.Windows.Forms.ToolStripMenuItem ChartExportItem;
    internal System.Windows.Forms.ToolStripMenuItem ChartFitItem;
    private System.Windows.Forms.ToolStripSeparator chartActionsSeparator;
    private System.Windows.Forms.ToolStripMenuItem ProgressSettingsItem;
    private System.Windows.Forms.ToolStripSeparator viewOptionsSeparator1;
    private System.Windows.Forms.ToolStripSeparator viewOptionsSeparator2;
    private System.Windows.Forms.ToolStripSeparator viewOptionsSeparator3;
    internal System.Windows.Forms.ToolStripMenuItem PolylineModeItem;
    internal System.Windows.Forms.SplitContainer SplitterCharts;
    private System.Windows.Forms.ToolStripSeparator fileSeparator2;
    private System.Windows.Forms.ToolStripMenuItem PrintPreviewItem;
    private System.Windows.Forms.ToolStripSeparator importSeparator;
    private System.Windows.Forms.ToolStripMenuItem ExportImageItem;
    private System.Windows.Forms.ToolStripSeparator modelZoomSeparator;
    private System.Windows.Forms.ToolStripMenuItem PlotPointZoomInItem;
    private System.Windows.Forms.ToolStripSeparator plotPointSeparator1;
    private System.Windows.Forms.ToolStripSeparator plotPointSeparator2;
    private System.Windows.Forms.ToolStripMenuItem VerticalZoomOutItem;
    private System.Windows.Forms.ToolStripSeparator verticalViewSeparator1;
    private System.Windows.Forms.ToolStripMenuItem VerticalViewDownItem;
    internal System.Windows.Forms.ToolStripMenuItem ToggleLeftPanelItem;
    internal System.Windows.Forms.ToolStripMenuItem ToggleChartPanelItem;
    private System.Windows.Forms.ToolStripMenuItem EncryptArchiveItem;
    private System.Windows.Forms.ToolStripMenuItem DecryptExcelItem;
    internal System.Windows.Forms.ToolStripMenuItem SaveProjectMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem SaveProjectAsMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem AnalysisMenu;
    private System.Windows.Forms.ToolStripMenuItem AnalysisFormItem;
    private System.Windows.Forms.ToolStripMenuItem CurveSelectionItem;
    internal System.Windows.Forms.MenuStrip MenuBar;
    internal System.Windows.Forms.ToolStripMenuItem ShowSelectionItem;
    internal System.Windows.Forms.ToolStripMenuItem AddedCurvesMenu;
    internal System.Windows.Forms.ToolStripMenuItem ChartReportItem;
    private System.Windows.Forms.ToolStripSeparator helpSeparator2;
    private System.Windows.Forms.ToolStripMenuItem UpdateCheckItem;
    internal System.Windows.Forms.ToolStripSplitButton FullscreenButton;
    private System.Windows.Forms.ToolStripSeparator chartContextSeparator2;
    internal System.Windows.Forms.ToolStripMenuItem ExportExcelItem;
    internal System.Windows.Forms.ContextMenuStrip CanvasContextMenu;
    private System.Windows.Forms.ToolStripMenuItem ZoomInItem;
    private System.Windows.Forms.ToolStripMenuItem ZoomOutItem;
    private System.Windows.Forms.ToolStripSeparator canvasContextSeparator;
    private System.Windows.Forms.ToolStripMenuItem AllViewItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowSliceNumbersItem;
    internal System.Windows.Forms.ToolStripMenuItem MeasureModeItem;
    internal System.Windows.Forms.ToolStripMenuItem ShowGridLinesItem;
    private System.Windows.Forms.ToolStripSeparator verticalViewSeparator2;
    private System.Windows.Forms.ToolStripMenuItem WorkerItem;
    internal System.Windows.Forms.ToolStripMenuItem ChartContextSubmenu;
    private System.Windows.Forms.ToolStripSeparator viewSeparator;
    private System.Windows.Forms.ToolStripMenuItem RegionOptionsItem;
    internal System.Windows.Forms.ToolStripStatusLabel SelectionToggleLabel;
    internal System.Windows.Forms.ToolStripStatusLabel ZoomToggleLabel;
    internal System.Windows.Forms.ToolStripStatusLabel ToolButtonLabelA;
    internal System.Windows.Forms.ToolStripStatusLabel ToolButtonLabelB;
    internal System.Windows.Forms.ToolStripSplitButton ViewOptionsButton;
    private System.Windows.Forms.ToolStripMenuItem CsvDialogItem;
    private System.Windows.Forms.ToolStripMenuItem CopyItem;
    internal System.Windows.Forms.ContextMenuStrip CanvasContextMenuTwo;
    /// <summary>
    /// Native entry point. Every call in this class passes a function code first and treats only a
    /// result of 0 as success. The buffer is passed as a reference to its first element, so the
    /// native side works on the whole array in place.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Rockey4ND.dll", EntryPoint = "Rockey")]
    private static extern ushort Rockey(ushort function, out ushort handle, out uint lp1, out uint lp2, out ushort p1, out ushort p2, out ushort p3, out ushort p4, ref byte buffer);
    internal float GridSpacing = 0.25f;
    /// <summary>
    /// Snap step for OnCanvasMouseMove: each coordinate becomes SnapUnit times the rounded
    /// quotient. With 0.5, x = 1.37 gives 1.37 / 0.5 = 2.74, which rounds to 3, so x becomes 1.5.
    /// </summary>
    internal double SnapUnit = 1d;
    internal int DefaultPointSize = 15;
    internal System.Collections.Generic.List<int> ActiveIndices = new System.Collections.Generic.List<int>();
    internal System.Collections.Generic.List<System.Collections.Generic.List<CellValue>> CurveGroups = new System.Collections.Generic.List<System.Collections.Generic.List<CellValue>>();
    /// <summary>
    /// One list of catalogs per tab page, kept at the same index as TabControl's pages.
    /// OnShowSummary, OnChartExport and OnChartFit index it by SelectedIndex, and OnReleaseData
    /// removes the entry and its page together.
    /// </summary>
    internal System.Collections.Generic.List<System.Collections.Generic.List<Catalog>> TabGroups = new System.Collections.Generic.List<System.Collections.Generic.List<Catalog>>();
    /// <summary>
    /// View presets. Entry 0 supplies the names for a dragged selection. OnUnitChanged uses the
    /// clicked submenu item's position as the index, so the list needs an entry for every item in
    /// ChartContextSubmenu.
    /// </summary>
    internal System.Collections.Generic.List<ModelPart> ViewPresets = new System.Collections.Generic.List<ModelPart>();
    internal System.Collections.Generic.List<Catalog> ChartSeries = new System.Collections.Generic.List<Catalog>();
    /// <summary>
    /// HandleLoad seeds this with the empty string, which is also the starting CurrentName.
    /// </summary>
    internal System.Collections.Generic.SortedSet<string> UsedNames = new System.Collections.Generic.SortedSet<string>();
    internal System.Collections.Generic.List<Shape> LoadedSections = new System.Collections.Generic.List<Shape>();
    internal System.Collections.Generic.HashSet<int> SeenIds = new System.Collections.Generic.HashSet<int>();
    internal System.Collections.Generic.List<System.Drawing.PointF> PointsBuffer = new System.Collections.Generic.List<System.Drawing.PointF>();
    internal System.Collections.Generic.List<System.Drawing.PointF> SelectionPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
    internal System.Collections.Generic.List<Triangle> Segments = new System.Collections.Generic.List<Triangle>();
    internal System.Collections.Generic.List<System.Drawing.PointF> HighlightPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
    internal System.Collections.Generic.List<Shape> ExtraSections = new System.Collections.Generic.List<Shape>();
    internal System.Collections.Generic.List<Triangle> ExtraSegments = new System.Collections.Generic.List<Triangle>();
    internal System.Collections.Generic.List<System.Drawing.PointF> MarkerPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
    /// <summary>
    /// HandleLoad adds one default entry, so the list is never empty after load.
    /// </summary>
    internal System.Collections.Generic.List<StochasticVariable> ReportItems = new System.Collections.Generic.List<StochasticVariable>();
    internal FloatRect Clipboard = new FloatRect();
    internal System.Collections.Generic.List<SeriesSettings> Layers = new System.Collections.Generic.List<SeriesSettings>();
    /// <summary>
    /// After HandleLoad it holds an empty-named curve at index 0 and the catalog's series pair at
    /// index 1.
    /// </summary>
    internal System.Collections.Generic.List<SoilCurve> Markers = new System.Collections.Generic.List<SoilCurve>();
    internal System.Collections.Generic.List<Cell> Annotations = new System.Collections.Generic.List<Cell>();
    internal System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<CurveData>>> NestedResults = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<CurveData>>>();
    internal System.Collections.Generic.List<float> XValues = new System.Collections.Generic.List<float>();
    internal System.Collections.Generic.List<float> YValues = new System.Collections.Generic.List<float>();
    internal System.Collections.Generic.List<float> ZValues = new System.Collections.Generic.List<float>();
    internal System.Collections.Generic.List<int> StepIndices = new System.Collections.Generic.List<int>();
    internal System.Collections.Generic.List<int> ColumnIndices = new System.Collections.Generic.List<int>();
    internal PointSetEditorForm ColorSettings = new PointSetEditorForm(PointSetEditorForm.PanelKind.Points);
    /// <summary>
    /// Entry form created together with the main form. While a form named "aff" is open,
    /// OnCanvasMouseMove writes coordinates into whichever of its two text boxes is painted in
    /// GradientActiveCaption.
    /// </summary>
    internal PointEntryForm CoordinateReadout = new PointEntryForm(0);
    internal PolygonEditForm ViewState = new PolygonEditForm();
    internal ShapeOperationsForm GridState = new ShapeOperationsForm(0);
    internal EditWindow ZoneState = new EditWindow(0);
    /// <summary>
    /// Holds the latest screen capture of SplitterMain. SaveImage, ShowPrintPreview and OnCopyImage
    /// replace the whole box, while PrintImage only swaps its Image. OnPrintPage draws whatever
    /// image it holds when the page is rendered.
    /// </summary>
    private System.Windows.Forms.PictureBox CaptureBox = new System.Windows.Forms.PictureBox();
    /// <summary>
    /// InitializeComponent runs first because every later step uses the designer's controls. The
    /// constructor then shows the splash screen modally and builds the title. It creates the model
    /// data and workspace, wires static back references, and runs the Rockey calls that set
    /// HardwareFault and may start LicenseTimer. Finally it loads the cache line and checks for
    /// updates. The tool panels and most other back references wait for HandleLoad.
    /// </summary>
    public MainForm() {
        InitializeComponent();
        // The node and zone number toggles and their separator start hidden, even though the
        // designer placed them in DisplayOptionsButton's drop-down.
        ShowNodeNumbersItem.Visible = false;
        ShowZoneNumbersItem.Visible = false;
        displayOptionsSeparator1.Visible = false;
        IsDemoMode = false;
        // The splash form is modal, so construction waits until it closes.
        new SplashForm(){FormBorderStyle = System.Windows.Forms.FormBorderStyle.None, StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen}.ShowDialog(this);
        System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        BaseTitle = "VisualQ4M v" + version.Major.ToString() + "." + version.Minor.ToString() + "." + version.Build.ToString();
        this.Text = BaseTitle;
        ModelData = new ChartData();
        Toolbar = new ModelWorkspace();
        // Static back reference to this form, set before the workspace is added to the panel.
        ModelWorkspace.Context = this;
        Toolbar.Location = new System.Drawing.Point(3, 3);
        MainSplitter.Panel1.Controls.Add(Toolbar);
        CurrentEditMode = MainForm.EditMode.None;
        InfoPanel = new InfoPanel2();
        InfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        SplitterMain.Panel1.Controls.Add(InfoPanel);
        PreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        PreviewBox.Location = new System.Drawing.Point(10, 145);
        // Paths must be initialised and the work folder ensured before anything reads work-folder
        // paths. CacheFileLoader, LoadProject and SaveProject all rely on them.
        Paths.Initialize();
        Paths.EnsureWorkFolder();
        // Each helper here keeps this form in a static field, so all of them share one MainForm.
        // These references exist from construction onward, and HandleLoad assigns the rest.
        ExportCoordinator.CurrentProject = this;
        ReportWriter.State = this;
        ReportExporter.State = this;
        ChartExporter.Series = this;
        ExportWriter.ExportWindow = this;
        GridExporter3.Owner = this;
        CacheFlusher.Owner = this;
        ParallelRowRunner.Model = this;
        RowScanner.Model = this;
        GridOverlay.Editor = this;
        Overlay.Owner = this;
        NodeNumberOverlay.Owner = this;
        OutputNumberOverlay.Owner = this;
        SliceNumberOverlay.Owner = this;
        FixPointOverlay.Owner = this;
        NodeHighlighter.Owner = this;
        PointOverlay.Owner = this;
        CirclePreview.Owner = this;
        int factor = 2;
        int scale = 5;
        // Integer arithmetic: 7 * 8 = 56, 56 / 2 = 28, and 28 * 5 * 5 = 700.
        RedrawThreshold = (factor + 5) * 8 / factor * scale * scale;
        // Arguments shared by every Rockey call below. The same locals are passed each time, and
        // p1 is reset before each code-13 call.
        ushort[] handles = new ushort[32];
        ushort p1 = 62992;
        ushort p2 = 2554;
        ushort p3 = 50529;
        ushort p4 = 50934;
        uint lp1 = 0u;
        uint lp2 = 0u;
        byte[] buffer = new byte[1000];
        // The code-1 call decides the timer. A nonzero result sets HardwareFault and leaves
        // LicenseTimer stopped. A zero result clears the flag and starts the check that the
        // designer sets to run every 60000 ms.
        if (Rockey(1, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0) {
            HardwareFault = true;
        } else {
            HardwareFault = false;
            LicenseTimer.Start();
        }
        // From here on, a failed call only sets HardwareFault; none of them stops the timer or
        // clears the flag.
        if (Rockey(3, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0) {
            HardwareFault = true;
        }
        // Before each code-13 call, the string's characters are copied into the buffer one byte
        // each, then a zero byte is written at index Length. Convert.ToByte throws for a character
        // above 255, so only single-byte characters fit. p1 is set to 0, 40 and 80 for the three
        // calls.
        p1 = 0;
        string algorithm1 = "4X,D2K";
        for (int i = 0; i < algorithm1.Length; i++) {
            buffer[i] = System.Convert.ToByte(algorithm1[i]);
        }
        buffer[algorithm1.Length] = 0;
        if (Rockey(13, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0) {
            HardwareFault = true;
        }
        p1 = 40;
        string algorithm2 = "Xa^ZUw_`W0";
        for (int i = 0; i < algorithm2.Length; i++) {
            buffer[i] = System.Convert.ToByte(algorithm2[i]);
        }
        buffer[algorithm2.Length] = 0;
        if (Rockey(13, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0) {
            HardwareFault = true;
        }
        p1 = 80;
        string algorithm3 = "Z^bQ";
        for (int i = 0; i < algorithm3.Length; i++) {
            buffer[i] = System.Convert.ToByte(algorithm3[i]);
        }
        buffer[algorithm3.Length] = 0;
        if (Rockey(13, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0) {
            HardwareFault = true;
        }
        // The cache line is loaded after the Rockey calls and before the lower panels are
        // collapsed.
        CacheFileLoader.LoadCacheLine(this);
        // Both secondary panels start collapsed, which leaves the chart and canvas the whole lower
        // area.
        SplitterLower.Panel2Collapsed = true;
        SplitterCharts.Panel2Collapsed = true;
        GraphPanelView = new GraphPanel(this);
        // Offline, the button stays hidden. Online, it is shown only when CheckForUpdate returns
        // false; the return then skips the offline line below. Clicking the button opens
        // UpdateForm through OnUpdateButtonClick.
        if (UpdateChecker.HasInternetConnection()) {
            FullscreenButton.Visible = !UpdateChecker.CheckForUpdate(this);
            return;
        }
        FullscreenButton.Visible = false;
    }
    /// <summary>
    /// Tick handler for LicenseTimer, which fires every 60 s once the constructor has started it.
    /// Each tick runs a code-10 and a code-14 call. If either fails, the handler stops the timer,
    /// shows an exclamation box and closes the form.
    /// </summary>
    private void OnLicenseTimerTick(object sender, System.EventArgs e) {
        ushort[] handles = new ushort[32];
        byte[] buffer;
        ushort p1 = 0;
        ushort p2 = 0;
        ushort p3 = 0;
        ushort p4 = 0;
        uint lp1 = 0u;
        uint lp2 = 0u;
        buffer = new byte[1000];
        // This string is compared with lp1 formatted by "X4": uppercase hex padded to at least
        // four digits, so 0x1A2B gives "1A2B" and 0xAB gives "00AB".
        string expectedId = "xX_ZY44_4][" + "\\\\X" + "0" + "  ";
        // The || short-circuits: when the call itself fails, lp1 is not compared.
        if (Rockey(10, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0 || lp1.ToString("X4") != expectedId) {
            LicenseTimer.Stop();
            System.Windows.Forms.MessageBox.Show("", Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            // Close does not leave the method, so the code-14 call below still runs after this
            // branch.
            Close();
        }
        // Inputs for the code-14 call; they overwrite whatever the code-10 call left in these
        // locals.
        lp1 = 0u;
        lp2 = 7u;
        p1 = 5;
        p2 = 3;
        p3 = 1;
        p4 = 65535;
        if (Rockey(14, out handles[0], out lp1, out lp2, out p1, out p2, out p3, out p4, ref buffer[0]) != 0) {
            LicenseTimer.Stop();
            System.Windows.Forms.MessageBox.Show("", Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            HardwareFault = true;
            Close();
        }
    }
    /// <summary>
    /// Runs once before the form is first shown. It refuses comma-decimal cultures, then builds the
    /// tool panels and wires the remaining static back references. It binds the paint handlers,
    /// seeds defaults, and loads recent files and settings. Anything that needs the tool panels or
    /// Renderer must run after this.
    /// </summary>
    private void HandleLoad(object sender, System.EventArgs e) {
        LastActionStamp = System.DateTime.Now.ToShortDateString() + "_" + System.DateTime.Now.ToShortTimeString();
        // The chart is hidden here, once its panel has its window: under Mono a chart hidden before
        // that (ZedGraph makes the chart's window in its constructor) is left outside the form.
        ChartControl.Visible = false;
        // The form joins numbers with commas in the current culture: in the cursor readout and in
        // CSV rows. It also splits dropped files on commas. A comma decimal separator would make
        // those ambiguous, so such a culture closes the form here, with IsExitConfirmed set so no
        // prompt appears.
        if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",") {
            IsExitConfirmed = true;
            System.Windows.Forms.MessageBox.Show("()", Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            Close();
            return;
        }
        // Each tool panel takes this form in its constructor. They must exist before
        // OnCanvasKeyDown dispatches on CurrentEditMode.
        UndoTool = new RibbonPanel(this);
        SelectTool = new ShapeToolbar(this);
        ZoomToolState = new SelectionToolbar2(this);
        LineToolState = new DrawToolPanel(this);
        PanToolState = new SelectionToolbar(this);
        PointToolState = new EditorToolsPanel(this);
        MeasureToolState = new SelectionToolPanel(this);
        // Each class here keeps this form in a static field. All are set before PlotPainter binds
        // its paint handlers and before Renderer is created.
        DocumentResetter.Editor = this;
        StartupSequence.Project = this;
        new ScreenRenderer(this);
        SampleSummary.Host = this;
        StatisticsResult.Model = this;
        LayerProfile.Owner = this;
        SegmentBuilder.Project = this;
        Cell.Owner = this;
        Element.Workspace = this;
        NeighborLinker.LinkedModel = this;
        AnalysisRunner.mainForm = this;
        StatisticsCalculator.Chart = this;
        QuadrilateralAngles.CurrentModel = this;
        CentroidCalculator.WorkspaceRef = this;
        LayoutUpdater.Scene = this;
        CalculationRunner.MainForm = this;
        Scaler.Owner = this;
        Ordering.Owner = this;
        StressMath.Project = this;
        ElementSupport.Owner = this;
        DistributionSampler2.Model = this;
        DistributionSampler.Model = this;
        ValueSampler.MainForm = this;
        ValueSampler2.Model = this;
        PostProcessor.mainForm = this;
        PointQuery.Owner = this;
        ChartViewModes.CurrentWindow = this;
        ActiveSelection.Owner = this;
        GridCellGeometry.Chart = this;
        MeshBuilder.CurrentWorkspace = this;
        GeometryHelper.Owner = this;
        RecentFiles.Owner = this;
        Geometry.Owner = this;
        ModelPart.ActiveModel = this;
        ArrowOverlay.Host = this;
        ArrowOverlay2.Project = this;
        CanvasOverlay.parent = this;
        CellPainter.Model = this;
        CursorOverlay.Canvas = this;
        CurveEditor.Document = this;
        CurveInterpolator.Model = this;
        DistanceMeasure.Host = this;
        ExpressionEditorForm.Library = this;
        ForceDiagramOverlay.mainForm = this;
        HighlightOverlay.mainForm = this;
        HighlightOverlay2.MainWindow = this;
        InfoPanelRenderer.State = this;
        MarkerOverlay.appContext = this;
        MarkerOverlay2.State = this;
        ContourBuilder.Model = this;
        NodeMarkOverlay.editor = this;
        OverlayRenderer.ActiveDocument = this;
        OverlayRenderer2.Context = this;
        OverlayRenderer4.Context = this;
        OverlayRenderer5.Viewer = this;
        OverlayRenderer6.chart = this;
        PointLabelRenderer.State = this;
        PolygonOverlay.ViewHost = this;
        PolygonOverlay2.Host = this;
        RenderOverlay.Owner = this;
        PathRenderer.CurrentWorkspace = this;
        SelectionOverlay.document = this;
        SeriesFactory.CurrentProject = this;
        TextEditorDialog.ParentWindow = this;
        ViewFitter.ActiveWorkspace = this;
        VirtualQuadOverlay.Document = this;
        ZoneOverlay.Workspace = this;
        ZoneOverlayRenderer.Document = this;
        Y2AxisController.Chart = this;
        OverlayRenderer3.Chart = this;
        PlaceholderHelper.Model = this;
        FillLayerRenderer.host = this;
        PlotPainter.PlotForm = this;
        // Needs PlotForm, which is assigned on the line above.
        PlotPainter.BindPaintHandlers();
        DisplayPresets.BuildLayerList(this);
        // Renderer used by every ShowPage call in this form. It must exist before UpdateTabMenus
        // or any display toggle runs.
        Renderer = new ScreenRenderer(this);
        ActiveSelection.Reset();
        // The empty name is registered as used and made the current name, so the starting name is
        // already in UsedNames.
        UsedNames.Add("");
        CurrentName = "";
        // Tag "1" marks each status-bar label as ready. The click handlers act only on "1" and
        // then change it to "0".
        SelectionToggleLabel.Tag = "1";
        ZoomToggleLabel.Tag = "1";
        ToolButtonLabelA.Tag = "1";
        ToolButtonLabelB.Tag = "1";
        SaveFileStore.CurrentWorkspace = this;
        StochasticVariable.Defaults = this;
        // StochasticVariable.Defaults is set on the line above, before CreateDefault runs.
        ReportItems.Add(StochasticVariable.CreateDefault());
        new CurveCatalog();
        Markers.Add(new SoilCurve(""));
        Markers.Add(CurveCatalog.CreateSeriesPairA());
        // Anchors come from the form's screen location. At (0, 0) with a width of 1280, MenuAnchor
        // is (210, 175) and SecondaryAnchor is (1180, 175).
        MenuAnchor = new System.Drawing.Point(Location.X + 210, Location.Y + 175);
        SecondaryAnchor = new System.Drawing.Point(Location.X + this.Width - 100, Location.Y + 175);
        RecentFiles.LoadRecentFiles();
        SettingsLoader.LoadSettings(this);
        // The welcome form is modal, so on a first run load waits until it closes.
        if (Paths.IsFirstRun) {
            WelcomeForm welcome = new WelcomeForm(this);
            welcome.ShowDialog(this);
        }
    }
    /// <summary>
    /// Recomputes the anchors from the new location and repaints the info panel's canvas box. Here
    /// SecondaryAnchor uses an offset of (200, 30), not the right-edge offset used in HandleLoad.
    /// </summary>
    private void HandleResize(object sender, System.EventArgs e) {
        MenuAnchor = new System.Drawing.Point(Location.X + 210, Location.Y + 175);
        SecondaryAnchor = new System.Drawing.Point(Location.X + 200, Location.Y + 30);
        if (InfoPanel != null) {
            InfoPanel.canvasBox.Invalidate();
        }
    }
    private void OnCanvasResize(object sender, System.EventArgs e) {
    }
    /// <summary>
    /// Page 0 is the model page, so returning to it reapplies model and region visibility from
    /// their menu checks. Leaving it switches off polyline mode, which raises
    /// OnPolylineModeChanged, and both overlays. Measure mode always ends here; unchecking it runs
    /// OnMeasureModeChanged when it was on.
    /// </summary>
    public void OnTabSelectionChanged(object sender, System.EventArgs e) {
        if (TabControl.SelectedIndex == 0) {
            ModelPart.SetItemValue(0, ToolKind.Model, ShowModelItem.Checked, 100);
            ModelPart.SetItemValue(0, ToolKind.Region, ShowRegionItem.Checked, 100);
        } else {
            PolylineModeItem.Checked = false;
            OverlayRenderer.DisableRender();
            ZoneOverlayRenderer.Disable();
        }
        MeasureModeItem.Checked = false;
        this.UpdateTabMenus(TabControl.SelectedIndex);
    }
    /// <summary>
    /// Summary, error bars and release act only on result pages, so page 0 disables them and any
    /// other index enables all three. ShowPage then switches the renderer to the page and the
    /// preview box is repainted.
    /// </summary>
    public void UpdateTabMenus(int tabIndex) {
        if (tabIndex == 0) {
            SummaryItem.Enabled = false;
            ErrorBarsItem.Enabled = false;
            ReleaseDataItem.Enabled = false;
        } else {
            SummaryItem.Enabled = true;
            ErrorBarsItem.Enabled = true;
            ReleaseDataItem.Enabled = true;
        }
        Renderer.ShowPage(tabIndex);
        PreviewBox.Invalidate();
    }
    /// <summary>
    /// Raised when StatusCoordinatesLabel's text changes. The info panel is repainted only when
    /// HardwareFault is set and the model has more than RedrawThreshold (700) nodes. Count
    /// enumerates Nodes each time this runs.
    /// </summary>
    private void OnStatusCoordinatesChanged(object sender, System.EventArgs e) {
        if (HardwareFault && System.Linq.Enumerable.Count<Element>(ModelData.Nodes) > RedrawThreshold) {
            InfoPanel.Invalidate();
        }
    }
    /// <summary>
    /// Any click on the top-level menu bar first closes whichever of the workspace's four panels
    /// are open. Each Toggle call flips its panel, so it is called only for panels that are open.
    /// </summary>
    private void OnMenuItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
        if (Toolbar.IsDetailPanelOpen) {
            Toolbar.ToggleDetailPanel(null, null);
        }
        if (Toolbar.IsHistoryPanelOpen) {
            Toolbar.ToggleHistoryPanel(null, null);
        }
        if (Toolbar.IsEditorPanelOpen) {
            Toolbar.ToggleEditorPanel(null, null);
        }
        if (Toolbar.IsChartTabOpen) {
            Toolbar.ToggleChartTab(null, null);
        }
    }
    private void OnNewProject(object sender, System.EventArgs e) {
        DocumentResetter.ResetDocument();
    }
    /// <summary>
    /// The chosen file is opened through OpenProject. RestoreDirectory puts the working directory
    /// back after the dialog, so the relative "./corecad" start folder keeps resolving from the
    /// same place.
    /// </summary>
    private void OnOpenProject(object sender, System.EventArgs e) {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "CoreCAD (*.corecad)|*.corecad";
        dialog.FilterIndex = 1;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            this.OpenProject(dialog.FileName);
        }
    }
    /// <summary>
    /// If the model has any nodes, the user is asked first. Yes saves the current project and then
    /// loads the new one; No leaves the current project open and loads nothing. An empty model
    /// loads straight away.
    /// </summary>
    public void OpenProject(string path) {
        if (System.Linq.Enumerable.Count<Element>(ModelData.Nodes) > 0) {
            if (System.Windows.Forms.MessageBox.Show("", Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                SaveProject(null, null);
                LoadProject(path);
                return;
            }
        } else {
            LoadProject(path);
        }
    }
    /// <summary>
    /// Decrypts the project file into a temporary archive, empties the work folder, then extracts
    /// the archive into it. A decrypt exception, or a true result from ExtractArchive, resets the
    /// document and shows LoadError. A false result shows the model and grid on page 0, removes the
    /// temporary archive and records the file in the recent list.
    /// </summary>
    private void LoadProject(string path) {
        DocumentResetter.ResetDocument();
        Paths.SetProjectFile(path);
        // A leftover temporary archive from an earlier load or save is removed before decrypting
        // to the same path.
        string archivePath = Paths.GetTempArchiveBase() + ".corecad";
        if (System.IO.File.Exists(archivePath)) {
            System.IO.File.Delete(archivePath);
        }
        try {
            FileCrypto.DecryptAesFile(Paths.GetProjectFile(), archivePath);
        } catch {
            DocumentResetter.ResetDocument();
            System.Windows.Forms.MessageBox.Show(Messages.LoadError, Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        // Every file and subfolder is deleted, subfolders recursively, so nothing from the
        // previous project mixes with the extracted one.
        System.IO.DirectoryInfo workFolder = new System.IO.DirectoryInfo(Paths.GetWorkFolder());
        foreach (System.IO.FileInfo file in workFolder.GetFiles()) {
            file.Delete();
        }
        foreach (System.IO.DirectoryInfo folder in workFolder.GetDirectories()) {
            folder.Delete(true);
        }
        if (!ZipExtractor.ExtractArchive(this, archivePath)) {
            ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
            Renderer.ShowPage(0);
            if (System.IO.File.Exists(archivePath)) {
                System.IO.File.Delete(archivePath);
            }
            RecentFiles.SaveRecentFiles();
            // Any pending result series are listed in a modal PageListForm before the title
            // changes.
            if (PendingSeriesCount > 0) {
                PageListForm seriesList = new PageListForm(this);
                seriesList.ShowDialog(this);
            }
            // The title becomes the base title, an underscore, then the file name. SaveProjectAs
            // writes these two parts in the other order.
            this.Text = BaseTitle + "_" + System.IO.Path.GetFileName(Paths.GetProjectFile());
            return;
        }
        DocumentResetter.ResetDocument();
        System.Windows.Forms.MessageBox.Show(Messages.LoadError, Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
    }
    /// <summary>
    /// Saves in three steps: runs all exports into the work folder, zips that folder into a
    /// temporary archive, then encrypts the archive into the project file. Any exception during
    /// zipping or encryption falls back to SaveProjectAs. That method asks for a path and calls
    /// this one again; a cancelled dialog ends the attempt.
    /// </summary>
    public void SaveProject(object sender, System.EventArgs e) {
        Paths.GetProjectFile();
        LastActionStamp = System.DateTime.Now.ToString();
        InfoPanel.canvasBox.Refresh();
        // With a region filter active, element states are applied before the exports run, so the
        // saved files reflect them.
        if (IsRegionFiltered) {
            PostProcessor.ApplyElementStates(this);
        }
        ExportCoordinator.RunAllExports();
        try {
            string archivePath = Paths.GetTempArchiveBase() + ".corecad";
            // ZipFile.CreateFromDirectory throws if the destination already exists, so any
            // leftover archive is deleted first.
            if (System.IO.File.Exists(archivePath)) {
                System.IO.File.Delete(archivePath);
            }
            System.IO.Compression.ZipFile.CreateFromDirectory(Paths.GetWorkFolder(), archivePath);
            FileCrypto.EncryptAesFile(archivePath, Paths.GetProjectFile());
            if (System.IO.File.Exists(archivePath)) {
                System.IO.File.Delete(archivePath);
            }
            RecentFiles.SaveRecentFiles();
        } catch (System.Exception) {
            SaveProjectAs(null, null);
        }
    }
    /// <summary>
    /// Only a confirmed path replaces the project file. The title then shows the file name before
    /// the base title, and SaveProject runs against the new path.
    /// </summary>
    private void SaveProjectAs(object sender, System.EventArgs e) {
        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "CoreCAD (*.corecad)|*.corecad";
        dialog.FilterIndex = 1;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            Paths.SetProjectFile(dialog.FileName);
            this.Text = System.IO.Path.GetFileName(Paths.GetProjectFile()) + "_" + BaseTitle;
            SaveProject(null, null);
        }
    }
    /// <summary>
    /// Switching to page 0 raises OnTabSelectionChanged, and checking the polyline item raises
    /// OnPolylineModeChanged; both happen before the import form opens. Any exception from these
    /// steps, the import form or FitViewToData is swallowed, and whatever was done so far stays in
    /// place.
    /// </summary>
    private void OnImportDrawing(object sender, System.EventArgs e) {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "DXF (*.dxf)|*.dxf";
        dialog.FilterIndex = 1;
        dialog.RestoreDirectory = true;
        dialog.Title = "DXF";
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            try {
                TabControl.SelectedIndex = 0;
                PolylineModeItem.Checked = true;
                ModelPart.SetItemValue(0, ToolKind.DXF, true, 100);
                new FileImportForm(this){FilePath = dialog.FileName}.ShowDialog(this);
                ViewFitter.FitViewToData();
            } catch (System.Exception) {
            }
        }
    }
    /// <summary>
    /// After a Yes, the document is reset before the importer runs, so a false or failed import
    /// leaves an empty document. Only a true result updates statistics, shows model and grid on
    /// page 0, fits the view and refreshes the info panel. An exception shows an exclamation box.
    /// </summary>
    private void OnImportModel(object sender, System.EventArgs e) {
        if (System.Windows.Forms.MessageBox.Show("", Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
            DocumentResetter.ResetDocument();
            ModelImporter.Owner = this;
            try {
                if (ModelImporter.Import()) {
                    StatisticsCalculator.UpdateStatistics();
                    ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
                    ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
                    Renderer.ShowPage(0);
                    ViewFitter.FitViewToData();
                    InfoPanel.Refresh();
                }
            } catch (System.Exception) {
                System.Windows.Forms.MessageBox.Show("", Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
    }
    /// <summary>
    /// The dialog opens on the second filter (.xls). The 1-based FilterIndex the user ends on is
    /// passed to the exporter together with the file name.
    /// </summary>
    private void OnExportExcel(object sender, System.EventArgs e) {
        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "Microsoft Excel (*.xlsx)|*.xlsx|Microsoft Excel (*.xls)|*.xls";
        dialog.FilterIndex = 2;
        dialog.RestoreDirectory = true;
        dialog.Title = "";
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            DxfExporter2.ExportDrawing(this, dialog.FileName, dialog.FilterIndex);
        }
    }
    private void OnExportImage(object sender, System.EventArgs e) {
        this.SaveImage();
    }
    /// <summary>
    /// SplitterMain is captured into a fresh CaptureBox before the dialog opens, so the saved image
    /// shows the screen as it was at the click. The chosen filter picks the encoder: 1 BMP, 2 or 3
    /// GIF, 4 JPEG at quality 100, 5 PNG. The dialog is disposed in finally even if saving throws.
    /// </summary>
    private void SaveImage() {
        System.Windows.Forms.SaveFileDialog dialog;
        System.Drawing.Imaging.EncoderParameters parameters;
        System.Drawing.Imaging.ImageCodecInfo codec;
        System.Drawing.Bitmap bitmap;
        System.Drawing.Imaging.EncoderParameter parameter;
        ScreenCapture capture = new ScreenCapture();
        CaptureBox = new System.Windows.Forms.PictureBox();
        CaptureBox.Image = capture.CaptureControl(SplitterMain);
        dialog = new System.Windows.Forms.SaveFileDialog();
        try {
            dialog.Title = "";
            dialog.Filter = "BMP(Windows)|*.bmp|GIF(256)|*.gif|GIF(256;Windows)|*.gif|JPEG|*.jpg;*.jpeg|PNG|*.png";
            string format = "";
            if (format == "") {
                dialog.FilterIndex = 1;
            }
            if (format == "") {
                dialog.FilterIndex = 2;
            }
            if (format == "") {
                dialog.FilterIndex = 3;
            }
            if (format == "") {
                dialog.FilterIndex = 4;
            }
            if (format == "") {
                dialog.FilterIndex = 5;
            }
            dialog.FileName = "Image" + ImageCounter.ToString("00000");
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                ImageCounter++;
                // The copy gets 300 dpi resolution metadata. SetResolution changes no pixels, so
                // the pixel size stays that of the capture.
                bitmap = new System.Drawing.Bitmap(CaptureBox.Image);
                bitmap.SetResolution(300f, 300f);
                if (dialog.FilterIndex == 4) {
                    codec = GetEncoder("image/jpeg");
                    System.Drawing.Imaging.Encoder qualityEncoder = System.Drawing.Imaging.Encoder.Quality;
                    parameters = new System.Drawing.Imaging.EncoderParameters(1);
                    parameter = new System.Drawing.Imaging.EncoderParameter(qualityEncoder, 100L);
                    parameters.Param[0] = parameter;
                    bitmap.Save(dialog.FileName, codec, parameters);
                }
                if (dialog.FilterIndex == 2 || dialog.FilterIndex == 3) {
                    codec = GetEncoder("image/gif");
                    System.Drawing.Imaging.Encoder compressionEncoder = System.Drawing.Imaging.Encoder.Compression;
                    parameters = new System.Drawing.Imaging.EncoderParameters(1);
                    parameter = new System.Drawing.Imaging.EncoderParameter(compressionEncoder, 2L);
                    parameters.Param[0] = parameter;
                    bitmap.Save(dialog.FileName, codec, parameters);
                }
                if (dialog.FilterIndex == 1) {
                    codec = GetEncoder("image/bmp");
                    bitmap.Save(dialog.FileName, codec, null);
                }
                if (dialog.FilterIndex == 5) {
                    codec = GetEncoder("image/png");
                    System.Drawing.Imaging.EncoderParameter pngQuality = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                    parameters = new System.Drawing.Imaging.EncoderParameters(1);
                    parameters.Param[0] = pngQuality;
                    bitmap.Save(dialog.FileName, codec, parameters);
                }
            }
        } finally {
            dialog.Dispose();
        }
    }
    /// <summary>
    /// Searches the installed GDI+ encoders in order and returns the first whose MIME type exactly
    /// matches, e.g. "image/png". Returns null when none matches.
    /// </summary>
    private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(string mimeType) {
        int index;
        System.Drawing.Imaging.ImageCodecInfo[] encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
        for (index = 0; index < encoders.Length; index++) {
            if (encoders[index].MimeType == mimeType) {
                return encoders[index];
            }
        }
        return null;
    }
    private void OnPrint(object sender, System.EventArgs e) {
        PrintImage();
    }
    /// <summary>
    /// Reuses the existing CaptureBox and prints straight to the default printer with default page
    /// settings. OnPrintPage scales the capture to fit the page.
    /// </summary>
    private void PrintImage() {
        ScreenCapture capture = new ScreenCapture();
        CaptureBox.Image = capture.CaptureControl(SplitterMain);
        System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
        document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
        document.Print();
    }
    private void OnPrintPreview(object sender, System.EventArgs e) {
        ShowPrintPreview();
    }
    /// <summary>
    /// Works like PrintImage but in landscape and through a modal preview. With Landscape set,
    /// OnPrintPage takes the printable width from PrintableArea.Height.
    /// </summary>
    private void ShowPrintPreview() {
        ScreenCapture capture = new ScreenCapture();
        CaptureBox = new System.Windows.Forms.PictureBox();
        CaptureBox.Image = capture.CaptureControl(SplitterMain);
        System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
        document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
        document.DefaultPageSettings.Landscape = true;
        System.Windows.Forms.PrintPreviewDialog preview = new System.Windows.Forms.PrintPreviewDialog();
        preview.Document = document;
        preview.ShowDialog(this);
    }
    /// <summary>
    /// Scales the capture to the printable width, measured across the page, minus the margins. In
    /// landscape that measure is PrintableArea.Height. Example: 827 printable, 100 top and 100
    /// bottom margins, image 1254 px wide gives 627 / 1254 = 0.5. Where the printer reports no
    /// printable area (Mono), the page's width as drawn, minus the margins, is used.
    /// </summary>
    public void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
        System.Drawing.Image image = CaptureBox.Image;
        float ratio;
        if (e.PageSettings.PrintableArea.IsEmpty) {
            ratio = (float)(e.PageBounds.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right) / image.Width;
        } else if (e.PageSettings.Landscape) {
            ratio = (e.PageSettings.PrintableArea.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom) / image.Width;
        } else {
            ratio = (e.PageSettings.PrintableArea.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right) / image.Width;
        }
        // SourceCopy writes the image's pixels over the page without blending. The image's
        // top-left corner goes at the left and top margins.
        e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
        e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        e.Graphics.DrawImage(image, (float)e.PageSettings.Margins.Left, (float)e.PageSettings.Margins.Top, image.Width * ratio, image.Height * ratio);
    }
    private void OnOpenExportDialog(object sender, System.EventArgs e) {
        ExportDialog dialog = new ExportDialog(this);
        dialog.ShowDialog(this);
    }
    private void OnOpenCsvDialog(object sender, System.EventArgs e) {
        CsvExportDialog dialog = new CsvExportDialog();
        dialog.ShowDialog(this);
    }
    private void HandleFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
    }
    /// <summary>
    /// Unless IsExitConfirmed is set, the user is asked Yes/No. Yes resets the document, deletes
    /// the work folder with everything in it, and lets the close go ahead; nothing is saved on this
    /// path. No cancels the close.
    /// </summary>
    private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
        if (!IsExitConfirmed) {
            System.Windows.Forms.DialogResult answer;
            string message = "";
            if (ModelData.Edges.Count == 0) {
                message = "";
            }
            answer = System.Windows.Forms.MessageBox.Show(message, Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes) {
                DocumentResetter.ResetDocument();
                System.IO.DirectoryInfo workFolder = new System.IO.DirectoryInfo(Paths.GetWorkFolder());
                workFolder.Delete(true);
                return;
            }
            if (answer == System.Windows.Forms.DialogResult.No) {
                e.Cancel = true;
            }
        }
    }
    private void OnExit(object sender, System.EventArgs e) {
        Close();
    }
    private void OnOpenAnalysisForm(object sender, System.EventArgs e) {
        AnalysisForm form = new AnalysisForm(this);
        form.ShowDialog();
    }
    private void OnOpenCurveSelection(object sender, System.EventArgs e) {
        CurveSelectionForm form = new CurveSelectionForm(this);
        form.ShowDialog();
    }
    /// <summary>
    /// CheckOnClick flips Checked before Click is raised, so the handler sees the new state;
    /// unchecked collapses the workspace panel.
    /// </summary>
    public void OnToggleLeftPanel(object sender, System.EventArgs e) {
        MainSplitter.Panel1Collapsed = !ToggleLeftPanelItem.Checked;
    }
    /// <summary>
    /// With the chart panel shown, the tab strip starts at x = 203 and spans SplitterMain's width
    /// plus 2 px. With it hidden, the strip starts at x = 6 and spans the canvas width. The height
    /// stays 81 in both cases.
    /// </summary>
    public void OnToggleChartPanel(object sender, System.EventArgs e) {
        if (ToggleChartPanelItem.Checked) {
            TabControl.Location = new System.Drawing.Point(203, 0);
            TabControl.Size = new System.Drawing.Size(SplitterMain.Width + 2, 81);
        } else {
            TabControl.Location = new System.Drawing.Point(6, 0);
            TabControl.Size = new System.Drawing.Size(Canvas.Width, 81);
        }
        SplitterMain.Panel1Collapsed = !ToggleChartPanelItem.Checked;
    }
    /// <summary>
    /// The region form is modeless and receives the node count as it was when the form opened.
    /// </summary>
    private void OnOpenRegionForm(object sender, System.EventArgs e) {
        RegionForm form = new RegionForm(this, System.Linq.Enumerable.Count<Element>(ModelData.Nodes));
        form.Show(this);
    }
    /// <summary>
    /// Each Display- and World-menu handler from here on forwards the click to one workspace
    /// handler, passing null sender and arguments. The call decides the target, whatever the menu
    /// item is named.
    /// </summary>
    private void OnModelZoomInMenu(object sender, System.EventArgs e) {
        Toolbar.OnNewModelClick(null, null);
    }
    private void OnModelZoomOutMenu(object sender, System.EventArgs e) {
        Toolbar.OnNewBlockModelClick(null, null);
    }
    private void OnModelAllViewMenu(object sender, System.EventArgs e) {
        Toolbar.OnSimulateClick(null, null);
    }
    private void OnRegionZoomUpMenu(object sender, System.EventArgs e) {
        Toolbar.OnRegionClick(null, null);
    }
    private void OnRegionZoomDownMenu(object sender, System.EventArgs e) {
        Toolbar.OnMarkClick(null, null);
    }
    private void OnPlotZoomInMenu(object sender, System.EventArgs e) {
        Toolbar.OnSettingsClick(null, null);
    }
    private void OnPlotZoomOutMenu(object sender, System.EventArgs e) {
        Toolbar.OnGridClick(null, null);
    }
    private void OnPlotUpMenu(object sender, System.EventArgs e) {
        Toolbar.OnOptionsClick(null, null);
    }
    private void OnPlotDownMenu(object sender, System.EventArgs e) {
        Toolbar.OnToolsClick(null, null);
    }
    private void OnPlotAllViewMenu(object sender, System.EventArgs e) {
        Toolbar.OnWaterTableClick(null, null);
    }
    private void OnVerticalZoomInMenu(object sender, System.EventArgs e) {
        Toolbar.OnGridEditClick(null, null);
    }
    private void OnVerticalZoomOutMenu(object sender, System.EventArgs e) {
        Toolbar.OnPreferencesClick(null, null);
    }
    private void OnVerticalViewUpMenu(object sender, System.EventArgs e) {
        Toolbar.OnOutputClick(null, null);
    }
    private void OnVerticalViewLeftMenu(object sender, System.EventArgs e) {
        Toolbar.OnEditClick(null, null);
    }
    private void OnArrangeMenu(object sender, System.EventArgs e) {
        Toolbar.OnPropertiesClick(null, null);
    }
    private void OnVerticalViewDownMenu(object sender, System.EventArgs e) {
        Toolbar.OnAboutClick(null, null);
    }
    /// <summary>
    /// The worker dialog opens only after a Yes.
    /// </summary>
    private void OnWorkerMenu(object sender, System.EventArgs e) {
        if (System.Windows.Forms.MessageBox.Show("", Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
            WorkerDialog dialog = new WorkerDialog(this);
            dialog.ShowDialog(this);
        }
    }
    private void OnWorldUpMenu(object sender, System.EventArgs e) {
        Toolbar.OnDataClick(null, null);
    }
    private void OnWorldDownMenu(object sender, System.EventArgs e) {
        Toolbar.ToggleDetailPanel(null, null);
    }
    private void OnWorldLeftMenu(object sender, System.EventArgs e) {
        Toolbar.ToggleHistoryPanel(null, null);
    }
    private void OnWorldRightMenu(object sender, System.EventArgs e) {
        Toolbar.ToggleEditorPanel(null, null);
    }
    private void OnWorldHomeMenu(object sender, System.EventArgs e) {
        Toolbar.ToggleChartTab(null, null);
    }
    /// <summary>
    /// Starts a browser executable at a fixed install path, and does nothing when that file is
    /// absent.
    /// </summary>
    private void OnOpenBrowser(object sender, System.EventArgs e) {
        if (System.IO.File.Exists("C:\\Program Files (x86)\\Microsoft\\Edge\\Application\\msedge.exe")) {
            System.Diagnostics.Process.Start("C:\\Program Files (x86)\\Microsoft\\Edge\\Application\\msedge.exe");
        }
    }
    private void OnOpenWebSite(object sender, System.EventArgs e) {
        System.Diagnostics.Process.Start("https://lab.vendor.example/#Product");
    }
    private void OnAbout(object sender, System.EventArgs e) {
        AboutDialog2 dialog = new AboutDialog2(this);
        dialog.ShowDialog(this);
    }
    /// <summary>
    /// Returns at once if a form whose Name is UpdateForm or AboutDialog2 is already open, so at
    /// most one of them is shown. The guard matches on Form.Name, which must equal these class
    /// names for it to work.
    /// </summary>
    private void OnCheckUpdate(object sender, System.EventArgs e) {
        foreach (System.Windows.Forms.Form openForm in System.Windows.Forms.Application.OpenForms) {
            if (openForm.Name == nameof(UpdateForm) || openForm.Name == nameof(AboutDialog2)) {
                return;
            }
        }
        // An up-to-date copy shows the About box modally. Otherwise the update form opens
        // modelessly.
        if (UpdateChecker.HasInternetConnection()) {
            UpdateChecker.CheckForUpdate(this);
            if (UpdateChecker.IsUpToDate) {
                AboutDialog2 about = new AboutDialog2(this);
                about.ShowDialog(this);
                return;
            }
            UpdateForm updateForm = new UpdateForm(this);
            updateForm.Show();
            return;
        }
        // Reached only when HasInternetConnection returns false.
        System.Windows.Forms.MessageBox.Show("USB", Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
    }
    /// <summary>
    /// Uses the same open-form guard as OnCheckUpdate, then opens UpdateForm modelessly without
    /// checking the connection.
    /// </summary>
    private void OnUpdateButtonClick(object sender, System.EventArgs e) {
        foreach (System.Windows.Forms.Form openForm in System.Windows.Forms.Application.OpenForms) {
            if (openForm.Name == nameof(UpdateForm) || openForm.Name == nameof(AboutDialog2)) {
                return;
            }
        }
        UpdateForm updateForm = new UpdateForm(this);
        updateForm.Show();
    }
    /// <summary>
    /// Writes the encrypted copy next to the chosen file with the extension changed to .zip,
    /// joining the path with a backslash.
    /// </summary>
    private void OnEncryptArchive(object sender, System.EventArgs e) {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "CoreCAD (*.corecad)|*.corecad";
        dialog.FilterIndex = 1;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            string folder = System.IO.Path.GetDirectoryName(dialog.FileName);
            string baseName = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
            FileCrypto.EncryptAesFile(dialog.FileName, folder + "\\" + baseName + ".zip");
        }
    }
    /// <summary>
    /// Writes the decrypted copy beside the source with "_" added to the name, so C:\data\r.xlsx
    /// gives C:\data\r_.xlsx.
    /// </summary>
    private void OnDecryptExcel(object sender, System.EventArgs e) {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "Microsoft Excel (*.xlsx)|*.xlsx";
        dialog.FilterIndex = 1;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            string folder = System.IO.Path.GetDirectoryName(dialog.FileName);
            string baseName = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
            FileCrypto.DecryptAesFile(dialog.FileName, folder + "\\" + baseName + "_.xlsx");
        }
    }
    /// <summary>
    /// TabGroups must have an entry for the selected page. An empty group does nothing. Otherwise
    /// the first catalog's Target decides: Chart opens DetailDialog for ActivePane, and anything
    /// else opens the item editor in Summary mode.
    /// </summary>
    private void OnShowSummary(object sender, System.EventArgs e) {
        int tabIndex = TabControl.SelectedIndex;
        if (TabGroups[tabIndex].Count > 0) {
            if (TabGroups[tabIndex][0].Target == SelectionTarget.Chart) {
                DetailDialog detail = new DetailDialog(this, ActivePane, tabIndex);
                detail.ShowDialog(this);
                return;
            }
            ItemEditorForm editor = new ItemEditorForm(this, ItemEditorForm.EditMode.Summary);
            editor.ShowDialog(this);
        }
    }
    private void OnToggleErrorBars(object sender, System.EventArgs e) {
        ItemEditorForm editor = new ItemEditorForm(this, ItemEditorForm.EditMode.ErrorBars);
        editor.ShowDialog(this);
    }
    /// <summary>
    /// Only result pages, those with an index above 0, can be released. The first folder under the
    /// results path is deleted whose name, split on '_', has the tab's text as its second part. For
    /// example, a folder ending in run_Case1 matches tab Case1. Any exception is swallowed.
    /// </summary>
    private void OnReleaseData(object sender, System.EventArgs e) {
        try {
            if (TabControl.SelectedIndex > 0) {
                string[] parts;
                foreach (string directory in System.IO.Directory.EnumerateDirectories(Paths.GetWorkFolder() + StringTable.Text10)) {
                    parts = directory.Split(new char[]{'_'});
                    if (TabControl.SelectedTab.Text == parts[1]) {
                        System.IO.Directory.Delete(directory, true);
                        break;
                    }
                }
                // The TabGroups entry is removed before the page, because removing the page
                // changes SelectedIndex; this keeps both lists aligned. The selection then moves
                // to the last page.
                TabGroups.Remove(TabGroups[TabControl.SelectedIndex]);
                TabControl.TabPages.Remove(TabControl.SelectedTab);
                TabControl.SelectedIndex = TabControl.TabCount - 1;
            }
        } catch (System.Exception) {
        }
    }
    private void OnGraphSettings(object sender, System.EventArgs e) {
        GraphSettingsForm form = new GraphSettingsForm(ChartControl);
        form.ShowDialog(this);
    }
    /// <summary>
    /// Every submenu item is unchecked, then the clicked one is checked. Its position in its
    /// owner's drop-down picks the ViewPresets entry: the third item gives index 2, a region filter
    /// and that preset's rectangle. Index 0, which is also used when the sender is not a menu item,
    /// clears the filter.
    /// </summary>
    internal void OnUnitChanged(object sender, System.EventArgs e) {
        int presetIndex;
        System.Windows.Forms.ToolStripMenuItem clickedItem;
        foreach (System.Windows.Forms.ToolStripMenuItem item in ChartContextSubmenu.DropDownItems) {
            item.Checked = false;
        }
        presetIndex = 0;
        clickedItem = sender as System.Windows.Forms.ToolStripMenuItem;
        if (clickedItem != null) {
            clickedItem.Checked = true;
            presetIndex = (clickedItem.OwnerItem as System.Windows.Forms.ToolStripMenuItem).DropDownItems.IndexOf(clickedItem);
        }
        if (presetIndex == 0) {
            IsRegionFiltered = false;
        } else {
            IsRegionFiltered = true;
        }
        PostProcessor.ProcessRegion(ViewPresets[presetIndex].X, ViewPresets[presetIndex].Y, ViewPresets[presetIndex].Width, ViewPresets[presetIndex].Height, ViewPresets[presetIndex].Names);
        ViewFitter.FitViewToData();
    }
    /// <summary>
    /// Waits 10 ms before capturing. SetDataObject with copy set to true leaves the image on the
    /// clipboard after the program exits.
    /// </summary>
    private void OnCopyImage(object sender, System.EventArgs e) {
        System.Threading.Thread.Sleep(10);
        ScreenCapture capture = new ScreenCapture();
        CaptureBox = new System.Windows.Forms.PictureBox();
        CaptureBox.Image = capture.CaptureControl(SplitterMain);
        System.Windows.Forms.Clipboard.SetDataObject(CaptureBox.Image, true);
    }
    private void OnToggleFullscreen(object sender, System.EventArgs e) {
        if (!IsFullscreen) {
            IsFullscreen = true;
        } else {
            IsFullscreen = false;
        }
        ApplyFullscreen(sender, e);
    }
    /// <summary>
    /// Fullscreen collapses both side panels and sets the window to Normal before removing the
    /// border and covering the primary screen. The order matters because bounds set on a maximized
    /// window only take effect once it is restored. Leaving fullscreen restores the panels,
    /// maximizes the window and makes the border sizable. In both cases the canvas view is
    /// recomputed and repainted.
    /// </summary>
    private void ApplyFullscreen(object sender, System.EventArgs e) {
        if (IsFullscreen) {
            TabControl.Location = new System.Drawing.Point(0, 0);
            TabControl.Size = new System.Drawing.Size(SplitterMain.Width + 2, 81);
            MainSplitter.Panel1Collapsed = true;
            SplitterMain.Panel1Collapsed = true;
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            FullscreenItem.Text = "";
        } else {
            TabControl.Location = new System.Drawing.Point(203, 0);
            TabControl.Size = new System.Drawing.Size(Canvas.Width, 81);
            MainSplitter.Panel1Collapsed = false;
            SplitterMain.Panel1Collapsed = false;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            FullscreenItem.Text = "";
        }
        Canvas.SetView();
        Canvas.Invalidate();
    }
    /// <summary>
    /// Recomputes the canvas view and repaints it without changing the layout.
    /// </summary>
    private void OnCenterView(object sender, System.EventArgs e) {
        Canvas.SetView();
        Canvas.Invalidate();
    }
    /// <summary>
    /// This context item saves the project rather than writing an image file.
    /// </summary>
    private void OnSaveImageMenu(object sender, System.EventArgs e) {
        SaveProject(null, null);
    }
    /// <summary>
    /// Each display toggle follows the same pattern: it writes its menu check into ModelPart item 0
    /// with value 100, switches the matching overlay on or off in black, and repaints the canvas.
    /// </summary>
    private void OnShowNodeNumbers(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.NodeNumber, ShowNodeNumbersItem.Checked, 100);
        NodeNumberOverlay.SetRenderEnabled(System.Drawing.Color.Black, ShowNodeNumbersItem.Checked);
        Canvas.Invalidate();
    }
    private void OnShowZoneNumbers(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.ZoneNumber, ShowZoneNumbersItem.Checked, 100);
        RenderOverlay.SetRenderEnabled(System.Drawing.Color.Black, ShowZoneNumbersItem.Checked);
        Canvas.Invalidate();
    }
    /// <summary>
    /// The grid is written at strength 50 while the region is shown and 100 otherwise; unchecking
    /// writes false. ShowPage(0) then rebuilds page 0 with the new setting.
    /// </summary>
    private void OnShowGrid(object sender, System.EventArgs e) {
        if (ShowGridItem.Checked) {
            if (ShowRegionItem.Checked) {
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 50);
            } else {
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
            }
        } else {
            ModelPart.SetItemValue(0, ToolKind.Grid, false, 100);
        }
        Renderer.ShowPage(0);
        Canvas.Invalidate();
    }
    /// <summary>
    /// Model and region exclude each other. Setting ShowRegionItem.Checked in code does not raise
    /// its Click, so OnShowRegion does not run and this handler writes the region setting itself.
    /// The grid is rewritten at 100 because the region, which uses 50, is now off.
    /// </summary>
    private void OnShowModel(object sender, System.EventArgs e) {
        if (ShowModelItem.Checked) {
            ShowRegionItem.Checked = false;
            if (ShowGridItem.Checked) {
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
            }
            ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
            ModelPart.SetItemValue(0, ToolKind.Region, false, 100);
        } else {
            if (ShowGridItem.Checked) {
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
            }
            ModelPart.SetItemValue(0, ToolKind.Model, false, 100);
        }
        Renderer.ShowPage(0);
        Canvas.Invalidate();
    }
    /// <summary>
    /// Mirror of OnShowModel: showing the region hides the model and drops the grid to 50, and
    /// hiding it puts the grid back to 100.
    /// </summary>
    private void OnShowRegion(object sender, System.EventArgs e) {
        if (ShowRegionItem.Checked) {
            ShowModelItem.Checked = false;
            if (ShowGridItem.Checked) {
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 50);
            }
            ModelPart.SetItemValue(0, ToolKind.Model, false, 100);
            ModelPart.SetItemValue(0, ToolKind.Region, true, 100);
        } else {
            if (ShowGridItem.Checked) {
                ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
            }
            ModelPart.SetItemValue(0, ToolKind.Region, false, 100);
        }
        Renderer.ShowPage(0);
        Canvas.Invalidate();
    }
    private void OnShowMark(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.Mark, ShowMarkItem.Checked, 100);
        NodeMarkOverlay.SetActive(ShowMarkItem.Checked);
        Canvas.Invalidate();
    }
    private void OnShowFix(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.Fix, ShowFixItem.Checked, 100);
        FixPointOverlay.SetRenderEnabled(System.Drawing.Color.Black, ShowFixItem.Checked);
        Canvas.Invalidate();
    }
    private void OnShowOutputNumbers(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.OutNum, ShowOutputNumbersItem.Checked, 100);
        OutputNumberOverlay.SetRenderEnabled(System.Drawing.Color.Black, ShowOutputNumbersItem.Checked);
        Canvas.Invalidate();
    }
    private void OnShowSliceNumbers(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.SliceNum, ShowSliceNumbersItem.Checked, 100);
        SliceNumberOverlay.SetRenderEnabled(System.Drawing.Color.Black, ShowSliceNumbersItem.Checked);
        Canvas.Invalidate();
    }
    /// <summary>
    /// Opens the legend form once: the tag goes from "1" to "0", and later clicks do nothing while
    /// it stays "0". With the chart panel collapsed, the form goes 200 px left of MenuAnchor, so
    /// (210, 175) becomes (10, 175).
    /// </summary>
    private void OnReportLabelClick(object sender, System.EventArgs e) {
        if (ToolButtonLabelB.Tag.ToString() == "1") {
            ToolButtonLabelB.Tag = "0";
            ToolButtonLabelB.Image = Icons.ReportActive();
            PolygonSelector.Deactivate();
            LegendForm legend = new LegendForm(this);
            if (!SplitterMain.Panel1Collapsed) {
                legend.SavedLocation = MenuAnchor;
            }
            if (SplitterMain.Panel1Collapsed) {
                legend.SavedLocation = new System.Drawing.Point(MenuAnchor.X - 200, MenuAnchor.Y);
            }
            legend.Show(this);
        }
    }
    /// <summary>
    /// Same pattern as OnReportLabelClick, for the details form, with its own tag and icon.
    /// </summary>
    private void OnDataInputLabelClick(object sender, System.EventArgs e) {
        if (ToolButtonLabelA.Tag.ToString() == "1") {
            ToolButtonLabelA.Tag = "0";
            ToolButtonLabelA.Image = Icons.DataInputActive();
            PolygonSelector.Deactivate();
            DetailsForm details = new DetailsForm(this);
            if (!SplitterMain.Panel1Collapsed) {
                details.SavedLocation = MenuAnchor;
            }
            if (SplitterMain.Panel1Collapsed) {
                details.SavedLocation = new System.Drawing.Point(MenuAnchor.X - 200, MenuAnchor.Y);
            }
            details.Show(this);
        }
    }
    /// <summary>
    /// Tag "1" means selection is off: a click turns it on and stores "0", and a click with tag "0"
    /// turns it off again. Keeping the two states apart stops SetRegionSelection(true) from
    /// subscribing its handlers twice.
    /// </summary>
    private void OnSelectionLabelClick(object sender, System.EventArgs e) {
        if (SelectionToggleLabel.Tag.ToString() == "1") {
            SelectionToggleLabel.Tag = "0";
            this.SetRegionSelection(true);
            return;
        }
        if (SelectionToggleLabel.Tag.ToString() == "0") {
            SelectionToggleLabel.Tag = "1";
            this.SetRegionSelection(false);
        }
    }
    /// <summary>
    /// Enabling subscribes the rectangle handlers and draws the last stored rectangle. Disabling
    /// removes the handlers and hands the canvas back to PolygonSelector. The -= lines work with
    /// new delegates because delegates compare equal by target and method.
    /// </summary>
    public void SetRegionSelection(bool enabled) {
        if (enabled) {
            SelectionToggleLabel.Image = Icons.SelectionOn();
            PolygonSelector.Deactivate();
            Canvas.SelectionMode = (GLView.GLCanvas2D.SelectMode)5;
            Canvas.MouseSelect += new GLView.GLCanvas2D.MouseSelectHandler(this.OnCanvasMouseSelect);
            Canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCanvasSelectionMouseUp);
            Overlay.SetRectangle(true, System.Drawing.Color.Black, selectionStart, selectionEnd);
            return;
        }
        if (!enabled) {
            SelectionToggleLabel.Image = Icons.SelectionOff();
            Canvas.SelectionMode = (GLView.GLCanvas2D.SelectMode)5;
            Canvas.MouseSelect -= new GLView.GLCanvas2D.MouseSelectHandler(this.OnCanvasMouseSelect);
            Canvas.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnCanvasSelectionMouseUp);
            Overlay.Clear();
            PolygonSelector.Activate(true, true, true, true);
        }
    }
    /// <summary>
    /// Applies element states, shows the zoom-off icon and clears the rectangle overlay.
    /// IsRegionFiltered is left as it is.
    /// </summary>
    private void OnZoomLabelClick(object sender, System.EventArgs e) {
        PostProcessor.ApplyElementStates(this);
        ZoomToggleLabel.Image = Icons.ZoomOff();
        Overlay.Clear();
    }
    /// <summary>
    /// Only the left button updates the corners; both are converted from screen to world
    /// coordinates when the canvas reports a selection.
    /// </summary>
    public void OnCanvasMouseSelect(object sender, GLView.Canvas2DMouseSelectEventArgs e) {
        if (e.Button == System.Windows.Forms.MouseButtons.Left) {
            selectionStart = new System.Drawing.PointF(Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).X, Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).Y);
            selectionEnd = new System.Drawing.PointF(Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).X, Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).Y);
        }
    }
    /// <summary>
    /// A click without a drag leaves the corners equal and is ignored. Otherwise the rectangle is
    /// normalised: start (5, 2) and end (1, 6) give x 1, y 2, width 4, height 4. It is then
    /// filtered with the names of preset 0.
    /// </summary>
    private void OnCanvasSelectionMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && selectionStart != selectionEnd) {
            IsRegionFiltered = true;
            Overlay.SetRectangle(true, System.Drawing.Color.Black, selectionStart, selectionEnd);
            PostProcessor.ProcessRegion(System.Math.Min(selectionStart.X, selectionEnd.X), System.Math.Min(selectionStart.Y, selectionEnd.Y), System.Math.Abs(selectionStart.X - selectionEnd.X), System.Math.Abs(selectionStart.Y - selectionEnd.Y), ViewPresets[0].Names);
            ZoomToggleLabel.Image = Icons.ZoomOn();
        }
    }
    /// <summary>
    /// The first catalog of the selected page decides the form. One of the eleven vertical-profile
    /// templates opens the profile form. Any other template opens the curve data form with the
    /// chart's curves treated as averages. The page's TabGroups entry must hold at least one
    /// catalog.
    /// </summary>
    private void OnChartExport(object sender, System.EventArgs e) {
        ToolKind kind = TabGroups[TabControl.SelectedIndex][0].PaneState.Template;
        if (kind == ToolKind.VertDensity || kind == ToolKind.VertPoisson || kind == ToolKind.VertShear || kind == ToolKind.VertVs || kind == ToolKind.VertDamping || kind == ToolKind.VertXAcc || kind == ToolKind.VertYAcc || kind == ToolKind.VertSxx || kind == ToolKind.VertSyy || kind == ToolKind.VertSxy || kind == ToolKind.VertEps) {
            VerticalProfileForm profileForm = new VerticalProfileForm(this);
            profileForm.ShowDialog(this);
            return;
        }
        CurveDataForm curveForm = new CurveDataForm(this, ChartControl.GraphPane.CurveList, ResultKind.Average, null);
        curveForm.ShowDialog(this);
    }
    /// <summary>
    /// The tests run in order: vertical-profile templates, then surface templates, then the curve
    /// count. With 19 curves the realization form opens; with 20 or more the user is asked, and Yes
    /// writes the CSV instead.
    /// </summary>
    private void OnChartFit(object sender, System.EventArgs e) {
        ToolKind kind = TabGroups[TabControl.SelectedIndex][0].PaneState.Template;
        if (kind == ToolKind.VertDensity || kind == ToolKind.VertPoisson || kind == ToolKind.VertShear || kind == ToolKind.VertVs || kind == ToolKind.VertDamping || kind == ToolKind.VertXAcc || kind == ToolKind.VertYAcc || kind == ToolKind.VertSxx || kind == ToolKind.VertSyy || kind == ToolKind.VertSxy || kind == ToolKind.VertEps) {
            CurveDataForm2 curveForm = new CurveDataForm2(this);
            curveForm.ShowDialog(this);
            return;
        }
        if (kind == ToolKind.xSuperficialAcc || kind == ToolKind.xSuperficialAcc || kind == ToolKind.xSuperficialAmp || kind == ToolKind.xSuperficialAmp) {
            DataTableForm tableForm = new DataTableForm(this);
            tableForm.ShowDialog(this);
            return;
        }
        if (ChartControl.GraphPane.CurveList.Count < 20) {
            RealizationForm realizationForm = new RealizationForm(this, ResultKind.Realization);
            realizationForm.ShowDialog(this);
            return;
        }
        if (System.Windows.Forms.MessageBox.Show("20", Messages.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) {
            ExportRealizationsCsv();
        }
    }
    /// <summary>
    /// Writes only the visible curves, using the cached static predicate from CurveFilterCache. The
    /// header has a ';' and a number for each curve labelled Realization, so three such curves give
    /// ";1;2;3". Each row is the first curve's X, then every curve's Y, all comma-terminated, e.g.
    /// "0.5000000000,1.2000000000,1.3000000000,".
    /// </summary>
    private void ExportRealizationsCsv() {
        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
        dialog.InitialDirectory = "./corecad";
        dialog.Filter = "CSVtext (*.csv)|*.csv";
        dialog.RestoreDirectory = true;
        dialog.FileName = "";
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            System.Collections.Generic.List<ZedGraph.CurveItem> curves;
            int pointIndex;
            string line;
            int curveIndex;
            System.IO.StreamWriter writer = new System.IO.StreamWriter(dialog.FileName);
            curves = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(ChartControl.GraphPane.CurveList, MainForm.CurveFilterCache.CurveFilterPredicate ?? (MainForm.CurveFilterCache.CurveFilterPredicate = new System.Func<ZedGraph.CurveItem, bool>(MainForm.CurveFilterCache.CurveFilterCacheHelper.IsCurveVisible))));
            string header;
            int realizationNumber = 1;
            header = "";
            foreach (ZedGraph.CurveItem curve in curves) {
                if (curve.Label.Text == ResultKind.Realization.ToString()) {
                    header = header + ";" + realizationNumber++;
                }
            }
            writer.WriteLine(header);
            line = string.Empty;
            // The row count comes from curves[0].NPts, so every visible curve needs at least that
            // many points, and with no visible curve curves[0] throws. Numbers use the current
            // culture, and HandleLoad has already refused comma decimals.
            for (pointIndex = 0; pointIndex < curves[0].NPts; pointIndex++) {
                line = curves[0].Points[pointIndex].X.ToString("0.0000000000") + ",";
                for (curveIndex = 0; curveIndex < curves.Count; curveIndex++) {
                    line = line + curves[curveIndex].Points[pointIndex].Y.ToString("0.0000000000") + ",";
                }
                writer.WriteLine(line);
            }
            writer.Close();
        }
    }
    /// <summary>
    /// The clicked item's text, which is the dropped file's name, names the external curve shown in
    /// the data form.
    /// </summary>
    public void OnAddedCurveClicked(object sender, System.EventArgs e) {
        CurveDataForm curveForm = new CurveDataForm(this, ChartControl.GraphPane.CurveList, ResultKind.External, ((System.Windows.Forms.ToolStripItem)sender).Text);
        curveForm.ShowDialog(this);
    }
    /// <summary>
    /// Adds one drop-down item per call, so dropping the same file twice adds two items with the
    /// same text.
    /// </summary>
    public void AddExternalCurveItem(string label) {
        System.Windows.Forms.ToolStripItem item = new System.Windows.Forms.ToolStripMenuItem(label);
        item.Click += new System.EventHandler(OnAddedCurveClicked);
        AddedCurvesMenu.DropDownItems.Add(item);
    }
    /// <summary>
    /// Two independent tests on ActivePane.Template; a template in neither pair does nothing.
    /// </summary>
    private void OnChartReport(object sender, System.EventArgs e) {
        if (ActivePane.Template == ToolKind.zgOutputXSA || ActivePane.Template == ToolKind.zgOutputYSA) {
            CurveValueForm valueForm = new CurveValueForm(this, ActivePane);
            valueForm.ShowDialog(this);
        }
        if (ActivePane.Template == ToolKind.zgOutputXSV || ActivePane.Template == ToolKind.zgOutputYSV) {
            CurveRatioForm ratioForm = new CurveRatioForm(this, ActivePane);
            ratioForm.ShowDialog(this);
        }
    }
    private void OnProgressSettings(object sender, System.EventArgs e) {
        SettingsForm3 settingsForm = new SettingsForm3(this);
        settingsForm.ShowDialog(this);
    }
    /// <summary>
    /// CheckedChanged fires on any change of the check. The canvas's own F8 handling flips the flag
    /// without touching the check.
    /// </summary>
    private void OnGridSnapChanged(object sender, System.EventArgs e) {
        IsGridSnapEnabled = ShowGridLinesItem.Checked;
    }
    private void OnOrthogonalChanged(object sender, System.EventArgs e) {
        IsOrthogonalMode = ShowSelectionItem.Checked;
    }
    /// <summary>
    /// global:: reaches the SelectTool type, because otherwise the field named SelectTool in this
    /// class would take the name. Turning on stops the polygon selector and returns without a
    /// repaint. Turning off detaches the tool, and reactivates the polygon selector only in Select
    /// mode.
    /// </summary>
    private void OnMeasureModeChanged(object sender, System.EventArgs e) {
        if (MeasureModeItem.Checked) {
            PolygonSelector.Deactivate();
            global::SelectTool.Attach(this);
            MarkerOverlay.SubscribeRenderHandlers();
            return;
        }
        global::SelectTool.Detach();
        MarkerOverlay.UnsubscribeRenderHandlers();
        if (CurrentEditMode == MainForm.EditMode.Select) {
            PolygonSelector.Activate(true, true, true, true);
        }
        Canvas.Invalidate();
    }
    /// <summary>
    /// Writes the polyline setting and rebuilds page 0.
    /// </summary>
    private void OnPolylineModeChanged(object sender, System.EventArgs e) {
        ModelPart.SetItemValue(0, ToolKind.Polyline, PolylineModeItem.Checked, 100);
        Renderer.ShowPage(0);
    }
    /// <summary>
    /// Unsnapped, each world coordinate is rounded to four decimals. Snapped, Math.Round rounds
    /// half to even, so with SnapUnit 1 a coordinate of 2.5 goes to 2 and 3.5 goes to 4.
    /// </summary>
    private void OnCanvasMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        float coordinate;
        string position;
        if (!IsGridSnapEnabled) {
            float worldX = (float)System.Math.Round((double)Canvas.ScreenToWorld(e.X, e.Y).X, 4);
            float worldY = (float)System.Math.Round((double)Canvas.ScreenToWorld(e.X, e.Y).Y, 4);
            CursorWorldPoint = new System.Drawing.PointF(worldX, worldY);
        } else if (IsGridSnapEnabled) {
            double snappedX, snappedY;
            System.Drawing.PointF world = Canvas.ScreenToWorld(e.X, e.Y);
            snappedX = SnapUnit * System.Math.Round(world.X / SnapUnit);
            snappedY = SnapUnit * System.Math.Round(world.Y / SnapUnit);
            CursorWorldPoint = new System.Drawing.PointF((float)snappedX, (float)snappedY);
        }
        // The status text is x and y with four decimals each, joined by a comma.
        coordinate = CursorWorldPoint.X;
        string xText = coordinate.ToString("F4");
        string separator = ",";
        coordinate = CursorWorldPoint.Y;
        position = xText + separator + coordinate.ToString("F4");
        StatusCursorLabel.Text = "" + position;
        // While a form named "aff" is open, the entry form's two text boxes act as targets. The
        // box whose BackColor is GradientActiveCaption receives the point with eight decimals.
        if (System.Windows.Forms.Application.OpenForms["aff"] != null) {
            if (CoordinateReadout.entryInput.BackColor == System.Drawing.SystemColors.GradientActiveCaption) {
                System.Windows.Forms.TextBox entryBox = CoordinateReadout.entryInput;
                coordinate = CursorWorldPoint.X;
                string entryX = coordinate.ToString("0.00000000");
                string entrySeparator = ",";
                coordinate = CursorWorldPoint.Y;
                entryBox.Text = entryX + entrySeparator + coordinate.ToString("0.00000000");
            }
            if (CoordinateReadout.pointInput.BackColor == System.Drawing.SystemColors.GradientActiveCaption) {
                System.Windows.Forms.TextBox pointBox = CoordinateReadout.pointInput;
                coordinate = CursorWorldPoint.X;
                string pointX = coordinate.ToString("0.00000000");
                string pointSeparator = ",";
                coordinate = CursorWorldPoint.Y;
                pointBox.Text = pointX + pointSeparator + coordinate.ToString("0.00000000");
            }
        }
    }
    /// <summary>
    /// Active only while ChartActionsButton is enabled. The pixel is turned into axis values shown
    /// with ten decimals, switching to scientific form above 1000, so 1234.5 shows as 1.234500E+03.
    /// Only values above 1000 switch, so -5000 stays in fixed form. Returning false lets ZedGraph
    /// carry on with its own mouse handling.
    /// </summary>
    private bool OnChartMouseMove(ZedGraph.ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e) {
        if (ChartActionsButton.Enabled) {
            try {
                double x = 0d;
                double y = 0d;
                ChartControl.GraphPane.ReverseTransform(new System.Drawing.PointF(e.X, e.Y), out x, out y);
                StatusCursorLabel.Text = "" + x.ToString("0.0000000000") + "," + y.ToString("0.0000000000");
                if (x > 1000d || y > 1000d) {
                    StatusCursorLabel.Text = "" + x.ToString("0.000000E+00") + "," + y.ToString("0.000000E+00");
                }
                // When no curve is found, nearestCurve stays null and the label access throws; the
                // empty catch then keeps the previous status text. The point number shown is
                // 1-based.
                ZedGraph.CurveItem nearestCurve = null;
                int nearestIndex = 0;
                ChartControl.GraphPane.FindNearestPoint(new System.Drawing.PointF(e.X, e.Y), out nearestCurve, out nearestIndex);
                StatusFieldTwo.Text = "" + nearestCurve.Label.Text;
                StatusFieldThree.Text = string.Concat(new object[]{"", nearestIndex + 1, "", nearestCurve.Points[nearestIndex].X.ToString("0.0000000000"), "", nearestCurve.Points[nearestIndex].Y.ToString("0.0000000000")});
                if (nearestCurve.Points[nearestIndex].X > 1000d || nearestCurve.Points[nearestIndex].Y > 1000d) {
                    StatusFieldThree.Text = string.Concat(new object[]{"", nearestIndex + 1, "", nearestCurve.Points[nearestIndex].X.ToString("0.000000E+00"), "", nearestCurve.Points[nearestIndex].Y.ToString("0.000000E+00")});
                }
            } catch (System.Exception) {
            }
        }
        return false;
    }
    /// <summary>
    /// Escape and Return are compared with KeyData, so they act only without modifiers. Delete and
    /// the letter keys use KeyCode, so modifiers do not block them. Escape first unchecks measure
    /// mode, which runs OnMeasureModeChanged, then cancels the current tool. The canvas is
    /// repainted after every key.
    /// </summary>
    private void OnCanvasKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyData == System.Windows.Forms.Keys.Escape) {
            if (MeasureModeItem.Checked) {
                MeasureModeItem.Checked = false;
            }
            switch (CurrentEditMode) {
            case MainForm.EditMode.Select:
                SelectTool.Undo();
                break;
            case MainForm.EditMode.Zoom:
                ZoomToolState.UncheckOthers(null);
                break;
            case MainForm.EditMode.Point:
                PointToolState.SelectTool(null);
                break;
            case MainForm.EditMode.Pan:
                PanToolState.ResetSelection();
                break;
            case MainForm.EditMode.Measure:
                MeasureToolState.UncheckOtherTools(null);
                break;
            case MainForm.EditMode.Line:
                LineToolState.SetActiveTool(null);
                LineToolState.ClearToolSelection();
                break;
            case MainForm.EditMode.Run:
                UndoTool.RedrawCanvas();
                break;
            case MainForm.EditMode.MeasureArea:
            case MainForm.EditMode.MeasureAngle:
            case MainForm.EditMode.MeasureDistance:
            case MainForm.EditMode.MeasurePath:
                MeasureToolState.UncheckOtherTools(null);
                break;
            }
        }
        if (e.KeyData == System.Windows.Forms.Keys.Return) {
            switch (CurrentEditMode) {
            case MainForm.EditMode.MeasureArea:
            case MainForm.EditMode.MeasureAngle:
            case MainForm.EditMode.MeasureDistance:
            case MainForm.EditMode.MeasurePath:
                MeasureToolState.ConfirmPendingChanges();
                break;
            }
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Delete && CurrentEditMode == MainForm.EditMode.Select) {
            PolygonTool.DeleteSelectedShapes();
        }
        if (e.KeyCode == System.Windows.Forms.Keys.X) {
            IsXKeyDown = true;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Y) {
            IsYKeyDown = true;
        }
        // Holding Ctrl stops canvas zoom and pan until a key is released.
        if (e.KeyCode == System.Windows.Forms.Keys.ControlKey) {
            IsControlDown = true;
            Canvas.AllowZoomAndPan = false;
        }
        // Ctrl+Z goes to the undo handler of the current mode's panel. In Run mode the Z test
        // further down also matches, so the selection mode changes as well.
        if (e.KeyCode == System.Windows.Forms.Keys.Z && e.Control) {
            switch (CurrentEditMode) {
            case MainForm.EditMode.Run:
                UndoTool.OnShowModelClick(null, null);
                break;
            case MainForm.EditMode.Select:
                SelectTool.Sesion_Anterior(null, null);
                break;
            case MainForm.EditMode.Zoom:
                ZoomToolState.OnUndoClick(null, null);
                break;
            case MainForm.EditMode.Pan:
                PanToolState.OnOpenLayerClick(null, null);
                break;
            case MainForm.EditMode.Line:
                LineToolState.Undo(null, null);
                break;
            case MainForm.EditMode.Point:
                PointToolState.OnRefreshClicked(null, null);
                break;
            case MainForm.EditMode.Measure:
                MeasureToolState.OnUndoClicked(null, null);
                break;
            }
        }
        // Shift sets the zoom step to 0.25 while held; key up restores 0.1.
        if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey) {
            IsShiftDown = true;
            Canvas.mZoomValue = 0.25f;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Z && CurrentEditMode == MainForm.EditMode.Run) {
            Canvas.SelectionMode = (GLView.GLCanvas2D.SelectMode)5;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.F8) {
            IsGridSnapEnabled = !IsGridSnapEnabled;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.F3) {
            IsOrthogonalMode = !IsOrthogonalMode;
        }
        Canvas.Invalidate();
    }
    /// <summary>
    /// Any key release clears every modifier flag and restores zoom, pan and the 0.1 step. So if
    /// Ctrl and Shift are both held and Shift is released, the Ctrl state ends too.
    /// </summary>
    private void OnCanvasKeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
        IsXKeyDown = false;
        IsYKeyDown = false;
        IsControlDown = false;
        IsShiftDown = false;
        Canvas.AllowZoomAndPan = true;
        Canvas.mZoomValue = 0.1f;
        if (CurrentEditMode == MainForm.EditMode.Run) {
            Canvas.SelectionMode = (GLView.GLCanvas2D.SelectMode)1;
        }
    }
    /// <summary>
    /// A middle press sets the flag and repaints when any of the six overlays is on. Several
    /// Invalidate calls before the next paint still cause only one repaint.
    /// </summary>
    private void OnCanvasMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (e.Button == System.Windows.Forms.MouseButtons.Middle) {
            IsMiddleButtonDown = true;
            if (NodeNumberOverlay.IsRenderEnabled) {
                Canvas.Invalidate();
            }
            if (RenderOverlay.IsRenderEnabled) {
                Canvas.Invalidate();
            }
            if (FixPointOverlay.IsRenderEnabled) {
                Canvas.Invalidate();
            }
            if (NodeMarkOverlay.isActive) {
                Canvas.Invalidate();
            }
            if (OverlayRenderer6.isEnabled) {
                Canvas.Invalidate();
            }
            if (OutputNumberOverlay.IsRenderEnabled) {
                Canvas.Invalidate();
            }
        }
    }
    private void OnCanvasMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) {
    }
    private void OnCanvasMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (e.Button == System.Windows.Forms.MouseButtons.Middle) {
            IsMiddleButtonDown = false;
        }
    }
    /// <summary>
    /// A middle double-click resets both axes to ActivePane's stored ranges, so ActivePane must be
    /// set.
    /// </summary>
    private void OnChartDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (e.Button == System.Windows.Forms.MouseButtons.Middle) {
            ChartControl.GraphPane.XAxis.Scale.Min = (double)ActivePane.XMin;
            ChartControl.GraphPane.XAxis.Scale.Max = (double)ActivePane.XMax;
            ChartControl.GraphPane.YAxis.Scale.Min = (double)ActivePane.YMin;
            ChartControl.GraphPane.YAxis.Scale.Max = (double)ActivePane.YMax;
            ChartControl.Invalidate();
        }
    }
    private void OnChartDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
        e.Effect = System.Windows.Forms.DragDropEffects.All;
    }
    /// <summary>
    /// Reads only the first dropped file. Each line is split on comma, semicolon, space and tab,
    /// and kept only if it has exactly two fields. "1.0;2.0" is kept, but "1.0, 2.0" gives three
    /// fields with an empty middle one and is skipped. A number that does not parse in the current
    /// culture throws, and LoadError is shown with nothing added.
    /// </summary>
    private void OnChartDragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
        ZedGraph.LineItem lineItem;
        string[] fields;
        string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
        try {
            System.Collections.Generic.List<double> xValues = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<double> yValues = new System.Collections.Generic.List<double>();
            using (System.IO.StreamReader reader = new System.IO.StreamReader(files[0])) {
                while (reader.Peek() >= 0) {
                    fields = reader.ReadLine().Split(new char[]{',', ';', ' ', '\t'});
                    if (fields.Length == 2) {
                        xValues.Add(System.Convert.ToDouble(fields[0]));
                        yValues.Add(System.Convert.ToDouble(fields[1]));
                    }
                }
            }
            System.Random random = new System.Random();
            lineItem = new ZedGraph.LineItem(ResultKind.External.ToString(), xValues.ToArray(), yValues.ToArray(), System.Drawing.Color.Yellow, ZedGraph.SymbolType.None);
            lineItem.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            // Red and green are random from 0 to 254, because Next's upper bound is exclusive;
            // blue and alpha are fixed at 255.
            lineItem.Line.Color = System.Drawing.Color.FromArgb(255, random.Next(255), random.Next(255), 255);
            lineItem.Line.Width = 2.5f;
            lineItem.Symbol.Type = ZedGraph.SymbolType.None;
            lineItem.Symbol.Fill.Color = System.Drawing.Color.White;
            lineItem.Symbol.Size = 7f;
            lineItem.Line.IsVisible = true;
            // The tag holds the file name without extension and becomes the added-curves menu
            // text. AxisChange recalculates the scales to include the new curve.
            lineItem.Tag = System.IO.Path.GetFileNameWithoutExtension(files[0]);
            ChartControl.GraphPane.CurveList.Add(lineItem);
            AddExternalCurveItem(lineItem.Tag.ToString());
            AddedCurvesMenu.Enabled = true;
            ChartControl.AxisChange();
            ChartControl.Invalidate();
            PreviewBox.Invalidate();
        } catch (System.Exception) {
            System.Windows.Forms.MessageBox.Show(Messages.LoadError, Messages.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
    }
    /// <summary>
    /// Disposing the designer's component container also disposes the context menus and
    /// LicenseTimer created with it, which stops the timer.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout, run first by the constructor. It builds the menu bar, status strip and
    /// context menus, and nests the containers: MainSplitter's Panel2 holds SplitterMain and
    /// TabControl; SplitterMain holds PreviewBox and SplitterLower; SplitterLower holds
    /// SplitterCharts. SplitterCharts' first panel holds ChartControl and Canvas, both docked to
    /// fill and both using ChartContextMenu. LicenseTimer gets a 60000 ms interval. Layout is
    /// suspended on each container while children are added and resumed at the end.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        MenuBar = new System.Windows.Forms.MenuStrip();
        FileMenu = new System.Windows.Forms.ToolStripMenuItem();
        NewProjectItem = new System.Windows.Forms.ToolStripMenuItem();
        OpenProjectItem = new System.Windows.Forms.ToolStripMenuItem();
        SaveProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        SaveProjectAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        EncryptArchiveItem = new System.Windows.Forms.ToolStripMenuItem();
        DecryptExcelItem = new System.Windows.Forms.ToolStripMenuItem();
        fileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        ImportMenu = new System.Windows.Forms.ToolStripMenuItem();
        ImportModelItem = new System.Windows.Forms.ToolStripMenuItem();
        importSeparator = new System.Windows.Forms.ToolStripSeparator();
        ImportDrawingItem = new System.Windows.Forms.ToolStripMenuItem();
        ExportMenu = new System.Windows.Forms.ToolStripMenuItem();
        ExportExcelItem = new System.Windows.Forms.ToolStripMenuItem();
        ExportImageItem = new System.Windows.Forms.ToolStripMenuItem();
        fileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        PrintItem = new System.Windows.Forms.ToolStripMenuItem();
        PrintPreviewItem = new System.Windows.Forms.ToolStripMenuItem();
        fileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        ExportDialogItem = new System.Windows.Forms.ToolStripMenuItem();
        CsvDialogItem = new System.Windows.Forms.ToolStripMenuItem();
        fileSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        SettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        fileSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        ExitItem = new System.Windows.Forms.ToolStripMenuItem();
        AnalysisMenu = new System.Windows.Forms.ToolStripMenuItem();
        AnalysisFormItem = new System.Windows.Forms.ToolStripMenuItem();
        CurveSelectionItem = new System.Windows.Forms.ToolStripMenuItem();
        ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
        ToggleLeftPanelItem = new System.Windows.Forms.ToolStripMenuItem();
        ToggleChartPanelItem = new System.Windows.Forms.ToolStripMenuItem();
        viewSeparator = new System.Windows.Forms.ToolStripSeparator();
        RegionOptionsItem = new System.Windows.Forms.ToolStripMenuItem();
        DisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
        ModelZoomMenu = new System.Windows.Forms.ToolStripMenuItem();
        ModelZoomInItem = new System.Windows.Forms.ToolStripMenuItem();
        ModelZoomOutItem = new System.Windows.Forms.ToolStripMenuItem();
        ModelAllViewItem = new System.Windows.Forms.ToolStripMenuItem();
        modelZoomSeparator = new System.Windows.Forms.ToolStripSeparator();
        RegionZoomUpItem = new System.Windows.Forms.ToolStripMenuItem();
        RegionZoomDownItem = new System.Windows.Forms.ToolStripMenuItem();
        PlotPointMenu = new System.Windows.Forms.ToolStripMenuItem();
        PlotPointZoomInItem = new System.Windows.Forms.ToolStripMenuItem();
        PlotPointZoomOutItem = new System.Windows.Forms.ToolStripMenuItem();
        plotPointSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        PlotPointUpItem = new System.Windows.Forms.ToolStripMenuItem();
        PlotPointDownItem = new System.Windows.Forms.ToolStripMenuItem();
        plotPointSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        PlotAllViewItem = new System.Windows.Forms.ToolStripMenuItem();
        VerticalZoomMenu = new System.Windows.Forms.ToolStripMenuItem();
        VerticalZoomInItem = new System.Windows.Forms.ToolStripMenuItem();
        VerticalZoomOutItem = new System.Windows.Forms.ToolStripMenuItem();
        VerticalViewMenu = new System.Windows.Forms.ToolStripMenuItem();
        VerticalViewUpItem = new System.Windows.Forms.ToolStripMenuItem();
        verticalViewSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        VerticalViewLeftItem = new System.Windows.Forms.ToolStripMenuItem();
        ArrangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        VerticalViewDownItem = new System.Windows.Forms.ToolStripMenuItem();
        verticalViewSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        WorkerItem = new System.Windows.Forms.ToolStripMenuItem();
        WorldMenu = new System.Windows.Forms.ToolStripMenuItem();
        WorldUpItem = new System.Windows.Forms.ToolStripMenuItem();
        WorldDownItem = new System.Windows.Forms.ToolStripMenuItem();
        WorldLeftItem = new System.Windows.Forms.ToolStripMenuItem();
        WorldRightItem = new System.Windows.Forms.ToolStripMenuItem();
        WorldHomeItem = new System.Windows.Forms.ToolStripMenuItem();
        HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
        BrowserItem = new System.Windows.Forms.ToolStripMenuItem();
        helpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        UpdateCheckItem = new System.Windows.Forms.ToolStripMenuItem();
        helpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        WebSiteItem = new System.Windows.Forms.ToolStripMenuItem();
        AboutItem = new System.Windows.Forms.ToolStripMenuItem();
        MainStatusStrip = new System.Windows.Forms.StatusStrip();
        StatusCoordinatesLabel = new System.Windows.Forms.ToolStripStatusLabel();
        StatusModeLabel = new System.Windows.Forms.ToolStripStatusLabel();
        StatusFieldOne = new System.Windows.Forms.ToolStripStatusLabel();
        StatusFieldTwo = new System.Windows.Forms.ToolStripStatusLabel();
        StatusFieldThree = new System.Windows.Forms.ToolStripStatusLabel();
        StatusCursorLabel = new System.Windows.Forms.ToolStripStatusLabel();
        FullscreenButton = new System.Windows.Forms.ToolStripSplitButton();
        SelectionToggleLabel = new System.Windows.Forms.ToolStripStatusLabel();
        ZoomToggleLabel = new System.Windows.Forms.ToolStripStatusLabel();
        ToolButtonLabelA = new System.Windows.Forms.ToolStripStatusLabel();
        ToolButtonLabelB = new System.Windows.Forms.ToolStripStatusLabel();
        DisplayOptionsButton = new System.Windows.Forms.ToolStripSplitButton();
        ShowNodeNumbersItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowZoneNumbersItem = new System.Windows.Forms.ToolStripMenuItem();
        displayOptionsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        ShowGridItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowModelItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowRegionItem = new System.Windows.Forms.ToolStripMenuItem();
        displayOptionsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        ShowFixItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowMarkItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowOutputNumbersItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowSliceNumbersItem = new System.Windows.Forms.ToolStripMenuItem();
        ChartActionsButton = new System.Windows.Forms.ToolStripSplitButton();
        ChartExportItem = new System.Windows.Forms.ToolStripMenuItem();
        ChartFitItem = new System.Windows.Forms.ToolStripMenuItem();
        AddedCurvesMenu = new System.Windows.Forms.ToolStripMenuItem();
        chartActionsSeparator = new System.Windows.Forms.ToolStripSeparator();
        ChartReportItem = new System.Windows.Forms.ToolStripMenuItem();
        ViewOptionsButton = new System.Windows.Forms.ToolStripSplitButton();
        ProgressSettingsItem = new System.Windows.Forms.ToolStripMenuItem();
        viewOptionsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        ShowGridLinesItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowSelectionItem = new System.Windows.Forms.ToolStripMenuItem();
        viewOptionsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        MeasureModeItem = new System.Windows.Forms.ToolStripMenuItem();
        viewOptionsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        PolylineModeItem = new System.Windows.Forms.ToolStripMenuItem();
        TabControl = new System.Windows.Forms.TabControl();
        AnalysisPage = new System.Windows.Forms.TabPage();
        SplitterMain = new System.Windows.Forms.SplitContainer();
        PreviewBox = new System.Windows.Forms.PictureBox();
        SplitterLower = new System.Windows.Forms.SplitContainer();
        SplitterCharts = new System.Windows.Forms.SplitContainer();
        ChartControl = new ZedGraph.ZedGraphControl();
        ChartContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        SummaryItem = new System.Windows.Forms.ToolStripMenuItem();
        ErrorBarsItem = new System.Windows.Forms.ToolStripMenuItem();
        ReleaseDataItem = new System.Windows.Forms.ToolStripMenuItem();
        chartContextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        GraphSettingsItem = new System.Windows.Forms.ToolStripMenuItem();
        ChartContextSubmenu = new System.Windows.Forms.ToolStripMenuItem();
        chartContextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        CopyImageItem = new System.Windows.Forms.ToolStripMenuItem();
        FullscreenItem = new System.Windows.Forms.ToolStripMenuItem();
        CenterViewItem = new System.Windows.Forms.ToolStripMenuItem();
        chartContextSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        SaveImageItem = new System.Windows.Forms.ToolStripMenuItem();
        Canvas = new GLView.GLCanvas2D();
        LicenseTimer = new System.Windows.Forms.Timer(components);
        MainSplitter = new System.Windows.Forms.SplitContainer();
        CanvasContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        ZoomInItem = new System.Windows.Forms.ToolStripMenuItem();
        ZoomOutItem = new System.Windows.Forms.ToolStripMenuItem();
        canvasContextSeparator = new System.Windows.Forms.ToolStripSeparator();
        AllViewItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowPointsItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowLinesItem = new System.Windows.Forms.ToolStripMenuItem();
        canvasOptionsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        ShowTableItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowValuesItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowHiddenItem = new System.Windows.Forms.ToolStripMenuItem();
        canvasOptionsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        ShowTitlesItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowFooterItem = new System.Windows.Forms.ToolStripMenuItem();
        canvasOptionsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        ShowAxisItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowScaleItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowTicksItem = new System.Windows.Forms.ToolStripMenuItem();
        CanvasOptionsButton = new System.Windows.Forms.ToolStripSplitButton();
        CopyItem = new System.Windows.Forms.ToolStripMenuItem();
        CanvasContextMenuTwo = new System.Windows.Forms.ContextMenuStrip(components);
        MenuBar.SuspendLayout();
        MainStatusStrip.SuspendLayout();
        TabControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)SplitterMain).BeginInit();
        SplitterMain.Panel1.SuspendLayout();
        SplitterMain.Panel2.SuspendLayout();
        SplitterMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)PreviewBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)SplitterLower).BeginInit();
        SplitterLower.Panel1.SuspendLayout();
        SplitterLower.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)SplitterCharts).BeginInit();
        SplitterCharts.Panel1.SuspendLayout();
        SplitterCharts.SuspendLayout();
        ChartContextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)MainSplitter).BeginInit();
        MainSplitter.Panel2.SuspendLayout();
        MainSplitter.SuspendLayout();
        CanvasContextMenu.SuspendLayout();
        CanvasContextMenuTwo.SuspendLayout();
        this.SuspendLayout();
        MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{FileMenu, AnalysisMenu, ViewMenu, DisplayMenu, HelpMenu});
        MenuBar.Location = new System.Drawing.Point(0, 0);
        MenuBar.Name = nameof(MenuBar);
        MenuBar.Size = new System.Drawing.Size(1109, 24);
        MenuBar.TabIndex = 2;
        MenuBar.Text = nameof(MenuBar);
        MenuBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnMenuItemClicked);
        FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{NewProjectItem, OpenProjectItem, SaveProjectMenuItem, SaveProjectAsMenuItem, EncryptArchiveItem, DecryptExcelItem, fileSeparator1, ImportMenu, ExportMenu, fileSeparator2, PrintItem, PrintPreviewItem, fileSeparator3, ExportDialogItem, CsvDialogItem, fileSeparator4, SettingsMenuItem, fileSeparator5, ExitItem});
        FileMenu.Name = nameof(FileMenu);
        FileMenu.Size = new System.Drawing.Size(37, 20);
        FileMenu.Text = "&-";
        NewProjectItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem1.Image");
        NewProjectItem.Name = "corecadToolStripMenuItem";
        NewProjectItem.Size = new System.Drawing.Size(182, 22);
        NewProjectItem.Text = "[&G](*.corecad)";
        NewProjectItem.Click += new System.EventHandler(OnNewProject);
        OpenProjectItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem3.Image");
        OpenProjectItem.Name = "corecadToolStripMenuItem1";
        OpenProjectItem.Size = new System.Drawing.Size(182, 22);
        OpenProjectItem.Text = "[&O]";
        OpenProjectItem.Click += new System.EventHandler(OnOpenProject);
        SaveProjectMenuItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem5.Image");
        SaveProjectMenuItem.Name = "corecadToolStripMenuItem2";
        SaveProjectMenuItem.Size = new System.Drawing.Size(182, 22);
        SaveProjectMenuItem.Text = "[&S](*.corecad)";
        SaveProjectMenuItem.Click += new System.EventHandler(SaveProject);
        SaveProjectAsMenuItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem7.Image");
        SaveProjectAsMenuItem.Name = "corecadToolStripMenuItem3";
        SaveProjectAsMenuItem.Size = new System.Drawing.Size(182, 22);
        SaveProjectAsMenuItem.Text = "[&A](*.corecad)";
        SaveProjectAsMenuItem.Click += new System.EventHandler(SaveProjectAs);
        EncryptArchiveItem.Enabled = false;
        EncryptArchiveItem.Name = "iCAD-SALToolStripMenuItem";
        EncryptArchiveItem.Size = new System.Drawing.Size(182, 22);
        EncryptArchiveItem.Text = "[&C] iCAD-SAL";
        EncryptArchiveItem.Visible = false;
        EncryptArchiveItem.Click += new System.EventHandler(OnEncryptArchive);
        DecryptExcelItem.Enabled = false;
        DecryptExcelItem.Name = "csvToolStripMenuItem1";
        DecryptExcelItem.Size = new System.Drawing.Size(182, 22);
        DecryptExcelItem.Text = "[&C] CSVtext";
        DecryptExcelItem.Visible = false;
        DecryptExcelItem.Click += new System.EventHandler(OnDecryptExcel);
        fileSeparator1.Name = "toolStripSeparator10";
        fileSeparator1.Size = new System.Drawing.Size(179, 6);
        ImportMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ImportModelItem, importSeparator, ImportDrawingItem});
        ImportMenu.Name = nameof(ImportMenu);
        ImportMenu.Size = new System.Drawing.Size(182, 22);
        ImportMenu.Text = "[]";
        ImportModelItem.Image = (System.Drawing.Image)resources.GetObject("AutoCADToolStripMenuItem.Image");
        ImportModelItem.Name = "autoCADToolStripMenuItem1";
        ImportModelItem.Size = new System.Drawing.Size(133, 22);
        ImportModelItem.Text = "AutoCAD (*.dxf)";
        ImportModelItem.Click += new System.EventHandler(OnImportModel);
        importSeparator.Name = "toolStripSeparator17";
        importSeparator.Size = new System.Drawing.Size(130, 6);
        ImportDrawingItem.Image = (System.Drawing.Image)resources.GetObject("excelToolStripMenuItem.Image");
        ImportDrawingItem.Name = "microsoftExcelToolStripMenuItem";
        ImportDrawingItem.Size = new System.Drawing.Size(133, 22);
        ImportDrawingItem.Text = "Excel (*.xlsx)";
        ImportDrawingItem.Click += new System.EventHandler(OnImportDrawing);
        ExportMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ExportExcelItem, ExportImageItem});
        ExportMenu.Name = nameof(ExportMenu);
        ExportMenu.ShortcutKeys = System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control;
        ExportMenu.Size = new System.Drawing.Size(182, 22);
        ExportMenu.Text = "[&E]";
        ExportExcelItem.Image = (System.Drawing.Image)resources.GetObject("microsoftExcelToolStripMenuItem1.Image");
        ExportExcelItem.Name = "microsoftExcelToolStripMenuItem2";
        ExportExcelItem.Size = new System.Drawing.Size(176, 22);
        ExportExcelItem.Text = "Microsoft Excel (.xlsx)";
        ExportExcelItem.Click += new System.EventHandler(OnExportExcel);
        ExportImageItem.Name = nameof(ExportImageItem);
        ExportImageItem.ShortcutKeys = System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control;
        ExportImageItem.Size = new System.Drawing.Size(176, 22);
        ExportImageItem.Text = "[&E]";
        ExportImageItem.Click += new System.EventHandler(OnExportImage);
        fileSeparator2.Name = "toolStripSeparator13";
        fileSeparator2.Size = new System.Drawing.Size(179, 6);
        PrintItem.Image = (System.Drawing.Image)resources.GetObject("印刷ToolStripMenuItem.Image");
        PrintItem.Name = "uIPrintToolStripMenuItem";
        PrintItem.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
        PrintItem.Size = new System.Drawing.Size(182, 22);
        PrintItem.Text = "[&P]";
        PrintItem.Click += new System.EventHandler(OnPrint);
        PrintPreviewItem.Name = nameof(PrintPreviewItem);
        PrintPreviewItem.Size = new System.Drawing.Size(182, 22);
        PrintPreviewItem.Text = "[_]...";
        PrintPreviewItem.Click += new System.EventHandler(OnPrintPreview);
        fileSeparator3.Name = "toolStripSeparator12";
        fileSeparator3.Size = new System.Drawing.Size(179, 6);
        ExportDialogItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem9.Image");
        ExportDialogItem.Name = "xToolStripMenuItem";
        ExportDialogItem.Size = new System.Drawing.Size(182, 22);
        ExportDialogItem.Text = "[&X]";
        ExportDialogItem.Click += new System.EventHandler(OnOpenExportDialog);
        CsvDialogItem.Name = "csvToolStripMenuItem";
        CsvDialogItem.Size = new System.Drawing.Size(182, 22);
        CsvDialogItem.Text = "CSV(*.csv)";
        CsvDialogItem.Visible = false;
        CsvDialogItem.Click += new System.EventHandler(OnOpenCsvDialog);
        fileSeparator4.Name = "toolStripSeparator11";
        fileSeparator4.Size = new System.Drawing.Size(179, 6);
        SettingsMenuItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem8.Image");
        SettingsMenuItem.Name = "模型情報ToolStripMenuItem";
        SettingsMenuItem.Size = new System.Drawing.Size(182, 22);
        SettingsMenuItem.Text = "[&M]...";
        fileSeparator5.Name = "toolStripSeparator5";
        fileSeparator5.Size = new System.Drawing.Size(179, 6);
        ExitItem.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem13.Image");
        ExitItem.Name = nameof(ExitItem);
        ExitItem.Size = new System.Drawing.Size(182, 22);
        ExitItem.Text = "[&Q]";
        ExitItem.Click += new System.EventHandler(OnExit);
        AnalysisMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{AnalysisFormItem, CurveSelectionItem});
        AnalysisMenu.Name = "bocToolStripMenuItem";
        AnalysisMenu.Size = new System.Drawing.Size(45, 20);
        AnalysisMenu.Text = "Q4M";
        AnalysisFormItem.Image = (System.Drawing.Image)resources.GetObject("bocToolStripMenuItem.Image");
        AnalysisFormItem.Name = "structSAICToolStripMenuItem";
        AnalysisFormItem.Size = new System.Drawing.Size(152, 22);
        AnalysisFormItem.Text = "Q4M ";
        AnalysisFormItem.Click += new System.EventHandler(OnOpenAnalysisForm);
        CurveSelectionItem.Image = (System.Drawing.Image)resources.GetObject("cNACToolStripMenuItem.Image");
        CurveSelectionItem.Name = "structCNACToolStripMenuItem";
        CurveSelectionItem.Size = new System.Drawing.Size(152, 22);
        CurveSelectionItem.Text = "Q4M";
        CurveSelectionItem.Click += new System.EventHandler(OnOpenCurveSelection);
        ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ToggleLeftPanelItem, ToggleChartPanelItem, viewSeparator, RegionOptionsItem});
        ViewMenu.Name = nameof(ViewMenu);
        ViewMenu.Size = new System.Drawing.Size(44, 20);
        ViewMenu.Text = "&V";
        ToggleLeftPanelItem.Checked = true;
        ToggleLeftPanelItem.CheckOnClick = true;
        ToggleLeftPanelItem.CheckState = System.Windows.Forms.CheckState.Checked;
        ToggleLeftPanelItem.Image = (System.Drawing.Image)resources.GetObject("tVWindowToolStripMenuItem.Image");
        ToggleLeftPanelItem.Name = nameof(ToggleLeftPanelItem);
        ToggleLeftPanelItem.Size = new System.Drawing.Size(136, 22);
        ToggleLeftPanelItem.Text = "";
        ToggleLeftPanelItem.Click += new System.EventHandler(OnToggleLeftPanel);
        ToggleChartPanelItem.Checked = true;
        ToggleChartPanelItem.CheckOnClick = true;
        ToggleChartPanelItem.CheckState = System.Windows.Forms.CheckState.Checked;
        ToggleChartPanelItem.Image = (System.Drawing.Image)resources.GetObject("gLWindowToolStripMenuItem.Image");
        ToggleChartPanelItem.Name = nameof(ToggleChartPanelItem);
        ToggleChartPanelItem.Size = new System.Drawing.Size(136, 22);
        ToggleChartPanelItem.Text = "";
        ToggleChartPanelItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
        ToggleChartPanelItem.Click += new System.EventHandler(OnToggleChartPanel);
        viewSeparator.Name = "toolStripSeparator24";
        viewSeparator.Size = new System.Drawing.Size(133, 6);
        RegionOptionsItem.Image = (System.Drawing.Image)resources.GetObject("OptionToolStripMenuItem.Image");
        RegionOptionsItem.Name = "optionToolStripMenuItem";
        RegionOptionsItem.Size = new System.Drawing.Size(136, 22);
        RegionOptionsItem.Text = "";
        RegionOptionsItem.Click += new System.EventHandler(OnOpenRegionForm);
        DisplayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ModelZoomMenu, PlotPointMenu, VerticalZoomMenu, VerticalViewMenu, WorldMenu});
        DisplayMenu.Name = nameof(DisplayMenu);
        DisplayMenu.Size = new System.Drawing.Size(46, 20);
        DisplayMenu.Text = "&D";
        ModelZoomMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ModelZoomInItem, ModelZoomOutItem, ModelAllViewItem, modelZoomSeparator, RegionZoomUpItem, RegionZoomDownItem});
        ModelZoomMenu.Name = nameof(ModelZoomMenu);
        ModelZoomMenu.Size = new System.Drawing.Size(186, 22);
        ModelZoomMenu.Text = "";
        ModelZoomInItem.Image = (System.Drawing.Image)resources.GetObject("modelZoomInToolStripMenuItem.Image");
        ModelZoomInItem.Name = "modelZoomInToolStripMenuItem";
        ModelZoomInItem.Size = new System.Drawing.Size(103, 22);
        ModelZoomInItem.Text = "";
        ModelZoomInItem.Click += new System.EventHandler(OnModelZoomInMenu);
        ModelZoomOutItem.Image = (System.Drawing.Image)resources.GetObject("modelZoomOutToolStripMenuItem.Image");
        ModelZoomOutItem.Name = "modelZoomOutToolStripMenuItem";
        ModelZoomOutItem.Size = new System.Drawing.Size(103, 22);
        ModelZoomOutItem.Text = "";
        ModelZoomOutItem.Click += new System.EventHandler(OnModelZoomOutMenu);
        ModelAllViewItem.Image = (System.Drawing.Image)resources.GetObject("modelAllViewToolStripMenuItem.Image");
        ModelAllViewItem.Name = "modelAllViewToolStripMenuItem";
        ModelAllViewItem.Size = new System.Drawing.Size(103, 22);
        ModelAllViewItem.Text = "";
        ModelAllViewItem.Click += new System.EventHandler(OnModelAllViewMenu);
        modelZoomSeparator.Name = "toolStripSeparator14";
        modelZoomSeparator.Size = new System.Drawing.Size(100, 6);
        RegionZoomUpItem.Image = (System.Drawing.Image)resources.GetObject("regionAreaZoomUpToolStripMenuItem.Image");
        RegionZoomUpItem.Name = "regionAreaZoomUpToolStripMenuItem";
        RegionZoomUpItem.Size = new System.Drawing.Size(103, 22);
        RegionZoomUpItem.Text = "";
        RegionZoomUpItem.Click += new System.EventHandler(OnRegionZoomUpMenu);
        RegionZoomDownItem.Image = (System.Drawing.Image)resources.GetObject("regionAreaZoomDownToolStripMenuItem.Image");
        RegionZoomDownItem.Name = nameof(RegionZoomDownItem);
        RegionZoomDownItem.Size = new System.Drawing.Size(103, 22);
        RegionZoomDownItem.Text = "";
        RegionZoomDownItem.Click += new System.EventHandler(OnRegionZoomDownMenu);
        PlotPointMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{PlotPointZoomInItem, PlotPointZoomOutItem, plotPointSeparator1, PlotPointUpItem, PlotPointDownItem, plotPointSeparator2, PlotAllViewItem});
        PlotPointMenu.Name = "toolStripMenuItem18";
        PlotPointMenu.Size = new System.Drawing.Size(186, 22);
        PlotPointMenu.Text = "";
        PlotPointZoomInItem.Image = (System.Drawing.Image)resources.GetObject("plotPointZoomInToolStripMenuItem.Image");
        PlotPointZoomInItem.Name = "plotPointZoomInToolStripMenuItem";
        PlotPointZoomInItem.Size = new System.Drawing.Size(127, 22);
        PlotPointZoomInItem.Text = "";
        PlotPointZoomInItem.Click += new System.EventHandler(OnPlotZoomInMenu);
        PlotPointZoomOutItem.Image = (System.Drawing.Image)resources.GetObject("plotPointZoomOutToolStripMenuItem.Image");
        PlotPointZoomOutItem.Name = "plotPointZoomOutToolStripMenuItem";
        PlotPointZoomOutItem.Size = new System.Drawing.Size(127, 22);
        PlotPointZoomOutItem.Text = "";
        PlotPointZoomOutItem.Click += new System.EventHandler(OnPlotZoomOutMenu);
        plotPointSeparator1.Name = "toolStripSeparator27";
        plotPointSeparator1.Size = new System.Drawing.Size(124, 6);
        PlotPointUpItem.Image = (System.Drawing.Image)resources.GetObject("plotPointAltUpToolStripMenuItem.Image");
        PlotPointUpItem.Name = "plotPointAltUpToolStripMenuItem";
        PlotPointUpItem.Size = new System.Drawing.Size(127, 22);
        PlotPointUpItem.Text = "";
        PlotPointUpItem.Click += new System.EventHandler(OnPlotUpMenu);
        PlotPointDownItem.Image = (System.Drawing.Image)resources.GetObject("plotPointAltDownToolStripMenuItem.Image");
        PlotPointDownItem.Name = "plotPointAltDownToolStripMenuItem";
        PlotPointDownItem.Size = new System.Drawing.Size(127, 22);
        PlotPointDownItem.Text = "";
        PlotPointDownItem.Click += new System.EventHandler(OnPlotDownMenu);
        plotPointSeparator2.Name = "toolStripSeparator28";
        plotPointSeparator2.Size = new System.Drawing.Size(124, 6);
        PlotAllViewItem.Image = (System.Drawing.Image)resources.GetObject("allViewToolStripMenuItem.Image");
        PlotAllViewItem.Name = "allViewToolStripMenuItem";
        PlotAllViewItem.Size = new System.Drawing.Size(127, 22);
        PlotAllViewItem.Text = "";
        PlotAllViewItem.Click += new System.EventHandler(OnPlotAllViewMenu);
        VerticalZoomMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{VerticalZoomInItem, VerticalZoomOutItem});
        VerticalZoomMenu.Name = nameof(VerticalZoomMenu);
        VerticalZoomMenu.Size = new System.Drawing.Size(186, 22);
        VerticalZoomMenu.Text = "[&V]";
        VerticalZoomInItem.Image = (System.Drawing.Image)resources.GetObject("verticalZoomInToolStripMenuItem.Image");
        VerticalZoomInItem.Name = "verticalZoomInToolStripMenuItem";
        VerticalZoomInItem.Size = new System.Drawing.Size(133, 22);
        VerticalZoomInItem.Text = "[&Z]";
        VerticalZoomInItem.Click += new System.EventHandler(OnVerticalZoomInMenu);
        VerticalZoomOutItem.Image = (System.Drawing.Image)resources.GetObject("verticalZoomOutToolStripMenuItem.Image");
        VerticalZoomOutItem.Name = "verticalZoomOutToolStripMenuItem";
        VerticalZoomOutItem.Size = new System.Drawing.Size(133, 22);
        VerticalZoomOutItem.Text = "[&Z]";
        VerticalZoomOutItem.Click += new System.EventHandler(OnVerticalZoomOutMenu);
        VerticalViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{VerticalViewUpItem, verticalViewSeparator1, VerticalViewLeftItem, ArrangeMenuItem, VerticalViewDownItem, verticalViewSeparator2, WorkerItem});
        VerticalViewMenu.Name = nameof(VerticalViewMenu);
        VerticalViewMenu.Size = new System.Drawing.Size(186, 22);
        VerticalViewMenu.Text = "[V]";
        VerticalViewUpItem.Image = (System.Drawing.Image)resources.GetObject("verticalViewUpToolStripMenuItem.Image");
        VerticalViewUpItem.Name = nameof(VerticalViewUpItem);
        VerticalViewUpItem.Size = new System.Drawing.Size(112, 22);
        VerticalViewUpItem.Text = "[^]";
        VerticalViewUpItem.Click += new System.EventHandler(OnVerticalViewUpMenu);
        verticalViewSeparator1.Name = "toolStripSeparator29";
        verticalViewSeparator1.Size = new System.Drawing.Size(109, 6);
        VerticalViewLeftItem.Image = (System.Drawing.Image)resources.GetObject("verticalViewLeftToolStripMenuItem.Image");
        VerticalViewLeftItem.Name = "verticalViewLeftToolStripMenuItem";
        VerticalViewLeftItem.Size = new System.Drawing.Size(112, 22);
        VerticalViewLeftItem.Text = "[<]";
        VerticalViewLeftItem.Click += new System.EventHandler(OnVerticalViewLeftMenu);
        ArrangeMenuItem.Enabled = false;
        ArrangeMenuItem.Image = (System.Drawing.Image)resources.GetObject("verticalViewMoveToolStripMenuItem.Image");
        ArrangeMenuItem.Name = "verticalViewMoveToolStripMenuItem";
        ArrangeMenuItem.Size = new System.Drawing.Size(112, 22);
        ArrangeMenuItem.Text = "[]";
        ArrangeMenuItem.Click += new System.EventHandler(OnArrangeMenu);
        VerticalViewDownItem.Image = (System.Drawing.Image)resources.GetObject("verticalViewDownToolStripMenuItem.Image");
        VerticalViewDownItem.Name = nameof(VerticalViewDownItem);
        VerticalViewDownItem.Size = new System.Drawing.Size(112, 22);
        VerticalViewDownItem.Text = "[]";
        VerticalViewDownItem.Click += new System.EventHandler(OnVerticalViewDownMenu);
        verticalViewSeparator2.Name = "toolStripSeparator26";
        verticalViewSeparator2.Size = new System.Drawing.Size(109, 6);
        WorkerItem.Name = "allViewToolStripMenuItem1";
        WorkerItem.Size = new System.Drawing.Size(112, 22);
        WorkerItem.Text = "[.]";
        WorkerItem.Click += new System.EventHandler(OnWorkerMenu);
        WorldMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{WorldUpItem, WorldDownItem, WorldLeftItem, WorldRightItem, WorldHomeItem});
        WorldMenu.Name = nameof(WorldMenu);
        WorldMenu.Size = new System.Drawing.Size(186, 22);
        WorldMenu.Text = "[D]";
        WorldUpItem.Image = (System.Drawing.Image)resources.GetObject("WorldUpToolStripMenuItem.Image");
        WorldUpItem.Name = "worldUpToolStripMenuItem";
        WorldUpItem.Size = new System.Drawing.Size(120, 22);
        WorldUpItem.Text = "[&G]";
        WorldUpItem.Click += new System.EventHandler(OnWorldUpMenu);
        WorldDownItem.Image = (System.Drawing.Image)resources.GetObject("WorldDownToolStripMenuItem.Image");
        WorldDownItem.Name = "worldDownToolStripMenuItem";
        WorldDownItem.Size = new System.Drawing.Size(120, 22);
        WorldDownItem.Text = "[&W]";
        WorldDownItem.Click += new System.EventHandler(OnWorldDownMenu);
        WorldLeftItem.Image = (System.Drawing.Image)resources.GetObject("WorldLeftToolStripMenuItem.Image");
        WorldLeftItem.Name = "worldLeftToolStripMenuItem";
        WorldLeftItem.Size = new System.Drawing.Size(120, 22);
        WorldLeftItem.Text = "[&O]";
        WorldLeftItem.Click += new System.EventHandler(OnWorldLeftMenu);
        WorldRightItem.Image = (System.Drawing.Image)resources.GetObject("WorldRightToolStripMenuItem.Image");
        WorldRightItem.Name = "worldRightToolStripMenuItem";
        WorldRightItem.Size = new System.Drawing.Size(120, 22);
        WorldRightItem.Text = "[&T]";
        WorldRightItem.Click += new System.EventHandler(OnWorldRightMenu);
        WorldHomeItem.Image = (System.Drawing.Image)resources.GetObject("WorldHomeToolStripMenuItem.Image");
        WorldHomeItem.Name = "worldHomeToolStripMenuItem";
        WorldHomeItem.Size = new System.Drawing.Size(120, 22);
        WorldHomeItem.Text = "[&H]";
        WorldHomeItem.Click += new System.EventHandler(OnWorldHomeMenu);
        HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{BrowserItem, helpSeparator1, UpdateCheckItem, helpSeparator2, WebSiteItem, AboutItem});
        HelpMenu.Name = nameof(HelpMenu);
        HelpMenu.Size = new System.Drawing.Size(44, 20);
        HelpMenu.Text = "&H";
        BrowserItem.Image = (System.Drawing.Image)resources.GetObject("WebPageToolStripMenuItem.Image");
        BrowserItem.Name = "webPageToolStripMenuItem";
        BrowserItem.Size = new System.Drawing.Size(195, 22);
        BrowserItem.Text = "[&C] Edge";
        BrowserItem.Click += new System.EventHandler(OnOpenBrowser);
        helpSeparator1.Name = "toolStripSeparator16";
        helpSeparator1.Size = new System.Drawing.Size(192, 6);
        UpdateCheckItem.Name = "demoToolStripMenuItem";
        UpdateCheckItem.Size = new System.Drawing.Size(195, 22);
        UpdateCheckItem.Text = "";
        UpdateCheckItem.Click += new System.EventHandler(OnCheckUpdate);
        helpSeparator2.Name = "toolStripSeparator6";
        helpSeparator2.Size = new System.Drawing.Size(192, 6);
        WebSiteItem.Image = (System.Drawing.Image)resources.GetObject("flavorToolStripMenuItem.Image");
        WebSiteItem.Name = "flavorToolStripMenuItem";
        WebSiteItem.Size = new System.Drawing.Size(195, 22);
        WebSiteItem.Text = "[&F] Web";
        WebSiteItem.Click += new System.EventHandler(OnOpenWebSite);
        AboutItem.Name = nameof(AboutItem);
        AboutItem.Size = new System.Drawing.Size(195, 22);
        AboutItem.Text = "[&A]...";
        AboutItem.Click += new System.EventHandler(OnAbout);
        MainStatusStrip.AutoSize = false;
        MainStatusStrip.BackColor = System.Drawing.SystemColors.Window;
        MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{StatusCoordinatesLabel, StatusModeLabel, StatusFieldOne, StatusFieldTwo, StatusFieldThree, StatusCursorLabel, FullscreenButton, SelectionToggleLabel, ZoomToggleLabel, ToolButtonLabelA, ToolButtonLabelB, DisplayOptionsButton, ChartActionsButton, ViewOptionsButton});
        MainStatusStrip.Location = new System.Drawing.Point(0, 686);
        MainStatusStrip.Name = nameof(MainStatusStrip);
        MainStatusStrip.Size = new System.Drawing.Size(1109, 25);
        MainStatusStrip.TabIndex = 40;
        MainStatusStrip.Text = nameof(MainStatusStrip);
        StatusCoordinatesLabel.AutoSize = false;
        StatusCoordinatesLabel.BackColor = System.Drawing.Color.Transparent;
        StatusCoordinatesLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        StatusCoordinatesLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        StatusCoordinatesLabel.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
        StatusCoordinatesLabel.Name = "cTLChPosition";
        StatusCoordinatesLabel.Size = new System.Drawing.Size(104, 20);
        StatusCoordinatesLabel.Text = "";
        StatusCoordinatesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        StatusCoordinatesLabel.TextChanged += new System.EventHandler(OnStatusCoordinatesChanged);
        StatusModeLabel.AutoSize = false;
        StatusModeLabel.BackColor = System.Drawing.Color.Transparent;
        StatusModeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        StatusModeLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        StatusModeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        StatusModeLabel.Name = "modelChPosition";
        StatusModeLabel.Size = new System.Drawing.Size(90, 20);
        StatusModeLabel.Text = "Model";
        StatusModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        StatusFieldOne.AutoSize = false;
        StatusFieldOne.BackColor = System.Drawing.SystemColors.Control;
        StatusFieldOne.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        StatusFieldOne.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        StatusFieldOne.Name = "modelNpPosition";
        StatusFieldOne.Size = new System.Drawing.Size(100, 20);
        StatusFieldOne.Text = "";
        StatusFieldOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        StatusFieldTwo.AutoSize = false;
        StatusFieldTwo.BackColor = System.Drawing.SystemColors.Control;
        StatusFieldTwo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        StatusFieldTwo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        StatusFieldTwo.Name = "modelElPosition";
        StatusFieldTwo.Size = new System.Drawing.Size(150, 20);
        StatusFieldTwo.Text = "";
        StatusFieldTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        StatusFieldThree.AutoSize = false;
        StatusFieldThree.BackColor = System.Drawing.Color.Transparent;
        StatusFieldThree.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        StatusFieldThree.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        StatusFieldThree.Name = "plotPosition";
        StatusFieldThree.Size = new System.Drawing.Size(205, 20);
        StatusFieldThree.Text = "";
        StatusFieldThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        StatusCursorLabel.BackColor = System.Drawing.Color.Transparent;
        StatusCursorLabel.Name = "analysisDataPosition";
        StatusCursorLabel.Size = new System.Drawing.Size(1, 20);
        StatusCursorLabel.Spring = true;
        StatusCursorLabel.Text = "";
        StatusCursorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        FullscreenButton.Image = (System.Drawing.Image)resources.GetObject("cCLGButton.Image");
        FullscreenButton.Name = "cCLGButton";
        FullscreenButton.Size = new System.Drawing.Size(104, 23);
        FullscreenButton.Text = "";
        FullscreenButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        FullscreenButton.Click += new System.EventHandler(OnUpdateButtonClick);
        SelectionToggleLabel.AutoSize = false;
        SelectionToggleLabel.BackColor = System.Drawing.SystemColors.Window;
        SelectionToggleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        SelectionToggleLabel.Image = Icons.SelectionOff();
        SelectionToggleLabel.Name = "consoleButton";
        SelectionToggleLabel.Size = new System.Drawing.Size(55, 20);
        SelectionToggleLabel.Text = "";
        SelectionToggleLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        SelectionToggleLabel.ToolTipText = "";
        SelectionToggleLabel.Visible = false;
        SelectionToggleLabel.Click += new System.EventHandler(OnSelectionLabelClick);
        ZoomToggleLabel.AutoSize = false;
        ZoomToggleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        ZoomToggleLabel.Image = Icons.ZoomOff();
        ZoomToggleLabel.Name = "imageButton";
        ZoomToggleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        ZoomToggleLabel.Size = new System.Drawing.Size(55, 20);
        ZoomToggleLabel.Text = "";
        ZoomToggleLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        ZoomToggleLabel.ToolTipText = "";
        ZoomToggleLabel.Visible = false;
        ZoomToggleLabel.Click += new System.EventHandler(OnZoomLabelClick);
        ToolButtonLabelA.AutoSize = false;
        ToolButtonLabelA.Image = (System.Drawing.Image)resources.GetObject("dataInputButton.Image");
        ToolButtonLabelA.Name = "dataInputButton";
        ToolButtonLabelA.Size = new System.Drawing.Size(45, 20);
        ToolButtonLabelA.Text = "";
        ToolButtonLabelA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        ToolButtonLabelA.Click += new System.EventHandler(OnDataInputLabelClick);
        ToolButtonLabelB.AutoSize = false;
        ToolButtonLabelB.Image = (System.Drawing.Image)resources.GetObject("reportButton.Image");
        ToolButtonLabelB.Name = "reportButton";
        ToolButtonLabelB.Size = new System.Drawing.Size(60, 20);
        ToolButtonLabelB.Text = "";
        ToolButtonLabelB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        ToolButtonLabelB.Click += new System.EventHandler(OnReportLabelClick);
        DisplayOptionsButton.AutoSize = false;
        DisplayOptionsButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ShowNodeNumbersItem, ShowZoneNumbersItem, displayOptionsSeparator1, ShowGridItem, ShowModelItem, ShowRegionItem, displayOptionsSeparator2, ShowFixItem, ShowMarkItem, ShowOutputNumbersItem, ShowSliceNumbersItem});
        DisplayOptionsButton.Image = (System.Drawing.Image)resources.GetObject("analysisDateDisplayButton.Image");
        DisplayOptionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        DisplayOptionsButton.Name = "analysisDateDisplayButton";
        DisplayOptionsButton.Size = new System.Drawing.Size(75, 23);
        DisplayOptionsButton.Text = "";
        DisplayOptionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        ShowNodeNumbersItem.CheckOnClick = true;
        ShowNodeNumbersItem.Name = "nodeNumbearToggleButton";
        ShowNodeNumbersItem.Size = new System.Drawing.Size(157, 22);
        ShowNodeNumbersItem.Text = "";
        ShowNodeNumbersItem.Click += new System.EventHandler(OnShowNodeNumbers);
        ShowZoneNumbersItem.CheckOnClick = true;
        ShowZoneNumbersItem.Name = "zoneNumbearToggleButton";
        ShowZoneNumbersItem.Size = new System.Drawing.Size(157, 22);
        ShowZoneNumbersItem.Text = "";
        ShowZoneNumbersItem.Click += new System.EventHandler(OnShowZoneNumbers);
        displayOptionsSeparator1.Name = "toolStripSeparator20";
        displayOptionsSeparator1.Size = new System.Drawing.Size(154, 6);
        ShowGridItem.Checked = true;
        ShowGridItem.CheckOnClick = true;
        ShowGridItem.CheckState = System.Windows.Forms.CheckState.Checked;
        ShowGridItem.Name = "gridToggleButton";
        ShowGridItem.Size = new System.Drawing.Size(157, 22);
        ShowGridItem.Text = "";
        ShowGridItem.Click += new System.EventHandler(OnShowGrid);
        ShowModelItem.Checked = true;
        ShowModelItem.CheckOnClick = true;
        ShowModelItem.CheckState = System.Windows.Forms.CheckState.Checked;
        ShowModelItem.Name = "modelDisplayButton";
        ShowModelItem.Size = new System.Drawing.Size(157, 22);
        ShowModelItem.Text = "";
        ShowModelItem.Click += new System.EventHandler(OnShowModel);
        ShowRegionItem.CheckOnClick = true;
        ShowRegionItem.Name = "regionAreaDisplayButton";
        ShowRegionItem.Size = new System.Drawing.Size(157, 22);
        ShowRegionItem.Text = "";
        ShowRegionItem.Click += new System.EventHandler(OnShowRegion);
        displayOptionsSeparator2.Name = "toolStripSeparator9";
        displayOptionsSeparator2.Size = new System.Drawing.Size(154, 6);
        ShowFixItem.CheckOnClick = true;
        ShowFixItem.Name = "fixedPointToggleButton";
        ShowFixItem.Size = new System.Drawing.Size(157, 22);
        ShowFixItem.Text = "";
        ShowFixItem.Click += new System.EventHandler(OnShowFix);
        ShowMarkItem.CheckOnClick = true;
        ShowMarkItem.Name = "markingToggleButton";
        ShowMarkItem.Size = new System.Drawing.Size(157, 22);
        ShowMarkItem.Text = "";
        ShowMarkItem.Click += new System.EventHandler(OnShowMark);
        ShowOutputNumbersItem.CheckOnClick = true;
        ShowOutputNumbersItem.Name = "outputNumberToggleButton";
        ShowOutputNumbersItem.Size = new System.Drawing.Size(157, 22);
        ShowOutputNumbersItem.Text = "";
        ShowOutputNumbersItem.Click += new System.EventHandler(OnShowOutputNumbers);
        ShowSliceNumbersItem.CheckOnClick = true;
        ShowSliceNumbersItem.Name = "sliceDisplayButton";
        ShowSliceNumbersItem.Size = new System.Drawing.Size(157, 22);
        ShowSliceNumbersItem.Text = "";
        ShowSliceNumbersItem.Click += new System.EventHandler(OnShowSliceNumbers);
        ChartActionsButton.AutoSize = false;
        ChartActionsButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ChartExportItem, ChartFitItem, AddedCurvesMenu, chartActionsSeparator, ChartReportItem});
        ChartActionsButton.Enabled = false;
        ChartActionsButton.Image = (System.Drawing.Image)resources.GetObject("processBurronPictureBox.Image");
        ChartActionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        ChartActionsButton.Name = "processBurronPictureBox";
        ChartActionsButton.Size = new System.Drawing.Size(65, 23);
        ChartActionsButton.Text = "";
        ChartActionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        ChartExportItem.Enabled = false;
        ChartExportItem.Image = (System.Drawing.Image)resources.GetObject("settingStatisticsLinesToolStripMenuItem.Image");
        ChartExportItem.Name = "settingStatisticsLinesToolStripMenuItem";
        ChartExportItem.Size = new System.Drawing.Size(152, 22);
        ChartExportItem.Text = "[&T]";
        ChartExportItem.Click += new System.EventHandler(OnChartExport);
        ChartFitItem.Enabled = false;
        ChartFitItem.Image = (System.Drawing.Image)resources.GetObject("settingGraphToolStripMenuItem.Image");
        ChartFitItem.Name = "settingGraphToolStripMenuItem";
        ChartFitItem.Size = new System.Drawing.Size(152, 22);
        ChartFitItem.Text = "[&T]";
        ChartFitItem.Click += new System.EventHandler(OnChartFit);
        AddedCurvesMenu.Enabled = false;
        AddedCurvesMenu.Name = "csvOutputToolStripMenuItem";
        AddedCurvesMenu.Size = new System.Drawing.Size(152, 22);
        AddedCurvesMenu.Text = "CSV";
        chartActionsSeparator.Name = "toolStripSeparator1";
        chartActionsSeparator.Size = new System.Drawing.Size(149, 6);
        ChartReportItem.Enabled = false;
        ChartReportItem.Image = (System.Drawing.Image)resources.GetObject("cTL.Image");
        ChartReportItem.Name = "cTLToolStripMenuItem";
        ChartReportItem.Size = new System.Drawing.Size(152, 22);
        ChartReportItem.Text = "[&L]";
        ChartReportItem.Click += new System.EventHandler(OnChartReport);
        ViewOptionsButton.AutoSize = false;
        ViewOptionsButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ProgressSettingsItem, viewOptionsSeparator1, ShowGridLinesItem, ShowSelectionItem, viewOptionsSeparator2, MeasureModeItem, viewOptionsSeparator3, PolylineModeItem});
        ViewOptionsButton.Image = (System.Drawing.Image)resources.GetObject("displaySettingButton.Image");
        ViewOptionsButton.Name = "displaySettingButton";
        ViewOptionsButton.Size = new System.Drawing.Size(95, 23);
        ViewOptionsButton.Text = "";
        ViewOptionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        ProgressSettingsItem.Name = "progressDialogToolStripMenuItem";
        ProgressSettingsItem.Size = new System.Drawing.Size(174, 22);
        ProgressSettingsItem.Text = "";
        ProgressSettingsItem.Click += new System.EventHandler(OnProgressSettings);
        viewOptionsSeparator1.Name = "toolStripSeparator15";
        viewOptionsSeparator1.Size = new System.Drawing.Size(171, 6);
        ShowGridLinesItem.CheckOnClick = true;
        ShowGridLinesItem.Name = "gridSnapButton";
        ShowGridLinesItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
        ShowGridLinesItem.Size = new System.Drawing.Size(174, 22);
        ShowGridLinesItem.Text = "";
        ShowGridLinesItem.CheckedChanged += new System.EventHandler(OnGridSnapChanged);
        ShowSelectionItem.CheckOnClick = true;
        ShowSelectionItem.Name = "orthogonalModeButton";
        ShowSelectionItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
        ShowSelectionItem.Size = new System.Drawing.Size(174, 22);
        ShowSelectionItem.Text = "";
        ShowSelectionItem.CheckedChanged += new System.EventHandler(OnOrthogonalChanged);
        viewOptionsSeparator2.Name = "toolStripSeparator19";
        viewOptionsSeparator2.Size = new System.Drawing.Size(171, 6);
        viewOptionsSeparator2.Visible = false;
        MeasureModeItem.CheckOnClick = true;
        MeasureModeItem.Name = "rulerModeButton";
        MeasureModeItem.Size = new System.Drawing.Size(174, 22);
        MeasureModeItem.Text = "";
        MeasureModeItem.CheckedChanged += new System.EventHandler(OnMeasureModeChanged);
        viewOptionsSeparator3.Name = "toolStripSeparator21";
        viewOptionsSeparator3.Size = new System.Drawing.Size(171, 6);
        PolylineModeItem.CheckOnClick = true;
        PolylineModeItem.Name = "polylineDisplayButton";
        PolylineModeItem.Size = new System.Drawing.Size(174, 22);
        PolylineModeItem.Text = "";
        PolylineModeItem.CheckedChanged += new System.EventHandler(OnPolylineModeChanged);
        TabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        TabControl.Controls.Add(AnalysisPage);
        TabControl.Location = new System.Drawing.Point(203, 0);
        TabControl.Margin = new System.Windows.Forms.Padding(0);
        TabControl.Name = "ribbonTabControl";
        TabControl.SelectedIndex = 0;
        TabControl.Size = new System.Drawing.Size(900, 81);
        TabControl.TabIndex = 46;
        TabControl.SelectedIndexChanged += new System.EventHandler(OnTabSelectionChanged);
        AnalysisPage.BackColor = System.Drawing.Color.Transparent;
        AnalysisPage.Location = new System.Drawing.Point(4, 22);
        AnalysisPage.Name = "analysisPage";
        AnalysisPage.Padding = new System.Windows.Forms.Padding(3);
        AnalysisPage.Size = new System.Drawing.Size(892, 55);
        AnalysisPage.TabIndex = 1;
        AnalysisPage.Text = "";
        SplitterMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        SplitterMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        SplitterMain.IsSplitterFixed = true;
        SplitterMain.Location = new System.Drawing.Point(3, 22);
        SplitterMain.Name = "imageSpiltContainer";
        SplitterMain.Panel1.Controls.Add(PreviewBox);
        SplitterMain.Panel2.Controls.Add(SplitterLower);
        SplitterMain.Size = new System.Drawing.Size(1103, 546);
        SplitterMain.SplitterDistance = 195;
        SplitterMain.TabIndex = 47;
        PreviewBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
        PreviewBox.BackColor = System.Drawing.Color.White;
        PreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        PreviewBox.Location = new System.Drawing.Point(11, 145);
        PreviewBox.Name = "imageVisualGeotecnicalAnalysis";
        PreviewBox.Size = new System.Drawing.Size(180, 327);
        PreviewBox.TabIndex = 19;
        PreviewBox.TabStop = false;
        SplitterLower.Dock = System.Windows.Forms.DockStyle.Fill;
        SplitterLower.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        SplitterLower.Location = new System.Drawing.Point(0, 0);
        SplitterLower.Name = "mainSplitContainer";
        SplitterLower.Orientation = System.Windows.Forms.Orientation.Horizontal;
        SplitterLower.Panel1.Controls.Add(SplitterCharts);
        SplitterLower.Size = new System.Drawing.Size(904, 546);
        SplitterLower.SplitterDistance = 520;
        SplitterLower.SplitterWidth = 1;
        SplitterLower.TabIndex = 0;
        SplitterCharts.Dock = System.Windows.Forms.DockStyle.Fill;
        SplitterCharts.Location = new System.Drawing.Point(0, 0);
        SplitterCharts.Name = "glSplitContainer";
        SplitterCharts.Panel1.Controls.Add(ChartControl);
        SplitterCharts.Panel1.Controls.Add(Canvas);
        SplitterCharts.Size = new System.Drawing.Size(904, 520);
        SplitterCharts.SplitterDistance = 680;
        SplitterCharts.SplitterWidth = 2;
        SplitterCharts.TabIndex = 6;
        ChartControl.AllowDrop = true;
        ChartControl.ContextMenuStrip = ChartContextMenu;
        ChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
        ChartControl.IsShowContextMenu = false;
        ChartControl.Location = new System.Drawing.Point(0, 0);
        ChartControl.Name = "plotPane";
        ChartControl.PointDateFormat = "0.0000000000";
        ChartControl.PointValueFormat = "0.0000000000";
        ChartControl.ScrollGrace = 0d;
        ChartControl.ScrollMaxX = 0d;
        ChartControl.ScrollMaxY = 0d;
        ChartControl.ScrollMaxY2 = 0d;
        ChartControl.ScrollMinX = 0d;
        ChartControl.ScrollMinY = 0d;
        ChartControl.ScrollMinY2 = 0d;
        ChartControl.Size = new System.Drawing.Size(680, 520);
        ChartControl.TabIndex = 5;
        ChartControl.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.OnChartMouseMove);
        ChartControl.DragDrop += new System.Windows.Forms.DragEventHandler(OnChartDragDrop);
        ChartControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnChartDragEnter);
        ChartControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnChartDoubleClick);
        ChartContextMenu.AutoSize = false;
        ChartContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{SummaryItem, ErrorBarsItem, ReleaseDataItem, chartContextSeparator1, GraphSettingsItem, ChartContextSubmenu, chartContextSeparator2, CopyImageItem, FullscreenItem, CenterViewItem, chartContextSeparator3, SaveImageItem});
        ChartContextMenu.Name = "plotContextMenuStrip";
        ChartContextMenu.Size = new System.Drawing.Size(140, 220);
        SummaryItem.Enabled = false;
        SummaryItem.Image = (System.Drawing.Image)resources.GetObject("outputSummaryDataToolStripMenuItem.Image");
        SummaryItem.Name = "outputSummaryDataToolStripMenuItem";
        SummaryItem.Size = new System.Drawing.Size(169, 22);
        SummaryItem.Text = "";
        SummaryItem.Click += new System.EventHandler(OnShowSummary);
        ErrorBarsItem.Enabled = false;
        ErrorBarsItem.Image = (System.Drawing.Image)resources.GetObject("switchOnOffOfErrorBarsToolStripMenuItem.Image");
        ErrorBarsItem.Name = "switchOnOffOfErrorBarsToolStripMenuItem";
        ErrorBarsItem.Size = new System.Drawing.Size(169, 22);
        ErrorBarsItem.Text = "/";
        ErrorBarsItem.Click += new System.EventHandler(OnToggleErrorBars);
        ReleaseDataItem.Enabled = false;
        ReleaseDataItem.Image = (System.Drawing.Image)resources.GetObject("releaseDefineDataToolStripMenuItem.Image");
        ReleaseDataItem.Name = "releaseDefineDataToolStripMenuItem";
        ReleaseDataItem.Size = new System.Drawing.Size(169, 22);
        ReleaseDataItem.Text = "";
        ReleaseDataItem.Click += new System.EventHandler(OnReleaseData);
        chartContextSeparator1.Name = "toolStripSeparator23";
        chartContextSeparator1.Size = new System.Drawing.Size(136, 6);
        GraphSettingsItem.Image = (System.Drawing.Image)resources.GetObject("graphSettingToolStripMenuItem.Image");
        GraphSettingsItem.Name = "graphSettingToolStripMenuItem";
        GraphSettingsItem.Size = new System.Drawing.Size(169, 22);
        GraphSettingsItem.Text = "";
        GraphSettingsItem.Click += new System.EventHandler(OnGraphSettings);
        ChartContextSubmenu.AutoSize = false;
        ChartContextSubmenu.Image = (System.Drawing.Image)resources.GetObject("printSettingToolStripMenuItem1.Image");
        ChartContextSubmenu.Name = "printSettingToolStripMenuItem1";
        ChartContextSubmenu.Size = new System.Drawing.Size(140, 22);
        ChartContextSubmenu.Text = "[&T]";
        chartContextSeparator2.Name = "toolStripSeparator30";
        chartContextSeparator2.Size = new System.Drawing.Size(136, 6);
        CopyImageItem.Image = (System.Drawing.Image)resources.GetObject("printClipToolStripMenuItem.Image");
        CopyImageItem.Name = "printClipToolStripMenuItem";
        CopyImageItem.Size = new System.Drawing.Size(169, 22);
        CopyImageItem.Text = "";
        CopyImageItem.Click += new System.EventHandler(OnCopyImage);
        FullscreenItem.Image = (System.Drawing.Image)resources.GetObject("fullscreenToolStripMenuItem.Image");
        FullscreenItem.Name = "fullscreenToolStripMenuItem";
        FullscreenItem.Size = new System.Drawing.Size(169, 22);
        FullscreenItem.Text = "";
        FullscreenItem.Click += new System.EventHandler(OnToggleFullscreen);
        CenterViewItem.Image = (System.Drawing.Image)resources.GetObject("centalDisplayToolStripMenuItem.Image");
        CenterViewItem.Name = "centalDisplayToolStripMenuItem";
        CenterViewItem.Size = new System.Drawing.Size(169, 22);
        CenterViewItem.Text = "";
        CenterViewItem.Click += new System.EventHandler(OnCenterView);
        chartContextSeparator3.Name = "toolStripSeparator25";
        chartContextSeparator3.Size = new System.Drawing.Size(136, 6);
        SaveImageItem.Image = (System.Drawing.Image)resources.GetObject("saveImageFileToolStripMenuItem.Image");
        SaveImageItem.Name = "saveImageFileToolStripMenuItem";
        SaveImageItem.Size = new System.Drawing.Size(169, 22);
        SaveImageItem.Text = "";
        SaveImageItem.Click += new System.EventHandler(OnSaveImageMenu);
        Canvas.AllowDrop = true;
        Canvas.AxisColor = System.Drawing.Color.FromArgb(210, 211, 209);
        Canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        Canvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        Canvas.ContextMenuStrip = ChartContextMenu;
        Canvas.Cursor = System.Windows.Forms.Cursors.Arrow;
        Canvas.Dock = System.Windows.Forms.DockStyle.Fill;
        Canvas.GridSpacing = 1f;
        Canvas.Location = new System.Drawing.Point(0, 0);
        Canvas.MajorGridColor = System.Drawing.Color.FromArgb(210, 211, 209);
        Canvas.MinorGridColor = System.Drawing.Color.FromArgb(236, 237, 237);
        Canvas.Name = "glCanvas";
        Canvas.Size = new System.Drawing.Size(680, 520);
        Canvas.TabIndex = 4;
        Canvas.Text = "glCanvas";
        Canvas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCanvasKeyDown);
        Canvas.KeyUp += new System.Windows.Forms.KeyEventHandler(OnCanvasKeyUp);
        Canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(OnCanvasMouseDown);
        Canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(OnCanvasMouseMove);
        Canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(OnCanvasMouseUp);
        Canvas.MouseWheel += new System.Windows.Forms.MouseEventHandler(OnCanvasMouseWheel);
        Canvas.Resize += new System.EventHandler(OnCanvasResize);
        LicenseTimer.Interval = 60000;
        LicenseTimer.Tick += new System.EventHandler(this.OnLicenseTimerTick);
        MainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
        MainSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        MainSplitter.Location = new System.Drawing.Point(0, 24);
        MainSplitter.Name = "settingSplitContainer";
        MainSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
        MainSplitter.Panel2.Controls.Add(SplitterMain);
        MainSplitter.Panel2.Controls.Add(TabControl);
        MainSplitter.Size = new System.Drawing.Size(1109, 662);
        MainSplitter.SplitterDistance = 90;
        MainSplitter.SplitterWidth = 1;
        MainSplitter.TabIndex = 48;
        CanvasContextMenu.AutoSize = false;
        CanvasContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{ZoomInItem, ZoomOutItem, canvasContextSeparator, AllViewItem});
        CanvasContextMenu.Name = "plotContextMenuStrip";
        CanvasContextMenu.Size = new System.Drawing.Size(140, 85);
        ZoomInItem.Name = "zoomInToolStripMenuItem";
        ZoomInItem.Size = new System.Drawing.Size(132, 22);
        ZoomInItem.Text = "";
        ZoomOutItem.Name = "zoomOutToolStripMenuItem";
        ZoomOutItem.Size = new System.Drawing.Size(132, 22);
        ZoomOutItem.Text = "";
        canvasContextSeparator.Name = "toolStripSeparator7";
        canvasContextSeparator.Size = new System.Drawing.Size(136, 6);
        AllViewItem.Name = "allViewToolStripMenuItem2";
        AllViewItem.Size = new System.Drawing.Size(132, 22);
        AllViewItem.Text = "";
        ShowPointsItem.CheckOnClick = true;
        ShowPointsItem.Image = (System.Drawing.Image)resources.GetObject("出力位置表示ToolStripMenuItem.Image");
        ShowPointsItem.Name = "出力位置表示ToolStripMenuItem";
        ShowPointsItem.Size = new System.Drawing.Size(186, 22);
        ShowPointsItem.Text = "";
        ShowLinesItem.CheckOnClick = true;
        ShowLinesItem.Image = (System.Drawing.Image)resources.GetObject("fixEndPointDisplayToolStripMenuItem.Image");
        ShowLinesItem.Name = "fixEndPointDisplayToolStripMenuItem";
        ShowLinesItem.Size = new System.Drawing.Size(186, 22);
        ShowLinesItem.Text = "";
        canvasOptionsSeparator1.Name = "toolStripSeparator8";
        canvasOptionsSeparator1.Size = new System.Drawing.Size(183, 6);
        ShowTableItem.CheckOnClick = true;
        ShowTableItem.Name = "ruler";
        ShowTableItem.Size = new System.Drawing.Size(186, 22);
        ShowTableItem.Text = "";
        ShowValuesItem.CheckOnClick = true;
        ShowValuesItem.Image = (System.Drawing.Image)resources.GetObject("snapModeDisplayButton.Image");
        ShowValuesItem.Name = nameof(ShowValuesItem);
        ShowValuesItem.Size = new System.Drawing.Size(186, 22);
        ShowValuesItem.Text = "";
        ShowHiddenItem.CheckOnClick = true;
        ShowHiddenItem.Name = "frontViewButton";
        ShowHiddenItem.Size = new System.Drawing.Size(186, 22);
        ShowHiddenItem.Text = "";
        ShowHiddenItem.Visible = false;
        canvasOptionsSeparator2.Name = "toolStripSeparator22";
        canvasOptionsSeparator2.Size = new System.Drawing.Size(183, 6);
        ShowTitlesItem.CheckOnClick = true;
        ShowTitlesItem.Name = "orthogonalModeButton2";
        ShowTitlesItem.Size = new System.Drawing.Size(186, 22);
        ShowTitlesItem.Text = "";
        ShowFooterItem.CheckOnClick = true;
        ShowFooterItem.Name = "specialMarkDisplayButton";
        ShowFooterItem.Size = new System.Drawing.Size(186, 22);
        ShowFooterItem.Text = "";
        canvasOptionsSeparator3.Name = "toolStripSeparator2";
        canvasOptionsSeparator3.Size = new System.Drawing.Size(183, 6);
        ShowAxisItem.CheckOnClick = true;
        ShowAxisItem.Name = "specialMarkSnap";
        ShowAxisItem.Size = new System.Drawing.Size(186, 22);
        ShowAxisItem.Text = "";
        ShowScaleItem.CheckOnClick = true;
        ShowScaleItem.Image = (System.Drawing.Image)resources.GetObject("view3D.Image");
        ShowScaleItem.Name = "view3D";
        ShowScaleItem.Size = new System.Drawing.Size(186, 22);
        ShowScaleItem.Text = "";
        ShowTicksItem.CheckOnClick = true;
        ShowTicksItem.Name = "neuToolStripMenuItem";
        ShowTicksItem.Size = new System.Drawing.Size(186, 22);
        ShowTicksItem.Text = "";
        CanvasOptionsButton.AutoSize = false;
        CanvasOptionsButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{ShowPointsItem, ShowLinesItem, canvasOptionsSeparator1, ShowTableItem, ShowValuesItem, ShowHiddenItem, canvasOptionsSeparator2, ShowTitlesItem, ShowFooterItem, canvasOptionsSeparator3, ShowAxisItem, ShowScaleItem, ShowTicksItem});
        CanvasOptionsButton.Image = (System.Drawing.Image)resources.GetObject("displaySettingButton.Image");
        CanvasOptionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        CanvasOptionsButton.Name = "qFGButton";
        CanvasOptionsButton.Size = new System.Drawing.Size(39, 35);
        CanvasOptionsButton.Text = "";
        CanvasOptionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        CopyItem.Name = "copyToolStripMenuItem1";
        CopyItem.Size = new System.Drawing.Size(70, 22);
        CopyItem.Text = "";
        CanvasContextMenuTwo.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{CopyItem});
        CanvasContextMenuTwo.Name = "copycontextMenuStrip";
        CanvasContextMenuTwo.ShowImageMargin = false;
        CanvasContextMenuTwo.Size = new System.Drawing.Size(71, 26);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1109, 711);
        this.Controls.Add(MainSplitter);
        this.Controls.Add(MainStatusStrip);
        this.Controls.Add(MenuBar);
        this.Name = nameof(MainForm);
        ShowIcon = false;
        this.Text = "Q4M";
        WindowState = System.Windows.Forms.FormWindowState.Maximized;
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
        FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandleFormClosed);
        Load += new System.EventHandler(HandleLoad);
        this.Resize += new System.EventHandler(HandleResize);
        MenuBar.ResumeLayout(false);
        MenuBar.PerformLayout();
        MainStatusStrip.ResumeLayout(false);
        MainStatusStrip.PerformLayout();
        TabControl.ResumeLayout(false);
        SplitterMain.Panel1.ResumeLayout(false);
        SplitterMain.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)SplitterMain).EndInit();
        SplitterMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)PreviewBox).EndInit();
        SplitterLower.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)SplitterLower).EndInit();
        SplitterLower.ResumeLayout(false);
        SplitterCharts.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)SplitterCharts).EndInit();
        SplitterCharts.ResumeLayout(false);
        ChartContextMenu.ResumeLayout(false);
        MainSplitter.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)MainSplitter).EndInit();
        MainSplitter.ResumeLayout(false);
        CanvasContextMenu.ResumeLayout(false);
        CanvasContextMenuTwo.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    [System.Serializable]
    private sealed partial class CurveFilterCache {
        /// <summary>
        /// Cached delegate, created on first use in ExportRealizationsCsv and reused afterwards.
        /// </summary>
        public static System.Func<ZedGraph.CurveItem, bool> CurveFilterPredicate;
        /// <summary>
        /// The single instance that the cached delegate is bound to.
        /// </summary>
        public static readonly MainForm.CurveFilterCache CurveFilterCacheHelper = new MainForm.CurveFilterCache();
        public CurveFilterCache() {
        }
        /// <summary>
        /// Keeps only curves whose IsVisible is set.
        /// </summary>
        public bool IsCurveVisible(ZedGraph.CurveItem curve) {
            return curve.IsVisible;
        }
    }
}
