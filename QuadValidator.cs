/*
 * Decides whether one cell of the marker grid is convex by adding up the angles at its four
 * corners. A diagonal splits each corner into two triangle angles, each found with the law of
 * cosines from side and diagonal lengths. A convex cell totals 360 degrees. Otherwise a diagonal
 * lies outside the cell, its two pieces no longer add up to the true corner, and the total rises.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisualNet.PlugIn.OpenGLGraphX;

internal sealed class QuadValidator
{
    /// <summary>
    /// Checks whether the quad of markers at the given cell is folded.
    /// </summary>
    /// <param name="row">    The row index. </param>
    /// <param name="col">    The column index. </param>
    /// <param name="_model"> The model. </param>
    /// <returns>   True if the corner angles sum to more than 361 degrees. </returns>
    public static bool IsFoldedQuad(int row, int col, ChartData _model)
    {
        double lb_rad1, lb_rad2, lb_30, lb_32, lb_31, lb_3231;

        // Corners go round the cell in order: this marker, the one to its right, the one below and
        // to the right, then the one below. row+1 and col+1 must be valid indices.
        PointF lb_p1 = new PointF(_model.Markers[row][col].X, _model.Markers[row][col].Y);
        PointF lb_p2 = new PointF(_model.Markers[row][col + 1].X, _model.Markers[row][col + 1].Y);
        PointF lb_p3 = new PointF(_model.Markers[row + 1][col + 1].X, _model.Markers[row + 1][col + 1].Y);
        PointF lb_p4 = new PointF(_model.Markers[row + 1][col].X, _model.Markers[row + 1][col].Y);

        // Measures 
        double lb_0m1m2 = Math.Sqrt((Math.Pow(lb_p1.X - lb_p2.X, 2)) + (Math.Pow(lb_p1.Y - lb_p2.Y, 2)));
        double lb_1m2m3 = Math.Sqrt((Math.Pow(lb_p2.X - lb_p3.X, 2)) + (Math.Pow(lb_p2.Y - lb_p3.Y, 2)));
        double lb_2m3m0 = Math.Sqrt((Math.Pow(lb_p3.X - lb_p4.X, 2)) + (Math.Pow(lb_p3.Y - lb_p4.Y, 2)));
        double lb_3m0m1 = Math.Sqrt((Math.Pow(lb_p4.X - lb_p1.X, 2)) + (Math.Pow(lb_p4.Y - lb_p1.Y, 2)));
        // These are diagonal lb_p1 to lb_p3 and diagonal lb_p2 to lb_p4. Every angle below comes
        // from a triangle made of two sides and one of these diagonals.
        double lb_0m2 = Math.Sqrt((Math.Pow(lb_p1.X - lb_p3.X, 2)) + (Math.Pow(lb_p1.Y - lb_p3.Y, 2)));
        double lb_1m3 = Math.Sqrt((Math.Pow(lb_p2.X - lb_p4.X, 2)) + (Math.Pow(lb_p2.Y - lb_p4.Y, 2)));

        // Angles in degrees 
        double lb_d0 = Math.Acos((Math.Pow(lb_2m3m0, 2) - Math.Pow(lb_3m0m1, 2) - Math.Pow(lb_0m2, 2)) / (-2 * lb_3m0m1 * lb_0m2)) * 180 / Math.PI;
        double lb_d1 = Math.Acos((Math.Pow(lb_1m2m3, 2) - Math.Pow(lb_0m1m2, 2) - Math.Pow(lb_0m2, 2)) / (-2 * lb_0m1m2 * lb_0m2)) * 180 / Math.PI;
        // Each pair gives one corner, here the corner at lb_p1 split by the first diagonal,
        // rounded to whole degrees. A unit square gives 45 + 45 = 90 here and 360 in total.
        double lb_d01 = Math.Round(lb_d0 + lb_d1);

        double lb_i0 = Math.Acos((Math.Pow(lb_3m0m1, 2) - Math.Pow(lb_0m1m2, 2) - Math.Pow(lb_1m3, 2)) / (-2 * lb_0m1m2 * lb_1m3)) * 180 / Math.PI;
        double lb_i1 = Math.Acos((Math.Pow(lb_2m3m0, 2) - Math.Pow(lb_1m2m3, 2) - Math.Pow(lb_1m3, 2)) / (-2 * lb_1m2m3 * lb_1m3)) * 180 / Math.PI;
        double lb_i01 = Math.Round(lb_i0 + lb_i1);

        lb_rad1 = Math.Acos((Math.Pow(lb_0m1m2, 2) - Math.Pow(lb_1m2m3, 2) - Math.Pow(lb_0m2, 2)) / (-2 * lb_1m2m3 * lb_0m2)) * 180 / Math.PI;
        lb_rad2 = Math.Acos((Math.Pow(lb_3m0m1, 2) - Math.Pow(lb_2m3m0, 2) - Math.Pow(lb_0m2, 2)) / (-2 * lb_2m3m0 * lb_0m2)) * 180 / Math.PI;
        lb_30 = Math.Round(lb_rad1 + lb_rad2);

        // Angles in degrees 
        lb_32 = Math.Acos((Math.Pow(lb_1m2m3, 2) - Math.Pow(lb_2m3m0, 2) - Math.Pow(lb_1m3, 2)) / (-2 * lb_2m3m0 * lb_1m3)) * 180 / Math.PI;
        lb_31 = Math.Acos((Math.Pow(lb_0m1m2, 2) - Math.Pow(lb_3m0m1, 2) - Math.Pow(lb_1m3, 2)) / (-2 * lb_3m0m1 * lb_1m3)) * 180 / Math.PI;
        lb_3231 = Math.Round(lb_32 + lb_31);

        // The limit of 361 leaves one degree for rounding. If two markers coincide, a length is
        // zero, the formulas yield NaN and the comparison returns false.
        if (lb_d01 + lb_i01 + lb_30 + lb_3231 > 361)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
