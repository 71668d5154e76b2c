using System.Drawing;

/// <summary>
/// One cell of the background grid: its material, its centre and size, how many rows and columns
/// it is divided into, and the values read from and written to the project file.
/// </summary>
public sealed class Cell2
{
    public VariableKind Variable;
    public PointF Center;
    public PointF H_W;
    public int col;
    public int rol;
    public PointF Curvature;
    public SeriesStyle.ConstraintMode Mode;
    public int Value1;
    public int Value2;
    public PointF Point1;
    public PointF Point2;
    public PointF Point3;

    /// <summary>
    /// All fields are values, so a memberwise copy is a full copy.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }
}
