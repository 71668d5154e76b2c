/*
 * Provides a two-tab tool panel: the first tab holds the drawing-mode toggles, the point list and
 * import, and the second holds undo, redo, apply and clear. The constructor gives the owning form
 * to several static helpers and sets the canvas selection mode. Each mode toggle sends a handler
 * through SetActiveTool, which locks the other mode buttons, and then into
 * PolylineEditor.ApplyMode. Unchecking a toggle, or choosing apply or clear, calls
 * SetActiveTool(null) to unlock and uncheck every mode button. Every SetActiveTool call ends by
 * invalidating the shared canvas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class DrawToolPanel : UserControl
{
	/// <summary>
	/// The owning form; handlers read and replace its PointsBuffer and redraw its Canvas through
	/// it.
	/// </summary>
	private MainForm mainForm;

	public int modeIndex;

	private IContainer components;

	private TabControl drawTabControl;

	private TabPage drawTabPage;

	internal ToolStrip mainToolStrip;

	private ToolStripButton drawButton;

	private ToolStripButton moveButton;

	private ToolStripButton selectButton;

	private ToolStripButton deleteButton;

	private ToolStripButton insertButton;

	private ToolStripSeparator toolSeparator2;

	private ToolStripButton importButton;

	private TabControl editTabControl;

	private TabPage editTabPage;

	internal ToolStrip secondaryToolStrip;

	private ToolStripButton clearButton;

	private ToolStripSeparator editSeparator;

	private ToolStripButton applyButton;

	internal ToolStripButton undoButton;

	internal ToolStripButton redoButton;

	private ToolStripButton pointsButton;

	private ToolStripSeparator toolSeparator1;

	/// <summary>
	/// The owner is stored in static fields of four helpers, so they all act on this form; building
	/// a second panel would point them at the newer owner.
	/// </summary>
	public DrawToolPanel(MainForm owner)
	{
		this.InitializeComponent();
		this.mainForm = owner;
		PolylineEditor.ActiveDocument = owner;
		PointSetEditorForm.SharedState = owner;
		DataPreview.MainForm = owner;
		Recorder.Owner = owner;
		owner.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.Tolerance;
	}

	/// <summary>
	/// Detaches the editor's handlers and hides the overlay before resetting the toolbar, so no
	/// mode keeps reacting to the canvas.
	/// </summary>
	public void ClearToolSelection()
	{
		PolylineEditor.DetachHandlers();
		PolygonOverlay2.EnableWithVertices(false, false);
		this.SetActiveTool(null);
	}

	/// <summary>
	/// With a button, every other mode button and import are disabled, and the active one stays
	/// enabled so it can be unchecked. Checked flags are left alone. With null, all are enabled,
	/// the toggles are unchecked and the overlay is hidden. For example, SetActiveTool(moveButton)
	/// leaves only move enabled among the six mode buttons.
	/// </summary>
	public void SetActiveTool(ToolStripButton activeButton)
	{
		if (activeButton != null)
		{
			if (activeButton != this.drawButton)
			{
				this.drawButton.Enabled = false;
			}
			if (activeButton != this.pointsButton)
			{
				this.pointsButton.Enabled = false;
			}
			if (activeButton != this.moveButton)
			{
				this.moveButton.Enabled = false;
			}
			if (activeButton != this.selectButton)
			{
				this.selectButton.Enabled = false;
			}
			if (activeButton != this.deleteButton)
			{
				this.deleteButton.Enabled = false;
			}
			if (activeButton != this.insertButton)
			{
				this.insertButton.Enabled = false;
			}
			// Import is never passed as the active button, so it is disabled whenever any tool is
			// active.
			this.importButton.Enabled = false;
		}
		else if (activeButton == null)
		{
			this.drawTabControl.Enabled = true;
			this.drawButton.Enabled = true;
			this.pointsButton.Enabled = true;
			this.moveButton.Enabled = true;
			this.selectButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.insertButton.Enabled = true;
			this.importButton.Enabled = true;
			this.drawButton.Checked = false;
			this.moveButton.Checked = false;
			this.selectButton.Checked = false;
			this.deleteButton.Checked = false;
			this.insertButton.Checked = false;
			this.importButton.Checked = false;
			PolygonOverlay2.EnableWithVertices(false, false);
		}
		this.mainForm.Canvas.Invalidate();
	}

	/// <summary>
	/// CheckOnClick has already flipped Checked before Click runs, so true here means the user just
	/// switched drawing on.
	/// </summary>
	private void DrawButton_Click(object sender, EventArgs e)
	{
		if (this.drawButton.Checked)
		{
			if (this.mainForm.PointsBuffer.Count > 0)
			{
				// Starting a new drawing over existing points needs a Yes. Yes swaps in a new
				// empty list; No unchecks the button, leaving the toolbar unchanged.
				if (MessageBox.Show(ResourceStringCache.GetString(123363723), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.mainForm.PointsBuffer = new System.Collections.Generic.List<PointF>();
					this.SetActiveTool(this.drawButton);
					PolylineEditor.ApplyMode(PolylineEditor.EditMode.Draw);
				}
				else
				{
					this.drawButton.Checked = false;
				}
			}
			else
			{
				this.SetActiveTool(this.drawButton);
				PolylineEditor.ApplyMode(PolylineEditor.EditMode.Draw);
			}
		}
		else
		{
			this.SetActiveTool(null);
		}
	}

	private void MoveButton_Click(object sender, EventArgs e)
	{
		if (this.moveButton.Checked)
		{
			this.SetActiveTool(this.moveButton);
			PolylineEditor.ApplyMode(PolylineEditor.EditMode.Move);
			// Unlike the other modes, move also shows the overlay with its vertices.
			PolygonOverlay2.EnableWithVertices(false, true);
		}
		else
		{
			this.SetActiveTool(null);
		}
	}

	private void SelectButton_Click(object sender, EventArgs e)
	{
		if (this.selectButton.Checked)
		{
			this.SetActiveTool(this.selectButton);
			PolylineEditor.ApplyMode(PolylineEditor.EditMode.Select);
		}
		else
		{
			this.SetActiveTool(null);
		}
	}

	private void DeleteButton_Click(object sender, EventArgs e)
	{
		if (this.deleteButton.Checked)
		{
			this.SetActiveTool(this.deleteButton);
			PolylineEditor.ApplyMode(PolylineEditor.EditMode.Delete);
		}
		else
		{
			this.SetActiveTool(null);
		}
	}

	private void InsertButton_Click(object sender, EventArgs e)
	{
		if (this.insertButton.Checked)
		{
			this.SetActiveTool(this.insertButton);
			PolylineEditor.ApplyMode(PolylineEditor.EditMode.Insert);
		}
		else
		{
			this.SetActiveTool(null);
		}
	}

	/// <summary>
	/// Opens a modal list of points and leaves tool state unchanged.
	/// </summary>
	private void PointsButton_Click(object sender, EventArgs e)
	{
		PointListForm dialog = new PointListForm(this.mainForm);
		dialog.ShowDialog(this);
	}

	private void ImportButton_Click(object sender, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.InitialDirectory = ResourceStringCache.GetString(123382590);
		dialog.Filter = ResourceStringCache.GetString(123382730);
		// FilterIndex is 1-based, so this preselects the second filter.
		dialog.FilterIndex = 2;
		dialog.RestoreDirectory = true;
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			try
			{
				// The overlay is hidden before loading, and the view is fitted only after the
				// points are loaded.
				PolygonOverlay2.EnableWithVertices(false, false);
				PolylineEditor.LoadPoints(dialog.FileName);
				ViewFitter.FitViewToData();
			}
			catch (Exception)
			{
			}
		}
	}

	public void Undo(object sender, EventArgs e)
	{
		Recorder.Undo();
		this.mainForm.Canvas.Invalidate();
	}

	private void Redo(object sender, EventArgs e)
	{
		Recorder.Redo();
		this.mainForm.Canvas.Invalidate();
	}

	private void ApplyButton_Click(object sender, EventArgs e)
	{
		// Sorts and then reorders the same buffer list in place, and only then resets the toolbar
		// and view.
		Ordering.Sort(this.mainForm.PointsBuffer);
		Ordering.Reorder(this.mainForm.PointsBuffer);
		this.SetActiveTool(null);
		ChartViewModes.ResetView();
		PolygonOverlay2.Disable();
	}

	private void ClearButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show(ResourceStringCache.GetString(123438273), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
		{
			// A Yes swaps in a new empty list. The empty state is saved to the recorder only after
			// the toolbar is reset.
			this.mainForm.PointsBuffer = new System.Collections.Generic.List<PointF>();
			this.SetActiveTool(null);
			Recorder.SaveState();
			ChartViewModes.ResetView();
		}
		// Runs on both Yes and No, so the overlay is always hidden.
		PolygonOverlay2.Disable();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Places the draw tab at x 0 (343 wide) and the edit tab at x 345, side by side. Every mode
	/// toggle except points uses CheckOnClick.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DrawToolPanel));
		this.drawTabControl = new TabControl();
		this.drawTabPage = new TabPage();
		this.mainToolStrip = new ToolStrip();
		this.drawButton = new ToolStripButton();
		this.pointsButton = new ToolStripButton();
		this.toolSeparator1 = new ToolStripSeparator();
		this.moveButton = new ToolStripButton();
		this.selectButton = new ToolStripButton();
		this.deleteButton = new ToolStripButton();
		this.insertButton = new ToolStripButton();
		this.toolSeparator2 = new ToolStripSeparator();
		this.importButton = new ToolStripButton();
		this.editTabControl = new TabControl();
		this.editTabPage = new TabPage();
		this.secondaryToolStrip = new ToolStrip();
		this.undoButton = new ToolStripButton();
		this.redoButton = new ToolStripButton();
		this.editSeparator = new ToolStripSeparator();
		this.applyButton = new ToolStripButton();
		this.clearButton = new ToolStripButton();
		this.drawTabControl.SuspendLayout();
		this.drawTabPage.SuspendLayout();
		this.mainToolStrip.SuspendLayout();
		this.editTabControl.SuspendLayout();
		this.editTabPage.SuspendLayout();
		this.secondaryToolStrip.SuspendLayout();
		base.SuspendLayout();
		this.drawTabControl.Controls.Add(this.drawTabPage);
		this.drawTabControl.Location = new System.Drawing.Point(0, 0);
		this.drawTabControl.Name = ResourceStringCache.GetString(123346614);
		this.drawTabControl.SelectedIndex = 0;
		this.drawTabControl.Size = new System.Drawing.Size(343, 85);
		this.drawTabControl.TabIndex = 43;
		this.drawTabPage.Controls.Add(this.mainToolStrip);
		this.drawTabPage.Location = new System.Drawing.Point(4, 22);
		this.drawTabPage.Name = ResourceStringCache.GetString(123450158);
		this.drawTabPage.Size = new System.Drawing.Size(335, 59);
		this.drawTabPage.TabIndex = 0;
		this.drawTabPage.Text = ResourceStringCache.GetString(123346169);
		this.drawTabPage.UseVisualStyleBackColor = true;
		this.mainToolStrip.BackColor = Color.WhiteSmoke;
		this.mainToolStrip.Dock = DockStyle.Fill;
		this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.mainToolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.drawButton,
			this.pointsButton,
			this.toolSeparator1,
			this.moveButton,
			this.selectButton,
			this.deleteButton,
			this.insertButton,
			this.toolSeparator2,
			this.importButton
		});
		this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
		this.mainToolStrip.Name = ResourceStringCache.GetString(123401581);
		this.mainToolStrip.Padding = new Padding(0);
		this.mainToolStrip.RenderMode = ToolStripRenderMode.System;
		this.mainToolStrip.Size = new System.Drawing.Size(335, 59);
		this.mainToolStrip.TabIndex = 8;
		this.mainToolStrip.Text = ResourceStringCache.GetString(123401581);
		this.drawButton.AutoSize = false;
		this.drawButton.CheckOnClick = true;
		this.drawButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123438319));
		this.drawButton.ImageScaling = ToolStripItemImageScaling.None;
		this.drawButton.ImageTransparentColor = Color.Magenta;
		this.drawButton.Margin = new Padding(0, 0, 0, 2);
		this.drawButton.Name = ResourceStringCache.GetString(123438321);
		this.drawButton.Size = new System.Drawing.Size(45, 50);
		this.drawButton.Text = ResourceStringCache.GetString(123438209);
		this.drawButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.drawButton.Click += new EventHandler(this.DrawButton_Click);
		this.pointsButton.AutoSize = false;
		this.pointsButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123452976));
		this.pointsButton.ImageScaling = ToolStripItemImageScaling.None;
		this.pointsButton.ImageTransparentColor = Color.Magenta;
		this.pointsButton.Margin = new Padding(0, 0, 0, 2);
		this.pointsButton.Name = ResourceStringCache.GetString(123453145);
		this.pointsButton.Size = new System.Drawing.Size(45, 50);
		this.pointsButton.Text = ResourceStringCache.GetString(123371952);
		this.pointsButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.pointsButton.Click += new EventHandler(this.PointsButton_Click);
		this.toolSeparator1.Name = ResourceStringCache.GetString(123375341);
		this.toolSeparator1.Size = new System.Drawing.Size(6, 59);
		this.moveButton.AutoSize = false;
		this.moveButton.CheckOnClick = true;
		this.moveButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123452208));
		this.moveButton.ImageScaling = ToolStripItemImageScaling.None;
		this.moveButton.ImageTransparentColor = Color.Magenta;
		this.moveButton.Name = ResourceStringCache.GetString(123452380);
		this.moveButton.Size = new System.Drawing.Size(45, 50);
		this.moveButton.Text = ResourceStringCache.GetString(123345058);
		this.moveButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.moveButton.Click += new EventHandler(this.MoveButton_Click);
		this.selectButton.AutoSize = false;
		this.selectButton.CheckOnClick = true;
		this.selectButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123452390));
		this.selectButton.ImageScaling = ToolStripItemImageScaling.None;
		this.selectButton.ImageTransparentColor = Color.Magenta;
		this.selectButton.Name = ResourceStringCache.GetString(123452295);
		this.selectButton.Size = new System.Drawing.Size(45, 50);
		this.selectButton.Text = ResourceStringCache.GetString(123345224);
		this.selectButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.selectButton.Click += new EventHandler(this.SelectButton_Click);
		this.deleteButton.AutoSize = false;
		this.deleteButton.CheckOnClick = true;
		this.deleteButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123452334));
		this.deleteButton.ImageScaling = ToolStripItemImageScaling.None;
		this.deleteButton.ImageTransparentColor = Color.Magenta;
		this.deleteButton.Name = ResourceStringCache.GetString(123451471);
		this.deleteButton.Size = new System.Drawing.Size(45, 50);
		this.deleteButton.Text = ResourceStringCache.GetString(123372384);
		this.deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
		this.insertButton.AutoSize = false;
		this.insertButton.CheckOnClick = true;
		this.insertButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123451478));
		this.insertButton.ImageScaling = ToolStripItemImageScaling.None;
		this.insertButton.ImageTransparentColor = Color.Magenta;
		this.insertButton.Name = ResourceStringCache.GetString(123451505);
		this.insertButton.Size = new System.Drawing.Size(45, 50);
		this.insertButton.Text = ResourceStringCache.GetString(123346300);
		this.insertButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.insertButton.Click += new EventHandler(this.InsertButton_Click);
		this.toolSeparator2.Name = ResourceStringCache.GetString(123394434);
		this.toolSeparator2.Size = new System.Drawing.Size(6, 59);
		this.importButton.AutoSize = false;
		this.importButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123438238));
		this.importButton.ImageScaling = ToolStripItemImageScaling.None;
		this.importButton.ImageTransparentColor = Color.Magenta;
		this.importButton.Name = ResourceStringCache.GetString(123438266);
		this.importButton.Size = new System.Drawing.Size(45, 50);
		this.importButton.Text = ResourceStringCache.GetString(123452441);
		this.importButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.importButton.Click += new EventHandler(this.ImportButton_Click);
		this.editTabControl.Controls.Add(this.editTabPage);
		this.editTabControl.Location = new System.Drawing.Point(345, 1);
		this.editTabControl.Name = ResourceStringCache.GetString(123449492);
		this.editTabControl.SelectedIndex = 0;
		this.editTabControl.Size = new System.Drawing.Size(208, 84);
		this.editTabControl.TabIndex = 45;
		this.editTabPage.Controls.Add(this.secondaryToolStrip);
		this.editTabPage.Location = new System.Drawing.Point(4, 22);
		this.editTabPage.Name = ResourceStringCache.GetString(123450065);
		this.editTabPage.Size = new System.Drawing.Size(200, 58);
		this.editTabPage.TabIndex = 0;
		this.editTabPage.Text = ResourceStringCache.GetString(123361178);
		this.editTabPage.UseVisualStyleBackColor = true;
		this.secondaryToolStrip.BackColor = Color.WhiteSmoke;
		this.secondaryToolStrip.Dock = DockStyle.Fill;
		this.secondaryToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.secondaryToolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.undoButton,
			this.redoButton,
			this.editSeparator,
			this.applyButton,
			this.clearButton
		});
		this.secondaryToolStrip.Location = new System.Drawing.Point(0, 0);
		this.secondaryToolStrip.Name = ResourceStringCache.GetString(123396032);
		this.secondaryToolStrip.Padding = new Padding(0);
		this.secondaryToolStrip.RenderMode = ToolStripRenderMode.System;
		this.secondaryToolStrip.Size = new System.Drawing.Size(200, 58);
		this.secondaryToolStrip.TabIndex = 8;
		this.secondaryToolStrip.Text = ResourceStringCache.GetString(123396032);
		this.undoButton.AutoSize = false;
		this.undoButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123450082));
		this.undoButton.ImageScaling = ToolStripItemImageScaling.None;
		this.undoButton.ImageTransparentColor = Color.Magenta;
		this.undoButton.Name = ResourceStringCache.GetString(123449995);
		this.undoButton.Size = new System.Drawing.Size(45, 50);
		this.undoButton.Text = ResourceStringCache.GetString(123354334);
		this.undoButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.undoButton.Click += new EventHandler(this.Undo);
		this.redoButton.AutoSize = false;
		this.redoButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123450010));
		this.redoButton.ImageScaling = ToolStripItemImageScaling.None;
		this.redoButton.ImageTransparentColor = Color.Magenta;
		this.redoButton.Name = ResourceStringCache.GetString(123450019);
		this.redoButton.Size = new System.Drawing.Size(45, 50);
		this.redoButton.Text = ResourceStringCache.GetString(123450034);
		this.redoButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.redoButton.Click += new EventHandler(this.Redo);
		this.editSeparator.Name = ResourceStringCache.GetString(123395131);
		this.editSeparator.Size = new System.Drawing.Size(6, 58);
		this.applyButton.AutoSize = false;
		this.applyButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123450191));
		this.applyButton.ImageScaling = ToolStripItemImageScaling.None;
		this.applyButton.ImageTransparentColor = Color.Magenta;
		this.applyButton.Name = ResourceStringCache.GetString(123450199);
		this.applyButton.Size = new System.Drawing.Size(55, 50);
		this.applyButton.Text = ResourceStringCache.GetString(123383811);
		this.applyButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.applyButton.Click += new EventHandler(this.ApplyButton_Click);
		this.clearButton.AutoSize = false;
		this.clearButton.Image = (Image)resources.GetObject(ResourceStringCache.GetString(123450213));
		this.clearButton.ImageScaling = ToolStripItemImageScaling.None;
		this.clearButton.ImageTransparentColor = Color.Magenta;
		this.clearButton.Margin = new Padding(0, 0, 0, 2);
		this.clearButton.Name = ResourceStringCache.GetString(123450125);
		this.clearButton.Size = new System.Drawing.Size(45, 50);
		this.clearButton.Text = ResourceStringCache.GetString(123374899);
		this.clearButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.clearButton.Click += new EventHandler(this.ClearButton_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.editTabControl);
		base.Controls.Add(this.drawTabControl);
		base.Name = ResourceStringCache.GetString(123438412);
		base.Size = new System.Drawing.Size(712, 102);
		this.drawTabControl.ResumeLayout(false);
		this.drawTabPage.ResumeLayout(false);
		this.drawTabPage.PerformLayout();
		this.mainToolStrip.ResumeLayout(false);
		this.mainToolStrip.PerformLayout();
		this.editTabControl.ResumeLayout(false);
		this.editTabPage.ResumeLayout(false);
		this.editTabPage.PerformLayout();
		this.secondaryToolStrip.ResumeLayout(false);
		this.secondaryToolStrip.PerformLayout();
		base.ResumeLayout(false);
	}
}
