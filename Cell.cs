using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// A node of the mesh: its position, its place in the node grid (Row, Column), the elements that
/// use it, its neighbours and the flags and results the editor and the exporters read.
/// BoundaryFlag is the node's constraint code (0 free; 1 to 4 fixed in some way). Each result
/// value has a ...Steps list holding, per layer, the samples it is averaged from.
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
    public float ResXDisp;
    public float ResYDisp;
    public float ResXVel;
    public float ResYVel;
    public float ResXAcc;
    public float ResYAcc;
    public float PeakXAcc;
    public float PeakXAccTime;
    public float PeakYAcc;
    public float PeakYAccTime;
    public float AFx;
    public float AFy;
    public float led;
    public float lee;
    public float lef;
    public float leg;
    public float leh;
    public float lei;
    public float[][] ldj;
    public float[][] ldk;
    public List<List<float>> ResXDispSteps = new List<List<float>>();
    public List<List<float>> ResYDispSteps = new List<List<float>>();
    public List<List<float>> ResXVelSteps = new List<List<float>>();
    public List<List<float>> ResYVelSteps = new List<List<float>>();
    public List<List<float>> ResXAccSteps = new List<List<float>>();
    public List<List<float>> ResYAccSteps = new List<List<float>>();
    public List<List<float>> PeakXAccSteps = new List<List<float>>();
    public List<List<float>> PeakXAccTimeSteps = new List<List<float>>();
    public List<List<float>> PeakYAccSteps = new List<List<float>>();
    public List<List<float>> PeakYAccTimeSteps = new List<List<float>>();
    public List<List<float>> AFxSteps = new List<List<float>>();
    public List<List<float>> AFySteps = new List<List<float>>();
    public List<float> Values = new List<float>();
    public List<Element> Elements = new List<Element>();
    public HashSet<Cell> LinkedCells = new HashSet<Cell>();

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
    public void Reset()
    {
        Elements = new List<Element>();
        LinkedCells = new HashSet<Cell>();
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

    /// <summary>
    /// The node's position moved by its displacement, displacements scaled by 1000 to the model's
    /// units as in MeshBuilder.
    /// </summary>
    public float DeformedX
    {
        get { return X + ResXDisp * 1000f; }
    }

    public float DeformedY
    {
        get { return Y + ResYDisp * 1000f; }
    }

    // Measure tool (EditorToolsPanel): the node's displacement, velocity and acceleration as length
    // and as X and Y parts, compared with those of a probe shape's node.
    public float DisplacementLength { get { return (float)System.Math.Sqrt(ResXDisp * ResXDisp + ResYDisp * ResYDisp); } }
    public float VelocityLength { get { return (float)System.Math.Sqrt(ResXVel * ResXVel + ResYVel * ResYVel); } }
    public float AccelerationLength { get { return (float)System.Math.Sqrt(ResXAcc * ResXAcc + ResYAcc * ResYAcc); } }
    public float DisplacementX(MainForm project) { return ResXDisp; }
    public float DisplacementY(MainForm project) { return ResYDisp; }
    public float VelocityX(MainForm project) { return ResXVel; }
    public float VelocityY(MainForm project) { return ResYVel; }
    public float AccelerationX(MainForm project) { return ResXAcc; }
    public float AccelerationY(MainForm project) { return ResYAcc; }
}
