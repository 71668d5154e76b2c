/*
 * Holds three tool strips that drive editing on the editor's canvas: checkable rectangle-select,
 * toggle and polyline tools, plus buttons for bulk marker changes, undo and redo, clearing or
 * reloading the work folder, and opening editor windows. Checking a tool first calls
 * UncheckOtherTools so only one stays checked, then attaches this panel's handlers to Canvas
 * events, and unchecking detaches them. Selection by rectangle or by click flips a cell's Marker
 * between 0 and 3, keeps ModelData.PendingEdges holding the cells at 3, and calls
 * GridPersistence.StartWriteWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GLView;

/// <summary>
/// コマンド選択UI
/// </summary>
public sealed class SelectionToolPanel : UserControl
{
	/// <summary>
	/// 呼び出し元
	/// </summary>
	public MainForm Editor;

	///<summary>
	/// モードカウンタ
	///</summary>
	int MouseSelectionModeCounter;

	#region UI Component

	/// <summary>
	/// 必須のデザイナ変数です
	/// </summary>
	private System.ComponentModel.IContainer components;
	private TabControl tbc選択;
	private TabPage tbp選択;
	internal System.Windows.Forms.ToolStrip mainToolStrip;
	private System.Windows.Forms.ToolStripButton btn枠選択;
	private System.Windows.Forms.TabControl tbcValid;
	private TabPage TP有効無効;
	internal System.Windows.Forms.ToolStrip editToolStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
	private System.Windows.Forms.ToolStripButton btn荷重条件;
	private System.Windows.Forms.ToolStripButton btn有効化;
	/// <summary>
	/// undoButton and redoDisabledButton are created disabled, and nothing in this class enables
	/// them.
	/// </summary>
	internal ToolStripButton undoButton;
	internal ToolStripButton redoDisabledButton;
	private System.Windows.Forms.ToolStripButton btn無効化;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton btn剥離点追加;
	private System.Windows.Forms.ToolStripButton btn剥離点削除;
	private System.Windows.Forms.TabControl tbc作図;
	private System.Windows.Forms.TabPage tbp作図;
	internal System.Windows.Forms.ToolStrip viewToolStrip;
	private System.Windows.Forms.ToolStripButton btn矩形作図;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
	internal ToolStripButton polylineButton;
	private System.Windows.Forms.ToolStripButton btn細分化;
	#endregion

	/// <summary>
	/// コマンド選択UI
	/// </summary>
	public SelectionToolPanel(MainForm editor)
	{
		// Designer controls must exist before Editor is used; GridPersistence is static, so every
		// panel created points it at the latest editor.
		InitializeComponent();
		Editor = editor;
		GridPersistence.Document = editor;
	}

	/// <summary>
	/// 排他コマンド
	/// </summary>
	public void UncheckOtherTools(ToolStripButton button)
	{
		// Setting Checked to false raises that button's CheckedChanged, so an unchecked toggle
		// tool detaches its own canvas handlers through OnDisableCheckedChanged.
		if (button != btn枠選択) btn枠選択.Checked = false;
		if (button != btn無効化) btn無効化.Checked = false;
		if (button != polylineButton) polylineButton.Checked = false;

		// null is the full reset used before dialogs and bulk actions: every tool is unchecked and
		// the selection mode and handlers are also removed directly, where removing a delegate
		// that is not subscribed has no effect.
		if (button == null)
		{
			btn枠選択.Checked = false;
			btn無効化.Checked = false;
			polylineButton.Checked = false;
			Editor.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
			Editor.Canvas.MouseSelect -= OnCanvasMouseSelect;
			Editor.Canvas.MouseDown -= OnCanvasMouseDown;
			Editor.Canvas.MouseMove -= OnCanvasMouseMove;
			MarkerOverlay.UnsubscribeRenderHandlers();
		}
	}

	void OnRectSelectCheckedChanged(object sender, EventArgs e)
	{
		if (btn枠選択.Checked)
		{
			UncheckOtherTools(btn枠選択);
			Editor.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangle;
			// The handler is added without a prior removal, so it stays single only while each
			// check is matched by an uncheck that runs the else branch.
			Editor.Canvas.MouseSelect += OnCanvasMouseSelect;
		}
		else
		{
			Editor.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
			Editor.Canvas.MouseSelect -= OnCanvasMouseSelect;
		}
	}
	void OnDisableCheckedChanged(object sender, System.EventArgs e)
	{
		if (btn無効化.Checked)
		{
			UncheckOtherTools(btn無効化);
			Editor.Canvas.MouseDown += OnCanvasMouseDown;
			Editor.Canvas.MouseMove += OnCanvasMouseMove;
			MarkerOverlay.SubscribeRenderHandlers();
		}
		else
		{
			Editor.Canvas.MouseDown -= OnCanvasMouseDown;
			Editor.Canvas.MouseMove -= OnCanvasMouseMove;
			MarkerOverlay.UnsubscribeRenderHandlers();
		}
	}

	void OnCanvasMouseSelect(object sender, Canvas2DMouseSelectEventArgs e)
	{
		var s1 = Editor.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
		var s2 = Editor.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
		// Corners are normalised so drag direction does not matter: world points (4,1) and (2,5)
		// give a rectangle at (2,1) with width 2 and height 4.
		var t = new RectangleF(Math.Min(s1.X, s2.X), Math.Min(s1.Y, s2.Y), Math.Abs(s1.X - s2.X), Math.Abs(s1.Y - s2.Y));

		ToggleInRect(t);
	}


	void ToggleInRect(RectangleF area)
	{
		foreach (Cell cell in Editor.ModelData.Edges)
		{
			if (Geometry.Contains(cell.GetPoint(), area))
			{
				// State 3 cells are in PendingEdges; removing such a cell makes it 0, and a 0 cell becomes
				// 3 and is added, so a cell moves between the two states.
				if (cell.Marker == 3)
				{
					int index = Editor.ModelData.PendingEdges.FindIndex(c => c == cell);
					Editor.ModelData.PendingEdges.RemoveAt(index);
					MouseSelectionModeCounter = 0;
				}
				else if (cell.Marker == 0)
				{
					cell.IsSelected = true;
					Editor.ModelData.PendingEdges.Add(cell);
					MouseSelectionModeCounter = 3;
				}
				cell.Marker = MouseSelectionModeCounter;
			}
		}
		// The write worker starts once per rectangle, even when no cell lay inside it.
		GridPersistence.StartWriteWorker();
		// PendingEdges is kept sorted by state after every change; the list is replaced, not sorted in
		// place.
		Editor.ModelData.PendingEdges = Editor.ModelData.PendingEdges.OrderBy(f => f.Marker).ToList();
	}

	void OnCanvasMouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left && ActiveSelection.Current != null)
		{
			// The hit area is built from GeometryHelper.GetCorner of the current cell's point and
			// ToSize of DrawingDefaults.DefaultWidth, and only a left click inside it toggles that
			// one cell.
			var pp2 = new RectangleF(GeometryHelper.GetCorner(ActiveSelection.Current.GetPoint(), DrawingDefaults.DefaultWidth), GeometryHelper.ToSize(DrawingDefaults.DefaultWidth));
			if (Geometry.Contains(Editor.CursorWorldPoint, pp2))
			{
				switch (ActiveSelection.Current.Marker)
				{
					case 3:
						// Same 3 to 0 and 0 to 3 flip as ToggleInRect, but List.Remove returns
						// false instead of throwing when the cell is absent.
						Editor.ModelData.PendingEdges.Remove(ActiveSelection.Current);
						MouseSelectionModeCounter = 0;
						break;
					case 0:
						ActiveSelection.Current.IsSelected = true;
						Editor.ModelData.PendingEdges.Add(ActiveSelection.Current);
						MouseSelectionModeCounter = 3;
						break;
				}
				ActiveSelection.Current.Marker = MouseSelectionModeCounter;
				GridPersistence.StartWriteWorker();
			}
		}
		// The re-sort runs on every mouse-down, whatever the button, even when nothing changed.
		Editor.ModelData.PendingEdges = Editor.ModelData.PendingEdges.OrderBy(f => f.Marker).ToList();
	}

	void OnCanvasMouseMove(object sender, MouseEventArgs e)
	{
		// Attached only while btn無効化 is checked, and each move forces a full canvas redraw.
		Editor.Canvas.Invalidate();
	}

	//	全てほかす
	void OnDisableAllClicked(object sender, EventArgs e)
	{
		if(MessageBox.Show(ResourceStringCache.GetString(123452649), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
		{
			UncheckOtherTools(null);
			var pp = new PointF(Editor.ModelData.Minimum, Editor.ModelData.Maximum);
			var pq = new PointF(Editor.ModelData.XScale, Editor.ModelData.YScale);
			// The rectangle spans the points (Minimum, Maximum) and (XScale, YScale): with (0,10)
			// and (5,2) it is x 0, y 2, width 5, height 8, and Inflate(1,1) grows it to x -1, y 1,
			// width 7, height 10.
			var t = new RectangleF(Math.Min(pp.X, pq.X), Math.Min(pp.Y, pq.Y), Math.Abs(pp.X - pq.X), Math.Abs(pp.Y - pq.Y));
			t.Inflate(1,1);

			// Every cell in the rectangle becomes 3 and PendingEdges is replaced by those cells.
			SetStateInRect(t, 3);
			Editor.Canvas.Invalidate();
		}
	}

	void OnEnableAllClicked(object sender, EventArgs e)
	{
		if(MessageBox.Show(ResourceStringCache.GetString(123452657), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
		{
			UncheckOtherTools(null);
			var pp = new PointF(Editor.ModelData.Minimum, Editor.ModelData.Maximum);
			var pq = new PointF(Editor.ModelData.XScale, Editor.ModelData.YScale);
			var t = new RectangleF(Math.Min(pp.X, pq.X), Math.Min(pp.Y, pq.Y), Math.Abs(pp.X - pq.X), Math.Abs(pp.Y - pq.Y));
			t.Inflate(1,1);

			// Uses the same rectangle as OnDisableAllClicked, but sets every cell in it to 0.
			SetStateInRect(t, 0);
			Editor.Canvas.Invalidate();
		}
	}

	void SetStateInRect(RectangleF area, int state)
	{
		// Unlike ToggleInRect, all cells get one fixed state, so no re-sort is needed and
		// MouseSelectionModeCounter is left equal to state. Cells outside area keep their Marker,
		// but they drop out of PendingEdges because the list is rebuilt.
		MouseSelectionModeCounter	= state;
		// PendingEdges is rebuilt from scratch: with state 0 it ends empty, with state 3 it holds every
		// cell in the area.
		Editor.ModelData.PendingEdges = new List<Cell>();
		foreach (var g in Editor.ModelData.Edges)
		{
			if (Geometry.Contains(g.GetPoint(), area))
			{
				g.Marker = MouseSelectionModeCounter;

				if (MouseSelectionModeCounter != 0)
				{
					g.IsSelected = true;
					Editor.ModelData.PendingEdges.Add(g);
				}
			}
		}

		GridPersistence.StartWriteWorker();
	}

	public void OnUndoClicked(object sender, EventArgs e)
	{
		// Undo and redo only call GridPersistence, with no tool reset or redraw here.
		GridPersistence.StepBack();
	}

	void OnRedoClicked(object sender, EventArgs e)
	{
		GridPersistence.StepForward();
	}

	void OnClearWorkClicked(object sender, EventArgs e)
	{
		UncheckOtherTools(null);
		// Deletes the working folder and everything in it, if there is one; this button asks for no
		// confirmation.
		if(Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
			Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
		// The view reset runs whether or not the folder existed.
		ChartViewModes.ResetView();
	}

	void OnReloadClicked(object sender, EventArgs e)
	{
		if(MessageBox.Show(Messages.ReloadConfirm, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
		{
			UncheckOtherTools(null);
			// The read starts before the same work folder that OnClearWorkClicked clears is
			// deleted, and only after the user answers Yes.
			GridPersistence.BeginRead();
			if(Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
				Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
			ChartViewModes.ResetView();
		}
	}

	public void ConfirmPendingChanges()
	{
		DialogResult m;
		// Only Measure mode asks anything; every mode still resets SelectedIndex and redraws below.
		switch(Editor.CurrentEditMode)
		{
			case MainForm.EditMode.Measure :
				m = MessageBox.Show(ResourceStringCache.GetString(123452736), Messages.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Yes calls BuildSection with -1, then stops the overlay, empties Vertices and
				// returns PointTool to Normal mode.
				if(m==DialogResult.Yes)
				{
					ViewResetter.BuildSection(Editor,-1);
					CanvasOverlay.StopOverlay();
					Editor.ModelData.Vertices = new List<PointF>();
					PointTool.SetMode(Editor,ModeKind.Normal);
				}
				else if(m==DialogResult.No)
				{
					// No keeps the vertices, shows points without the rubber band, and replaces
					// FinishPolyline on MouseDown with the vertex down, move and release handlers.
					CanvasOverlay.showPoints	= true;
					CanvasOverlay.showRubberBand= false;
					Editor.Canvas.MouseDown -= PointTool.FinishPolyline;
					Editor.Canvas.MouseDown += PointTool.HandleVertexDown;
					Editor.Canvas.MouseMove += PointTool.MoveVertex;
					Editor.Canvas.MouseUp += PointTool.ReleaseVertex;
				}
				else if(m==DialogResult.Cancel)
				{
					// Cancel discards the vertices as Yes does, but skips BuildSection and sets
					// the polyline item and menu back to checked.
					CanvasOverlay.StopOverlay();
					Editor.ModelData.Vertices = new List<PointF>();
					PointTool.SetMode(Editor,ModeKind.Normal);

					ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
					Editor.PolylineModeItem.Checked	= true;
					StatusUpdater.UpdateStatusText();
				}
				break;
		}
		// SelectedIndex is set to the current number of items in Regions.
		Editor.ModelData.SelectedIndex = Editor.ModelData.Regions.Count;
		Editor.Canvas.Invalidate();
	}

	void OnPageEditorClicked(object sender , EventArgs e)
	{
		// The page editor opens modally after all tools are reset.
		UncheckOtherTools(null);
		PageEditorForm	dlr	= new PageEditorForm(Editor);
		dlr.ShowDialog();
	}

	void OnPointSetEditorClicked(object sender , EventArgs e)
	{
		// Unlike the other buttons this leaves tools as they are, and each click assigns a new
		// non-modal form owned by this panel to ColorSettings.
		Editor.PolylineModeItem.Checked	= true;
		Editor.ColorSettings	= new PointSetEditorForm(PointSetEditorForm.PanelKind.Default);
		Editor.ColorSettings.Show(this);
	}

	void OnPolylineCheckedChanged(object sender , EventArgs e)
	{
		if(polylineButton.Checked)
		{
			// Checking enters Measure mode with the select tool's context menu on the canvas.
			// Unchecking clears the polyline item and menu state, leaves edit mode None and resets
			// PointTool.
			UncheckOtherTools(polylineButton);
			Editor.Canvas.ContextMenuStrip = Editor.SelectTool.CanvasContextMenu;
			PolygonSelector.Deactivate();
			Editor.CurrentEditMode			= MainForm.EditMode.Measure;
			PointTool.SetMode(Editor,ModeKind.Normal);
		}
		else
		{
			ModelPart.SetItemValue(0, ToolKind.Polyline, false, 100);
			Editor.PolylineModeItem.Checked	= false;
			PolygonSelector.Deactivate();
			Editor.CurrentEditMode			= MainForm.EditMode.None;
			PointTool.ResetTool();
		}
	}

	/// <summary>
	/// 使用したリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// components is disposed only on an explicit Dispose, not from a finalizer.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region コンポーネント デザイナで生成されたコード

	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionToolPanel));
		this.tbc選択 = new System.Windows.Forms.TabControl();
		this.tbp選択 = new System.Windows.Forms.TabPage();
		this.mainToolStrip = new System.Windows.Forms.ToolStrip();
		this.btn枠選択 = new System.Windows.Forms.ToolStripButton();
		this.btn無効化 = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.btn剥離点削除 = new System.Windows.Forms.ToolStripButton();
		this.btn剥離点追加 = new System.Windows.Forms.ToolStripButton();
		this.tbcValid = new System.Windows.Forms.TabControl();
		this.TP有効無効 = new System.Windows.Forms.TabPage();
		this.editToolStrip = new System.Windows.Forms.ToolStrip();
		this.undoButton = new System.Windows.Forms.ToolStripButton();
		this.redoDisabledButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.btn有効化 = new System.Windows.Forms.ToolStripButton();
		this.btn荷重条件 = new System.Windows.Forms.ToolStripButton();
		this.tbc作図 = new System.Windows.Forms.TabControl();
		this.tbp作図 = new System.Windows.Forms.TabPage();
		this.viewToolStrip = new System.Windows.Forms.ToolStrip();
		this.polylineButton = new System.Windows.Forms.ToolStripButton();
		this.btn矩形作図 = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.btn細分化 = new System.Windows.Forms.ToolStripButton();
		this.tbc選択.SuspendLayout();
		this.tbp選択.SuspendLayout();
		this.mainToolStrip.SuspendLayout();
		this.tbcValid.SuspendLayout();
		this.TP有効無効.SuspendLayout();
		this.editToolStrip.SuspendLayout();
		this.tbc作図.SuspendLayout();
		this.tbp作図.SuspendLayout();
		this.viewToolStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// tbc選択
		// 
		this.tbc選択.Controls.Add(this.tbp選択);
		this.tbc選択.Location = new System.Drawing.Point(0, 0);
		this.tbc選択.Name = ResourceStringCache.GetString(123449553);
		this.tbc選択.SelectedIndex = 0;
		this.tbc選択.Size = new System.Drawing.Size(220, 84);
		this.tbc選択.TabIndex = 47;
		// 
		// tbp選択
		// 
		this.tbp選択.Controls.Add(this.mainToolStrip);
		this.tbp選択.Location = new System.Drawing.Point(4, 22);
		this.tbp選択.Name = ResourceStringCache.GetString(123360908);
		this.tbp選択.Size = new System.Drawing.Size(212, 58);
		this.tbp選択.TabIndex = 0;
		this.tbp選択.Text = ResourceStringCache.GetString(123345451);
		this.tbp選択.UseVisualStyleBackColor = true;
		// 
		// mainToolStrip
		// 
		this.mainToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.btn枠選択,
        this.btn無効化,
        this.toolStripSeparator1,
        this.btn剥離点削除,
        this.btn剥離点追加});
		this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
		this.mainToolStrip.Name = ResourceStringCache.GetString(123360941);
		this.mainToolStrip.Padding = new System.Windows.Forms.Padding(0);
		this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.mainToolStrip.Size = new System.Drawing.Size(212, 58);
		this.mainToolStrip.TabIndex = 8;
		this.mainToolStrip.Text = ResourceStringCache.GetString(123401581);
		// 
		// btn枠選択
		// 
		this.btn枠選択.AutoSize = false;
		this.btn枠選択.CheckOnClick = true;
		this.btn枠選択.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123345912))));
		this.btn枠選択.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn枠選択.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn枠選択.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.btn枠選択.Name = ResourceStringCache.GetString(123345799);
		this.btn枠選択.Size = new System.Drawing.Size(50, 50);
		this.btn枠選択.Text = ResourceStringCache.GetString(123397673);
		this.btn枠選択.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn枠選択.CheckedChanged += new System.EventHandler(this.OnRectSelectCheckedChanged);
		// 
		// btn無効化
		// 
		this.btn無効化.AutoSize = false;
		this.btn無効化.CheckOnClick = true;
		this.btn無効化.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123449575))));
		this.btn無効化.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn無効化.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn無効化.Name = ResourceStringCache.GetString(123449480);
		this.btn無効化.Size = new System.Drawing.Size(50, 50);
		this.btn無効化.Text = ResourceStringCache.GetString(123449503);
		this.btn無効化.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn無効化.CheckedChanged += new System.EventHandler(this.OnDisableCheckedChanged);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = ResourceStringCache.GetString(123375341);
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 58);
		// 
		// btn剥離点削除
		// 
		this.btn剥離点削除.AutoSize = false;
		this.btn剥離点削除.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450165))));
		this.btn剥離点削除.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn剥離点削除.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn剥離点削除.Name = ResourceStringCache.GetString(123450335);
		this.btn剥離点削除.Size = new System.Drawing.Size(50, 50);
		this.btn剥離点削除.Text = ResourceStringCache.GetString(123372465);
		this.btn剥離点削除.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn剥離点削除.Click += new System.EventHandler(this.OnDisableAllClicked);
		// 
		// btn剥離点追加
		// 
		this.btn剥離点追加.AutoSize = false;
		this.btn剥離点追加.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452575))));
		this.btn剥離点追加.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn剥離点追加.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn剥離点追加.Name = ResourceStringCache.GetString(123452576);
		this.btn剥離点追加.Size = new System.Drawing.Size(50, 50);
		this.btn剥離点追加.Text = ResourceStringCache.GetString(123372436);
		this.btn剥離点追加.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn剥離点追加.Click += new System.EventHandler(this.OnEnableAllClicked);
		// 
		// tbcValid
		// 
		this.tbcValid.Controls.Add(this.TP有効無効);
		this.tbcValid.Location = new System.Drawing.Point(394, 0);
		this.tbcValid.Name = ResourceStringCache.GetString(123449492);
		this.tbcValid.SelectedIndex = 0;
		this.tbcValid.Size = new System.Drawing.Size(209, 84);
		this.tbcValid.TabIndex = 48;
		// 
		// TP有効無効
		// 
		this.TP有効無効.Controls.Add(this.editToolStrip);
		this.TP有効無効.Location = new System.Drawing.Point(4, 22);
		this.TP有効無効.Name = ResourceStringCache.GetString(123450065);
		this.TP有効無効.Size = new System.Drawing.Size(201, 58);
		this.TP有効無効.TabIndex = 0;
		this.TP有効無効.Text = ResourceStringCache.GetString(123361178);
		this.TP有効無効.UseVisualStyleBackColor = true;
		// 
		// editToolStrip
		// 
		this.editToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.editToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.editToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.editToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.undoButton,
        this.redoDisabledButton,
        this.toolStripSeparator5,
        this.btn有効化,
        this.btn荷重条件});
		this.editToolStrip.Location = new System.Drawing.Point(0, 0);
		this.editToolStrip.Name = ResourceStringCache.GetString(123396032);
		this.editToolStrip.Padding = new System.Windows.Forms.Padding(0);
		this.editToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.editToolStrip.Size = new System.Drawing.Size(201, 58);
		this.editToolStrip.TabIndex = 8;
		this.editToolStrip.Text = ResourceStringCache.GetString(123396032);
		// 
		// undoButton
		// 
		this.undoButton.AutoSize = false;
		this.undoButton.Enabled = false;
		this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450082))));
		this.undoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.undoButton.Name = ResourceStringCache.GetString(123449995);
		this.undoButton.Size = new System.Drawing.Size(45, 50);
		this.undoButton.Text = ResourceStringCache.GetString(123354334);
		this.undoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.undoButton.Click += new System.EventHandler(this.OnUndoClicked);
		// 
		// redoDisabledButton
		// 
		this.redoDisabledButton.AutoSize = false;
		this.redoDisabledButton.Enabled = false;
		this.redoDisabledButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450010))));
		this.redoDisabledButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.redoDisabledButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.redoDisabledButton.Name = ResourceStringCache.GetString(123450019);
		this.redoDisabledButton.Size = new System.Drawing.Size(45, 50);
		this.redoDisabledButton.Text = ResourceStringCache.GetString(123450034);
		this.redoDisabledButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.redoDisabledButton.Click += new System.EventHandler(this.OnRedoClicked);
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = ResourceStringCache.GetString(123395131);
		this.toolStripSeparator5.Size = new System.Drawing.Size(6, 58);
		// 
		// btn有効化
		// 
		this.btn有効化.AutoSize = false;
		this.btn有効化.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450191))));
		this.btn有効化.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn有効化.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn有効化.Name = ResourceStringCache.GetString(123450199);
		this.btn有効化.Size = new System.Drawing.Size(55, 50);
		this.btn有効化.Text = ResourceStringCache.GetString(123383811);
		this.btn有効化.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn有効化.Click += new System.EventHandler(this.OnClearWorkClicked);
		// 
		// btn荷重条件
		// 
		this.btn荷重条件.AutoSize = false;
		this.btn荷重条件.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123450213))));
		this.btn荷重条件.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn荷重条件.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn荷重条件.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.btn荷重条件.Name = ResourceStringCache.GetString(123450125);
		this.btn荷重条件.Size = new System.Drawing.Size(45, 50);
		this.btn荷重条件.Text = ResourceStringCache.GetString(123374899);
		this.btn荷重条件.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn荷重条件.Click += new System.EventHandler(this.OnReloadClicked);
		// 
		// tbc作図
		// 
		this.tbc作図.Controls.Add(this.tbp作図);
		this.tbc作図.Location = new System.Drawing.Point(222, 0);
		this.tbc作図.Name = ResourceStringCache.GetString(123387063);
		this.tbc作図.SelectedIndex = 0;
		this.tbc作図.Size = new System.Drawing.Size(170, 84);
		this.tbc作図.TabIndex = 50;
		// 
		// tbp作図
		// 
		this.tbp作図.Controls.Add(this.viewToolStrip);
		this.tbp作図.Location = new System.Drawing.Point(4, 22);
		this.tbp作図.Name = ResourceStringCache.GetString(123387672);
		this.tbp作図.Size = new System.Drawing.Size(162, 58);
		this.tbp作図.TabIndex = 0;
		this.tbp作図.Text = ResourceStringCache.GetString(123369961);
		this.tbp作図.UseVisualStyleBackColor = true;
		// 
		// viewToolStrip
		// 
		this.viewToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.viewToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.viewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.viewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.polylineButton,
        this.btn矩形作図,
        this.toolStripSeparator7,
        this.btn細分化});
		this.viewToolStrip.Location = new System.Drawing.Point(0, 0);
		this.viewToolStrip.Name = ResourceStringCache.GetString(123401581);
		this.viewToolStrip.Padding = new System.Windows.Forms.Padding(0);
		this.viewToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.viewToolStrip.Size = new System.Drawing.Size(162, 58);
		this.viewToolStrip.TabIndex = 8;
		this.viewToolStrip.Text = ResourceStringCache.GetString(123401581);
		// 
		// polylineButton
		// 
		this.polylineButton.AutoSize = false;
		this.polylineButton.CheckOnClick = true;
		this.polylineButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452797))));
		this.polylineButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.polylineButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.polylineButton.Name = ResourceStringCache.GetString(123452703);
		this.polylineButton.Size = new System.Drawing.Size(50, 50);
		this.polylineButton.Text = ResourceStringCache.GetString(123397673);
		this.polylineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.polylineButton.CheckedChanged += new System.EventHandler(this.OnPolylineCheckedChanged);
		// 
		// btn矩形作図
		// 
		this.btn矩形作図.AutoSize = false;
		this.btn矩形作図.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452711))));
		this.btn矩形作図.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn矩形作図.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn矩形作図.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.btn矩形作図.Name = ResourceStringCache.GetString(123452867);
		this.btn矩形作図.Size = new System.Drawing.Size(50, 50);
		this.btn矩形作図.Text = ResourceStringCache.GetString(123369961);
		this.btn矩形作図.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn矩形作図.Click += new System.EventHandler(this.OnPageEditorClicked);
		// 
		// toolStripSeparator7
		// 
		this.toolStripSeparator7.Name = ResourceStringCache.GetString(123394434);
		this.toolStripSeparator7.Size = new System.Drawing.Size(6, 58);
		// 
		// btn細分化
		// 
		this.btn細分化.AutoSize = false;
		this.btn細分化.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringCache.GetString(123452976))));
		this.btn細分化.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.btn細分化.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btn細分化.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		this.btn細分化.Name = ResourceStringCache.GetString(123453145);
		this.btn細分化.Size = new System.Drawing.Size(50, 50);
		this.btn細分化.Text = ResourceStringCache.GetString(123354355);
		this.btn細分化.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.btn細分化.Click += new System.EventHandler(this.OnPointSetEditorClicked);
		// 
		// SelectionToolPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.tbc作図);
		this.Controls.Add(this.tbcValid);
		this.Controls.Add(this.tbc選択);
		this.Name = ResourceStringCache.GetString(123452885);
		this.Size = new System.Drawing.Size(642, 100);
		this.tbc選択.ResumeLayout(false);
		this.tbp選択.ResumeLayout(false);
		this.tbp選択.PerformLayout();
		this.mainToolStrip.ResumeLayout(false);
		this.mainToolStrip.PerformLayout();
		this.tbcValid.ResumeLayout(false);
		this.TP有効無効.ResumeLayout(false);
		this.TP有効無効.PerformLayout();
		this.editToolStrip.ResumeLayout(false);
		this.editToolStrip.PerformLayout();
		this.tbc作図.ResumeLayout(false);
		this.tbp作図.ResumeLayout(false);
		this.tbp作図.PerformLayout();
		this.viewToolStrip.ResumeLayout(false);
		this.viewToolStrip.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion

}
