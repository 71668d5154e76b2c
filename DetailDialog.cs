/*
 * Edits one chart's display options on a preview pane and, on OK, writes the result back to the
 * main window. The constructor only stores the main window, the incoming GraphPaneState and the
 * tab index. The Load handler then copies that state into graphControl's pane and sets the
 * checkboxes, whose CheckedChanged handlers fire and apply the same settings again. Later handlers
 * work on graphControl.GraphPane, and this form writes to the main window only in OkButtonClick.
 * That method captures the edited pane into a new GraphPaneState, wraps it in a one-element
 * Catalog list, and appends or replaces the matching entry in mainForm.TabGroups and its tab page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;

// The chart options form
public sealed class DetailDialog : System.Windows.Forms.Form
{
	/// <summary>
	/// The main window: OkButtonClick reads and updates its TabGroups, TabControl and ActivePane,
	/// and every curve edit button hands it to CurveEditForm.
	/// </summary>
	MainForm mainForm;
	GraphPaneState paneState; // temporary chart
	int ictid; // index of the original chart
	
	/// <summary>
	/// ichartid indexes both mainForm.TabGroups and mainForm.TabControl.TabPages, and -1 means a
	/// new chart.
	/// </summary>
	public DetailDialog(MainForm window1, GraphPaneState ctx, int ichartid = -1)
	{
		// Controls and their event wiring are created here, but Load fires only when the form is
		// shown, so the three fields below are set before GOptionsLoad reads them.
		InitializeComponent();
		mainForm = window1;
		paneState=ctx;
		ictid = ichartid;
	}

	/// <summary>
	/// Runs on Load, and the order matters: the pane is filled from paneState first, then the
	/// checkboxes are set, and each change of Checked runs its handler against the already-filled
	/// pane. The scales are recalculated only near the end.
	/// </summary>
	void GOptionsLoad(object sender, EventArgs e)
	{
		// ictid -1 means a new chart. Its default name counts the existing groups, so with 3
		// groups it becomes "Chart 3".
		if (ictid == -1)
			nameBox.Text = "Chart " + mainForm.TabGroups.Count();
		else 
			nameBox.Text = mainForm.TabControl.TabPages[ictid].Text;
		
		// These two templates label the input series as interaction.
		if (paneState.Template == ToolKind.VertShear || paneState.Template == ToolKind.VertDamping)
			showInputCheck.Text="Interaction";
		
		// New charts start with auto-scale off.
		if (ictid == -1)
			paneState.AutoScale = false;
		
		// Replaces the designer text of the average checkbox with Paths.Position followed by two
		// spaces and "down".
		showAverageCheck.Text = Paths.Position + "  down";
		// Applied before the state values, so any pane property that both set ends with the value
		// from paneState.
		ChartStyler.ApplyChartStyle(graphControl, 0, false);
		// The pane gets a clone of the stored curves. The visibility checks below find indexes in
		// this clone but read IsVisible from paneState.Curves, so both lists must keep the same
		// order.
		this.graphControl.GraphPane.CurveList = paneState.Curves.Clone();
		this.graphControl.GraphPane.Tag = paneState.Template;
		this.graphControl.GraphPane.Title.Text=paneState.Title;
		this.graphControl.GraphPane.XAxis.Title.Text=paneState.XAxisTitle;
		this.graphControl.GraphPane.YAxis.Title.Text=paneState.YAxisTitle;
		this.graphControl.GraphPane.Y2Axis.Title.Text=paneState.Y2AxisTitle;
		this.graphControl.GraphPane.Title.IsVisible=paneState.TitleVisible;
		this.graphControl.GraphPane.XAxis.Title.IsVisible=paneState.XAxisTitleVisible;
		this.graphControl.GraphPane.YAxis.Title.IsVisible=paneState.YAxisTitleVisible;
		this.graphControl.GraphPane.Y2Axis.IsVisible=paneState.Y2AxisTitleVisible;
		this.graphControl.GraphPane.Title.FontSpec.Size=paneState.TitleFontSize;
		this.graphControl.GraphPane.XAxis.Title.FontSpec.Size=paneState.XAxisTitleFontSize;
		this.graphControl.GraphPane.YAxis.Title.FontSpec.Size=paneState.YAxisTitleFontSize;
		this.graphControl.GraphPane.Y2Axis.Title.FontSpec.Size=paneState.Y2AxisTitleFontSize;
		// Overrides the Y2 visibility set from Y2AxisTitleVisible a few lines up, so Y2AxisVisible
		// decides whether the axis shows.
		this.graphControl.GraphPane.Y2Axis.IsVisible=paneState.Y2AxisVisible;
		this.graphControl.GraphPane.XAxis.Scale.FontSpec.Size=paneState.XScaleFontSize;
		this.graphControl.GraphPane.YAxis.Scale.FontSpec.Size=paneState.YScaleFontSize;
		// The Y2 scale labels take the Y scale size, and yFontSize later changes only the Y axis.
		this.graphControl.GraphPane.Y2Axis.Scale.FontSpec.Size=paneState.YScaleFontSize;
		this.graphControl.GraphPane.XAxis.Type=paneState.XAxisType;
		this.graphControl.GraphPane.YAxis.Type=paneState.YAxisType;
		// These are the fixed ranges from the stored state. Turning auto-scale on replaces them
		// through RestoreScale, and turning it off writes these same four values back.
		this.graphControl.GraphPane.XAxis.Scale.Min=(double)paneState.XMin;
		this.graphControl.GraphPane.XAxis.Scale.Max=(double)paneState.XMax;
		this.graphControl.GraphPane.YAxis.Scale.Min=(double)paneState.YMin;
		this.graphControl.GraphPane.YAxis.Scale.Max=(double)paneState.YMax;
		// Normalises the axis type: anything that is not a log scale becomes Linear.
		if (!this.graphControl.GraphPane.XAxis.Scale.IsLog)
			this.graphControl.GraphPane.XAxis.Type = AxisType.Linear;
		if (this.graphControl.GraphPane.XAxis.Scale.IsLog)
			this.graphControl.GraphPane.XAxis.Type = AxisType.Log;
		if (!this.graphControl.GraphPane.YAxis.Scale.IsLog)
			this.graphControl.GraphPane.YAxis.Type = AxisType.Linear;
		if (this.graphControl.GraphPane.YAxis.Scale.IsLog)
			this.graphControl.GraphPane.YAxis.Type = AxisType.Log;
		
		// Series are matched by label text equal to the ResultKind name. A curve whose label
		// differs is treated as absent, and its checkbox is disabled.
		int avg_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.Average.ToString());
		if (avg_index > -1)
			showAverageCheck.Checked=(paneState.Curves[avg_index].IsVisible);
		else
			showAverageCheck.Enabled = false;
		
		int inp_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.Input.ToString());
		if (inp_index > -1)
			showInputCheck.Checked=(paneState.Curves[inp_index].IsVisible);
		else
			showInputCheck.Enabled = false;
		
		int rel_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.Realization.ToString());
		if (rel_index > -1)
			showRealizationCheck.Checked=(paneState.Curves[rel_index].IsVisible);
		else
			showRealizationCheck.Enabled = false;
		
		int ext_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.External.ToString());
		if (ext_index > -1)
			showExternalCheck.Checked=(paneState.Curves[ext_index].IsVisible);
		else
			showExternalCheck.Enabled = false;
		
		int sded_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.StdDev.ToString());
		if (sded_index > -1)
			showStdDevCheck.Checked=(paneState.Curves[sded_index].IsVisible);
		else
			showStdDevCheck.Enabled = false;
		
		int envd_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.EnvDw.ToString());
		if (envd_index > -1)
			showEnvDownCheck.Checked=(paneState.Curves[envd_index].IsVisible);
		else
			showEnvDownCheck.Enabled = false;
		
		int envu_index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.EnvUp.ToString());
		if (envu_index > -1)
			showEnvUpCheck.Checked=(paneState.Curves[envu_index].IsVisible);
		else
			showEnvUpCheck.Enabled = false;
		
		showTitleCheck.Checked=paneState.TitleVisible;
		// Set directly because the designer leaves these boxes unchecked and the edit buttons
		// disabled. Assigning false to an unchecked box raises no CheckedChanged, so the handler
		// would not run to sync the button.
		editTitle.Enabled=paneState.TitleVisible;
		
		showXAxisCheck.Checked=paneState.XAxisTitleVisible;
		editXLabel.Enabled=paneState.XAxisTitleVisible; 
		
		showYAxisCheck.Checked = paneState.YAxisTitleVisible;
		editYLabel.Enabled = paneState.YAxisTitleVisible;
		
		// Checking it runs Y2Label_cbCheckedChanged, which also makes the Y2 title visible,
		// whatever Y2AxisTitleVisible held.
		showY2AxisCheck.Checked = paneState.Y2AxisVisible;
		// The Y2 box can only be used when the stored chart already shows a Y2 axis.
		showY2AxisCheck.Enabled = paneState.Y2AxisVisible;
		editY2.Enabled = paneState.Y2AxisVisible;
		
		// Setting Checked fires the log handler, which restores the full scale, forces auto-scale
		// on and locks the range button. Doing this only for Log axes keeps linear charts from
		// going through it.
		if (paneState.XAxisType == AxisType.Log) 
			xLogCheck.Checked=this.graphControl.GraphPane.XAxis.Scale.IsLog;
		if (paneState.YAxisType == AxisType.Log) 
			yLogCheck.Checked=this.graphControl.GraphPane.YAxis.Scale.IsLog;

		// Runs after the log boxes, so the stored AutoScale value is what this box ends with.
		// Setting it fires KeepVisibilityState_cbCheckedChanged.
		autoScaleCheck.Checked = paneState.AutoScale;
		// Each assignment fires its ValueChanged handler, which writes the size to the pane again.
		// NumericUpDown throws for a value outside Minimum 1 and Maximum, which the designer
		// leaves at its default of 100.
		xFontSize.Value = (decimal)paneState.XScaleFontSize;
		yFontSize.Value = (decimal)paneState.YScaleFontSize;
		
		// Recalculates the scales so the YAxis MajorStep read below is current.
		graphControl.AxisChange();
		
		if (this.graphControl.GraphPane.Y2Axis.IsVisible)
		{
			// IsAllTics set to false hides every Y2 minor tic: inside, outside and opposite.
			this.graphControl.GraphPane.Y2Axis.MinorTic.IsAllTics=false;
			// Gives Y2 as many major steps as Y, so their ticks line up. Example: Y max 100 with
			// step 20 and Y2 max 50 gives a Y2 step of 10, five steps on each. A Y maximum of 0
			// makes the step infinite or NaN.
			this.graphControl.GraphPane.Y2Axis.Scale.MajorStep = this.graphControl.GraphPane.Y2Axis.Scale.Max * this.graphControl.GraphPane.YAxis.Scale.MajorStep/this.graphControl.GraphPane.YAxis.Scale.Max;
		}
		// One repaint after all settings are in place.
		this.graphControl.Invalidate();
	}
	
	
	/// <summary>
	/// Wired to nameBox's KeyPress. Setting Handled to true stops the TextBox from inserting the
	/// character. char.IsLetter and char.IsNumber accept any Unicode letter or digit, so accented
	/// letters also pass.
	/// </summary>
	void GLabelKeyPress(object sender, KeyPressEventArgs e)
	{
		// Allowed keys are letters, digits, backspace (char 8), space and _ - ( ) = % . and every
		// other typed key is dropped.
		if(!char.IsLetter(e.KeyChar)
		   && !char.IsNumber(e.KeyChar)
	       &&e.KeyChar!=Convert.ToChar(8)
		   && e.KeyChar!=Convert.ToChar(" ")
		   && e.KeyChar!=Convert.ToChar("_")
		   && e.KeyChar!=Convert.ToChar("-")
		   && e.KeyChar!=Convert.ToChar("(")
		   && e.KeyChar!=Convert.ToChar(")")
		   && e.KeyChar!=Convert.ToChar("=")
		   && e.KeyChar!=Convert.ToChar("%")
		   && e.KeyChar!=Convert.ToChar(".")
		  )
			e.Handled=true;
	}
	
	/// <summary>
	/// Wired to MouseMoveEvent. It fills the three status labels with the cursor's axis coordinates
	/// and with the nearest data point.
	/// </summary>
	bool ShowTooltipCoordinates(ZedGraphControl sender, MouseEventArgs e)
	{		
		try {
			double longX,
				   longY;
			
			// ReverseTransform maps the pixel position to values on the X and primary Y axes.
			graphControl.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out longX, out longY);
			mouseX_ts.Text="X: "+ longX.ToString("f4") + "  Y: " + longY.ToString("f4");
			// Values above 1000 drop the decimals. For example, 1234.5678 shows as 1235. Only the
			// positive side is checked.
			if (longX>1000 || longY>1000) mouseX_ts.Text="X: "+ longX.ToString("f0") + "  Y: " + longY.ToString("f0");
			
			//        Test if the cursor is near the curve
			CurveItem nearestCurve;
			// When no curve lies near the cursor, nearestCurve comes back null and the label line
			// below throws. The empty catch then leaves the point labels showing their last text.
			int nearestI;
			graphControl.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out nearestCurve, out nearestI);
			mouseY_ts.Text="Curve: "+ nearestCurve.Label.Text ;
			// nearestI is zero-based, so the first point shows as "Pt: 1". The same f0 rule as for
			// the cursor applies when the point's X or Y exceeds 1000.
			longitude_ts.Text = "Pt: " + (nearestI+1) + "  x: " + nearestCurve.Points[nearestI].X.ToString("f4") + "  y: " + nearestCurve.Points[nearestI].Y.ToString("f4") ;
			if (nearestCurve.Points[nearestI].X>1000 || nearestCurve.Points[nearestI].Y>1000) 
				longitude_ts.Text = "Pt: " + (nearestI+1) + "  x: " + nearestCurve.Points[nearestI].X.ToString("f0") + "  y: " + nearestCurve.Points[nearestI].Y.ToString("f0") ;
			
		} catch (Exception) {
			
		}
		// Returning false lets ZedGraph go on with its own mouse-move handling.
		return false;
	}
	
	
	/// <summary>
	/// Each label checkbox enables its "..." edit button and shows or hides the matching title
	/// together.
	/// </summary>
	void AddTitleCheckedChanged(object sender, EventArgs e)
	{
		editTitle.Enabled = showTitleCheck.Checked;
		this.graphControl.GraphPane.Title.IsVisible=showTitleCheck.Checked;
		this.graphControl.Invalidate();
	}								
	
	void AddXLabelCheckedChanged(object sender, EventArgs e)
	{
		editXLabel.Enabled=showXAxisCheck.Checked;
		this.graphControl.GraphPane.XAxis.Title.IsVisible=showXAxisCheck.Checked;
		this.graphControl.Invalidate();
	}

	void AddYLabelCheckedChanged(object sender, EventArgs e)
	{
		editYLabel.Enabled=showYAxisCheck.Checked;
		this.graphControl.GraphPane.YAxis.Title.IsVisible=showYAxisCheck.Checked;
		this.graphControl.Invalidate();
	}										
	
	/// <summary>
	/// Shows or hides the whole Y2 axis, not only its title, so unchecking removes the second scale
	/// from the preview.
	/// </summary>
	void Y2Label_cbCheckedChanged(object sender, EventArgs e)
	{
		editY2.Enabled=showY2AxisCheck.Checked;
		this.graphControl.GraphPane.Y2Axis.IsVisible=showY2AxisCheck.Checked;
		this.graphControl.GraphPane.Y2Axis.Title.IsVisible=showY2AxisCheck.Checked;
		this.graphControl.Invalidate();
	}

	/// <summary>
	/// Wired to xLogCheck. Checking it restores the unzoomed scale and pins auto-scale on.
	/// Unchecking frees the scale controls only if the Y box is also clear. Logy_cbCheckedChanged
	/// repeats these steps for Y.
	/// </summary>
	void Logx_cbCheckedChanged(object sender, EventArgs e)
	{
		if (xLogCheck.Checked) 
		{
			ZedGraph.GraphPane _myGraphPane=graphControl.GraphPane;
			graphControl.RestoreScale(_myGraphPane);
			// Setting Checked fires KeepVisibilityState_cbCheckedChanged, which restores the scale
			// again with zero X grace.
			autoScaleCheck.Checked = true;
			// Disabled so auto-scale cannot be switched off while X is logarithmic.
			autoScaleCheck.Enabled = false;
			axisRangeButton.Enabled = false;
		}

		// The scale controls unlock only when both axes are linear again. While either box is
		// checked, auto-scale stays on.
		if (!xLogCheck.Checked && !yLogCheck.Checked)
		{
			autoScaleCheck.Enabled = true;
			axisRangeButton.Enabled = true;
		}

		// The axis type is set after the lock logic, and AxisChange then recomputes the scale for
		// the new type.
		if (!xLogCheck.Checked) this.graphControl.GraphPane.XAxis.Type=AxisType.Linear;
		if (xLogCheck.Checked) this.graphControl.GraphPane.XAxis.Type=AxisType.Log;

		this.graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	void Logy_cbCheckedChanged(object sender, EventArgs e)
	{
		if (yLogCheck.Checked) 
		{
			ZedGraph.GraphPane myGraphPane=graphControl.GraphPane;
			// Same lock as for X. Either log box on its own is enough to keep auto-scale on.
			graphControl.RestoreScale(myGraphPane);
			autoScaleCheck.Checked = true;
			autoScaleCheck.Enabled = false;
			axisRangeButton.Enabled = false;
		}

		if (!xLogCheck.Checked && !yLogCheck.Checked)
		{
			autoScaleCheck.Enabled = true;
			axisRangeButton.Enabled = true;
		}

		if (!yLogCheck.Checked) this.graphControl.GraphPane.YAxis.Type=AxisType.Linear;
		if (yLogCheck.Checked) this.graphControl.GraphPane.YAxis.Type=AxisType.Log;
		
		this.graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	

	/// <summary>
	/// Wired to autoScaleCheck, labelled "Keep visibility". The range dialog button is usable only
	/// while auto-scale is off.
	/// </summary>
	void KeepVisibilityState_cbCheckedChanged(object sender, EventArgs e)
	{
	    axisRangeButton.Enabled = !autoScaleCheck.Checked;
		
		if (autoScaleCheck.Checked) 
		{
			ZedGraph.GraphPane myGraphPane=graphControl.GraphPane;
			// Zero grace keeps the auto-scaled X range from padding past the last data point.
			myGraphPane.XAxis.Scale.MaxGrace=0.0;
			// RestoreScale undoes any zoom and returns the axes to the pane's automatic range.
			graphControl.RestoreScale(myGraphPane);
		}
		else
		{
			// Turning auto-scale off goes back to the ranges stored in paneState, not to ranges set
			// through the range dialog.
			graphControl.GraphPane.XAxis.Scale.Min=(double)paneState.XMin;
			graphControl.GraphPane.XAxis.Scale.Max=(double)paneState.XMax;
			graphControl.GraphPane.YAxis.Scale.Min=(double)paneState.YMin;
			graphControl.GraphPane.YAxis.Scale.Max=(double)paneState.YMax;
			graphControl.Invalidate();	
		}
	}

	/// <summary>
	/// Changes only the X tick-label font. The axis title sizes stay as they were loaded.
	/// </summary>
	void XLabelFontSize_nValueChanged(object sender, EventArgs e)
	{
		this.graphControl.GraphPane.XAxis.Scale.FontSpec.Size=(float)xFontSize.Value;
		this.graphControl.Invalidate();
	}
	
	void YLabelFontSize_nValueChanged(object sender, EventArgs e)
	{
		this.graphControl.GraphPane.YAxis.Scale.FontSpec.Size=(float)yFontSize.Value;
		this.graphControl.Invalidate();
	}

	/// <summary>
	/// The "..." button is enabled only while the curve is shown, so the Average curve can be
	/// edited only when visible. The index check keeps the handler harmless when no Average curve
	/// is in the list.
	/// </summary>
	void AverageCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		averageCurveButton.Enabled=showAverageCheck.Checked;
		string seriesName = ResultKind.Average.ToString();
		
		int index=this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == seriesName);
		if (index > -1) this.graphControl.GraphPane.CurveList[index].IsVisible=showAverageCheck.Checked;
		
		// Recomputes the axes after the visibility change, before repainting.
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	void InputCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		inputCurveButton.Enabled=showInputCheck.Checked;
		string seriesName = ResultKind.Input.ToString();
		
		int index=this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == seriesName);
		graphControl.AxisChange();
		
		if (index > -1) this.graphControl.GraphPane.CurveList[index].IsVisible=showInputCheck.Checked;
		
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	void RealizationCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		realizationCurveButton.Enabled = showRealizationCheck.Checked;
		// Every curve labelled Realization is toggled, not only the first one FindIndex would
		// return.
		graphControl.GraphPane.CurveList.ForEach(custommatchingevent);
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	/// <summary>
	/// Unlike the other series, the External box toggles no button. externalCurveButton stays
	/// enabled, and ExternalCurveClick brings this box back in line after editing.
	/// </summary>
	void ExternalCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		graphControl.GraphPane.CurveList.ForEach(custommatchingargumentevent);
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
			
	void StdDevCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		stdDevCurveButton.Enabled=showStdDevCheck.Checked;
		string seriesName = ResultKind.StdDev.ToString();
		
		int index=this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == seriesName);
		if (index > -1) this.graphControl.GraphPane.CurveList[index].IsVisible=showStdDevCheck.Checked;
		// Switches the curve right after StdDev together with it, so that curve must be its pair.
		// If StdDev is the last curve, index+1 is out of range and the call throws.
		if (index > -1) this.graphControl.GraphPane.CurveList[index+1].IsVisible=showStdDevCheck.Checked;
		
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	/// <summary>
	/// EnvDw and EnvUp are toggled through the first curve with their label. Realization, by
	/// contrast, toggles every curve that matches.
	/// </summary>
	void EnvDownCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		envDownButton.Enabled = showEnvDownCheck.Checked;
		int index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.EnvDw.ToString());
		if (index > -1) this.graphControl.GraphPane.CurveList[index].IsVisible = showEnvDownCheck.Checked;
		
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	void EnvUpCurve_cbCheckedChanged(object sender, EventArgs e)
	{
		envUpButton.Enabled = showEnvUpCheck.Checked;
		int index = this.graphControl.GraphPane.CurveList.FindIndex(x => x.Label.Text == ResultKind.EnvUp.ToString());
		if (index > -1) this.graphControl.GraphPane.CurveList[index].IsVisible = showEnvUpCheck.Checked;
		
		graphControl.AxisChange();
		this.graphControl.Invalidate();
	}
	
	/// <summary>
	/// LabelEditDialog receives the pane's own title object, and the repaint afterwards shows any
	/// change the dialog made to it. The three handlers below do the same for the X, Y and Y2 axis
	/// titles.
	/// </summary>
	void AddTitleClick(object sender, EventArgs e)
	{
		LabelEditDialog myDialog = new LabelEditDialog(this.graphControl.GraphPane.Title);
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}
			
	void AddXLabelClick(object sender, EventArgs e)
	{
		LabelEditDialog myDialog = new LabelEditDialog(this.graphControl.GraphPane.XAxis.Title);
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}
			
	void AddYLabelClick(object sender, EventArgs e)
	{
		LabelEditDialog myDialog = new LabelEditDialog(this.graphControl.GraphPane.YAxis.Title);
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}
	
	void AddY2Click(object sender, EventArgs e)
	{
		LabelEditDialog myDialog = new LabelEditDialog(this.graphControl.GraphPane.Y2Axis.Title);
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}
			
	void Button2Click(object sender, EventArgs e)
	{
		// The range dialog edits the pane's scales directly, and AxisChange then applies them.
		AxisRangeDialog ItemDialog = new AxisRangeDialog(graphControl.GraphPane);
	 	// The dialog is modal, so AxisChange runs only after it closes.
	 	ItemDialog.ShowDialog(this);

		graphControl.AxisChange();
	 	this.graphControl.Invalidate();
	}
	
	void AverageCurveButtonClick(object sender, EventArgs e)
	{
		// The edit form reads the main window through a static field, so it is set before each
		// construction.
		CurveEditForm.mainForm = mainForm;
		// The form gets graphControl itself, so its edits act on this preview pane, and only OK
		// copies them out.
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.Average, true);
		myDialog.Text=ResultKind.Average.ToString();
		myDialog.Text=ResultKind.Average.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();		
	}
	
	void InputCurveButtonClick(object sender, EventArgs e)
	{
		CurveEditForm.mainForm = mainForm;
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.Input, true);
		myDialog.Text=ResultKind.Input.ToString();
		myDialog.Text=ResultKind.Input.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}
	
	void RealizationCurveButtonClick(object sender, EventArgs e)
	{
		CurveEditForm.mainForm = mainForm;
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.Realization, true);
		myDialog.Text=ResultKind.Realization.ToString();
		myDialog.Text=ResultKind.Realization.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}
	
	void ExternalCurveClick(object sender, EventArgs e)
	{
		CurveEditForm.mainForm = mainForm;
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.External, true);
		myDialog.Text=ResultKind.External.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
		
		// The edit form may have added or removed the External curve, so the checkbox is brought
		// back in line with the list. Setting Checked fires its handler.
		if (graphControl.GraphPane.CurveList.FindIndex(eit => eit.Label.Text == ResultKind.External.ToString()) > -1)
		{
			this.graphControl.GraphPane.CurveList[ResultKind.External.ToString()].IsVisible = true;
			showExternalCheck.Enabled = true;
			// Setting Checked to true on a box that is already checked raises no event, which is
			// why IsVisible is set explicitly first.
			showExternalCheck.Checked = true;
		}
		else
		{
			showExternalCheck.Enabled = false;
			showExternalCheck.Checked = false;
		}
	}

	/// <summary>
	/// The StdDev, EnvDw and EnvUp edit forms open the same way, each for its own ResultKind.
	/// </summary>
	void StdDevCurveButtonClick(object sender, EventArgs e)
	{
		CurveEditForm.mainForm = mainForm;
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.StdDev, true);
		myDialog.Text=ResultKind.StdDev.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
		
	}
	
	void EnvelopeCurveButtonClick(object sender, EventArgs e)
	{
		CurveEditForm.mainForm = mainForm;
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.EnvDw, true);
		myDialog.Text=ResultKind.EnvDw.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}				
	
	void EnvelopeButton2Click(object sender, EventArgs e)
	{
		CurveEditForm.mainForm = mainForm;
		CurveEditForm myDialog= new CurveEditForm(graphControl, ResultKind.EnvUp, true);
		myDialog.Text=ResultKind.EnvUp.ToString();
		myDialog.ShowDialog(this);
		this.graphControl.Invalidate();
	}				
			
	/*
	 * Helpers
	 */
	
	public void AddEnvDownCurve()
	{
		// Builds the lower envelope of the Realization curves and appends it to the preview pane
		// as a solid green line, two pixels wide.
		PointPairList downp = new PointPairList();
		
		// For each point index j, takes the lowest Y among all Realization curves, with X taken
		// from paneState.Curves[0]. Example: realization Y values 3, 7 and 5 at one index give 3
		// here and 7 in AddEnvUpCurve. Every realization needs at least NPts points of Curves[0] at
		// matching X. With no Realization curve the list is empty and Min throws.
		for (int j = 0; j < paneState.Curves[0].NPts; j++)
		{ 
			List<double> listx = new List<double>();
			foreach (CurveItem lineItem in paneState.Curves)
			{
				if (lineItem.Label.Text == ResultKind.Realization.ToString())
				listx.Add(lineItem.Points[j].Y);	
			}
			// X comes from whatever curve is first in paneState.Curves, whether or not it is a
			// Realization curve.
			downp.Add(paneState.Curves[0].Points[j].X, listx.Min());
		}
		
		// AddCurve appends to graphControl's pane, not to paneState.Curves. A second call adds
		// another EnvDw curve, and the EnvDw checkbox handler acts only on the first one found.
		LineItem cc = graphControl.GraphPane.AddCurve(ResultKind.EnvDw.ToString(), downp, Color.Green, SymbolType.None);
		cc.Line.Width = 2.0F;
		cc.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
	}

	/// <summary>
	/// Builds the upper envelope the same way. It is also green, so the two envelope lines differ
	/// only in their label.
	/// </summary>
	public void AddEnvUpCurve()
	{
		PointPairList upp = new PointPairList();
		// Same walk as AddEnvDownCurve but keeps the highest Y. Max throws when no Realization
		// curve exists.
		for (int j = 0; j < paneState.Curves[0].NPts; j++)
		{ 
			List<double> listy = new List<double>();
			foreach (CurveItem lineItem in paneState.Curves)
			{
				if (lineItem.Label.Text == ResultKind.Realization.ToString())
				listy.Add(lineItem.Points[j].Y);	
			}
			upp.Add(paneState.Curves[0].Points[j].X, listy.Max());
		}
		
		LineItem cc = graphControl.GraphPane.AddCurve(ResultKind.EnvUp.ToString(), upp, Color.Green, SymbolType.None);
		cc.Line.Width = 2.0F;
		cc.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
	}
	
	void MouseHasBeenClicked(object sender, MouseEventArgs e)
	{
		// The handler is wired to MouseDoubleClick, so a middle-button double-click undoes any
		// zoom.
		if (e.Button == MouseButtons.Middle)
		{
			ZedGraph.GraphPane myGraphPane=graphControl.GraphPane;
			graphControl.RestoreScale(myGraphPane);
		}
	}
	
	/// <summary>
	/// Wired to okButton, which is the form's AcceptButton, so pressing Enter in the name box also
	/// runs it.
	/// </summary>
	void OkButtonClick(object sender, EventArgs e)
	{
		// The snapshot is taken from the edited pane, and index, selection and auto-scale are
		// carried over explicitly.
		GraphPaneState chi = GraphPaneState.Capture(graphControl, null, -1, float.NaN);
		
		chi.Index=paneState.Index;
		chi.Selection=paneState.Selection;
		chi.AutoScale= autoScaleCheck.Checked;

		// Each tab group is a list of Catalog entries, and this chart contributes exactly one.
		List<Catalog> c = new List<Catalog>();

		// Built before the empty-name default below, so the series receives the name exactly as it
		// was typed.
		c.Add(SeriesFactory.CreateChartSeries(nameBox.Text, chi, true));
		
		// An empty name gets the "Chart N" default for the tab text, where N is the current group
		// count.
		if (nameBox.Text == string.Empty) nameBox.Text = "Chart "+(mainForm.TabGroups.Count());
		
		// TabGroups and TabPages stay parallel: a new chart appends to both and selects the last
		// tab.
		if (ictid == -1) 
		{
			// With 3 groups, the new chart becomes group 3, and SelectedIndex 3 selects its newly
			// added tab.
			mainForm.TabGroups.Add(c);
			mainForm.TabControl.TabPages.Add(nameBox.Text);
			mainForm.TabControl.SelectedIndex=mainForm.TabGroups.Count-1;
		}
		else if (ictid > -1) 
		{
			// An existing chart is replaced in place, keeping its tab index.
			mainForm.TabGroups[ictid] = c;
			mainForm.TabControl.TabPages[ictid].Text=nameBox.Text;
			// Called only when an existing chart is replaced, not when a new one is added.
			mainForm.UpdateTabMenus(ictid);
		}
		
		// In both branches, the main window's active pane becomes the new snapshot.
		mainForm.ActivePane=chi;
		
		// okButton sets no DialogResult, so the results reach the main window through the
		// assignments above. Cancel closes through DialogResult.Cancel and skips all of them.
		this.Close();
	}
	
	#region Windows Forms Designer generated code
	/// <summary>
	/// Holds designer components. Dispose releases them, and the base Form releases the child
	/// controls.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Label labelText_l;
	private System.Windows.Forms.GroupBox axis_gb;
	/// <summary>
	/// Holds a single page, "Chart Area", whose only child is graphControl, docked to fill it.
	/// </summary>
	internal System.Windows.Forms.TabControl chartTabs;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.GroupBox displayItem_gb;
	internal System.Windows.Forms.TextBox nameBox;
	internal System.Windows.Forms.CheckBox showTitleCheck;
	internal System.Windows.Forms.CheckBox showYAxisCheck;
	internal System.Windows.Forms.CheckBox showXAxisCheck;
	internal System.Windows.Forms.CheckBox yLogCheck;
	internal System.Windows.Forms.NumericUpDown xFontSize;
	internal System.Windows.Forms.CheckBox xLogCheck;
	internal System.Windows.Forms.NumericUpDown yFontSize;
	private System.Windows.Forms.Button editYLabel;
	private System.Windows.Forms.Button editXLabel;
	private System.Windows.Forms.Button editTitle;
	private System.Windows.Forms.GroupBox addSeries_gb;
	private System.Windows.Forms.GroupBox editDisplayedItems_gb;
	private System.Windows.Forms.Button realizationCurveButton;
	internal System.Windows.Forms.CheckBox showRealizationCheck;
	private System.Windows.Forms.Button inputCurveButton;
	private System.Windows.Forms.Button averageCurveButton;
	internal System.Windows.Forms.CheckBox showInputCheck;
	internal System.Windows.Forms.CheckBox showAverageCheck;
	private System.Windows.Forms.StatusStrip status;
	private System.Windows.Forms.ToolStripStatusLabel longitude_ts;
	private System.Windows.Forms.ToolStripStatusLabel mouseX_ts;
	private System.Windows.Forms.ToolStripStatusLabel mouseY_ts;
	private System.Windows.Forms.Button envUpButton;
	private System.Windows.Forms.Button envDownButton;
	internal System.Windows.Forms.CheckBox showEnvUpCheck;
	internal System.Windows.Forms.CheckBox showEnvDownCheck;
	private System.Windows.Forms.Button stdDevCurveButton;
	internal System.Windows.Forms.CheckBox showStdDevCheck;
	internal System.Windows.Forms.CheckBox autoScaleCheck;
	private System.Windows.Forms.Button axisRangeButton;
	/// <summary>
	/// The preview chart that the handlers edit and that OkButtonClick captures.
	/// </summary>
	internal ZedGraph.ZedGraphControl graphControl;
	private System.Windows.Forms.Button editY2;
	internal System.Windows.Forms.CheckBox showY2AxisCheck;
	private System.Windows.Forms.Button externalCurveButton;
	internal System.Windows.Forms.CheckBox showExternalCheck;

	/// <summary>
	/// Releases components only when disposing is true, then hands over to the base class.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Creates the controls and wires every event handler used above. Because CheckedChanged and
	/// ValueChanged are hooked here, the assignments in GOptionsLoad run those handlers. The edit
	/// buttons start disabled except externalCurveButton and axisRangeButton, and both font boxes
	/// start at 11.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.labelText_l = new System.Windows.Forms.Label();
		this.axis_gb = new System.Windows.Forms.GroupBox();
		this.autoScaleCheck = new System.Windows.Forms.CheckBox();
		this.axisRangeButton = new System.Windows.Forms.Button();
		this.xFontSize = new System.Windows.Forms.NumericUpDown();
		this.xLogCheck = new System.Windows.Forms.CheckBox();
		this.yFontSize = new System.Windows.Forms.NumericUpDown();
		this.yLogCheck = new System.Windows.Forms.CheckBox();
		this.chartTabs = new System.Windows.Forms.TabControl();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.graphControl = new ZedGraph.ZedGraphControl();
		this.displayItem_gb = new System.Windows.Forms.GroupBox();
		this.editY2 = new System.Windows.Forms.Button();
		this.showY2AxisCheck = new System.Windows.Forms.CheckBox();
		this.editYLabel = new System.Windows.Forms.Button();
		this.showTitleCheck = new System.Windows.Forms.CheckBox();
		this.editXLabel = new System.Windows.Forms.Button();
		this.editTitle = new System.Windows.Forms.Button();
		this.showYAxisCheck = new System.Windows.Forms.CheckBox();
		this.showXAxisCheck = new System.Windows.Forms.CheckBox();
		this.nameBox = new System.Windows.Forms.TextBox();
		this.addSeries_gb = new System.Windows.Forms.GroupBox();
		this.envUpButton = new System.Windows.Forms.Button();
		this.envDownButton = new System.Windows.Forms.Button();
		this.showEnvUpCheck = new System.Windows.Forms.CheckBox();
		this.showEnvDownCheck = new System.Windows.Forms.CheckBox();
		this.stdDevCurveButton = new System.Windows.Forms.Button();
		this.showStdDevCheck = new System.Windows.Forms.CheckBox();
		this.editDisplayedItems_gb = new System.Windows.Forms.GroupBox();
		this.externalCurveButton = new System.Windows.Forms.Button();
		this.showRealizationCheck = new System.Windows.Forms.CheckBox();
		this.showExternalCheck = new System.Windows.Forms.CheckBox();
		this.realizationCurveButton = new System.Windows.Forms.Button();
		this.inputCurveButton = new System.Windows.Forms.Button();
		this.averageCurveButton = new System.Windows.Forms.Button();
		this.showInputCheck = new System.Windows.Forms.CheckBox();
		this.showAverageCheck = new System.Windows.Forms.CheckBox();
		this.status = new System.Windows.Forms.StatusStrip();
		this.mouseY_ts = new System.Windows.Forms.ToolStripStatusLabel();
		this.longitude_ts = new System.Windows.Forms.ToolStripStatusLabel();
		this.mouseX_ts = new System.Windows.Forms.ToolStripStatusLabel();
		this.axis_gb.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.xFontSize)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.yFontSize)).BeginInit();
		this.chartTabs.SuspendLayout();
		this.tabPage2.SuspendLayout();
		this.displayItem_gb.SuspendLayout();
		this.addSeries_gb.SuspendLayout();
		this.editDisplayedItems_gb.SuspendLayout();
		this.status.SuspendLayout();
		this.SuspendLayout();
		// 
		// okButton
		// 
		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.okButton.Location = new System.Drawing.Point(758, 519);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 0;
		this.okButton.Text = "Ok";
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.OkButtonClick);
		// 
		// cancelButton
		// 
		this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.cancelButton.Location = new System.Drawing.Point(677, 519);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 139;
		this.cancelButton.Text = "Cancel";
		this.cancelButton.UseVisualStyleBackColor = true;
		// 
		// labelText_l
		// 
		this.labelText_l.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.labelText_l.AutoSize = true;
		this.labelText_l.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.labelText_l.Location = new System.Drawing.Point(16, 524);
		this.labelText_l.Name = "labelText_l";
		this.labelText_l.Size = new System.Drawing.Size(52, 13);
		this.labelText_l.TabIndex = 137;
		this.labelText_l.Text = "Label :";
		// 
		// axis_gb
		// 
		this.axis_gb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.axis_gb.Controls.Add(this.autoScaleCheck);
		this.axis_gb.Controls.Add(this.axisRangeButton);
		this.axis_gb.Controls.Add(this.xFontSize);
		this.axis_gb.Controls.Add(this.xLogCheck);
		this.axis_gb.Controls.Add(this.yFontSize);
		this.axis_gb.Controls.Add(this.yLogCheck);
		this.axis_gb.Location = new System.Drawing.Point(678, 163);
		this.axis_gb.Name = "axis_gb";
		this.axis_gb.Size = new System.Drawing.Size(155, 100);
		this.axis_gb.TabIndex = 135;
		this.axis_gb.TabStop = false;
		this.axis_gb.Text = "Scaling ";
		// 
		// autoScaleCheck
		// 
		this.autoScaleCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.autoScaleCheck.AutoSize = true;
		this.autoScaleCheck.ForeColor = System.Drawing.SystemColors.ControlText;
		this.autoScaleCheck.Location = new System.Drawing.Point(11, 72);
		this.autoScaleCheck.Name = "autoScaleCheck";
		this.autoScaleCheck.Size = new System.Drawing.Size(89, 17);
		this.autoScaleCheck.TabIndex = 160;
		this.autoScaleCheck.Text = "Keep visibility";
		this.autoScaleCheck.UseVisualStyleBackColor = true;
		this.autoScaleCheck.CheckedChanged += new System.EventHandler(this.KeepVisibilityState_cbCheckedChanged);
		// 
		// axisRangeButton
		// 
		this.axisRangeButton.Location = new System.Drawing.Point(118, 69);
		this.axisRangeButton.Name = "axisRangeButton";
		this.axisRangeButton.Size = new System.Drawing.Size(25, 21);
		this.axisRangeButton.TabIndex = 149;
		this.axisRangeButton.Text = "...";
		this.axisRangeButton.UseVisualStyleBackColor = true;
		this.axisRangeButton.Click += new System.EventHandler(this.Button2Click);
		// 
		// xFontSize
		// 
		this.xFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.xFontSize.Location = new System.Drawing.Point(103, 17);
		this.xFontSize.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.xFontSize.Name = "xFontSize";
		this.xFontSize.Size = new System.Drawing.Size(40, 20);
		this.xFontSize.TabIndex = 156;
		this.xFontSize.Value = new decimal(new int[] {
		11,
		0,
		0,
		0});
		this.xFontSize.ValueChanged += new System.EventHandler(this.XLabelFontSize_nValueChanged);
		// 
		// xLogCheck
		// 
		this.xLogCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.xLogCheck.AutoSize = true;
		this.xLogCheck.Location = new System.Drawing.Point(11, 19);
		this.xLogCheck.Name = "xLogCheck";
		this.xLogCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.xLogCheck.Size = new System.Drawing.Size(84, 17);
		this.xLogCheck.TabIndex = 158;
		this.xLogCheck.Text = "Logarithmic x";
		this.xLogCheck.UseVisualStyleBackColor = true;
		this.xLogCheck.CheckedChanged += new System.EventHandler(this.Logx_cbCheckedChanged);
		// 
		// yFontSize
		// 
		this.yFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.yFontSize.Location = new System.Drawing.Point(103, 43);
		this.yFontSize.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.yFontSize.Name = "yFontSize";
		this.yFontSize.Size = new System.Drawing.Size(40, 20);
		this.yFontSize.TabIndex = 157;
		this.yFontSize.Value = new decimal(new int[] {
		11,
		0,
		0,
		0});
		this.yFontSize.ValueChanged += new System.EventHandler(this.YLabelFontSize_nValueChanged);
		// 
		// yLogCheck
		// 
		this.yLogCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.yLogCheck.AutoSize = true;
		this.yLogCheck.Location = new System.Drawing.Point(11, 45);
		this.yLogCheck.Name = "yLogCheck";
		this.yLogCheck.Size = new System.Drawing.Size(84, 17);
		this.yLogCheck.TabIndex = 159;
		this.yLogCheck.Text = "Logarithmic y";
		this.yLogCheck.UseVisualStyleBackColor = true;
		this.yLogCheck.CheckedChanged += new System.EventHandler(this.Logy_cbCheckedChanged);
		// 
		// chartTabs
		// 
		this.chartTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		            | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		this.chartTabs.Controls.Add(this.tabPage2);
		this.chartTabs.Location = new System.Drawing.Point(12, 12);
		this.chartTabs.Name = "chartTabs";
		this.chartTabs.SelectedIndex = 0;
		this.chartTabs.Size = new System.Drawing.Size(660, 490);
		this.chartTabs.TabIndex = 133;
		// 
		// tabPage2
		// 
		this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
		this.tabPage2.Controls.Add(this.graphControl);
		this.tabPage2.Location = new System.Drawing.Point(4, 22);
		this.tabPage2.Name = "tabPage2";
		this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage2.Size = new System.Drawing.Size(652, 464);
		this.tabPage2.TabIndex = 0;
		this.tabPage2.Text = "Chart Area";
		// 
		// graphControl
		// 
		this.graphControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.graphControl.IsShowContextMenu = false;
		this.graphControl.Location = new System.Drawing.Point(3, 3);
		this.graphControl.Name = "graphControl";
		this.graphControl.PointDateFormat = "f4";
		this.graphControl.PointValueFormat = "f4";
		this.graphControl.ScrollGrace = 0;
		this.graphControl.ScrollMaxX = 0;
		this.graphControl.ScrollMaxY = 0;
		this.graphControl.ScrollMaxY2 = 0;
		this.graphControl.ScrollMinX = 0;
		this.graphControl.ScrollMinY = 0;
		this.graphControl.ScrollMinY2 = 0;
		this.graphControl.Size = new System.Drawing.Size(646, 458);
		this.graphControl.TabIndex = 18;
		this.graphControl.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ShowTooltipCoordinates);
		this.graphControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseHasBeenClicked);
		// 
		// displayItem_gb
		// 
		this.displayItem_gb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.displayItem_gb.Controls.Add(this.editY2);
		this.displayItem_gb.Controls.Add(this.showY2AxisCheck);
		this.displayItem_gb.Controls.Add(this.editYLabel);
		this.displayItem_gb.Controls.Add(this.showTitleCheck);
		this.displayItem_gb.Controls.Add(this.editXLabel);
		this.displayItem_gb.Controls.Add(this.editTitle);
		this.displayItem_gb.Controls.Add(this.showYAxisCheck);
		this.displayItem_gb.Controls.Add(this.showXAxisCheck);
		this.displayItem_gb.Location = new System.Drawing.Point(678, 27);
		this.displayItem_gb.Name = "displayItem_gb";
		this.displayItem_gb.Size = new System.Drawing.Size(155, 130);
		this.displayItem_gb.TabIndex = 136;
		this.displayItem_gb.TabStop = false;
		this.displayItem_gb.Text = "Display items";
		// 
		// editY2
		// 
		this.editY2.Enabled = false;
		this.editY2.Location = new System.Drawing.Point(118, 100);
		this.editY2.Name = "editY2";
		this.editY2.Size = new System.Drawing.Size(25, 21);
		this.editY2.TabIndex = 150;
		this.editY2.Text = "...";
		this.editY2.UseVisualStyleBackColor = true;
		this.editY2.Click += new System.EventHandler(this.AddY2Click);
		// 
		// showY2AxisCheck
		// 
		this.showY2AxisCheck.AutoSize = true;
		this.showY2AxisCheck.Location = new System.Drawing.Point(11, 102);
		this.showY2AxisCheck.Name = "showY2AxisCheck";
		this.showY2AxisCheck.Size = new System.Drawing.Size(89, 17);
		this.showY2AxisCheck.TabIndex = 149;
		this.showY2AxisCheck.Text = "Y2-Axis label";
		this.showY2AxisCheck.UseVisualStyleBackColor = true;
		this.showY2AxisCheck.CheckedChanged += new System.EventHandler(this.Y2Label_cbCheckedChanged);
		// 
		// editYLabel
		// 
		this.editYLabel.Enabled = false;
		this.editYLabel.Location = new System.Drawing.Point(118, 73);
		this.editYLabel.Name = "editYLabel";
		this.editYLabel.Size = new System.Drawing.Size(25, 21);
		this.editYLabel.TabIndex = 148;
		this.editYLabel.Text = "...";
		this.editYLabel.UseVisualStyleBackColor = true;
		this.editYLabel.Click += new System.EventHandler(this.AddYLabelClick);
		// 
		// showTitleCheck
		// 
		this.showTitleCheck.AutoSize = true;
		this.showTitleCheck.Location = new System.Drawing.Point(11, 21);
		this.showTitleCheck.Name = "showTitleCheck";
		this.showTitleCheck.Size = new System.Drawing.Size(46, 17);
		this.showTitleCheck.TabIndex = 9;
		this.showTitleCheck.Text = "Title";
		this.showTitleCheck.UseVisualStyleBackColor = true;
		this.showTitleCheck.CheckedChanged += new System.EventHandler(this.AddTitleCheckedChanged);
		// 
		// editXLabel
		// 
		this.editXLabel.Enabled = false;
		this.editXLabel.Location = new System.Drawing.Point(118, 46);
		this.editXLabel.Name = "editXLabel";
		this.editXLabel.Size = new System.Drawing.Size(25, 21);
		this.editXLabel.TabIndex = 147;
		this.editXLabel.Text = "...";
		this.editXLabel.UseVisualStyleBackColor = true;
		this.editXLabel.Click += new System.EventHandler(this.AddXLabelClick);
		// 
		// editTitle
		// 
		this.editTitle.Enabled = false;
		this.editTitle.Location = new System.Drawing.Point(118, 19);
		this.editTitle.Name = "editTitle";
		this.editTitle.Size = new System.Drawing.Size(25, 21);
		this.editTitle.TabIndex = 146;
		this.editTitle.Text = "...";
		this.editTitle.UseVisualStyleBackColor = true;
		this.editTitle.Click += new System.EventHandler(this.AddTitleClick);
		// 
		// showYAxisCheck
		// 
		this.showYAxisCheck.AutoSize = true;
		this.showYAxisCheck.Location = new System.Drawing.Point(11, 75);
		this.showYAxisCheck.Name = "showYAxisCheck";
		this.showYAxisCheck.Size = new System.Drawing.Size(78, 17);
		this.showYAxisCheck.TabIndex = 11;
		this.showYAxisCheck.Text = "Y-Axis";
		this.showYAxisCheck.UseVisualStyleBackColor = true;
		this.showYAxisCheck.CheckedChanged += new System.EventHandler(this.AddYLabelCheckedChanged);
		// 
		// showXAxisCheck
		// 
		this.showXAxisCheck.AutoSize = true;
		this.showXAxisCheck.Location = new System.Drawing.Point(11, 48);
		this.showXAxisCheck.Name = "showXAxisCheck";
		this.showXAxisCheck.Size = new System.Drawing.Size(55, 17);
		this.showXAxisCheck.TabIndex = 10;
		this.showXAxisCheck.Text = "X-Axis label";
		this.showXAxisCheck.UseVisualStyleBackColor = true;
		this.showXAxisCheck.CheckedChanged += new System.EventHandler(this.AddXLabelCheckedChanged);
		// 
		// nameBox
		// 
		this.nameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.nameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.nameBox.Location = new System.Drawing.Point(85, 520);
		this.nameBox.Name = "nameBox";
		this.nameBox.Size = new System.Drawing.Size(380, 20);
		this.nameBox.TabIndex = 134;
		this.nameBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GLabelKeyPress);
		// 
		// addSeries_gb
		// 
		this.addSeries_gb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.addSeries_gb.Controls.Add(this.envUpButton);
		this.addSeries_gb.Controls.Add(this.envDownButton);
		this.addSeries_gb.Controls.Add(this.showEnvUpCheck);
		this.addSeries_gb.Controls.Add(this.showEnvDownCheck);
		this.addSeries_gb.Controls.Add(this.stdDevCurveButton);
		this.addSeries_gb.Controls.Add(this.showStdDevCheck);
		this.addSeries_gb.Location = new System.Drawing.Point(678, 400);
		this.addSeries_gb.Name = "addSeries_gb";
		this.addSeries_gb.Size = new System.Drawing.Size(155, 100);
		this.addSeries_gb.TabIndex = 191;
		this.addSeries_gb.TabStop = false;
		this.addSeries_gb.Text = "Realization";
		// 
		// envUpButton
		// 
		this.envUpButton.Enabled = false;
		this.envUpButton.Location = new System.Drawing.Point(118, 72);
		this.envUpButton.Name = "envUpButton";
		this.envUpButton.Size = new System.Drawing.Size(25, 21);
		this.envUpButton.TabIndex = 168;
		this.envUpButton.Text = "...";
		this.envUpButton.UseVisualStyleBackColor = true;
		this.envUpButton.Click += new System.EventHandler(this.EnvelopeButton2Click);
		// 
		// envDownButton
		// 
		this.envDownButton.Enabled = false;
		this.envDownButton.Location = new System.Drawing.Point(118, 45);
		this.envDownButton.Name = "envDownButton";
		this.envDownButton.Size = new System.Drawing.Size(25, 21);
		this.envDownButton.TabIndex = 167;
		this.envDownButton.Text = "...";
		this.envDownButton.UseVisualStyleBackColor = true;
		this.envDownButton.Click += new System.EventHandler(this.EnvelopeCurveButtonClick);
		// 
		// showEnvUpCheck
		// 
		this.showEnvUpCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showEnvUpCheck.AutoSize = true;
		this.showEnvUpCheck.Location = new System.Drawing.Point(11, 74);
		this.showEnvUpCheck.Name = "showEnvUpCheck";
		this.showEnvUpCheck.Size = new System.Drawing.Size(94, 17);
		this.showEnvUpCheck.TabIndex = 166;
		this.showEnvUpCheck.Text = "Realization log.";
		this.showEnvUpCheck.UseVisualStyleBackColor = true;
		this.showEnvUpCheck.CheckedChanged += new System.EventHandler(this.EnvUpCurve_cbCheckedChanged);
		// 
		// showEnvDownCheck
		// 
		this.showEnvDownCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showEnvDownCheck.AutoSize = true;
		this.showEnvDownCheck.Location = new System.Drawing.Point(11, 47);
		this.showEnvDownCheck.Name = "showEnvDownCheck";
		this.showEnvDownCheck.Size = new System.Drawing.Size(91, 17);
		this.showEnvDownCheck.TabIndex = 165;
		this.showEnvDownCheck.Text = "Realization ref.";
		this.showEnvDownCheck.UseVisualStyleBackColor = true;
		this.showEnvDownCheck.CheckedChanged += new System.EventHandler(this.EnvDownCurve_cbCheckedChanged);
		// 
		// stdDevCurveButton
		// 
		this.stdDevCurveButton.Enabled = false;
		this.stdDevCurveButton.Location = new System.Drawing.Point(118, 19);
		this.stdDevCurveButton.Name = "stdDevCurveButton";
		this.stdDevCurveButton.Size = new System.Drawing.Size(25, 21);
		this.stdDevCurveButton.TabIndex = 164;
		this.stdDevCurveButton.Text = "...";
		this.stdDevCurveButton.UseVisualStyleBackColor = true;
		this.stdDevCurveButton.Click += new System.EventHandler(this.StdDevCurveButtonClick);
		// 
		// showStdDevCheck
		// 
		this.showStdDevCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showStdDevCheck.AutoSize = true;
		this.showStdDevCheck.Location = new System.Drawing.Point(11, 21);
		this.showStdDevCheck.Name = "showStdDevCheck";
		this.showStdDevCheck.Size = new System.Drawing.Size(95, 17);
		this.showStdDevCheck.TabIndex = 159;
		this.showStdDevCheck.Text = "Std.Dev. log.";
		this.showStdDevCheck.UseVisualStyleBackColor = true;
		this.showStdDevCheck.CheckedChanged += new System.EventHandler(this.StdDevCurve_cbCheckedChanged);
		// 
		// editDisplayedItems_gb
		// 
		this.editDisplayedItems_gb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.editDisplayedItems_gb.Controls.Add(this.externalCurveButton);
		this.editDisplayedItems_gb.Controls.Add(this.showRealizationCheck);
		this.editDisplayedItems_gb.Controls.Add(this.showExternalCheck);
		this.editDisplayedItems_gb.Controls.Add(this.realizationCurveButton);
		this.editDisplayedItems_gb.Controls.Add(this.inputCurveButton);
		this.editDisplayedItems_gb.Controls.Add(this.averageCurveButton);
		this.editDisplayedItems_gb.Controls.Add(this.showInputCheck);
		this.editDisplayedItems_gb.Controls.Add(this.showAverageCheck);
		this.editDisplayedItems_gb.Location = new System.Drawing.Point(678, 269);
		this.editDisplayedItems_gb.Name = "editDisplayedItems_gb";
		this.editDisplayedItems_gb.Size = new System.Drawing.Size(155, 125);
		this.editDisplayedItems_gb.TabIndex = 192;
		this.editDisplayedItems_gb.TabStop = false;
		this.editDisplayedItems_gb.Text = "Display";
		// 
		// externalCurveButton
		// 
		this.externalCurveButton.Location = new System.Drawing.Point(118, 99);
		this.externalCurveButton.Name = "externalCurveButton";
		this.externalCurveButton.Size = new System.Drawing.Size(25, 21);
		this.externalCurveButton.TabIndex = 195;
		this.externalCurveButton.Text = "...";
		this.externalCurveButton.UseVisualStyleBackColor = true;
		this.externalCurveButton.Click += new System.EventHandler(this.ExternalCurveClick);
		// 
		// showRealizationCheck
		// 
		this.showRealizationCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showRealizationCheck.AutoSize = true;
		this.showRealizationCheck.Location = new System.Drawing.Point(11, 74);
		this.showRealizationCheck.Name = "showRealizationCheck";
		this.showRealizationCheck.Size = new System.Drawing.Size(83, 17);
		this.showRealizationCheck.TabIndex = 162;
		this.showRealizationCheck.Text = "Average realiz.";
		this.showRealizationCheck.UseVisualStyleBackColor = true;
		this.showRealizationCheck.CheckedChanged += new System.EventHandler(this.RealizationCurve_cbCheckedChanged);
		// 
		// showExternalCheck
		// 
		this.showExternalCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showExternalCheck.AutoSize = true;
		this.showExternalCheck.Location = new System.Drawing.Point(11, 101);
		this.showExternalCheck.Name = "showExternalCheck";
		this.showExternalCheck.Size = new System.Drawing.Size(99, 17);
		this.showExternalCheck.TabIndex = 194;
		this.showExternalCheck.Text = "Interaction ref.";
		this.showExternalCheck.UseVisualStyleBackColor = true;
		this.showExternalCheck.CheckedChanged += new System.EventHandler(this.ExternalCurve_cbCheckedChanged);
		// 
		// realizationCurveButton
		// 
		this.realizationCurveButton.Enabled = false;
		this.realizationCurveButton.Location = new System.Drawing.Point(118, 72);
		this.realizationCurveButton.Name = "realizationCurveButton";
		this.realizationCurveButton.Size = new System.Drawing.Size(25, 21);
		this.realizationCurveButton.TabIndex = 163;
		this.realizationCurveButton.Text = "...";
		this.realizationCurveButton.UseVisualStyleBackColor = true;
		this.realizationCurveButton.Click += new System.EventHandler(this.RealizationCurveButtonClick);
		// 
		// inputCurveButton
		// 
		this.inputCurveButton.Enabled = false;
		this.inputCurveButton.Location = new System.Drawing.Point(118, 45);
		this.inputCurveButton.Name = "inputCurveButton";
		this.inputCurveButton.Size = new System.Drawing.Size(25, 21);
		this.inputCurveButton.TabIndex = 161;
		this.inputCurveButton.Text = "...";
		this.inputCurveButton.UseVisualStyleBackColor = true;
		this.inputCurveButton.Click += new System.EventHandler(this.InputCurveButtonClick);
		// 
		// averageCurveButton
		// 
		this.averageCurveButton.Enabled = false;
		this.averageCurveButton.Location = new System.Drawing.Point(118, 19);
		this.averageCurveButton.Name = "averageCurveButton";
		this.averageCurveButton.Size = new System.Drawing.Size(25, 21);
		this.averageCurveButton.TabIndex = 160;
		this.averageCurveButton.Text = "...";
		this.averageCurveButton.UseVisualStyleBackColor = true;
		this.averageCurveButton.Click += new System.EventHandler(this.AverageCurveButtonClick);
		// 
		// showInputCheck
		// 
		this.showInputCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showInputCheck.Location = new System.Drawing.Point(11, 47);
		this.showInputCheck.Name = "showInputCheck";
		this.showInputCheck.Size = new System.Drawing.Size(101, 19);
		this.showInputCheck.TabIndex = 159;
		this.showInputCheck.Text = "Interaction log.";
		this.showInputCheck.UseVisualStyleBackColor = true;
		this.showInputCheck.CheckedChanged += new System.EventHandler(this.InputCurve_cbCheckedChanged);
		// 
		// showAverageCheck
		// 
		this.showAverageCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.showAverageCheck.Location = new System.Drawing.Point(11, 21);
		this.showAverageCheck.Name = "showAverageCheck";
		this.showAverageCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.showAverageCheck.Size = new System.Drawing.Size(101, 19);
		this.showAverageCheck.TabIndex = 158;
		this.showAverageCheck.Text = "Average log.";
		this.showAverageCheck.UseVisualStyleBackColor = true;
		this.showAverageCheck.CheckedChanged += new System.EventHandler(this.AverageCurve_cbCheckedChanged);
		// 
		// status
		// 
		this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.mouseY_ts,
		this.longitude_ts,
		this.mouseX_ts});
		this.status.Location = new System.Drawing.Point(0, 554);
		this.status.Name = "statusStrip1";
		this.status.Size = new System.Drawing.Size(844, 22);
		this.status.TabIndex = 193;
		this.status.Text = "statusStrip1";
		// 
		// mouseY_ts
		// 
		this.mouseY_ts.AutoSize = false;
		this.mouseY_ts.BackColor = System.Drawing.Color.Transparent;
		this.mouseY_ts.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
		this.mouseY_ts.Name = "mouseY_ts";
		this.mouseY_ts.Size = new System.Drawing.Size(120, 17);
		this.mouseY_ts.Text = "no point selected";
		this.mouseY_ts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// longitude_ts
		// 
		this.longitude_ts.AutoSize = false;
		this.longitude_ts.BackColor = System.Drawing.Color.Transparent;
		this.longitude_ts.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
		this.longitude_ts.Name = "longitude_ts";
		this.longitude_ts.Size = new System.Drawing.Size(200, 17);
		this.longitude_ts.Text = "no point selected";
		this.longitude_ts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mouseX_ts
		// 
		this.mouseX_ts.Name = "mouseX_ts";
		this.mouseX_ts.Size = new System.Drawing.Size(17, 17);
		this.mouseX_ts.Text = "...";
		// 
		// ChartOpt
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(844, 576);
		this.Controls.Add(this.status);
		this.Controls.Add(this.editDisplayedItems_gb);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.addSeries_gb);
		this.Controls.Add(this.labelText_l);
		this.Controls.Add(this.axis_gb);
		this.Controls.Add(this.chartTabs);
		this.Controls.Add(this.displayItem_gb);
		this.Controls.Add(this.nameBox);
		this.MinimizeBox = false;
		this.Name = "ChartOpt";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Chart";
		this.Load += new System.EventHandler(this.GOptionsLoad);
		this.axis_gb.ResumeLayout(false);
		this.axis_gb.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.xFontSize)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.yFontSize)).EndInit();
		this.chartTabs.ResumeLayout(false);
		this.tabPage2.ResumeLayout(false);
		this.displayItem_gb.ResumeLayout(false);
		this.displayItem_gb.PerformLayout();
		this.addSeries_gb.ResumeLayout(false);
		this.addSeries_gb.PerformLayout();
		this.editDisplayedItems_gb.ResumeLayout(false);
		this.editDisplayedItems_gb.PerformLayout();
		this.status.ResumeLayout(false);
		this.status.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	
	// curve label checkers
	private void custommatchingevent(CurveItem x)
	{
		// Used with ForEach so that every curve sharing the Realization label follows the
		// checkbox.
		if	(x.Label.Text == ResultKind.Realization.ToString())
			x.IsVisible = showRealizationCheck.Checked;
	}

	/// <summary>
	/// Counterpart of custommatchingevent for the External label. ExternalCurve_cbCheckedChanged
	/// applies it to every curve through ForEach.
	/// </summary>
	private void custommatchingargumentevent(CurveItem x)
	{
		if	(x.Label.Text == ResultKind.External.ToString())
			x.IsVisible = showExternalCheck.Checked;
	}
}
