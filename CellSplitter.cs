/*
 * Reshapes the mesh in Workspace.ModelData along the polyline in Workspace.SelectionPoints.
 * SplitCells walks every element of every layer and snaps element corners onto the points where
 * the polyline crosses their edges. It then cuts an element along a diagonal whose two ends are
 * both snapped, and registers the new midpoint node in that layer's EdgesByLayer list.
 * ClipUpperRegion and ClipLowerRegion extend the polyline with two far-off points and pass each
 * element whose centre lies in that polygon to MoveToBucket. All state is static and shared, so
 * Workspace must be set and SelectionPoints filled before any call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

internal sealed class CellSplitter
{
    /// <summary>
    /// The form whose ModelData, SelectionPoints and ActiveTabIndex every method here reads and
    /// writes. Being static, it is one workspace shared by all callers.
    /// </summary>
    public static MainForm Workspace;
    /// <summary>
    /// When true, SplitCells advances ActiveTabIndex once per call and picks one random colour. It
    /// recolours the parts whose centre lies inside the selection, and keeps a split only when the
    /// cut separates inside from outside.
    /// </summary>
    public static bool RandomizeColors;
    /// <summary>
    /// MaterialIndex given to a whole element whose centre lies inside the selection when
    /// RandomizeColors is set. Halves created by a split keep the original element's index instead.
    /// </summary>
    public static int DefaultRegion;
    /// <summary>
    /// One pass per layer. Each element goes through the same steps in order: corner snapping, the
    /// angle check, an optional split, a centre and offset refresh, optional recolouring and a
    /// progress report. With fewer than two selection points there is no segment, so nothing is
    /// snapped.
    /// </summary>
    public static void SplitCells()
    {
        Cell midNode;

        List<Element> rebuilt;


        int segment;
        bool firstInside = false;
        bool secondInside = false;
        PointF corner0, corner1;
        System.Drawing.Color newColor = new System.Drawing.Color();
        bool badAngle = false;
        int bucket, index;
        var random = new Random();


        //RANDOM NEW MEM
        if (RandomizeColors)
        {
            // ActiveTabIndex is advanced once per call, not once per element, so every part
            // recoloured in this call shares one new index and the single colour picked here.
            // FromArgb with three values gives an opaque colour (alpha 255).
            Workspace.ActiveTabIndex = Workspace.ActiveTabIndex + 1;
            newColor = System.Drawing.Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
        }


        for (bucket=0; bucket<Workspace.ModelData.Width; bucket++)
        {
            rebuilt = new System.Collections.Generic.List<Element>();
            for (index = 0; index < Workspace.ModelData.NodesByLayer[bucket].Count(); index++)
            {
                Element element = Workspace.ModelData.NodesByLayer[bucket][index];
                // Reset for each element, so a previous element's midpoint or inside flags cannot
                // leak into this element's commit test.
                midNode = null;
                firstInside = false;
                secondInside = false;
                // Each element goes into rebuilt first, so an element that is not split, or whose
                // split is rejected, stays in the layer in its original order. Detach and Attach
                // below are handed this same list.
                rebuilt.Add(element);

                // PointF is a struct, so these are copies taken before any snapping. Every
                // selection segment is therefore tested against the element's original edges, even
                // after SnapNode has moved a corner node.
                corner0 = element.GetNodes()[0].GetPoint();
                corner1 = element.GetNodes()[1].GetPoint();
                PointF corner2 = element.GetNodes()[2].GetPoint();
                PointF corner3 = element.GetNodes()[3].GetPoint();

                
                // The selection is walked as an open polyline: n points give n − 1 segments, so 4
                // points give segments 0-1, 1-2 and 2-3, and nothing closes the last point back to
                // the first. Each segment is tested against the edges 0-1, 1-2, 2-3 and 3-0. On a
                // crossing, the nearer end of that edge is snapped onto the crossing point.
                for (segment = 0; segment < Workspace.SelectionPoints.Count - 1; segment++)
                {
                    PointF segmentStart = Workspace.SelectionPoints[segment];
                    PointF segmentEnd = Workspace.SelectionPoints[segment + 1];

                    if (Geometry.IsIntersection(segmentStart, segmentEnd, corner0, corner1))
                    {
                        PointF crossing = Geometry.Intersect(segmentStart, segmentEnd, corner0, corner1);
                        SnapNode(crossing, element.GetNodes()[0], element.GetNodes()[1]);
                    }
                    if (Geometry.IsIntersection(segmentStart, segmentEnd, corner1, corner2))
                    {
                        PointF crossing = Geometry.Intersect(segmentStart, segmentEnd, corner1, corner2);
                        SnapNode(crossing, element.GetNodes()[1], element.GetNodes()[2]);
                    }
                    if (Geometry.IsIntersection(segmentStart, segmentEnd, corner2, corner3))
                    {
                        PointF crossing = Geometry.Intersect(segmentStart, segmentEnd, corner2, corner3);
                        SnapNode(crossing, element.GetNodes()[2], element.GetNodes()[3]);
                    }
                    if (Geometry.IsIntersection(segmentStart, segmentEnd, corner3, corner0))
                    {
                        PointF crossing = Geometry.Intersect(segmentStart, segmentEnd, corner3, corner0);
                        SnapNode(crossing, element.GetNodes()[3], element.GetNodes()[0]);
                    }
                }

                // Starts from the angle check, then forces a skip when three consecutive corners
                // are snapped and the middle corner's Angle lies outside
                // [Paths.Value1, Paths.Value2].
                badAngle = QuadrilateralAngles.ComputeAngles(element);

                // q counts the snapped (IsLocked) corners. A count of 4 blocks any split below.
                int q = 0;
                for (int p = 0; p < 4; p++)
                {
                    if (element.GetNodes()[p].IsLocked)
                    {
                        q++;
                    }
                }
                // Only the first matching run of three snapped corners is checked, in the order
                // 0-1-2, 1-2-3, 2-3-0, 3-0-1. More than one run can match only when all four
                // corners are snapped, and q == 4 then skips splitting anyway.
                if (element.GetNodes()[0].IsLocked && element.GetNodes()[1].IsLocked & element.GetNodes()[2].IsLocked)
                {
                    if (element.GetNodes()[1].Angle < Paths.Value1 || element.GetNodes()[1].Angle > Paths.Value2)
                    {
                        badAngle = true;
                    }
                }
                else if (element.GetNodes()[1].IsLocked && element.GetNodes()[2].IsLocked & element.GetNodes()[3].IsLocked)
                {
                    if (element.GetNodes()[2].Angle < Paths.Value1 || element.GetNodes()[2].Angle > Paths.Value2)
                    {
                        badAngle = true;
                    }
                }
                else if (element.GetNodes()[2].IsLocked && element.GetNodes()[3].IsLocked & element.GetNodes()[0].IsLocked)
                {
                    if (element.GetNodes()[3].Angle < Paths.Value1 || element.GetNodes()[3].Angle > Paths.Value2)
                    {
                        badAngle = true;
                    }
                }
                else if (element.GetNodes()[3].IsLocked && element.GetNodes()[0].IsLocked & element.GetNodes()[1].IsLocked)
                {
                    if (element.GetNodes()[0].Angle < Paths.Value1 || element.GetNodes()[0].Angle > Paths.Value2)
                    {
                        badAngle = true;
                    }
                }
                // A split needs an accepted angle and at most three snapped corners. When two
                // opposite corners are snapped, the element is cut along the diagonal between
                // them.
                if (!badAngle)
                {
                    if (q != 4)
                    {
                        element.Center = CentroidCalculator.ComputeCentroid(element);

                        // Diagonal 0-2 is tested first. An element with corners 0, 1 and 2 snapped
                        // therefore splits along 0-2, and diagonal 1-3 is used only when corners 0
                        // and 2 are not both snapped.
                        if (element.GetNodes()[0].IsLocked && element.GetNodes()[2].IsLocked)
                        {
                            firstInside = false;
                            secondInside = false;
                            midNode = new Cell();
                            midNode.IsActive = true;
                            midNode.IsLocked = true;
                            // midNode lies halfway along the diagonal; corners (0,0) and (4,2),
                            // for example, give (2,1). It is marked snapped, so any SnapNode call
                            // leaves it where it is.
                            midNode.X = (element.GetNodes()[0].X + element.GetNodes()[2].X) / 2;
                            midNode.Y = (element.GetNodes()[0].Y + element.GetNodes()[2].Y) / 2;

                            // Both halves copy placement, layer, fill colour and MaterialIndex
                            // from the original, so without RandomizeColors they look like the
                            // element they replace.
                            Element firstHalf = new Element();
                            firstHalf.IsPlaced = element.IsPlaced;
                            firstHalf.SetLayer(element.GetLayer());
                            firstHalf.SetFillColor(element.GetFillColor());
                            firstHalf.MaterialIndex = element.MaterialIndex;
                            firstHalf.Owner = SegmentKind.FirstHalf;


                            // firstHalf swaps corner 1 for midNode. Corners 0, mid and 2 lie on
                            // one line, so this half is the triangle 0-2-3 stored as four nodes,
                            // and secondHalf below swaps corner 3 to form triangle 0-1-2. The
                            // halves hold the same Cell objects as the original rather than
                            // copies.
                            firstHalf.GetNodes()[0] = element.GetNodes()[0];
                            firstHalf.GetNodes()[1] = midNode;
                            firstHalf.GetNodes()[2] = element.GetNodes()[2];
                            firstHalf.GetNodes()[3] = element.GetNodes()[3];
                            firstHalf.Center = CentroidCalculator.ComputeCentroid(firstHalf);

                            firstHalf.Offset = LayoutUpdater.Evaluate(firstHalf);
                            if (RandomizeColors)
                            {
                                // Only halves whose centre lies inside the selection polygon take
                                // the new layer and colour. firstInside records whether this happened.
                                firstInside = Geometry.IsInPolygon(firstHalf.Center, Workspace.SelectionPoints.ToArray());

                                if (firstInside)
                                {
                                    firstHalf.SetLayer(Workspace.ActiveTabIndex);
                                    firstHalf.SetFillColor(newColor);
                                }
                            }

                            Element secondHalf = new Element();
                            secondHalf.IsPlaced = element.IsPlaced;
                            secondHalf.SetLayer(element.GetLayer());
                            secondHalf.SetFillColor(element.GetFillColor());
                            secondHalf.MaterialIndex = element.MaterialIndex;
                            secondHalf.Owner = SegmentKind.SecondHalf;

                            secondHalf.GetNodes()[0] = element.GetNodes()[0];
                            secondHalf.GetNodes()[1] = element.GetNodes()[1];
                            secondHalf.GetNodes()[2] = element.GetNodes()[2];
                            secondHalf.GetNodes()[3] = midNode;
                            secondHalf.Center = CentroidCalculator.ComputeCentroid(secondHalf);
                            secondHalf.Offset = LayoutUpdater.Evaluate(secondHalf);

                            if (RandomizeColors)
                            {
                                secondInside = Geometry.IsInPolygon(secondHalf.Center, Workspace.SelectionPoints.ToArray());

                                if (secondInside)
                                {
                                    secondHalf.SetLayer(Workspace.ActiveTabIndex);
                                    secondHalf.SetFillColor(newColor);
                                }
                            }

                            // Both halves must reach the minimum offset Paths.Value3, otherwise the
                            // original element is kept.
                            if (firstHalf.Offset >= Paths.Value3 && secondHalf.Offset >= Paths.Value3)
                            {
                                // With RandomizeColors, the split is committed only when exactly
                                // one half's centre lies inside the selection. If both or neither
                                // are inside, the halves are dropped, including any recolouring
                                // already applied to them, and the original stays. Without
                                // RandomizeColors, every split that passes the offset test is
                                // committed.
                                if ((RandomizeColors && firstInside != secondInside))
                                {
                                    // The midpoint is added to this layer's EdgesByLayer list only
                                    // on commit, so a rejected split adds no node there.
                                    Workspace.ModelData.EdgesByLayer[bucket].Add(midNode);
                                    element.Detach(rebuilt);
                                    firstHalf.Attach(rebuilt);
                                    secondHalf.Attach(rebuilt);
                                }
                                else if (!RandomizeColors)
                                {
                                    Workspace.ModelData.EdgesByLayer[bucket].Add(midNode);
                                    element.Detach(rebuilt);
                                    firstHalf.Attach(rebuilt);
                                    secondHalf.Attach(rebuilt);
                                }
                            }
                        }
                        else if (element.GetNodes()[1].IsLocked && element.GetNodes()[3].IsLocked)
                        {
                            firstInside = false;
                            secondInside = false;
                            midNode = new Cell();
                            midNode.IsActive = true;
                            midNode.IsLocked = true;
                            midNode.X = (element.GetNodes()[1].X + element.GetNodes()[3].X) / 2;
                            midNode.Y = (element.GetNodes()[1].Y + element.GetNodes()[3].Y) / 2;

                            Element firstHalf = new Element();
                            firstHalf.IsPlaced = element.IsPlaced;
                            firstHalf.SetLayer(element.GetLayer());
                            firstHalf.SetFillColor(element.GetFillColor());
                            firstHalf.MaterialIndex = element.MaterialIndex;
                            firstHalf.Owner = SegmentKind.lew;

                            firstHalf.GetNodes()[0] = element.GetNodes()[0];
                            firstHalf.GetNodes()[1] = element.GetNodes()[1];
                            firstHalf.GetNodes()[2] = midNode;
                            firstHalf.GetNodes()[3] = element.GetNodes()[3];
                            firstHalf.Center = CentroidCalculator.ComputeCentroid(firstHalf);
                            firstHalf.Offset = LayoutUpdater.Evaluate(firstHalf);

                            if (RandomizeColors)
                            {
                                firstInside = Geometry.IsInPolygon(firstHalf.Center, Workspace.SelectionPoints.ToArray());

                                if (firstInside)
                                {
                                    firstHalf.SetLayer(Workspace.ActiveTabIndex);
                                    firstHalf.SetFillColor(newColor);
                                }
                            }

                            Element secondHalf = new Element();
                            secondHalf.IsPlaced = element.IsPlaced;
                            secondHalf.SetLayer(element.GetLayer());
                            secondHalf.SetFillColor(element.GetFillColor());
                            secondHalf.MaterialIndex = element.MaterialIndex;
                            secondHalf.Owner = SegmentKind.lex;

                            secondHalf.GetNodes()[0] = midNode;
                            secondHalf.GetNodes()[1] = element.GetNodes()[1];
                            secondHalf.GetNodes()[2] = element.GetNodes()[2];
                            secondHalf.GetNodes()[3] = element.GetNodes()[3];
                            secondHalf.Center = CentroidCalculator.ComputeCentroid(secondHalf);
                            secondHalf.Offset = LayoutUpdater.Evaluate(secondHalf);

                            if (RandomizeColors)
                            {
                                secondInside = Geometry.IsInPolygon(secondHalf.Center, Workspace.SelectionPoints.ToArray());

                                if (secondInside)
                                {
                                    secondHalf.SetLayer(Workspace.ActiveTabIndex);
                                    secondHalf.SetFillColor(newColor);
                                }
                            }

                            if (firstHalf.Offset >= Paths.Value3 && secondHalf.Offset >= Paths.Value3)
                            {
                                if ((RandomizeColors && firstInside != secondInside))
                                {
                                    Workspace.ModelData.EdgesByLayer[bucket].Add(midNode);
                                    element.Detach(rebuilt);
                                    firstHalf.Attach(rebuilt);
                                    secondHalf.Attach(rebuilt);
                                }
                                else if (!RandomizeColors)
                                {
                                    Workspace.ModelData.EdgesByLayer[bucket].Add(midNode);
                                    element.Detach(rebuilt);
                                    firstHalf.Attach(rebuilt);
                                    secondHalf.Attach(rebuilt);
                                }
                            }
                        }
                    }
                }

                // Runs for every element, split or not, because snapping may have moved its
                // corners. It refreshes the stored Center and Offset that later steps and
                // ClipUpperRegion or ClipLowerRegion read.
                element.Center = CentroidCalculator.ComputeCentroid(element);
                element.Offset = LayoutUpdater.Evaluate(element);

                // A whole element whose centre is inside the selection takes the new layer, the
                // new colour and DefaultRegion. This also runs after a committed split, on the
                // original element.
                if (RandomizeColors)
                {
                    if (Geometry.IsInPolygon(element.Center, Workspace.SelectionPoints.ToArray()))
                    {
                        element.SetLayer(Workspace.ActiveTabIndex);
                        element.SetFillColor(newColor);
                        element.MaterialIndex = DefaultRegion;
                    }
                }
                // Progress is reported once per element, and only when a job total has been set,
                // which keeps the division away from a zero total.
                if (BackgroundJobs.TotalCount > 0)
                {
                    BackgroundJobs.ProcessedCount = BackgroundJobs.ProcessedCount + 1;
                    double percent = (BackgroundJobs.ProcessedCount / BackgroundJobs.TotalCount) * 100;
                    BackgroundJobs.Worker.ReportProgress(Convert.ToInt32(percent));
                }
            }

            // Swaps in the rebuilt bucket only after the inner loop, so the loop never iterates a
            // list it is changing. The bucket's new nodes are then sorted by X.
            Workspace.ModelData.NodesByLayer[bucket] = rebuilt;
            Workspace.ModelData.EdgesByLayer[bucket] = Workspace.ModelData.EdgesByLayer[bucket].OrderBy(p => p.X).ToList();

        }

        // Called once, after every layer has been rebuilt and swapped in, so it sees the final
        // mesh.
        StatisticsCalculator.ComputeBounds();

        return;
    }
    /// <summary>
    /// Moves whichever of the two edge end nodes is nearer to point onto it, unless that node is
    /// already snapped. A tie picks first.
    /// </summary>
    private static void SnapNode(PointF point, Cell first, Cell second)
    {
        // Only the nearer end is ever considered. If that end is already snapped nothing moves,
        // even when the farther end is free; with distances 2 and 3 and first locked, for example,
        // neither node changes. If a distance is NaN, both comparisons are false and nothing
        // moves.
        float firstDistance = Geometry.Distance(point, new PointF(first.X, first.Y));
        float secondDistance = Geometry.Distance(point, new PointF(second.X, second.Y));

        if (firstDistance <= secondDistance)
        {
            if (!first.IsLocked)
            {
                first.MoveTo(point);
                first.IsLocked = true;
            }
        }

        if (firstDistance > secondDistance)
        {
            if (!second.IsLocked)
            {
                second.MoveTo(point);
                second.IsLocked = true;
            }
        }
    }
    /// <summary>
    /// Moves node onto the nearer of first or second, and only if node is not yet snapped. A tie
    /// picks first.
    /// </summary>
    private static void SnapNode(Cell node, Cell first, Cell second)
    {
        // Example: with node 1 away from first and 3 away from second, node moves onto first and
        // is locked. An already snapped node never moves, and a NaN distance moves nothing.
        float firstDistance = Geometry.Distance(node.GetPoint(), first.GetPoint());
        float secondDistance = Geometry.Distance(node.GetPoint(), second.GetPoint());

        if (firstDistance <= secondDistance)
        {
            if (!node.IsLocked)
            {
                node.MoveTo(first);
                node.IsLocked = true;
            }
        }

        if (firstDistance > secondDistance)
        {
            if (!node.IsLocked)
            {
                node.MoveTo(second);
                node.IsLocked = true;
            }
        }
    }
    /// <summary>
    /// Only the first point in the list that lies inside the element is used. The method returns
    /// after that point whether or not a free node was found, so later points are ignored. Nodes
    /// are tried in NodesByDistance's order, and at most one node moves.
    /// </summary>
    private static void SnapNode(List<PointF> points, Element element)
    {
        foreach (PointF point in points)
        {
            if (Geometry.IsInElement(point, element))
            {
                var nodes = Geometry.NodesByDistance(point, element);

                foreach (Cell node in nodes)
                {
                    if (!node.IsLocked)
                    {
                        node.X = point.X;
                        node.Y = point.Y;
                        node.IsLocked = true;
                        return;
                    }
                }
                return;
            }
        }
    }

    /// <summary>
    /// Places point on the first unsnapped node that Geometry.NodesByDistance returns, if any.
    /// </summary>
    private static void SnapNode(PointF point, Element element)
    {
        // A point outside the element changes nothing.
        if (Geometry.IsInElement(point, element))
        {
            var nodes = Geometry.NodesByDistance(point, element);

            foreach (Cell node in nodes)
            {
                if (!node.IsLocked)
                {
                    node.X = point.X;
                    node.Y = point.Y;
                    node.IsLocked = true;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The clip polygon is the selection polyline followed by (first X, float.MaxValue) and then
    /// (last X, float.MaxValue), and IsInPolygon receives the points in that order. SelectionPoints
    /// must hold at least one point, or reading index 0 throws.
    /// </summary>
    internal static void ClipUpperRegion()
    {
        int bucket;
        List<PointF> polygon = new List<PointF>();
        polygon.AddRange(Workspace.SelectionPoints);
        PointF polylineEnd = Workspace.SelectionPoints[0];
        PointF startExtension = new PointF(polylineEnd.X, float.MaxValue);

        polylineEnd = Workspace.SelectionPoints[Workspace.SelectionPoints.Count - 1];
        PointF endExtension = new PointF(polylineEnd.X, float.MaxValue);



        polygon.Add(startExtension);
        polygon.Add(endExtension);


        int index;
        Element element;
        List<Element> kept;

        for (bucket = 0; bucket < Workspace.ModelData.Width; bucket++)
        {
            kept = new List<Element>();
            for (index = 0; index < Workspace.ModelData.NodesByLayer[bucket].Count(); index++)
            {
                element = Workspace.ModelData.NodesByLayer[bucket][index];

                // Back references are added for every element before the test, whether the element
                // is kept or moved.
                NeighborLinker.AddBackReferences(element);

                // The test uses the stored Center, which this method does not recompute. It is
                // current only if the last change to the element refreshed it, as SplitCells does.
                if (Geometry.IsInPolygon(element.Center, polygon.ToArray()))
                {
                    // Moved elements are left out of kept, so they drop out of
                    // NodesByLayer[bucket] when kept is swapped in. MoveToBucket receives the same
                    // bucket the element came from.
                    element.MoveToBucket(bucket);
                }
                else
                {
                    kept.Add(element);
                }

            }
            Workspace.ModelData.NodesByLayer[bucket] = kept;
            // After the bucket changes, NodesByGroup is kept sorted by Offset.
            Workspace.ModelData.NodesByGroup[bucket] = Workspace.ModelData.NodesByGroup[bucket].OrderBy(p => p.Offset).ToList();
        }

    }

    /// <summary>
    /// Same pass as ClipUpperRegion, but the polygon runs from (first X, float.MinValue) through
    /// the polyline to (last X, float.MinValue). It therefore spans from the polyline down to the
    /// most negative Y. At least one selection point is required.
    /// </summary>
    internal static void ClipLowerRegion()
    {
        int bucket;
        List<PointF> polygon = new List<PointF>();


        PointF polylineEnd = Workspace.SelectionPoints[0];
        PointF startExtension = new PointF(polylineEnd.X, float.MinValue);

        polylineEnd = Workspace.SelectionPoints[Workspace.SelectionPoints.Count - 1];
        PointF endExtension = new PointF(polylineEnd.X, float.MinValue);


        polygon.Add(startExtension);
        polygon.AddRange(Workspace.SelectionPoints);
        polygon.Add(endExtension);

        int index;
        Element element;
        List<Element> kept;

        for (bucket = 0; bucket < Workspace.ModelData.Width; bucket++)
        {
            kept = new List<Element>();
            for (index = 0; index < Workspace.ModelData.NodesByLayer[bucket].Count(); index++)
            {
                element = Workspace.ModelData.NodesByLayer[bucket][index];

                NeighborLinker.AddBackReferences(element);

                if (Geometry.IsInPolygon(element.Center, polygon.ToArray()))
                {
                    element.MoveToBucket(bucket);
                }
                else
                {
                    kept.Add(element);
                }
            }
            Workspace.ModelData.NodesByLayer[bucket] = kept;
            // Re-sorted by Offset after every bucket, as in ClipUpperRegion.
            Workspace.ModelData.NodesByGroup[bucket] = Workspace.ModelData.NodesByGroup[bucket].OrderBy(p => p.Offset).ToList();
        }

    }
}
