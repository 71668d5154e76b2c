/*
 * Event argument types for a 3D canvas. One carries the GLGraphics3D object for a render pass. The
 * other carries a mouse selection with two points, a button and a Reverse flag. Every value is
 * fixed in a constructor and exposed through read-only virtual properties. The bool members are
 * marshaled as one byte for COM callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GLView {
	[ComVisibleAttribute(true)]
	public class Canvas3DRenderEventArgs : EventArgs {
		private GLGraphics3D mGraphics;
		public virtual GLGraphics3D Graphics {
			get {
				return mGraphics;
			}
		}
		public Canvas3DRenderEventArgs(GLGraphics3D graphics) {
			mGraphics = graphics;
		}
	}
	[ComVisibleAttribute(true)]
	public class Canvas3DMouseSelectEventArgs : EventArgs {
		private bool mReverse;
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
		public virtual bool Reverse {
			// U1 marshals this bool as a single byte, not the default four-byte BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return mReverse;
			}
		}
		/// <summary>
		/// The three-argument form leaves Reverse false.
		/// </summary>
		public Canvas3DMouseSelectEventArgs(System.Drawing.Point point1, System.Drawing.Point point2, MouseButtons button) {
			mPoint1 = point1;
			mPoint2 = point2;
			mButton = button;
			mReverse = false;
		}
		public Canvas3DMouseSelectEventArgs(System.Drawing.Point point1, System.Drawing.Point point2, MouseButtons button, [MarshalAs(UnmanagedType.U1)] bool reverse) {
			mPoint1 = point1;
			mPoint2 = point2;
			mButton = button;
			mReverse = reverse;
		}
	}
}
