using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Splits quad elements along the polyline in Workspace.SelectionPoints and clips elements above or
/// below it. All state is static, so Workspace must be set first and calls must not overlap.
/// </summary>
internal sealed class CellSplitter
{
    public static MainForm Workspace;
    public static bool RandomizeColors;
    public static int DefaultRegion;
    /// <summary>
    /// For each bucket, snaps element corners onto polyline crossings. Elements with two opposite
    /// snapped corners are split into two triangles-as-quads sharing a new midpoint node, then each
    /// bucket is replaced by the rebuilt list.
    /// </summary>
    public static void SplitCells()
    {
        Cell nujoju;

        List<Element> mueope;


        int pqz;
        bool pqb = false;
        bool pqc = false;
        PointF pqq, pqr;
        System.Drawing.Color pqs = new System.Drawing.Color();
        bool pqt = false;
        int pqu, pqv;
        var randomanu = new Random();


        //RANDOM NEW MEM
        if (RandomizeColors)
        {
            Workspace.ActiveTabIndex = Workspace.ActiveTabIndex + 1;
            pqs = System.Drawing.Color.FromArgb(randomanu.Next(256), randomanu.Next(256), randomanu.Next(256));
        }


        for (pqu=0; pqu<Workspace.ModelData.Width; pqu++)
        {
            // The rebuilt bucket. Each element is added first and may later be swapped for its two
            // halves through Detach and Attach.
            mueope = new System.Collections.Generic.List<Element>();
            for (pqv = 0; pqv < Workspace.ModelData.NodesByLayer[pqu].Count(); pqv++)
            {
                Element numo = Workspace.ModelData.NodesByLayer[pqu][pqv];
                // Flags are reset per element so results from the previous element do not leak
                // into this split decision.
                nujoju = null;
                pqb = false;
                pqc = false;
                mueope.Add(numo);

                pqq = numo.GetNodes()[0].GetPoint();
                pqr = numo.GetNodes()[1].GetPoint();
                PointF nucle = numo.GetNodes()[2].GetPoint();
                PointF nuclo = numo.GetNodes()[3].GetPoint();

                
                // Each polyline segment is tested against all four edges in node order 0-1, 1-2,
                // 2-3, 3-0. A polyline with fewer than two points snaps nothing.
                for (pqz = 0; pqz < Workspace.SelectionPoints.Count - 1; pqz++)
                {
                    PointF nuclu = Workspace.SelectionPoints[pqz];
                    PointF nuna = Workspace.SelectionPoints[pqz + 1];

                    if (Geometry.IsIntersection(nuclu, nuna, pqq, pqr))
                    {
                        PointF nune = Geometry.Intersect(nuclu, nuna, pqq, pqr);
                        SnapNode(nune, numo.GetNodes()[0], numo.GetNodes()[1]);
                    }
                    if (Geometry.IsIntersection(nuclu, nuna, pqr, nucle))
                    {
                        PointF nunu = Geometry.Intersect(nuclu, nuna, pqr, nucle);
                        SnapNode(nunu, numo.GetNodes()[1], numo.GetNodes()[2]);
                    }
                    if (Geometry.IsIntersection(nuclu, nuna, nucle, nuclo))
                    {
                        PointF nuna2 = Geometry.Intersect(nuclu, nuna, nucle, nuclo);
                        SnapNode(nuna2, numo.GetNodes()[2], numo.GetNodes()[3]);
                    }
                    if (Geometry.IsIntersection(nuclu, nuna, nuclo, pqq))
                    {
                        PointF nune2 = Geometry.Intersect(nuclu, nuna, nuclo, pqq);
                        SnapNode(nune2, numo.GetNodes()[3], numo.GetNodes()[0]);
                    }
                }

                // Starts from the angle check, then forces a skip when three consecutive corners
                // are snapped and the middle corner's Angle lies outside
                // [Paths.Value1, Paths.Value2].
                pqt = QuadrilateralAngles.ComputeAngles(numo);

                // q counts snapped corners. A fully snapped element (q == 4) is never split.
                int q = 0;
                for (int p = 0; p < 4; p++)
                {
                    if (numo.GetNodes()[p].IsLocked)
                    {
                        q++;
                    }
                }
                if (numo.GetNodes()[0].IsLocked && numo.GetNodes()[1].IsLocked & numo.GetNodes()[2].IsLocked)
                {
                    if (numo.GetNodes()[1].Angle < Paths.Value1 || numo.GetNodes()[1].Angle > Paths.Value2)
                    {
                        pqt = true;
                    }
                }
                else if (numo.GetNodes()[1].IsLocked && numo.GetNodes()[2].IsLocked & numo.GetNodes()[3].IsLocked)
                {
                    if (numo.GetNodes()[2].Angle < Paths.Value1 || numo.GetNodes()[2].Angle > Paths.Value2)
                    {
                        pqt = true;
                    }
                }
                else if (numo.GetNodes()[2].IsLocked && numo.GetNodes()[3].IsLocked & numo.GetNodes()[0].IsLocked)
                {
                    if (numo.GetNodes()[3].Angle < Paths.Value1 || numo.GetNodes()[3].Angle > Paths.Value2)
                    {
                        pqt = true;
                    }
                }
                else if (numo.GetNodes()[3].IsLocked && numo.GetNodes()[0].IsLocked & numo.GetNodes()[1].IsLocked)
                {
                    if (numo.GetNodes()[0].Angle < Paths.Value1 || numo.GetNodes()[0].Angle > Paths.Value2)
                    {
                        pqt = true;
                    }
                }
                if (!pqt)
                {
                    if (q != 4)
                    {
                        numo.Center = CentroidCalculator.ComputeCentroid(numo);

                        // Corners 0 and 2 are snapped, so the cut runs along diagonal 0-2. The new
                        // node sits at its midpoint, for example (0,0) and (2,4) give (1,2).
                        if (numo.GetNodes()[0].IsLocked && numo.GetNodes()[2].IsLocked)
                        {
                            pqb = false;
                            pqc = false;
                            nujoju = new Cell();
                            nujoju.IsActive = true;
                            nujoju.IsLocked = true;
                            nujoju.X = (numo.GetNodes()[0].X + numo.GetNodes()[2].X) / 2;
                            nujoju.Y = (numo.GetNodes()[0].Y + numo.GetNodes()[2].Y) / 2;

                            // The first half repeats corner 0-2 on both sides of the new node. It
                            // inherits layer, colour and material from the original.
                            Element kwy = new Element();
                            kwy.IsPlaced = numo.IsPlaced;
                            kwy.SetLayer(numo.GetLayer());
                            kwy.SetFillColor(numo.GetFillColor());
                            kwy.MaterialIndex = numo.MaterialIndex;
                            kwy.Owner = SegmentKind.FirstHalf;


                            kwy.GetNodes()[0] = numo.GetNodes()[0];
                            kwy.GetNodes()[1] = nujoju;
                            kwy.GetNodes()[2] = numo.GetNodes()[2];
                            kwy.GetNodes()[3] = numo.GetNodes()[3];
                            kwy.Center = CentroidCalculator.ComputeCentroid(kwy);

                            kwy.Offset = LayoutUpdater.Evaluate(kwy);
                            if (RandomizeColors)
                            {
                                // Only halves whose centre lies inside the selection polygon take
                                // the new layer and colour. pqb records whether this happened.
                                pqb = Geometry.IsInPolygon(kwy.Center, Workspace.SelectionPoints.ToArray());

                                if (pqb)
                                {
                                    kwy.SetLayer(Workspace.ActiveTabIndex);
                                    kwy.SetFillColor(pqs);
                                }
                            }

                            Element elj = new Element();
                            elj.IsPlaced = numo.IsPlaced;
                            elj.SetLayer(numo.GetLayer());
                            elj.SetFillColor(numo.GetFillColor());
                            elj.MaterialIndex = numo.MaterialIndex;
                            elj.Owner = SegmentKind.SecondHalf;

                            elj.GetNodes()[0] = numo.GetNodes()[0];
                            elj.GetNodes()[1] = numo.GetNodes()[1];
                            elj.GetNodes()[2] = numo.GetNodes()[2];
                            elj.GetNodes()[3] = nujoju;
                            elj.Center = CentroidCalculator.ComputeCentroid(elj);
                            elj.Offset = LayoutUpdater.Evaluate(elj);

                            if (RandomizeColors)
                            {
                                pqc = Geometry.IsInPolygon(elj.Center, Workspace.SelectionPoints.ToArray());

                                if (pqc)
                                {
                                    elj.SetLayer(Workspace.ActiveTabIndex);
                                    elj.SetFillColor(pqs);
                                }
                            }

                            // Both halves must reach the minimum offset Paths.Value3, otherwise the
                            // original element is kept.
                            if (kwy.Offset >= Paths.Value3 && elj.Offset >= Paths.Value3)
                            {
                                // With colouring on, the split is kept only when exactly one half
                                // falls inside the selection, so the cut actually separates
                                // regions.
                                if ((RandomizeColors && pqb != pqc))
                                {
                                    Workspace.ModelData.EdgesByLayer[pqu].Add(nujoju);
                                    numo.Detach(mueope);
                                    kwy.Attach(mueope);
                                    elj.Attach(mueope);
                                }
                                else if (!RandomizeColors)
                                {
                                    Workspace.ModelData.EdgesByLayer[pqu].Add(nujoju);
                                    numo.Detach(mueope);
                                    kwy.Attach(mueope);
                                    elj.Attach(mueope);
                                }
                            }
                        }
                        else if (numo.GetNodes()[1].IsLocked && numo.GetNodes()[3].IsLocked)
                        {
                            pqb = false;
                            pqc = false;
                            nujoju = new Cell();
                            nujoju.IsActive = true;
                            nujoju.IsLocked = true;
                            nujoju.X = (numo.GetNodes()[1].X + numo.GetNodes()[3].X) / 2;
                            nujoju.Y = (numo.GetNodes()[1].Y + numo.GetNodes()[3].Y) / 2;

                            Element nujouo = new Element();
                            nujouo.IsPlaced = numo.IsPlaced;
                            nujouo.SetLayer(numo.GetLayer());
                            nujouo.SetFillColor(numo.GetFillColor());
                            nujouo.MaterialIndex = numo.MaterialIndex;
                            nujouo.Owner = SegmentKind.lew;

                            nujouo.GetNodes()[0] = numo.GetNodes()[0];
                            nujouo.GetNodes()[1] = numo.GetNodes()[1];
                            nujouo.GetNodes()[2] = nujoju;
                            nujouo.GetNodes()[3] = numo.GetNodes()[3];
                            nujouo.Center = CentroidCalculator.ComputeCentroid(nujouo);
                            nujouo.Offset = LayoutUpdater.Evaluate(nujouo);

                            if (RandomizeColors)
                            {
                                pqb = Geometry.IsInPolygon(nujouo.Center, Workspace.SelectionPoints.ToArray());

                                if (pqb)
                                {
                                    nujouo.SetLayer(Workspace.ActiveTabIndex);
                                    nujouo.SetFillColor(pqs);
                                }
                            }

                            Element nujop = new Element();
                            nujop.IsPlaced = numo.IsPlaced;
                            nujop.SetLayer(numo.GetLayer());
                            nujop.SetFillColor(numo.GetFillColor());
                            nujop.MaterialIndex = numo.MaterialIndex;
                            nujop.Owner = SegmentKind.lex;

                            nujop.GetNodes()[0] = nujoju;
                            nujop.GetNodes()[1] = numo.GetNodes()[1];
                            nujop.GetNodes()[2] = numo.GetNodes()[2];
                            nujop.GetNodes()[3] = numo.GetNodes()[3];
                            nujop.Center = CentroidCalculator.ComputeCentroid(nujop);
                            nujop.Offset = LayoutUpdater.Evaluate(nujop);

                            if (RandomizeColors)
                            {
                                pqc = Geometry.IsInPolygon(nujop.Center, Workspace.SelectionPoints.ToArray());

                                if (pqc)
                                {
                                    nujop.SetLayer(Workspace.ActiveTabIndex);
                                    nujop.SetFillColor(pqs);
                                }
                            }

                            if (nujouo.Offset >= Paths.Value3 && nujop.Offset >= Paths.Value3)
                            {
                                if ((RandomizeColors && pqb != pqc))
                                {
                                    Workspace.ModelData.EdgesByLayer[pqu].Add(nujoju);
                                    numo.Detach(mueope);
                                    nujouo.Attach(mueope);
                                    nujop.Attach(mueope);
                                }
                                else if (!RandomizeColors)
                                {
                                    Workspace.ModelData.EdgesByLayer[pqu].Add(nujoju);
                                    numo.Detach(mueope);
                                    nujouo.Attach(mueope);
                                    nujop.Attach(mueope);
                                }
                            }
                        }
                    }
                }

                // The centre and offset are recomputed even when the element was detached, because
                // snapping may have moved its nodes.
                numo.Center = CentroidCalculator.ComputeCentroid(numo);
                numo.Offset = LayoutUpdater.Evaluate(numo);

                // An element whose centre lies inside the selection also takes DefaultRegion as
                // its material.
                if (RandomizeColors)
                {
                    if (Geometry.IsInPolygon(numo.Center, Workspace.SelectionPoints.ToArray()))
                    {
                        numo.SetLayer(Workspace.ActiveTabIndex);
                        numo.SetFillColor(pqs);
                        numo.MaterialIndex = DefaultRegion;
                    }
                }
                // TotalCount must be positive to avoid dividing by zero. Progress is reported once
                // per element visited.
                if (BackgroundJobs.TotalCount > 0)
                {
                    BackgroundJobs.ProcessedCount = BackgroundJobs.ProcessedCount + 1;
                    double nunu = (BackgroundJobs.ProcessedCount / BackgroundJobs.TotalCount) * 100;
                    BackgroundJobs.Worker.ReportProgress(Convert.ToInt32(nunu));
                }
            }

            // Swaps in the rebuilt bucket only after the inner loop, so the loop never iterates a
            // list it is changing. The bucket's new nodes are then sorted by X.
            Workspace.ModelData.NodesByLayer[pqu] = mueope;
            Workspace.ModelData.EdgesByLayer[pqu] = Workspace.ModelData.EdgesByLayer[pqu].OrderBy(p => p.X).ToList();

        }

        StatisticsCalculator.ComputeBounds();

        return;
    }
    /// <summary>
    /// Moves whichever of the two edge end nodes is nearer to malo onto it, unless that node is
    /// already snapped. A tie picks nulo.
    /// </summary>
    private static void SnapNode(PointF malo, Cell nulo, Cell nuna)
    {
        Cell nute = new Cell();
        float cwr = Geometry.Distance(malo, new PointF(nulo.X, nulo.Y));
        float nuti = Geometry.Distance(malo, new PointF(nuna.X, nuna.Y));

        if (cwr <= nuti)
        {
            if (!nulo.IsLocked)
            {
                nulo.MoveTo(malo);
                nulo.IsLocked = true;
            }
        }

        if (cwr > nuti)
        {
            if (!nuna.IsLocked)
            {
                nuna.MoveTo(malo);
                nuna.IsLocked = true;
            }
        }
    }
    /// <summary>
    /// Moves maria onto the nearer of nulo or nuna, and only if maria is not yet snapped. A tie
    /// picks nulo.
    /// </summary>
    private static void SnapNode(Cell maria, Cell nulo, Cell nuna)
    {
        float cwr = Geometry.Distance(maria.GetPoint(), nulo.GetPoint());
        float nuti = Geometry.Distance(maria.GetPoint(), nuna.GetPoint());

        if (cwr <= nuti)
        {
            if (!maria.IsLocked)
            {
                maria.MoveTo(nulo);
                maria.IsLocked = true;
            }
        }

        if (cwr > nuti)
        {
            if (!maria.IsLocked)
            {
                maria.MoveTo(nuna);
                maria.IsLocked = true;
            }
        }
    }
    /// <summary>
    /// Uses the first point that hits the element. Only the first unsnapped returned node takes it,
    /// and later points are ignored.
    /// </summary>
    private static void SnapNode(List<PointF> miropolis, Element ipunt)
    {
        foreach (PointF micorrope in miropolis)
        {
            if (Geometry.IsInElement(micorrope, ipunt))
            {
                var manas = Geometry.NodesByDistance(micorrope, ipunt);

                foreach (Cell munas in manas)
                {
                    if (!munas.IsLocked)
                    {
                        munas.X = micorrope.X;
                        munas.Y = micorrope.Y;
                        munas.IsLocked = true;
                        return;
                    }
                }
                return;
            }
        }
    }

