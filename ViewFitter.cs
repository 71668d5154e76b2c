internal sealed partial class ViewFitter {
    public static MainForm ActiveWorkspace;

    public ViewFitter() {
    }

    /// <summary>
    /// Fits the view to the union of the mesh, the extra sections when polyline mode is on, and the
    /// DragStart..DragEnd box when IsDragging is set.
    /// </summary>
    public static void FitViewToData() {
        ViewFitter.Bounds2 bounds = new ViewFitter.Bounds2();
        // Bounds start inverted so that the first point seen sets both the min and the max.
        bounds.MinX = float.MaxValue;
        bounds.MaxX = float.MinValue;
        bounds.MinY = float.MaxValue;
        bounds.MaxY = float.MinValue;
        if (ActiveWorkspace.ModelData.Width > 0) {
            System.Threading.Tasks.Parallel.For(0, ActiveWorkspace.ModelData.Height, new System.Action<int>(bounds.AddLayer));
            // Only the mesh extents are stored in the ModelData fields, before the other sources widen
            // the bounds.
            ActiveWorkspace.ModelData.Minimum = bounds.MinX;
            ActiveWorkspace.ModelData.Maximum = bounds.MinY;
            ActiveWorkspace.ModelData.XScale = bounds.MaxX;
            ActiveWorkspace.ModelData.YScale = bounds.MaxY;
        }
        if (ActiveWorkspace.PolylineModeItem.Checked) {
            System.Threading.Tasks.Parallel.ForEach<Shape>(ActiveWorkspace.ExtraSections, new System.Action<Shape>(bounds.AddShape));
        }
        if (ActiveWorkspace.IsDragging) {
            bounds.MinX = System.Math.Min(bounds.MinX, ActiveWorkspace.DragStart.X);
            bounds.MaxX = System.Math.Max(bounds.MaxX, ActiveWorkspace.DragEnd.X);
            bounds.MinY = System.Math.Min(bounds.MinY, ActiveWorkspace.DragStart.Y);
            bounds.MaxY = System.Math.Max(bounds.MaxY, ActiveWorkspace.DragEnd.Y);
        }
        // When nothing contributed, MinX stays at float.MaxValue and MaxX at float.MinValue. MaxX
        // minus MinX then overflows to negative infinity, the check below fails, and the view is
        // left unchanged.
        ActiveWorkspace.ModelData.Offset = bounds.MaxX - bounds.MinX;
        ActiveWorkspace.ModelData.Step = bounds.MaxY - bounds.MinY;
        if (!float.IsInfinity(ActiveWorkspace.ModelData.Offset) && !float.IsInfinity(ActiveWorkspace.ModelData.Step)) {
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(bounds.MinX, bounds.MinY, ActiveWorkspace.ModelData.Offset, ActiveWorkspace.ModelData.Step);
            // Pads 5% of the width and height on every side. A 100-wide box becomes 110 wide.
            System.Drawing.RectangleF view = System.Drawing.RectangleF.Inflate(rect, rect.Width / 20f, rect.Height / 20f);
            ActiveWorkspace.Canvas.SetView(view.X, view.Y, view.X + view.Width, view.Y + view.Height);
        }
        ActiveWorkspace.Canvas.Invalidate();
    }

    public static void FitViewToRect(float x1, float y1, float x2, float y2) {
        // The size is made absolute and the origin is the smaller of each coordinate pair, so the
        // rectangle covers the given span in whichever order the corners are passed.
        System.Drawing.PointF size = new System.Drawing.PointF(System.Math.Abs(x2 - x1), System.Math.Abs(y2 - y1));
        System.Drawing.RectangleF rect = new System.Drawing.RectangleF(System.Math.Min(x1, x2), System.Math.Min(y1, y2), size.X, size.Y);
        System.Drawing.RectangleF view = System.Drawing.RectangleF.Inflate(rect, rect.Width / 20f, rect.Height / 20f);
        ActiveWorkspace.Canvas.SetView(view.X, view.Y, view.X + view.Width, view.Y + view.Height);
    }

    private sealed partial class Bounds2 {
        public float MinX;

        public float MaxX;

        public float MinY;

        public float MaxY;

        public Bounds2() {
        }

        /// <summary>
        /// Widens the bounds by every node of one mesh layer; called in parallel, hence the lock.
        /// </summary>
        public void AddLayer(int layer) {
            foreach (Cell node in ActiveWorkspace.ModelData.EdgesByLayer[layer]) {
                Add(node.X, node.Y);
            }
        }

        public void AddShape(Shape shape) {
            foreach (System.Drawing.PointF point in shape.Points) {
                Add(point.X, point.Y);
            }
        }

        private void Add(float x, float y) {
            lock (this) {
                MinX = System.Math.Min(MinX, x);
                MaxX = System.Math.Max(MaxX, x);
                MinY = System.Math.Min(MinY, y);
                MaxY = System.Math.Max(MaxY, y);
            }
        }
    }
}
