using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using GLView;

/// <summary>
/// Diese Klasse generiert das Menüband der VisualQ4M Oberfläche.
/// </summary>
public sealed partial class RibbonPanel : UserControl {
	/// <summary>
	/// Übergabeparameter der Modal-Form, der u.a. als FE-Klasse die gesamte Applikation verwaltet
	/// </summary>
	public MainForm MainWindow;
	/// <summary>
	/// Konstruktormethode. Übergibt das Hauptfenster an die abhängigen Komponenten.
	/// </summary>
	/// <param name="owner">Übergabeparameter der Modal-Form (FE-Klasse), die u.a. als FE-Klasse die gesamte Applikation verwaltet</param>
	public RibbonPanel(MainForm owner) {
		InitializeComponent();
		this.MainWindow = owner;
		// The main window is handed to each helper at construction, so they must not be used
		// before a RibbonPanel exists.
		MeshEditor.Session = owner;
		PointPropertiesDialog.Document = owner;
		ProjectState.Host = owner;
		GridHistory.Host = owner;
	}
	/// <summary>
	/// Aktualisiert die Statusanzeige und zeichnet die Zeichenfläche neu.
	/// </summary>
	public void RedrawCanvas() {
		StatusUpdater.UpdateStatusText();
		// The status text is updated first so that the redraw shows it.
		MainWindow.Canvas.Invalidate();
	}
	/// <summary>
	/// Sicherheitsabfrage, ob ein "neues" Netz wirklich erstellt werden soll.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	public void OnRunClick(object sender, EventArgs e) {
		if (MessageBox.Show(ResourceStringCache.GetString(123453104), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			ResetResults();
		}
	}
	/// <summary>
	/// Setzt die Ergebnisse zurück und schaltet die Netzbearbeitung frei.
	/// </summary>
	private void ResetResults() {
		// runButton is set first because every other button here is derived from it. Editing,
		// undo/redo and stopping become available, while loading, saving and clearing results are
		// locked.
		runButton.Enabled = false;
		stopButton.Enabled = !runButton.Enabled;
		selectBtn.Enabled = !runButton.Enabled;
		groupBtn.Enabled = !runButton.Enabled;

		openGeometryBtn.Enabled = runButton.Enabled;
		saveGeometryBtn.Enabled = runButton.Enabled;

		showModelButton.Enabled = !runButton.Enabled;
		showResultsButton.Enabled = !runButton.Enabled;
		clearResultsButton.Enabled = runButton.Enabled;

		// Parallel.For hands each index in 0..Width-1 to ResetElements exactly once, and that call
		// only touches the elements in NodesByLayer[i]. NodesByLayer must therefore hold at least Width non-null lists
		// before this runs, which StopAnalysis sets up.
		Parallel.For(0, MainWindow.ModelData.Width, ResetElements);
		// The stored results are emptied before the tabs and layer list are rebuilt, so no view
		// refers to old data.
		MainWindow.ActiveTabIndex = 0;

		// Speicherung wird gleich geleert
		MainWindow.ModelData.PendingEdges = new List<Cell>();
		MainWindow.ModelData.Regions = new List<AnalysisResult>();
		MainWindow.ChartSeries = new List<Catalog>();

		foreach (TabPage tb in MainWindow.TabControl.TabPages) {
			if (tb.Text != "Info") {
				MainWindow.TabControl.TabPages.Remove(tb);
			}
		}
		MainWindow.TabGroups = new List<List<Catalog>>();

		DisplayPresets.BuildLayerList(MainWindow);

		// Every subdirectory below this results path is deleted recursively. The Exists check
		// skips entries that have already vanished between enumeration and deletion.
		foreach (string dir in Directory.EnumerateDirectories(Paths.GetWorkFolder() + StringTable.Text10)) {
			if (Directory.Exists(dir)) {
				Directory.Delete(dir, true);
			}
		}
		foreach (string dir in Directory.EnumerateDirectories(Paths.GetWorkFolder() + StringTable.Text08)) {
			if (Directory.Exists(dir)) {
				Directory.Delete(dir, true);
			}
		}
		// This loop removes the loose files at the top of this folder, which the directory loop
		// above does not touch.
		foreach (string dir in Directory.EnumerateFiles(Paths.GetWorkFolder() + StringTable.Text08)) {
			if (File.Exists(dir)) {
				File.Delete(dir);
			}
		}

		MainWindow.ShowSelectionItem.Checked = true;
		ModelPart.SetItemValue(0, ToolKind.Model, false, 100);
		ModelPart.SetItemValue(0, ToolKind.Grid, false, 100);
		ModelPart.SetItemValue(0, ToolKind.Block, true, 100);
		ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
		MainWindow.Renderer.ShowPage(0);
		GridOverlay.ShowNodes = true;
		MainWindow.Canvas.Invalidate();

		// Every one of these subscriptions must be matched by the -= in StopAnalysis or
		// Btn_calcSections. A delegate added twice is called twice per mouse event, and removing
		// one that was never added does nothing.
		MainWindow.Canvas.MouseDown += MeshEditor.OnGridMouseDown;
		MainWindow.Canvas.MouseMove += MeshEditor.OnGridDrag;
		MainWindow.Canvas.MouseUp += MeshEditor.OnGridDragRedraw;
		MainWindow.Canvas.MouseDown += MeshEditor.OnCellMouseDown;
		MainWindow.Canvas.MouseMove += MeshEditor.OnCellDrag;
		MainWindow.Canvas.MouseUp += MeshEditor.OnCellMouseUpRedraw;

	}
	/// <summary>
	/// Berechnet die Knotenzählung des Netzes, startet die Berechnung und sperrt die Netzbearbeitung.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	public void StopAnalysis(object sender, EventArgs e) {

