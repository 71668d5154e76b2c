using System;
using System.Runtime.InteropServices;

namespace GLView {
	/// <summary>
	/// Native entry points for GLVertexArray: the gl calls of opengl32.dll and the native block
	/// alloc (fv) and free (fu) of its vertex and colour buffers.
	/// </summary>
	internal static unsafe class Module1 {
		[DllImport("opengl32.dll")]
		public static extern void glLoadIdentity();
		[DllImport("opengl32.dll")]
		public static extern void glPolygonMode(uint face, uint mode);
		[DllImport("opengl32.dll")]
		public static extern void glVertexPointer(int size, uint type, int stride, float* pointer);
		[DllImport("opengl32.dll")]
		public static extern void glColorPointer(int size, uint type, int stride, float* pointer);
		[DllImport("opengl32.dll")]
		public static extern void glDrawArrays(uint mode, int first, int count);
		public static void* fv(uint size) {
			return (void*)Marshal.AllocHGlobal((int)size);
		}
		public static void fu(void* block) {
			Marshal.FreeHGlobal((IntPtr)block);
		}
	}
}
