/*
 * A dialog that collects cell counts, subdivisions per cell and X and Y ranges, then builds the
 * model's grid from them. On load it can take the ranges from the main form's filled extra
 * sections and derive subdivisions from them. Pressing OK runs BuildGrid, which sizes and fills
 * the cell and node arrays on the main form's ModelData and starts the analysis. Export, history
 * capture and a panel reset follow in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed class GridSettingsForm2 : Form
{
    public MainForm Context;

    public ChartData GridData;

    private IContainer components;

    internal GroupBox GroupBoxY;

    internal NumericUpDown NumericMaxY;

    internal NumericUpDown NumericMinY;

    private Label LabelMinY;

    private Label LabelMaxY;

    internal GroupBox GroupBoxX;

    internal NumericUpDown NumericMaxX;

    private Label LabelMinX;

    private Label LabelMaxX;

    internal NumericUpDown NumericMinX;

    private Label LabelCountX;

    private Label LabelCountY;

    internal GroupBox GroupBoxSubdivisions;

    private Label LabelSubdivisionY;

    private Label LabelSubdivisionX;

    internal NumericUpDown NumericCountY;

    internal NumericUpDown NumericCountX;

    internal NumericUpDown NumericSubdivisionY;

    internal NumericUpDown NumericSubdivisionX;

    internal GroupBox GroupBoxCount;

    private Button ButtonOk;

    private Button ButtonCancel;

    public GridSettingsForm2(MainForm mainForm)
    {
        InitializeComponent();
        this.Context = mainForm;
        this.GridData = mainForm.ModelData;
        // Runs after InitializeComponent, so these wider limits replace the designer's 998 and
        // 2000 maxima. The designer minimum of 1 for counts and subdivisions is kept, so later
        // divisions by a count never divide by zero.
        NumericCountX.Maximum = Int32.MaxValue;
        NumericCountY.Maximum = Int32.MaxValue;
        NumericSubdivisionX.Maximum = Int32.MaxValue;
        NumericSubdivisionY.Maximum = Int32.MaxValue;
        // Range fields accept any decimal, so minimum and maximum may be entered swapped;
        // BuildGrid orders them.
        NumericMinX.Maximum = Decimal.MaxValue;
        NumericMaxX.Maximum = Decimal.MaxValue;
        NumericMinY.Maximum = Decimal.MaxValue;
        NumericMaxY.Maximum = Decimal.MaxValue;
        NumericMinX.Minimum = Decimal.MinValue;
        NumericMaxX.Minimum = Decimal.MinValue;
        NumericMinY.Minimum = Decimal.MinValue;
        NumericMaxY.Minimum = Decimal.MinValue;
    }

    #region Controls

    private void GridSettingsForm2_Load(object sender, EventArgs e)
    {
        // Ranges are taken from the main form only when extra sections exist; otherwise the
        // designer values stay.
        if (Context.ExtraSections != null && Context.ExtraSections.Count > 0)
        {
            // If any aggregate or assignment here throws, the remaining assignments are skipped
            // and those fields keep their current values. The subdivision values set here are
            // overwritten below in any case.
            try
            {
                NumericMinX.Value = Convert.ToDecimal(Context.ExtraSections.Where(x => x.IsFilled == (bool?)true).Min(shape => shape.Points.Min(p => p.X)));
                NumericMaxX.Value = Convert.ToDecimal(Context.ExtraSections.Where(x => x.IsFilled == (bool?)true).Max(shape => shape.Points.Max(p => p.X)));
                NumericMinY.Value = Convert.ToDecimal(Context.ExtraSections.Where(x => x.IsFilled == (bool?)true).Min(shape => shape.Points.Min(p => p.Y)));
                NumericMaxY.Value = Convert.ToDecimal(Context.ExtraSections.Where(x => x.IsFilled == (bool?)true).Max(shape => shape.Points.Max(p => p.Y)));
                NumericSubdivisionX.Value = Convert.ToDecimal(Math.Round(NumericMaxX.Value - NumericMinX.Value, 0));
                NumericSubdivisionY.Value = Convert.ToDecimal(Math.Round(NumericMaxY.Value - NumericMinY.Value, 0));
            }
            catch (Exception)
            {
            }


            // Subdivisions are the rounded range divided by the cell count, never below 1. With X
            // from 0 to 40 and 5 cells this gives 8. A range of 3 gives 0.6 and falls back to 1.
            if (Math.Round(NumericMaxX.Value - NumericMinX.Value, 0) / (Decimal)((Int32)NumericCountX.Value) < (Decimal)1)
            {
                NumericSubdivisionX.Value = (Decimal)1;
            }
            else
            {
                // The quotient can be fractional, such as 42 / 5 = 8.4; BuildGrid later casts it
                // to Int32 and uses 8.
                NumericSubdivisionX.Value = Convert.ToDecimal((Math.Round(NumericMaxX.Value - NumericMinX.Value, 0) / (Decimal)((Int32)NumericCountX.Value)));

            }

            if (Math.Round(NumericMaxY.Value - NumericMinY.Value, 0) / (Decimal)((Int32)NumericCountY.Value) < (Decimal)1)
            {
                NumericSubdivisionY.Value = (Decimal)1;

            }

            else
            {
                NumericSubdivisionY.Value = Convert.ToDecimal((Math.Round(NumericMaxY.Value - NumericMinY.Value, 0) / (Decimal)((Int32)NumericCountY.Value)));

            }
        }

       
    }

    /// <summary>
    /// Grid building, export, history capture and panel reset run in this order; an exception at
    /// any step skips the steps after it, is shown to the user, and keeps the dialog open.
    /// </summary>
    private void ButtonOk_Click(object sender, EventArgs e)
    {
        try
        {
            BuildGrid();
            // Set only after BuildGrid returns, so a failed build leaves the edit mode unchanged.
            Context.CurrentEditMode = MainForm.EditMode.Grid;
            new SessionManager();
            SessionManager.StartExport(true, true);
            new GridHistory();
            GridHistory.StartCaptureWorker();
            ChartViewModes.ResetPanelLayout();
        }
        catch (Exception ex)
        {
            // ButtonOk carries DialogResult.OK, which would close the form after this handler;
            // resetting it to None is what keeps the dialog open.
            this.DialogResult = DialogResult.None;
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    #endregion Controls

    #region Transform

    /// <summary>
    /// With the default 5 by 5 cells and subdivisions 4 and 2 this yields 5×5 cells, 6×6 nodes,
    /// Width 20, Padding 10, Height 21 and LeftMargin 11.
    /// </summary>
    private void BuildGrid()
    {
        GridData.RightMargin = (Int32)NumericCountX.Value;
        GridData.TopMargin = (Int32)NumericCountY.Value;
        // Node counts are one more than cell counts in each direction, so node positions run from
        // the lower bound up to the upper bound inclusive.
        GridData.BottomMargin = GridData.RightMargin + 1;
        GridData.TickCount = GridData.TopMargin + 1;
        GridData.Width = (Int32)NumericCountX.Value * (Int32)NumericSubdivisionX.Value;
        GridData.Padding = (Int32)NumericCountY.Value * (Int32)NumericSubdivisionY.Value;
        GridData.Height = GridData.Width + 1;
        GridData.LeftMargin = GridData.Padding + 1;
        GridData.Cells = new Cell2[GridData.RightMargin][];
        // Each iteration allocates only its own row, and rows must exist before the filling loops
        // below.
        Parallel.For(0, GridData.RightMargin, AllocateCellRow);
        GridData.Markers = new GridNode[GridData.BottomMargin][];
        Parallel.For(0, GridData.BottomMargin, AllocateNodeRow);
        GridData.NodesByLayer = new List<Element>[GridData.Width];
        GridData.NodesByGroup = new List<Element>[GridData.Width];
        GridData.EdgesByLayer = new List<Cell>[GridData.Height];
        GridData.Coefficients = new Single[GridData.Width];
        // Minimum and XScale hold the smaller and larger X bound whatever order they were entered
        // in. Maximum and YScale do the same for Y. Gap, Radius, Thickness and Bias repeat the
        // same four values.
        GridData.Minimum = Math.Min((Single)NumericMinX.Value, (Single)NumericMaxX.Value);
        GridData.XScale = Math.Max((Single)NumericMinX.Value, (Single)NumericMaxX.Value);
        GridData.Maximum = Math.Min((Single)NumericMinY.Value, (Single)NumericMaxY.Value);
        GridData.YScale = Math.Max((Single)NumericMinY.Value, (Single)NumericMaxY.Value);
        GridData.Gap = Math.Min((Single)NumericMinX.Value, (Single)NumericMaxX.Value);
        GridData.Radius = Math.Max((Single)NumericMinX.Value, (Single)NumericMaxX.Value);
        GridData.Thickness = Math.Min((Single)NumericMinY.Value, (Single)NumericMaxY.Value);
        GridData.Bias = Math.Max((Single)NumericMinY.Value, (Single)NumericMaxY.Value);
        GridData.Offset = Math.Abs((Single)NumericMaxX.Value - (Single)NumericMinX.Value);
        GridData.Step = Math.Abs((Single)NumericMaxY.Value - (Single)NumericMinY.Value);
        Int32 nodeX;
        Int32 nodeY;
        Int32 cellX;
        Int32 cellY;
        // Spacing between nodes. X from 0 to 40 over 5 cells gives 8, so node X values are 0, 8,
        // …, 40; Y from 0 to 20 over 5 gives 4.
        Single stepX = GridData.Offset / GridData.RightMargin;
        Single stepY = GridData.Step / GridData.TopMargin;

        for (cellX = 0; cellX < GridData.RightMargin; cellX++)

        {
            for (cellY = 0; cellY < GridData.TopMargin; cellY++)
            {
                GridData.Cells[cellX][cellY] = new Cell2();
                GridData.Cells[cellX][cellY].Variable = VariableKind.Elastic;
                GridData.Cells[cellX][cellY].col = (Int32)NumericSubdivisionX.Value;
                GridData.Cells[cellX][cellY].rol = (Int32)NumericSubdivisionY.Value;
                // Size per subdivision: the X range over Width, e.g. 40 / 20 = 2. Y is the range
                // over Padding, e.g. 20 / 10 = 2.
                GridData.Cells[cellX][cellY].H_W.X = GridData.Offset / GridData.Width;
                GridData.Cells[cellX][cellY].H_W.Y = GridData.Step / GridData.Padding;
            }
        }

        for (nodeX = 0; nodeX < GridData.BottomMargin; nodeX++)
        {
            for (nodeY = 0; nodeY < GridData.TickCount; nodeY++)
            {
                GridData.Markers[nodeX][nodeY] = new GridNode();
                GridData.Markers[nodeX][nodeY].X = GridData.Minimum + stepX * nodeX;
                GridData.Markers[nodeX][nodeY].Y = GridData.Maximum + stepY * nodeY;
                GridData.Markers[nodeX][nodeY].Index = new MeshNode();
                // Node indices count subdivisions. With 4 per cell, node columns get 0, 4, …, 20,
                // ending at Width; groups likewise end at Padding.
                GridData.Markers[nodeX][nodeY].Index.SetIndex((Int32)NumericSubdivisionX.Value * nodeX);
                GridData.Markers[nodeX][nodeY].Index.SetGroup((Int32)NumericSubdivisionY.Value * nodeY);
            }
        }

        // Runs only after every cell and node has been filled.
        AnalysisRunner.RunAnalysis(true);
    }

    #endregion Transform

    #region Controls

    /// <summary>
    /// Selects the field's text on entry so typing replaces the value; each Enter handler below
    /// does the same for its own field.
    /// </summary>
    private void NumericCountX_Enter(object sender, EventArgs e)
    {
        NumericCountX.Select(0, 100);
    }

    private void NumericCountY_Enter(object sender, EventArgs e)
    {
        NumericCountY.Select(0, 100);
    }

    private void NumericSubdivisionX_Enter(object sender, EventArgs e)
    {
        NumericSubdivisionX.Select(0, 100);
    }

    private void NumericSubdivisionY_Enter(object sender, EventArgs e)
    {
        NumericSubdivisionY.Select(0, 100);
    }

    private void NumericMinX_Enter(object sender, EventArgs e)
    {
        NumericMinX.Select(0, 100);
    }

    private void NumericMaxX_Enter(object sender, EventArgs e)
    {
        NumericMaxX.Select(0, 100);
    }

    private void NumericMinY_Enter(object sender, EventArgs e)
    {
        NumericMinY.Select(0, 100);
    }

    private void NumericMaxY_Enter(object sender, EventArgs e)
    {
        NumericMaxY.Select(0, 100);
    }

    #endregion Controls

    /// <summary>
    /// KeyPreview is on, so Escape reaches the form even while a child control has focus.
    /// </summary>
    private void GridSettingsForm2_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    #region Dispose

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Dispose

    #region InitializeComponent

    /// <summary>
    /// The count and subdivision maxima and the range minima set here are widened by the
    /// constructor afterward. Defaults are 5 cells each way, 4 X and 2 Y subdivisions, X up to 40
    /// and Y up to 20.
    /// </summary>
    private void InitializeComponent()
    {
        GroupBoxY = new GroupBox();
        NumericMaxY = new NumericUpDown();
        NumericMinY = new NumericUpDown();
        LabelMinY = new Label();
        LabelMaxY = new Label();
        GroupBoxX = new GroupBox();
        NumericMaxX = new NumericUpDown();
        LabelMinX = new Label();
        LabelMaxX = new Label();
        NumericMinX = new NumericUpDown();
        GroupBoxCount = new GroupBox();
        NumericCountY = new NumericUpDown();
        LabelCountX = new Label();
        LabelCountY = new Label();
        NumericCountX = new NumericUpDown();
        GroupBoxSubdivisions = new GroupBox();
        NumericSubdivisionY = new NumericUpDown();
        LabelSubdivisionY = new Label();
        NumericSubdivisionX = new NumericUpDown();
        LabelSubdivisionX = new Label();
        ButtonOk = new Button();
        ButtonCancel = new Button();
        GroupBoxY.SuspendLayout();
        ((ISupportInitialize)NumericMaxY).BeginInit();
        ((ISupportInitialize)NumericMinY).BeginInit();
        GroupBoxX.SuspendLayout();
        ((ISupportInitialize)NumericMaxX).BeginInit();
        ((ISupportInitialize)NumericMinX).BeginInit();
        GroupBoxCount.SuspendLayout();
        ((ISupportInitialize)NumericCountY).BeginInit();
        ((ISupportInitialize)NumericCountX).BeginInit();
        GroupBoxSubdivisions.SuspendLayout();
        ((ISupportInitialize)NumericSubdivisionY).BeginInit();
        ((ISupportInitialize)NumericSubdivisionX).BeginInit();
        SuspendLayout();
        GroupBoxY.Controls.Add(NumericMaxY);
        GroupBoxY.Controls.Add(NumericMinY);
        GroupBoxY.Controls.Add(LabelMinY);
        GroupBoxY.Controls.Add(LabelMaxY);
        GroupBoxY.FlatStyle = FlatStyle.System;
        GroupBoxY.Location = new System.Drawing.Point(420, 6);
        GroupBoxY.Name = ResourceStringCache.GetString(123396793);
        GroupBoxY.Size = new System.Drawing.Size(125, 90);
        GroupBoxY.TabIndex = 6;
        GroupBoxY.TabStop = false;
        GroupBoxY.Text = ResourceStringCache.GetString(123396939);
        NumericMaxY.BackColor = System.Drawing.SystemColors.Window;
        NumericMaxY.BorderStyle = BorderStyle.FixedSingle;
        NumericMaxY.DecimalPlaces = 2;
        NumericMaxY.Increment = new Decimal(new Int32[] { 1, 0, 0, 65536 });
        NumericMaxY.Location = new System.Drawing.Point(54, 55);
        NumericMaxY.Minimum = new Decimal(new Int32[] { 100, 0, 0, -2147483648 });
        NumericMaxY.Name = ResourceStringCache.GetString(123396953);
        NumericMaxY.Size = new System.Drawing.Size(60, 20);
        NumericMaxY.TabIndex = 1;
        NumericMaxY.Value = new Decimal(new Int32[] { 20, 0, 0, 0 });
        NumericMaxY.Enter += NumericMaxY_Enter;
        NumericMinY.BackColor = System.Drawing.SystemColors.Window;
        NumericMinY.BorderStyle = BorderStyle.FixedSingle;
        NumericMinY.DecimalPlaces = 2;
        NumericMinY.Increment = new Decimal(new Int32[] { 1, 0, 0, 65536 });
        NumericMinY.Location = new System.Drawing.Point(54, 24);
        NumericMinY.Minimum = new Decimal(new Int32[] { 100, 0, 0, -2147483648 });
        NumericMinY.Name = ResourceStringCache.GetString(123396950);
        NumericMinY.Size = new System.Drawing.Size(60, 20);
        NumericMinY.TabIndex = 0;
        NumericMinY.Enter += NumericMinY_Enter;
        LabelMinY.AutoSize = true;
        LabelMinY.Location = new System.Drawing.Point(8, 28);
        LabelMinY.Name = ResourceStringCache.GetString(123384058);
        LabelMinY.Size = new System.Drawing.Size(34, 13);
        LabelMinY.TabIndex = 7;
        LabelMinY.Text = ResourceStringCache.GetString(123396963);
        LabelMinY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        LabelMaxY.AutoSize = true;
        LabelMaxY.Location = new System.Drawing.Point(8, 59);
        LabelMaxY.Name = ResourceStringCache.GetString(123373387);
        LabelMaxY.Size = new System.Drawing.Size(37, 13);
        LabelMaxY.TabIndex = 8;
        LabelMaxY.Text = ResourceStringCache.GetString(123396991);
        LabelMaxY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        GroupBoxX.Controls.Add(NumericMaxX);
        GroupBoxX.Controls.Add(LabelMinX);
        GroupBoxX.Controls.Add(LabelMaxX);
        GroupBoxX.Controls.Add(NumericMinX);
        GroupBoxX.FlatStyle = FlatStyle.System;
        GroupBoxX.Location = new System.Drawing.Point(284, 6);
        GroupBoxX.Name = ResourceStringCache.GetString(123396875);
        GroupBoxX.Size = new System.Drawing.Size(125, 90);
        GroupBoxX.TabIndex = 5;
        GroupBoxX.TabStop = false;
        GroupBoxX.Text = ResourceStringCache.GetString(123396869);
        NumericMaxX.BackColor = System.Drawing.SystemColors.Window;
        NumericMaxX.BorderStyle = BorderStyle.FixedSingle;
        NumericMaxX.DecimalPlaces = 2;
        NumericMaxX.Increment = new Decimal(new Int32[] { 1, 0, 0, 65536 });
        NumericMaxX.Location = new System.Drawing.Point(54, 55);
        NumericMaxX.Minimum = new Decimal(new Int32[] { 100, 0, 0, -2147483648 });
        NumericMaxX.Name = ResourceStringCache.GetString(123396907);
        NumericMaxX.Size = new System.Drawing.Size(60, 20);
        NumericMaxX.TabIndex = 1;
        NumericMaxX.Value = new Decimal(new Int32[] { 40, 0, 0, 0 });
        NumericMaxX.Enter += NumericMaxX_Enter;
        LabelMinX.AutoSize = true;
        LabelMinX.Location = new System.Drawing.Point(8, 28);
        LabelMinX.Name = ResourceStringCache.GetString(123383871);
        LabelMinX.Size = new System.Drawing.Size(34, 13);
        LabelMinX.TabIndex = 7;
        LabelMinX.Text = ResourceStringCache.GetString(123396896);
        LabelMinX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        LabelMaxX.AutoSize = true;
        LabelMaxX.Location = new System.Drawing.Point(8, 59);
        LabelMaxX.Name = ResourceStringCache.GetString(123387558);
        LabelMaxX.Size = new System.Drawing.Size(37, 13);
        LabelMaxX.TabIndex = 8;
        LabelMaxX.Text = ResourceStringCache.GetString(123396924);
        LabelMaxX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        NumericMinX.BackColor = System.Drawing.SystemColors.Window;
        NumericMinX.BorderStyle = BorderStyle.FixedSingle;
        NumericMinX.DecimalPlaces = 2;
        NumericMinX.Increment = new Decimal(new Int32[] { 1, 0, 0, 65536 });
        NumericMinX.Location = new System.Drawing.Point(54, 24);
        NumericMinX.Minimum = new Decimal(new Int32[] { 100, 0, 0, -2147483648 });
        NumericMinX.Name = ResourceStringCache.GetString(123397064);
        NumericMinX.Size = new System.Drawing.Size(60, 20);
        NumericMinX.TabIndex = 0;
        NumericMinX.Enter += NumericMinX_Enter;
        GroupBoxCount.Controls.Add(NumericCountY);
        GroupBoxCount.Controls.Add(LabelCountX);
        GroupBoxCount.Controls.Add(LabelCountY);
        GroupBoxCount.Controls.Add(NumericCountX);
        GroupBoxCount.Location = new System.Drawing.Point(12, 6);
        GroupBoxCount.Name = ResourceStringCache.GetString(123396217);
        GroupBoxCount.Size = new System.Drawing.Size(125, 90);
        GroupBoxCount.TabIndex = 3;
        GroupBoxCount.TabStop = false;
        GroupBoxCount.Text = ResourceStringCache.GetString(123396109);
        NumericCountY.BackColor = System.Drawing.SystemColors.Window;
        NumericCountY.Location = new System.Drawing.Point(59, 55);
        NumericCountY.Maximum = new Decimal(new Int32[] { 998, 0, 0, 0 });
        NumericCountY.Minimum = new Decimal(new Int32[] { 1, 0, 0, 0 });
        NumericCountY.Name = ResourceStringCache.GetString(123396113);
        NumericCountY.Size = new System.Drawing.Size(55, 20);
        NumericCountY.TabIndex = 1;
        NumericCountY.Value = new Decimal(new Int32[] { 5, 0, 0, 0 });
        NumericCountY.Enter += NumericCountY_Enter;
        LabelCountX.AutoSize = true;
        LabelCountX.Location = new System.Drawing.Point(8, 28);
        LabelCountX.Name = ResourceStringCache.GetString(123396140);
        LabelCountX.Size = new System.Drawing.Size(49, 13);
        LabelCountX.TabIndex = 66;
        LabelCountX.Text = ResourceStringCache.GetString(123396158);
        LabelCountX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        LabelCountY.AutoSize = true;
        LabelCountY.Location = new System.Drawing.Point(8, 59);
        LabelCountY.Name = ResourceStringCache.GetString(123396303);
        LabelCountY.Size = new System.Drawing.Size(49, 13);
        LabelCountY.TabIndex = 68;
        LabelCountY.Text = ResourceStringCache.GetString(123396313);
        LabelCountY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        NumericCountX.BackColor = System.Drawing.SystemColors.Window;
        NumericCountX.Location = new System.Drawing.Point(59, 24);
        NumericCountX.Maximum = new Decimal(new Int32[] { 998, 0, 0, 0 });
        NumericCountX.Minimum = new Decimal(new Int32[] { 1, 0, 0, 0 });
        NumericCountX.Name = ResourceStringCache.GetString(123396330);
        NumericCountX.Size = new System.Drawing.Size(55, 20);
        NumericCountX.TabIndex = 0;
        NumericCountX.Value = new Decimal(new Int32[] { 5, 0, 0, 0 });
        NumericCountX.Enter += NumericCountX_Enter;
        GroupBoxSubdivisions.Controls.Add(NumericSubdivisionY);
        GroupBoxSubdivisions.Controls.Add(LabelSubdivisionY);
        GroupBoxSubdivisions.Controls.Add(NumericSubdivisionX);
        GroupBoxSubdivisions.Controls.Add(LabelSubdivisionX);
        GroupBoxSubdivisions.FlatStyle = FlatStyle.System;
        GroupBoxSubdivisions.Location = new System.Drawing.Point(148, 6);
        GroupBoxSubdivisions.Name = ResourceStringCache.GetString(123375981);
        GroupBoxSubdivisions.Size = new System.Drawing.Size(125, 90);
        GroupBoxSubdivisions.TabIndex = 4;
        GroupBoxSubdivisions.TabStop = false;
        GroupBoxSubdivisions.Text = ResourceStringCache.GetString(123396325);
        NumericSubdivisionY.BackColor = System.Drawing.SystemColors.Window;
        NumericSubdivisionY.Location = new System.Drawing.Point(59, 55);
        NumericSubdivisionY.Maximum = new Decimal(new Int32[] { 2000, 0, 0, 0 });
        NumericSubdivisionY.Minimum = new Decimal(new Int32[] { 1, 0, 0, 0 });
        NumericSubdivisionY.Name = ResourceStringCache.GetString(123375879);
        NumericSubdivisionY.Size = new System.Drawing.Size(55, 20);
        NumericSubdivisionY.TabIndex = 1;
        NumericSubdivisionY.Value = new Decimal(new Int32[] { 2, 0, 0, 0 });
        NumericSubdivisionY.Enter += NumericSubdivisionY_Enter;
        LabelSubdivisionY.AutoSize = true;
        LabelSubdivisionY.Location = new System.Drawing.Point(8, 59);
        LabelSubdivisionY.Name = ResourceStringCache.GetString(123384019);
        LabelSubdivisionY.Size = new System.Drawing.Size(43, 13);
        LabelSubdivisionY.TabIndex = 3;
        LabelSubdivisionY.Text = ResourceStringCache.GetString(123375891);
        LabelSubdivisionY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        NumericSubdivisionX.BackColor = System.Drawing.SystemColors.Window;
        NumericSubdivisionX.Location = new System.Drawing.Point(59, 24);
        NumericSubdivisionX.Maximum = new Decimal(new Int32[] { 2000, 0, 0, 0 });
        NumericSubdivisionX.Minimum = new Decimal(new Int32[] { 1, 0, 0, 0 });
        NumericSubdivisionX.Name = ResourceStringCache.GetString(123375917);
        NumericSubdivisionX.Size = new System.Drawing.Size(55, 20);
        NumericSubdivisionX.TabIndex = 0;
        NumericSubdivisionX.Value = new Decimal(new Int32[] { 4, 0, 0, 0 });
        NumericSubdivisionX.Enter += NumericSubdivisionX_Enter;
        LabelSubdivisionX.AutoSize = true;
        LabelSubdivisionX.Location = new System.Drawing.Point(8, 28);
        LabelSubdivisionX.Name = ResourceStringCache.GetString(123384000);
        LabelSubdivisionX.Size = new System.Drawing.Size(43, 13);
        LabelSubdivisionX.TabIndex = 2;
        LabelSubdivisionX.Text = ResourceStringCache.GetString(123375929);
        LabelSubdivisionX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ButtonOk.DialogResult = DialogResult.OK;
        ButtonOk.Location = new System.Drawing.Point(459, 111);
        ButtonOk.Name = ResourceStringCache.GetString(123383933);
        ButtonOk.Size = new System.Drawing.Size(75, 23);
        ButtonOk.TabIndex = 0;
        ButtonOk.Text = ResourceStringCache.GetString(123383811);
        ButtonOk.UseVisualStyleBackColor = true;
        ButtonOk.Click += ButtonOk_Click;
        ButtonCancel.DialogResult = DialogResult.Cancel;
        ButtonCancel.Location = new System.Drawing.Point(378, 111);
        ButtonCancel.Name = ResourceStringCache.GetString(123383839);
        ButtonCancel.Size = new System.Drawing.Size(75, 23);
        ButtonCancel.TabIndex = 134;
        ButtonCancel.Text = ResourceStringCache.GetString(123383852);
        ButtonCancel.UseVisualStyleBackColor = true;
        AcceptButton = ButtonOk;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = System.Drawing.SystemColors.Control;
        CancelButton = ButtonCancel;
        ClientSize = new System.Drawing.Size(554, 148);
        Controls.Add(ButtonOk);
        Controls.Add(ButtonCancel);
        Controls.Add(GroupBoxSubdivisions);
        Controls.Add(GroupBoxCount);
        Controls.Add(GroupBoxY);
        Controls.Add(GroupBoxX);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123396236);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterScreen;
        Text = ResourceStringCache.GetString(123396240);
        Load += GridSettingsForm2_Load;
        KeyUp += new KeyEventHandler(GridSettingsForm2_KeyUp);
        GroupBoxY.ResumeLayout(false);
        GroupBoxY.PerformLayout();
        ((ISupportInitialize)NumericMaxY).EndInit();
        ((ISupportInitialize)NumericMinY).EndInit();
        GroupBoxX.ResumeLayout(false);
        GroupBoxX.PerformLayout();
        ((ISupportInitialize)NumericMaxX).EndInit();
        ((ISupportInitialize)NumericMinX).EndInit();
        GroupBoxCount.ResumeLayout(false);
        GroupBoxCount.PerformLayout();
        ((ISupportInitialize)NumericCountY).EndInit();
        ((ISupportInitialize)NumericCountX).EndInit();
        GroupBoxSubdivisions.ResumeLayout(false);
        GroupBoxSubdivisions.PerformLayout();
        ((ISupportInitialize)NumericSubdivisionY).EndInit();
        ((ISupportInitialize)NumericSubdivisionX).EndInit();
        ResumeLayout(false);
    }

    #endregion InitializeComponent

    #region Transform

    /// <summary>
    /// Rows are TopMargin long, so BuildGrid sets TopMargin before its Parallel.For calls this.
    /// </summary>
    private void AllocateCellRow(Int32 column)
    {
        GridData.Cells[column] = new Cell2[GridData.TopMargin];
    }

    /// <summary>
    /// Node rows are TickCount long, one more than the cell rows.
    /// </summary>
    private void AllocateNodeRow(Int32 column)
    {
        GridData.Markers[column] = new GridNode[GridData.TickCount];
    }

    #endregion Transform
}
