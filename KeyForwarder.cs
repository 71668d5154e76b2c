using System.Windows.Forms;

/// <summary>
/// Enter in an input box moves the focus on to the next control in tab order.
/// </summary>
internal sealed class KeyForwarder
{
    public static void Forward(object sender, KeyEventArgs e)
    {
        Control control = sender as Control;
        if (e.KeyCode == Keys.Enter && control != null && control.Parent != null)
        {
            control.Parent.SelectNextControl(control, true, true, true, true);
        }
    }
}
