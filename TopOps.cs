/*
 * Straightens each row of grid cells toward a selected point. For a row with an active constraint,
 * its cells' Y values are reset to rise linearly from the first cell's Y to the constraint's Y.
 * The last cell of every row is then locked, and the centroids are recalculated.
 */
#region USING_DIRECTIVES

using System.Collections.Generic;
using System.Linq;

#endregion

/// <summary>
/// Spreads the nodes of each row evenly up to the selected points.
/// </summary>
internal sealed class TopOps
{
	public static MainForm State;

	public static void AlignRows()
	{
		if (State.SelectionPoints.Count < 1)
		{
			return;
		}

		List<Constraint> constraints = BedrockOps.BuildConstraints(State.SelectionPoints, false, true);

		for (int row = 0; row < State.ModelData.Height; row++)
		{
			int lastIndex = -1;
			int last = 0;
			float firstY = float.MinValue;

			// This loop only records the last column index, the first cell's Y, and in last the
			// final column.
			for (int col = 0; col < State.ModelData.EdgesByLayer[row].Count(); col++)
			{
				lastIndex++;
				if (firstY == float.MinValue)
				{
					firstY = State.ModelData.EdgesByLayer[row][col].Y;
				}
				last = col;
			}

			foreach (Constraint constraint in constraints)
			{
				if (constraint.Row == row && constraint.IsActive)
				{
					// For 5 cells with first Y 0 and target Y 8, step is 8 / 4 = 2, giving 0, 2,
					// 4, 6, 8; a single-cell row gets step 0.
					float step = lastIndex > 0 ? (constraint.Point.Y - firstY) / lastIndex : 0f;
					for (int col = 0; col < State.ModelData.EdgesByLayer[row].Count(); col++)
					{
						State.ModelData.EdgesByLayer[row][col].Y = firstY + step * col;
					}
					// Only the first active constraint for a row applies.
					break;
				}
			}

			// The last cell is locked whether or not a constraint moved the row.
			State.ModelData.EdgesByLayer[row][last].IsLocked = true;
		}

		CentroidCalculator.UpdateCentroids();
	}
}
