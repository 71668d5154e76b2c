/*
 * Edits one curve held as two lists of (x, y) points. Each list is shown in its own grid, and both
 * are plotted on one graph with a logarithmic x axis, the second list against the right-hand y
 * axis. Load takes the curve from Owner.Markers by CurveIndex or starts a new one, and keeps a
 * shallow snapshot in OriginalCurve. Cancel, closing without OK, and RestoreOriginalCurve put that
 * snapshot back. Points come in by pasting clipboard text, by name from CurveCatalog, or through
 * the public setters, and each path refills the grids before RedrawGraph, which plots what the
 * grid cells hold. OK writes CurrentCurve into Owner.Markers when both lists hold points and the
 * name box is editable and not empty.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.InteropServices;

using ZedGraph;

public sealed partial class CurveEditorForm : Form
{
	/// <summary>
	/// Shared by every editor instance. Its Markers list is the source of the curve in edit mode
	/// and the place OK stores it.
	/// </summary>
	public static new MainForm Owner;
	/// <summary>
	/// The curve being edited. NameTextBox and OptionCheckBox write into it as they change, and the
	/// grids and graph are rebuilt from its point lists.
	/// </summary>
	public SoilCurve CurrentCurve;
	/// <summary>
	/// Optional. When set, OK calls its RefreshList after the curve is stored in Owner.Markers.
	/// </summary>
	public CurveListener Listener;
	
	// for cancelling editing
	public SoilCurve OriginalCurve;
	
	// model for loading in edit mode
	public int CurveIndex;
	
	/// <summary>
	/// Read in Load for every CurveIndex other than 1, so it must be set before the form loads.
	/// When false, the name box stays read-only, and OkButton_Click then closes with OK without
	/// storing the curve.
	/// </summary>
	public bool AllowEdit;
	
	/// <summary>
	/// Applied to Location in Load, so every editor opens at the same stored point.
	/// </summary>
	public static Point FormLocation;

	// control declaration and initialization
	#region Controls

	private IContainer components;
	internal DataGridView PrimaryGrid;
	internal DataGridView SecondaryGrid;
	internal ZedGraph.ZedGraphControl GraphControl;
	
	private Button okButton, cancelButton;
	internal System.Windows.Forms.Label CurveNameLabel;
	
	private DataGridViewTextBoxColumn secondaryXColumn;
	private DataGridViewTextBoxColumn secondaryYColumn;
	internal TextBox NameTextBox;
	
	LineItem primaryLine;
	LineItem secondaryLine;
	
	private ContextMenuStrip primaryContextMenu;
	private ToolStripMenuItem primaryPasteMenuItem;
	private ContextMenuStrip secondaryContextMenu;
	private ToolStripMenuItem secondaryPasteMenuItem;
	
	#endregion Controls

	/// <summary>
	/// The default -1 opens the editor for a new curve. Any other value is an index into
	/// Owner.Markers, and that curve is edited in place.
	/// </summary>
	public CurveEditorForm(int curveIndex = -1)
	  // ### CONSTRUCTOR
    {
		InitializeComponent();
		// Points the dialog's static MainForm at this editor, so the most recently constructed
		// editor replaces any earlier one.
		ModulusReductionDialog.MainForm = this;
	
		// to load in edit mode
		CurveIndex = curveIndex;
	}


	private void CurveEditorForm_Load(object sender, EventArgs e)
    {
		Location = FormLocation;
		GraphPane pane = GraphControl.GraphPane;
		pane.Title.IsVisible = false;
		pane.Title.FontSpec.Size = 16f;
		pane.Legend.IsVisible = false;
		pane.XAxis.MajorGrid.IsZeroLine = true;
		pane.XAxis.Title.Text = ResourceStringCache.GetString(123402137);
		pane.XAxis.Title.FontSpec.IsAntiAlias = true;
		// Only positive x values have a place on this logarithmic axis.
		pane.XAxis.Type = AxisType.Log;
		pane.YAxis.MajorGrid.IsZeroLine = false;
		pane.YAxis.Title.Text = ResourceStringCache.GetString(123402147);
		pane.YAxis.Title.FontSpec.IsAntiAlias = true;
		pane.YAxis.MajorTic.IsOpposite = false;
		pane.YAxis.MinorTic.IsOpposite = false;
		pane.YAxis.Scale.FontSpec.FontColor = Color.Red;
		// The secondary curve is drawn against this right-hand axis. Its blue scale matches the
		// blue line, as the red Y scale matches the red primary line.
		pane.Y2Axis.IsVisible = true;
		pane.Y2Axis.MajorGrid.IsZeroLine = false;
		pane.Y2Axis.Title.Text = ResourceStringCache.GetString(123401285);
		pane.Y2Axis.Title.FontSpec.IsAntiAlias = true;
		pane.Y2Axis.MajorTic.IsOpposite = false;
		pane.Y2Axis.MinorTic.IsOpposite = false;
		pane.Y2Axis.Scale.FontSpec.FontColor = Color.Blue;
		pane.XAxis.MajorGrid.IsZeroLine = false;
		pane.XAxis.MajorGrid.IsVisible = true;
		pane.YAxis.MajorGrid.IsVisible = true;
		pane.XAxis.MajorGrid.Color = Color.LightGray;
		pane.YAxis.MajorGrid.Color = Color.LightGray;
		pane.XAxis.MajorGrid.DashOff = 0f;
		pane.YAxis.MajorGrid.DashOff = 0f;
		pane.XAxis.MinorGrid.IsVisible = true;
		pane.YAxis.MinorGrid.IsVisible = true;
		pane.XAxis.MinorGrid.Color = Color.LightGray;
		pane.YAxis.MinorGrid.Color = Color.LightGray;
		pane.YAxis.MinorGrid.DashOn = 1f;
		pane.YAxis.MinorGrid.DashOff = 2f;
		pane.XAxis.MinorGrid.DashOn = 1f;
		pane.XAxis.MinorGrid.DashOff = 2f;
		pane.Legend.IsVisible = false;

		// In edit mode the stored curve object itself is edited, not a copy, so name and option
		// changes reach Owner.Markers before OK. Cancel and closing without OK undo them through
		// OriginalCurve.
		if (CurveIndex != -1)
		{
			CurrentCurve = Owner.Markers[CurveIndex];
			curveMenu.Text = ResourceStringCache.GetString(123341569);

			RefreshGridsFromCurve();
			
			RedrawGraph();

			// A nonzero modelKind greys out the graph and disables both grids.
			if (CurrentCurve.modelKind != 0)
			{
				SetGraphDimmed(true);
			}
			else
			{
				SetGraphDimmed(false);
			}
		}
		else
		{
			// For a new curve the index is the next free slot; OkButton_Click compares it with
			// Markers.Count to choose Add over replace. With 3 markers, CurveIndex is 3 and the
			// suggested name ends in 2.
			CurveIndex = Owner.Markers.Count;
			CurrentCurve = new SoilCurve();
			NameTextBox.Text = ResourceStringCache.GetString(123341613) + (CurveIndex - 1);
		}

		// Index 1 gets a locked name, a hidden unchecked option box and no curve menu. Hiding the
		// menu also makes both paste menu items do nothing, since they check curveMenu.Visible.
		if (CurveIndex == 1)
		{
			NameTextBox.ReadOnly = true;
			OptionCheckBox.Checked = false;
			OptionCheckBox.Enabled = false;
			OptionCheckBox.Visible = false;
			curveMenu.Visible = false;
		}
		else
		{
			NameTextBox.ReadOnly = false;
			OptionCheckBox.Visible = true;
			// The same modelKind rule as above: the option is forced off and locked.
			if (CurrentCurve.modelKind != 0)
			{
				OptionCheckBox.Checked = false;
				OptionCheckBox.Enabled = false;
			}
			else
			{
				OptionCheckBox.Enabled = true;
			}
			// These two checks decide ReadOnly last, overriding the false set above.
			if (AllowEdit)
			{
				NameTextBox.ReadOnly = false;
			}
			if (!AllowEdit)
			{
				NameTextBox.ReadOnly = true;
			}
		}

		// REDO (restore) list variables
		OriginalCurve = new SoilCurve();
		// The snapshot copies the name and flag by value but shares the two point-list objects
		// with CurrentCurve. It therefore survives edits that assign new lists, as PasteIntoGrid
		// and the setters below do, but not edits made inside the lists.
		OriginalCurve.name = CurrentCurve.name;
		OriginalCurve.useLogScale = CurrentCurve.useLogScale;
		OriginalCurve.primaryPoints = CurrentCurve.primaryPoints;
		OriginalCurve.secondaryPoints = CurrentCurve.secondaryPoints;
	}

	/// <summary>
	/// Indexes CurveList[0] and [1] whenever the list is non-empty, relying on RedrawGraph always
	/// adding both curves together. Undimming also sets the symbol fills back to white, while
	/// dimming leaves them as they are.
	/// </summary>
	public void SetGraphDimmed(bool dimmed)
    // the GRAPH colors
	{
		if (!dimmed)
		{
			if (GraphControl.GraphPane.CurveList.Count > 0)
			{
				GraphControl.GraphPane.CurveList[0].Color = Color.Red;
				GraphControl.GraphPane.CurveList[1].Color = Color.Blue;
				((LineItem)GraphControl.GraphPane.CurveList[0]).Symbol.Fill.Color = Color.White;
				((LineItem)GraphControl.GraphPane.CurveList[1]).Symbol.Fill.Color = Color.White;
			}
			GraphControl.GraphPane.XAxis.Scale.FontSpec.FontColor = Color.Black;
			GraphControl.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Red;
			GraphControl.GraphPane.Y2Axis.Scale.FontSpec.FontColor = Color.Blue;
			GraphControl.GraphPane.Title.FontSpec.FontColor = Color.Black;
			GraphControl.GraphPane.XAxis.Title.FontSpec.FontColor = Color.Black;
			GraphControl.GraphPane.YAxis.Title.FontSpec.FontColor = Color.Black;
			GraphControl.GraphPane.Y2Axis.Title.FontSpec.FontColor = Color.Black;
			
			PrimaryGrid.Enabled = true;
			PrimaryGrid.ForeColor = SystemColors.WindowText;
			SecondaryGrid.Enabled = true;
			SecondaryGrid.ForeColor = SystemColors.WindowText;
			return;
		}
		if (dimmed)
		{
			if (GraphControl.GraphPane.CurveList.Count > 0)
			{
				GraphControl.GraphPane.CurveList[0].Color = Color.LightGray;
				GraphControl.GraphPane.CurveList[1].Color = Color.LightGray;
			}
			GraphControl.GraphPane.XAxis.Scale.FontSpec.FontColor = Color.LightGray;
			GraphControl.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.LightGray;
			GraphControl.GraphPane.Y2Axis.Scale.FontSpec.FontColor = Color.LightGray;
			GraphControl.GraphPane.Title.FontSpec.FontColor = Color.LightGray;
			GraphControl.GraphPane.XAxis.Title.FontSpec.FontColor = Color.LightGray;
			GraphControl.GraphPane.YAxis.Title.FontSpec.FontColor = Color.LightGray;
			GraphControl.GraphPane.Y2Axis.Title.FontSpec.FontColor = Color.LightGray;
			
			PrimaryGrid.ClearSelection();
			PrimaryGrid.Enabled = false;
			PrimaryGrid.ForeColor = Color.Gray;
			SecondaryGrid.ClearSelection();
			SecondaryGrid.Enabled = false;
			SecondaryGrid.ForeColor = Color.Gray;
		}
	}

	private void GraphControl_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		// Only a middle-button double-click resets zoom and pan to the automatic scale.
		if (e.Button == MouseButtons.Middle)
		{
			GraphPane pane = GraphControl.GraphPane;
			GraphControl.RestoreScale(pane);
		}
	}


	/// <summary>
	/// The selection form receives this editor and is shown modally over Owner.
	/// </summary>
	private void SelectCurveMenuItem_Click(object sender, EventArgs e)
    {
		SelectionForm form = new SelectionForm(this);
		form.ShowDialog(Owner);
	}
	
	/// <summary>
	/// The three mode items pass 1, 3 and 2 in the menu's top-to-bottom order, and each dialog gets
	/// CurrentCurve itself.
	/// </summary>
	private void ModeOneMenuItem_Click(object sender, EventArgs e)
    {
		ModulusReductionDialog dialog = new ModulusReductionDialog(CurrentCurve, 1);
		dialog.ShowDialog(Owner);
	}

	
	private void ModeThreeMenuItem_Click(object sender, EventArgs e)
    {
		ModulusReductionDialog dialog = new ModulusReductionDialog(CurrentCurve, 3);
		dialog.ShowDialog(Owner);
	}

	
	private void ModeTwoMenuItem_Click(object sender, EventArgs e)
    {
		ModulusReductionDialog dialog = new ModulusReductionDialog(CurrentCurve, 2);
		dialog.ShowDialog(Owner);
	}

	
	/// <summary>
	/// Takes the first catalog curve whose name equals name exactly; no match leaves everything
	/// unchanged. The point lists are shared with the catalog entry, not copied.
	/// </summary>
	public void SelectCurveByName(string name)
    {
		SearchContext context = new SearchContext();
		context.SearchName = name;
		int index = CurveCatalog.Curves.FindIndex(new Predicate<SoilCurve>(context.Matches));
		if (index > -1)
		{
			CurrentCurve.primaryPoints = CurveCatalog.Curves[index].primaryPoints;
			CurrentCurve.secondaryPoints = CurveCatalog.Curves[index].secondaryPoints;
			if (CurveCatalog.Curves[index].name == CurveCatalog.Curves[index].name)
			{
				// Setting the text fires NameTextBox_TextChanged, so CurrentCurve.name becomes the
				// entry's text. RefreshGridsFromCurve then writes that same value back.
				NameTextBox.Text = CurveCatalog.Curves[index].text;
			}
			else
			{
				NameTextBox.Text = ResourceStringCache.GetString(123341619);
			}
			
			RefreshGridsFromCurve();
			RedrawGraph();
		}
	}

	/// <summary>
	/// Builds both lists on one shared set of x values: point i is (xValues[i], primaryValues[i])
	/// in one list and (xValues[i], secondaryValues[i]) in the other. The length comes from
	/// xValues, so a shorter value array throws IndexOutOfRangeException before the grids are
	/// refreshed.
	/// </summary>
	public void LoadCurveFromArrays(float[] xValues, float[] primaryValues, float[] secondaryValues)
    {
		CurrentCurve.primaryPoints = new PointPairList();
		CurrentCurve.secondaryPoints = new PointPairList();
		for (int i = 0; i < xValues.Length; i++)
		{
			CurrentCurve.primaryPoints.Add(xValues[i], primaryValues[i]);
			CurrentCurve.secondaryPoints.Add(xValues[i], secondaryValues[i]);
		}
		
		RefreshGridsFromCurve();
		RedrawGraph();
	}

	/// <summary>
	/// Stores the caller's lists as they are, so changes the caller later makes inside them show up
	/// at the next refresh.
	/// </summary>
	public void SetCurvePoints(PointPairList primaryPoints, PointPairList secondaryPoints)
    {
		CurrentCurve.primaryPoints = primaryPoints;
		CurrentCurve.secondaryPoints = secondaryPoints;
		
		RefreshGridsFromCurve();
		RedrawGraph();
	}

	/// <summary>
	/// Also runs from FormClosing whenever the result is not OK, which includes after
	/// CancelButton_Click.
	/// </summary>
	public void RestoreOriginalCurve()
    {
		CurrentCurve.primaryPoints = new PointPairList();
		CurrentCurve.secondaryPoints = new PointPairList();
		CurrentCurve.name = OriginalCurve.name;
		CurrentCurve.useLogScale = OriginalCurve.useLogScale;
		CurrentCurve.primaryPoints = OriginalCurve.primaryPoints;
		CurrentCurve.secondaryPoints = OriginalCurve.secondaryPoints;
		
		RefreshGridsFromCurve();
		RedrawGraph();

		// Reapplies the dim state from modelKind, which the snapshot does not hold.
		if (CurrentCurve.modelKind != 0)
		{
			SetGraphDimmed(true);
			return;
		}
		SetGraphDimmed(false);
	}


	/// <summary>
	/// Clearing the other grid's selection keeps a selection in only one grid at a time.
	/// </summary>
	private void PrimaryGrid_Click(object sender, EventArgs e)
    {
		SecondaryGrid.ClearSelection();
	}

	private void SecondaryGrid_Click(object sender, EventArgs e)
    {
		PrimaryGrid.ClearSelection();
	}


	private void CopyMenuItem_Click(object sender, EventArgs e)
    {
		CopyPrimaryGrid();
	}

	/// <summary>
	/// GetClipboardContent copies the grid's selected cells, and returns null when none are
	/// selected.
	/// </summary>
	private void CopyPrimaryGrid()
    {
		Clipboard.SetDataObject(PrimaryGrid.GetClipboardContent());
	}

	
	/// <summary>
	/// Menu paste runs only while curveMenu is shown. Any failure shows the message and empties
	/// both this grid and the curve's primary list, so the two stay in step.
	/// </summary>
	private void PrimaryPasteMenuItem_Click(object sender, EventArgs e)
    {
		try
		{
			if (curveMenu.Visible)
			{
				PasteIntoGrid(PrimaryGrid);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ResourceStringCache.GetString(123341786) + ex.Message, ResourceStringCache.GetString(123341822), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			PrimaryGrid.Rows.Clear();
			CurrentCurve.primaryPoints.Clear();
		}
	}

	
	/// <summary>
	/// Ctrl+V pastes here whether or not curveMenu is visible. Errors are handled as in the menu
	/// handler.
	/// </summary>
	private void PrimaryGrid_KeyDown(object sender, KeyEventArgs e)
    {
		try
		{
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
			{
				PasteIntoGrid(PrimaryGrid);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ResourceStringCache.GetString(123341786) + ex.Message, ResourceStringCache.GetString(123341822), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			PrimaryGrid.Rows.Clear();
			CurrentCurve.primaryPoints.Clear();
		}
	}


	private void SecondaryPasteMenuItem_Click(object sender, EventArgs e)
    {
		try
		{
			if (curveMenu.Visible)
			{
				PasteIntoGrid(SecondaryGrid);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ResourceStringCache.GetString(123341786) + ex.Message, ResourceStringCache.GetString(123341822), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			SecondaryGrid.Rows.Clear();
			CurrentCurve.secondaryPoints.Clear();
		}
	}

	
	private void SecondaryGrid_KeyDown(object sender, KeyEventArgs e)
    {
		try
		{
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
			{
				PasteIntoGrid(SecondaryGrid);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ResourceStringCache.GetString(123341786) + ex.Message, ResourceStringCache.GetString(123341822), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			SecondaryGrid.Rows.Clear();
			CurrentCurve.secondaryPoints.Clear();
		}
	}

	
	private void PasteIntoGrid(DataGridView grid)
    {
		DataObject data = (DataObject)Clipboard.GetDataObject();
		if (data.GetDataPresent(DataFormats.Text))
		{
			// The pasted grid's curve list is replaced only now that there is text to paste. A
			// new list is assigned rather than clearing the old one, which keeps OriginalCurve's
			// shared list intact for Cancel.
			if (grid == PrimaryGrid)
				CurrentCurve.primaryPoints = new PointPairList();
			if (grid == SecondaryGrid)
				CurrentCurve.secondaryPoints = new PointPairList();
			if (grid.RowCount > 0)
			{
				grid.Rows.Clear();
			}
			// The line separator comes from the resource cache. Trailing separator characters are
			// trimmed first so the text does not end in an empty line, and the text is then split
			// using the separator as a regex pattern.
			string[] lines = Regex.Split(data.GetData(DataFormats.Text).ToString().TrimEnd(ResourceStringCache.GetString(123347642).ToCharArray()), ResourceStringCache.GetString(123347642));
			int rowIndex = 0;
			string[] array = lines;
			for (int i = 0; i < array.Length; i++)
			{
				string[] fields = array[i].Split(new char[]
				{'\t', ','});
				grid.Rows.Add();
				// rowIndex matches the newly added row because the grid was emptied above.
				DataGridViewRow row = grid.Rows[rowIndex];
				try
				{
					for (int j = 0; j < fields.Length; j++)
					{
						row.Cells[j].Value = fields[j];
					}
				}
				finally
				{
					if (row != null)
					{
						row.Dispose();
					}
				}
				rowIndex++;
			}
			// Numbers are converted only after every row is in the grid. A value that fails
			// conversion throws partway, and the handler clears the grid and the points added so
			// far.
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				// Parsing uses the current culture. A comma meant as a decimal separator has
				// already been split off as a field separator.
				double x = Convert.ToDouble(grid.Rows[i].Cells[0].Value);
				double y = Convert.ToDouble(grid.Rows[i].Cells[1].Value);
				if (grid == PrimaryGrid)
				{
					CurrentCurve.primaryPoints.Add(x, y);
				}
				if (grid == SecondaryGrid)
				{
					CurrentCurve.secondaryPoints.Add(x, y);
				}
			}
		}
		// Runs even when the clipboard has no text; the curve then keeps its points and the grid
		// its rows.
		RedrawGraph();
	}

	
	/// <summary>
	/// Writes the name and option first; both assignments fire change handlers that copy the same
	/// values back into CurrentCurve. Each grid is then cleared and refilled with one row per
	/// point, formatted with resource-provided format strings. RedrawGraph therefore plots values
	/// parsed back from that formatted text, not the raw doubles.
	/// </summary>
	public void RefreshGridsFromCurve()
    {
		NameTextBox.Text = CurrentCurve.name;
		OptionCheckBox.Checked = CurrentCurve.useLogScale;
		PrimaryGrid.Rows.Clear();
		for (int i = 0; i < CurrentCurve.primaryPoints.Count; i++)
		{
			PrimaryGrid.Rows.Add(1);
			PrimaryGrid.Rows[i].Cells[0].Value = CurrentCurve.primaryPoints[i].X.ToString(ResourceStringCache.GetString(123341709));
			PrimaryGrid.Rows[i].Cells[1].Value = CurrentCurve.primaryPoints[i].Y.ToString(ResourceStringCache.GetString(123381830));
		}
		SecondaryGrid.Rows.Clear();
		for (int j = 0; j < CurrentCurve.secondaryPoints.Count; j++)
		{
			SecondaryGrid.Rows.Add(1);
			SecondaryGrid.Rows[j].Cells[0].Value = CurrentCurve.secondaryPoints[j].X.ToString(ResourceStringCache.GetString(123341709));
			SecondaryGrid.Rows[j].Cells[1].Value = CurrentCurve.secondaryPoints[j].Y.ToString(ResourceStringCache.GetString(123381830));
		}
	}

	/// <summary>
	/// Plots what the grids show, parsing every cell again, so callers must refill the grids before
	/// calling it. Both curves are always added, primary first, which SetGraphDimmed's index access
	/// relies on.
	/// </summary>
	private void RedrawGraph()
    {
		if (GraphControl.GraphPane != null)
		{
			GraphControl.GraphPane.CurveList.Clear();
		}
		if (primaryLine != null || secondaryLine != null)
		{
			primaryLine.Clear();
			secondaryLine.Clear();
		}

		int j;
		double[] primaryX = new double[PrimaryGrid.Rows.Count];
		double[] primaryY = new double[PrimaryGrid.Rows.Count];
		double[] secondaryX = new double[SecondaryGrid.Rows.Count];
		double[] secondaryY = new double[SecondaryGrid.Rows.Count];
		for (j = 0; j < PrimaryGrid.Rows.Count; j++)
		{
			primaryX[j] = Convert.ToDouble(PrimaryGrid.Rows[j].Cells[0].Value);
			primaryY[j] = Convert.ToDouble(PrimaryGrid.Rows[j].Cells[1].Value);
		}
		for (int k = 0; k < SecondaryGrid.Rows.Count; k++)
		{
			secondaryX[k] = Convert.ToDouble(SecondaryGrid.Rows[k].Cells[0].Value);
			secondaryY[k] = Convert.ToDouble(SecondaryGrid.Rows[k].Cells[1].Value);
		}

		GraphPane pane = GraphControl.GraphPane;
		if (primaryLine != null)
		{
			primaryLine.Clear();
		}
		if (secondaryLine != null)
		{
			secondaryLine.Clear();
		}
		primaryLine = pane.AddCurve(ResourceStringCache.GetString(123381999), primaryX, primaryY, Color.Red, SymbolType.Circle);
		primaryLine.Line.Width = 2f;
		primaryLine.Symbol.Fill = new Fill(Color.White);
		secondaryLine = pane.AddCurve(ResourceStringCache.GetString(123382011), secondaryX, secondaryY, Color.Blue, SymbolType.Circle);
		secondaryLine.Line.Width = 2f;
		secondaryLine.Symbol.Fill = new Fill(Color.White);
		secondaryLine.IsY2Axis = true;
		// AxisChange recomputes the scales for the new data, and Invalidate repaints the control.
		GraphControl.AxisChange();
		GraphControl.Invalidate();
	}

	/// <summary>
	/// Keeps CurrentCurve.name in step with every text change, including changes made in code.
	/// </summary>
	private void NameTextBox_TextChanged(object sender, EventArgs e)
    {
		CurrentCurve.name = NameTextBox.Text;
	}

	private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
    {
		CurrentCurve.useLogScale = OptionCheckBox.Checked;
	}

	/// <summary>
	/// After Close, FormClosing sees the button's Cancel result and restores the snapshot again
	/// through RestoreOriginalCurve.
	/// </summary>
	private void CancelButton_Click(object sender, EventArgs e)
    {
		// restore list variables and CLOSE
		CurrentCurve.primaryPoints = new PointPairList();
		CurrentCurve.secondaryPoints = new PointPairList();
		CurrentCurve.name = OriginalCurve.name;
		CurrentCurve.useLogScale = OriginalCurve.useLogScale;
		CurrentCurve.primaryPoints = OriginalCurve.primaryPoints;
		CurrentCurve.secondaryPoints = OriginalCurve.secondaryPoints;
		Close();
	}

	
	/// <summary>
	/// Does nothing, leaving the form open, while either list is empty. An empty or read-only name
	/// still closes with OK but skips storing. Otherwise a new curve is appended when CurveIndex
	/// equals Markers.Count, and any other index replaces the entry at that index.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
    {
		if (CurrentCurve.primaryPoints.Count != 0 && CurrentCurve.secondaryPoints.Count != 0)
		{
			// add to curve list
			if (NameTextBox.Text != string.Empty && !NameTextBox.ReadOnly)
			{
				if (CurveIndex == Owner.Markers.Count)
				{
					Owner.Markers.Add(CurrentCurve);
				}
				else
				{
					Owner.Markers[CurveIndex] = CurrentCurve;
				}
				if (Listener != null)
				{
					Listener.RefreshList();
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	private void CurveEditorForm_FormClosing(object sender, FormClosingEventArgs e)
    {
		// Closing other than through OK, by the title-bar button too, drops the edits as Cancel does.
		if (DialogResult != DialogResult.OK)
		{
			RestoreOriginalCurve();
		}
	}


	private void NameTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
		// Accepts letters, digits, backspace, space and the characters _ - ( ) = % . ; every other
		// typed character is marked handled and never reaches the box.
		e.Handled = (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ' && e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != '(' && e.KeyChar != ')' && e.KeyChar != '=' && e.KeyChar != '%' && e.KeyChar != '.');
	}

	protected override void Dispose(bool disposing)
    {
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Both grids are read-only and disallow adding and deleting rows, so data reaches them only
	/// through paste and the code paths that refill them. Both paste items carry Ctrl+V as their
	/// shortcut.
	/// </summary>
	private void InitializeComponent()
    // ### INITIALIZE COMPONENTS
	{
		components = new Container();
		DataGridViewCellStyle primaryHeaderStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle primaryCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle primaryRowHeaderStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle primaryRowsStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle primaryXColumnStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle primaryYColumnStyle = new DataGridViewCellStyle();

		DataGridViewCellStyle secondaryHeaderStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle secondaryCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle secondaryRowHeaderStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle secondaryRowsStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle secondaryXColumnStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle secondaryYColumnStyle = new DataGridViewCellStyle();
		
		PrimaryGrid = new DataGridView();
		primaryXColumn = new DataGridViewTextBoxColumn();
		primaryYColumn = new DataGridViewTextBoxColumn();
		primaryContextMenu = new ContextMenuStrip(components);
		primaryPasteMenuItem = new ToolStripMenuItem();
		SecondaryGrid = new DataGridView();
		secondaryXColumn = new DataGridViewTextBoxColumn();
		secondaryYColumn = new DataGridViewTextBoxColumn();
		secondaryContextMenu = new ContextMenuStrip(components);
		secondaryPasteMenuItem = new ToolStripMenuItem();
		GraphControl = new ZedGraph.ZedGraphControl();
		okButton = new Button();
		cancelButton = new Button();
		CurveNameLabel = new System.Windows.Forms.Label();
		NameTextBox = new TextBox();
		OptionCheckBox = new CheckBox();
		curveMenuStrip = new MenuStrip();
		curveMenu = new ToolStripMenuItem();
		selectCurveMenuItem = new ToolStripMenuItem();
		menuSeparator = new ToolStripSeparator();
		modeOneMenuItem = new ToolStripMenuItem();
		modeThreeMenuItem = new ToolStripMenuItem();
		modeTwoMenuItem = new ToolStripMenuItem();
		dataTabControl = new TabControl();
		dataTabPage = new TabPage();
		graphTabControl = new TabControl();
		graphTabPage = new TabPage();
		((ISupportInitialize)PrimaryGrid).BeginInit();
		primaryContextMenu.SuspendLayout();
		((ISupportInitialize)SecondaryGrid).BeginInit();
		secondaryContextMenu.SuspendLayout();
		curveMenuStrip.SuspendLayout();
		dataTabControl.SuspendLayout();
		dataTabPage.SuspendLayout();
		graphTabControl.SuspendLayout();
		graphTabPage.SuspendLayout();
		SuspendLayout();

		PrimaryGrid.AllowUserToAddRows = false;
		PrimaryGrid.AllowUserToDeleteRows = false;
		PrimaryGrid.AllowUserToResizeColumns = false;
		PrimaryGrid.AllowUserToResizeRows = false;
		PrimaryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		PrimaryGrid.BorderStyle = BorderStyle.None;
		primaryHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		primaryHeaderStyle.BackColor = SystemColors.Control;
		primaryHeaderStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		primaryHeaderStyle.ForeColor = SystemColors.WindowText;
		primaryHeaderStyle.SelectionBackColor = SystemColors.Highlight;
		primaryHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
		primaryHeaderStyle.WrapMode = DataGridViewTriState.True;
		PrimaryGrid.ColumnHeadersDefaultCellStyle = primaryHeaderStyle;
		PrimaryGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		PrimaryGrid.Columns.AddRange(new DataGridViewColumn[]
		{
			primaryXColumn,
			primaryYColumn
		});
		PrimaryGrid.ContextMenuStrip = primaryContextMenu;
		primaryCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		primaryCellStyle.BackColor = SystemColors.Window;
		primaryCellStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		primaryCellStyle.ForeColor = SystemColors.ControlText;
		primaryCellStyle.SelectionBackColor = SystemColors.Highlight;
		primaryCellStyle.SelectionForeColor = SystemColors.HighlightText;
		primaryCellStyle.WrapMode = DataGridViewTriState.False;
		PrimaryGrid.DefaultCellStyle = primaryCellStyle;
		PrimaryGrid.Location = new Point(6, 6);
		PrimaryGrid.Name = ResourceStringCache.GetString(123341726);
		PrimaryGrid.ReadOnly = true;
		PrimaryGrid.RightToLeft = RightToLeft.No;
		primaryRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		primaryRowHeaderStyle.BackColor = SystemColors.Control;
		primaryRowHeaderStyle.ForeColor = SystemColors.WindowText;
		primaryRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
		primaryRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
		primaryRowHeaderStyle.WrapMode = DataGridViewTriState.True;
		PrimaryGrid.RowHeadersDefaultCellStyle = primaryRowHeaderStyle;
		PrimaryGrid.RowHeadersVisible = false;
		primaryRowsStyle.NullValue = null;
		PrimaryGrid.RowsDefaultCellStyle = primaryRowsStyle;
		PrimaryGrid.RowTemplate.Height = 20;
		PrimaryGrid.RowTemplate.Resizable = DataGridViewTriState.False;
		PrimaryGrid.ScrollBars = ScrollBars.Vertical;
		PrimaryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		PrimaryGrid.Size = new Size(150, 306);
		PrimaryGrid.TabIndex = 48;
		PrimaryGrid.Click += PrimaryGrid_Click;
		PrimaryGrid.KeyDown += PrimaryGrid_KeyDown;
		primaryXColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		primaryXColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		primaryXColumn.DefaultCellStyle = primaryXColumnStyle;
		primaryXColumn.HeaderText = ResourceStringCache.GetString(123372887);
		primaryXColumn.Name = ResourceStringCache.GetString(123341730);
		primaryXColumn.ReadOnly = true;
		primaryXColumn.Resizable = DataGridViewTriState.False;
		primaryXColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		primaryXColumn.Width = 75;
		primaryYColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		primaryYColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		primaryYColumn.DefaultCellStyle = primaryYColumnStyle;
		primaryYColumn.FillWeight = 119.7032f;
		primaryYColumn.HeaderText = ResourceStringCache.GetString(123341744);
		primaryYColumn.Name = ResourceStringCache.GetString(123340867);
		primaryYColumn.ReadOnly = true;
		primaryYColumn.Resizable = DataGridViewTriState.False;
		primaryYColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		primaryContextMenu.Items.AddRange(new ToolStripItem[]
		{
			primaryPasteMenuItem
		});
		primaryContextMenu.Name = ResourceStringCache.GetString(123372757);
		primaryContextMenu.Size = new Size(146, 26);
		primaryPasteMenuItem.Name = ResourceStringCache.GetString(123340895);
		primaryPasteMenuItem.ShortcutKeys = Keys.Control | Keys.V;
		primaryPasteMenuItem.Size = new Size(145, 22);
		primaryPasteMenuItem.Text = ResourceStringCache.GetString(123340897);
		primaryPasteMenuItem.Click += PrimaryPasteMenuItem_Click;
		SecondaryGrid.AllowUserToAddRows = false;
		SecondaryGrid.AllowUserToDeleteRows = false;
		SecondaryGrid.AllowUserToResizeColumns = false;
		SecondaryGrid.AllowUserToResizeRows = false;
		SecondaryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		SecondaryGrid.BorderStyle = BorderStyle.None;
		secondaryHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		secondaryHeaderStyle.BackColor = SystemColors.Control;
		secondaryHeaderStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		secondaryHeaderStyle.ForeColor = SystemColors.WindowText;
		secondaryHeaderStyle.SelectionBackColor = SystemColors.Highlight;
		secondaryHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
		secondaryHeaderStyle.WrapMode = DataGridViewTriState.True;
		SecondaryGrid.ColumnHeadersDefaultCellStyle = secondaryHeaderStyle;
		SecondaryGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		SecondaryGrid.Columns.AddRange(new DataGridViewColumn[]
		{
			secondaryXColumn,
			secondaryYColumn
		});
		SecondaryGrid.ContextMenuStrip = secondaryContextMenu;
		secondaryCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		secondaryCellStyle.BackColor = SystemColors.Window;
		secondaryCellStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		secondaryCellStyle.ForeColor = SystemColors.ControlText;
		secondaryCellStyle.SelectionBackColor = SystemColors.Highlight;
		secondaryCellStyle.SelectionForeColor = SystemColors.HighlightText;
		secondaryCellStyle.WrapMode = DataGridViewTriState.False;
		SecondaryGrid.DefaultCellStyle = secondaryCellStyle;
		SecondaryGrid.Location = new Point(162, 6);
		SecondaryGrid.Name = ResourceStringCache.GetString(123340925);
		SecondaryGrid.ReadOnly = true;
		SecondaryGrid.RightToLeft = RightToLeft.No;
		secondaryRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		secondaryRowHeaderStyle.BackColor = SystemColors.Control;
		secondaryRowHeaderStyle.ForeColor = SystemColors.WindowText;
		secondaryRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
		secondaryRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
		secondaryRowHeaderStyle.WrapMode = DataGridViewTriState.True;
		SecondaryGrid.RowHeadersDefaultCellStyle = secondaryRowHeaderStyle;
		SecondaryGrid.RowHeadersVisible = false;
		secondaryRowsStyle.NullValue = null;
		SecondaryGrid.RowsDefaultCellStyle = secondaryRowsStyle;
		SecondaryGrid.RowTemplate.Height = 20;
		SecondaryGrid.RowTemplate.Resizable = DataGridViewTriState.False;
		SecondaryGrid.ScrollBars = ScrollBars.Vertical;
		SecondaryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		SecondaryGrid.Size = new Size(150, 306);
		SecondaryGrid.TabIndex = 48;
		SecondaryGrid.Click += SecondaryGrid_Click;
		SecondaryGrid.KeyDown += SecondaryGrid_KeyDown;
		secondaryXColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		secondaryXColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		secondaryXColumn.DefaultCellStyle = secondaryXColumnStyle;
		secondaryXColumn.HeaderText = ResourceStringCache.GetString(123372887);
		secondaryXColumn.Name = ResourceStringCache.GetString(123340802);
		secondaryXColumn.ReadOnly = true;
		secondaryXColumn.Resizable = DataGridViewTriState.False;
		secondaryXColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		secondaryXColumn.Width = 75;
		secondaryYColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		secondaryYColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		secondaryYColumn.DefaultCellStyle = secondaryYColumnStyle;
		secondaryYColumn.FillWeight = 119.7032f;
		secondaryYColumn.HeaderText = ResourceStringCache.GetString(123382011);
		secondaryYColumn.Name = ResourceStringCache.GetString(123340817);
		secondaryYColumn.ReadOnly = true;
		secondaryYColumn.Resizable = DataGridViewTriState.False;
		secondaryYColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
		secondaryContextMenu.Items.AddRange(new ToolStripItem[]
		{
			secondaryPasteMenuItem
		});
		secondaryContextMenu.Name = ResourceStringCache.GetString(123372757);
		secondaryContextMenu.Size = new Size(146, 26);
		secondaryPasteMenuItem.Name = ResourceStringCache.GetString(123340846);
		secondaryPasteMenuItem.ShortcutKeys = Keys.Control | Keys.V;
		secondaryPasteMenuItem.Size = new Size(145, 22);
		secondaryPasteMenuItem.Text = ResourceStringCache.GetString(123340897);
		secondaryPasteMenuItem.Click += SecondaryPasteMenuItem_Click;
		GraphControl.IsShowContextMenu = false;
		GraphControl.Location = new Point(6, 6);
		GraphControl.Name = ResourceStringCache.GetString(123396723);
		GraphControl.PointDateFormat = ResourceStringCache.GetString(123381830);
		GraphControl.PointValueFormat = ResourceStringCache.GetString(123381830);
		GraphControl.ScrollGrace = 0.0;
		GraphControl.ScrollMaxX = 0.0;
		GraphControl.ScrollMaxY = 0.0;
		GraphControl.ScrollMaxY2 = 0.0;
		GraphControl.ScrollMinX = 0.0;
		GraphControl.ScrollMinY = 0.0;
		GraphControl.ScrollMinY2 = 0.0;
		GraphControl.Size = new Size(500, 310);
		GraphControl.TabIndex = 49;
		GraphControl.MouseDoubleClick += GraphControl_MouseDoubleClick;
		okButton.Location = new Point(764, 367);
		okButton.Name = ResourceStringCache.GetString(123383933);
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 133;
		okButton.Text = ResourceStringCache.GetString(123383811);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButton_Click;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(683, 367);
		cancelButton.Name = ResourceStringCache.GetString(123383839);
		cancelButton.Size = new Size(75, 23);
		cancelButton.TabIndex = 132;
		cancelButton.Text = ResourceStringCache.GetString(123383852);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += CancelButton_Click;
		CurveNameLabel.AutoSize = true;
		CurveNameLabel.ForeColor = SystemColors.ControlText;
		CurveNameLabel.Location = new Point(19, 371);
		CurveNameLabel.Name = ResourceStringCache.GetString(123403850);
		CurveNameLabel.Size = new Size(52, 13);
		CurveNameLabel.TabIndex = 139;
		CurveNameLabel.Text = ResourceStringCache.GetString(123403866);
		NameTextBox.Location = new Point(77, 368);
		NameTextBox.Name = ResourceStringCache.GetString(123377345);
		NameTextBox.Size = new Size(251, 20);
		NameTextBox.TabIndex = 150;
		NameTextBox.TextChanged += NameTextBox_TextChanged;
		NameTextBox.KeyPress += NameTextBox_KeyPress;
		OptionCheckBox.AutoSize = true;
		OptionCheckBox.Location = new Point(340, 370);
		OptionCheckBox.Name = ResourceStringCache.GetString(123340849);
		OptionCheckBox.Size = new Size(126, 17);
		OptionCheckBox.TabIndex = 154;
		OptionCheckBox.Text = ResourceStringCache.GetString(123340999);
		OptionCheckBox.UseVisualStyleBackColor = true;
		OptionCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
		curveMenuStrip.BackColor = SystemColors.Control;
		curveMenuStrip.Dock = DockStyle.None;
		curveMenuStrip.Items.AddRange(new ToolStripItem[]
		{
			curveMenu
		});
		curveMenuStrip.Location = new Point(461, 366);
		curveMenuStrip.Name = ResourceStringCache.GetString(123375181);
		curveMenuStrip.Size = new Size(153, 24);
		curveMenuStrip.TabIndex = 50;
		curveMenuStrip.Text = ResourceStringCache.GetString(123375181);
		curveMenu.BackColor = SystemColors.Control;
		curveMenu.DropDownItems.AddRange(new ToolStripItem[]
		{
			selectCurveMenuItem,
			menuSeparator,
			modeOneMenuItem,
			modeThreeMenuItem,
			modeTwoMenuItem
		});
		curveMenu.ForeColor = SystemColors.ControlText;
		curveMenu.Name = ResourceStringCache.GetString(123341037);
		curveMenu.Size = new Size(145, 20);
		curveMenu.Text = ResourceStringCache.GetString(123341040);
		selectCurveMenuItem.Name = ResourceStringCache.GetString(123371770);
		selectCurveMenuItem.Size = new Size(211, 22);
		selectCurveMenuItem.Text = ResourceStringCache.GetString(123340946);
		selectCurveMenuItem.Click += SelectCurveMenuItem_Click;
		menuSeparator.Name = ResourceStringCache.GetString(123375341);
		menuSeparator.Size = new Size(208, 6);
		modeOneMenuItem.Name = ResourceStringCache.GetString(123340987);
		modeOneMenuItem.Size = new Size(211, 22);
		modeOneMenuItem.Text = ResourceStringCache.GetString(123341146);
		modeOneMenuItem.Click += ModeOneMenuItem_Click;
		modeThreeMenuItem.Name = ResourceStringCache.GetString(123341177);
		modeThreeMenuItem.Size = new Size(211, 22);
		modeThreeMenuItem.Text = ResourceStringCache.GetString(123341063);
		modeThreeMenuItem.Click += ModeThreeMenuItem_Click;
		modeTwoMenuItem.Name = ResourceStringCache.GetString(123341091);
		modeTwoMenuItem.Size = new Size(211, 22);
		modeTwoMenuItem.Text = ResourceStringCache.GetString(123341259);
		modeTwoMenuItem.Click += ModeTwoMenuItem_Click;
		dataTabControl.Controls.Add(dataTabPage);
		dataTabControl.Location = new Point(7, 12);
		dataTabControl.Name = ResourceStringCache.GetString(123387063);
		dataTabControl.SelectedIndex = 0;
		dataTabControl.Size = new Size(325, 345);
		dataTabControl.TabIndex = 165;
		dataTabPage.BackColor = SystemColors.Control;
		dataTabPage.Controls.Add(PrimaryGrid);
		dataTabPage.Controls.Add(SecondaryGrid);
		dataTabPage.Location = new Point(4, 22);
		dataTabPage.Name = ResourceStringCache.GetString(123387672);
		dataTabPage.Padding = new Padding(3);
		dataTabPage.Size = new Size(317, 319);
		dataTabPage.TabIndex = 0;
		dataTabPage.Text = ResourceStringCache.GetString(123341271);
		graphTabControl.Controls.Add(graphTabPage);
		graphTabControl.Location = new Point(340, 8);
		graphTabControl.Name = ResourceStringCache.GetString(123387604);
		graphTabControl.SelectedIndex = 0;
		graphTabControl.Size = new Size(518, 349);
		graphTabControl.TabIndex = 166;
		graphTabPage.BackColor = SystemColors.Control;
		graphTabPage.Controls.Add(GraphControl);
		graphTabPage.Location = new Point(4, 22);
		graphTabPage.Name = ResourceStringCache.GetString(123387820);
		graphTabPage.Padding = new Padding(3);
		graphTabPage.Size = new Size(510, 323);
		graphTabPage.TabIndex = 0;
		graphTabPage.Text = ResourceStringCache.GetString(123341292);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		CancelButton = cancelButton;
		ClientSize = new Size(864, 406);
		Controls.Add(graphTabControl);
		Controls.Add(dataTabControl);
		Controls.Add(OptionCheckBox);
		Controls.Add(curveMenuStrip);
		Controls.Add(NameTextBox);
		Controls.Add(CurveNameLabel);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = ResourceStringCache.GetString(123341305);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		Text = ResourceStringCache.GetString(123341211);
		Load += CurveEditorForm_Load;
		FormClosing += CurveEditorForm_FormClosing;
		((ISupportInitialize)PrimaryGrid).EndInit();
		primaryContextMenu.ResumeLayout(false);
		((ISupportInitialize)SecondaryGrid).EndInit();
		secondaryContextMenu.ResumeLayout(false);
		curveMenuStrip.ResumeLayout(false);
		curveMenuStrip.PerformLayout();
		dataTabControl.ResumeLayout(false);
		dataTabPage.ResumeLayout(false);
		graphTabControl.ResumeLayout(false);
		graphTabPage.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
	
	private sealed partial class SearchContext
	{
        /// <summary>
        /// Compared with string ==, an exact, case-sensitive match. A null SearchName matches only
        /// curves whose name is null.
        /// </summary>
        public string SearchName;
		public SearchContext()
		{
		}

		public bool Matches(SoilCurve curve)
		{
			return curve.name == SearchName;
		}

	}
	private MenuStrip curveMenuStrip;
	private ToolStripMenuItem curveMenu;
	private ToolStripMenuItem selectCurveMenuItem;
	private ToolStripMenuItem modeOneMenuItem;
	private ToolStripMenuItem modeTwoMenuItem;
	private ToolStripMenuItem modeThreeMenuItem;
	private ToolStripSeparator menuSeparator;
	/// <summary>
	/// Mirrors CurrentCurve.useLogScale in both directions: RefreshGridsFromCurve sets it, and its
	/// CheckedChanged handler writes the value back.
	/// </summary>
	internal CheckBox OptionCheckBox;
	private DataGridViewTextBoxColumn primaryXColumn;
	private DataGridViewTextBoxColumn primaryYColumn;
	private TabControl dataTabControl;
	private TabPage dataTabPage;
	private TabControl graphTabControl;
	private TabPage graphTabPage;

}
