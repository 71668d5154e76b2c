using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// A node of the mesh: its position, its place in the node grid (Row, Column), the elements that
/// use it, its neighbours and the flags and results the editor and the exporters read.
/// BoundaryFlag is the node's constraint code (0 free; 1 to 4 fixed in some way).
/// </summary>
public sealed class Cell
{
    public static MainForm Owner;
    public float X;
    public float Y;
    public int Number;
    public int Row;
    public int Column;
    public int BoundaryFlag;
    public int Marker;
    public float Angle;
    public float Coordinate;
    public bool IsActive;
    public bool IsVisible;
    public bool IsLocked;
    public bool IsSelected;
    public bool IsFixed;
    public bool IsAttached;
    public bool IsContinuous;
    public bool IsLinked;
    public bool ShowLabel;
    public bool isShifted;
    public bool isMarked;
    public float ldf;
    public float ldg;
    public float ldt;
    public float ldw;
    public float led;
    public float lee;
    public float lef;
    public float leg;
    public float leh;
    public float lei;
    public float[][] ldj;
    public float[][] ldk;
    public List<float> Values = new List<float>();
    public List<Element> Elements = new List<Element>();
    public List<Cell> LinkedCells = new List<Cell>();

    public Cell()
    {
    }

    public Cell(float x, float y)
    {
        X = x;
        Y = y;
    }

    public PointF GetPoint()
    {
        return new PointF(X, Y);
    }

    public void MoveTo(PointF point)
    {
        X = point.X;
        Y = point.Y;
    }

    public void MoveTo(Cell target)
    {
        X = target.X;
        Y = target.Y;
    }

    /// <summary>
    /// Clears the node's links and flags before it is filled again, e.g. from a file.
    /// </summary>
    public void ler()
    {
        Elements = new List<Element>();
        LinkedCells = new List<Cell>();
        Values = new List<float>();
        BoundaryFlag = 0;
        Marker = 0;
        IsActive = false;
        IsVisible = false;
        IsLocked = false;
        IsSelected = false;
        IsFixed = false;
        IsAttached = false;
        ShowLabel = false;
    }
}
