/*
 * Measures elapsed milliseconds with the system tick count from GetTickCount. Both constructors
 * time one immediate start-and-stop and keep it as an overhead, which every later Stop subtracts
 * from its raw reading. Start must come before each Stop, or Stop throws.
 */
using System;
using System.Runtime.InteropServices;

namespace GLView {
	internal class GLPerformanceTimer {
		[DllImport("kernel32.dll")]
		private static extern uint GetTickCount();

		private uint mStartTime;
		private uint mStopTime;
		private uint mDelta;
		private bool mStarted;
		public GLPerformanceTimer([MarshalAs(UnmanagedType.U1)] bool StartTimer) {
			mStarted = false;
			mStartTime = GetTickCount();
			mStarted = true;
			// mDelta is still 0 here, so this call returns the raw overhead that becomes the
			// correction.
			mDelta = this.Stop();
			if (StartTimer) {
				mStartTime = GetTickCount();
				mStarted = true;
			}
		}
		/// <summary>
		/// Leaves the timer stopped, so Start is needed before Stop.
		/// </summary>
		public GLPerformanceTimer() {
			mStarted = false;
			mStartTime = GetTickCount();
			mStarted = true;
			mDelta = this.Stop();
		}
		public void Start() {
			mStartTime = GetTickCount();
			mStarted = true;
		}
		public uint Stop() {
			if (!mStarted) {
				throw new Exception("Timer is not running. GLPerformanceTimer.Stop() called before GLPerformanceTimer.Start().");
			}
			mStarted = false;
			uint delta, elapsed;
			uint tickCount = GetTickCount();
			mStopTime = tickCount;
			// Unsigned subtraction wraps, so one rollover of the 32-bit tick count between Start
			// and Stop still gives the right difference.
			elapsed = tickCount - mStartTime;
			delta = mDelta;
			// An interval shorter than the overhead is reported as 0, not as a wrapped huge value.
			if (elapsed < delta) {
				return 0;
			}
			return (elapsed - delta);
		}
	}
}
