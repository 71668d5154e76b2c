/*
 * Holds a series' settings: counts, a threshold, ranges, dimensions, indexes, flags, a label,
 * named options, corner and anchor points, sample lists and many float buffers. Each private field
 * has a Get/Set pair that reads or replaces it directly, with no checks. The constructor creates
 * empty objects for most reference fields. buffer2, buffer10, buffer11, buffer19, buffer20,
 * Samples, Weights and label stay null until something assigns them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public sealed class SeriesSettings
{
	/// <summary>
	/// The counts, indexes, threshold and Mode start at 0.
	/// </summary>
	private int leftCount;

	private int rightCount;

	private int topCount;

	private int bottomCount;

	private int depthCount;

	private float threshold;

	/// <summary>
	/// The range and dimension objects are created by the constructor, so their getters return
	/// non-null until a setter passes null.
	/// </summary>
	private GridIndex lowerRange;

	private GridIndex upperRange;

	private ScalePoint lowerDimension;

	private ScalePoint upperDimension;

	/// <summary>
	/// Origin, the corners and the anchors are PointF values and start at (0, 0).
	/// </summary>
	public PointF Origin;

	private int rowIndex;

	private int columnIndex;

	/// <summary>
	/// The multiplier and divisor start at 1.
	/// </summary>
	private int multiplier = 1;

	private int divisor = 1;

	private string label;

	/// <summary>
	/// isVisible and isEnabled start true; isLocked starts false.
	/// </summary>
	private bool isVisible = true;

	private bool isLocked;

	private bool isEnabled = true;

	private NameValue options;

	public PointF CornerA;

	public PointF CornerB;

	public PointF CornerC;

	public PointF CornerD;

	public PointF CornerE;

	public PointF CornerF;

	public PointF CornerG;

	public PointF CornerH;

	public PointF CornerI;

	/// <summary>
	/// Samples and Weights are not created here and stay null until a caller assigns a list.
	/// </summary>
	public List<float> Samples;

	public List<float> Weights;

	public PointF Anchor1;

	public PointF Anchor2;

	public PointF Anchor3;

	public PointF Anchor4;

	public PointF Anchor5;

	public PointF Anchor6;

	/// <summary>
	/// The constructor replaces this list with another new empty one.
	/// </summary>
	public List<bool> Flags = new List<bool>();

	public int Mode;

	public float Scale;

	public float Offset;

	/// <summary>
	/// buffer2 is not created by the constructor and stays null until SetBuffer2 is called.
	/// </summary>
	private List<float> buffer1;

	private List<float> buffer2;

	private List<float> buffer3;

	private List<float> buffer4;

	private List<float> buffer5;

	private List<float> buffer6;

	private List<float> buffer7;

	private List<float> buffer8;

	private List<float> buffer9;

	/// <summary>
	/// buffer10 and buffer11 are also left null by the constructor.
	/// </summary>
	private List<float> buffer10;

	private List<float> buffer11;

	private List<float> buffer12;

	private List<float> buffer13;

	private List<float> buffer14;

	private List<float> buffer15;

	private List<float> buffer16;

	private List<float> buffer17;

	private List<float> buffer18;

	/// <summary>
	/// buffer19 and buffer20 are also left null by the constructor.
	/// </summary>
	private List<float> buffer19;

	private List<float> buffer20;

	private List<float> buffer21;

	/// <summary>
	/// These three flags start false and are written only through their setters.
	/// </summary>
	private bool isRunning;

	private bool isFailed;

	private bool isQueued;

	public SeriesSettings()
	{
		// The options object is created first, then the list, range, dimension and buffer objects.
		this.SetOptions(new NameValue());
		this.Flags = new List<bool>();
		this.SetLowerRange(new GridIndex());
		this.SetUpperRange(new GridIndex());
		this.SetLowerDimension(new ScalePoint());
		this.SetUpperDimension(new ScalePoint());
		// Only buffers 1, 3–9, 12–18 and 21 get empty lists here.
		this.SetBuffer1(new List<float>());
		this.SetBuffer3(new List<float>());
		this.SetBuffer4(new List<float>());
		this.SetBuffer5(new List<float>());
		this.SetBuffer6(new List<float>());
		this.SetBuffer7(new List<float>());
		this.SetBuffer8(new List<float>());
		this.SetBuffer9(new List<float>());
		this.SetBuffer12(new List<float>());
		this.SetBuffer13(new List<float>());
		this.SetBuffer14(new List<float>());
		this.SetBuffer15(new List<float>());
		this.SetBuffer16(new List<float>());
		this.SetBuffer17(new List<float>());
		this.SetBuffer18(new List<float>());
		this.SetBuffer21(new List<float>());
	}

	public int GetLeftCount()
	{
		return this.leftCount;
	}

	public void SetLeftCount(int value)
	{
		this.leftCount = value;
	}

	public int GetRightCount()
	{
		return this.rightCount;
	}

	public void SetRightCount(int value)
	{
		this.rightCount = value;
	}

	public int GetTopCount()
	{
		return this.topCount;
	}

	public void SetTopCount(int value)
	{
		this.topCount = value;
	}

	public int GetBottomCount()
	{
		return this.bottomCount;
	}

	public void SetBottomCount(int value)
	{
		this.bottomCount = value;
	}

	public int GetDepthCount()
	{
		return this.depthCount;
	}

	public void SetDepthCount(int value)
	{
		this.depthCount = value;
	}

	public float GetThreshold()
	{
		return this.threshold;
	}

	public void SetThreshold(float value)
	{
		this.threshold = value;
	}

	public GridIndex GetLowerRange()
	{
		return this.lowerRange;
	}

	public void SetLowerRange(GridIndex value)
	{
		this.lowerRange = value;
	}

	public GridIndex GetUpperRange()
	{
		return this.upperRange;
	}

	public void SetUpperRange(GridIndex value)
	{
		this.upperRange = value;
	}

	public ScalePoint GetLowerDimension()
	{
		return this.lowerDimension;
	}

	public void SetLowerDimension(ScalePoint value)
	{
		this.lowerDimension = value;
	}

	public ScalePoint GetUpperDimension()
	{
		return this.upperDimension;
	}

	public void SetUpperDimension(ScalePoint value)
	{
		this.upperDimension = value;
	}

	public int GetRowIndex()
	{
		return this.rowIndex;
	}

	public void SetRowIndex(int value)
	{
		this.rowIndex = value;
	}

	public int GetColumnIndex()
	{
		return this.columnIndex;
	}

	public void SetColumnIndex(int value)
	{
		this.columnIndex = value;
	}

	public string GetLabel()
	{
		return this.label;
	}

	public void SetLabel(string value)
	{
		this.label = value;
	}

	public int GetMultiplier()
	{
		return this.multiplier;
	}

	public void SetMultiplier(int value)
	{
		this.multiplier = value;
	}

	public int GetDivisor()
	{
		return this.divisor;
	}

	public void SetDivisor(int value)
	{
		this.divisor = value;
	}

	public bool GetIsVisible()
	{
		return this.isVisible;
	}

	public void SetIsVisible(bool value)
	{
		this.isVisible = value;
	}

	public bool GetIsLocked()
	{
		return this.isLocked;
	}

	public void SetIsLocked(bool value)
	{
		this.isLocked = value;
	}

	public bool GetIsEnabled()
	{
		return this.isEnabled;
	}

	public void SetIsEnabled(bool value)
	{
		this.isEnabled = value;
	}

	public NameValue GetOptions()
	{
		return this.options;
	}

	public void SetOptions(NameValue value)
	{
		this.options = value;
	}

	/// <summary>
	/// The stored list itself is returned, so adding to it changes this instance's data.
	/// </summary>
	public List<float> GetBuffer1()
	{
		return this.buffer1;
	}

	/// <summary>
	/// The setter stores the given list as is; null is accepted and later reads return null.
	/// </summary>
	public void SetBuffer1(List<float> value)
	{
		this.buffer1 = value;
	}

	/// <summary>
	/// Returns null unless SetBuffer2 has been called.
	/// </summary>
	public List<float> GetBuffer2()
	{
		return this.buffer2;
	}

	public void SetBuffer2(List<float> value)
	{
		this.buffer2 = value;
	}

	public List<float> GetBuffer3()
	{
		return this.buffer3;
	}

	public void SetBuffer3(List<float> value)
	{
		this.buffer3 = value;
	}

	public List<float> GetBuffer4()
	{
		return this.buffer4;
	}

	public void SetBuffer4(List<float> value)
	{
		this.buffer4 = value;
	}

	public List<float> GetBuffer5()
	{
		return this.buffer5;
	}

	public void SetBuffer5(List<float> value)
	{
		this.buffer5 = value;
	}

	public List<float> GetBuffer6()
	{
		return this.buffer6;
	}

	public void SetBuffer6(List<float> value)
	{
		this.buffer6 = value;
	}

	public List<float> GetBuffer7()
	{
		return this.buffer7;
	}

	public void SetBuffer7(List<float> value)
	{
		this.buffer7 = value;
	}

	public List<float> GetBuffer8()
	{
		return this.buffer8;
	}

	public void SetBuffer8(List<float> value)
	{
		this.buffer8 = value;
	}

	public List<float> GetBuffer9()
	{
		return this.buffer9;
	}

	public void SetBuffer9(List<float> value)
	{
		this.buffer9 = value;
	}

	/// <summary>
	/// Returns null unless SetBuffer10 has been called.
	/// </summary>
	public List<float> GetBuffer10()
	{
		return this.buffer10;
	}

	public void SetBuffer10(List<float> value)
	{
		this.buffer10 = value;
	}

	/// <summary>
	/// Returns null unless SetBuffer11 has been called.
	/// </summary>
	public List<float> GetBuffer11()
	{
		return this.buffer11;
	}

	public void SetBuffer11(List<float> value)
	{
		this.buffer11 = value;
	}

	public List<float> GetBuffer12()
	{
		return this.buffer12;
	}

	public void SetBuffer12(List<float> value)
	{
		this.buffer12 = value;
	}

	public List<float> GetBuffer13()
	{
		return this.buffer13;
	}

	public void SetBuffer13(List<float> value)
	{
		this.buffer13 = value;
	}

	public List<float> GetBuffer14()
	{
		return this.buffer14;
	}

	public void SetBuffer14(List<float> value)
	{
		this.buffer14 = value;
	}

	public List<float> GetBuffer15()
	{
		return this.buffer15;
	}

	public void SetBuffer15(List<float> value)
	{
		this.buffer15 = value;
	}

	public List<float> GetBuffer16()
	{
		return this.buffer16;
	}

	public void SetBuffer16(List<float> value)
	{
		this.buffer16 = value;
	}

	public List<float> GetBuffer17()
	{
		return this.buffer17;
	}

	public void SetBuffer17(List<float> value)
	{
		this.buffer17 = value;
	}

	public List<float> GetBuffer18()
	{
		return this.buffer18;
	}

	public void SetBuffer18(List<float> value)
	{
		this.buffer18 = value;
	}

	/// <summary>
	/// Returns null unless SetBuffer19 has been called.
	/// </summary>
	public List<float> GetBuffer19()
	{
		return this.buffer19;
	}

	public void SetBuffer19(List<float> value)
	{
		this.buffer19 = value;
	}

	/// <summary>
	/// Returns null unless SetBuffer20 has been called.
	/// </summary>
	public List<float> GetBuffer20()
	{
		return this.buffer20;
	}

	public void SetBuffer20(List<float> value)
	{
		this.buffer20 = value;
	}

	public List<float> GetBuffer21()
	{
		return this.buffer21;
	}

	public void SetBuffer21(List<float> value)
	{
		this.buffer21 = value;
	}

	/// <summary>
	/// isRunning, isFailed and isQueued have setters only; this class gives no way to read them
	/// back.
	/// </summary>
	public void SetRunning(bool value)
	{
		this.isRunning = value;
	}

	public void SetFailed(bool value)
	{
		this.isFailed = value;
	}

	public void SetQueued(bool value)
	{
		this.isQueued = value;
	}
}
