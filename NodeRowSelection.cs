using System.Collections.Generic;

/// <summary>
/// Upkeep of a node row's selection (IsLocked) after the editor's select, region and measure tools.
/// </summary>
internal sealed class NodeRowSelection
{
    /// <summary>
    /// Widens the row's selection: a node within width of a locked node of the row is locked too.
    /// </summary>
    public static void WidenSelection(ChartData model, int layer, float width)
    {
        List<Cell> locked = model.EdgesByLayer[layer].FindAll(cell => cell.IsLocked);
        foreach (Cell cell in model.EdgesByLayer[layer])
        {
            if (!cell.IsLocked && locked.Exists(other => Geometry.Distance(other.GetPoint(), cell.GetPoint()) <= width))
            {
                cell.IsLocked = true;
            }
        }
    }

    /// <summary>
    /// Nodes that no element uses (IsActive false) leave the row's selection.
    /// </summary>
    public static void UnlockInactive(ChartData model, int layer)
    {
        foreach (Cell cell in model.EdgesByLayer[layer])
        {
            if (!cell.IsActive)
            {
                cell.IsLocked = false;
            }
        }
    }
}
