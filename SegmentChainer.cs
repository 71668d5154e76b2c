/*
 * Orders geometry into point chains. ChainPoints over segments finds an end segment, then
 * repeatedly appends the unselected segment touching the chain's last point, using IsSelected as
 * the visited mark. The other two methods order points or cells by a nearest-neighbour walk from
 * the first item. Two points closer than 1 unit in both x and y count as the same point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public sealed class SegmentChainer
{
	public SegmentChainer()
	{
	}

	public static List<PointF> ChainPoints(List<LineSegment> segments)
	{
		List<PointF> chain = new List<PointF>();
		List<PointF> endpoints = new List<PointF>();
		foreach (LineSegment segment in segments)
		{
			endpoints.Add(segment.Start);
			endpoints.Add(segment.End);
		}
		int index = 0;
		foreach (LineSegment segment in segments)
		{
			index = segments.IndexOf(segment);
			// Each count includes the segment's own endpoint, so 1 means a free end and 2 means
			// one other segment shares it.
			int startCount = Enumerable.Count<PointF>(Enumerable.Where<PointF>(endpoints, (PointF x) => {
				float dx = x.X - segment.Start.X;
				float dy = x.Y - segment.Start.Y;
				return -1f < dx && dx < 1f && -1f < dy && dy < 1f;
			}));
			int endCount = Enumerable.Count<PointF>(Enumerable.Where<PointF>(endpoints, (PointF x) => {
				float dx = x.X - segment.End.X;
				float dy = x.Y - segment.End.Y;
				return -1f < dx && dx < 1f && -1f < dy && dy < 1f;
			}));
			// A segment with one free end starts the chain at that end, and a segment with both
			// ends shared also lands here. If no segment matches, the chain stays empty and is
			// returned empty.
			if (startCount == 2 && endCount == 1 || startCount == 2 && endCount == 2)
			{
				chain.Add(segments[index].End);
				chain.Add(segments[index].Start);
				break;
			}
			else if (startCount == 1 && endCount == 2 || startCount == 2 && endCount == 2)
			{
				// For A (0,0)-(10,0) and B (10,0)-(10,5), A has counts 1 and 2, so the chain
				// starts (0,0), (10,0), and the next pass adds (10,5).
				chain.Add(segments[index].Start);
				chain.Add(segments[index].End);
				break;
			}
		}
		// Clears every IsSelected flag; ConvertAll is used only for its assignments.
		segments.ConvertAll<bool>((LineSegment x) => x.IsSelected = false);
		if (Enumerable.Count<PointF>(chain) > 0)
		{
			segments[index].IsSelected = true;
			// Each pass appends at most one segment; linking uses the same tolerance used to find
			// the start.
			for (int i = 1; i < Enumerable.Count<LineSegment>(segments); i++)
			{
				PointF lastPoint = chain[Enumerable.Count<PointF>(chain) - 1];
				foreach (LineSegment segment in segments)
				{
					if (segment.IsSelected)
					{
						continue;
					}
					if (Math.Abs(segment.Start.X - lastPoint.X) < 1f && Math.Abs(segment.Start.Y - lastPoint.Y) < 1f)
					{
						chain.Add(segment.End);
						segment.IsSelected = true;
						break;
					}
					else if (Math.Abs(segment.End.X - lastPoint.X) < 1f && Math.Abs(segment.End.Y - lastPoint.Y) < 1f)
					{
						chain.Add(segment.Start);
						segment.IsSelected = true;
						break;
					}
				}
			}
		}
		return chain;
	}

	public static List<PointF> ChainNodes(List<Cell> cells, Cell reference)
	{
		Cell current = cells[0];
		Cell nearest = new Cell();
		List<PointF> points = new List<PointF>();
		points.Add(current.GetPoint());
		int count = Enumerable.Count<Cell>(cells);
		// remaining is the caller's own list, so each cell is removed from it as it is chained.
		List<Cell> remaining = cells;
		remaining.Remove(current);
		for (int i = 1; i < count; i++)
		{
			float minDistance = 3.40282347E+38f;
			foreach (Cell cell in remaining)
			{
				float distance = Geometry.Distance(current.GetPoint(), cell.GetPoint());
				// The strict comparison keeps the earliest of equally near items.
				if (distance >= minDistance)
				{
					continue;
				}
				minDistance = distance;
				nearest = cell;
			}
			points.Add(nearest.GetPoint());
			remaining.Remove(nearest);
			current = nearest;
		}
		return points;
	}

	public static List<PointF> ChainPoints(List<PointF> points)
	{
		// Needs at least one point; remaining is a copy, so the input list is left unchanged.
		PointF current = points[0];
		PointF nearest = new PointF();
		List<PointF> chain = new List<PointF>();
		List<PointF> remaining = new List<PointF>();
		int count = Enumerable.Count<PointF>(points);
		foreach (PointF point in points)
		{
			remaining.Add(point);
		}
		chain.Add(current);
		remaining.Remove(current);
		for (int i = 1; i < count; i++)
		{
			float minDistance = 3.40282347E+38f;
			foreach (PointF point in remaining)
			{
				float distance = Geometry.Distance(current, point);
				if (distance >= minDistance)
				{
					continue;
				}
				minDistance = distance;
				nearest = point;
			}
			chain.Add(nearest);
			remaining.Remove(nearest);
			current = nearest;
		}
		return chain;
	}
}
