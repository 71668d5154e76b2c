/*
 * A tool window that edits the positions and flags of Cell objects on the main form's canvas, in
 * one of three modes chosen by ModeTabs. Each tab switch runs ResetSelection, which detaches every
 * canvas mouse handler, and then attaches only that tab's handlers. Tab 0 picks one cell and moves
 * it by dragging or by typed values; tab 1 toggles cells into Document.Annotations and applies
 * coordinates to all of them on OK; tab 2 collects the cells inside a dragged rectangle and starts
 * a calculation on them. Edits are recorded in EditHistory for undo and redo, and are written with
 * Persistence2.SaveCell when saveCheck is checked. Load disables the main toolbar's apply, undo
 * and redo buttons, and FormClosed enables them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using GLView;

public sealed class EditWindow : Form
{
    /// <summary>
    /// 親フォーム（CQ4M本体側のフォーム）
    /// </summary>
    public MainForm Document;
    /// <summary>
    /// Select by Rectangeで始点と終点から作った矩形を一時記録するための変数
    /// </summary>
    private RectangleF selectionRect;
    /// <summary>
    /// 選択した要素を記録する
    /// </summary>
    private Cell selectedCell;
    /// <summary>
    /// フォーム本来のDisposeのあれ
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Indices 0, 1 and 2 are the pages in the order InitializeComponent adds them (rectPage,
    /// movePage, changePage); ModeTabs_SelectedIndexChanged and OkButton_Click switch on these
    /// indices.
    /// </summary>
    internal TabControl ModeTabs;
    private TabPage movePage;
    private TabPage changePage;
    private TabPage rectPage;
    private Panel mainPanel;
    private GroupBox selectionInfoGroup;
    /// <summary>
    /// Index 0 goes with drag placement, index 1 sets coordinates to the typed values, and index 2
    /// adds the typed values to the current coordinates, as OkButton_Click applies them.
    /// </summary>
    private ComboBox coordinateModeCombo;
    private GroupBox moveCoordinatesGroup;

    /// <summary>
    /// Holds either an absolute coordinate or an offset, depending on coordinateModeCombo; it is
    /// enabled and disabled by the tab setup, DragMoveCheck_CheckedChanged and
    /// XEnableCheck_CheckedChanged.
    /// </summary>
    internal NumericUpDown XOffset;
    private Label xLabel;
    private Label yLabel;
    internal NumericUpDown YOffset;
    private CheckBox dragMoveCheck;
    private Label countLabel;
    internal TextBox InfoBox;
    private Button okButton;
    private Button cancelButton;
    private CheckBox continuousCheck;
    private CheckBox yEnableCheck;
    private CheckBox xEnableCheck;
    private CheckBox saveCheck;
    private Label modeLabel;
    private Button undoButton;
    private Button redoButton;

    /// <summary>
    /// 起動時の入り口
    /// </summary>
    /// <param name="mode">
    /// 最初に開くタブの番号
    /// </param>
    public EditWindow(int mode)
    {
        InitializeComponent();
        // Assigning the index raises SelectedIndexChanged only when it differs from the current 0,
        // so EditWindow_Load runs the tab setup again in every case.
        ModeTabs.SelectedIndex = mode;
    }

    private void FocusWindow(object sender, EventArgs e)
        => Focus();

    private void EditWindow_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Reverses what EditWindow_Load set up: clears the active tool and re-enables the three
        // toolbar buttons that Load disabled.
        Document.SelectTool.ActiveTool = ShapeToolbar.ToolKind.None;
        Document.SelectTool.EditApplyButton.Enabled = true;
        Document.SelectTool.ActionUndoButton.Enabled = true;
        Document.SelectTool.ActionRedoButton.Enabled = true;

        // Detaches this form's canvas handlers and clears the overlays, so the canvas stops
        // calling into the closed window.
        ResetSelection();
    }

    /// <summary>
    /// 読み込み時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void EditWindow_Load(object sender, EventArgs e)
    {
        // Opens the window 200 pixels to the left of Document.MenuAnchor, at the same height.
        Location = new Point(Document.MenuAnchor.X - 200, Document.MenuAnchor.Y);

        StatusUpdater.UpdateStatusText();
        new EditHistory();
        // These stay disabled while this window is open; EditWindow_FormClosed enables them again.
        Document.SelectTool.EditApplyButton.Enabled = false;
        Document.SelectTool.ActionUndoButton.Enabled = false;
        Document.SelectTool.ActionRedoButton.Enabled = false;

        // Runs the setup for the starting tab. ResetSelection runs at the start of that setup and
        // removes any handlers attached earlier, so no handler is attached twice.
        ModeTabs_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// 基本終了時の処理
    /// </summary>
    public void ResetSelection()
    {
        // Clears the single-cell pick and the multi-cell Annotations list together, so no overlay
        // keeps a selection from the previous mode.
        selectedCell = null;
        MarkerOverlay.selectedTarget = selectedCell;
        Document.Annotations = new List<Cell>();
        Document.ShowSelectionItem.Checked = false;
        HighlightOverlay2.Deactivate();
        MarkerOverlay.UnsubscribeRenderHandlers();

        StatusUpdater.UpdateStatusText();

        Document.Canvas.mSelecting = false;

        // Left active here; ModeTabs_SelectedIndexChanged deactivates it right after calling this
        // method.
        PolygonSelector.Activate(true, true, true, true);

        // Restores the default check states; the axis checks are hidden here, and only tab 1 shows
        // them.
        saveCheck.Checked = true;
        xEnableCheck.Checked = false;
        yEnableCheck.Checked = false;
        xEnableCheck.Visible = false;
        yEnableCheck.Visible = false;

        // Detaches every handler any tab attaches: tab 0 uses Pick, Drag and Drop; tab 1 uses the
        // three Toggle handlers; tab 2 uses SelectRect and Calculate. Each tab setup runs this
        // method first, so each handler stays attached at most once, whatever the order of tab
        // switches.
        Document.Canvas.MouseDown -= Canvas_MouseDownPick;
        Document.Canvas.MouseMove -= Canvas_MouseMoveDrag;
        Document.Canvas.MouseUp -= Canvas_MouseUpDrop;
        Document.Canvas.MouseSelect -= Canvas_MouseSelectToggle;

        Document.Canvas.MouseDown -= Canvas_MouseDownToggle;
        Document.Canvas.MouseUp -= Canvas_MouseUpToggle;
        Document.Canvas.MouseSelect -= Canvas_MouseSelectRect;

        Document.Canvas.MouseUp -= Canvas_MouseUpCalculate;
    }

    private void ModeTabs_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reset comes first because it detaches the previous tab's handlers. It also re-activates
        // PolygonSelector, which the next line turns off again for every tab.
        ResetSelection();
        PolygonSelector.Deactivate();
        MouseSelectionTool.Deactivate();
        switch (ModeTabs.SelectedIndex)
        {
            // Tab 0 moves a single cell. Drag placement starts checked; when this assignment
            // changes the check, DragMoveCheck_CheckedChanged sets the combo to 0 and disables the
            // offset fields.
            case 0:
                InfoBox.Text = ResourceStringCache.GetString(123346166);

                new EditHistory();
                Document.ShowSelectionItem.Checked = true;
                saveCheck.Enabled = true;
                saveCheck.Checked = true;
                dragMoveCheck.Enabled = true;
                dragMoveCheck.Checked = true;
                continuousCheck.Enabled = true;
                continuousCheck.Checked = true;
                MarkerOverlay.SubscribeRenderHandlers();

                Document.Canvas.SelectionMode = GLCanvas2D.SelectMode.SelectChip;

                // Mouse down picks a cell, mouse move repaints, and mouse up drops the cell at the
                // cursor when drag placement is on.
                Document.Canvas.MouseDown += new MouseEventHandler(Canvas_MouseDownPick);
                Document.Canvas.MouseMove += new MouseEventHandler(Canvas_MouseMoveDrag);
                Document.Canvas.MouseUp += new MouseEventHandler(Canvas_MouseUpDrop);

                break;
            // Tab 1 edits several cells at once. Setting the combo to 2 runs
            // CoordinateModeCombo_SelectedIndexChanged, which zeroes both fields. Each axis field
            // stays disabled until its enable check is ticked.
            case 1:
                InfoBox.Text = ResourceStringCache.GetString(123346054);
                new EditHistory();
                coordinateModeCombo.SelectedIndex = 2;

                coordinateModeCombo.Enabled = true;
                saveCheck.Enabled = true;
                saveCheck.Checked = true;
                dragMoveCheck.Checked = false;
                dragMoveCheck.Enabled = false;
                continuousCheck.Checked = true;
                continuousCheck.Enabled = true;
                yEnableCheck.Checked = false;
                xEnableCheck.Checked = false;
                XOffset.Enabled = false;
                YOffset.Enabled = false;
                xEnableCheck.Visible = true;
                yEnableCheck.Visible = true;

                PointOverlay.Attach();
                // Starts from an empty list, which Canvas_MouseSelectToggle and
                // Canvas_MouseDownToggle then fill.
                Document.Annotations = new List<Cell>();

                Document.Canvas.SelectionMode = GLCanvas2D.SelectMode.RectangleSelect;

                Document.Canvas.MouseSelect += new GLCanvas2D.MouseSelectHandler(Canvas_MouseSelectToggle);
                Document.Canvas.MouseDown += new MouseEventHandler(Canvas_MouseDownToggle);
                Document.Canvas.MouseUp += new MouseEventHandler(Canvas_MouseUpToggle);
                break;
            // Tab 2 runs a calculation on a rectangle of cells. Combo index 0 makes
            // CoordinateModeCombo_SelectedIndexChanged check dragMoveCheck. All three checks end
            // up disabled, holding the values set here.
            case 2:
                InfoBox.Text = ResourceStringCache.GetString(123346054);
                new EditHistory();
                coordinateModeCombo.SelectedIndex = 0;
                coordinateModeCombo.Enabled = false;

                saveCheck.Enabled = true;
                dragMoveCheck.Enabled = false;
                continuousCheck.Enabled = false;
                saveCheck.Enabled = false;
                saveCheck.Checked = true;
                saveCheck.Checked = true;
                dragMoveCheck.Checked = true;
                continuousCheck.Checked = false;

                Document.Canvas.SelectionMode = GLCanvas2D.SelectMode.RectangleSelect;

                // MouseSelect stores the dragged rectangle and MouseUp uses it, so the two
                // handlers are always attached together.
                Document.Canvas.MouseSelect += new GLCanvas2D.MouseSelectHandler(Canvas_MouseSelectRect);
                Document.Canvas.MouseUp += new MouseEventHandler(Canvas_MouseUpCalculate);
                break;
        }

        // Zero lies inside the fields' range of −10000 to 10000, so these assignments cannot
        // throw.
        selectedCell = null;
        XOffset.Value = 0;
        YOffset.Value = 0;
        Document.Canvas.Invalidate();
    }

    private void CoordinateModeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 turns drag placement on; on tab 0 this makes DragMoveCheck_CheckedChanged
        // disable the fields.
        if (coordinateModeCombo.SelectedIndex == 0)
        {
            dragMoveCheck.Checked = true;
        }
        else if (coordinateModeCombo.SelectedIndex == 1)
        {
            // Index 1 restores the label texts set in InitializeComponent and keeps the field
            // values.
            xLabel.Text = ResourceStringCache.GetString(123379024);
            yLabel.Text = ResourceStringCache.GetString(123378871);
        }
        else if (coordinateModeCombo.SelectedIndex == 2)
        {
            // Index 2 switches the labels and zeroes the fields, because relative mode adds their
            // values to the coordinates: a field still holding an absolute 120.5 would otherwise
            // be added as an offset of 120.5.
            xLabel.Text = ResourceStringCache.GetString(123346064);
            yLabel.Text = ResourceStringCache.GetString(123346105);
            XOffset.Value = 0;
            YOffset.Value = 0;
        }
    }

    private void DragMoveCheck_CheckedChanged(object sender, EventArgs e)
    {
        // Only tab 0 links this check to the combo; the other tabs set both themselves. Checked
        // gives combo 0 with the fields disabled; unchecked gives combo 1 with the fields enabled
        // for typing.
        if (ModeTabs.SelectedIndex == 0)
        {
            if (dragMoveCheck.Checked)
            {
                coordinateModeCombo.SelectedIndex = 0;
                coordinateModeCombo.Enabled = false;
                XOffset.Enabled = false;
                YOffset.Enabled = false;
            }
            else
            {
                coordinateModeCombo.SelectedIndex = 1;
                coordinateModeCombo.Enabled = true;
                XOffset.Enabled = true;
                YOffset.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Tab 1 changes an axis only when its check is ticked, and OkButton_Click reads the same
    /// checks.
    /// </summary>
    private void XEnableCheck_CheckedChanged(object sender, EventArgs e)
        => XOffset.Enabled = xEnableCheck.Checked;

    private void YEnableCheck_CheckedChanged(object sender, EventArgs e)
        => YOffset.Enabled = yEnableCheck.Checked;

    private void Canvas_MouseDownPick(object sender, MouseEventArgs e)
    {
        // Takes the cell from ActiveSelection.Current; when that is null, the earlier pick is
        // kept.
        if (e.Button == MouseButtons.Left && ActiveSelection.Current != null)
        {
            selectedCell = ActiveSelection.Current;
            MarkerOverlay.selectedTarget = selectedCell;
            InfoBox.Text = ResourceStringCache.GetString(123346242) + selectedCell.Number;
            // If the coordinate is outside the field's Minimum..Maximum, the NumericUpDown.Value
            // setter throws. In relative mode the fields hold offsets and keep them.
            if (coordinateModeCombo.SelectedIndex != 2)
            {
                XOffset.Value = Convert.ToDecimal(selectedCell.X);
                YOffset.Value = Convert.ToDecimal(selectedCell.Y);
            }

            // The highlight is attached to the picked cell only in drag mode; Canvas_MouseUpDrop
            // detaches it on release.
            if (dragMoveCheck.Checked)
            {
                HighlightOverlay2.Attach(selectedCell);
            }
            else
            {
                HighlightOverlay2.Detach();
            }
        }
        Document.Canvas.Invalidate();
    }

    private void Canvas_MouseMoveDrag(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && selectedCell != null)
        {
            _ = dragMoveCheck.Checked;
        }
        // Repaints the canvas on every mouse move, whether or not a cell is picked.
        Document.Canvas.Invalidate();
    }

    private void Canvas_MouseUpDrop(object sender, MouseEventArgs e)
    {
        // Drops the cell only after a pick in drag mode; with drag off, OkButton_Click applies the
        // typed values instead.
        if (e.Button == MouseButtons.Left && selectedCell != null && dragMoveCheck.Checked)
        {
            HighlightOverlay2.Detach();
            // The history entry is built before the cell changes, so it holds the old position and
            // flags next to the new cursor position.
            EditHistory.Push(new EditHistory(selectedCell.Row, selectedCell.Column, new PointF(selectedCell.X, selectedCell.Y), new PointF(Document.CursorWorldPoint.X, Document.CursorWorldPoint.Y), selectedCell.IsContinuous, selectedCell.IsLinked));
            selectedCell.X = Document.CursorWorldPoint.X;
            selectedCell.Y = Document.CursorWorldPoint.Y;
            selectedCell.IsContinuous = continuousCheck.Checked;
            // On a drop, both flags take continuousCheck's value.
            selectedCell.IsLinked = continuousCheck.Checked;

            if (saveCheck.Checked)
            {
                Persistence2.SaveCell(Document, selectedCell);
            }
            XOffset.Value = Convert.ToDecimal(selectedCell.X);
            YOffset.Value = Convert.ToDecimal(selectedCell.Y);

            // Rebuilds the arrays that Document and NodeMarkOverlay hold, because they were
            // computed from the old coordinates.
            Document.StepIndices = MeshBuilder.BuildIndexAndCoords();
            Document.YValues = MeshBuilder.BuildMarkedPointCoords();
            NodeMarkOverlay.samples = MeshBuilder.BuildSelectedPointCoords();

            // Clearing the pick ends this drag; later releases do nothing until another cell is
            // picked.
            selectedCell = null;
            MarkerOverlay.selectedTarget = selectedCell;
        }
        Document.Canvas.Invalidate();
    }

    #region 描略
    /// <summary>
    /// 四角範囲で選択
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Canvas_MouseSelectToggle(object sender, Canvas2DMouseSelectEventArgs e)
    {
        // The corners arrive in screen space and are converted to world space. The rectangle is
        // normalised so any drag direction works: a drag from (5, 2) to (1, 4) gives x 1, y 2,
        // width 4, height 2.
        PointF start = new PointF(Document.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).X, Document.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).Y);
        PointF end = new PointF(Document.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).X, Document.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).Y);
        RectangleF area = new RectangleF(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
        // Rows run up to ModelData.Height, and columns up to each row's own length in
        // EdgesByLayer. Each active cell inside the rectangle is toggled: one already listed is
        // removed and any other is added, so dragging twice over the same cells deselects them.
        for (int row = 0; row < Document.ModelData.Height; row++)
        {
            for (int column = 0; column < Document.ModelData.EdgesByLayer[row].Count(); column++)
            {
                Cell cell = Document.ModelData.EdgesByLayer[row][column];
                if (cell.IsActive && Geometry.Contains(cell.GetPoint(), area))
                {
                    if (Document.Annotations.Contains(cell))
                    {
                        Document.Annotations.Remove(cell);
                    }
                    else if (cell != null)
                    {
                        Document.Annotations.Add(cell);
                    }
                }
            }
        }
        // Canvas_MouseDownToggle adds ActiveSelection.Current without a null check, so null
        // entries are removed here before the count is shown.
        Document.Annotations.RemoveAll((Cell item) => item == null);
        InfoBox.Text = Document.Annotations.Count + ResourceStringCache.GetString(123346257);
        Document.Canvas.Invalidate();
    }

    /// <summary>
    /// リストに選択要素追加削除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Canvas_MouseDownToggle(object sender, MouseEventArgs e)
    {
        // A click toggles the current cell only while Document.IsOrthogonalMode is set.
        if (e.Button == MouseButtons.Left && Document.IsOrthogonalMode)
        {
            if (Document.Annotations.Contains(ActiveSelection.Current))
            {
                Document.Annotations.Remove(ActiveSelection.Current);
            }
            else
            {
                Document.Annotations.Add(ActiveSelection.Current);
            }
        }
    }

    private void Canvas_MouseUpToggle(object sender, MouseEventArgs e)
    {
    }

    private void Canvas_MouseSelectRect(object sender, Canvas2DMouseSelectEventArgs e)
    {
        // Only stores the normalised world rectangle; Canvas_MouseUpCalculate reads it when the
        // button is released.
        if (e.Button == MouseButtons.Left)
        {
            PointF start = new PointF(Document.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).X, Document.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).Y);
            PointF end = new PointF(Document.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).X, Document.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).Y);
            selectionRect = new RectangleF(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
        }
    }

    private void Canvas_MouseUpCalculate(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // Collects every cell inside selectionRect, active or not; the tab 1 rectangle
            // selection, by contrast, checks IsActive.
            List<MeshNode> nodes = new List<MeshNode>();
            for (int row = 0; row < Document.ModelData.Height; row++)
            {
                for (int column = 0; column < Document.ModelData.EdgesByLayer[row].Count(); column++)
                {
                    if (Geometry.Contains(new PointF(Document.ModelData.EdgesByLayer[row][column].X, Document.ModelData.EdgesByLayer[row][column].Y), selectionRect))
                    {
                        // Cells flagged continuous are also marked linked before their history
                        // entry is pushed, so the entry records the new linked value with an
                        // unchanged position.
                        if (Document.ModelData.EdgesByLayer[row][column].IsContinuous)
                        {
                            Document.ModelData.EdgesByLayer[row][column].IsLinked = true;
                        }
                        nodes.Add(new MeshNode(row, column));
                        Cell cell = Document.ModelData.EdgesByLayer[row][column];
                        EditHistory.Push(new EditHistory(cell.Row, cell.Column, new PointF(cell.X, cell.Y), new PointF(cell.X, cell.Y), cell.IsContinuous, cell.IsLinked));
                    }
                }
            }

            InfoBox.Text = nodes.Count + ResourceStringCache.GetString(123346257);
            // The count is shown in every case, including 0, but the calculation starts only when
            // at least one cell was inside.
            if (nodes.Count > 0)
            {
                CalculationRunner.StartCalculation(nodes, true);
            }
        }
    }

    private void UndoButton_Click(object sender, EventArgs e)
    {
        // Both buttons call EditHistory directly; this window keeps no undo state of its own.
        EditHistory.Undo();
    }

    private void RedoButton_Click(object sender, EventArgs e)
    {
        EditHistory.Redo();
    }

    /// <summary>
    /// OKボタン
    /// モードごとの処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OkButton_Click(object sender, EventArgs e)
    {
        // Tab 0 applies the typed values only when drag is off and a cell is picked. Combo index 0
        // always checks dragMoveCheck, so only index 1 (set) or index 2 (add) reaches this code.
        // With X at 3.0 and the field at 1.5, index 1 gives 1.5 and index 2 gives 4.5.
        if (ModeTabs.SelectedIndex == 0)
        {
            if (!dragMoveCheck.Checked && selectedCell != null)
            {
                if (coordinateModeCombo.SelectedIndex == 1)
                {
                    selectedCell.X = (float)XOffset.Value;
                    selectedCell.Y = (float)YOffset.Value;
                    selectedCell.IsContinuous = continuousCheck.Checked;
                    if (saveCheck.Checked)
                    {
                        Persistence2.SaveCell(Document, selectedCell);
                    }
                }
                else if (coordinateModeCombo.SelectedIndex == 2)
                {
                    selectedCell.X += (float)XOffset.Value;
                    selectedCell.Y += (float)YOffset.Value;
                    selectedCell.IsContinuous = continuousCheck.Checked;
                    if (saveCheck.Checked)
                    {
                        Persistence2.SaveCell(Document, selectedCell);
                    }
                }
                // Copies the new position onto the marker target picked in Canvas_MouseDownPick,
                // then rebuilds the Document arrays from the changed model.
                MarkerOverlay.selectedTarget.X = selectedCell.X;
                MarkerOverlay.selectedTarget.Y = selectedCell.Y;
                Document.StepIndices = MeshBuilder.BuildIndexAndCoords();
                Document.YValues = MeshBuilder.BuildMarkedPointCoords();
            }
        }
        else if (ModeTabs.SelectedIndex == 1)
        {
            // The first pass pushes a history entry for each non-null cell before changing it,
            // then changes only the axes whose check is ticked; combo index 0 leaves the
            // coordinates as they are. For example, in index 2 with only X ticked and the field at
            // 0.5, a cell at (2, 7) becomes (2.5, 7).
            foreach (Cell current in Document.Annotations)
            {
                if (current != null)
                {
                    EditHistory.Push(new EditHistory(current.Row, current.Column, new PointF(current.X, current.Y), new PointF(Convert.ToSingle(XOffset.Value), Convert.ToSingle(YOffset.Value)), current.IsContinuous, current.IsLinked));
                    if (coordinateModeCombo.SelectedIndex != 0)
                    {
                        if (coordinateModeCombo.SelectedIndex == 1)
                        {
                            if (xEnableCheck.Checked)
                            {
                                current.X = Convert.ToSingle(XOffset.Value);
                            }
                            if (yEnableCheck.Checked)
                            {
                                current.Y = Convert.ToSingle(YOffset.Value);
                            }
                            current.IsContinuous = continuousCheck.Checked;
                        }
                        else if (coordinateModeCombo.SelectedIndex == 2)
                        {
                            if (xEnableCheck.Checked)
                            {
                                current.X += Convert.ToSingle(XOffset.Value);
                            }
                            if (yEnableCheck.Checked)
                            {
                                current.Y += Convert.ToSingle(YOffset.Value);
                            }
                            current.IsContinuous = continuousCheck.Checked;
                        }
                    }
                }
            }
            // The second pass saves only after every cell has been edited, and only when saveCheck
            // is checked.
            foreach (Cell current2 in Document.Annotations)
            {
                if (current2 != null)
                {
                    if (saveCheck.Checked)
                    {
                        Persistence2.SaveCell(Document, current2);
                    }
                }
            }
            // Resets the window so the next batch starts from an empty list, with both axes off
            // and both fields at zero.
            xEnableCheck.Checked = false;
            yEnableCheck.Checked = false;
            XOffset.Value = 0;
            YOffset.Value = 0;
            Document.Annotations = new List<Cell>();
            InfoBox.Text = ResourceStringCache.GetString(123346054);
            Document.StepIndices = MeshBuilder.BuildIndexAndCoords();
            Document.YValues = MeshBuilder.BuildMarkedPointCoords();
        }
        Document.Canvas.Invalidate();
    }
    #endregion

    private void CancelButton_Click(object sender, EventArgs e)
        => Close();

    /// <summary>
    /// The designer container is disposed only when disposing is true, before the base form runs
    /// its own disposal.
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
    /// Designer layout. The pages are added as rectPage, movePage, changePage, which fixes tab
    /// indices 0, 1 and 2. Both offset fields get a range of −10000 to 10000, three decimals and a
    /// step of 0.01 through the raw decimal constructor, and both start disabled.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EditWindow));
        this.ModeTabs = new TabControl();
        this.rectPage = new TabPage();
        this.movePage = new TabPage();
        this.changePage = new TabPage();
        this.mainPanel = new Panel();
        this.selectionInfoGroup = new GroupBox();

        this.modeLabel = new Label();
        this.saveCheck = new CheckBox();
        this.continuousCheck = new CheckBox();
        this.coordinateModeCombo = new ComboBox();
        this.moveCoordinatesGroup = new GroupBox();

        this.yEnableCheck = new CheckBox();
        this.xEnableCheck = new CheckBox();
        this.XOffset = new NumericUpDown();
        this.yLabel = new Label();
        this.YOffset = new NumericUpDown();
        this.xLabel = new Label();
        this.dragMoveCheck = new CheckBox();
        this.countLabel = new Label();
        this.InfoBox = new TextBox();

        this.okButton = new Button();
        this.cancelButton = new Button();

        this.undoButton = new Button();
        this.redoButton = new Button();
        this.ModeTabs.SuspendLayout();
        this.mainPanel.SuspendLayout();
        this.selectionInfoGroup.SuspendLayout();
        this.moveCoordinatesGroup.SuspendLayout();
        ((ISupportInitialize)this.XOffset).BeginInit();
        ((ISupportInitialize)this.YOffset).BeginInit();
        base.SuspendLayout();
        this.ModeTabs.Controls.Add(this.rectPage);
        this.ModeTabs.Controls.Add(this.movePage);
        this.ModeTabs.Controls.Add(this.changePage);
        this.ModeTabs.Location = new Point(6, 12);
        this.ModeTabs.Name = ResourceStringCache.GetString(123346686);
        this.ModeTabs.SelectedIndex = 0;
        this.ModeTabs.Size = new Size(248, 302);
        this.ModeTabs.TabIndex = 144;
        this.ModeTabs.SelectedIndexChanged += new EventHandler(this.ModeTabs_SelectedIndexChanged);
        this.rectPage.BackColor = SystemColors.Window;
        this.rectPage.Location = new Point(4, 22);
        this.rectPage.Name = ResourceStringCache.GetString(123346274);
        this.rectPage.Size = new Size(240, 276);
        this.rectPage.TabIndex = 3;
        this.rectPage.Text = ResourceStringCache.GetString(123346300);
        this.movePage.BackColor = SystemColors.Window;
        this.movePage.Location = new Point(4, 22);
        this.movePage.Name = ResourceStringCache.GetString(123346185);
        this.movePage.Size = new Size(240, 276);
        this.movePage.TabIndex = 0;
        this.movePage.Text = ResourceStringCache.GetString(123397419);
        this.changePage.BackColor = SystemColors.Window;
        this.changePage.Location = new Point(4, 22);
        this.changePage.Name = ResourceStringCache.GetString(123346202);
        this.changePage.Padding = new Padding(3);
        this.changePage.Size = new Size(240, 276);
        this.changePage.TabIndex = 1;
        this.changePage.Text = ResourceStringCache.GetString(123385760);
        this.mainPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
        this.mainPanel.BackColor = SystemColors.Window;
        this.mainPanel.Controls.Add(this.selectionInfoGroup);
        this.mainPanel.Location = new Point(7, 35);
        this.mainPanel.Name = ResourceStringCache.GetString(123401122);
        this.mainPanel.Size = new Size(240, 275);
        this.mainPanel.TabIndex = 145;
        this.selectionInfoGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
        this.selectionInfoGroup.Controls.Add(this.modeLabel);
        this.selectionInfoGroup.Controls.Add(this.saveCheck);
        this.selectionInfoGroup.Controls.Add(this.continuousCheck);
        this.selectionInfoGroup.Controls.Add(this.coordinateModeCombo);
        this.selectionInfoGroup.Controls.Add(this.moveCoordinatesGroup);
        this.selectionInfoGroup.Controls.Add(this.dragMoveCheck);
        this.selectionInfoGroup.Controls.Add(this.countLabel);
        this.selectionInfoGroup.Controls.Add(this.InfoBox);
        this.selectionInfoGroup.Location = new Point(12, 6);
        this.selectionInfoGroup.Name = ResourceStringCache.GetString(123391434);
        this.selectionInfoGroup.Size = new Size(216, 253);
        this.selectionInfoGroup.TabIndex = 150;
        this.selectionInfoGroup.TabStop = false;
        this.selectionInfoGroup.Text = ResourceStringCache.GetString(123374263);
        this.modeLabel.AutoSize = true;
        this.modeLabel.Location = new Point(24, 57);
        this.modeLabel.Name = ResourceStringCache.GetString(123384000);
        this.modeLabel.Size = new Size(31, 13);
        this.modeLabel.TabIndex = 139;
        this.modeLabel.Text = ResourceStringCache.GetString(123346218);
        this.saveCheck.AutoSize = true;
        this.saveCheck.Location = new Point(19, 189);
        this.saveCheck.Name = ResourceStringCache.GetString(123346215);
        this.saveCheck.RightToLeft = RightToLeft.No;
        this.saveCheck.Size = new Size(137, 17);
        this.saveCheck.TabIndex = 138;
        this.saveCheck.Text = ResourceStringCache.GetString(123346228);
        this.saveCheck.UseVisualStyleBackColor = true;
        this.continuousCheck.AutoSize = true;
        this.continuousCheck.Location = new Point(120, 219);
        this.continuousCheck.Name = ResourceStringCache.GetString(123346390);
        this.continuousCheck.Size = new Size(69, 17);
        this.continuousCheck.TabIndex = 137;
        this.continuousCheck.Text = ResourceStringCache.GetString(123346406);
        this.continuousCheck.UseVisualStyleBackColor = true;
        this.coordinateModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.coordinateModeCombo.FormattingEnabled = true;
        this.coordinateModeCombo.Items.AddRange(new object[]{ResourceStringCache.GetString(123372436), ResourceStringCache.GetString(123346423), ResourceStringCache.GetString(123346304)});
        this.coordinateModeCombo.Location = new Point(61, 54);
        this.coordinateModeCombo.Name = ResourceStringCache.GetString(123403233);
        this.coordinateModeCombo.Size = new Size(143, 21);
        this.coordinateModeCombo.TabIndex = 136;
        this.coordinateModeCombo.SelectedIndexChanged += new EventHandler(this.CoordinateModeCombo_SelectedIndexChanged);
        this.moveCoordinatesGroup.Controls.Add(this.yEnableCheck);
        this.moveCoordinatesGroup.Controls.Add(this.xEnableCheck);
        this.moveCoordinatesGroup.Controls.Add(this.XOffset);
        this.moveCoordinatesGroup.Controls.Add(this.yLabel);
        this.moveCoordinatesGroup.Controls.Add(this.YOffset);
        this.moveCoordinatesGroup.Controls.Add(this.xLabel);
        this.moveCoordinatesGroup.Location = new Point(9, 86);
        this.moveCoordinatesGroup.Name = ResourceStringCache.GetString(123346326);
        this.moveCoordinatesGroup.Size = new Size(201, 90);
        this.moveCoordinatesGroup.TabIndex = 134;
        this.moveCoordinatesGroup.TabStop = false;
        this.moveCoordinatesGroup.Text = ResourceStringCache.GetString(123346343);
        this.yEnableCheck.AutoSize = true;
        this.yEnableCheck.Location = new Point(90, 58);
        this.yEnableCheck.Name = ResourceStringCache.GetString(123349447);
        this.yEnableCheck.RightToLeft = RightToLeft.No;
        this.yEnableCheck.Size = new Size(15, 14);
        this.yEnableCheck.TabIndex = 139;
        this.yEnableCheck.UseVisualStyleBackColor = true;
        this.yEnableCheck.Visible = false;
        this.yEnableCheck.CheckedChanged += new EventHandler(this.YEnableCheck_CheckedChanged);
        this.xEnableCheck.AutoSize = true;
        this.xEnableCheck.Location = new Point(90, 27);
        this.xEnableCheck.Name = ResourceStringCache.GetString(123349474);
        this.xEnableCheck.RightToLeft = RightToLeft.No;
        this.xEnableCheck.Size = new Size(15, 14);
        this.xEnableCheck.TabIndex = 138;
        this.xEnableCheck.UseVisualStyleBackColor = true;
        this.xEnableCheck.Visible = false;
        this.xEnableCheck.CheckedChanged += new EventHandler(this.XEnableCheck_CheckedChanged);
        this.XOffset.BackColor = SystemColors.Window;
        this.XOffset.DecimalPlaces = 3;
        this.XOffset.Enabled = false;
        this.XOffset.Increment = new decimal(new int[]{1, 0, 0, 131072});
        this.XOffset.Location = new Point(111, 24);
        this.XOffset.Maximum = new decimal(new int[]{10000, 0, 0, 0});
        this.XOffset.Minimum = new decimal(new int[]{10000, 0, 0, -2147483648});
        this.XOffset.Name = ResourceStringCache.GetString(123378833);
        this.XOffset.Size = new Size(84, 20);
        this.XOffset.TabIndex = 0;
        this.XOffset.TextAlign = HorizontalAlignment.Right;
        this.yLabel.AutoSize = true;
        this.yLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.yLabel.Location = new Point(7, 57);
        this.yLabel.Name = ResourceStringCache.GetString(123346359);
        this.yLabel.Size = new Size(54, 13);
        this.yLabel.TabIndex = 3;
        this.yLabel.Text = ResourceStringCache.GetString(123378871);
        this.YOffset.BackColor = SystemColors.Window;
        this.YOffset.DecimalPlaces = 3;
        this.YOffset.Enabled = false;
        this.YOffset.Increment = new decimal(new int[]{1, 0, 0, 131072});
        this.YOffset.Location = new Point(111, 55);
        this.YOffset.Maximum = new decimal(new int[]{10000, 0, 0, 0});
        this.YOffset.Minimum = new decimal(new int[]{10000, 0, 0, -2147483648});
        this.YOffset.Name = ResourceStringCache.GetString(123378829);
        this.YOffset.Size = new Size(84, 20);
        this.YOffset.TabIndex = 1;
        this.YOffset.TextAlign = HorizontalAlignment.Right;
        this.xLabel.AutoSize = true;
        this.xLabel.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.xLabel.Location = new Point(7, 26);
        this.xLabel.Name = ResourceStringCache.GetString(123345473);
        this.xLabel.Size = new Size(54, 13);
        this.xLabel.TabIndex = 2;
        this.xLabel.Text = ResourceStringCache.GetString(123379024);
        this.dragMoveCheck.AutoSize = true;
        this.dragMoveCheck.Location = new Point(19, 219);
        this.dragMoveCheck.Name = ResourceStringCache.GetString(123345491);
        this.dragMoveCheck.RightToLeft = RightToLeft.No;
        this.dragMoveCheck.Size = new Size(80, 17);
        this.dragMoveCheck.TabIndex = 16;
        this.dragMoveCheck.Text = ResourceStringCache.GetString(123345505);
        this.dragMoveCheck.UseVisualStyleBackColor = true;
        this.dragMoveCheck.CheckedChanged += new EventHandler(this.DragMoveCheck_CheckedChanged);
        this.countLabel.AutoSize = true;
        this.countLabel.Location = new Point(6, 26);
        this.countLabel.Name = ResourceStringCache.GetString(123373387);
        this.countLabel.Size = new Size(49, 13);
        this.countLabel.TabIndex = 1;
        this.countLabel.Text = ResourceStringCache.GetString(123379634);
        this.InfoBox.BackColor = SystemColors.GradientActiveCaption;
        this.InfoBox.Location = new Point(61, 23);
        this.InfoBox.Name = ResourceStringCache.GetString(123345520);
        this.InfoBox.RightToLeft = RightToLeft.No;
        this.InfoBox.Size = new Size(143, 20);
        this.InfoBox.TabIndex = 2;
        this.InfoBox.Text = ResourceStringCache.GetString(123346166);
        this.InfoBox.TextAlign = HorizontalAlignment.Center;
        this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.okButton.Location = new Point(160, 328);
        this.okButton.Name = ResourceStringCache.GetString(123383933);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 147;
        this.okButton.Text = ResourceStringCache.GetString(123383811);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.OkButton_Click);
        this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(79, 328);
        this.cancelButton.Name = ResourceStringCache.GetString(123383839);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 148;
        this.cancelButton.Text = ResourceStringCache.GetString(123383852);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
        this.undoButton.FlatStyle = FlatStyle.Flat;
        this.undoButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123345980));
        this.undoButton.Location = new Point(19, 328);
        this.undoButton.Name = ResourceStringCache.GetString(123346117);
        this.undoButton.Size = new Size(23, 23);
        this.undoButton.TabIndex = 149;
        this.undoButton.UseVisualStyleBackColor = true;
        this.undoButton.Click += new EventHandler(this.UndoButton_Click);
        this.redoButton.FlatStyle = FlatStyle.Flat;
        this.redoButton.Image = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123345924));
        this.redoButton.Location = new Point(48, 328);
        this.redoButton.Name = ResourceStringCache.GetString(123345965);
        this.redoButton.Size = new Size(23, 23);
        this.redoButton.TabIndex = 150;
        this.redoButton.UseVisualStyleBackColor = true;
        this.redoButton.Click += new EventHandler(this.RedoButton_Click);
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(264, 366);
        Controls.Add(redoButton);
        Controls.Add(undoButton);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        Controls.Add(mainPanel);
        Controls.Add(ModeTabs);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123345414);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        Text = ResourceStringCache.GetString(123345451);
        FormClosed += new FormClosedEventHandler(EditWindow_FormClosed);

        Load += EditWindow_Load;

        this.ModeTabs.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        this.selectionInfoGroup.ResumeLayout(false);
        this.selectionInfoGroup.PerformLayout();
        this.moveCoordinatesGroup.ResumeLayout(false);
        this.moveCoordinatesGroup.PerformLayout();
        ((ISupportInitialize)this.XOffset).EndInit();
        ((ISupportInitialize)this.YOffset).EndInit();
        base.ResumeLayout(false);
    }
}
