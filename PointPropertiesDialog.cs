/*
 * Edits one quadrilateral cell of the computational grid held by the shared main form: the cell at
 * the selected zone and layer, whose corners are the marker vertices [i][j], [i][j+1], [i+1][j+1]
 * and [i+1][j]. On load the dialog copies the corners, segment counts, offsets and hollow flag
 * into its controls. It then scans the cell's row and column for the cells with the largest and
 * smallest mean edge length, and calls UpdateRanges. UpdateRanges passes the selected and extreme
 * cells to ComputeXSpacing and ComputeYSpacing, which split each edge into graded steps, and shows
 * the smallest and largest step. Apply writes the corners back, copies counts, step sizes and
 * offsets across the cell's whole row or column, then redraws and closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

/// <summary>
///  Класс диалога задания элемента разбиения
/// </summary>
public sealed class PointPropertiesDialog : Form
{
    /// <summary>
    /// Создание свойств таблички редактирования одного элемента разбиения
    /// </summary>
    public PointPropertiesDialog()
    {

        InitializeComponent();
        // InitializeComponent gives each corner box a ±10000 range, so these bounds must be set
        // after it or the designer values would replace them. The wider range lets Load assign any
        // stored coordinate without the Value setter throwing.
        Corner00XBox.Maximum = Corner00YBox.Maximum = Corner01XBox.Maximum = Corner01YBox.Maximum =
            Corner11XBox.Maximum = Corner11YBox.Maximum = Corner10XBox.Maximum = Corner10YBox.Maximum = Decimal.MaxValue;
        Corner00XBox.Minimum = Corner00YBox.Minimum = Corner01XBox.Minimum = Corner01YBox.Minimum =
            Corner11XBox.Minimum = Corner11YBox.Minimum = Corner10XBox.Minimum = Corner10YBox.Minimum = Decimal.MinValue;
    }

    /// <summary>
    /// Загрузка значений в табличку
    /// </summary>
    private void OnDialogLoad(System.Object sender, System.EventArgs e)
    {

        // Document is a static field and must be assigned before the dialog loads; i indexes the
        // first marker dimension and j the second.
        int i = Document.SelectedZone;
        int j = Document.SelectedLayer;
        // The block runs unless both indices are 1000000; the early return below fires only when
        // both are.
        if (i != 1000000 || j != 1000000)
        {
            // Shows the indices one-based, so cell (0,0) is titled 1,1, followed by a cached
            // resource string.
            this.Text = "Ячейка расчётной сетки " + (i + 1).ToString() + "," + (j + 1).ToString() + ResourceStringCache.GetString(123375666);
            // Value must stay within the box's Minimum..Maximum or the setter throws; the corner
            // boxes accept any decimal after the constructor widened them.
            Corner00XBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i][j].X);
            Corner00YBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i][j].Y);
            Corner01XBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i][j + 1].X);
            Corner01YBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i][j + 1].Y);
            Corner11XBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i + 1][j + 1].X);
            Corner11YBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i + 1][j + 1].Y);
            Corner10XBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i + 1][j].X);
            Corner10YBox.Value = Convert.ToDecimal(Document.ModelData.Markers[i + 1][j].Y);
            vertex1X = Convert.ToDouble(Document.ModelData.Markers[i][j].X);
            vertex1Y = Convert.ToDouble(Document.ModelData.Markers[i][j].Y);
            vertex2X = Convert.ToDouble(Document.ModelData.Markers[i][j + 1].X);
            vertex2Y = Convert.ToDouble(Document.ModelData.Markers[i][j + 1].Y);
            vertex3X = Convert.ToDouble(Document.ModelData.Markers[i + 1][j + 1].X);
            vertex3Y = Convert.ToDouble(Document.ModelData.Markers[i + 1][j + 1].Y);
            vertex4X = Convert.ToDouble(Document.ModelData.Markers[i + 1][j].X);
            vertex4Y = Convert.ToDouble(Document.ModelData.Markers[i + 1][j].Y);
            // The count boxes accept 1..1000000, so a stored col or rol outside that throws here.
            // When a value changes, ValueChanged runs UpdateRanges at once, before the
            // extreme-cell fields below are found; the call at the end of this method recomputes
            // with them.
            SegmentCountXBox.Value = Convert.ToDecimal(Document.ModelData.Cells[i][j].col);
            SegmentCountYBox.Value = Convert.ToDecimal(Document.ModelData.Cells[i][j].rol);
            // Starting at the opposite extremes makes the first pass set both maximum and minimum.
            // With zero passes the fields keep their previous values, which are 0 on a fresh
            // dialog.
            float ex_h_max = float.MinValue;
            float ex_h_min = float.MaxValue;
            // Each pass reads row u + 1, so the vertex rows must number at least RightMargin + 1.
            for (int u = 0; u < Document.ModelData.RightMargin; u++)
            {
                float cur_point_y1 = Document.ModelData.Markers[u][j].Y;
                float cur_point_y2 = Document.ModelData.Markers[u][j + 1].Y;
                float cur_point_y3 = Document.ModelData.Markers[u + 1][j + 1].Y;
                float cur_point_y4 = Document.ModelData.Markers[u + 1][j].Y;
                // Mean height of the cell in row u: the average Y span of its two edges running
                // from j to j+1. Example: y1=0, y2=2, y4=0, y3=3 gives (2 + 3) / 2 = 2.5.
                float ex_h = (cur_point_y2 - cur_point_y1 + (cur_point_y3 - cur_point_y4)) / 2;

                // Strict comparisons keep the first row found when heights tie.
                if (ex_h_max < ex_h)
                {
                    ex_h_max = ex_h;
                    maxStepYRow = u;
                    maxStepYColumn = j;
                }
                if (ex_h_min > ex_h)
                {
                    ex_h_min = ex_h;
                    minStepYRow = u;
                    minStepYColumn = j;
                }
            }
            float ex_d_max = float.MinValue;
            float ex_d_min = float.MaxValue;
            // Each pass reads column u + 1, so the vertex columns must number at least TopMargin + 1.
            for (int u = 0; u < Document.ModelData.TopMargin; u++)
            {
                float cur_point_x1 = Document.ModelData.Markers[i][u].X;
                float cur_point_x2 = Document.ModelData.Markers[i][u + 1].X;
                float cur_point_x3 = Document.ModelData.Markers[i + 1][u + 1].X;
                float cur_point_x4 = Document.ModelData.Markers[i + 1][u].X;
                // Mean width of the cell in column u: the average X span of its edges from i to
                // i+1. Example: x1=0, x4=4, x2=1, x3=4 gives (4 + 3) / 2 = 3.5.
                float ex_d = (cur_point_x4 - cur_point_x1 + (cur_point_x3 - cur_point_x2)) / 2;
                if (ex_d_max < ex_d)
                {
                    ex_d_max = ex_d;
                    maxStepXRow = i;
                    maxStepXColumn = u;
                }
                if (ex_d_min > ex_d)
                {
                    ex_d_min = ex_d;
                    minStepXRow = i;
                    minStepXColumn = u;
                }
            }


        }
        if (i == 1000000 && j == 1000000)
        {
            return;
        }
        // Kinds other than Null and Elastic leave the checkbox as it is. Checking it raises
        // CheckedChanged, which disables the edit groups; staying unchecked fires nothing, and the
        // groups start enabled.
        if (Document.ModelData.Cells[i][j].Variable == VariableKind.Null)
        {
            HollowCheckBox.Checked = true;
        }
        if (Document.ModelData.Cells[i][j].Variable == VariableKind.Elastic)
        {
            HollowCheckBox.Checked = false;
        }
        // The offset boxes accept -1..1 with five decimals, so a stored curvature outside that
        // range makes the setter throw; a changed value also runs UpdateRanges.
        OffsetXBox.Value = (Decimal)(Document.ModelData.Cells[i][j].Curvature.X);
        OffsetYBox.Value = (Decimal)(Document.ModelData.Cells[i][j].Curvature.Y);
        UpdateRanges();
    }
    /// <summary>
    /// Each spacing call returns four numbers, the max and min step along two opposite edges. The
    /// selected-cell lists therefore hold four values, and the neighbour lists hold eight from the
    /// extreme cells found in Load. Only offsets and segment counts come from the boxes; corner
    /// positions are read from the model.
    /// </summary>
    private void UpdateRanges()
    {
        List<Double> PlusKes = ComputeXSpacing(Document.SelectedZone, Document.SelectedLayer);
        List<Double> MinusKes = ComputeXSpacing(maxStepXRow, maxStepXColumn);
        MinusKes.AddRange(ComputeXSpacing(minStepXRow, minStepXColumn));
        List<Double> PlusQes = ComputeYSpacing(Document.SelectedZone, Document.SelectedLayer);
        List<Double> MinusQes = ComputeYSpacing(maxStepYRow, maxStepYColumn);
        MinusQes.AddRange(ComputeYSpacing(minStepYRow, minStepYColumn));
        // The offset sign never reaches the spacing calculation, which uses its negated absolute
        // value. It only chooses the order shown: at 0 or below the label reads min - max, above 0
        // it reads max - min.
        if (OffsetXBox.Value <= 0)
        {
            CellXRangeLabel.Text = PlusKes.Min().ToString("N7") + " - " + PlusKes.Max().ToString("N7");
            NeighbourXRangeLabel.Text = MinusKes.Min().ToString("N7") + " - " + MinusKes.Max().ToString("N7");
        }
        else
        {
            CellXRangeLabel.Text = PlusKes.Max().ToString("N7") + " - " + PlusKes.Min().ToString("N7");
            NeighbourXRangeLabel.Text = MinusKes.Max().ToString("N7") + " - " + MinusKes.Min().ToString("N7");
        }
        if (OffsetYBox.Value <= 0)
        {
            CellYRangeLabel.Text = PlusQes.Min().ToString("N7") + " - " + PlusQes.Max().ToString("N7");
            NeighbourYRangeLabel.Text = MinusQes.Min().ToString("N7") + " - " + MinusQes.Max().ToString("N7");
        }
        else
        {
            CellYRangeLabel.Text = PlusQes.Max().ToString("N7") + " - " + PlusQes.Min().ToString("N7");
            NeighbourYRangeLabel.Text = MinusQes.Max().ToString("N7") + " - " + MinusQes.Min().ToString("N7");
        }
    }
    /// <summary>
    /// Выделение значения первого свойства
    /// </summary>
    private void OnCorner00XEnter(System.Object sender, System.EventArgs e)
    {

        // Selects the first 100 characters of the box's text, covering the displayed number, so
        // typing replaces the old value; the other Enter handlers do the same for their own boxes.
        Corner00XBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения второго свойства
    /// </summary>
    private void OnCorner00YEnter(object sender, System.EventArgs e)
    {

        Corner00YBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения третьего свойства
    /// </summary>
    private void OnCorner01XEnter(System.Object sender, System.EventArgs e)
    {

        Corner01XBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения четвёртого свойства
    /// </summary>
    private void OnCorner01YEnter(System.Object sender, System.EventArgs e)
    {

        Corner01YBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения пятого свойства
    /// </summary>
    private void OnCorner11XEnter(System.Object sender, System.EventArgs e)
    {

        Corner11XBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения шестого свойства
    /// </summary>
    private void OnCorner11YEnter(System.Object sender, System.EventArgs e)
    {

        Corner11YBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения седьмого свойства
    /// </summary>
    private void OnCorner10XEnter(System.Object sender, System.EventArgs e)
    {

        Corner10XBox.Select(0, 100);
    }

    /// <summary>
    /// Выделение значения восьмого свойства
    /// </summary>
    private void OnCorner10YEnter(System.Object sender, System.EventArgs e)
    {

        Corner10YBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения девятого свойства
    /// </summary>
    private void OnOffsetXEnter(System.Object sender, System.EventArgs e)
    {

        OffsetXBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения десятого свойства
    /// </summary>
    private void OnOffsetYEnter(System.Object sender, System.EventArgs e)
    {

        OffsetYBox.Select(0, 100);
    }

    /// <summary>
    /// Выделение значения одиннадцатого свойства
    /// </summary>
    private void OnSegmentCountXEnter(System.Object sender, System.EventArgs e)
    {

        SegmentCountXBox.Select(0, 100);
    }
    /// <summary>
    /// Выделение значения двенадцатого свойства
    /// </summary>
    private void OnSegmentCountYEnter(System.Object sender, System.EventArgs e)
    {

        SegmentCountYBox.Select(0, 100);
    }
    /// <summary>
    /// The ranges read corners from the model, so a click here changes the result only through the
    /// current offset and segment-count values.
    /// </summary>
    private void OnCorner00XClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner01XClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner11XClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner10XClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner00YClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner01YClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner11YClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnCorner10YClick(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }
    private void OnHollowCheckedChanged(System.Object sender, System.EventArgs e)
    {

        // While checked, the corner, offset and count groups and the range tabs are disabled;
        // Apply still writes whatever values they hold.
        Corner00Group.Enabled = !HollowCheckBox.Checked;
        Corner01Group.Enabled = !HollowCheckBox.Checked;
        Corner11Group.Enabled = !HollowCheckBox.Checked;
        Corner10Group.Enabled = !HollowCheckBox.Checked;
        OffsetGroup.Enabled = !HollowCheckBox.Checked;
        SegmentCountGroup.Enabled = !HollowCheckBox.Checked;
        RangeTabControl.Enabled = !HollowCheckBox.Checked;
    }
    /// <summary>
    /// Offsets and counts feed straight into the spacing, so each change refreshes the ranges.
    /// </summary>
    private void OnOffsetXChanged(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();

    }



    private void OnSegmentCountXChanged(Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }

    /// <summary>
    /// Splits the two edges of cell (i,j) that run from the i side to the i+1 side into
    /// SegmentCountX steps. It returns [max, min] for edge [i][j]–[i+1][j], then [max, min] for
    /// edge [i][j+1]–[i+1][j+1]. Step k is p·exp(F·k); p grows from 0 by 0.001 until the steps
    /// cover the edge, then the excess is taken evenly off each step. Indices i+1 and j+1 must
    /// exist in Markers.
    /// </summary>
    private List<Double> ComputeXSpacing(int i, int j)
    {
        decimal Nu = OffsetXBox.Value;
        List<Double> Hes = new List<Double>();
        double Ce;
        double Li;
        Double Re;
        double Sum = 0;
        List<double> Ixes = new List<double>();
        float F;
        double px;
        int ks;
        int n1 = 1;
        // With n1 = 1 the inner loop runs k = 1 .. n_max - 1, one step per segment; 20 segments
        // give k = 1..20.
        int n_max = Convert.ToInt32(SegmentCountXBox.Value + 1);
        px = 0;
        // F is made non-positive, so steps shrink as k grows, or stay equal when the offset is 0.
        F = Convert.ToSingle(Nu);
        if (F > 0)
            F = -F;
        Ce = 0;
        Re = 0;
        Li = 0;
        Sum = 0;
        Double DeltaLi = 0;
        float cur_point_1x = Document.ModelData.Markers[i][j].X;
        float cur_point_1y = Document.ModelData.Markers[i][j].Y;
        float cur_point_2x = Document.ModelData.Markers[i][j + 1].X;
        float cur_point_2y = Document.ModelData.Markers[i][j + 1].Y;
        float cur_point_3x = Document.ModelData.Markers[i + 1][j + 1].X;
        float cur_point_3y = Document.ModelData.Markers[i + 1][j + 1].Y;
        float cur_point_4x = Document.ModelData.Markers[i + 1][j].X;
        float cur_point_4y = Document.ModelData.Markers[i + 1][j].Y;
        Li = Math.Sqrt(Math.Pow(cur_point_1x - cur_point_4x, 2) + Math.Pow(cur_point_1y - cur_point_4y, 2));
        px = 0;
        // Example with N=2, F=-0.5: the terms are 0.607p and 0.368p, so p stops near 1.027 and the
        // trimmed steps are about 0.62 and 0.38. An edge of length 0 stops at p=0 with every step
        // 0. The number of passes grows with Li divided by 0.001 times the sum of the exp terms.
        while (true)
        {
            Ce = 0;
            Hes.Clear();
            for (ks = n1; ks < n_max - n1 + 1; ks++)
            {
                Re = px * Math.Exp(F * ks);
                Ce += Re;
                Hes.Add(Re);
            }
            if (Ce >= Li)
                break;
            px = px + 0.001f;
        }
        int Nk = Hes.Count;
        // Nk equals the segment count, at least 1 by the box minimum, so the division is defined.
        // Subtracting the same share from every step makes them sum to Li.
        DeltaLi = (Ce - Li) / Nk;
        Sum = 0;
        for (int m = 0; m < Nk; m++)
        {
            Sum = Hes[m] - DeltaLi;
            Hes[m] = Sum;
        }
        Ixes.Add((Hes.Max()));
        Ixes.Add((Hes.Min()));
        // Same search for the opposite edge; px restarts at 0, and Hes is cleared inside the loop.
        Li = Math.Sqrt(Math.Pow(cur_point_2x - cur_point_3x, 2) + Math.Pow(cur_point_2y - cur_point_3y, 2));
        px = 0;
        while (true)
        {
            Ce = 0;
            Hes.Clear();
            for (ks = n1; ks < n_max - n1 + 1; ks++)
            {
                Re = px * Math.Exp(F * ks);
                Ce += Re;
                Hes.Add(Re);
            }
            if (Ce >= Li)
                break;
            px = px + 0.001f;
        }
        Nk = Hes.Count;
        DeltaLi = (Ce - Li) / Nk;
        Sum = 0;
        for (int m = 0; m < Nk; m++)
        {
            Sum = Hes[m] - DeltaLi;
            Hes[m] = Sum;
        }
        Ixes.Add((Hes.Max()));
        Ixes.Add((Hes.Min()));
        return Ixes;

    }

    private void OnOffsetYChanged(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }



    private void OnSegmentCountYChanged(System.Object sender, System.EventArgs e)
    {
        UpdateRanges();
    }

    /// <summary>
    /// Mirrors ComputeXSpacing for the j direction, using the Y offset and count. It grades edge
    /// [i][j]–[i][j+1], then edge [i+1][j]–[i+1][j+1], and returns their max and min steps in that
    /// order.
    /// </summary>
    private List<Double> ComputeYSpacing(int i, int j)
    {
        decimal Nu = OffsetYBox.Value;
        List<Double> Hes = new List<Double>();
        double Ce;
        double Lj;
        Double Re;
        double Sum = 0;
        List<double> Iyes = new List<double>();
        float F;
        double py;
        int ms;
        int m1 = 1;
        int m_max = Convert.ToInt32(SegmentCountYBox.Value + 1);
        py = 0;
        F = Convert.ToSingle(Nu);
        if (F > 0)
            F = -F;
        Ce = 0;
        Re = 0;
        Lj = 0;
        Sum = 0;
        Double DeltaLj = 0;
        float cur_point_1x = Document.ModelData.Markers[i][j].X;
        float cur_point_1y = Document.ModelData.Markers[i][j].Y;
        float cur_point_2x = Document.ModelData.Markers[i][j + 1].X;
        float cur_point_2y = Document.ModelData.Markers[i][j + 1].Y;
        float cur_point_3x = Document.ModelData.Markers[i + 1][j + 1].X;
        float cur_point_3y = Document.ModelData.Markers[i + 1][j + 1].Y;
        float cur_point_4x = Document.ModelData.Markers[i + 1][j].X;
        float cur_point_4y = Document.ModelData.Markers[i + 1][j].Y;
        Lj = Math.Sqrt(Math.Pow(cur_point_1x - cur_point_2x, 2) + Math.Pow(cur_point_1y - cur_point_2y, 2));
        py = 0;
        while (true)
        {
            Ce = 0;
            Hes.Clear();
            for (ms = m1; ms < m_max - m1 + 1; ms++)
            {
                Re = py * Math.Exp(F * ms);
                Ce += Re;
                Hes.Add(Re);
            }
            if (Ce >= Lj)
                break;
            py = py + 0.001f;
        }
        int Nk = Hes.Count;
        DeltaLj = (Ce - Lj) / Nk;
        Sum = 0;
        for (int k = 0; k < Nk; k++)
        {
            Sum = Hes[k] - DeltaLj;
            Hes[k] = Sum;
        }
        Iyes.Add((Hes.Max()));
        Iyes.Add((Hes.Min()));
        Lj = Math.Sqrt(Math.Pow(cur_point_4x - cur_point_3x, 2) + Math.Pow(cur_point_4y - cur_point_3y, 2));
        py = 0;
        while (true)
        {
            Ce = 0;
            Hes.Clear();
            for (ms = m1; ms < m_max - m1 + 1; ms++)
            {
                Re = py * Math.Exp(F * ms);
                Ce += Re;
                Hes.Add(Re);
            }
            if (Ce >= Lj)
                break;
            py = py + 0.001f;
        }
        Nk = Hes.Count;
        DeltaLj = (Ce - Lj) / Nk;
        Sum = 0;
        for (int k = 0; k < Nk; k++)
        {
            Sum = Hes[k] - DeltaLj;
            Hes[k] = Sum;
        }
        Iyes.Add((Hes.Max()));
        Iyes.Add((Hes.Min()));
        return Iyes;
    }

    /// <summary>
    /// Обратная связь при изменении табличных значений
    /// </summary>
    private void OnApplyClick(System.Object sender, System.EventArgs e)
    {

        // The selected indices are used directly to write into the model. Checked maps to Null and
        // unchecked to Elastic.
        int i = Document.SelectedZone;
        int j = Document.SelectedLayer;

        if (HollowCheckBox.Checked)
            Document.ModelData.Cells[i][j].Variable = VariableKind.Null;
        else
            Document.ModelData.Cells[i][j].Variable = VariableKind.Elastic;

        // Corner values are narrowed from decimal to float. They are written before
        // UpdateCellCenters so the centres use the new positions.
        Document.ModelData.Markers[i][j].X = (float)Corner00XBox.Value;
        Document.ModelData.Markers[i][j].Y = (float)Corner00YBox.Value;
        Document.ModelData.Markers[i][j + 1].X = (float)Corner01XBox.Value;
        Document.ModelData.Markers[i][j + 1].Y = (float)Corner01YBox.Value;
        Document.ModelData.Markers[i + 1][j + 1].X = (float)Corner11XBox.Value;
        Document.ModelData.Markers[i + 1][j + 1].Y = (float)Corner11YBox.Value;
        Document.ModelData.Markers[i + 1][j].X = (float)Corner10XBox.Value;
        Document.ModelData.Markers[i + 1][j].Y = (float)Corner10YBox.Value;


        // Y settings go to every cell u < RightMargin sharing column j, so editing one cell
        // changes its whole band. H_W.Y is the left edge's Y span over the count: corners at 0 and
        // 2.5 with 10 segments give 0.25.
        for (int u = 0; u < Document.ModelData.RightMargin; u++)
        {
            Document.ModelData.Cells[u][j].rol = (int)SegmentCountYBox.Value;
            Document.ModelData.Cells[u][j].H_W.Y = Convert.ToSingle((Corner01YBox.Value - Corner00YBox.Value) / SegmentCountYBox.Value);
            Document.ModelData.Cells[u][j].Curvature.Y = Convert.ToSingle(OffsetYBox.Value);
        }

        // X settings go to every cell in row i below TopMargin. Example: Corner10X 4 minus
        // Corner00X 0 over 20 segments gives H_W.X 0.2.
        for (int u = 0; u < Document.ModelData.TopMargin; u++)
        {
            Document.ModelData.Cells[i][u].col = (int)SegmentCountXBox.Value;
            Document.ModelData.Cells[i][u].H_W.X = Convert.ToSingle((Corner10XBox.Value - Corner00XBox.Value) / SegmentCountXBox.Value);
            Document.ModelData.Cells[i][u].Curvature.X = Convert.ToSingle(OffsetXBox.Value);
        }

        // Recomputes cell centres from the updated model, then requests a repaint before closing.
        MeshEditor.UpdateCellCenters();
        Document.Canvas.Invalidate();
        this.Close();
    }
    /// <summary>
    /// Releases the designer container when disposing and it exists, then the form's own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the controls and wires their handlers. Corner boxes get ±10000 with 3 decimals and
    /// step 0.01, which the constructor later widens. Offset boxes get -1..1 with 5 decimals and
    /// step 0.001, and segment counts 1..1000000 defaulting to 20 for X and 10 for Y. Apply is the
    /// accept button, Cancel the cancel button, and Load runs OnDialogLoad.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointPropertiesDialog));
        this.Corner11Group = new System.Windows.Forms.GroupBox();
        this.Corner11YBox = new System.Windows.Forms.NumericUpDown();
        this.Corner11XBox = new System.Windows.Forms.NumericUpDown();
        this.Corner11XLabel = new System.Windows.Forms.Label();
        this.Corner11YLabel = new System.Windows.Forms.Label();
        this.Corner01Group = new System.Windows.Forms.GroupBox();
        this.Corner01YBox = new System.Windows.Forms.NumericUpDown();
        this.Corner01XLabel = new System.Windows.Forms.Label();
        this.Corner01YLabel = new System.Windows.Forms.Label();
        this.Corner01XBox = new System.Windows.Forms.NumericUpDown();
        this.SegmentCountGroup = new System.Windows.Forms.GroupBox();
        this.SegmentCountYBox = new System.Windows.Forms.NumericUpDown();
        this.SegmentCountYLabel = new System.Windows.Forms.Label();
        this.SegmentCountXBox = new System.Windows.Forms.NumericUpDown();
        this.SegmentCountXLabel = new System.Windows.Forms.Label();
        this.Corner10Group = new System.Windows.Forms.GroupBox();
        this.Corner10YBox = new System.Windows.Forms.NumericUpDown();
        this.Corner10XBox = new System.Windows.Forms.NumericUpDown();
        this.Corner10XLabel = new System.Windows.Forms.Label();
        this.Corner10YLabel = new System.Windows.Forms.Label();
        this.Corner00Group = new System.Windows.Forms.GroupBox();
        this.Corner00YBox = new System.Windows.Forms.NumericUpDown();
        this.Corner00XLabel = new System.Windows.Forms.Label();
        this.Corner00YLabel = new System.Windows.Forms.Label();
        this.Corner00XBox = new System.Windows.Forms.NumericUpDown();
        this.CellYRangeLabel = new System.Windows.Forms.Label();
        this.CellYCaptionLabel = new System.Windows.Forms.Label();
        this.CellXRangeLabel = new System.Windows.Forms.Label();
        this.CellXCaptionLabel = new System.Windows.Forms.Label();
        this.OffsetYBox = new System.Windows.Forms.NumericUpDown();
        this.OffsetXBox = new System.Windows.Forms.NumericUpDown();
        this.OffsetGroup = new System.Windows.Forms.GroupBox();
        this.OffsetYLabel = new System.Windows.Forms.Label();
        this.OffsetXLabel = new System.Windows.Forms.Label();
        this.HollowCheckBox = new System.Windows.Forms.CheckBox();
        this.ApplyButton = new System.Windows.Forms.Button();
        this.CancelDialogButton = new System.Windows.Forms.Button();
        this.RangeTabControl = new System.Windows.Forms.TabControl();
        this.NeighbourTabPage = new System.Windows.Forms.TabPage();
        this.NeighbourYRangeLabel = new System.Windows.Forms.Label();
        this.NeighbourXCaptionLabel = new System.Windows.Forms.Label();
        this.NeighbourYCaptionLabel = new System.Windows.Forms.Label();
        this.NeighbourXRangeLabel = new System.Windows.Forms.Label();
        this.CellTabPage = new System.Windows.Forms.TabPage();
        this.Corner11Group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner11YBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner11XBox)).BeginInit();
        this.Corner01Group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner01YBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner01XBox)).BeginInit();
        this.SegmentCountGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.SegmentCountYBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SegmentCountXBox)).BeginInit();
        this.Corner10Group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner10YBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner10XBox)).BeginInit();
        this.Corner00Group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner00YBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner00XBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.OffsetYBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.OffsetXBox)).BeginInit();
        this.OffsetGroup.SuspendLayout();
        this.RangeTabControl.SuspendLayout();
        this.NeighbourTabPage.SuspendLayout();
        this.CellTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // Corner11Group
        // 
        this.Corner11Group.Controls.Add(this.Corner11YBox);
        this.Corner11Group.Controls.Add(this.Corner11XBox);
        this.Corner11Group.Controls.Add(this.Corner11XLabel);
        this.Corner11Group.Controls.Add(this.Corner11YLabel);
        this.Corner11Group.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.Corner11Group.Location = new System.Drawing.Point(151, 6);
        this.Corner11Group.Name = "Corner11Group";
        this.Corner11Group.Size = new System.Drawing.Size(130, 85);
        this.Corner11Group.TabIndex = 3;
        this.Corner11Group.TabStop = false;
        this.Corner11Group.Text = "Нижняя высота";
        // 
        // Corner11YBox
        // 
        this.Corner11YBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner11YBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner11YBox.DecimalPlaces = 3;
        this.Corner11YBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner11YBox.Location = new System.Drawing.Point(43, 53);
        this.Corner11YBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner11YBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner11YBox.Name = "Corner11YBox";
        this.Corner11YBox.Size = new System.Drawing.Size(70, 20);
        this.Corner11YBox.TabIndex = 1;
        this.Corner11YBox.Click += new System.EventHandler(this.OnCorner11YClick);
        this.Corner11YBox.Enter += new System.EventHandler(this.OnCorner11YEnter);
        // 
        // Corner11XBox
        // 
        this.Corner11XBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner11XBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner11XBox.DecimalPlaces = 3;
        this.Corner11XBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner11XBox.Location = new System.Drawing.Point(43, 22);
        this.Corner11XBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner11XBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner11XBox.Name = "Corner11XBox";
        this.Corner11XBox.Size = new System.Drawing.Size(70, 20);
        this.Corner11XBox.TabIndex = 0;
        this.Corner11XBox.Click += new System.EventHandler(this.OnCorner11XClick);
        this.Corner11XBox.Enter += new System.EventHandler(this.OnCorner11XEnter);
        // 
        // Corner11XLabel
        // 
        this.Corner11XLabel.AutoSize = true;
        this.Corner11XLabel.Location = new System.Drawing.Point(6, 26);
        this.Corner11XLabel.Name = "Corner11XLabel";
        this.Corner11XLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner11XLabel.TabIndex = 7;
        this.Corner11XLabel.Text = "H11";
        this.Corner11XLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner11YLabel
        // 
        this.Corner11YLabel.AutoSize = true;
        this.Corner11YLabel.Location = new System.Drawing.Point(6, 57);
        this.Corner11YLabel.Name = "Corner11YLabel";
        this.Corner11YLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner11YLabel.TabIndex = 8;
        this.Corner11YLabel.Text = "H12";
        this.Corner11YLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner01Group
        // 
        this.Corner01Group.Controls.Add(this.Corner01YBox);
        this.Corner01Group.Controls.Add(this.Corner01XLabel);
        this.Corner01Group.Controls.Add(this.Corner01YLabel);
        this.Corner01Group.Controls.Add(this.Corner01XBox);
        this.Corner01Group.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.Corner01Group.Location = new System.Drawing.Point(10, 6);
        this.Corner01Group.Name = "Corner01Group";
        this.Corner01Group.Size = new System.Drawing.Size(130, 85);
        this.Corner01Group.TabIndex = 2;
        this.Corner01Group.TabStop = false;
        this.Corner01Group.Text = "Верхняя высота";
        // 
        // Corner01YBox
        // 
        this.Corner01YBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner01YBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner01YBox.DecimalPlaces = 3;
        this.Corner01YBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner01YBox.Location = new System.Drawing.Point(43, 53);
        this.Corner01YBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner01YBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner01YBox.Name = "Corner01YBox";
        this.Corner01YBox.Size = new System.Drawing.Size(70, 20);
        this.Corner01YBox.TabIndex = 1;
        this.Corner01YBox.Click += new System.EventHandler(this.OnCorner01YClick);
        this.Corner01YBox.Enter += new System.EventHandler(this.OnCorner01YEnter);
        // 
        // Corner01XLabel
        // 
        this.Corner01XLabel.AutoSize = true;
        this.Corner01XLabel.Location = new System.Drawing.Point(11, 26);
        this.Corner01XLabel.Name = "Corner01XLabel";
        this.Corner01XLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner01XLabel.TabIndex = 7;
        this.Corner01XLabel.Text = "H21";
        this.Corner01XLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner01YLabel
        // 
        this.Corner01YLabel.AutoSize = true;
        this.Corner01YLabel.Location = new System.Drawing.Point(11, 57);
        this.Corner01YLabel.Name = "Corner01YLabel";
        this.Corner01YLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner01YLabel.TabIndex = 8;
        this.Corner01YLabel.Text = "H22";
        this.Corner01YLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner01XBox
        // 
        this.Corner01XBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner01XBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner01XBox.DecimalPlaces = 3;
        this.Corner01XBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner01XBox.Location = new System.Drawing.Point(43, 22);
        this.Corner01XBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner01XBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner01XBox.Name = "Corner01XBox";
        this.Corner01XBox.Size = new System.Drawing.Size(70, 20);
        this.Corner01XBox.TabIndex = 0;
        this.Corner01XBox.Click += new System.EventHandler(this.OnCorner01XClick);
        this.Corner01XBox.Enter += new System.EventHandler(this.OnCorner01XEnter);
        // 
        // SegmentCountGroup
        // 
        this.SegmentCountGroup.Controls.Add(this.SegmentCountYBox);
        this.SegmentCountGroup.Controls.Add(this.SegmentCountYLabel);
        this.SegmentCountGroup.Controls.Add(this.SegmentCountXBox);
        this.SegmentCountGroup.Controls.Add(this.SegmentCountXLabel);
        this.SegmentCountGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.SegmentCountGroup.Location = new System.Drawing.Point(438, 6);
        this.SegmentCountGroup.Name = "SegmentCountGroup";
        this.SegmentCountGroup.Size = new System.Drawing.Size(135, 85);
        this.SegmentCountGroup.TabIndex = 6;
        this.SegmentCountGroup.TabStop = false;
        this.SegmentCountGroup.Text = "Количество разбиений";
        // 
        // SegmentCountYBox
        // 
        this.SegmentCountYBox.BackColor = System.Drawing.SystemColors.Window;
        this.SegmentCountYBox.Location = new System.Drawing.Point(62, 53);
        this.SegmentCountYBox.Maximum = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this.SegmentCountYBox.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.SegmentCountYBox.Name = "SegmentCountYBox";
        this.SegmentCountYBox.Size = new System.Drawing.Size(60, 20);
        this.SegmentCountYBox.TabIndex = 1;
        this.SegmentCountYBox.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.SegmentCountYBox.ValueChanged += new System.EventHandler(this.OnSegmentCountYChanged);
        this.SegmentCountYBox.Enter += new System.EventHandler(this.OnSegmentCountYEnter);
        // 
        // SegmentCountYLabel
        // 
        this.SegmentCountYLabel.AutoSize = true;
        this.SegmentCountYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.SegmentCountYLabel.Location = new System.Drawing.Point(8, 57);
        this.SegmentCountYLabel.Name = "SegmentCountYLabel";
        this.SegmentCountYLabel.Size = new System.Drawing.Size(43, 13);
        this.SegmentCountYLabel.TabIndex = 3;
        this.SegmentCountYLabel.Text = "High (Y)";
        this.SegmentCountYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // SegmentCountXBox
        // 
        this.SegmentCountXBox.BackColor = System.Drawing.SystemColors.Window;
        this.SegmentCountXBox.Location = new System.Drawing.Point(62, 22);
        this.SegmentCountXBox.Maximum = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this.SegmentCountXBox.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.SegmentCountXBox.Name = "SegmentCountXBox";
        this.SegmentCountXBox.Size = new System.Drawing.Size(60, 20);
        this.SegmentCountXBox.TabIndex = 0;
        this.SegmentCountXBox.Value = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.SegmentCountXBox.ValueChanged += new System.EventHandler(this.OnSegmentCountXChanged);
        this.SegmentCountXBox.Enter += new System.EventHandler(this.OnSegmentCountXEnter);
        // 
        // SegmentCountXLabel
        // 
        this.SegmentCountXLabel.AutoSize = true;
        this.SegmentCountXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.SegmentCountXLabel.Location = new System.Drawing.Point(8, 26);
        this.SegmentCountXLabel.Name = "SegmentCountXLabel";
        this.SegmentCountXLabel.Size = new System.Drawing.Size(43, 13);
        this.SegmentCountXLabel.TabIndex = 2;
        this.SegmentCountXLabel.Text = "Long (X)";
        this.SegmentCountXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner10Group
        // 
        this.Corner10Group.Controls.Add(this.Corner10YBox);
        this.Corner10Group.Controls.Add(this.Corner10XBox);
        this.Corner10Group.Controls.Add(this.Corner10XLabel);
        this.Corner10Group.Controls.Add(this.Corner10YLabel);
        this.Corner10Group.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.Corner10Group.Location = new System.Drawing.Point(149, 99);
        this.Corner10Group.Name = "Corner10Group";
        this.Corner10Group.Size = new System.Drawing.Size(130, 85);
        this.Corner10Group.TabIndex = 4;
        this.Corner10Group.TabStop = false;
        this.Corner10Group.Text = "Правая длина";
        // 
        // Corner10YBox
        // 
        this.Corner10YBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner10YBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner10YBox.DecimalPlaces = 3;
        this.Corner10YBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner10YBox.Location = new System.Drawing.Point(43, 53);
        this.Corner10YBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner10YBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner10YBox.Name = "Corner10YBox";
        this.Corner10YBox.Size = new System.Drawing.Size(70, 20);
        this.Corner10YBox.TabIndex = 1;
        this.Corner10YBox.Click += new System.EventHandler(this.OnCorner10YClick);
        this.Corner10YBox.Enter += new System.EventHandler(this.OnCorner10YEnter);
        // 
        // Corner10XBox
        // 
        this.Corner10XBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner10XBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner10XBox.DecimalPlaces = 3;
        this.Corner10XBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner10XBox.Location = new System.Drawing.Point(43, 22);
        this.Corner10XBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner10XBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner10XBox.Name = "Corner10XBox";
        this.Corner10XBox.Size = new System.Drawing.Size(70, 20);
        this.Corner10XBox.TabIndex = 0;
        this.Corner10XBox.Click += new System.EventHandler(this.OnCorner10XClick);
        this.Corner10XBox.Enter += new System.EventHandler(this.OnCorner10XEnter);
        // 
        // Corner10XLabel
        // 
        this.Corner10XLabel.AutoSize = true;
        this.Corner10XLabel.Location = new System.Drawing.Point(6, 26);
        this.Corner10XLabel.Name = "Corner10XLabel";
        this.Corner10XLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner10XLabel.TabIndex = 7;
        this.Corner10XLabel.Text = "L41";
        this.Corner10XLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner10YLabel
        // 
        this.Corner10YLabel.AutoSize = true;
        this.Corner10YLabel.Location = new System.Drawing.Point(6, 57);
        this.Corner10YLabel.Name = "Corner10YLabel";
        this.Corner10YLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner10YLabel.TabIndex = 8;
        this.Corner10YLabel.Text = "L42";
        this.Corner10YLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner00Group
        // 
        this.Corner00Group.Controls.Add(this.Corner00YBox);
        this.Corner00Group.Controls.Add(this.Corner00XLabel);
        this.Corner00Group.Controls.Add(this.Corner00YLabel);
        this.Corner00Group.Controls.Add(this.Corner00XBox);
        this.Corner00Group.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.Corner00Group.Location = new System.Drawing.Point(10, 97);
        this.Corner00Group.Name = "Corner00Group";
        this.Corner00Group.Size = new System.Drawing.Size(130, 85);
        this.Corner00Group.TabIndex = 1;
        this.Corner00Group.TabStop = false;
        this.Corner00Group.Text = "Левая длина";
        // 
        // Corner00YBox
        // 
        this.Corner00YBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner00YBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner00YBox.DecimalPlaces = 3;
        this.Corner00YBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner00YBox.Location = new System.Drawing.Point(43, 53);
        this.Corner00YBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner00YBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner00YBox.Name = "Corner00YBox";
        this.Corner00YBox.Size = new System.Drawing.Size(70, 20);
        this.Corner00YBox.TabIndex = 1;
        this.Corner00YBox.Click += new System.EventHandler(this.OnCorner00YClick);
        this.Corner00YBox.Enter += new System.EventHandler(this.OnCorner00YEnter);
        // 
        // Corner00XLabel
        // 
        this.Corner00XLabel.AutoSize = true;
        this.Corner00XLabel.Location = new System.Drawing.Point(6, 26);
        this.Corner00XLabel.Name = "Corner00XLabel";
        this.Corner00XLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner00XLabel.TabIndex = 7;
        this.Corner00XLabel.Text = "L31";
        this.Corner00XLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner00YLabel
        // 
        this.Corner00YLabel.AutoSize = true;
        this.Corner00YLabel.Location = new System.Drawing.Point(6, 57);
        this.Corner00YLabel.Name = "Corner00YLabel";
        this.Corner00YLabel.Size = new System.Drawing.Size(26, 13);
        this.Corner00YLabel.TabIndex = 8;
        this.Corner00YLabel.Text = "L32";
        this.Corner00YLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Corner00XBox
        // 
        this.Corner00XBox.BackColor = System.Drawing.SystemColors.Window;
        this.Corner00XBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Corner00XBox.DecimalPlaces = 3;
        this.Corner00XBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.Corner00XBox.Location = new System.Drawing.Point(43, 22);
        this.Corner00XBox.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.Corner00XBox.Minimum = new decimal(new int[] {
        10000,
        0,
        0,
        -2147483648});
        this.Corner00XBox.Name = "Corner00XBox";
        this.Corner00XBox.Size = new System.Drawing.Size(70, 20);
        this.Corner00XBox.TabIndex = 0;
        this.Corner00XBox.Click += new System.EventHandler(this.OnCorner00XClick);
        this.Corner00XBox.Enter += new System.EventHandler(this.OnCorner00XEnter);
        // 
        // CellYRangeLabel
        // 
        this.CellYRangeLabel.AutoSize = true;
        this.CellYRangeLabel.Location = new System.Drawing.Point(148, 37);
        this.CellYRangeLabel.Name = "CellYRangeLabel";
        this.CellYRangeLabel.Size = new System.Drawing.Size(13, 13);
        this.CellYRangeLabel.TabIndex = 137;
        this.CellYRangeLabel.Text = "X";
        this.CellYRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // CellYCaptionLabel
        // 
        this.CellYCaptionLabel.AutoSize = true;
        this.CellYCaptionLabel.Location = new System.Drawing.Point(6, 37);
        this.CellYCaptionLabel.Name = "CellYCaptionLabel";
        this.CellYCaptionLabel.Size = new System.Drawing.Size(135, 13);
        this.CellYCaptionLabel.TabIndex = 136;
        this.CellYCaptionLabel.Text = "Высота центральной Y:";
        // 
        // CellXRangeLabel
        // 
        this.CellXRangeLabel.AutoSize = true;
        this.CellXRangeLabel.Location = new System.Drawing.Point(148, 9);
        this.CellXRangeLabel.Name = "CellXRangeLabel";
        this.CellXRangeLabel.Size = new System.Drawing.Size(13, 13);
        this.CellXRangeLabel.TabIndex = 10;
        this.CellXRangeLabel.Text = "X";
        this.CellXRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // CellXCaptionLabel
        // 
        this.CellXCaptionLabel.AutoSize = true;
        this.CellXCaptionLabel.Location = new System.Drawing.Point(6, 9);
        this.CellXCaptionLabel.Name = "CellXCaptionLabel";
        this.CellXCaptionLabel.Size = new System.Drawing.Size(135, 13);
        this.CellXCaptionLabel.TabIndex = 135;
        this.CellXCaptionLabel.Text = "Высота центральной X:";
        // 
        // OffsetYBox
        // 
        this.OffsetYBox.BackColor = System.Drawing.SystemColors.Window;
        this.OffsetYBox.DecimalPlaces = 5;
        this.OffsetYBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        196608});
        this.OffsetYBox.Location = new System.Drawing.Point(52, 53);
        this.OffsetYBox.Maximum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.OffsetYBox.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        -2147483648});
        this.OffsetYBox.Name = "OffsetYBox";
        this.OffsetYBox.Size = new System.Drawing.Size(70, 20);
        this.OffsetYBox.TabIndex = 1;
        this.OffsetYBox.ValueChanged += new System.EventHandler(this.OnOffsetYChanged);
        this.OffsetYBox.Enter += new System.EventHandler(this.OnOffsetYEnter);
        // 
        // OffsetXBox
        // 
        this.OffsetXBox.BackColor = System.Drawing.SystemColors.Window;
        this.OffsetXBox.DecimalPlaces = 5;
        this.OffsetXBox.Increment = new decimal(new int[] {
        1,
        0,
        0,
        196608});
        this.OffsetXBox.Location = new System.Drawing.Point(52, 22);
        this.OffsetXBox.Maximum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.OffsetXBox.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        -2147483648});
        this.OffsetXBox.Name = "OffsetXBox";
        this.OffsetXBox.Size = new System.Drawing.Size(70, 20);
        this.OffsetXBox.TabIndex = 0;
        this.OffsetXBox.ValueChanged += new System.EventHandler(this.OnOffsetXChanged);
        this.OffsetXBox.Enter += new System.EventHandler(this.OnOffsetXEnter);
        // 
        // OffsetGroup
        // 
        this.OffsetGroup.Controls.Add(this.OffsetYLabel);
        this.OffsetGroup.Controls.Add(this.OffsetXLabel);
        this.OffsetGroup.Controls.Add(this.OffsetXBox);
        this.OffsetGroup.Controls.Add(this.OffsetYBox);
        this.OffsetGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.OffsetGroup.Location = new System.Drawing.Point(292, 6);
        this.OffsetGroup.Name = "OffsetGroup";
        this.OffsetGroup.Size = new System.Drawing.Size(135, 85);
        this.OffsetGroup.TabIndex = 5;
        this.OffsetGroup.TabStop = false;
        this.OffsetGroup.Text = "Вязкость";
        // 
        // OffsetYLabel
        // 
        this.OffsetYLabel.AutoSize = true;
        this.OffsetYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.OffsetYLabel.Location = new System.Drawing.Point(6, 57);
        this.OffsetYLabel.Name = "OffsetYLabel";
        this.OffsetYLabel.Size = new System.Drawing.Size(45, 13);
        this.OffsetYLabel.TabIndex = 3;
        this.OffsetYLabel.Text = "В.нижн.";
        this.OffsetYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // OffsetXLabel
        // 
        this.OffsetXLabel.AutoSize = true;
        this.OffsetXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.OffsetXLabel.Location = new System.Drawing.Point(6, 26);
        this.OffsetXLabel.Name = "OffsetXLabel";
        this.OffsetXLabel.Size = new System.Drawing.Size(45, 13);
        this.OffsetXLabel.TabIndex = 2;
        this.OffsetXLabel.Text = "В.верх.";
        this.OffsetXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // HollowCheckBox
        // 
        this.HollowCheckBox.AutoSize = true;
        this.HollowCheckBox.Location = new System.Drawing.Point(19, 203);
        this.HollowCheckBox.Name = "HollowCheckBox";
        this.HollowCheckBox.Size = new System.Drawing.Size(122, 17);
        this.HollowCheckBox.TabIndex = 134;
        this.HollowCheckBox.Text = "Полый элемент (Z=0)";
        this.HollowCheckBox.UseVisualStyleBackColor = true;
        this.HollowCheckBox.CheckedChanged += new System.EventHandler(this.OnHollowCheckedChanged);
        // 
        // ApplyButton
        // 
        this.ApplyButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.ApplyButton.Location = new System.Drawing.Point(485, 200);
        this.ApplyButton.Name = "ApplyButton";
        this.ApplyButton.Size = new System.Drawing.Size(75, 23);
        this.ApplyButton.TabIndex = 0;
        this.ApplyButton.Text = "Выбрать";
        this.ApplyButton.UseVisualStyleBackColor = true;
        this.ApplyButton.Click += new System.EventHandler(this.OnApplyClick);
        // 
        // CancelDialogButton
        // 
        this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CancelDialogButton.Location = new System.Drawing.Point(404, 200);
        this.CancelDialogButton.Name = "CancelDialogButton";
        this.CancelDialogButton.Size = new System.Drawing.Size(75, 23);
        this.CancelDialogButton.TabIndex = 1;
        this.CancelDialogButton.Text = "Отменить";
        this.CancelDialogButton.UseVisualStyleBackColor = true;
        // 
        // RangeTabControl
        // 
        this.RangeTabControl.Controls.Add(this.NeighbourTabPage);
        this.RangeTabControl.Controls.Add(this.CellTabPage);
        this.RangeTabControl.Location = new System.Drawing.Point(292, 99);
        this.RangeTabControl.Name = "RangeTabControl";
        this.RangeTabControl.SelectedIndex = 0;
        this.RangeTabControl.Size = new System.Drawing.Size(287, 85);
        this.RangeTabControl.TabIndex = 135;
        // 
        // NeighbourTabPage
        // 
        this.NeighbourTabPage.Controls.Add(this.NeighbourYRangeLabel);
        this.NeighbourTabPage.Controls.Add(this.NeighbourXCaptionLabel);
        this.NeighbourTabPage.Controls.Add(this.NeighbourYCaptionLabel);
        this.NeighbourTabPage.Controls.Add(this.NeighbourXRangeLabel);
        this.NeighbourTabPage.Location = new System.Drawing.Point(4, 22);
        this.NeighbourTabPage.Name = "NeighbourTabPage";
        this.NeighbourTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.NeighbourTabPage.Size = new System.Drawing.Size(279, 59);
        this.NeighbourTabPage.TabIndex = 1;
        this.NeighbourTabPage.Text = "Заторможенность";
        this.NeighbourTabPage.UseVisualStyleBackColor = true;
        // 
        // NeighbourYRangeLabel
        // 
        this.NeighbourYRangeLabel.AutoSize = true;
        this.NeighbourYRangeLabel.Location = new System.Drawing.Point(148, 37);
        this.NeighbourYRangeLabel.Name = "NeighbourYRangeLabel";
        this.NeighbourYRangeLabel.Size = new System.Drawing.Size(13, 13);
        this.NeighbourYRangeLabel.TabIndex = 141;
        this.NeighbourYRangeLabel.Text = "X";
        this.NeighbourYRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // NeighbourXCaptionLabel
        // 
        this.NeighbourXCaptionLabel.AutoSize = true;
        this.NeighbourXCaptionLabel.Location = new System.Drawing.Point(6, 9);
        this.NeighbourXCaptionLabel.Name = "NeighbourXCaptionLabel";
        this.NeighbourXCaptionLabel.Size = new System.Drawing.Size(143, 13);
        this.NeighbourXCaptionLabel.TabIndex = 139;
        this.NeighbourXCaptionLabel.Text = "Макс-мин вдоль оси ох: ";
        // 
        // NeighbourYCaptionLabel
        // 
        this.NeighbourYCaptionLabel.AutoSize = true;
        this.NeighbourYCaptionLabel.Location = new System.Drawing.Point(6, 37);
        this.NeighbourYCaptionLabel.Name = "NeighbourYCaptionLabel";
        this.NeighbourYCaptionLabel.Size = new System.Drawing.Size(130, 13);
        this.NeighbourYCaptionLabel.TabIndex = 140;
        this.NeighbourYCaptionLabel.Text = "Макс-мин вдоль оси oy:";
        // 
        // NeighbourXRangeLabel
        // 
        this.NeighbourXRangeLabel.AutoSize = true;
        this.NeighbourXRangeLabel.Location = new System.Drawing.Point(148, 9);
        this.NeighbourXRangeLabel.Name = "NeighbourXRangeLabel";
        this.NeighbourXRangeLabel.Size = new System.Drawing.Size(13, 13);
        this.NeighbourXRangeLabel.TabIndex = 138;
        this.NeighbourXRangeLabel.Text = "X";
        this.NeighbourXRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // CellTabPage
        // 
        this.CellTabPage.Controls.Add(this.CellYRangeLabel);
        this.CellTabPage.Controls.Add(this.CellXCaptionLabel);
        this.CellTabPage.Controls.Add(this.CellYCaptionLabel);
        this.CellTabPage.Controls.Add(this.CellXRangeLabel);
        this.CellTabPage.Location = new System.Drawing.Point(4, 22);
        this.CellTabPage.Name = "CellTabPage";
        this.CellTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.CellTabPage.Size = new System.Drawing.Size(279, 59);
        this.CellTabPage.TabIndex = 0;
        this.CellTabPage.Text = "Воронки";
        this.CellTabPage.UseVisualStyleBackColor = true;
        // 
        // PointPropertiesDialog
        // 
        this.AcceptButton = this.ApplyButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.CancelDialogButton;
        this.ClientSize = new System.Drawing.Size(584, 241);
        this.Controls.Add(this.RangeTabControl);
        this.Controls.Add(this.Corner01Group);
        this.Controls.Add(this.OffsetGroup);
        this.Controls.Add(this.ApplyButton);
        this.Controls.Add(this.CancelDialogButton);
        this.Controls.Add(this.Corner10Group);
        this.Controls.Add(this.HollowCheckBox);
        this.Controls.Add(this.Corner11Group);
        this.Controls.Add(this.SegmentCountGroup);
        this.Controls.Add(this.Corner00Group);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PointPropertiesDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Ячейка расчётной сетки";
        this.Load += new System.EventHandler(this.OnDialogLoad);
        this.Corner11Group.ResumeLayout(false);
        this.Corner11Group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner11YBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner11XBox)).EndInit();
        this.Corner01Group.ResumeLayout(false);
        this.Corner01Group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner01YBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner01XBox)).EndInit();
        this.SegmentCountGroup.ResumeLayout(false);
        this.SegmentCountGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.SegmentCountYBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SegmentCountXBox)).EndInit();
        this.Corner10Group.ResumeLayout(false);
        this.Corner10Group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner10YBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner10XBox)).EndInit();
        this.Corner00Group.ResumeLayout(false);
        this.Corner00Group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Corner00YBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Corner00XBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.OffsetYBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.OffsetXBox)).EndInit();
        this.OffsetGroup.ResumeLayout(false);
        this.OffsetGroup.PerformLayout();
        this.RangeTabControl.ResumeLayout(false);
        this.NeighbourTabPage.ResumeLayout(false);
        this.NeighbourTabPage.PerformLayout();
        this.CellTabPage.ResumeLayout(false);
        this.CellTabPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Главное окно программы
    /// </summary>
    public static MainForm Document;
    /// <summary>
    /// Абсцисса первой вершины
    /// </summary>
    private double vertex1X;
    /// <summary>
    /// Ордината первой вершины
    /// </summary>
    private double vertex1Y;
    /// <summary>
    /// Абсцисса второй вершины
    /// </summary>
    private double vertex2X;
    /// <summary>
    /// Ордината второй вершины
    /// </summary>
    private double vertex2Y;
    /// <summary>
    /// Абсцисса третьей вершины
    /// </summary>
    private double vertex3X;
    /// <summary>
    /// Ордината третьей вершины
    /// </summary>
    private double vertex3Y;
    /// <summary>
    /// Абсцисса четвёртой вершины
    /// </summary>
    private double vertex4X;
    /// <summary>
    /// Ордината четвёртой вершины
    /// </summary>
    private double vertex4Y;
    /// <summary>
    /// Ячейка с максимальным/минимальным шагом по Х
    /// </summary>
    private int maxStepXRow;
    /// <summary>
    /// The X extreme cells always lie in the selected row i; only their column varies.
    /// </summary>
    private int maxStepXColumn;
    private int minStepXRow;
    private int minStepXColumn;
    /// <summary>
    /// Ячейка с максимальным/минимальным шагом по Y
    /// </summary>
    private int maxStepYRow;
    /// <summary>
    /// The Y extreme cells always lie in the selected column j; only their row varies.
    /// </summary>
    private int maxStepYColumn;
    private int minStepYRow;
    private int minStepYColumn;
    private IContainer components;
    internal GroupBox Corner11Group;
    private NumericUpDown Corner11YBox;
    private NumericUpDown Corner11XBox;
    private Label Corner11XLabel;
    private Label Corner11YLabel;
    internal GroupBox Corner01Group;
    private NumericUpDown Corner01YBox;
    private Label Corner01XLabel;
    private Label Corner01YLabel;
    private NumericUpDown Corner01XBox;
    internal GroupBox SegmentCountGroup;
    private NumericUpDown SegmentCountYBox;
    private Label SegmentCountYLabel;
    private NumericUpDown SegmentCountXBox;
    private Label SegmentCountXLabel;
    internal GroupBox Corner10Group;
    private NumericUpDown Corner10YBox;
    private NumericUpDown Corner10XBox;
    private Label Corner10XLabel;
    private Label Corner10YLabel;
    internal GroupBox Corner00Group;
    private NumericUpDown Corner00YBox;
    private Label Corner00XLabel;
    private Label Corner00YLabel;
    private NumericUpDown Corner00XBox;
    private NumericUpDown OffsetYBox;
    private NumericUpDown OffsetXBox;
    internal GroupBox OffsetGroup;
    private Label OffsetYLabel;
    private Label OffsetXLabel;
    private Label CellXRangeLabel;
    private CheckBox HollowCheckBox;
    private Label CellXCaptionLabel;
    private Label CellYCaptionLabel;
    private Label CellYRangeLabel;
    private Button ApplyButton;
    private Button CancelDialogButton;
    private TabControl RangeTabControl;
    private TabPage CellTabPage;
    private TabPage NeighbourTabPage;
    private Label NeighbourYRangeLabel;
    private Label NeighbourXCaptionLabel;
    private Label NeighbourYCaptionLabel;
    private Label NeighbourXRangeLabel;
}
