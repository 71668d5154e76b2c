using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GLView {
	/// <summary>
	/// Drawing calls of a GLCanvas2D render pass, all in world coordinates; widths and sizes are
	/// world units too. OpenGL is the renderer these calls were made for, and no OpenGL context can
	/// be had here: they draw with System.Drawing on the canvas instead, through the canvas's view
	/// transform. Raster text keeps the canvas font's pixel size at any zoom.
	/// </summary>
	public class GLGraphics2D {
		private GLCanvas2D mCanvas;
		private Graphics mGraphics;

		internal GLGraphics2D(GLCanvas2D canvas, Graphics graphics) {
			mCanvas = canvas;
			mGraphics = graphics;
		}

		public void DrawLine(float x1, float y1, float x2, float y2, Color color) {
			DrawLine(new PointF(x1, y1), new PointF(x2, y2), 0f, color, false);
		}
		public void DrawLine(PointF p1, PointF p2, Color color) {
			DrawLine(p1, p2, 0f, color, false);
		}
		public void DrawLine(PointF p1, PointF p2, float width, Color color) {
			DrawLine(p1, p2, width, color, false);
		}
		public void DrawLine(PointF p1, PointF p2, float width, Color color, bool dashed) {
			using (Pen pen = NewPen(width, color, dashed)) {
				mGraphics.DrawLine(pen, p1, p2);
			}
		}
		public void DrawPolyline(PointF[] points, float width, Color color, bool dashed) {
			if (points.Length > 1) {
				using (Pen pen = NewPen(width, color, dashed)) {
					mGraphics.DrawLines(pen, points);
				}
			}
		}
		public void DrawPolygon(PointF[] points, float width, Color color) {
			if (points.Length > 1) {
				using (Pen pen = NewPen(width, color, false)) {
					mGraphics.DrawPolygon(pen, points);
				}
			}
		}
		public void FillPolygon(PointF[] points, Color color) {
			if (points.Length > 2) {
				using (Brush brush = new SolidBrush(color)) {
					mGraphics.FillPolygon(brush, points);
				}
			}
		}
		public void FillTriangle(PointF p1, PointF p2, PointF p3, Color color) {
			FillPolygon(new PointF[] { p1, p2, p3 }, color);
		}
		public void DrawRectangle(RectangleF rect, Color color) {
			DrawPolygon(new PointF[] { rect.Location, new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) }, 0f, color);
		}
		public void FillRectangle(RectangleF rect, Color color) {
			FillPolygon(new PointF[] { rect.Location, new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) }, color);
		}
		/// <summary>
		/// Ellipse of the given width and height centred on the point.
		/// </summary>
		public void DrawEllipse(PointF center, SizeF size, Color color) {
			using (Pen pen = NewPen(0f, color, false)) {
				mGraphics.DrawEllipse(pen, center.X - size.Width / 2f, center.Y - size.Height / 2f, size.Width, size.Height);
			}
		}
		public void FillEllipse(PointF center, SizeF size, Color color) {
			using (Brush brush = new SolidBrush(color)) {
				mGraphics.FillEllipse(brush, center.X - size.Width / 2f, center.Y - size.Height / 2f, size.Width, size.Height);
			}
		}
		public void DrawCircle(PointF center, float radius, float width, Color color, bool dashed) {
			using (Pen pen = NewPen(width, color, dashed)) {
				mGraphics.DrawEllipse(pen, center.X - radius, center.Y - radius, 2f * radius, 2f * radius);
			}
		}
		/// <summary>
		/// Text in the canvas font at its pixel size, its baseline starting at the point.
		/// </summary>
		public void DrawRasterText(PointF point, string text, Color color) {
			DrawScreenText(point, text, mCanvas.Font, color);
		}
		public void DrawRasterText(float x, float y, string text, Color color) {
			DrawScreenText(new PointF(x, y), text, mCanvas.Font, color);
		}
		/// <summary>
		/// Text whose height is given in world units, so it grows and shrinks with the zoom.
		/// </summary>
		public void DrawVectorText(PointF point, float height, string text, Color color) {
			using (Font font = new Font(mCanvas.Font.FontFamily, Math.Max(1f, height * mCanvas.ViewScale), GraphicsUnit.Pixel)) {
				DrawScreenText(point, text, font, color);
			}
		}
		/// <summary>
		/// A diagonal cross of half-size size on each point of the flat x,y list.
		/// </summary>
		public void DrawNodeMark(List<float> points, float size, float width, Color color) {
			using (Pen pen = NewPen(width, color, false)) {
				for (int i = 0; i + 1 < points.Count; i += 2) {
					mGraphics.DrawLine(pen, points[i] - size, points[i + 1] - size, points[i] + size, points[i + 1] + size);
					mGraphics.DrawLine(pen, points[i] - size, points[i + 1] + size, points[i] + size, points[i + 1] - size);
				}
			}
		}
		/// <summary>
		/// Outlines of quads of four node indices each into the flat x,y node list, in one colour.
		/// </summary>
		public void DrawNodeQuad(List<int> indices, List<float> nodes, Color color) {
			for (int q = 0; q + 3 < indices.Count; q += 4) {
				PointF[] quad = NodeQuad(indices, nodes, q, nodes.Count / 2);
				if (quad != null) {
					DrawPolygon(quad, 0f, color);
				}
			}
		}
		/// <summary>
		/// Same quads, each filled with the mean of its corners' colours (four ints R, G, B, A per
		/// node).
		/// </summary>
		public void FillNodeQuad(List<int> indices, List<float> nodes, List<int> colors) {
			for (int q = 0; q + 3 < indices.Count; q += 4) {
				PointF[] quad = NodeQuad(indices, nodes, q, Math.Min(nodes.Count / 2, colors.Count / 4));
				if (quad != null) {
					int[] rgba = new int[4];
					for (int k = 0; k < 16; k++) {
						rgba[k % 4] += colors[4 * indices[q + k / 4] + k % 4];
					}
					FillPolygon(quad, Color.FromArgb(rgba[3] / 4, rgba[0] / 4, rgba[1] / 4, rgba[2] / 4));
				}
			}
		}
		/// <summary>
		/// Outlines of quads given by eight floats each (four x,y corners), in one colour.
		/// </summary>
		public void DrawNodeVirtualQuad(List<float> corners, Color color) {
			for (int i = 0; i + 7 < corners.Count; i += 8) {
				DrawPolygon(CornerQuad(corners, i), 0f, color);
			}
		}
		/// <summary>
		/// Quads of eight floats each, filled with the colour of their first corner from sixteen ints
		/// (R, G, B, A per corner) per quad.
		/// </summary>
		public void FillZoneQuad(List<float> corners, List<int> colors) {
			for (int i = 0; i + 7 < corners.Count && 2 * i + 3 < colors.Count; i += 8) {
				FillPolygon(CornerQuad(corners, i), Color.FromArgb(colors[2 * i + 3], colors[2 * i], colors[2 * i + 1], colors[2 * i + 2]));
			}
		}

		/// <summary>
		/// A pen of the given world width; width 0 gives the thinnest line the device draws.
		/// </summary>
		private Pen NewPen(float width, Color color, bool dashed) {
			Pen pen = new Pen(color, width);
			if (dashed) {
				pen.DashStyle = DashStyle.Dash;
			}
			return pen;
		}
		private void DrawScreenText(PointF point, string text, Font font, Color color) {
			Matrix view = mGraphics.Transform;
			mGraphics.ResetTransform();
			PointF screen = mCanvas.WorldToScreen(point.X, point.Y);
			using (Brush brush = new SolidBrush(color)) {
				mGraphics.DrawString(text, font, brush, screen.X, screen.Y - font.GetHeight(mGraphics));
			}
			mGraphics.Transform = view;
		}
		/// <summary>
		/// Corners of quad q of the index list, or null when an index is not below count.
		/// </summary>
		private static PointF[] NodeQuad(List<int> indices, List<float> nodes, int q, int count) {
			PointF[] quad = new PointF[4];
			for (int k = 0; k < 4; k++) {
				int n = indices[q + k];
				if (n < 0 || n >= count) {
					return null;
				}
				quad[k] = new PointF(nodes[2 * n], nodes[2 * n + 1]);
			}
			return quad;
		}
		private static PointF[] CornerQuad(List<float> corners, int i) {
			return new PointF[] { new PointF(corners[i], corners[i + 1]), new PointF(corners[i + 2], corners[i + 3]), new PointF(corners[i + 4], corners[i + 5]), new PointF(corners[i + 6], corners[i + 7]) };
		}
	}
}
