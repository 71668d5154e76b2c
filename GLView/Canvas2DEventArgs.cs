/*
 * Event argument types for a 2D canvas. One carries the GLGraphics2D object used for a render
 * pass, and the other carries two points and the mouse button of a selection. All values are set
 * once in the constructor and are read-only afterwards. Both types are marked visible to COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GLView {
	[ComVisibleAttribute(true)]
	public class Canvas2DRenderEventArgs : EventArgs {
		private GLGraphics2D mGraphics;
		public virtual GLGraphics2D Graphics {
			get {
				return mGraphics;
			}
		}
		public Canvas2DRenderEventArgs(GLGraphics2D graphics) {
			mGraphics = graphics;
		}
	}
	[ComVisibleAttribute(true)]
	public class Canvas2DMouseSelectEventArgs : EventArgs {
		private System.Drawing.Point mPoint1;
		private System.Drawing.Point mPoint2;
		private MouseButtons mButton;
		public virtual System.Drawing.Point Point1 {
			get {
				return mPoint1;
			}
		}
		public virtual System.Drawing.Point Point2 {
			get {
				return mPoint2;
			}
		}
		public virtual MouseButtons Button {
			get {
				return mButton;
			}
		}
		/// <summary>
		/// Points are stored as given, and no order between Point1 and Point2 is imposed.
		/// </summary>
		public Canvas2DMouseSelectEventArgs(System.Drawing.Point point1, System.Drawing.Point point2, MouseButtons button) {
			mPoint1 = point1;
			mPoint2 = point2;
			mButton = button;
		}
	}
}
