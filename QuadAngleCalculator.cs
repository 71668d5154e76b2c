/*
 * Measures one cell of a grid of points taken from form.ModelData.EdgesByLayer. ComputeCell reads
 * the four corners at [row][column] through [row+1][column+1], derives the side and diagonal
 * lengths, and from them each interior angle in whole degrees, their sum and the ratio of the
 * diagonals. Results are kept in static fields, so each call overwrites the previous cell, and
 * callers read the fields right after calling.
 */
using System;
using System.Drawing;

internal sealed class QuadAngleCalculator {
	public static PointF TopLeft;

	public static PointF TopRight;

	public static PointF BottomRight;

	public static PointF BottomLeft;

	public static PointF DiagonalMidA;

	public static PointF DiagonalMidB;

	public static PointF CrossingA;

	public static PointF CrossingB;

	public static float SideAB;

	public static float SideBC;

	public static float SideCD;

	public static float SideDA;

	public static float DiagonalAC;

	public static float DiagonalBD;

	public static float Angle1;

	public static float Angle2;

	public static float Angle3;

	public static float Angle4;

	public static float AngleTotal;

	public static float DiagonalRatio;

	public QuadAngleCalculator() {
	}

	/// <summary>
	/// row + 1 and column + 1 must also be valid indexes, since the lower and right corners come
	/// from them.
	/// </summary>
	public static void ComputeCell(MainForm form, int row, int column) {
		TopLeft = new PointF(form.ModelData.EdgesByLayer[row][column].X, form.ModelData.EdgesByLayer[row][column].Y);
		TopRight = new PointF(form.ModelData.EdgesByLayer[row][column + 1].X, form.ModelData.EdgesByLayer[row][column + 1].Y);
		BottomRight = new PointF(form.ModelData.EdgesByLayer[row + 1][column + 1].X, form.ModelData.EdgesByLayer[row + 1][column + 1].Y);
		BottomLeft = new PointF(form.ModelData.EdgesByLayer[row + 1][column].X, form.ModelData.EdgesByLayer[row + 1][column].Y);
		DiagonalMidA = new PointF(0.5f * (TopLeft.X + BottomRight.X), 0.5f * (TopLeft.Y + BottomRight.Y));
		DiagonalMidB = new PointF(0.5f * (TopRight.X + BottomLeft.X), 0.5f * (TopRight.Y + BottomLeft.Y));
		SideAB = Geometry.Distance(TopLeft, TopRight);
		SideBC = Geometry.Distance(TopRight, BottomRight);
		SideCD = Geometry.Distance(BottomRight, BottomLeft);
		SideDA = Geometry.Distance(BottomLeft, TopLeft);
		DiagonalAC = Geometry.Distance(TopLeft, BottomRight);
		DiagonalBD = Geometry.Distance(TopRight, BottomLeft);
		CrossingA = Geometry.Midpoint(TopLeft, BottomRight);
		CrossingB = Geometry.Midpoint(TopRight, BottomLeft);
		// Each corner angle is the sum of the two parts a diagonal splits it into, each found by
		// the law of cosines. For a unit square, the TopLeft part in triangle ACD is acos((1 − 1 −
		// 2) / (−2·1·√2)) = 45°, and the part in triangle ABC is the same, so Angle1 rounds to 90.
		// A zero-length side or diagonal makes the angle NaN.
		Angle1 = Convert.ToSingle(Math.Round(Convert.ToSingle(Math.Acos((double)((SideCD * SideCD - SideDA * SideDA - DiagonalAC * DiagonalAC) / (-2f * SideDA * DiagonalAC))) * 180.0 / Math.PI) + Convert.ToSingle(Math.Acos((double)((SideBC * SideBC - SideAB * SideAB - DiagonalAC * DiagonalAC) / (-2f * SideAB * DiagonalAC))) * 180.0 / Math.PI)));
		Angle2 = Convert.ToSingle(Math.Round(Convert.ToSingle(Math.Acos((double)((SideDA * SideDA - SideAB * SideAB - DiagonalBD * DiagonalBD) / (-2f * SideAB * DiagonalBD))) * 180.0 / Math.PI) + Convert.ToSingle(Math.Acos((double)((SideCD * SideCD - SideBC * SideBC - DiagonalBD * DiagonalBD) / (-2f * SideBC * DiagonalBD))) * 180.0 / Math.PI)));
		Angle3 = Convert.ToSingle(Math.Round(Convert.ToSingle(Math.Acos((double)((SideAB * SideAB - SideBC * SideBC - DiagonalAC * DiagonalAC) / (-2f * SideBC * DiagonalAC))) * 180.0 / Math.PI) + Convert.ToSingle(Math.Acos((double)((SideDA * SideDA - SideCD * SideCD - DiagonalAC * DiagonalAC) / (-2f * SideCD * DiagonalAC))) * 180.0 / Math.PI)));
		Angle4 = Convert.ToSingle(Math.Round(Convert.ToSingle(Math.Acos((double)((SideBC * SideBC - SideCD * SideCD - DiagonalBD * DiagonalBD) / (-2f * SideCD * DiagonalBD))) * 180.0 / Math.PI) + Convert.ToSingle(Math.Acos((double)((SideAB * SideAB - SideDA * SideDA - DiagonalBD * DiagonalBD) / (-2f * SideDA * DiagonalBD))) * 180.0 / Math.PI)));
		// For a convex cell the four angles add to 360, give or take rounding; DiagonalRatio is 1
		// for a square or rectangle.
		AngleTotal = Angle1 + Angle2 + Angle3 + Angle4;
		DiagonalRatio = DiagonalAC / DiagonalBD;
	}
}
