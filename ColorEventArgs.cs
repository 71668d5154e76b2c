/*
 * Carries a Color through an event, together with a hex string built once in the constructor. The
 * getters only read those two stored values.
 */
using System;
using System.Drawing;
using System.Text;

public sealed class ColorEventArgs : EventArgs
{
	private Color color;

	private string hexCode;

	public ColorEventArgs(Color value)
	{
		color = value;
		// The string puts a fixed FF first, whatever the colour's own alpha, and then each channel
		// as two uppercase hex digits from BitConverter. For example, R=255, G=128, B=0 gives
		// #FFFF8000.
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendFormat("#FF", new object[0]);
		stringBuilder.Append(BitConverter.ToString(new byte[1] { color.R }));
		stringBuilder.Append(BitConverter.ToString(new byte[1] { color.G }));
		stringBuilder.Append(BitConverter.ToString(new byte[1] { color.B }));
		hexCode = stringBuilder.ToString();
	}

	public Color GetColor()
	{
		return color;
	}

	public string GetHexCode()
	{
		return hexCode;
	}

	public int GetRed()
	{
		return color.R;
	}

	public int GetRedChannel()
	{
		return color.R;
	}

	public int GetBlue()
	{
		return color.B;
	}
}
