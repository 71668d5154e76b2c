/*
 * Parses a hex color string into red, green, blue and alpha bytes stored on the instance, each
 * read and written through a paired accessor method. ParseHex checks the text against HexPattern,
 * expands three-digit shorthand, converts digit pairs to bytes and traces the result. Defining
 * TRACE makes the Trace.WriteLine calls compile in.
 */
#define TRACE
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Collections.Generic;

public sealed partial class HexColorParser
{
    /// <summary>
    /// An optional '#' and three, six or eight hex digits, captured as one group.
    /// </summary>
    private static readonly Regex HexPattern = new Regex("^#?([0-9a-fA-F]{3}|[0-9a-fA-F]{6}|[0-9a-fA-F]{8})$");

    private byte red;
    private byte green;
    private byte blue;
    /// <summary>
    /// Opaque unless an eight-digit string sets it.
    /// </summary>
    private byte alpha = byte.MaxValue;

    public byte Red() { return red; }
    public void Red(byte value) { red = value; }
    public byte Green() { return green; }
    public void Green(byte value) { green = value; }
    public byte Blue() { return blue; }
    public void Blue(byte value) { blue = value; }
    public byte Alpha() { return alpha; }
    public void Alpha(byte value) { alpha = value; }

    public void ParseHex(string value)
    {
        // Null, empty and whitespace-only input all raise ArgumentNullException, not
        // FormatException.
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentNullException("value");
        }

        Match hexMatch = HexPattern.Match(value);

        if (!hexMatch.Success || hexMatch.Groups.Count != 2)
        {
            Trace.WriteLine("Texto: [" + value + "] no válido");
            throw new FormatException("Color format is not supported!");
        }

        var hex = hexMatch.Groups[1].Value;

        // Shorthand doubles each digit, so "f80" becomes "ff8800".
        if (hex.Length == 3)
        {
            hex = string.Format("{0}{0}{1}{1}{2}{2}", hex[0], hex[1], hex[2]);
        }

        List<byte> byteList = new List<byte>();

        for (int index = 0; index < hex.Length; index += 2)
        {
            var substring = hex.Substring(index, 2);
            byte convertResult = Convert.ToByte(substring, 16);
            byteList.Add(convertResult);
        }

        // Eight digits are read as RRGGBBAA, with alpha last. Six digits reset alpha to 255 even
        // if an earlier parse set it lower.
        if (byteList.Count == 4)
        {
            Red(byteList[0]);
            Green(byteList[1]);
            Blue(byteList[2]);
            Alpha(byteList[3]);
        }
        else
        {
            Red(byteList[0]);
            Green(byteList[1]);
            Blue(byteList[2]);
            Alpha(byte.MaxValue);
        }

        Trace.WriteLine(string.Format("{0} {1} R:{2} G:{3} B:{4} A:{5}", ResourceStringCache.GetString(123381119), value, Red(), Green(), Blue(), Alpha()));
    }
}