		MainWindow.ModelData.Width = 0;
		MainWindow.ModelData.Padding = 0;
		// Width adds up col down the first column of cells and Padding adds up rol along the first row.
		// For example, three rows with col 2, 2 and 4 give Width = 8, and Height = 9 counts the node
		// lines bounding those eight divisions.
		for (int i = 0; i < MainWindow.ModelData.RightMargin; i++) {
			MainWindow.ModelData.Width += MainWindow.ModelData.Cells[i][0].col;
		}
		for (int j = 0; j < MainWindow.ModelData.TopMargin; j++) {
			MainWindow.ModelData.Padding += MainWindow.ModelData.Cells[0][j].rol;
		}

		MainWindow.ModelData.Height = MainWindow.ModelData.Width + 1;
		MainWindow.ModelData.LeftMargin = MainWindow.ModelData.Padding + 1;
		// These arrays are sized from the totals just computed, so the summing above must run
		// first. ResetElements later walks NodesByLayer by the same Width.
		MainWindow.ModelData.NodesByLayer = new List<Element>[MainWindow.ModelData.Width];
		MainWindow.ModelData.EdgesByLayer = new List<Cell>[MainWindow.ModelData.Height];
		MainWindow.ModelData.NodesByGroup = new List<Element>[MainWindow.ModelData.Width];
		MainWindow.ModelData.Nodes = new List<Element>();
		MainWindow.ModelData.Edges = new List<Cell>();

		MainWindow.ModelData.Coefficients = new float[MainWindow.ModelData.Width];

		for (int i = 0; i < MainWindow.ModelData.RightMargin; i++) {
			for (int j = 0; j < MainWindow.ModelData.TopMargin; j++) {
				// Only the first corner is seeded with zero. Every other corner gets its index and
				// group from a corner already set earlier in this same loop.
				if (i == 0 && j == 0) {
					MainWindow.ModelData.Markers[i][j].Index.SetIndex(0);
					MainWindow.ModelData.Markers[i][j].Index.SetGroup(0);
				}
				MainWindow.ModelData.Markers[i][j + 1].Index.SetIndex(MainWindow.ModelData.Markers[i][j].Index.GetIndex());
				MainWindow.ModelData.Markers[i][j + 1].Index.SetGroup(MainWindow.ModelData.Markers[i][j].Index.GetGroup() + MainWindow.ModelData.Cells[i][j].rol);
				// Each cell passes its counts on to its right, lower and lower-right corners, so
				// the corner array must be one larger in both directions than the cell array,
				// (RightMargin+1) by (TopMargin+1). Corners shared by neighbouring cells are written more than
				// once, and the last write in loop order wins, so changing the loop order can
				// change the numbering.
				MainWindow.ModelData.Markers[i + 1][j + 1].Index.SetIndex(MainWindow.ModelData.Markers[i][j].Index.GetIndex() + MainWindow.ModelData.Cells[i][j].col);
				MainWindow.ModelData.Markers[i + 1][j + 1].Index.SetGroup(MainWindow.ModelData.Markers[i][j].Index.GetGroup() + MainWindow.ModelData.Cells[i][j].rol);
				MainWindow.ModelData.Markers[i + 1][j].Index.SetIndex(MainWindow.ModelData.Markers[i][j].Index.GetIndex() + MainWindow.ModelData.Cells[i][j].col);
				MainWindow.ModelData.Markers[i + 1][j].Index.SetGroup(MainWindow.ModelData.Markers[i][j].Index.GetGroup());
			}
		}

