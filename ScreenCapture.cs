using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Takes a picture of a control as it is drawn on screen, for printing and saving images.
/// </summary>
internal sealed class ScreenCapture
{
    public Image CaptureControl(Control control)
    {
        Bitmap image = new Bitmap(control.Width, control.Height);
        // The screen under a menu or dialog that has just closed is painted again first.
        Application.DoEvents();
        using (Graphics graphics = Graphics.FromImage(image))
            graphics.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
        return image;
    }
}
