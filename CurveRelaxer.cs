/*
 * Reshapes the node grid in ChartData.EdgesByLayer, indexed [row][column], writing node X and Y in
 * place. RelaxNodePositions repeatedly averages free interior nodes with their neighbours until
 * the coordinate sums settle. PropagateRowCurves and PropagateColumnCurves visit each cell of
 * Cells and Markers. For a curved cell they respace the nodes between its two marker rows or
 * columns along the straight line joining the end nodes, with geometrically growing or shrinking
 * gaps. All three report progress through AnalysisRunner's static fields and worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class CurveRelaxer
{
	/// <summary>
	/// Moves every free interior node to the average of its four neighbours and repeats until the
	/// sums of X and Y stop changing exactly or repeat. Row 0, the last row and the end columns
	/// stay fixed.
	/// </summary>
	public static void RelaxNodePositions(ChartData chart)
	{
        // Sums over the nodes moved in this pass only; fixed nodes never enter them.
        double sumX = 0;
        double sumY = 0;
        int iteration = 0;

        double previousX = 0;
        double previousY = 0;

        // Change between the first and second passes, taken when iteration is 1 and used as the
        // 100% reference. The pass before it compares against sums of 0, so its change is the
        // whole sum.
        double initialChange = 0;
        // Every (sumX, sumY) pair met so far; Add returns false on a repeat.
        HashSet<Tuple<double, double>> seenSums = new HashSet<Tuple<double, double>>();

        while (true)
        {
            sumX = 0;
            sumY = 0;

            for (int row = 1; row < chart.Height - 1; row++)
            {
                // Columns are bounded by this row's own count, so rows may differ in length, but
                // row - 1 and row + 1 must still have a node at this column.
                for (int column = 1; column < chart.EdgesByLayer[row].Count() - 1; column++)
                {
                    if (chart.EdgesByLayer[row][column].IsFixed == false)
                    {
                        // Updates are in place, so the row - 1 and column - 1 neighbours already
                        // hold this pass's values while the other two hold the last pass's.
                        // Neighbour X values 0, 2, 1 and 3 give X = 1.5.
                        chart.EdgesByLayer[row][column].X = (chart.EdgesByLayer[row - 1][column].X + chart.EdgesByLayer[row + 1][column].X + chart.EdgesByLayer[row][column - 1].X + chart.EdgesByLayer[row][column + 1].X) / 4;
                        chart.EdgesByLayer[row][column].Y = (chart.EdgesByLayer[row - 1][column].Y + chart.EdgesByLayer[row + 1][column].Y + chart.EdgesByLayer[row][column - 1].Y + chart.EdgesByLayer[row][column + 1].Y) / 4;

                        sumX += chart.EdgesByLayer[row][column].X;
                        sumY += chart.EdgesByLayer[row][column].Y;
                    }
                }
            }

            double changeX = (Math.Abs(sumX - previousX));
            double changeY = (Math.Abs(sumY - previousY));

            if (iteration == 1)
            {
                initialChange = (changeX + changeY);
            }

            if (iteration > 1)
            {
                AnalysisRunner.progressValue = iteration;
                AnalysisRunner.ElapsedTime = (changeX + changeY);

                // Share of the initial change that has gone: initialChange 8 and a current change
                // of 2 give (8 - 2) / 8 * 100 = 75, floored before reporting.
                double percent = (initialChange - (changeX + changeY)) / initialChange * 100;
                AnalysisRunner.worker.ReportProgress(Convert.ToInt32(Math.Floor(percent)));
            }

            iteration++;

            // The loop stops when the float sums are exactly equal to the previous pass, or when a
            // pair of sums repeats, as sums that settle into oscillation do; no tolerance is applied.
            if ((sumX == previousX && sumY == previousY) || !seenSums.Add(Tuple.Create(sumX, sumY)))
            {
                break;
            }

            previousX = sumX;
            previousY = sumY;
        }
	}

    /// <summary>
    /// For each curved cell, moves the nodes strictly between the cell's two marker rows, in every
    /// column, onto the straight line from the firstRow node to the lastRow node; the two end nodes
    /// stay put.
    /// </summary>
    public static void PropagateRowCurves(ChartData chart)
    {
        // A cell's rows come from the markers at [band][segment] and [band + 1][segment], so
        // Markers needs RightMargin + 1 bands.
        for (int band = 0; band < chart.RightMargin; band++)
        {
            for (int segment = 0; segment < chart.TopMargin; segment++)
            {
                float curvature = chart.Cells[band][segment].Curvature.X;
                // A cell with ConstraintMode.None or zero curvature keeps its nodes but still
                // counts towards progress below.
                if (chart.Cells[band][segment].Mode != SeriesStyle.ConstraintMode.None && curvature != 0)
                {
                    int firstRow = chart.Markers[band][segment].Index.GetIndex();
                    int lastRow = chart.Markers[band+1][segment].Index.GetIndex();

                    double baseStep = 0;
                    float exponent = curvature;

                    float direction = curvature;

                    // Forcing the exponent negative makes step k = baseStep * e^(exponent * k)
                    // shrink as k grows, whatever the curvature's sign. The sign, kept in
                    // direction, only picks the order in which the steps are used.
                    if (exponent > 0) exponent = -exponent;

                    List<double> steps = new List<double>();

                    double total = 0;
                    double step = 0;

                    double distance = 0;

                    // Span of the previous column; a column with the same span reuses the step
                    // list. It restarts at 0 for each cell.
                    double lastDistance = 0;
                    double angle = 0;

                    for (int column = 0; column < chart.LeftMargin; column++)
                    {
                        distance = (Math.Sqrt(Math.Pow(chart.EdgesByLayer[lastRow][column].X - chart.EdgesByLayer[firstRow][column].X, 2) + Math.Pow(chart.EdgesByLayer[lastRow][column].Y - chart.EdgesByLayer[firstRow][column].Y, 2)));
                        // Atan2 gives the direction from the firstRow node to the lastRow node in
                        // any quadrant, so cos and sin below need no sign fix.
                        angle = Math.Atan2(chart.EdgesByLayer[lastRow][column].Y - chart.EdgesByLayer[firstRow][column].Y, chart.EdgesByLayer[lastRow][column].X - chart.EdgesByLayer[firstRow][column].X);
                        baseStep = 0.0001f;

                        if (distance != lastDistance)
                        {
                            // Grows baseStep by Paths.Value4 until the steps cover the span; a
                            // CurveStep of zero or less would make this loop forever.
                            while (true)
                            {
                                total = 0;
                                steps.Clear();

                                // One step per gap: firstRow 2 and lastRow 5 give k = 1, 2, 3.
                                // With curvature 1 the factors are about 0.368, 0.135 and 0.050,
                                // sum 0.553, so a span of 10 needs baseStep near 18.1 before the
                                // loop stops.
                                for (int k = 1; k < (lastRow - firstRow + 1); k++)
                                {
                                    step = baseStep * Math.Exp(exponent * k);
                                    total += step;

                                    steps.Add(step);
                                }
                                if (total >= distance) break;
                                baseStep += Paths.Value4;
                            }

                            lastDistance = distance;

                            int count = steps.Count;

                            double adjusted;

                            // The overshoot comes off every step equally so they sum to the span
                            // exactly: total 10.3 over a span of 10 with three steps takes 0.1
                            // from each.
                            double excess = (total - distance) / count;
                            adjusted = 0;

                            for (int k = 0; k < count; k++)
                            {
                                adjusted = steps[k] - excess;
                                steps[k] = adjusted;
                            }

                        }

                        // Each interior node is placed from the one before it, so positions build
                        // up from the fixed firstRow node. The interior rows use count - 1 steps,
                        // and the one left over is the gap to the lastRow node.
                        int stepIndex = 0;

                        // Positive curvature uses the steps largest first, so gaps are widest next
                        // to firstRow; negative curvature, below, reads them backwards and starts
                        // with the narrowest.
                        if (direction > 0)
                        {
                            for (int row = firstRow + 1; row < lastRow; row++)
                            {
                                chart.EdgesByLayer[row][column].X = chart.EdgesByLayer[row - 1][column].X + Convert.ToSingle(steps[stepIndex] * Math.Cos(angle));
                                chart.EdgesByLayer[row][column].Y = chart.EdgesByLayer[row - 1][column].Y + Convert.ToSingle(steps[stepIndex] * Math.Sin(angle));
                                stepIndex++;
                            }
                        }

                        stepIndex = 0;

                        if (direction <= 0)
                        {
                            for (int row = firstRow + 1; row < lastRow; row++)
                            {
                                chart.EdgesByLayer[row][column].X = chart.EdgesByLayer[row - 1][column].X + Convert.ToSingle(steps[steps.Count - stepIndex - 1] * Math.Cos(angle));
                                chart.EdgesByLayer[row][column].Y = chart.EdgesByLayer[row - 1][column].Y + Convert.ToSingle(steps[steps.Count - stepIndex - 1] * Math.Sin(angle));
                                stepIndex++;
                            }
                        }
                    }
                }

                // One progress unit per cell visited, curved or not, reported as a percentage of
                // totalWork; nothing is reported when totalWork is 0 or less.
                if (AnalysisRunner.totalWork > 0)
                {
                    AnalysisRunner.progressValue++;
                    double percent = AnalysisRunner.progressValue / AnalysisRunner.totalWork * 100;
                    AnalysisRunner.worker.ReportProgress(Convert.ToInt32(percent));
                }
            }
        }
    }

    /// <summary>
    /// Same scheme as PropagateRowCurves turned sideways: it reads Curvature.Y and respaces nodes
    /// between two marker columns in every row from 0 to Height - 1.
    /// </summary>
    public static void PropagateColumnCurves(ChartData chart)
    {
        for (int band = 0; band < chart.RightMargin; band++)
        {
            for (int segment = 0; segment < chart.TopMargin; segment++)
            {
                float curvature = chart.Cells[band][segment].Curvature.Y;
                if (chart.Cells[band][segment].Mode != SeriesStyle.ConstraintMode.None && curvature != 0)
                {
                    int firstColumn = chart.Markers[band][segment].Index.GetGroup();
                    // Columns come from GetGroup on the markers at [band][segment] and
                    // [band][segment + 1], so each band needs TopMargin + 1 markers.
                    int lastColumn = chart.Markers[band][segment + 1].Index.GetGroup();

                    double baseStep = 0;
                    float exponent = curvature;

                    float direction = curvature;

                    if (exponent > 0) exponent = -exponent;

                    List<double> steps = new List<double>();

                    double total = 0;
                    double step = 0;

                    double distance = 0;

                    double lastDistance = 0;
                    double angle = 0;

                    for (int row = 0; row < chart.Height; row++)
                    {
                        distance = (Math.Sqrt(Math.Pow(chart.EdgesByLayer[row][lastColumn].X - chart.EdgesByLayer[row][firstColumn].X, 2) + Math.Pow(chart.EdgesByLayer[row][lastColumn].Y - chart.EdgesByLayer[row][firstColumn].Y, 2)));
                        // The angle is measured from the last column to the first; when the last
                        // column lies to the left of the first the step is subtracted so nodes
                        // still move towards the last column.
                        angle = Math.Atan((chart.EdgesByLayer[row][firstColumn].Y - chart.EdgesByLayer[row][lastColumn].Y) / (chart.EdgesByLayer[row][firstColumn].X - chart.EdgesByLayer[row][lastColumn].X));
                        baseStep = 0.0001f;

                        if (distance != lastDistance)
                        {
                            while (true)
                            {
                                total = 0;
                                steps.Clear();

                                for (int k = 1; k < (lastColumn - firstColumn + 1); k++)
                                {
                                    step = baseStep * Math.Exp(exponent * k);
                                    total += step;

                                    steps.Add(step);
                                }
                                if (total >= distance) break;
                                baseStep += Paths.Value4;
                            }

                            lastDistance = distance;

                            int count = steps.Count;
                            double adjusted;

                            double excess = (total - distance) / count;
                            adjusted = 0;

                            for (int k = 0; k < count; k++)
                            {
                                adjusted = steps[k] - excess;
                                steps[k] = adjusted;
                            }

                        }

                        int stepIndex = 0;

                        if (direction > 0)
                        {
                            for (int column = firstColumn + 1; column < lastColumn; column++)
                            {
                                // Example: a first node at (10, 0) and a last node at (0, 0) give
                                // angle Atan(0 / 10) = 0 and cos 1. Since 0 < 10 the step is
                                // subtracted, so X runs from 10 down towards 0.
                                if (chart.EdgesByLayer[row][lastColumn].X < chart.EdgesByLayer[row][firstColumn].X)
                                {
                                    chart.EdgesByLayer[row][column].X = chart.EdgesByLayer[row][column - 1].X - Convert.ToSingle(steps[stepIndex] * Math.Cos(angle));
                                    chart.EdgesByLayer[row][column].Y = chart.EdgesByLayer[row][column - 1].Y - Convert.ToSingle(steps[stepIndex] * Math.Sin(angle));
                                }
                                else
                                {
                                    chart.EdgesByLayer[row][column].X = chart.EdgesByLayer[row][column - 1].X + Convert.ToSingle(steps[stepIndex] * Math.Cos(angle));
                                    chart.EdgesByLayer[row][column].Y = chart.EdgesByLayer[row][column - 1].Y + Convert.ToSingle(steps[stepIndex] * Math.Sin(angle));
                                }
                                stepIndex++;
                            }
                        }
                        stepIndex = 0;

                        if (direction <= 0)
                        {
                            for (int column = firstColumn + 1; column < lastColumn; column++)
                            {
                                if (chart.EdgesByLayer[row][lastColumn].X < chart.EdgesByLayer[row][firstColumn].X)
                                {
                                    chart.EdgesByLayer[row][column].X = chart.EdgesByLayer[row][column - 1].X - Convert.ToSingle(steps[steps.Count - stepIndex - 1] * Math.Cos(angle));
                                    chart.EdgesByLayer[row][column].Y = chart.EdgesByLayer[row][column - 1].Y - Convert.ToSingle(steps[steps.Count - stepIndex - 1] * Math.Sin(angle));
                                }
                                else
                                {
                                    chart.EdgesByLayer[row][column].X = chart.EdgesByLayer[row][column - 1].X + Convert.ToSingle(steps[steps.Count - stepIndex - 1] * Math.Cos(angle));
                                    chart.EdgesByLayer[row][column].Y = chart.EdgesByLayer[row][column - 1].Y + Convert.ToSingle(steps[steps.Count - stepIndex - 1] * Math.Sin(angle));
                                }
                                stepIndex++;
                            }
                        }
                    }
                }

                // Shares progressValue with PropagateRowCurves, so running both advances one
                // counter against the same totalWork.
                if (AnalysisRunner.totalWork > 0)
                {
                    AnalysisRunner.progressValue++;
                    double percent = AnalysisRunner.progressValue / AnalysisRunner.totalWork * 100;
                    AnalysisRunner.worker.ReportProgress(Convert.ToInt32(percent));
                }
            }
        }
    }

}
