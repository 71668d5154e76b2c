/*
 * Holds one analysis record: a label, a fixed flag, a position and scale, lists of nodes, loads
 * and members, three coordinate value lists, five row tables of float results, and internal
 * stress, displacement and threshold bounds. The parameterless constructor creates every list and
 * table empty but leaves the X, Y and Z lists null; the other constructor sets only those three
 * and leaves the rest null.
 */
using System.Collections.Generic;
using System.Drawing;

public sealed class AnalysisResult
{
    public string Label;

    public bool IsFixed;

    public PointF Position;

    public float Scale;

    public List<Line> Nodes;

    public List<Cell> Loads;

    public List<Element> Members;

    public List<float> XValues;

    public List<float> YValues;

    public List<float> ZValues;

    public bool HasResults;

    public List<List<float>> SigmaRows;

    public List<List<float>> TauRows;

    public List<List<float>> MomentRows;

    public List<List<float>> ShearRows;

    public List<List<float>> DeflectionRows;

    internal float MinStress;

    internal float MaxStress;

    internal float MinDisplacement;

    internal float MaxDisplacement;

    internal float Threshold;

    public AnalysisResult()
    {
        Nodes = new List<Line>();
        Loads = new List<Cell>();
        Members = new List<Element>();
        SigmaRows = new List<List<float>>();
        TauRows = new List<List<float>>();
        MomentRows = new List<List<float>>();
        ShearRows = new List<List<float>>();
        DeflectionRows = new List<List<float>>();
    }

    public AnalysisResult(List<float> xValues, List<float> yValues, List<float> zValues)
    {
        XValues = xValues;
        YValues = yValues;
        ZValues = zValues;
    }
}
