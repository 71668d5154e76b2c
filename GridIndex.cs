/// <summary>
/// Plain mutable pair of row and column indices, both starting at 0.
/// </summary>
public sealed class GridIndex
{
    public int Row;

    public int Column;

    public GridIndex()
    {
    }
}
