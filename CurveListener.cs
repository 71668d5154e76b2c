using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lists the model's soil curves. New and Edit open the curve editor, which calls RefreshList when
/// it has changed the list, so the list shown here follows it.
/// </summary>
public sealed class CurveListener : Form
{
    private readonly MainForm owner;
    private readonly ListBox curveList = new ListBox();

    public CurveListener(MainForm owner)
    {
        this.owner = owner;
        Text = "Curves";
        ClientSize = new Size(300, 260);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        curveList.SetBounds(8, 8, 200, 244);
        curveList.DoubleClick += EditButton_Click;
        Button newButton = new Button { Text = "+", Bounds = new Rectangle(216, 8, 76, 24) };
        newButton.Click += NewButton_Click;
        Button editButton = new Button { Text = "...", Bounds = new Rectangle(216, 40, 76, 24) };
        editButton.Click += EditButton_Click;
        Button closeButton = new Button { Text = "OK", Bounds = new Rectangle(216, 228, 76, 24), DialogResult = DialogResult.OK };
        Controls.AddRange(new Control[] { curveList, newButton, editButton, closeButton });
        AcceptButton = closeButton;
        RefreshList();
    }

    /// <summary>
    /// Fills the list again from the model's curves.
    /// </summary>
    public void RefreshList()
    {
        curveList.Items.Clear();
        foreach (SoilCurve curve in owner.Markers)
        {
            curveList.Items.Add(curve.name);
        }
    }

    private void NewButton_Click(object sender, EventArgs e)
    {
        OpenEditor(-1);
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        if (curveList.SelectedIndex >= 0)
        {
            OpenEditor(curveList.SelectedIndex);
        }
    }

    private void OpenEditor(int curveIndex)
    {
        CurveEditorForm.Owner = owner;
        CurveEditorForm editor = new CurveEditorForm(curveIndex);
        editor.AllowEdit = true;
        editor.Listener = this;
        editor.ShowDialog(this);
    }
}
