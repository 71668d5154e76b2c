/*
 * Hosts a small tool window that adds objects to the owner's canvas from typed values, in one of
 * three modes chosen by tab. Tab 0 takes two coordinate pairs and hands them to
 * PolygonTool.OnCanvasMouseUp, tab 1 adds points one at a time to Owner.SelectionPoints, and tab 2
 * wraps the current points in a Shape added to Owner.ExtraSections. The modes share
 * Owner.SelectionPoints, replaced with a fresh list on every tab change, and
 * Owner.SelectTool.ShapeName, kept in step with the three name combos. Owner must be assigned
 * before the form loads, because Load, FormClosed and most handlers use it. Load puts the owner
 * into the add-object tool state, and FormClosed reverses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PointEntryForm : Form {
	public new MainForm Owner;
	private IContainer components;
	private Button okButton;
	private Button cancelButton;
	private Label pointLabel;
	private TabPage pointPage;
	internal TextBox pointInput;
	private GroupBox pointGroup;
	private TabPage entryPage;
	private TabPage shapePage;
	private GroupBox shapeGroup;
	private Label spacingLabel;
	private Label toleranceLabel;
	private Label sidesLabel;
	private GroupBox offsetGroup;
	private Label yOffsetLabel;
	private Label xOffsetLabel;
	private GroupBox entryGroup;
	private Label entryLabel;
	internal TextBox entryInput;
	internal TabControl modeTabs;
	internal NumericUpDown sidesInput;
	internal NumericUpDown toleranceInput;
	internal NumericUpDown spacingInput;
	internal NumericUpDown yOffsetInput;
	internal NumericUpDown xOffsetInput;
	internal Label entryNameLabel;
	internal Label pointNameLabel;
	internal Label shapeNameLabel;
	internal ComboBox entryNameCombo;
	internal ComboBox pointNameCombo;
	internal ComboBox shapeNameCombo;
	internal CheckBox closedCheck;
	internal CheckBox filledCheck;
	private Button redoButton;
	private Button undoButton;

	public PointEntryForm(int indice) {
		InitializeComponent();
		// Load calls the tab handler itself, so the chosen tab's height, mode and undo state apply
		// whether or not this assignment raises SelectedIndexChanged.
		this.modeTabs.SelectedIndex = indice;
	}

	private void PointEntryForm_Load(object obj, EventArgs ev) {
		this.Location = new Point(this.Owner.MenuAnchor.X - 200, this.Owner.MenuAnchor.Y);
		this.Owner.SelectTool.ActiveTool = ShapeToolbar.ToolKind.AddObject;

		PolygonSelector.Deactivate();
		this.Owner.ShowSelectionItem.Checked = true;
		this.Owner.SelectTool.EditApplyButton.Enabled = false;

		// Calling the handler directly applies the starting tab's mode and resets the shared point
		// list before any input is typed.
		this.ModeTabs_SelectedIndexChanged(null, null);

		this.FillNameLists();
		// Widening the ranges to the full decimal span means the designer minimums no longer clamp
		// what the user types.
		this.toleranceInput.Minimum = decimal.MinValue;
		this.toleranceInput.Maximum = decimal.MaxValue;

		this.sidesInput.Minimum = decimal.MinValue;
		this.toleranceInput.Maximum = decimal.MaxValue;

		this.xOffsetInput.Minimum = decimal.MinValue;
		this.xOffsetInput.Maximum = decimal.MaxValue;

		this.yOffsetInput.Minimum = decimal.MinValue;
		this.yOffsetInput.Maximum = decimal.MaxValue;
	}

	private void PointEntryForm_FormClosed(object sender, FormClosedEventArgs ev) {
		this.Owner.SelectTool.ActiveTool = ShapeToolbar.ToolKind.None;
		this.Owner.ShowSelectionItem.Checked = false;
		this.Owner.SelectTool.EditApplyButton.Enabled = true;

		// Besides undoing Load's changes, closing drops any half-entered points and returns the
		// canvas to selection mode with its own mouse handlers.
		this.Owner.SelectionPoints.Clear();
		StatusUpdater.UpdateStatusText();
		this.Owner.Canvas.mSelecting = false;
		PolygonSelector.Activate(true, true, true, true);
		PolygonTool.ResetMouseHandlers();
	}

	private void FillNameLists() {
		this.entryNameCombo.Items.Clear();
		this.pointNameCombo.Items.Clear();
		this.shapeNameCombo.Items.Clear();

		// Seeding one default name guarantees that index 0 exists for the fallback selection
		// below.
		if (this.Owner.UsedNames.Count == 0)
			this.Owner.UsedNames.Add(ResourceStringCache.GetString(123384335));

		foreach (string nodeName in this.Owner.UsedNames) {
			this.entryNameCombo.Items.Add(nodeName);
			this.pointNameCombo.Items.Add(nodeName);
			this.shapeNameCombo.Items.Add(nodeName);
		}

		// FindString matches by prefix and returns the first hit. All three combos hold the same
		// items in the same order, so this one index is valid for all of them.
		int index = this.entryNameCombo.FindString(this.Owner.CurrentName);
		if (index != -1) {
			this.entryNameCombo.SelectedIndex = index;
			this.pointNameCombo.SelectedIndex = index;
			this.shapeNameCombo.SelectedIndex = index;
		}
		else {
			this.entryNameCombo.SelectedIndex = 0;
			this.pointNameCombo.SelectedIndex = 0;
			this.shapeNameCombo.SelectedIndex = 0;
		}
		// A new shape takes the name the combos now show, also where selecting it changed no text
		// and so raised no TextChanged.
		this.Owner.SelectTool.ShapeName = this.entryNameCombo.Text;
	}

	/// <summary>
	/// Each combo gains the name only if it lacks it, then selects it, which raises the TextChanged
	/// handlers that copy it to ShapeName. Only the combo items change, not Owner.UsedNames, so the
	/// next FillNameLists rebuilds the lists from UsedNames alone.
	/// </summary>
	public void AddShapeName(string nodeName) {
		if (!this.entryNameCombo.Items.Contains(nodeName))
			this.entryNameCombo.Items.Add(nodeName);
		if (!this.pointNameCombo.Items.Contains(nodeName))
			this.pointNameCombo.Items.Add(nodeName);
		if (!this.shapeNameCombo.Items.Contains(nodeName))
			this.shapeNameCombo.Items.Add(nodeName);

		this.entryNameCombo.SelectedItem = nodeName;
		this.pointNameCombo.SelectedItem = nodeName;
		this.shapeNameCombo.SelectedItem = nodeName;
	}

	private void NameCombo_KeyPress(object sender, KeyPressEventArgs ev) {
		// Setting Handled to true drops the key. Only letters, digits, backspace, space and the
		// listed punctuation codes reach the combo that wires this handler.
		ev.Handled = !(  char.IsLetter(ev.KeyChar)
					  || char.IsNumber(ev.KeyChar)
					  || ev.KeyChar == 0x08
					  || ev.KeyChar == 0x20
					  || ev.KeyChar == 0x5F
					  || ev.KeyChar == 0x2D
					  || ev.KeyChar == 0x28
					  || ev.KeyChar == 0x29
					  || ev.KeyChar == 0x3D
					  || ev.KeyChar == 0x25
					  || ev.KeyChar == 0x2E);
	}

	private void PointEntryForm_MouseEnter(object sender, EventArgs ev) {
		// Clearing the selection keeps the KeyUp and MouseUp handlers from treating leftover
		// selected text as a new selection.
		this.Focus();
		this.entryInput.SelectionLength = 0;
		this.pointInput.SelectionLength = 0;
	}

	private void ModeTabs_SelectedIndexChanged(object sender, EventArgs ev) {
		// A new list discards points from the previous mode.
		this.Owner.SelectionPoints = new List<PointF>();
		this.Owner.Canvas.ContextMenuStrip = null;
		this.FillNameLists();

		switch (this.modeTabs.SelectedIndex) {
			case 0:
				this.Height = 250;
				PolygonTool.SetMode(PolygonTool.InputMode.Line);
				this.undoButton.Enabled = false;
				this.redoButton.Enabled = false;
				break;
			case 1:
				this.Height = 320;
				// Checking the box raises CheckedChanged only if it was unchecked. Both check
				// boxes write the same PolygonTool.BuildPathOnInput flag, so the box changed last
				// decides it.
				this.closedCheck.Checked = true;
				PolygonTool.SetMode(PolygonTool.InputMode.Polygon);
				// Undo and redo are enabled only in the point-by-point mode.
				this.undoButton.Enabled = true;
				this.redoButton.Enabled = true;
				break;
			case 2:
				this.Height = 430;
				this.filledCheck.Checked = true;
				PolygonTool.SetMode(PolygonTool.InputMode.Parametric);
				this.undoButton.Enabled = false;
				this.redoButton.Enabled = false;
				break;
		}
		this.Owner.Canvas.Invalidate();
	}

	/// <summary>
	/// Typed or selected names reach SelectTool.ShapeName through these three handlers, and
	/// whichever fires last wins.
	/// </summary>
	private void EntryNameCombo_TextChanged(object sender, EventArgs ev) {
		this.Owner.SelectTool.ShapeName = this.entryNameCombo.Text;
	}

	private void PointNameCombo_TextChanged(object sender, EventArgs ev) {
		this.Owner.SelectTool.ShapeName = this.pointNameCombo.Text;
	}

	private void ShapeNameCombo_TextChanged(object sender, EventArgs ev) {
		this.Owner.SelectTool.ShapeName = this.shapeNameCombo.Text;
	}

	private void ClosedCheck_CheckedChanged(object sender, EventArgs ev) {
		PolygonTool.BuildPathOnInput = this.closedCheck.Checked;
		this.Owner.Canvas.Invalidate();
	}

	private void FilledCheck_CheckedChanged(object sender, EventArgs ev) {
		PolygonTool.BuildPathOnInput = this.filledCheck.Checked;

		// Segments are rebuilt only once more than two points exist.
		if (this.Owner.SelectionPoints.Count > 2)
			this.Owner.Segments = SegmentFactory.BuildSegments(this.Owner.SelectionPoints);
		this.Owner.Canvas.Invalidate();
	}

	private void SidesInput_ValueChanged(object sender, EventArgs ev) {
		// A value of exactly 4 picks one label pair and a spacing of 20. Any other value picks the
		// other pair and 90. When the spacing actually changes, SpacingInput_ValueChanged builds
		// the shape too. For example, going from 4 to 5 moves spacing from 20 to 90, so
		// BuildShapeFromInputs runs twice.
		if (this.sidesInput.Value == 4) {
			this.toleranceLabel.Text = ResourceStringCache.GetString(123346544);
			this.spacingLabel.Text = ResourceStringCache.GetString(123346433);
			this.spacingInput.Value = 20;
		}
		else {
			this.toleranceLabel.Text = ResourceStringCache.GetString(123346448);
			this.spacingLabel.Text = ResourceStringCache.GetString(123346471);
			this.spacingInput.Value = 90;
		}
		PolygonTool.BuildShapeFromInputs();
	}

	private void ToleranceInput_ValueChanged(object sender, EventArgs ev) {
		PolygonTool.BuildShapeFromInputs();
	}

	private void SpacingInput_ValueChanged(object sender, EventArgs ev) {
		PolygonTool.BuildShapeFromInputs();
	}

	private void XOffsetInput_ValueChanged(object sender, EventArgs ev) {
		PolygonTool.BuildShapeFromInputs();
	}

	private void YOffsetInput_ValueChanged(object sender, EventArgs ev) {
		PolygonTool.BuildShapeFromInputs();
	}

	private void EntryInput_MouseMove(object sender, MouseEventArgs ev) {
		// Only when text is selected are history tracking turned off, the box tinted and the whole
		// text selected, so the next keystrokes replace the full coordinate pair.
		if (this.entryInput.SelectionLength > 0) {
			HistoryHelper.IsTracking = false;
			this.Owner.Canvas.Invalidate();
			this.entryInput.BackColor = Color.MistyRose;
			this.entryInput.SelectAll();
		}
	}

	private void EntryInput_KeyUp(object sender, KeyEventArgs ev) {
		if (this.entryInput.SelectionLength > 0) {
			HistoryHelper.IsTracking = false;
			this.Owner.Canvas.Invalidate();
			this.entryInput.BackColor = Color.MistyRose;
			this.entryInput.SelectAll();
		}
	}

	private void PointInput_MouseUp(object sender, MouseEventArgs ev) {
		if (this.pointInput.SelectionLength > 0) {
			HistoryHelper.IsTracking = false;
			this.Owner.Canvas.Invalidate();
			this.pointInput.BackColor = Color.MistyRose;
			this.pointInput.SelectAll();
		}
	}
	
	private void PointInput_KeyUp(object sender, KeyEventArgs ev) {
		if (this.pointInput.SelectionLength > 0) {
			HistoryHelper.IsTracking = false;
			this.Owner.Canvas.Invalidate();
			this.pointInput.BackColor = Color.MistyRose;
			this.pointInput.SelectAll();
		}
	}

	private void OkButton_Click(object sender, EventArgs ev) {
		// The coordinate tabs read "x, y". For example, "1.5, 2" splits into "1.5" and " 2", which
		// parse with the current culture. Fewer than two parts or an unparsable number throws, and
		// the catch resets the text without adding a point. Parts after the second are ignored.
		switch (this.modeTabs.SelectedIndex) {
			case 0:
				try {
					string[] coords = this.entryInput.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					// Parsing both values before Add means a bad value throws before the shared
					// list changes.
					Convert.ToSingle(coords[0]);
					Convert.ToSingle(coords[1]);
					this.Owner.SelectionPoints.Add(new PointF(Convert.ToSingle(coords[0]), Convert.ToSingle(coords[1])));
					// The second point completes the entry, so OnCanvasMouseUp finishes it as a
					// mouse release would, and the tint is cleared.
					if (this.Owner.SelectionPoints.Count == 2) {
						PolygonTool.OnCanvasMouseUp(null, null);
						this.entryInput.BackColor = SystemColors.GradientActiveCaption;
					}
					this.entryInput.Text = ResourceStringCache.GetString(123346484);
					this.entryInput.SelectAll();
				}
				catch (Exception) {
					this.entryInput.Text = ResourceStringCache.GetString(123346484);
					this.entryInput.SelectAll();
				}
				break;
			case 1:
				try {
					string[] coords = this.pointInput.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					Convert.ToSingle(coords[0]);
					Convert.ToSingle(coords[1]);
					this.Owner.SelectionPoints.Add(new PointF(Convert.ToSingle(coords[0]), Convert.ToSingle(coords[1])));

					if (this.Owner.SelectionPoints.Count > 2) {
						// When a point after the second exactly equals the first, SelectTool.Undo
						// is called.
						if (this.Owner.SelectionPoints[0].Equals(this.Owner.SelectionPoints[this.Owner.SelectionPoints.Count - 1])) {
							this.Owner.SelectTool.Undo();
                        }
					}
					this.pointInput.Text = ResourceStringCache.GetString(123346484);
					this.pointInput.SelectAll();
				}
				catch (Exception) {
					this.pointInput.Text = ResourceStringCache.GetString(123346484);
					this.pointInput.SelectAll();
				}
				break;
			case 2:
				string nodeName = this.shapeNameCombo.Text;
				string type = ResourceStringCache.GetString(123351473);
				// The type string depends on the shared BuildPathOnInput flag, set by whichever
				// check box changed last.
				if (PolygonTool.BuildPathOnInput) {
					type = ResourceStringCache.GetString(123385470);
				}
				Shape node = new Shape(type, nodeName, this.Owner.SelectionPoints, true, PolygonTool.BuildPathOnInput, ChartViewModes.GrayColor, 0f, 2f, false);
				this.Owner.ExtraSections.Add(node);
				// The new shape goes to ColorSettings only while a form with that name is open.
				if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null)
					this.Owner.ColorSettings.AddEntryNode(node);
				// The owner gets a fresh list, so later points do not go into the list passed to
				// the new shape.
				this.Owner.SelectionPoints = new List<PointF>();
				this.AddShapeName(nodeName);
				this.shapeNameCombo.SelectedItem = nodeName;
				// Setting the index to the tab already shown raises no event, so the handler is
				// called directly to reset points, names and mode.
				this.modeTabs.SelectedIndex = 2;
				this.ModeTabs_SelectedIndexChanged(null, null);
				break;
		}
		this.Owner.Canvas.Invalidate();
	}

	private void CancelButton_Click(object sender, EventArgs ev) {
		this.Close();
	}

	private void UndoButton_Click(object sender, EventArgs ev) {
		PolygonTool.Undo();
	}

	private void RedoButton_Click(object sender, EventArgs ev) {
		PolygonTool.Redo();
	}
	
	private void ModeTabs_KeyDown(object sender, KeyEventArgs ev) {
		// Escape calls SelectTool.Undo and clears the highlight on the point input.
		if (ev.KeyData == Keys.Escape) {
			this.Owner.SelectTool.Undo();
			this.pointInput.BackColor = SystemColors.GradientActiveCaption;
        }
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (this.components != null)) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointEntryForm));
		this.pointInput = new System.Windows.Forms.TextBox();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.pointLabel = new System.Windows.Forms.Label();
		this.modeTabs = new System.Windows.Forms.TabControl();
		this.entryPage = new System.Windows.Forms.TabPage();
		this.entryGroup = new System.Windows.Forms.GroupBox();
		this.entryLabel = new System.Windows.Forms.Label();
		this.entryInput = new System.Windows.Forms.TextBox();
		this.entryNameLabel = new System.Windows.Forms.Label();
		this.entryNameCombo = new System.Windows.Forms.ComboBox();
		this.pointPage = new System.Windows.Forms.TabPage();
		this.pointNameLabel = new System.Windows.Forms.Label();
		this.pointNameCombo = new System.Windows.Forms.ComboBox();
		this.pointGroup = new System.Windows.Forms.GroupBox();
		this.closedCheck = new System.Windows.Forms.CheckBox();
		this.shapePage = new System.Windows.Forms.TabPage();
		this.shapeNameLabel = new System.Windows.Forms.Label();
		this.shapeNameCombo = new System.Windows.Forms.ComboBox();
		this.shapeGroup = new System.Windows.Forms.GroupBox();
		this.filledCheck = new System.Windows.Forms.CheckBox();
		this.offsetGroup = new System.Windows.Forms.GroupBox();
		this.yOffsetLabel = new System.Windows.Forms.Label();
		this.xOffsetLabel = new System.Windows.Forms.Label();
		this.yOffsetInput = new System.Windows.Forms.NumericUpDown();
		this.xOffsetInput = new System.Windows.Forms.NumericUpDown();
		this.sidesInput = new System.Windows.Forms.NumericUpDown();
		this.toleranceInput = new System.Windows.Forms.NumericUpDown();
		this.spacingLabel = new System.Windows.Forms.Label();
		this.toleranceLabel = new System.Windows.Forms.Label();
		this.spacingInput = new System.Windows.Forms.NumericUpDown();
		this.sidesLabel = new System.Windows.Forms.Label();
		this.redoButton = new System.Windows.Forms.Button();
		this.undoButton = new System.Windows.Forms.Button();
		this.modeTabs.SuspendLayout();
		this.entryPage.SuspendLayout();
		this.entryGroup.SuspendLayout();
		this.pointPage.SuspendLayout();
		this.pointGroup.SuspendLayout();
		this.shapePage.SuspendLayout();
		this.shapeGroup.SuspendLayout();
		this.offsetGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.yOffsetInput)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.xOffsetInput)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sidesInput)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.toleranceInput)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spacingInput)).BeginInit();
		this.SuspendLayout();
		// 
		// pointInput
		// 
		this.pointInput.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		this.pointInput.Location = new System.Drawing.Point(83, 23);
		this.pointInput.Name = "pointInput";
		this.pointInput.Size = new System.Drawing.Size(121, 20);
		this.pointInput.TabIndex = 2;
		this.pointInput.Text = "0.000000, 0.000000";
		this.pointInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.pointInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PointInput_KeyUp);
		this.pointInput.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PointInput_MouseUp);
		// 
		// okButton
		// 
		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.okButton.Location = new System.Drawing.Point(160, 359);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 129;
		this.okButton.Text = "OK";
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.OkButton_Click);
		// 
		// cancelButton
		// 
		this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(79, 359);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 130;
		this.cancelButton.Text = "Cancel";
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		// 
		// pointLabel
		// 
		this.pointLabel.AutoSize = true;
		this.pointLabel.Location = new System.Drawing.Point(6, 27);
		this.pointLabel.Name = "pointLabel";
		this.pointLabel.Size = new System.Drawing.Size(71, 13);
		this.pointLabel.TabIndex = 1;
		this.pointLabel.Text = "Coordinates:";
		// 
		// modeTabs
		// 
		this.modeTabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
		this.modeTabs.Controls.Add(this.entryPage);
		this.modeTabs.Controls.Add(this.pointPage);
		this.modeTabs.Controls.Add(this.shapePage);
		this.modeTabs.Location = new System.Drawing.Point(6, 12);
		this.modeTabs.Name = "modeTabs";
		this.modeTabs.SelectedIndex = 0;
		this.modeTabs.Size = new System.Drawing.Size(248, 331);
		this.modeTabs.TabIndex = 136;
		this.modeTabs.SelectedIndexChanged += new System.EventHandler(this.ModeTabs_SelectedIndexChanged);
		this.modeTabs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModeTabs_KeyDown);
		// 
		// entryPage
		// 
		this.entryPage.BackColor = System.Drawing.SystemColors.Window;
		this.entryPage.Controls.Add(this.entryGroup);
		this.entryPage.Controls.Add(this.entryNameLabel);
		this.entryPage.Controls.Add(this.entryNameCombo);
		this.entryPage.Location = new System.Drawing.Point(4, 22);
		this.entryPage.Name = "entryPage";
		this.entryPage.Padding = new System.Windows.Forms.Padding(3);
		this.entryPage.Size = new System.Drawing.Size(240, 305);
		this.entryPage.TabIndex = 1;
		this.entryPage.Text = "Marker";
		// 
		// entryGroup
		// 
		this.entryGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
		this.entryGroup.Controls.Add(this.entryLabel);
		this.entryGroup.Controls.Add(this.entryInput);
		this.entryGroup.Location = new System.Drawing.Point(12, 8);
		this.entryGroup.Name = "entryGroup";
		this.entryGroup.Size = new System.Drawing.Size(216, 250);
		this.entryGroup.TabIndex = 137;
		this.entryGroup.TabStop = false;
		this.entryGroup.Text = ResourceStringCache.GetString(123374263);
		// 
		// entryLabel
		// 
		this.entryLabel.AutoSize = true;
		this.entryLabel.Location = new System.Drawing.Point(6, 27);
		this.entryLabel.Name = "entryLabel";
		this.entryLabel.Size = new System.Drawing.Size(71, 13);
		this.entryLabel.TabIndex = 1;
		this.entryLabel.Text = "Coordinates:";
		// 
		// entryInput
		// 
		this.entryInput.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		this.entryInput.Location = new System.Drawing.Point(83, 23);
		this.entryInput.Name = "entryInput";
		this.entryInput.Size = new System.Drawing.Size(121, 20);
		this.entryInput.TabIndex = 0;
		this.entryInput.Text = "0.000000, 0.000000";
		this.entryInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.entryInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EntryInput_KeyUp);
		this.entryInput.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EntryInput_MouseMove);
		// 
		// entryNameLabel
		// 
		this.entryNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.entryNameLabel.AutoSize = true;
		this.entryNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.entryNameLabel.Location = new System.Drawing.Point(18, 274);
		this.entryNameLabel.Name = "entryNameLabel";
		this.entryNameLabel.Size = new System.Drawing.Size(83, 13);
		this.entryNameLabel.TabIndex = 153;
		this.entryNameLabel.Text = "Ground Name:";
		// 
		// entryNameCombo
		// 
		this.entryNameCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.entryNameCombo.FormattingEnabled = true;
		this.entryNameCombo.Location = new System.Drawing.Point(111, 270);
		this.entryNameCombo.Name = "entryNameCombo";
		this.entryNameCombo.Size = new System.Drawing.Size(105, 21);
		this.entryNameCombo.TabIndex = 152;
		this.entryNameCombo.TextChanged += new System.EventHandler(this.EntryNameCombo_TextChanged);
		this.entryNameCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NameCombo_KeyPress);
		// 
		// pointPage
		// 
		this.pointPage.BackColor = System.Drawing.SystemColors.Window;
		this.pointPage.Controls.Add(this.pointNameLabel);
		this.pointPage.Controls.Add(this.pointNameCombo);
		this.pointPage.Controls.Add(this.pointGroup);
		this.pointPage.Location = new System.Drawing.Point(4, 22);
		this.pointPage.Name = "pointPage";
		this.pointPage.Size = new System.Drawing.Size(240, 305);
		this.pointPage.TabIndex = 0;
		this.pointPage.Text = "Laser";
		// 
		// pointNameLabel
		// 
		this.pointNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.pointNameLabel.AutoSize = true;
		this.pointNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.pointNameLabel.Location = new System.Drawing.Point(18, 274);
		this.pointNameLabel.Name = "pointNameLabel";
		this.pointNameLabel.Size = new System.Drawing.Size(83, 13);
		this.pointNameLabel.TabIndex = 155;
		this.pointNameLabel.Text = "Ground Name:";
		// 
		// pointNameCombo
		// 
		this.pointNameCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.pointNameCombo.FormattingEnabled = true;
		this.pointNameCombo.Location = new System.Drawing.Point(111, 270);
		this.pointNameCombo.Name = "pointNameCombo";
		this.pointNameCombo.Size = new System.Drawing.Size(105, 21);
		this.pointNameCombo.TabIndex = 154;
		this.pointNameCombo.TextChanged += new System.EventHandler(this.PointNameCombo_TextChanged);
		// 
		// pointGroup
		// 
		this.pointGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
		this.pointGroup.Controls.Add(this.closedCheck);
		this.pointGroup.Controls.Add(this.pointLabel);
		this.pointGroup.Controls.Add(this.pointInput);
		this.pointGroup.Location = new System.Drawing.Point(12, 8);
		this.pointGroup.Name = "pointGroup";
		this.pointGroup.Size = new System.Drawing.Size(216, 250);
		this.pointGroup.TabIndex = 136;
		this.pointGroup.TabStop = false;
		this.pointGroup.Text = ResourceStringCache.GetString(123374263);
		// 
		// closedCheck
		// 
		this.closedCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.closedCheck.AutoSize = true;
		this.closedCheck.Location = new System.Drawing.Point(9, 217);
		this.closedCheck.Name = "closedCheck";
		this.closedCheck.Size = new System.Drawing.Size(102, 17);
		this.closedCheck.TabIndex = 7;
		this.closedCheck.Text = "Ground location";
		this.closedCheck.UseVisualStyleBackColor = true;
		this.closedCheck.CheckedChanged += new System.EventHandler(this.ClosedCheck_CheckedChanged);
		// 
		// shapePage
		// 
		this.shapePage.BackColor = System.Drawing.SystemColors.Window;
		this.shapePage.Controls.Add(this.shapeNameLabel);
		this.shapePage.Controls.Add(this.shapeNameCombo);
		this.shapePage.Controls.Add(this.shapeGroup);
		this.shapePage.Location = new System.Drawing.Point(4, 22);
		this.shapePage.Name = "shapePage";
		this.shapePage.Padding = new System.Windows.Forms.Padding(3);
		this.shapePage.Size = new System.Drawing.Size(240, 305);
		this.shapePage.TabIndex = 2;
		this.shapePage.Text = "Node";
		// 
		// shapeNameLabel
		// 
		this.shapeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.shapeNameLabel.AutoSize = true;
		this.shapeNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.shapeNameLabel.Location = new System.Drawing.Point(18, 274);
		this.shapeNameLabel.Name = "shapeNameLabel";
		this.shapeNameLabel.Size = new System.Drawing.Size(83, 13);
		this.shapeNameLabel.TabIndex = 155;
		this.shapeNameLabel.Text = "Ground Name:";
		// 
		// shapeNameCombo
		// 
		this.shapeNameCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.shapeNameCombo.FormattingEnabled = true;
		this.shapeNameCombo.Location = new System.Drawing.Point(111, 270);
		this.shapeNameCombo.Name = "shapeNameCombo";
		this.shapeNameCombo.Size = new System.Drawing.Size(111, 21);
		this.shapeNameCombo.TabIndex = 154;
		this.shapeNameCombo.TextChanged += new System.EventHandler(this.ShapeNameCombo_TextChanged);
		// 
		// shapeGroup
		// 
		this.shapeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
		this.shapeGroup.Controls.Add(this.filledCheck);
		this.shapeGroup.Controls.Add(this.offsetGroup);
		this.shapeGroup.Controls.Add(this.sidesInput);
		this.shapeGroup.Controls.Add(this.toleranceInput);
		this.shapeGroup.Controls.Add(this.spacingLabel);
		this.shapeGroup.Controls.Add(this.toleranceLabel);
		this.shapeGroup.Controls.Add(this.spacingInput);
		this.shapeGroup.Controls.Add(this.sidesLabel);
		this.shapeGroup.Location = new System.Drawing.Point(12, 8);
		this.shapeGroup.Name = "shapeGroup";
		this.shapeGroup.Size = new System.Drawing.Size(216, 250);
		this.shapeGroup.TabIndex = 137;
		this.shapeGroup.TabStop = false;
		this.shapeGroup.Text = ResourceStringCache.GetString(123374263);
		// 
		// filledCheck
		// 
		this.filledCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.filledCheck.AutoSize = true;
		this.filledCheck.Location = new System.Drawing.Point(9, 217);
		this.filledCheck.Name = "filledCheck";
		this.filledCheck.Size = new System.Drawing.Size(102, 17);
		this.filledCheck.TabIndex = 32;
		this.filledCheck.Text = "Ground location";
		this.filledCheck.UseVisualStyleBackColor = true;
		this.filledCheck.CheckedChanged += new System.EventHandler(this.FilledCheck_CheckedChanged);
		// 
		// offsetGroup
		// 
		this.offsetGroup.Controls.Add(this.yOffsetLabel);
		this.offsetGroup.Controls.Add(this.xOffsetLabel);
		this.offsetGroup.Controls.Add(this.yOffsetInput);
		this.offsetGroup.Controls.Add(this.xOffsetInput);
		this.offsetGroup.Location = new System.Drawing.Point(9, 118);
		this.offsetGroup.Name = "offsetGroup";
		this.offsetGroup.Size = new System.Drawing.Size(201, 84);
		this.offsetGroup.TabIndex = 31;
		this.offsetGroup.TabStop = false;
		this.offsetGroup.Text = "Pulley Arrangement (Optional)";
		// 
		// yOffsetLabel
		// 
		this.yOffsetLabel.AutoSize = true;
		this.yOffsetLabel.Location = new System.Drawing.Point(17, 54);
		this.yOffsetLabel.Name = "yOffsetLabel";
		this.yOffsetLabel.Size = new System.Drawing.Size(65, 13);
		this.yOffsetLabel.TabIndex = 32;
		this.yOffsetLabel.Text = "Y Value [m]:";
		// 
		// xOffsetLabel
		// 
		this.xOffsetLabel.AutoSize = true;
		this.xOffsetLabel.Location = new System.Drawing.Point(17, 23);
		this.xOffsetLabel.Name = "xOffsetLabel";
		this.xOffsetLabel.Size = new System.Drawing.Size(65, 13);
		this.xOffsetLabel.TabIndex = 31;
		this.xOffsetLabel.Text = "X Value [m]:";
		// 
		// yOffsetInput
		// 
		this.yOffsetInput.DecimalPlaces = 3;
		this.yOffsetInput.Location = new System.Drawing.Point(107, 50);
		this.yOffsetInput.Minimum = new decimal(new int[] {
        100,
        0,
        0,
        -2147483648});
		this.yOffsetInput.Name = "yOffsetInput";
		this.yOffsetInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.yOffsetInput.Size = new System.Drawing.Size(88, 20);
		this.yOffsetInput.TabIndex = 30;
		this.yOffsetInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.yOffsetInput.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
		this.yOffsetInput.ValueChanged += new System.EventHandler(this.YOffsetInput_ValueChanged);
		// 
		// xOffsetInput
		// 
		this.xOffsetInput.DecimalPlaces = 3;
		this.xOffsetInput.Location = new System.Drawing.Point(107, 19);
		this.xOffsetInput.Minimum = new decimal(new int[] {
        100,
        0,
        0,
        -2147483648});
		this.xOffsetInput.Name = "xOffsetInput";
		this.xOffsetInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.xOffsetInput.Size = new System.Drawing.Size(88, 20);
		this.xOffsetInput.TabIndex = 29;
		this.xOffsetInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.xOffsetInput.Value = new decimal(new int[] {
        20,
        0,
        0,
        0});
		this.xOffsetInput.ValueChanged += new System.EventHandler(this.XOffsetInput_ValueChanged);
		// 
		// sidesInput
		// 
		this.sidesInput.Location = new System.Drawing.Point(113, 23);
		this.sidesInput.Minimum = new decimal(new int[] {
        3,
        0,
        0,
        0});
		this.sidesInput.Name = "sidesInput";
		this.sidesInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.sidesInput.Size = new System.Drawing.Size(91, 20);
		this.sidesInput.TabIndex = 25;
		this.sidesInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.sidesInput.Value = new decimal(new int[] {
        4,
        0,
        0,
        0});
		this.sidesInput.ValueChanged += new System.EventHandler(this.SidesInput_ValueChanged);
		// 
		// toleranceInput
		// 
		this.toleranceInput.DecimalPlaces = 3;
		this.toleranceInput.Location = new System.Drawing.Point(113, 54);
		this.toleranceInput.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
		this.toleranceInput.Name = "toleranceInput";
		this.toleranceInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.toleranceInput.Size = new System.Drawing.Size(91, 20);
		this.toleranceInput.TabIndex = 29;
		this.toleranceInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.toleranceInput.Value = new decimal(new int[] {
        40,
        0,
        0,
        0});
		this.toleranceInput.ValueChanged += new System.EventHandler(this.ToleranceInput_ValueChanged);
		// 
		// spacingLabel
		// 
		this.spacingLabel.AutoSize = true;
		this.spacingLabel.Location = new System.Drawing.Point(6, 89);
		this.spacingLabel.Name = "spacingLabel";
		this.spacingLabel.Size = new System.Drawing.Size(55, 13);
		this.spacingLabel.TabIndex = 28;
		this.spacingLabel.Text = "Maximum:";
		// 
		// toleranceLabel
		// 
		this.toleranceLabel.AutoSize = true;
		this.toleranceLabel.Location = new System.Drawing.Point(6, 58);
		this.toleranceLabel.Name = "toleranceLabel";
		this.toleranceLabel.Size = new System.Drawing.Size(48, 13);
		this.toleranceLabel.TabIndex = 27;
		this.toleranceLabel.Text = "Height";
		// 
		// spacingInput
		// 
		this.spacingInput.DecimalPlaces = 3;
		this.spacingInput.Location = new System.Drawing.Point(113, 85);
		this.spacingInput.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
		this.spacingInput.Name = "spacingInput";
		this.spacingInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.spacingInput.Size = new System.Drawing.Size(91, 20);
		this.spacingInput.TabIndex = 30;
		this.spacingInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.spacingInput.Value = new decimal(new int[] {
        20,
        0,
        0,
        0});
		this.spacingInput.ValueChanged += new System.EventHandler(this.SpacingInput_ValueChanged);
		// 
		// sidesLabel
		// 
		this.sidesLabel.AutoSize = true;
		this.sidesLabel.Location = new System.Drawing.Point(6, 27);
		this.sidesLabel.Name = "sidesLabel";
		this.sidesLabel.Size = new System.Drawing.Size(73, 13);
		this.sidesLabel.TabIndex = 26;
		this.sidesLabel.Text = "Dimensions";
		// 
		// redoButton
		// 
		this.redoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.redoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.redoButton.Image = ((System.Drawing.Image)(resources.GetObject("fel.Image")));
		this.redoButton.Location = new System.Drawing.Point(48, 359);
		this.redoButton.Name = "redoButton";
		this.redoButton.Size = new System.Drawing.Size(23, 23);
		this.redoButton.TabIndex = 154;
		this.redoButton.UseVisualStyleBackColor = true;
		this.redoButton.Click += new System.EventHandler(this.RedoButton_Click);
		// 
		// undoButton
		// 
		this.undoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.undoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject("fem.Image")));
		this.undoButton.Location = new System.Drawing.Point(19, 359);
		this.undoButton.Name = "undoButton";
		this.undoButton.Size = new System.Drawing.Size(23, 23);
		this.undoButton.TabIndex = 153;
		this.undoButton.UseVisualStyleBackColor = true;
		this.undoButton.Click += new System.EventHandler(this.UndoButton_Click);
		// 
		// PointEntryForm
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.ClientSize = new System.Drawing.Size(264, 391);
		this.Controls.Add(this.redoButton);
		this.Controls.Add(this.undoButton);
		this.Controls.Add(this.modeTabs);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "PointEntryForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.Text = "Add Object";
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PointEntryForm_FormClosed);
		this.Load += new System.EventHandler(this.PointEntryForm_Load);
		this.MouseEnter += new System.EventHandler(this.PointEntryForm_MouseEnter);
		this.modeTabs.ResumeLayout(false);
		this.entryPage.ResumeLayout(false);
		this.entryPage.PerformLayout();
		this.entryGroup.ResumeLayout(false);
		this.entryGroup.PerformLayout();
		this.pointPage.ResumeLayout(false);
		this.pointPage.PerformLayout();
		this.pointGroup.ResumeLayout(false);
		this.pointGroup.PerformLayout();
		this.shapePage.ResumeLayout(false);
		this.shapePage.PerformLayout();
		this.shapeGroup.ResumeLayout(false);
		this.shapeGroup.PerformLayout();
		this.offsetGroup.ResumeLayout(false);
		this.offsetGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.yOffsetInput)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.xOffsetInput)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sidesInput)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.toleranceInput)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spacingInput)).EndInit();
		this.ResumeLayout(false);

	}
}
