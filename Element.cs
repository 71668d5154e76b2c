/*
 * Carries one four-node element: its corner nodes (Cells), grid placement, geometry, and the
 * stress results and sample series that other code writes into it. Attach links the element into
 * each node's Elements list and into a caller's list. AttachAt does the same, marks the nodes
 * attached and adds new ones to the static Workspace's per-row node lists. Detach and MoveToBucket
 * undo the node links; MoveToBucket also drops nodes left without elements and files the element
 * under a group. Workspace must be set before AttachAt or MoveToBucket runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public sealed class Element
{
    /// <summary>
    /// Shared by every Element; AttachAt and MoveToBucket reach the model through it.
    /// </summary>
    public static MainForm Workspace;

    internal int Id;

    public int Kind;

    public int Role;

    private VariableKind material;

    public SegmentKind Owner;

    /// <summary>
    /// Corner nodes; StressMath measures half the element's height from the midpoint of nodes 1 and
    /// 2 to Center.
    /// </summary>
    private Cell[] nodes = new Cell[4];

    public int GridRow;

    public int GridColumn;

    public int CellWidth;

    public int CellHeight;

    public PointF CornerA;

    public PointF CornerB;

    public PointF CornerC;

    public PointF CornerD;

    public bool IsHidden;

    public bool IsLocked;

    public Color OutlineColor;

    public bool IsPlaced;

    public bool IsMarked;

    public bool IsFixed;

    public float Thickness;

    private int layer;

    private Color fillColor;

    private int groupIndex;

    public float Weight;

    /// <summary>
    /// Used by ProximityMarker for hit tests and by StressMath for the height measure.
    /// </summary>
    public PointF Center;

    public float Offset;

    public float Stress;

    public float Strength;

    /// <summary>
    /// When above 0, UpdateLayerStress subtracts it from Stress to get NetStress and adds it back
    /// onto Response to get Strength.
    /// </summary>
    public float Preload;

    public float NetStress;

    public float Response;

    /// <summary>
    /// Filled, together with the principal fields below, by StressMath.ComputePrincipalStress from
    /// SigmaX, SigmaY and Tau; the angles are in degrees.
    /// </summary>
    public float VonMisesStress;

    public float PrincipalStressMax;

    public float PrincipalStressMin;

    public float PrincipalAngle;

    public float PrincipalAngleNormal;

    public float Pressure;

    /// <summary>
    /// Each series holds one inner list per Monte Carlo sample, added by
    /// MonteCarloRunner.RunSimulation.
    /// </summary>
    public List<List<float>> SeriesA;

    public float SeriesAMean;

    public List<List<float>> SeriesB;

    public float SeriesBMean;

    public List<List<float>> SeriesC;

    public float SeriesCMean;

    public List<List<float>> SigmaXSeries;

    public float SigmaX;

    public List<List<float>> SigmaYSeries;

    public float SigmaY;

    public List<List<float>> TauSeries;

    public float Tau;

    public List<List<float>> SeriesX;

    public float SeriesXMean;

    public List<List<float>> SeriesZ;

    public float SeriesZMean;

    public List<List<float>> SeriesW;

    public float SeriesWMean;

    /// <summary>
    /// Index into the project's ReportItems for this element's material values; MoveToBucket resets
    /// it to 0.
    /// </summary>
    public int MaterialIndex;

    public List<List<float>> SamplesAlpha;

    public float SamplesAlphaMean = 0;

    public List<List<float>> SamplesBeta;

    public float SamplesBetaMean;

    public List<List<float>> SamplesGamma;

    public float SamplesGammaMean = 0;

    public float Scale = 0;

    public float Bias = 0;

    public float Shift = 0;

    public float Damping = 0;

    public float Ratio = 0;

    public float SortKey = 0;

    public List<List<float>> SamplesDelta;

    public float SamplesDeltaMean;

    public float SamplesEpsilonMean = 0;

    public List<List<float>> SamplesEpsilon;

    public Element()
    {
        SetNodes(new Cell[4]);
    }

    public VariableKind GetMaterial()
    {
        return this.material;
    }

    public void SetMaterial(VariableKind value)
    {
        this.material = value;
    }

    public Cell[] GetNodes()
    {
        return this.nodes;
    }

    public void SetNodes(Cell[] value)
    {
        this.nodes = value;
    }

    public int GetLayer()
    {
        return this.layer;
    }

    public void SetLayer(int value)
    {
        this.layer = value;
    }

    public Color GetFillColor()
    {
        return this.fillColor;
    }

    public void SetFillColor(Color value)
    {
        this.fillColor = value;
    }

    public int GetGroupIndex()
    {
        return this.groupIndex;
    }

    public void SetGroupIndex(int value)
    {
        this.groupIndex = value;
    }

    /// <summary>
    /// Replaces every series with an empty list, dropping earlier samples; RunSimulation adds to
    /// them directly, so this must run first.
    /// </summary>
    public void InitializeLists()
    {
        this.SamplesAlpha = new List<List<float>>();
        this.SamplesBeta = new List<List<float>>();
        this.SamplesGamma = new List<List<float>> ();
        this.SamplesDelta = new List<List<float>>();
        this.SamplesEpsilon = new List<List<float>>();

        this.SigmaYSeries = new List<List<float>>();
        this.TauSeries = new List<List<float>>();
        this.SeriesX = new List<List<float>>();
        this.SeriesZ = new List<List<float>>();
        this.SeriesW = new List<List<float>>();

        this.SeriesA = new List<List<float>>();
        this.SeriesB = new List<List<float>>();
        this.SeriesC = new List<List<float>>();
        this.SigmaXSeries = new List<List<float>>();
    }

    /// <summary>
    /// Copies only the initializer's fields plus layer, fill colour and IsPlaced. The copy keeps
    /// the new node array from its constructor, so it is linked to no nodes and holds no results or
    /// series.
    /// </summary>
    public object Clone()
    {
        Element copy = new Element
        {
            Id = this.Id,
            GridRow = this.GridRow,
            GridColumn = this.GridColumn,
            CellWidth = this.CellWidth,
            CellHeight = this.CellHeight,
            CornerA = this.CornerA,
            CornerB = this.CornerB,
            CornerC = this.CornerC,
            CornerD = this.CornerD,
            Center = this.Center,
            Offset = this.Offset,
            MaterialIndex = this.MaterialIndex
        };

        copy.SetLayer(GetLayer());
        copy.SetFillColor(GetFillColor());
        copy.IsPlaced = IsPlaced;

        return copy;
    }

    /// <summary>
    /// Every node slot must hold a node; calling it twice adds the element twice to each list.
    /// </summary>
    public void Attach(List<Element> elements)
    {
        this.GetNodes()[0].Elements.Add(this);
        this.GetNodes()[1].Elements.Add(this);
        this.GetNodes()[2].Elements.Add(this);
        this.GetNodes()[3].Elements.Add(this);

        elements.Add(this);
    }

    public void AttachAt(List<Element> elements, int slot, int materialIndex)
    {
        this.MaterialIndex = materialIndex;
        this.IsPlaced = true;

        this.GetNodes()[0].Elements.Add(this);
        this.GetNodes()[1].Elements.Add(this);
        this.GetNodes()[2].Elements.Add(this);
        this.GetNodes()[3].Elements.Add(this);

        this.GetNodes()[0].IsAttached = true;
        this.GetNodes()[1].IsAttached = true;
        this.GetNodes()[2].IsAttached = true;
        this.GetNodes()[3].IsAttached = true;

        // A node absent from ModelData.Edges is appended to the EdgesByLayer list at its Row.
        if (!Workspace.ModelData.Edges.Contains(this.GetNodes()[0]))
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[0].Row].Add(this.GetNodes()[0]);

        }

        if (!Workspace.ModelData.Edges.Contains(this.GetNodes()[1]))
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[1].Row].Add(this.GetNodes()[1]);
        }

        if (!Workspace.ModelData.Edges.Contains(this.GetNodes()[2]))
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[2].Row].Add(this.GetNodes()[2]);
        }

        if (!Workspace.ModelData.Edges.Contains(this.GetNodes()[3]))
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[3].Row].Add(this.GetNodes()[3]);
        }

        elements.Add(this);
    }

    /// <summary>
    /// Leaves the nodes' IsAttached flags and the per-row node lists unchanged; MoveToBucket is the
    /// variant that clears those.
    /// </summary>
    public void Detach(List<Element> elements)
    {

        // The count check skips nodes that have no elements; Remove on a list without this element
        // just returns false.
        if (this.GetNodes()[0].Elements.Count != 0)
        {
            this.GetNodes()[0].Elements.Remove(this);
        }

        if (this.GetNodes()[1].Elements.Count != 0)
        {
            this.GetNodes()[1].Elements.Remove(this);
        }

        if (this.GetNodes()[2].Elements.Count != 0)
        {
            this.GetNodes()[2].Elements.Remove(this);
        }
        if (this.GetNodes()[3].Elements.Count != 0)
        {
            this.GetNodes()[3].Elements.Remove(this);
        }

        elements.Remove(this);
    }

    /// <summary>
    /// Unlike Detach, it does not remove the element from any caller's list; it ends by appending
    /// the element to NodesByGroup[bucket].
    /// </summary>
    public void MoveToBucket(int bucket)
    {
        this.MaterialIndex = 0;

        if (this.GetNodes()[0].Elements.Count != 0)
        {
            this.GetNodes()[0].Elements.Remove(this);
        }

        if (this.GetNodes()[1].Elements.Count != 0)
        {
            this.GetNodes()[1].Elements.Remove(this);
        }

        if (this.GetNodes()[2].Elements.Count != 0)
        {
            this.GetNodes()[2].Elements.Remove(this);
        }

        if (this.GetNodes()[3].Elements.Count != 0)
        {
            this.GetNodes()[3].Elements.Remove(this);
        }

        // These checks run after all four removals, so a node counts as empty only once this
        // element is gone; a node that another element still uses stays attached and listed.
        if (this.GetNodes()[0].Elements.Count == 0)
        {
            this.GetNodes()[0].IsAttached = false;
        }

        if (this.GetNodes()[1].Elements.Count == 0)
        {
            this.GetNodes()[1].IsAttached = false;
        }

        if (this.GetNodes()[2].Elements.Count == 0)
        {
            this.GetNodes()[2].IsAttached = false;
        }

        if (this.GetNodes()[3].Elements.Count == 0)
        {
            this.GetNodes()[3].IsAttached = false;
        }

        // Removal uses the node's Row, the same index AttachAt added it under.
        if (this.GetNodes()[0].Elements.Count == 0)
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[0].Row].Remove(this.GetNodes()[0]);
        }

        if (this.GetNodes()[1].Elements.Count == 0)
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[1].Row].Remove(this.GetNodes()[1]);
        }

        if (this.GetNodes()[2].Elements.Count == 0)
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[2].Row].Remove(this.GetNodes()[2]);
        }

        if (this.GetNodes()[3].Elements.Count == 0)
        {
            Workspace.ModelData.EdgesByLayer[this.GetNodes()[3].Row].Remove(this.GetNodes()[3]);
        }

        Workspace.ModelData.NodesByGroup[bucket].Add(this);
    }
}
