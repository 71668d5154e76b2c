using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GLView {
	/// <summary>
	/// 2D view in world coordinates (Y up): grid and axes, wheel zoom and middle-button pan, a Render
	/// event on each paint and rectangle selection by mouse. OpenGL is the renderer this view was made
	/// for; no OpenGL context can be had here, so it paints with System.Drawing (see GLGraphics2D).
	/// </summary>
	public class GLCanvas2D : UserControl {
		public delegate void RenderHandler(object sender, Canvas2DRenderEventArgs e);
		public delegate void MouseSelectHandler(object sender, Canvas2DMouseSelectEventArgs e);
		/// <summary>
		/// Only the rectangle modes make the canvas track a rubber band and raise MouseSelect; the
		/// others are kept for the callers, which handle the mouse themselves.
		/// </summary>
		public enum SelectMode {
			None, Points, NearestItem, SelectChip, Tolerance, Rectangle, Add,
			NoSelection = None, RectangleSelect = Rectangle, Rectangular = Rectangle, Rubber = Rectangle
		}

		public event RenderHandler Render;
		public event MouseSelectHandler MouseSelect;

		public float mZoomValue = 0.1f;
		public bool mSelecting;
		public bool AllowZoomAndPan { get; set; } = true;
		public SelectMode SelectionMode { get; set; }
		public float GridSpacing { get; set; } = 1f;
		public Color MajorGridColor { get; set; } = Color.Gray;
		public Color MinorGridColor { get; set; } = Color.LightGray;
		public Color AxisColor { get; set; } = Color.Black;

		private RectangleF mView = new RectangleF(-10f, -10f, 20f, 20f);
		private PointF mCenter;
		private float mScale = 1f;
		private Point mSelectStart;
		private Point mSelectEnd;
		private Point mPanLast;
		private bool mPanning;

		public GLCanvas2D() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			SetView();
		}

		/// <summary>
		/// Shows the world rectangle from (x1, y1) to (x2, y2) whole and centred, at one scale for
		/// both axes.
		/// </summary>
		public void SetView(float x1, float y1, float x2, float y2) {
			mView = RectangleF.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
			SetView();
		}
		/// <summary>
		/// Fits the last view set to the present size again, undoing zoom and pan.
		/// </summary>
		public void SetView() {
			mCenter = new PointF(mView.X + mView.Width / 2f, mView.Y + mView.Height / 2f);
			float sx = Math.Max(1, ClientSize.Width) / Math.Max(mView.Width, 1e-6f);
			float sy = Math.Max(1, ClientSize.Height) / Math.Max(mView.Height, 1e-6f);
			mScale = Math.Min(sx, sy);
			Invalidate();
		}
		public PointF ScreenToWorld(int x, int y) {
			return new PointF(mCenter.X + (x - ClientSize.Width / 2f) / mScale, mCenter.Y - (y - ClientSize.Height / 2f) / mScale);
		}
		internal PointF WorldToScreen(float x, float y) {
			return new PointF(ClientSize.Width / 2f + (x - mCenter.X) * mScale, ClientSize.Height / 2f - (y - mCenter.Y) * mScale);
		}
		/// <summary>
		/// World to screen as a matrix: pixels per world unit, Y flipped.
		/// </summary>
		internal Matrix ViewTransform() {
			PointF origin = WorldToScreen(0f, 0f);
			return new Matrix(mScale, 0f, 0f, -mScale, origin.X, origin.Y);
		}
		internal float ViewScale {
			get {
				return mScale;
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			DrawGrid(g);
			g.Transform = ViewTransform();
			if (Render != null) {
				Render(this, new Canvas2DRenderEventArgs(new GLGraphics2D(this, g)));
			}
			g.ResetTransform();
			if (mSelecting) {
				using (Pen pen = new Pen(ForeColor)) {
					pen.DashStyle = DashStyle.Dash;
					g.DrawRectangle(pen, Math.Min(mSelectStart.X, mSelectEnd.X), Math.Min(mSelectStart.Y, mSelectEnd.Y), Math.Abs(mSelectEnd.X - mSelectStart.X), Math.Abs(mSelectEnd.Y - mSelectStart.Y));
				}
			}
			base.OnPaint(e);
		}
		/// <summary>
		/// Minor lines every GridSpacing, major lines every tenth, each only while at least 5 pixels
		/// apart; then the two axes.
		/// </summary>
		private void DrawGrid(Graphics g) {
			PointF min = ScreenToWorld(0, ClientSize.Height);
			PointF max = ScreenToWorld(ClientSize.Width, 0);
			float[] spacings = { GridSpacing, GridSpacing * 10f };
			Color[] colors = { MinorGridColor, MajorGridColor };
			for (int k = 0; k < 2; k++) {
				float step = spacings[k];
				if (step <= 0f || step * mScale < 5f) {
					continue;
				}
				using (Pen pen = new Pen(colors[k])) {
					for (double x = Math.Ceiling(min.X / step) * step; x <= max.X; x += step) {
						float sx = WorldToScreen((float)x, 0f).X;
						g.DrawLine(pen, sx, 0f, sx, ClientSize.Height);
					}
					for (double y = Math.Ceiling(min.Y / step) * step; y <= max.Y; y += step) {
						float sy = WorldToScreen(0f, (float)y).Y;
						g.DrawLine(pen, 0f, sy, ClientSize.Width, sy);
					}
				}
			}
			PointF origin = WorldToScreen(0f, 0f);
			using (Pen pen = new Pen(AxisColor)) {
				g.DrawLine(pen, origin.X, 0f, origin.X, ClientSize.Height);
				g.DrawLine(pen, 0f, origin.Y, ClientSize.Width, origin.Y);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			Focus();
			if (e.Button == MouseButtons.Middle && AllowZoomAndPan) {
				mPanning = true;
				mPanLast = e.Location;
			} else if (e.Button == MouseButtons.Left && SelectionMode == SelectMode.Rectangle) {
				mSelecting = true;
				mSelectStart = e.Location;
				mSelectEnd = e.Location;
			}
			base.OnMouseDown(e);
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			if (mPanning) {
				mCenter = new PointF(mCenter.X - (e.X - mPanLast.X) / mScale, mCenter.Y + (e.Y - mPanLast.Y) / mScale);
				mPanLast = e.Location;
				Invalidate();
			} else if (mSelecting) {
				mSelectEnd = e.Location;
				Invalidate();
			}
			base.OnMouseMove(e);
		}
		/// <summary>
		/// MouseSelect is raised before the MouseUp handlers run, so they see the new selection.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			if (e.Button == MouseButtons.Middle) {
				mPanning = false;
			} else if (mSelecting && e.Button == MouseButtons.Left) {
				mSelecting = false;
				mSelectEnd = e.Location;
				Invalidate();
				if (MouseSelect != null) {
					MouseSelect(this, new Canvas2DMouseSelectEventArgs(mSelectStart, mSelectEnd, e.Button));
				}
			}
			base.OnMouseUp(e);
		}
		/// <summary>
		/// Each wheel notch zooms by mZoomValue (0.1 is 10 percent) about the point under the cursor.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e) {
			if (AllowZoomAndPan && e.Delta != 0) {
				PointF before = ScreenToWorld(e.X, e.Y);
				mScale *= (float)Math.Pow(1f + mZoomValue, e.Delta / 120f);
				PointF after = ScreenToWorld(e.X, e.Y);
				mCenter = new PointF(mCenter.X + before.X - after.X, mCenter.Y + before.Y - after.Y);
				Invalidate();
			}
			base.OnMouseWheel(e);
		}
	}
}
