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
        control.DrawToBitmap(image, new Rectangle(0, 0, control.Width, control.Height));
        return image;
    }
}