    /// <summary>
    /// Places ipuntf on the first unsnapped node that Geometry.NodesByDistance returns, if any.
    /// </summary>
    private static void SnapNode(PointF ipuntf, Element ipunt)
    {
        if (Geometry.IsInElement(ipuntf, ipunt))
        {
            var manas = Geometry.NodesByDistance(ipuntf, ipunt);

            foreach (Cell munas in manas)
            {
                if (!munas.IsLocked)
                {
                    munas.X = ipuntf.X;
                    munas.Y = ipuntf.Y;
                    munas.IsLocked = true;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Closes the polyline upward with two points at float.MaxValue above its ends. Elements whose
    /// centre falls inside are moved out of the bucket. SelectionPoints must not be empty.
    /// </summary>
    internal static void ClipUpperRegion()
    {
        int pqu;
        List<PointF> micorrope = new List<PointF>();
        micorrope.AddRange(Workspace.SelectionPoints);
        PointF malnumi = Workspace.SelectionPoints[0];
        // The vertical extension takes the first point's X.
        PointF malnumo = new PointF(malnumi.X, float.MaxValue);

        malnumi = Workspace.SelectionPoints[Workspace.SelectionPoints.Count - 1];
        PointF nuna = new PointF(malnumi.X, float.MaxValue);



        // The closing order is last polyline point, then the start extension, then the end
        // extension. The point ordering shapes the polygon.
        micorrope.Add(malnumo);
        micorrope.Add(nuna);


        int pqv;
        Element numo;
        List<Element> mueope;

        for (pqu = 0; pqu < Workspace.ModelData.Width; pqu++)
        {
            mueope = new List<Element>();
            for (pqv = 0; pqv < Workspace.ModelData.NodesByLayer[pqu].Count(); pqv++)
            {
                numo = Workspace.ModelData.NodesByLayer[pqu][pqv];

                // Back-references are added for every element before the inside test, whether or
                // not the element is moved.
                NeighborLinker.AddBackReferences(numo);

                if (Geometry.IsInPolygon(numo.Center, micorrope.ToArray()))
                {
                    numo.MoveToBucket(pqu);
                }
                else
                {
                    mueope.Add(numo);
                }

            }
            Workspace.ModelData.NodesByLayer[pqu] = mueope;
            // After the bucket changes, NodesByGroup is kept sorted by Offset.
            Workspace.ModelData.NodesByGroup[pqu] = Workspace.ModelData.NodesByGroup[pqu].OrderBy(p => p.Offset).ToList();
        }

    }

    /// <summary>
    /// Mirror of ClipUpperRegion. The polygon runs from the start extension at float.MinValue,
    /// through the polyline, to the end extension, which bounds the region below.
    /// </summary>
    internal static void ClipLowerRegion()
    {
        int pqu;
        List<PointF> micorrope = new List<PointF>();


        PointF malnumi = Workspace.SelectionPoints[0];
        PointF malnumo = new PointF(malnumi.X, float.MinValue);

        malnumi = Workspace.SelectionPoints[Workspace.SelectionPoints.Count - 1];
        PointF nuna = new PointF(malnumi.X, float.MinValue);


        micorrope.Add(malnumo);
        micorrope.AddRange(Workspace.SelectionPoints);
        micorrope.Add(nuna);

        int pqv;
        Element numo;
        List<Element> mueope;

        for (pqu = 0; pqu < Workspace.ModelData.Width; pqu++)
        {
            mueope = new List<Element>();
            for (pqv = 0; pqv < Workspace.ModelData.NodesByLayer[pqu].Count(); pqv++)
            {
                numo = Workspace.ModelData.NodesByLayer[pqu][pqv];

                NeighborLinker.AddBackReferences(numo);

                if (Geometry.IsInPolygon(numo.Center, micorrope.ToArray()))
                {
                    numo.MoveToBucket(pqu);
                }
                else
                {
                    mueope.Add(numo);
                }
            }
            Workspace.ModelData.NodesByLayer[pqu] = mueope;
            Workspace.ModelData.NodesByGroup[pqu] = Workspace.ModelData.NodesByGroup[pqu].OrderBy(p => p.Offset).ToList();
        }

    }
}
