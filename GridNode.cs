/*
 * A point with float coordinates and a mesh index; Clone returns a new node with the same X, Y and
 * Index.
 */
using System;

public sealed class GridNode
{
    public float X;
    public float Y;
    public MeshNode Index;
    public GridNode()
    {
    }
    public object Clone()
    {
        return new GridNode {
            Index = this.Index,
            X = this.X,
            Y = this.Y
        };
    }
}
