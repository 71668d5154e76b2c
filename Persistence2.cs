/// <summary>
/// Writes an edited mesh node into the model: the mesh's own copy of the node (found by its
/// 1-based number) and the copies held by the elements around it take its position and flags.
/// </summary>
internal sealed class Persistence2
{
    public Persistence2()
    {
    }

    public static void SaveCell(MainForm document, Cell cell)
    {
        Cell saved = document.ModelData.Edges[cell.Number - 1];
        saved.MoveTo(cell);
        saved.IsContinuous = cell.IsContinuous;
        saved.IsLinked = cell.IsLinked;
        foreach (Element element in cell.Elements)
        {
            foreach (Cell node in element.GetNodes())
            {
                if (node.Number == cell.Number)
                {
                    node.MoveTo(cell);
                    node.IsContinuous = cell.IsContinuous;
                    node.IsLinked = cell.IsLinked;
                }
            }
        }
    }
}
