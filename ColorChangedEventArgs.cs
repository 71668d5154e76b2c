/*
 * Carries a colour to handlers of a colour-change event.
 */
using System;
using System.Drawing;

public sealed class ColorChangedEventArgs : EventArgs
{
    public Color NewColor;
    public ColorChangedEventArgs(Color color)
    {
        NewColor = color;
    }
}