		AnalysisRunner.RunAnalysis(true);
		SessionManager.StartExport(true, true);

		// This mirrors ResetResults: stopButton is set first and the other buttons follow from it.
		// Selection mode is unchecked, so its CheckedChanged handlers run here as well.
		stopButton.Enabled = false;
		runButton.Enabled = !stopButton.Enabled;
		selectBtn.Enabled = stopButton.Enabled;
		selectBtn.Checked = false;
		groupBtn.Enabled = stopButton.Enabled;
		groupBtn.Checked = false;
		colorBtn.Enabled = !stopButton.Enabled;
		openGeometryBtn.Enabled = !stopButton.Enabled;
		saveGeometryBtn.Enabled = !stopButton.Enabled;
		clearResultsButton.Enabled = runButton.Enabled;

		ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
		ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
		ModelPart.SetItemValue(0, ToolKind.Block, true, 100);
		ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
		MainWindow.PolylineModeItem.Checked = true;
		MainWindow.ShowSelectionItem.Checked = false;
		MainWindow.Renderer.ShowPage(0);

		GridOverlay.ShowNodes = false;
		MainWindow.Canvas.Invalidate();

		// These remove the grid-editing handlers that ResetResults added. After analysis, mouse
		// input no longer moves nodes or cells.
		MainWindow.Canvas.MouseDown -= MeshEditor.OnGridMouseDown;
		MainWindow.Canvas.MouseMove -= MeshEditor.OnGridDrag;
		MainWindow.Canvas.MouseUp -= MeshEditor.OnGridDragRedraw;
		MainWindow.Canvas.MouseDown -= MeshEditor.OnCellMouseDown;
		MainWindow.Canvas.MouseMove -= MeshEditor.OnCellDrag;
		MainWindow.Canvas.MouseUp -= MeshEditor.OnCellMouseUpRedraw;
		MainWindow.Canvas.MouseSelect -= new GLCanvas2D.MouseSelectHandler(Canvas2dMouseSelect);
	}
	/// <summary>
	/// Wertet eine Rechteckauswahl auf der Zeichenfläche aus.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void Canvas2dMouseSelect(object sender, Canvas2DMouseSelectEventArgs e) {
		if (MainWindow.Canvas.SelectionMode == GLCanvas2D.SelectMode.Rectangle) {
			PointF topleft = MainWindow.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
			float x1 = topleft.X;
			PointF bottomright = MainWindow.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
			RectangleF rect1 = new RectangleF((float)(System.Math.Min(x1, bottomright.X)), (float)(System.Math.Min(topleft.Y, bottomright.Y)), (float)(System.Math.Abs(x1 - bottomright.X)), (float)(System.Math.Abs(topleft.Y - bottomright.Y)));

			PointF topright = MainWindow.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
			float x2 = topright.X;
			PointF bottomleft = MainWindow.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
			RectangleF rect2 = new RectangleF((float)(System.Math.Min(x2, bottomleft.X)), (float)(System.Math.Min(topright.Y, bottomleft.Y)), (float)(System.Math.Abs(x2 - bottomleft.X)), (float)(System.Math.Abs(topright.Y - bottomleft.Y)));

			RectangleF rect = new RectangleF((float)(System.Math.Min((float)(rect1.X), (float)(rect2.X))), (float)(System.Math.Min((float)(rect1.Y), (float)(rect2.Y))), (float)(System.Math.Abs((float)(rect1.X) - (float)(rect2.X))), (float)(System.Math.Abs((float)(rect1.Y) - (float)(rect2.Y))));
			SelectControlsIfIn(rect);
		}
	}
	/// <summary>
	/// Methode wird in der Canvas2dMouseSelect() Methode genutzt.
	/// </summary>
	/// <param name="Rect">Selektionsfläche der Maus</param>
	private void SelectControlsIfIn(RectangleF Rect) {
		List<MeshNode> SelectionList = new List<MeshNode>();

		for (int i = 0; i < MainWindow.ModelData.RightMargin; i++) {
			for (int j = 0; j < MainWindow.ModelData.TopMargin; j++) {
				// Each cell is tested through its Center value against the world rectangle, and the
				// cell's (i, j) position is stored as the node.
				if (Geometry.Contains(MainWindow.ModelData.Cells[i][j].Center, Rect)) {
					SelectionList.Add(new MeshNode(i, j));
				}
			}
		}
		// The settings dialog opens only when no selection mode is active and at least one node
		// lies inside the rectangle. An empty hit list does nothing.
		if (!selectBtn.Checked && !groupBtn.Checked && SelectionList.Count > 0) {
			ElasticSettingsForm fc = new ElasticSettingsForm(MainWindow, SelectionList);
			fc.ShowDialog();
		}
		SelectionList = new List<MeshNode>();
	}
	/// <summary>
	/// Durch checkBox-Click wird ausgewählt, ob die selektierten Netzpunkte eine Gruppe bilden sollen, also auch zusammen bearbeitet werden(mengeMarkt)
	/// Methode hält ebenfalls die Buttons in der Gui synchron.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void selectBtn_CheckedChanged(object sender, EventArgs e) {

		if (selectBtn.Checked) {
			// The two selection modes exclude each other. Unchecking the other button raises its
			// CheckedChanged handler, which first re-adds the drag handlers; the removals below
			// then take them off again, so this order must stay.
			groupBtn.Checked = !selectBtn.Checked;

			PolygonSelector.Activate(false, true, true, false);

			// In single mode, a click imports points instead of dragging grid nodes or cells. The
			// curve handler is removed in case group mode had added it.
			MainWindow.Canvas.MouseDown += MeshEditor.OnImportPointsClick;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnLoadCurveClick;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnGridMouseDown;
			MainWindow.Canvas.MouseMove -= MeshEditor.OnGridDrag;
			MainWindow.Canvas.MouseUp -= MeshEditor.OnGridDragRedraw;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnCellMouseDown;
			MainWindow.Canvas.MouseMove -= MeshEditor.OnCellDrag;
			MainWindow.Canvas.MouseUp -= MeshEditor.OnCellMouseUpRedraw;

		} else {
			PolygonSelector.Deactivate();

			MainWindow.Canvas.MouseDown -= MeshEditor.OnImportPointsClick;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnLoadCurveClick;
			MainWindow.Canvas.MouseDown += MeshEditor.OnGridMouseDown;
			MainWindow.Canvas.MouseMove += MeshEditor.OnGridDrag;
			MainWindow.Canvas.MouseUp += MeshEditor.OnGridDragRedraw;
			MainWindow.Canvas.MouseDown += MeshEditor.OnCellMouseDown;
			MainWindow.Canvas.MouseMove += MeshEditor.OnCellDrag;
			MainWindow.Canvas.MouseUp += MeshEditor.OnCellMouseUpRedraw;
		}
	}
	/// <summary>
	/// Durch checkBox-Click wird ausgewählt, ob die selektierten Netzpunkte als Gruppe zum auswählen und bearbeiten in der Gui verfügbar gemacht werden sollen(einzelneMarkt)
	/// Methode hält ebenfalls die Buttons in der Gui synchron.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void groupBtn_CheckedChanged(object sender, EventArgs e) {

		if (groupBtn.Checked) {
			// This works the same way as in selectBtn_CheckedChanged: unchecking selectBtn
			// triggers its else branch first, and the lines below then undo what that branch
			// added.
			selectBtn.Checked = !groupBtn.Checked;

			PolygonSelector.Activate(false, true, true, false);

			MainWindow.Canvas.MouseDown -= MeshEditor.OnImportPointsClick;
			// In group mode, a click loads a curve. The point-import handler and the drag handlers
			// are removed so that one click does not trigger two actions.
			MainWindow.Canvas.MouseDown += MeshEditor.OnLoadCurveClick;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnGridMouseDown;
			MainWindow.Canvas.MouseMove -= MeshEditor.OnGridDrag;
			MainWindow.Canvas.MouseUp -= MeshEditor.OnGridDragRedraw;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnCellMouseDown;
			MainWindow.Canvas.MouseMove -= MeshEditor.OnCellDrag;
			MainWindow.Canvas.MouseUp -= MeshEditor.OnCellMouseUpRedraw;

		} else {
			PolygonSelector.Deactivate();

			MainWindow.Canvas.MouseDown -= MeshEditor.OnImportPointsClick;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnLoadCurveClick;
			MainWindow.Canvas.MouseDown += MeshEditor.OnGridMouseDown;
			MainWindow.Canvas.MouseMove += MeshEditor.OnGridDrag;
			MainWindow.Canvas.MouseUp += MeshEditor.OnGridDragRedraw;
			MainWindow.Canvas.MouseDown += MeshEditor.OnCellMouseDown;
			MainWindow.Canvas.MouseMove += MeshEditor.OnCellDrag;
			MainWindow.Canvas.MouseUp += MeshEditor.OnCellMouseUpRedraw;
		}
	}
	/// <summary>
	/// Öffnet den Punktmengen-Editor.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void colorBtn_Click(object sender, EventArgs e) {
		MainWindow.ColorSettings = new PointSetEditorForm(PointSetEditorForm.PanelKind.Texture);
		MainWindow.ColorSettings.Show(this);
	}
	/// <summary>
	/// Methode zum öffnen und laden eines Netzes.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void Btn_imgGeometry(object sender, EventArgs e) {
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.InitialDirectory = ResourceStringCache.GetString(123382590);
		dialog.Filter = ResourceStringCache.GetString(123382730);
		dialog.FilterIndex = 2;
		dialog.RestoreDirectory = true;

		if (dialog.ShowDialog() == DialogResult.OK) {
			try {
				// The import and view fitting run only after the user picks a file in the dialog.
				HistoryHelper.Start(false, true);
				PolygonTool.ImportFile(dialog.FileName);
				ViewFitter.FitViewToData();
			} catch (Exception ) {
			}
		}
	}
	/// <summary>
	/// Öffnet eine Datei und übergibt sie an den Importdialog.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void Btn_expGeometry(object sender, EventArgs e) {
		OpenFileDialog filedialog = new OpenFileDialog();
		filedialog.InitialDirectory = ResourceStringCache.GetString(123382590);
		filedialog.Filter = ResourceStringCache.GetString(123401420);
		filedialog.FilterIndex = 1;
		filedialog.RestoreDirectory = true;
		filedialog.Title = ResourceStringCache.GetString(123401454);

		if (filedialog.ShowDialog() == DialogResult.OK) {
			try {
				// The DXF layer is switched on before the import dialog opens so that imported
				// geometry is shown.
				ModelPart.SetItemValue(0, ToolKind.DXF, true, 100);
				FileImportForm fg = new FileImportForm(MainWindow);
				fg.FilePath = filedialog.FileName;
				fg.Show(this);
				ViewFitter.FitViewToData();
			} catch (Exception ) {
			}
		}
		MainWindow.Canvas.Invalidate();
	}
	/// <summary>
	/// Wechselt zur vorherigen Sitzung bzw. macht den letzten Bearbeitungsschritt rückgängig.
	/// </summary>
	public void OnShowModelClick(object sender, EventArgs e) {
		// This button does different things depending on the mode. When no grid is being edited
		// (runButton enabled), it steps between sessions; while editing (stopButton enabled), it
		// undoes a grid edit. ResetResults and StopAnalysis keep the two flags opposite, so only
		// one branch runs.
		if (runButton.Enabled) {
			SessionManager.GoToPreviousSession();
		}
		if (stopButton.Enabled) {
			GridHistory.Undo();
		}
	}
	/// <summary>
	/// Wechselt zur nächsten Sitzung bzw. stellt den letzten Bearbeitungsschritt wieder her.
	/// </summary>
	private void Btn_ZoomIn(object sender, EventArgs e) {
		// This is the counterpart of OnShowModelClick: it goes to the next session or redoes a
		// grid edit, depending on the same two flags.
		if (runButton.Enabled) {
			SessionManager.GoToNextSession();
		}
		if (stopButton.Enabled) {
			GridHistory.Redo();
		}
	}
	/// <summary>
	/// Lässt den Speicher auf der Festplatte löschen.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void Btn_clearMem(object sender, EventArgs e) {
		// The whole folder is deleted recursively, if it exists.
		if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
			System.IO.Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
		ChartViewModes.ResetView();
	}
	/// <summary>
	/// Nutzer Alert, falls ein erzeugtes Netz gelöscht werden soll.
	/// </summary>
	/// <param name="sender">Beinhaltet Verweise auf die Instanz der Steuerelementklasse, die den Event ausgelöst hat.</param>
	/// <param name="e">Ereignisdaten</param>
	private void Btn_calcSections(object sender, EventArgs e)//Netz zurücksetzen
	{
		// This only runs after the user confirms. It returns the buttons to the state before a
		// grid is created and removes all grid-editing mouse handlers.
		if (MessageBox.Show(Messages.ReloadConfirm, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
			runButton.Enabled = true;
			stopButton.Enabled = false;
			colorBtn.Enabled = true;
			openGeometryBtn.Enabled = true;
			saveGeometryBtn.Enabled = true;
			selectBtn.Checked = false;
			selectBtn.Enabled = false;
			groupBtn.Checked = false;
			groupBtn.Enabled = false;
			GridOverlay.ShowNodes = false;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnGridMouseDown;
			MainWindow.Canvas.MouseMove -= MeshEditor.OnGridDrag;
			MainWindow.Canvas.MouseUp -= MeshEditor.OnGridDragRedraw;
			MainWindow.Canvas.MouseDown -= MeshEditor.OnCellMouseDown;
			MainWindow.Canvas.MouseMove -= MeshEditor.OnCellDrag;
			MainWindow.Canvas.MouseUp -= MeshEditor.OnCellMouseUpRedraw;
			MainWindow.Canvas.MouseSelect -= new GLCanvas2D.MouseSelectHandler(Canvas2dMouseSelect);
			// A new session is started and grid history is restored before stored results are
			// deleted from disk.
			SessionManager.BeginNewSession();
			GridHistory.BeginRestore();
			if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
				System.IO.Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
			ChartViewModes.ResetView();
		}
	}
	/// <summary>
	/// Setzt die Elemente einer Spalte des Netzes zurück.
	/// </summary>
	/// <param name="i">Netzelement "x"-Richtung</param>
	private void ResetElements(int i) {
		for (int j = 0; j < MainWindow.ModelData.NodesByLayer[i].Count(); j++) {
			Element tu = MainWindow.ModelData.NodesByLayer[i][j];
			tu.MaterialIndex = 0;
			tu.GetNodes()[0].IsLocked = false;
			tu.GetNodes()[1].IsLocked = false;
			tu.GetNodes()[2].IsLocked = false;
			tu.GetNodes()[3].IsLocked = false;
			tu.GetNodes()[0].IsFixed = false;
			tu.GetNodes()[1].IsFixed = false;
			tu.GetNodes()[2].IsFixed = false;
			tu.GetNodes()[3].IsFixed = false;

			tu.GetNodes()[0].Marker = 0;
			tu.GetNodes()[1].Marker = 0;
			tu.GetNodes()[2].Marker = 0;
			tu.GetNodes()[3].Marker = 0;
			tu.GetNodes()[0].BoundaryFlag = 0;
			tu.GetNodes()[1].BoundaryFlag = 0;
			tu.GetNodes()[2].BoundaryFlag = 0;
			tu.GetNodes()[3].BoundaryFlag = 0;

		}
	}
}
