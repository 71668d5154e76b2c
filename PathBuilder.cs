/*
 * Turns the grid cells lying along the polyline in State.ModelData.Vertices into a region.
 * FindBoundaryCells collects the cells inside a band around each segment, and OrderPointsFrom
 * chains them by nearest neighbour, starting from the highest cell. BuildPath then joins
 * consecutive path cells with black lines. It either appends a new region or overwrites the lines,
 * path, members and scale of an existing one.
 */
#region USING_DIRECTIVES

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

#endregion

/// <summary>
/// Builds result groups from the nodes lying along the boundary line.
/// </summary>
internal sealed class PathBuilder
{
	public static MainForm State;

	public static void BuildPath(List<Element> elements, int index)
	{
		float totalOffset = 0f;
		AnalysisResult result = new AnalysisResult();
		List<Line> lines = new List<Line>();
		List<PointF> points = new List<PointF>();
		// The path needs at least one cell, since FindBoundaryCells takes a Max over the cells it
		// finds.
		List<Cell> path = FindBoundaryCells();

		for (int i = 0; i < path.Count - 1; i++)
		{
			lines.Add(new Line(path[i].GetPoint(), path[i + 1].GetPoint(), Color.Black));
			points.Add(path[i].GetPoint());
		}
		points.Add(path[path.Count - 1].GetPoint());

		// Each element is read as having at least four nodes, whose points join the path points
		// for the hull.
		foreach (Element element in elements)
		{
			points.Add(element.GetNodes()[0].GetPoint());
			points.Add(element.GetNodes()[1].GetPoint());
			points.Add(element.GetNodes()[2].GetPoint());
			points.Add(element.GetNodes()[3].GetPoint());
			// The sum of the element offsets becomes the region's scale.
			totalOffset += element.Offset;
		}
		// The centroid of this hull positions a new region; an update keeps the old position and
		// label.
		points = PathUtil.ConvexHull(points);

		if (index == -1)
		{
			// A new region gets a cached prefix and the count after adding; with 2 regions present
			// it is numbered 3. It is also marked fixed.
			result.Label = ResourceStringCache.GetString(123443699) + (State.ModelData.Regions.Count + 1).ToString();
			result.Nodes = lines;
			result.Position = Geometry.GetCentroid(points);
			result.Loads = path;
			result.Members = elements;
			result.Scale = totalOffset;
			result.IsFixed = true;
			State.ModelData.Regions.Add(result);
		}
		if (index > -1)
		{
			State.ModelData.Regions[index].Nodes = lines;
			State.ModelData.Regions[index].Loads = path;
			State.ModelData.Regions[index].Members = elements;
			State.ModelData.Regions[index].Scale = totalOffset;
		}
	}

	private static List<Cell> FindBoundaryCells()
	{
		float halfWidth = GeometryHelper.ToWorld(1f);
		List<Cell> cells = new List<Cell>();

		if (State.ModelData.Vertices.Count > 0)
		{
			for (int row = 0; row < State.ModelData.Height; row++)
			{
				for (int col = 0; col < State.ModelData.EdgesByLayer[row].Count(); col++)
				{
					// A cell is added once for each segment band it falls in, so a cell near a
					// shared vertex can appear twice.
					for (int i = 0; i < State.ModelData.Vertices.Count - 1; i++)
					{
						PointF[] polygon = new PointF[6];
						float x1 = State.ModelData.Vertices[i].X;
						float y1 = State.ModelData.Vertices[i].Y;
						float x2 = State.ModelData.Vertices[i + 1].X;
						float y2 = State.ModelData.Vertices[i + 1].Y;
						float angle = (float)Math.Atan2(y2 - y1, x2 - x1);
						// (dx, -dy) is the segment's normal scaled to 2*halfWidth. For a segment
						// from (0,0) to (10,0) the angle is 0, dx is 0 and dy is 2*halfWidth,
						// giving a rectangle from y = -2*halfWidth to +2*halfWidth.
						float dx = 2f * halfWidth * (float)Math.Sin(angle);
						float dy = 2f * halfWidth * (float)Math.Cos(angle);
						// Corner 2 is repeated, and corner 0 is repeated at the end, so the six
						// points trace the four-cornered band closed on itself.
						polygon[0] = new PointF(x1 + dx, y1 - dy);
						polygon[1] = new PointF(x2 + dx, y2 - dy);
						polygon[2] = new PointF(x2 - dx, y2 + dy);
						polygon[3] = new PointF(x2 - dx, y2 + dy);
						polygon[4] = new PointF(x1 - dx, y1 + dy);
						polygon[5] = new PointF(x1 + dx, y1 - dy);
						if (Geometry.IsInPolygon(State.ModelData.EdgesByLayer[row][col].GetPoint(), polygon))
						{
							cells.Add(State.ModelData.EdgesByLayer[row][col]);
						}
					}
				}
			}
		}

		// The path starts at the first cell with the greatest Y.
		float peak = cells.Max(cell => cell.Y);
		int start = cells.FindIndex(cell => cell.Y == peak);
		return OrderPointsFrom(cells, cells[start]);
	}

	/// <summary>
	/// Greedy nearest-neighbour chaining: from the current cell it takes the closest remaining one,
	/// the first found on a tie, until count cells are ordered.
	/// </summary>
	public static List<Cell> OrderPointsFrom(List<Cell> cells, Cell start)
	{
		Cell current = start;
		Cell nearest = new Cell();
		List<Cell> ordered = new List<Cell>();
		ordered.Add(current);
		int count = cells.Count();
		// remaining is the caller's list itself, so cells is emptied as cells are taken; count is
		// read before that.
		List<Cell> remaining = cells;
		remaining.Remove(current);

		for (int i = 0; i < count - 1; i++)
		{
			float best = float.MaxValue;
			foreach (Cell cell in remaining)
			{
				float distance = Geometry.Distance(current.GetPoint(), cell.GetPoint());
				if (distance < best)
				{
					best = distance;
					nearest = cell;
				}
			}
			ordered.Add(nearest);
			remaining.Remove(nearest);
			current = nearest;
		}
		return ordered;
	}
}
