/// <summary>
/// Data holder for one mesh node: an int index and group, a PointF location, a float weight, an int
/// kind and a fixed flag, each behind a get/set method pair. Each constructor fills a different
/// subset of these through the setters. Any field a constructor does not receive keeps its default:
/// 0 for the numbers, (0,0) for the location and false for the flag. The setters store values as
/// given, with no range or consistency check, and nothing in the class links nodes together or uses
/// index or group itself.
/// </summary>
public sealed class MeshNode
{
    private int index;
    private int group;
    private System.Drawing.PointF location;
    private float weight;
    private int kind;
    private bool isFixed;

    public MeshNode()
    {
    }

    public MeshNode(int index, int group)
    {
        this.SetIndex(index);
        this.SetGroup(group);
    }

    public MeshNode(int index, int group, float weight)
    {
        this.SetIndex(index);
        this.SetGroup(group);
        this.SetWeight(weight);
    }

    public MeshNode(int index, int group, int kind, float x, float y, bool isFixed = false)
    {
        this.SetIndex(index);
        this.SetGroup(group);
        this.SetLocation(new System.Drawing.PointF(x, y));
        this.SetKind(kind);
        this.SetFixed(isFixed);
    }

    public MeshNode(int index, int group, int kind, bool isFixed = false)
    {
        this.SetIndex(index);
        this.SetGroup(group);
        this.SetLocation(this.GetLocation());
        this.SetKind(kind);
        this.SetFixed(isFixed);
    }

    public MeshNode(System.Drawing.PointF location, int kind, float weight)
    {
        this.SetLocation(location);
        this.SetKind(kind);
        this.SetWeight(weight);
    }

    public MeshNode(int index, int group, int kind, System.Drawing.PointF location)
    {
        this.SetIndex(index);
        this.SetGroup(group);
        this.SetLocation(location);
        this.SetKind(kind);
        this.SetFixed(this.IsFixed());
    }

    public int GetIndex()
    {
        return this.index;
    }

    public void SetIndex(int value)
    {
        this.index = value;
    }

    public int GetGroup()
    {
        return this.group;
    }

    public void SetGroup(int value)
    {
        this.group = value;
    }

    public System.Drawing.PointF GetLocation()
    {
        return this.location;
    }

    public void SetLocation(System.Drawing.PointF value)
    {
        this.location = value;
    }

    public float GetWeight()
    {
        return this.weight;
    }

    public void SetWeight(float value)
    {
        this.weight = value;
    }

    public int GetKind()
    {
        return this.kind;
    }

    public void SetKind(int value)
    {
        this.kind = value;
    }

    public bool IsFixed()
    {
        return this.isFixed;
    }

    public void SetFixed(bool value)
    {
        this.isFixed = value;
    }
}
