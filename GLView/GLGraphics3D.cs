using System;

namespace GLView {
	/// <summary>
	/// Graphics object of a 3D render pass, carried by Canvas3DRenderEventArgs; nothing in the
	/// program draws through it.
	/// </summary>
	public class GLGraphics3D {
	}
}
