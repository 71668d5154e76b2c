using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Keeps a node row in order after an edit.
/// </summary>
internal sealed class NodeRowOrder
{
    /// <summary>
    /// The row's nodes ordered left to right, each renumbered to its place (Row, Column) so that
    /// EdgesByLayer[Row][Column] finds it again.
    /// </summary>
    public static List<Cell> SortAndRenumber(ChartData model, List<Cell> cells, int layer)
    {
        List<Cell> ordered = cells.OrderBy(cell => cell.X).ToList();
        for (int column = 0; column < ordered.Count; column++)
        {
            ordered[column].Row = layer;
            ordered[column].Column = column;
        }
        return ordered;
    }
}
