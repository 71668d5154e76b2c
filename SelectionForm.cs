/*
 * Binds the combo box to the shared curve catalogue. Each change of selection pushes the matching
 * curve's name and points into the editor. The curveSettled flag links the exit paths: OK and
 * Cancel set it before calling Close, so OnFormClosing restores the editor only when neither
 * button ran.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lets the user pick a catalogue soil curve and previews it in the editor; Cancel, or closing
/// the form by other means than OK, restores the editor's original curve.
/// </summary>
public sealed class SelectionForm : Form
{
    /// <summary>
    /// This is the editor that receives each preview, and that is restored when the selection is
    /// abandoned.
    /// </summary>
    private CurveEditorForm editorForm;
    /// <summary>
    /// The flag becomes true once OK or Cancel has dealt with the editor's curve, so the closing
    /// override does not restore it a second time.
    /// </summary>
    private bool curveSettled;
    private IContainer components;
    private GroupBox   curveGroupBox;
    private ComboBox   curveComboBox;
    private Button     okButton;
    private Button     cancelButton;
    public SelectionForm(CurveEditorForm editor)
    {
        InitializeComponent();
        editorForm = editor;
    }
    private void SelectionForm_Load(object sender, EventArgs e)
    {
        curveComboBox.DataSource = CurveCatalog.Curves;
        curveComboBox.ValueMember = ResourceStringCache.GetString(123371833);
        curveComboBox.DisplayMember = ResourceStringCache.GetString(123341242);
        // Index 1 is the second catalogue entry, so the catalogue needs at least two entries.
        // Setting the index raises SelectedIndexChanged, which previews that curve.
        curveComboBox.SelectedIndex = 1;
        editorForm.SetGraphDimmed(false);
    }
    private void curveComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Curves are matched by display text, so the first entry with that text wins. If nothing
        // matches, the result is -1 and the editor is left unchanged.
        int index = CurveCatalog.Curves.FindIndex(IsSelectedCurve);
        if (index != -1)
        {
            editorForm.NameTextBox.Text = CurveCatalog.Curves[index].text;
            editorForm.SetCurvePoints(CurveCatalog.Curves[index].primaryPoints, CurveCatalog.Curves[index].secondaryPoints);
        }
    }
    private void okButton_Click(object sender, EventArgs e)
    {
        editorForm.OptionCheckBox.Checked = false;
        editorForm.OptionCheckBox.Enabled = true;
        // The option box and model kind are reset before the editor selects the chosen curve by
        // name.
        editorForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
        editorForm.SelectCurveByName(curveComboBox.Text);
        curveSettled = true;
        Close();
    }
    private void cancelButton_Click(object sender, EventArgs e)
    {
        editorForm.RestoreOriginalCurve();
        curveSettled = true;
        Close();
    }
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Closing by any other means than OK or Cancel also restores the original curve.
        if (!curveSettled)
        {
            editorForm.RestoreOriginalCurve();
            curveSettled = true;
        }
        base.OnFormClosing(e);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        curveGroupBox = new GroupBox();
        curveComboBox = new ComboBox();
        okButton = new Button();
        cancelButton = new Button();
        curveGroupBox.SuspendLayout();
        SuspendLayout();
        curveGroupBox.Controls.Add(curveComboBox);
        curveGroupBox.Location = new Point(12, 12);
        curveGroupBox.Name = ResourceStringCache.GetString(123371936);
        curveGroupBox.Size = new Size(250, 60);
        curveGroupBox.TabIndex = 0;
        curveGroupBox.TabStop = false;
        curveGroupBox.Text = ResourceStringCache.GetString(123341239);
        curveComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        curveComboBox.FormattingEnabled = true;
        curveComboBox.Location = new Point(6, 24);
        curveComboBox.Name = ResourceStringCache.GetString(123344490);
        curveComboBox.Size = new Size(235, 21);
        curveComboBox.TabIndex = 0;
        curveComboBox.SelectedIndexChanged += curveComboBox_SelectedIndexChanged;
        okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        okButton.Location = new Point(178, 89);
        okButton.Name = ResourceStringCache.GetString(123383933);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 0;
        okButton.Text = ResourceStringCache.GetString(123383811);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += okButton_Click;
        cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(97, 89);
        cancelButton.Name = ResourceStringCache.GetString(123383839);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 134;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += cancelButton_Click;
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(274, 126);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        Controls.Add(curveGroupBox);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123344505);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123344391);
        Load += SelectionForm_Load;
        curveGroupBox.ResumeLayout(false);
        ResumeLayout(false);
    }
    private bool IsSelectedCurve(SoilCurve curve)
    {
        // GetItemText uses DisplayMember, so this compares the curve's text with the label shown
        // in the combo box.
        return curve.text == curveComboBox.GetItemText(curveComboBox.SelectedItem);
    }
}
