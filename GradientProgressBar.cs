/*
 * A Windows Forms control that draws a horizontal progress bar. The whole client area is first
 * painted in the bar color, then the reached part gets a gradient that is darker at its top and
 * bottom edges, optional light separator lines, and a one-pixel border. Minimum and Maximum pull
 * the other bound and the progress along with them, Value rejects out-of-range input, and every
 * setter and step method calls Invalidate so that OnPaint redraws from the current fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[ToolboxBitmap(typeof(ProgressBar))]
[Designer(typeof(System.Windows.Forms.Design.ControlDesigner))]
public sealed class GradientProgressBar : Control {
	public enum ProgressStyle {
		Solid,
		Blocks
	}

	private int progress;

	private int minimum;

	private int maximum = 100;

	private int step = 10;

	private ProgressStyle style;

	private Color barColor = Color.FromArgb(255, 128, 128);

	private Color borderColor = Color.Black;

	public GradientProgressBar() {
		base.Size = new Size(150, 15);
		// ResizeRedraw is needed because the fill width and block spacing depend on Width and
		// Height; double buffering keeps the separate fill passes from flickering.
		base.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, value: true);
	}

	public Color BarColor() {
		return barColor;
	}

	public void BarColor(Color color) {
		barColor = color;
		Invalidate();
	}

	public ProgressStyle Style() {
		return style;
	}

	public void Style(ProgressStyle value) {
		style = value;
		Invalidate();
	}

	public int Value() {
		return progress;
	}

	/// <summary>
	/// A value outside [minimum, maximum] is rejected, not clamped; the message text comes from
	/// ResourceStringCache.GetString.
	/// </summary>
	public void Value(int value) {
		if (value < minimum) {
			throw new ArgumentException(ResourceStringCache.GetString(123381365) + value + ResourceStringCache.GetString(123381261));
		}
		if (value > maximum) {
			throw new ArgumentException(ResourceStringCache.GetString(123381365) + value + ResourceStringCache.GetString(123381261));
		}
		progress = value;
		Invalidate();
	}

	public int Minimum() {
		return minimum;
	}

	/// <summary>
	/// Raising the minimum drags maximum and progress up with it: with range 0–100 and progress 50,
	/// Minimum(120) leaves both at 120.
	/// </summary>
	public void Minimum(int value) {
		minimum = value;
		if (minimum > maximum) {
			maximum = minimum;
		}
		if (minimum > progress) {
			progress = minimum;
		}
		Invalidate();
	}

	public int Maximum() {
		return maximum;
	}

	/// <summary>
	/// Lowering the maximum clamps progress first and then the minimum: range 20–100 with progress
	/// 50, then Maximum(10), leaves all three at 10.
	/// </summary>
	public void Maximum(int value) {
		maximum = value;
		if (maximum < progress) {
			progress = maximum;
		}
		if (maximum < minimum) {
			minimum = maximum;
		}
		Invalidate();
	}

	public int Step() {
		return step;
	}

	public void Step(int value) {
		step = value;
		base.Invalidate();
	}

	public Color BorderColor() {
		return borderColor;
	}

	public void BorderColor(Color color) {
		borderColor = color;
		Invalidate();
	}

	/// <summary>
	/// Adds step and caps the result at maximum; a progress already at or above maximum is set to
	/// maximum. Decrement, IncrementBy and DecrementBy mirror this.
	/// </summary>
	public void Increment() {
		if (progress < maximum) {
			progress += step;
			if (progress > maximum) {
				progress = maximum;
			}
		}
		else {
			progress = maximum;
		}
		Invalidate();
	}

	public void Decrement() {
		if (progress > minimum) {
			progress -= step;
			if (progress < minimum) {
				progress = minimum;
			}
		}
		else {
			progress = minimum;
		}
		Invalidate();
	}

	public void IncrementBy(int amount) {
		if (progress < maximum) {
			progress += amount;
			if (progress > maximum) {
				progress = maximum;
			}
		}
		else {
			progress = maximum;
		}
		Invalidate();
	}

	public void DecrementBy(int amount) {
		if (progress > minimum) {
			progress -= amount;
			if (progress < minimum) {
				progress = minimum;
			}
		}
		else {
			progress = minimum;
		}
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e) {
		LinearGradientBrush linearGradientBrush;
		Color darkColor = ControlPaint.Dark(barColor);
		SolidBrush solidBrush = new SolidBrush(barColor);
		e.Graphics.FillRectangle(solidBrush, base.ClientRectangle);
		solidBrush.Dispose();
		// An empty range would divide by zero below, and a bar at its minimum has nothing to fill,
		// so only the border is drawn.
		if (maximum == minimum || progress == minimum) {
			DrawBorder(e.Graphics);
			return;
		}
		// Integer scaling: Width 150, range 0–100 and progress 50 give 75 pixels; a very small
		// progress can round down to 0.
		int fillWidth = base.Width * (progress - minimum) / (maximum - minimum);
		if (fillWidth == 0) {
			DrawBorder(e.Graphics);
			return;
		}
		Rectangle upperRect = new Rectangle(0, 0, fillWidth, base.Height / 2);
		Rectangle lowerRect = new Rectangle(0, base.Height / 2, fillWidth, base.Height / 2);
		linearGradientBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, base.Height / 2), darkColor, barColor);
		e.Graphics.FillRectangle(linearGradientBrush, upperRect);
		linearGradientBrush.Dispose();
		// The lower brush starts one pixel above the middle and runs from barColor back to the
		// dark shade at the bottom, mirroring the upper half.
		linearGradientBrush = new LinearGradientBrush(new Point(0, base.Height / 2 - 1), new Point(0, base.Height), barColor, darkColor);
		e.Graphics.FillRectangle(linearGradientBrush, lowerRect);
		linearGradientBrush.Dispose();
		// Spacing is two-thirds of the height, truncated: Height 15 gives 10, so a 75-pixel fill
		// gets 7 lines at x = 10 through 70.
		int segmentWidth = (int)(base.Height * 0.67);
		int segmentCount = fillWidth / segmentWidth;
		Color lineColor = ControlPaint.LightLight(barColor);
		switch (style) {
			case ProgressStyle.Blocks:
				for (int i = 1; i <= segmentCount; i++) {
					e.Graphics.DrawLine(new Pen(lineColor), segmentWidth * i, 0, segmentWidth * i, base.Height);
				}
				break;
			case ProgressStyle.Solid:
				break;
		}
		DrawBorder(e.Graphics);
	}

	protected void DrawBorder(Graphics graphics) {
		// The size is reduced by one because DrawRectangle's outline covers the right and bottom
		// edge pixels, which would otherwise fall outside the client area.
		Rectangle rectangle = new Rectangle(0, 0, base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 1);
		graphics.DrawRectangle(new Pen(borderColor), rectangle);
	}
}
