/*
 * Computes 3D cross products into a caller-supplied buffer of three floats. Byte offsets 4 and 8
 * address the second and third float. Each product is formed in double and narrowed back to float.
 * One overload takes the operand components as values, and the other reads them from two
 * three-float buffers.
 */
using System;
using System.Windows.Forms;

namespace GLView {
	internal static class Utility {
		/// <summary>
		/// Writes (y1z2 - z1y2, z1x2 - x1z2, x1y2 - y1x2) to v; (1,0,0) × (0,1,0) gives (0,0,1).
		/// </summary>
		public static unsafe void CrossProduct(float x1, float y1, float z1, float x2, float y2, float z2, float* v) {
			*v = (float)(((double)y1 * (double)z2) - ((double)z1 * (double)y2));
			*((float*)(((IntPtr)v) + 4)) = (float)(((double)z1 * (double)x2) - ((double)x1 * (double)z2));
			*((float*)(((IntPtr)v) + 8)) = (float)(((double)x1 * (double)y2) - ((double)y1 * (double)x2));
		}
		/// <summary>
		/// v must not overlap v1 or v2, because the first component is written before the later
		/// ones read their inputs.
		/// </summary>
		public static unsafe void CrossProduct(float* v1, float* v2, float* v) {
			*v = (float)(((double)(*((float*)(((IntPtr)v1) + 4))) * (double)(*((float*)(((IntPtr)v2) + 8)))) - ((double)(*((float*)(((IntPtr)v1) + 8))) * (double)(*((float*)(((IntPtr)v2) + 4)))));
			*((float*)(((IntPtr)v) + 4)) = (float)(((double)(*((float*)(((IntPtr)v1) + 8))) * (double)(*v2)) - ((double)(*v1) * (double)(*((float*)(((IntPtr)v2) + 8)))));
			*((float*)(((IntPtr)v) + 8)) = (float)(((double)(*v1) * (double)(*((float*)(((IntPtr)v2) + 4)))) - ((double)(*v2) * (double)(*((float*)(((IntPtr)v1) + 4)))));
		}
	}
}
