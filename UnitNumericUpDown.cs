/*
 * NumericUpDown that appends a resource string suffix to its displayed text after each base
 * formatting. ChangingText marks that edit as internal rather than a user entry.
 */
using System.Windows.Forms;

public class UnitNumericUpDown : System.Windows.Forms.NumericUpDown
{
    protected override void UpdateEditText()
    {
        base.UpdateEditText();
        ChangingText = true;
        Text = Text + ResourceStringCache.GetString(123381218);
    }
}
