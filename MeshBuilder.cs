/// <summary>
/// Builds flat arrays from the current mesh for drawing, with coordinates as floats and colors as
/// RGBA integers. Every builder except BuildLegendColorData reads through the static
/// CurrentWorkspace, which must be set first. The builders that read NodesByLayer walk layers
/// 0..Width-1 forward and each layer's elements from last to first, keeping only placed ones, so
/// the k-th placed element owns floats 8k..8k+7, color ints 16k..16k+15 and index ints 4k..4k+3.
/// The marked-point builders follow ModelData.Edges in order, filtered on IsActive.
/// BuildLegendColorData instead overwrites ColorMapper's shared static state and maps a style's
/// values.
/// </summary>
internal sealed class MeshBuilder {
    /// <summary>
    /// Assign this before calling any builder other than BuildLegendColorData; they dereference it
    /// without a null check.
    /// </summary>
    public static MainForm CurrentWorkspace;

    public MeshBuilder() {
    }

    /// <summary>
    /// Emits 8 floats per placed element, corners 0..3 as x,y, with each displacement multiplied by
    /// 1000 and by scale. With ResXDisp 0.002 and scale 0.5 a corner moves by 1 unit in x.
    /// </summary>
    public static System.Collections.Generic.List<float> BuildScaledQuadCoords(float scale) {
        System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            // Counting j downward reverses each layer's element order. The other NodesByLayer
            // builders walk in the same direction, which keeps their outputs aligned element for
            // element.
            for (int j = System.Linq.Enumerable.Count<Element>(CurrentWorkspace.ModelData.NodesByLayer[i]) - 1; j >= 0; j--) {
                Element element = CurrentWorkspace.ModelData.NodesByLayer[i][j];
                if (element.IsPlaced) {
                    // A scale of 0 yields the undeformed corners. Pairs go out in node order 0..3,
                    // x before y.
                    list.Add(element.GetNodes()[0].X + element.GetNodes()[0].ResXDisp * 1000f * scale);
                    list.Add(element.GetNodes()[0].Y + element.GetNodes()[0].ResYDisp * 1000f * scale);
                    list.Add(element.GetNodes()[1].X + element.GetNodes()[1].ResXDisp * 1000f * scale);
                    list.Add(element.GetNodes()[1].Y + element.GetNodes()[1].ResYDisp * 1000f * scale);
                    list.Add(element.GetNodes()[2].X + element.GetNodes()[2].ResXDisp * 1000f * scale);
                    list.Add(element.GetNodes()[2].Y + element.GetNodes()[2].ResYDisp * 1000f * scale);
                    list.Add(element.GetNodes()[3].X + element.GetNodes()[3].ResXDisp * 1000f * scale);
                    list.Add(element.GetNodes()[3].Y + element.GetNodes()[3].ResYDisp * 1000f * scale);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Emits 16 ints per placed element, the same R, G, B and alpha repeated once for each of the
    /// four corners, with the color taken from the element's material.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildQuadColorData(int alpha) {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            for (int j = System.Linq.Enumerable.Count<Element>(CurrentWorkspace.ModelData.NodesByLayer[i]) - 1; j >= 0; j--) {
                Element element = CurrentWorkspace.ModelData.NodesByLayer[i][j];
                if (element.IsPlaced) {
                    // num3 is the alpha for this element. It starts at the caller's value and is
                    // lowered only by the black-color check below.
                    int num3 = alpha;
                    System.Drawing.Color color = ChartViewModes.GridShadowColor;
                    // MaterialIndex selects an entry of ReportItems, and an index at or past the
                    // end keeps GridShadowColor. For example, with three report items, an element
                    // of MaterialIndex 3 is drawn in GridShadowColor.
                    if (element.MaterialIndex < CurrentWorkspace.ReportItems.Count) {
                        color = CurrentWorkspace.ReportItems[element.MaterialIndex].Color();
                    }
                    // Pure black, whatever its alpha, counts as having no color. It is replaced by
                    // GridShadowColor and drawn at alpha 25 regardless of the alpha argument.
                    if (color.R == 0 && color.G == 0 && color.B == 0) {
                        num3 = 25;
                        color = ChartViewModes.GridShadowColor;
                    }
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(num3);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(num3);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(num3);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(num3);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Like BuildQuadColorData, but the color comes from each element's GetFillColor and the alpha
    /// argument is used unchanged for every corner.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildUniformColorData(int alpha) {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            for (int j = System.Linq.Enumerable.Count<Element>(CurrentWorkspace.ModelData.NodesByLayer[i]) - 1; j >= 0; j--) {
                Element element = CurrentWorkspace.ModelData.NodesByLayer[i][j];
                if (element.IsPlaced) {
                    System.Drawing.Color color = element.GetFillColor();
                    // Black is replaced by GridShadowColor here too, but unlike BuildQuadColorData
                    // the alpha is not lowered.
                    if (color.R == 0 && color.G == 0 && color.B == 0) {
                        color = ChartViewModes.GridShadowColor;
                    }
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(alpha);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(alpha);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(alpha);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(alpha);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Colors each placed element by the sign of PrincipalStressMin, 16 ints per element, turning
    /// opacityPercent into an alpha on the 0..255 scale.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildStatusColorData(int opacityPercent) {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            for (int j = System.Linq.Enumerable.Count<Element>(CurrentWorkspace.ModelData.NodesByLayer[i]) - 1; j >= 0; j--) {
                Element element = CurrentWorkspace.ModelData.NodesByLayer[i][j];
                if (element.IsPlaced) {
                    // default(Color) has R, G and B of 0. An element whose PrincipalStressMin is
                    // exactly 0, or NaN, which fails both tests, is emitted as 0,0,0. A negative
                    // value gives 255,0,0 and a positive one 0,0,255.
                    System.Drawing.Color color = default(System.Drawing.Color);
                    if (element.PrincipalStressMin < 0f) {
                        color = System.Drawing.Color.Red;
                    }
                    if (element.PrincipalStressMin > 0f) {
                        color = System.Drawing.Color.Blue;
                    }
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    // Integer division truncates: 100 gives 255, and 50 gives 12750/100 = 127.
                    // Values outside 0..100 are not clamped and give an alpha outside 0..255.
                    list.Add(opacityPercent * 255 / 100);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Maps SeriesBMean onto five fixed bands, 16 ints per placed element, using the same
    /// percent-to-alpha conversion as BuildStatusColorData.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildRangeColorData(int opacityPercent) {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            for (int j = System.Linq.Enumerable.Count<Element>(CurrentWorkspace.ModelData.NodesByLayer[i]) - 1; j >= 0; j--) {
                Element element = CurrentWorkspace.ModelData.NodesByLayer[i][j];
                if (element.IsPlaced) {
                    // A value in no band, meaning below 0, above 1.0 or NaN, keeps default(Color)
                    // and is emitted as 0,0,0.
                    System.Drawing.Color color = default(System.Drawing.Color);
                    // The bands do not overlap, so at most one assignment applies. Each band
                    // includes its lower edge and excludes its upper one, except this top band,
                    // which includes 1.0. Example: 0.7 fails this test, passes the next and gets
                    // 254,170,0, while 0.85 lands here and gets 254,0,0.
                    if (element.SeriesBMean >= 0.85 && element.SeriesBMean <= 1.0) {
                        color = System.Drawing.Color.FromArgb(254, 0, 0);
                    }
                    if (element.SeriesBMean >= 0.65 && element.SeriesBMean < 0.85) {
                        color = System.Drawing.Color.FromArgb(254, 170, 0);
                    }
                    if (element.SeriesBMean >= 0.35 && element.SeriesBMean < 0.65) {
                        color = System.Drawing.Color.FromArgb(0, 254, 0);
                    }
                    if (element.SeriesBMean >= 0.15 && element.SeriesBMean < 0.35) {
                        color = System.Drawing.Color.FromArgb(0, 211, 254);
                    }
                    if (element.SeriesBMean >= 0.0 && element.SeriesBMean < 0.15) {
                        color = System.Drawing.Color.FromArgb(0, 0, 255);
                    }
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                    list.Add((int) color.R);
                    list.Add((int) color.G);
                    list.Add((int) color.B);
                    list.Add(opacityPercent * 255 / 100);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Takes undeformed corners from NodesByGroup rather than NodesByLayer. It does not filter on placement and walks
    /// forward, so its output does not line up with the NodesByLayer-based lists.
    /// </summary>
    public static System.Collections.Generic.List<float> BuildCellCornerCoords() {
        System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
        // Reads NodesByGroup at indices 0..ModelData.Width-1, so it must hold at least Width
        // entries.
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            foreach (Element element in CurrentWorkspace.ModelData.NodesByGroup[i]) {
                list.Add(element.GetNodes()[0].X);
                list.Add(element.GetNodes()[0].Y);
                list.Add(element.GetNodes()[1].X);
                list.Add(element.GetNodes()[1].Y);
                list.Add(element.GetNodes()[2].X);
                list.Add(element.GetNodes()[2].Y);
                list.Add(element.GetNodes()[3].X);
                list.Add(element.GetNodes()[3].Y);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns four node indices per placed element. As a side effect it replaces
    /// CurrentWorkspace.XValues with a new list of eight unscaled corner coordinates per placed
    /// element.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildIndexAndCoords() {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        // XValues is rebuilt on every call, so the previous contents are dropped rather than
        // appended to.
        CurrentWorkspace.XValues = new System.Collections.Generic.List<float>();
        for (int i = 0; i < CurrentWorkspace.ModelData.Width; i++) {
            for (int j = System.Linq.Enumerable.Count<Element>(CurrentWorkspace.ModelData.NodesByLayer[i]) - 1; j >= 0; j--) {
                Element element = CurrentWorkspace.ModelData.NodesByLayer[i][j];
                // For each placed element, the index list gets nodes in order 2,1,0,3, while
                // XValues gets the corners' x,y pairs in order 0,1,2,3. Keep both orders in mind
                // when pairing them.
                if (element.IsPlaced) {
                    // Number is treated as one-based; subtracting 1 gives a zero-based index.
                    list.Add(element.GetNodes()[2].Number - 1);
                    list.Add(element.GetNodes()[1].Number - 1);
                    list.Add(element.GetNodes()[0].Number - 1);
                    list.Add(element.GetNodes()[3].Number - 1);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[0].X);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[0].Y);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[1].X);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[1].Y);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[2].X);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[2].Y);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[3].X);
                    CurrentWorkspace.XValues.Add(element.GetNodes()[3].Y);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Only cells with IsActive set are included. Every marked-point builder uses the same filter
    /// and order, so their outputs line up.
    /// </summary>
    public static System.Collections.Generic.List<float> BuildMarkedPointCoords() {
        System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
        foreach (Cell cell in CurrentWorkspace.ModelData.Edges) {
            if (cell.IsActive) {
                list.Add(cell.X);
                list.Add(cell.Y);
            }
        }
        return list;
    }

    /// <summary>
    /// Two floats per active cell, displaced by the same formula as BuildScaledQuadCoords
    /// (displacement times 1000 times scale). Its k-th pair matches the k-th pair of
    /// BuildMarkedPointCoords.
    /// </summary>
    public static System.Collections.Generic.List<float> BuildMarkedPointCoordsScaled(float scale) {
        System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
        foreach (Cell cell in CurrentWorkspace.ModelData.Edges) {
            if (cell.IsActive) {
                list.Add(cell.X + cell.ResXDisp * 1000f * scale);
                list.Add(cell.Y + cell.ResYDisp * 1000f * scale);
            }
        }
        return list;
    }

    /// <summary>
    /// A subset of the marked points: only those with IsLocked also set. Its output therefore does
    /// not line up with BuildMarkedPointColorData.
    /// </summary>
    public static System.Collections.Generic.List<float> BuildSelectedPointCoords() {
        System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
        foreach (Cell cell in CurrentWorkspace.ModelData.Edges) {
            if (cell.IsActive) {
                // Both flags must be set, so an active cell that is not locked contributes
                // nothing.
                if (cell.IsLocked) {
                    list.Add(cell.X);
                    list.Add(cell.Y);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Four identical-looking ints per active cell: the given color's R, G and B, then alpha,
    /// ignoring the color's own alpha channel. Ints 4k..4k+3 belong to the point at floats 2k and
    /// 2k+1 of BuildMarkedPointCoords.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildMarkedPointColorData(System.Drawing.Color color, int alpha) {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        foreach (Cell cell in CurrentWorkspace.ModelData.Edges) {
            if (cell.IsActive) {
                list.Add((int) color.R);
                list.Add((int) color.G);
                list.Add((int) color.B);
                list.Add(alpha);
            }
        }
        return list;
    }

    /// <summary>
    /// Overwrites ColorMapper's static state from style before any mapping happens. These
    /// assignments must come before the GetColor calls in the loop.
    /// </summary>
    public static System.Collections.Generic.List<int> BuildLegendColorData(SeriesStyle style) {
        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        // ColorMapper's fields are static, so these writes persist after the call and change any
        // later GetColor result elsewhere.
        ColorMapper.MinValue = style.MaxX;
        ColorMapper.MaxValue = style.MaxY;
        ColorMapper.ColorScale = style.ColorScale;
        ColorMapper.ShowLegend = style.ShowLegend;
        ColorMapper.StartColor = style.ColorEnd;
        ColorMapper.EndColor = style.LineColor;
        // The gradient is rebuilt with 256 steps from the newly set ColorScale on every call.
        ColorMapper.Gradient = ColorMapper.CreateGradient(style.ColorScale, 256);
        // With no values the result is empty, though ColorMapper has already been reconfigured.
        if (style.Errors.Count > 0) {
            foreach (float num in style.Errors) {
                System.Drawing.Color color = ColorMapper.GetColor(num);
                list.Add((int) color.R);
                list.Add((int) color.G);
                list.Add((int) color.B);
                // style.Samples is written as the alpha of every entry, so all mapped values share
                // one alpha.
                list.Add(style.Samples);
            }
        }
        return list;
    }
}
