internal sealed partial class ArrowOverlay {
	/// <summary>
	/// Form that every member reads or writes through (Canvas, ChartSeries, ModelData, NodeTable).
	/// It must be assigned before Configure, Enable or Disable, because they dereference it
	/// immediately.
	/// </summary>
	public static MainForm Host;
	/// <summary>
	/// Gate checked at the top of OnRender. Configure subscribes the handler even when this is
	/// false, and the handler then neither draws nor touches NodeTable.
	/// </summary>
	private static bool enabled;
	private static float zoom;
	/// <summary>
	/// Alpha channel combined with ArrowColor for every shaft and head. It comes from
	/// Style.Samples, and Color.FromArgb throws unless it lies between 0 and 255.
	/// </summary>
	public static int Alpha;
	private static ToolKind mode;
	public static System.Drawing.Color ArrowColor;
	public ArrowOverlay() {
	}
	/// <summary>
	/// Copies the catalog's style into the static fields and hooks OnRender to the canvas. IsDraw
	/// both sets enabled and decides whether the catalog joins Host.ChartSeries.
	/// </summary>
	public static void Configure(Catalog catalog) {
			enabled = catalog.IsDraw;
			zoom = catalog.Style.Zoom;
			Alpha = catalog.Style.Samples;
			mode = catalog.Style.Mode;
			ArrowColor = catalog.Style.ColorStart;
			Host.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(OnRender);
		if (enabled) {
				Host.ChartSeries.Add(catalog);
			}
	}
	public static void Enable() {
			enabled = true;
			Host.Canvas.Render += new GLView.GLCanvas2D.RenderHandler(OnRender);
	}
	public static void Disable() {
			enabled = false;
			// Removing a newly built delegate still detaches the handler, since delegates to the
			// same static method compare equal.
			Host.Canvas.Render -= new GLView.GLCanvas2D.RenderHandler(OnRender);
	}
	private static void OnRender(object sender, GLView.Canvas2DRenderEventArgs e) {
		if (enabled) {
				double angle;
				double deltaX;
				double deltaY;
				int row;
				int col;
				double headAngle;
				double shaftLength;
				System.Drawing.PointF tip;
				System.Drawing.PointF origin;
				System.Drawing.PointF wingA;
				System.Drawing.PointF wingB;
				float scale;
				// World-space length per unit of displacement. Each cell's ResXDisp and ResYDisp
				// are multiplied by it, so doubling zoom doubles every arrow.
				scale = GeometryHelper.ToWorld(10000f) * zoom;
				// NodeTable is rebuilt on every render. Parallel.For returns only after every row
				// array exists, so the serial loop below can write into any row.
				Host.NodeTable = new string[Host.ModelData.Height][];
				// The row delegate is built once and cached in RowWorker.Body, and later frames
				// reuse it.
				System.Threading.Tasks.Parallel.For(0, Host.ModelData.Height, RowWorker.Body ?? (RowWorker.Body = new System.Action<int>(RowWorker.Instance.ProcessRow)));
			for (row = 0; row < Host.ModelData.Height; row++) {
				for (col = 0; col < System.Linq.Enumerable.Count<Cell>(Host.ModelData.EdgesByLayer[row]); col++) {
					// Inactive cells draw nothing and leave their NodeTable slot null.
					if (Host.ModelData.EdgesByLayer[row][col].IsActive) {
							origin = new System.Drawing.PointF(Host.ModelData.EdgesByLayer[row][col].X, 
							Host.ModelData.EdgesByLayer[row][col].Y);
							tip = new System.Drawing.PointF(origin.X + scale * Host.ModelData.EdgesByLayer[row][col].ResXDisp, 
							origin.Y + scale * Host.ModelData.EdgesByLayer[row][col].ResYDisp);
							// These stay at (0,0) when tip equals origin. No branch below matches
							// a zero displacement, so nothing is drawn and these zeros are what
							// NodeTable records.
							System.Drawing.PointF headBase;
							headBase = default(System.Drawing.PointF);
							wingA = default(System.Drawing.PointF);
							wingB = default(System.Drawing.PointF);
						// The four branches split the displacement by quadrant. Their bounds are
						// disjoint, so any non-zero displacement matches exactly one. Each branch
						// turns the displacement into a frame where the first component is
						// positive and the second is not negative. As a result, angle, measured
						// from the second axis, lies in (0, π/2].
						if (tip.X > origin.X && tip.Y >= origin.Y) {
								double length;
								length = System.Math.Sqrt(((double)(((tip.X - origin.X) * (tip.X - origin.X) + (tip.Y - origin.Y) * 
								(tip.Y - origin.Y)))));
								// The shaft takes three quarters of the length and the head one
								// quarter. headWidth is the half-width of the head's base, from a
								// 0.349 rad (20°) half-angle.
								shaftLength = length / 4d * 3d;
								double headLength;
								headLength = length / 4d * 1d;
								headAngle = 0.3490658503988659d;
								double headWidth;
								headWidth = headLength * System.Math.Tan(headAngle);
								angle = 0d;
								deltaX = tip.X - origin.X;
								deltaY = tip.Y - origin.Y;
							// A zero second component means the displacement lies along the first
							// axis, so angle is set to π/2 directly instead of dividing by zero.
							if (deltaY != 0d) {
									angle = System.Math.Atan(deltaX / deltaY);
								} else {
									angle = 1.5707963267948966d;
								}
							if (deltaX == 0d) {
									angle = 0d;
								}
								// The offsets become shaftLength·sin(angle) and
								// shaftLength·cos(angle), which puts the head base three quarters
								// of the way to the tip. Example: displacement (3, 4) gives length
								// 5, shaft 3.75 and angle = atan(0.75), with sin 0.6 and cos 0.8,
								// so headBase = origin + (2.25, 3).
								deltaX = shaftLength * System.Math.Sin(angle);
								deltaY = 0d;
							if (angle != 0d) {
									deltaY = deltaX / System.Math.Tan(angle);
								}
								headBase = new System.Drawing.PointF(origin.X + System.Convert.ToSingle(deltaX), origin.Y + System.Convert.ToSingle(deltaY));
								// The wing offset is headWidth along the normal to the shaft. For
								// the (3, 4) example headWidth ≈ 0.455, so wingA = headBase +
								// (−0.364, 0.273) and wingB is its mirror; the dot product with
								// (0.6, 0.8) is zero.
								deltaY = headWidth * System.Math.Sin(angle);
							if (angle != 0d) {
									deltaX = deltaY / System.Math.Tan(angle);
								} else {
									deltaX = 0d;
								}
								wingA = new System.Drawing.PointF(headBase.X - System.Convert.ToSingle(deltaX), headBase.Y + System.Convert.ToSingle(deltaY));
								wingB = new System.Drawing.PointF(headBase.X + System.Convert.ToSingle(deltaX), headBase.Y - System.Convert.ToSingle(deltaY));
								// The shaft runs the full length to the tip, and the filled
								// triangle wingA–tip–wingB overlays its last quarter.
								e.Graphics.DrawLine(origin, tip, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
								e.Graphics.FillTriangle(wingA, tip, wingB, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
							}
						// When tip.Y is below origin.Y the frame is turned a quarter: the first
						// component is origin.Y − tip.Y and the second is tip.X − origin.X.
						// headBase and the wings map back with the components swapped and the Y
						// sign flipped.
						if (tip.X >= origin.X && tip.Y < origin.Y) {
								double length;
								length = System.Math.Sqrt(((double)(((tip.X - origin.X) * (tip.X - origin.X) + (tip.Y - origin.Y) * 
								(tip.Y - origin.Y)))));
								shaftLength = length / 4d * 3d;
								double headLength;
								headLength = length / 4d * 1d;
								headAngle = 0.3490658503988659d;
								double headWidth;
								headWidth = headLength * System.Math.Tan(headAngle);
								angle = 0d;
								deltaX = origin.Y - tip.Y;
								deltaY = tip.X - origin.X;
							if (deltaY != 0d) {
									angle = System.Math.Atan(deltaX / deltaY);
								} else {
									angle = 1.5707963267948966d;
								}
							if (deltaX == 0d) {
									angle = 0d;
								}
								deltaX = shaftLength * System.Math.Sin(angle);
								deltaY = 0d;
							if (angle != 0d) {
									deltaY = deltaX / System.Math.Tan(angle);
								}
								headBase = new System.Drawing.PointF(origin.X + System.Convert.ToSingle(deltaY), origin.Y - System.Convert.ToSingle(deltaX));
								deltaY = headWidth * System.Math.Sin(angle);
							if (angle != 0d) {
									deltaX = deltaY / System.Math.Tan(angle);
								} else {
									deltaX = 0d;
								}
								wingA = new System.Drawing.PointF(headBase.X + System.Convert.ToSingle(deltaY), headBase.Y + System.Convert.ToSingle(deltaX));
								wingB = new System.Drawing.PointF(headBase.X - System.Convert.ToSingle(deltaY), headBase.Y - System.Convert.ToSingle(deltaX));
								e.Graphics.DrawLine(origin, tip, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
								e.Graphics.FillTriangle(wingA, tip, wingB, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
							}
						// Both components are negated here, so headBase and the wings are built by
						// subtracting the first-branch offsets from origin.
						if (tip.X < origin.X && tip.Y <= origin.Y) {
								double length;
								length = System.Math.Sqrt(((double)(((tip.X - origin.X) * (tip.X - origin.X) + (tip.Y - origin.Y) * 
								(tip.Y - origin.Y)))));
								shaftLength = length / 4d * 3d;
								double headLength;
								headLength = length / 4d * 1d;
								headAngle = 0.3490658503988659d;
								double headWidth;
								headWidth = headLength * System.Math.Tan(headAngle);
								angle = 0d;
								deltaX = origin.X - tip.X;
								deltaY = origin.Y - tip.Y;
							if (deltaY != 0d) {
									angle = System.Math.Atan(deltaX / deltaY);
								} else {
									angle = 1.5707963267948966d;
								}
							if (deltaX == 0d) {
									angle = 0d;
								}
								deltaX = shaftLength * System.Math.Sin(angle);
								deltaY = 0d;
							if (angle != 0d) {
									deltaY = deltaX / System.Math.Tan(angle);
								}
								headBase = new System.Drawing.PointF(origin.X - System.Convert.ToSingle(deltaX), origin.Y - System.Convert.ToSingle(deltaY));
								deltaY = headWidth * System.Math.Sin(angle);
							if (angle != 0d) {
									deltaX = deltaY / System.Math.Tan(angle);
								} else {
									deltaX = 0d;
								}
								wingA = new System.Drawing.PointF(headBase.X + System.Convert.ToSingle(deltaX), headBase.Y - System.Convert.ToSingle(deltaY));
								wingB = new System.Drawing.PointF(headBase.X - System.Convert.ToSingle(deltaX), headBase.Y + System.Convert.ToSingle(deltaY));
								e.Graphics.DrawLine(origin, tip, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
								e.Graphics.FillTriangle(wingA, tip, wingB, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
							}
						// The frame is turned the other quarter: the first component is tip.Y −
						// origin.Y and the second is origin.X − tip.X. headBase maps back as
						// (origin.X − second offset, origin.Y + first offset).
						if (tip.X <= origin.X && tip.Y > origin.Y) {
								double length;
								length = System.Math.Sqrt(((double)(((tip.X - origin.X) * (tip.X - origin.X) + (tip.Y - origin.Y) * 
								(tip.Y - origin.Y)))));
								shaftLength = length / 4d * 3d;
								double headLength;
								headLength = length / 4d * 1d;
								headAngle = 0.3490658503988659d;
								double headWidth;
								headWidth = headLength * System.Math.Tan(headAngle);
								angle = 0d;
								deltaX = tip.Y - origin.Y;
								deltaY = origin.X - tip.X;
							if (deltaY != 0d) {
									angle = System.Math.Atan(deltaX / deltaY);
								} else {
									angle = 1.5707963267948966d;
								}
							if (deltaX == 0d) {
									angle = 0d;
								}
								deltaX = shaftLength * System.Math.Sin(angle);
								deltaY = 0d;
							if (angle != 0d) {
									deltaY = deltaX / System.Math.Tan(angle);
								}
								headBase = new System.Drawing.PointF(origin.X - System.Convert.ToSingle(deltaY), origin.Y + System.Convert.ToSingle(deltaX));
								deltaY = headWidth * System.Math.Sin(angle);
							if (angle != 0d) {
									deltaX = deltaY / System.Math.Tan(angle);
								} else {
									deltaX = 0d;
								}
								wingA = new System.Drawing.PointF(headBase.X - System.Convert.ToSingle(deltaY), headBase.Y - System.Convert.ToSingle(deltaX));
								wingB = new System.Drawing.PointF(headBase.X + System.Convert.ToSingle(deltaY), headBase.Y + System.Convert.ToSingle(deltaX));
								e.Graphics.DrawLine(origin, tip, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
								e.Graphics.FillTriangle(wingA, tip, wingB, System.Drawing.Color.FromArgb(Alpha, ArrowColor));
							}
							// Each active cell gets ten numbers: origin, tip, headBase, wingA and
							// wingB, each as X then Y, joined by one cached separator string.
							Host.NodeTable[row][col] = string.Concat(new object[] {
								origin.X, ResourceStringCache.GetString(123378933),
								origin.Y, ResourceStringCache.GetString(123378933),
								tip.X, ResourceStringCache.GetString(123378933),
								tip.Y, ResourceStringCache.GetString(123378933),
								headBase.X, ResourceStringCache.GetString(123378933),
								headBase.Y, ResourceStringCache.GetString(123378933),
								wingA.X, ResourceStringCache.GetString(123378933),
								wingA.Y, ResourceStringCache.GetString(123378933),
								wingB.X, ResourceStringCache.GetString(123378933),
								wingB.Y });
						}
					}
				}
		}
	}
	[System.Serializable]
	private sealed partial class RowWorker {
		public static System.Action<int> Body;
		public static readonly ArrowOverlay.RowWorker Instance = new ArrowOverlay.RowWorker();
		public RowWorker() {
		}
		/// <summary>
		/// Gives the row one text slot per cell; the drawing loop fills the slots of flagged cells.
		/// </summary>
		public void ProcessRow(int row) {
			Host.NodeTable[row] = new string[System.Linq.Enumerable.Count<Cell>(Host.ModelData.EdgesByLayer[row])];
		}
	}
}
