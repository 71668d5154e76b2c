/*
 * Computes the four interior corner angles of a four-node element from its side and diagonal
 * lengths and stores each one, rounded to whole degrees, on its node. Each corner angle is the sum
 * of two triangle angles found by the law of cosines on either side of the diagonal through that
 * corner. A corner above 180 degrees is moved to the point from Geometry.CorrectReflexVertex, and
 * its edge in CurrentModel moves with it. All lengths are measured once, before any node moves.
 * The result reports whether any corner is exactly straight.
 */
using System;
using System.Drawing;

internal sealed class QuadrilateralAngles
{
    /// <summary>
    /// Read only when a reflex corner is moved, so it must be set before such an element reaches
    /// ComputeAngles.
    /// </summary>
    public static MainForm CurrentModel;

    public static bool ComputeAngles(Element element)
    {
        float diagonalAC;
        float diagonalBD;
        PointF p;
        float sideAB;
        float sideBC;
        float sideCD;
        float sideDA;
        bool flag = false;
        PointF a = new PointF(element.GetNodes()[0].X, element.GetNodes()[0].Y);
        PointF b = new PointF(element.GetNodes()[1].X, element.GetNodes()[1].Y);
        PointF c = new PointF(element.GetNodes()[2].X, element.GetNodes()[2].Y);
        PointF d = new PointF(element.GetNodes()[3].X, element.GetNodes()[3].Y);
        p = new PointF();
        sideAB = Geometry.Distance(a, b);
        sideBC = Geometry.Distance(b, c);
        sideCD = Geometry.Distance(c, d);
        sideDA = Geometry.Distance(d, a);
        diagonalAC = Geometry.Distance(a, c);
        diagonalBD = Geometry.Distance(b, d);
        // Ratio of the diagonals, so diagonals of 4 and 2 give 2.
        element.Thickness = diagonalAC / diagonalBD;
        // The angle at A in triangle A-C-D is the law of cosines with its signs flipped. For a
        // unit square each part gives (1-1-2)/(-2*1*1.414)=0.707, which is 45 degrees, so A is 90.
        float angleA1 = Convert.ToSingle(Math.Acos((sideCD * sideCD - sideDA * sideDA - diagonalAC * diagonalAC) / (-2f * sideDA * diagonalAC)) * 180.0 / Math.PI);
        float angleA2 = Convert.ToSingle(Math.Acos((sideBC * sideBC - sideAB * sideAB - diagonalAC * diagonalAC) / (-2f * sideAB * diagonalAC)) * 180.0 / Math.PI);
        float angleA = Convert.ToSingle(Math.Round((double)(angleA1 + angleA2)));
        // Acos gives NaN when its argument is outside [-1,1] or a side has zero length, and that
        // corner is then stored as 0.
        if (float.IsNaN(angleA))
        {
            angleA = 0f;
        }
        element.GetNodes()[0].Angle = angleA;
        if (angleA > 180f)
        {
            // The node is moved, then the edge entry at Number-1, because node numbers start at 1.
            p = Geometry.CorrectReflexVertex(a, b, d);
            element.GetNodes()[0].MoveTo(p);
            CurrentModel.ModelData.Edges[element.GetNodes()[0].Number - 1].MoveTo(p);
        }
        // An exact comparison works because the angle is already rounded to whole degrees.
        if (angleA == 180f)
        {
            flag = true;
        }
        // Angle B is split by diagonal BD into triangles B-D-A and B-D-C.
        float angleB1 = Convert.ToSingle(Math.Acos((sideDA * sideDA - sideAB * sideAB - diagonalBD * diagonalBD) / (-2f * sideAB * diagonalBD)) * 180.0 / Math.PI);
        float angleB2 = Convert.ToSingle(Math.Acos((sideCD * sideCD - sideBC * sideBC - diagonalBD * diagonalBD) / (-2f * sideBC * diagonalBD)) * 180.0 / Math.PI);
        float angleB = Convert.ToSingle(Math.Round((double)(angleB1 + angleB2)));
        if (float.IsNaN(angleB))
        {
            angleB = 0f;
        }
        element.GetNodes()[1].Angle = angleB;
        if (angleB > 180f)
        {
            p = Geometry.CorrectReflexVertex(b, a, c);
            element.GetNodes()[1].MoveTo(p);
            CurrentModel.ModelData.Edges[element.GetNodes()[1].Number - 1].MoveTo(p);
        }
        if (angleB == 180f)
        {
            flag = true;
        }
        float angleC1 = Convert.ToSingle(Math.Acos((sideAB * sideAB - sideBC * sideBC - diagonalAC * diagonalAC) / (-2f * sideBC * diagonalAC)) * 180.0 / Math.PI);
        float angleC2 = Convert.ToSingle(Math.Acos((sideDA * sideDA - sideCD * sideCD - diagonalAC * diagonalAC) / (-2f * sideCD * diagonalAC)) * 180.0 / Math.PI);
        float angleC = Convert.ToSingle(Math.Round((double)(angleC1 + angleC2)));
        if (float.IsNaN(angleC))
        {
            angleC = 0f;
        }
        element.GetNodes()[2].Angle = angleC;
        if (angleC > 180f)
        {
            p = Geometry.CorrectReflexVertex(c, b, d);
            element.GetNodes()[2].MoveTo(p);
            CurrentModel.ModelData.Edges[element.GetNodes()[2].Number - 1].MoveTo(p);
        }
        if (angleC == 180f)
        {
            flag = true;
        }
        float angleD1 = Convert.ToSingle(Math.Acos((sideBC * sideBC - sideCD * sideCD - diagonalBD * diagonalBD) / (-2f * sideCD * diagonalBD)) * 180.0 / Math.PI);
        float angleD2 = Convert.ToSingle(Math.Acos((sideAB * sideAB - sideDA * sideDA - diagonalBD * diagonalBD) / (-2f * sideDA * diagonalBD)) * 180.0 / Math.PI);
        float angleD = Convert.ToSingle(Math.Round((double)(angleD1 + angleD2)));
        if (float.IsNaN(angleD))
        {
            angleD = 0f;
        }
        element.GetNodes()[3].Angle = angleD;
        if (angleD > 180f)
        {
            p = Geometry.CorrectReflexVertex(d, a, c);
            element.GetNodes()[3].MoveTo(p);
            CurrentModel.ModelData.Edges[element.GetNodes()[3].Number - 1].MoveTo(p);
        }
        if (angleD == 180f)
        {
            flag = true;
        }
        // Only straight corners set the result, so moving a reflex corner does not change it.
        return flag;
    }
}
