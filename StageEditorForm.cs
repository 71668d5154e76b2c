/*
 * Lets the user edit the display style of one catalog entry and writes the edits straight into
 * that entry's Style object. The constructor detaches every tab page; Load fills the header
 * controls from Style and fills KindCombo by the entry's mode, and selecting a kind re-attaches
 * one tab page and loads its controls from Style. The scale combos, legend checks and color
 * pickers on the vector and contour tabs write into static ColorMapper fields that both tabs
 * share, and each tab's Paint handler draws the gradient held there. Accept parses the two value
 * boxes, copies the header and the active tab back into Style and stores the catalog in
 * ItemEditorForm.CurrentItems at the given index; Cancel only closes, so the static ColorMapper
 * state is not restored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;



public sealed class StageEditorForm : Form
{



    public StageEditorForm(MainForm mainForm, Catalog catalog, int index)
    {
        // The maxima are raised after InitializeComponent because a NumericUpDown throws when
        // Value is set outside Minimum..Maximum (100 by default), and these four later receive
        // Style values such as Zoom and Precision. The count spinners keep their 10..100 range, so
        // Samples must lie within it when loaded.
        this.InitializeComponent();
        this.mainForm = mainForm;
        this.catalog = catalog;
        this.index = index;
        this.nudGridMinValue.Maximum = decimal.MaxValue;
        this.nudVectorInterval.Maximum = decimal.MaxValue;
        this.nudGridInterval.Maximum = decimal.MaxValue;
        this.nudContourMinValue.Maximum = decimal.MaxValue;
        // ToList copies the pages first so the loop does not enumerate the collection it removes
        // from; no page shows until a kind is selected.
        foreach (TabPage tabPage in this.tabControl1.TabPages.Cast<TabPage>().ToList<TabPage>())
        {
            this.tabControl1.TabPages.Remove(tabPage);
        }
    }

    private void Form_MenuSettings_Load(object sender, EventArgs e)
    {
        // WindowLocation must be assigned by the caller before the form loads, otherwise the form
        // opens at (0, 0).
        this.Location = this.WindowLocation;

        // Single throws unless exactly one entry of Catalog.Labels has the entry's mode.
        string text = Catalog.Labels.Single<Catalog.LayerEntry>(this.MatchesMode).Name;
        this.nameLabel.Text = text;
        // The items must exist before SelectedIndex is set below; that assignment raises
        // KindCombo_SelectedIndexChanged, which attaches the tab page. If FillStyle's text matches
        // no item, FindStringExact gives -1 and no tab page is shown.
        this.FillKindItems(this.catalog.Style.Mode);
        this.KindCombo.Enabled = true;
        this.OverrideMinCheck.Enabled = true;
        this.OverrideMaxCheck.Enabled = true;
        this.KindCombo.SelectedIndex = this.KindCombo.FindStringExact(this.catalog.Style.FillStyle.ToString());
        // A true value fires OverrideMinCheck_CheckedChanged, which makes the box editable; false
        // leaves the designer's ReadOnly setting.
        this.OverrideMinCheck.Checked = this.catalog.Style.ShowGrid;
        // "0.######" prints up to six decimals without trailing zeros in the current culture, so
        // 2.5f shows as "2.5" and 3f as "3".
        this.MinValueBox.Text = this.catalog.Style.MaxX.ToString("0.######");
        this.OverrideMaxCheck.Checked = this.catalog.Style.ShowAxes;
        this.MaxValueBox.Text = this.catalog.Style.MaxY.ToString("0.######");
    }

    private void MinValueBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only the characters are filtered, not their order, so text such as "-e." can still reach
        // acceptButton_Click, whose parse then keeps the dialog open. char.IsNumber also accepts
        // non-ASCII digits.
        e.Handled = (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar) && e.KeyChar != '-' &&
                     e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e');
    }

    private void MaxValueBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same character filter as MinValueBox_KeyPress.
        e.Handled = (e.KeyChar != '\b' && !char.IsNumber(e.KeyChar) && e.KeyChar != '-' &&
                     e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e');
    }

    /// <summary>
    /// Rebuilds the kind list from the mode: the listed modes get one entry and the rest get two.
    /// The Color.Empty and Zoom == -1 checks disable the grid controls so that later handlers
    /// neither load nor save those values.
    /// </summary>
    private void FillKindItems(ToolKind kind)
    {
        this.KindCombo.Items.Clear();
        switch (kind)
        {
            case ToolKind.Grid:
            case ToolKind.Distortion:
            case ToolKind.Limits:
            case ToolKind.Boundary:
            case ToolKind.Model:
            case ToolKind.Output:
            case ToolKind.Lithology:
            case ToolKind.TensionCompression:
            case ToolKind.PrL:
            case ToolKind.VectorDis:
            case ToolKind.VectorVel:
            case ToolKind.VectorAcc:
            case ToolKind.WaterTable:
                {
                    this.KindCombo.Items.Add(ResourceStringCache.GetString(123372436));
                    // Color equality also compares the name state, so only Color.Empty itself
                    // matches here, not a color built as ARGB 0.
                    if (this.catalog.Style.ColorStart == Color.Empty)
                    {
                        this.gridColorPicker.Enabled = false;
                    }
                    // With -1 the spinner stays disabled, so KindCombo_SelectedIndexChanged never
                    // assigns it and acceptButton_Click never overwrites Zoom.
                    if (this.catalog.Style.Zoom == -1f)
                    {
                        this.nudGridMinValue.Enabled = false;
                        return;
                    }
                    break;
                }
            default:
                this.KindCombo.Items.Add(ResourceStringCache.GetString(123385424));
                this.KindCombo.Items.Add(ResourceStringCache.GetString(123347410));
                break;
        }
    }

    private void OverrideMinCheck_CheckedChanged(object sender, EventArgs e)
    {
        // Unchecking makes the box read-only and replaces any typed text with Style.MinX; checking
        // leaves the current text in place.
        this.MinValueBox.ReadOnly = (!this.OverrideMinCheck.Checked);
        if (!this.OverrideMinCheck.Checked)
        {
            this.MinValueBox.Text = this.catalog.Style.MinX.ToString("0.######");
        }
    }

    private void OverrideMaxCheck_CheckedChanged(object sender, EventArgs e)
    {
        // Same pattern as the minimum box, with Style.MinY as the text written on unchecking.
        this.MaxValueBox.ReadOnly = !this.OverrideMaxCheck.Checked;
        if (!this.OverrideMaxCheck.Checked)
        {
            this.MaxValueBox.Text = this.catalog.Style.MinY.ToString("0.######");
        }
    }

    private void ContourManualSubdivisionCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.nudGridInterval.Enabled = this.ContourManualSubdivisionCheck.Checked;
        this.contourColorPicker.Enabled = this.ContourManualSubdivisionCheck.Checked;
        if (!this.ContourManualSubdivisionCheck.Checked)
        {
            // This reset also runs when KindCombo_SelectedIndexChanged clears the check, which is
            // why that method assigns Precision to the spinner after setting the check.
            this.nudGridInterval.Value = 10m;
        }
    }

    private void btn1_Click(object sender, EventArgs e)
    {
    }

    private void KindCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Leaves only the page for the selected kind attached; a selection that matches none of
        // the strings leaves no page.
        foreach (TabPage tabPage in this.tabControl1.TabPages.Cast<TabPage>().ToList<TabPage>())
        {
            this.tabControl1.TabPages.Remove(tabPage);
        }
        if (this.KindCombo.SelectedIndex == this.KindCombo.FindStringExact(ResourceStringCache.GetString(123372436)))
        {
            this.tabControl1.TabPages.Add(this.tabPage1);
            this.OverrideMinCheck.Enabled = false;
            this.OverrideMaxCheck.Enabled = false;
            this.gridColorPicker.SetSelectedColor(this.catalog.Style.ColorStart);
            if (this.nudGridMinValue.Enabled)
            {
                this.nudGridMinValue.Value = Convert.ToDecimal(this.catalog.Style.Zoom);
            }
            this.nudGridValueNumberColors.Value = this.catalog.Style.Samples;
            return;
        }
        if (this.KindCombo.SelectedIndex == this.KindCombo.FindStringExact(ResourceStringCache.GetString(123385424)) ||
            this.KindCombo.SelectedIndex == this.KindCombo.FindStringExact(ResourceStringCache.GetString(123347438)))
        {
            this.tabControl1.TabPages.Add(this.tabPage2);
            // Enum.GetValues lists members by ascending value, so the index cast below picks the
            // right item only while Scale's values run 0, 1, 2… in order. DataSource must be set
            // before nudVectorInterval changes, because its ValueChanged handler reads
            // VectorScaleCombo.SelectedItem.
            this.VectorScaleCombo.DataSource = Enum.GetValues(typeof(SeriesStyle.Scale));
            this.VectorScaleCombo.SelectedIndex = (int)this.catalog.Style.ColorScale;
            this.VectorLegendCheck.Checked = this.catalog.Style.ShowLegend;
            // nudVectorInterval.Minimum is 3, so a lower Precision would throw on assignment; the
            // raise changes Style even if the dialog is later cancelled.
            if (this.catalog.Style.Precision < 3)
            {
                this.catalog.Style.Precision = 3;
            }
            this.nudVectorInterval.Value = this.catalog.Style.Precision;
            this.vectorColorCountSpinner.Value = this.catalog.Style.Samples;
            this.vectorFromColorPicker.SetSelectedColor(this.catalog.Style.ColorEnd);
            this.vectorToColorPicker.SetSelectedColor(this.catalog.Style.LineColor);
            // The two handlers ignore their arguments and are called directly to push the loaded
            // colors into ColorMapper and repaint, whether or not SetSelectedColor raised
            // ColorChanged.
            this.vectorFromColorPicker_ColorChanged(null, null);
            this.vectorToColorPicker_ColorChanged(null, null);
            return;
        }
        if (this.KindCombo.SelectedIndex != this.KindCombo.FindStringExact(ResourceStringCache.GetString(123347410)))
        {
            return;
        }
        this.tabControl1.TabPages.Add(this.tabPage3);
        this.ContourScaleCombo.DataSource = Enum.GetValues(typeof(SeriesStyle.Scale));
        this.ContourScaleCombo.SelectedIndex = (int)this.catalog.Style.ColorScale;
        this.ContourLegendCheck.Checked = this.catalog.Style.ShowLegend;
        // Setting the check first lets its handler's reset to 10 be overwritten by the Precision
        // assigned on the next line.
        this.ContourManualSubdivisionCheck.Checked = this.catalog.Style.ShowLabels;
        this.nudGridInterval.Value = this.catalog.Style.Precision;
        this.contourColorPicker.SetSelectedColor(this.catalog.Style.ColorStart);
        this.contourColorPicker.Refresh();
        this.nudContourMinValue.Value = Convert.ToDecimal(this.catalog.Style.Zoom);
        this.contourColorCountSpinner.Value = this.catalog.Style.Samples;
        this.contourFromColorPicker.SetSelectedColor(this.catalog.Style.ColorEnd);
        this.contourToColorPicker.SetSelectedColor(this.catalog.Style.LineColor);
        this.contourFromColorPicker_ColorChanged(null, null);
        this.contourToColorPicker_ColorChanged(null, null);
    }

    private void tabPage2_Paint(object sender, PaintEventArgs e)
    {
        // The swallowed exception means a failed draw leaves the tab without a gradient instead of
        // ending the paint with an error.
        try
        {
            this.DrawGradient(e, this.vectorGradientPanel, ColorMapper.GradientColors, ColorMapper.GradientPositions);
        }
        catch
        {
        }
    }

    private void VectorScaleCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the Custom scale lets the user pick the two end colors; every other scale disables
        // both pickers.
        SeriesStyle.Scale scale = Geometry.ParseEnum<SeriesStyle.Scale>(this.VectorScaleCombo.SelectedItem.ToString());
        if (scale == SeriesStyle.Scale.Custom)
        {
            this.vectorFromColorPicker.Enabled = true;
            this.vectorToColorPicker.Enabled = true;
        }
        else
        {
            this.vectorFromColorPicker.Enabled = false;
            this.vectorToColorPicker.Enabled = false;
        }
        // The gradient gets as many samples as nudVectorInterval shows, e.g. 3 at its minimum,
        // while the color-picker handlers always ask for 256.
        this.UpdateGradient(this.vectorFromColorPicker, this.vectorToColorPicker, scale, (int)this.nudVectorInterval.Value);
        this.tabPage2.Invalidate();
    }

    private void VectorLegendCheck_CheckedChanged(object sender, EventArgs e)
    {
        // ColorMapper.ShowLegend is static, so the vector and contour legend checks overwrite each
        // other's value.
        ColorMapper.ShowLegend = this.VectorLegendCheck.Checked;
        this.UpdateGradient(this.vectorFromColorPicker, this.vectorToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.VectorScaleCombo.SelectedItem.ToString()), (int)this.nudVectorInterval.Value);
        this.tabPage2.Invalidate();
    }

    private void vectorFromColorPicker_ColorChanged(object sender, ColorChangedEventArgs e)
    {
        ColorMapper.StartColor = this.vectorFromColorPicker.GetSelectedColor();
        this.UpdateGradient(this.vectorFromColorPicker, this.vectorToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.VectorScaleCombo.SelectedItem.ToString()), 256);
        this.tabPage2.Invalidate();
    }

    private void vectorToColorPicker_ColorChanged(object sender, ColorChangedEventArgs e)
    {
        ColorMapper.EndColor = this.vectorFromColorPicker.GetSelectedColor();
        this.UpdateGradient(this.vectorFromColorPicker, this.vectorToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.VectorScaleCombo.SelectedItem.ToString()), 256);
        this.tabPage2.Invalidate();
    }

    private void nudVectorInterval_ValueChanged(object sender, EventArgs e)
    {
        this.UpdateGradient(this.vectorFromColorPicker, this.vectorToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.VectorScaleCombo.SelectedItem.ToString()), (int)this.nudVectorInterval.Value);
        this.tabPage2.Invalidate();
    }

    private void tabPage3_Paint(object sender, PaintEventArgs e)
    {
        try
        {
            this.DrawGradient(e, this.contourGradientPanel, ColorMapper.GradientColors, ColorMapper.GradientPositions);
        }
        catch
        {
        }
    }

    private void ContourScaleCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        SeriesStyle.Scale scale = Geometry.ParseEnum<SeriesStyle.Scale>(this.ContourScaleCombo.SelectedItem.ToString());
        if (scale == SeriesStyle.Scale.Custom)
        {
            this.contourFromColorPicker.Enabled = true;
            this.contourToColorPicker.Enabled = true;
        }
        else
        {
            this.contourFromColorPicker.Enabled = false;
            this.contourToColorPicker.Enabled = false;
        }
        // The contour tab always builds 256 samples, whatever the interval spinner shows.
        this.UpdateGradient(this.contourFromColorPicker, this.contourToColorPicker, scale, 256);
        this.tabPage3.Invalidate();
    }

    private void ContourLegendCheck_CheckedChanged(object sender, EventArgs e)
    {
        ColorMapper.ShowLegend = this.ContourLegendCheck.Checked;
        this.UpdateGradient(this.contourFromColorPicker, this.contourToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.ContourScaleCombo.SelectedItem.ToString()), 256);
        this.tabPage3.Invalidate();
    }

    private void contourFromColorPicker_ColorChanged(object sender, ColorChangedEventArgs e)
    {
        ColorMapper.StartColor = this.contourFromColorPicker.GetSelectedColor();
        this.UpdateGradient(this.contourFromColorPicker, this.contourToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.ContourScaleCombo.SelectedItem.ToString()), 256);
        this.tabPage3.Invalidate();
    }

    private void contourToColorPicker_ColorChanged(object sender, ColorChangedEventArgs e)
    {
        ColorMapper.EndColor = this.contourToColorPicker.GetSelectedColor();
        this.UpdateGradient(this.contourFromColorPicker, this.contourToColorPicker, Geometry.ParseEnum<SeriesStyle.Scale>(this.ContourScaleCombo.SelectedItem.ToString()), 256);
        this.tabPage3.Invalidate();
    }

    /// <summary>
    /// Both ends are always read back from the two pickers, so the rebuilt gradient runs from the
    /// from-picker's color to the to-picker's color whatever a caller assigned just before.
    /// </summary>
    private void UpdateGradient(ColorPicker2 fromPicker, ColorPicker2 toPicker, SeriesStyle.Scale scale, int count)
    {
        ColorMapper.StartColor = fromPicker.GetSelectedColor();
        ColorMapper.EndColor = toPicker.GetSelectedColor();
        ColorMapper.Gradient = ColorMapper.CreateGradient(scale, count);
    }

    /// <summary>
    /// Paints the gradient in place of the hidden panel, using its bounds on the tab page's
    /// surface; the panel at (10, 178) sized 185 by 10 gives that rectangle. GDI+ rejects an
    /// InterpolationColors blend unless Colors and Positions have equal length and the positions
    /// run from 0 to 1, and the paint handlers swallow that error.
    /// </summary>
    private void DrawGradient(PaintEventArgs paintEventArgs_0, Panel panel_0, List<Color> list_0, List<float> list_1)
    {
        panel_0.Visible = false;

        Rectangle rect = new Rectangle(panel_0.Location.X, panel_0.Location.Y, panel_0.Width, panel_0.Height);
        using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(
            rect,
            Color.Red, // Dummy
            Color.Yellow, // Dummy
            System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
        {
            // The size given here does not matter, because both arrays are replaced on the next
            // two lines; the Red and Yellow brush colors are likewise overridden by the blend.
            System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend(1);  // Set size
            cb.Colors = list_0.ToArray();
            cb.Positions = list_1.ToArray();
            brush.InterpolationColors = cb;
            paintEventArgs_0.Graphics.FillRectangle(brush, rect);
            paintEventArgs_0.Graphics.DrawRectangle(new Pen(Color.Black, 1), rect);
        }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        // Style is not written back here, but edits already made in place, such as Precision
        // raised to 3, remain.
        this.Close();
    }

    private void acceptButton_Click(object sender, EventArgs e)
    {
        float maxX;
        float maxY;
        if (!float.TryParse(this.MinValueBox.Text, out maxX) || !float.TryParse(this.MaxValueBox.Text, out maxY))
        {
            // The button's own DialogResult is copied to the form before Click runs, so resetting
            // to None here stops that close.
            this.DialogResult = DialogResult.None;
            return;
        }
        this.catalog.Style.FillStyle = Geometry.ParseEnum<SeriesStyle.FillKind>(this.KindCombo.SelectedItem.ToString());
        this.catalog.Style.ShowGrid = this.OverrideMinCheck.Checked;
        // The values were parsed above with the current culture. Empty or malformed text keeps
        // the dialog open without saving.
        this.catalog.Style.MaxX = maxX;
        this.catalog.Style.ShowAxes = this.OverrideMaxCheck.Checked;
        this.catalog.Style.MaxY = maxY;
        // Only the branch for the selected kind is saved; the fields of the other tabs keep their
        // previous Style values.
        if (this.KindCombo.SelectedIndex == this.KindCombo.FindStringExact(ResourceStringCache.GetString(123372436)))
        {
            this.catalog.Style.ColorStart = this.gridColorPicker.GetSelectedColor();
            // A disabled spinner means Zoom was the -1 sentinel, which is kept as it was.
            if (this.nudGridMinValue.Enabled)
            {
                this.catalog.Style.Zoom = Convert.ToSingle(this.nudGridMinValue.Value);
            }
            this.catalog.Style.Samples = Convert.ToInt32(this.nudGridValueNumberColors.Value);
        }
        else if (this.KindCombo.SelectedIndex == this.KindCombo.FindStringExact(ResourceStringCache.GetString(123385424)))
        {
            this.catalog.Style.ShowLegend = this.VectorLegendCheck.Checked;
            this.catalog.Style.ColorScale = Geometry.ParseEnum<SeriesStyle.Scale>(this.VectorScaleCombo.SelectedItem.ToString());
            this.catalog.Style.Precision = Convert.ToInt32(this.nudVectorInterval.Value);
            this.catalog.Style.Samples = Convert.ToInt32(this.vectorColorCountSpinner.Value);
            this.catalog.Style.ColorEnd = this.vectorFromColorPicker.GetSelectedColor();
            this.catalog.Style.LineColor = this.vectorToColorPicker.GetSelectedColor();
        }
        else if (this.KindCombo.SelectedIndex == this.KindCombo.FindStringExact(ResourceStringCache.GetString(123347410)))
        {
            this.catalog.Style.ShowLegend = this.ContourLegendCheck.Checked;
            this.catalog.Style.ColorScale = Geometry.ParseEnum<SeriesStyle.Scale>(this.ContourScaleCombo.SelectedItem.ToString());
            this.catalog.Style.ShowLabels = this.ContourManualSubdivisionCheck.Checked;
            this.catalog.Style.Precision = Convert.ToInt32(this.nudGridInterval.Value);
            this.catalog.Style.ColorStart = this.contourColorPicker.GetSelectedColor();
            this.catalog.Style.Zoom = Convert.ToSingle(this.nudContourMinValue.Value);
            this.catalog.Style.Samples = Convert.ToInt32(this.contourColorCountSpinner.Value);
            this.catalog.Style.ColorEnd = this.contourFromColorPicker.GetSelectedColor();
            this.catalog.Style.LineColor = this.contourToColorPicker.GetSelectedColor();
        }
        // Style has already been changed in place on the catalog object; this also stores that
        // object in the shared list at the index given to the constructor.
        ItemEditorForm.CurrentItems[this.index] = this.catalog;
        this.Close();
    }

    /// <summary>
    /// Predicate for the Single lookup in Load: an entry matches when its kind equals the catalog
    /// style's mode.
    /// </summary>
    private bool MatchesMode(Catalog.LayerEntry entry)
    {
        return entry.Kind == this.catalog.Style.Mode;
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the tooltip created in InitializeComponent.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }
    /// <summary>
    /// Each event handler here is attached after that control's initial value is set, so building
    /// the form does not run them; the three tab pages added here are detached again by the
    /// constructor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StageEditorForm));
        this.label1 = new System.Windows.Forms.Label();
        this.ContourManualSubdivisionCheck = new System.Windows.Forms.CheckBox();
        this.KindCombo = new System.Windows.Forms.ComboBox();
        this.OverrideMaxCheck = new System.Windows.Forms.CheckBox();
        this.MaxValueBox = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.OverrideMinCheck = new System.Windows.Forms.CheckBox();
        this.MinValueBox = new System.Windows.Forms.TextBox();
        this.label9 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.ContourScaleCombo = new System.Windows.Forms.ComboBox();
        this.ContourLegendCheck = new System.Windows.Forms.CheckBox();
        this.acceptButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.label11 = new System.Windows.Forms.Label();
        this.nameLabel = new System.Windows.Forms.Label();
        this.iconPictureBox = new System.Windows.Forms.PictureBox();
        this.btn1 = new System.Windows.Forms.Button();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.nudGridMinValue = new System.Windows.Forms.NumericUpDown();
        this.label34 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.vectorGradientPanel = new System.Windows.Forms.Panel();
        this.label14 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.nudVectorInterval = new System.Windows.Forms.NumericUpDown();
        this.label8 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.VectorScaleCombo = new System.Windows.Forms.ComboBox();
        this.VectorLegendCheck = new System.Windows.Forms.CheckBox();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.contourGradientPanel = new System.Windows.Forms.Panel();
        this.label15 = new System.Windows.Forms.Label();
        this.nudGridInterval = new System.Windows.Forms.NumericUpDown();
        this.nudContourMinValue = new System.Windows.Forms.NumericUpDown();
        this.label13 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.tabControl2 = new System.Windows.Forms.TabControl();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.nudGridValueNumberColors = new NumericUpDown();
        this.gridColorPicker = new ColorPicker2();
        this.vectorToColorPicker = new ColorPicker2();
        this.vectorFromColorPicker = new ColorPicker2();
        this.vectorColorCountSpinner = new NumericUpDown();
        this.contourToColorPicker = new ColorPicker2();
        this.contourFromColorPicker = new ColorPicker2();
        this.contourColorPicker = new ColorPicker2();
        this.contourColorCountSpinner = new NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGridMinValue)).BeginInit();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudVectorInterval)).BeginInit();
        this.tabPage3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGridInterval)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudContourMinValue)).BeginInit();
        this.tabControl2.SuspendLayout();
        this.tabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGridValueNumberColors)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vectorColorCountSpinner)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.contourColorCountSpinner)).BeginInit();
        this.SuspendLayout();

        // label1
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(6, 73);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(68, 13);
        this.label1.TabIndex = 145;
        this.label1.Text = "Grid Values";

        // ContourManualSubdivisionCheck
        this.ContourManualSubdivisionCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ContourManualSubdivisionCheck.AutoSize = true;
        this.ContourManualSubdivisionCheck.Location = new System.Drawing.Point(99, 72);
        this.ContourManualSubdivisionCheck.Name = "ContourManualSubdivisionCheck";
        this.ContourManualSubdivisionCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.ContourManualSubdivisionCheck.Size = new System.Drawing.Size(15, 14);
        this.ContourManualSubdivisionCheck.TabIndex = 55;
        this.ContourManualSubdivisionCheck.UseVisualStyleBackColor = true;
        this.ContourManualSubdivisionCheck.CheckedChanged += new System.EventHandler(this.ContourManualSubdivisionCheck_CheckedChanged);

        // KindCombo
        this.KindCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.KindCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.KindCombo.FormattingEnabled = true;
        this.KindCombo.Location = new System.Drawing.Point(120, 11);
        this.KindCombo.Name = "KindCombo";
        this.KindCombo.Size = new System.Drawing.Size(75, 21);
        this.KindCombo.TabIndex = 137;
        this.KindCombo.SelectedIndexChanged += new System.EventHandler(this.KindCombo_SelectedIndexChanged);

        // OverrideMaxCheck
        this.OverrideMaxCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.OverrideMaxCheck.AutoSize = true;
        this.OverrideMaxCheck.Location = new System.Drawing.Point(99, 77);
        this.OverrideMaxCheck.Name = "OverrideMaxCheck";
        this.OverrideMaxCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.OverrideMaxCheck.Size = new System.Drawing.Size(15, 14);
        this.OverrideMaxCheck.TabIndex = 134;
        this.toolTip.SetToolTip(this.OverrideMaxCheck, "Permit maximum value to become max value in custom color range");
        this.OverrideMaxCheck.UseVisualStyleBackColor = true;
        this.OverrideMaxCheck.CheckedChanged += new System.EventHandler(this.OverrideMaxCheck_CheckedChanged);

        // MaxValueBox
        this.MaxValueBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.MaxValueBox.Location = new System.Drawing.Point(120, 74);
        this.MaxValueBox.Name = "MaxValueBox";
        this.MaxValueBox.ReadOnly = true;
        this.MaxValueBox.Size = new System.Drawing.Size(75, 20);
        this.MaxValueBox.TabIndex = 54;
        this.MaxValueBox.Text = "0";
        this.MaxValueBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxValueBox_KeyPress);

        // label5
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(7, 15);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(85, 13);
        this.label5.TabIndex = 139;
        this.label5.Text = "Max Value Color";

        // label7
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(7, 78);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(81, 13);
        this.label7.TabIndex = 57;
        this.label7.Text = "Custom Maximum";

        // OverrideMinCheck
        this.OverrideMinCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.OverrideMinCheck.AutoSize = true;
        this.OverrideMinCheck.Location = new System.Drawing.Point(99, 46);
        this.OverrideMinCheck.Name = "OverrideMinCheck";
        this.OverrideMinCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.OverrideMinCheck.Size = new System.Drawing.Size(15, 14);
        this.OverrideMinCheck.TabIndex = 51;
        this.toolTip.SetToolTip(this.OverrideMinCheck, "Permit maximum value to become max value in custom color range");
        this.OverrideMinCheck.UseVisualStyleBackColor = true;
        this.OverrideMinCheck.CheckedChanged += new System.EventHandler(this.OverrideMinCheck_CheckedChanged);

        // MinValueBox
        this.MinValueBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.MinValueBox.Location = new System.Drawing.Point(120, 43);
        this.MinValueBox.Name = "MinValueBox";
        this.MinValueBox.ReadOnly = true;
        this.MinValueBox.Size = new System.Drawing.Size(75, 20);
        this.MinValueBox.TabIndex = 50;
        this.MinValueBox.Text = "0";
        this.MinValueBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MinValueBox_KeyPress);

        // label9
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(7, 47);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(78, 13);
        this.label9.TabIndex = 56;
        this.label9.Text = "Custom Minimum";

        // label10
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(7, 15);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(61, 13);
        this.label10.TabIndex = 141;
        this.label10.Text = "Color Scale";

        // ContourScaleCombo
        this.ContourScaleCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ContourScaleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ContourScaleCombo.FormattingEnabled = true;
        this.ContourScaleCombo.Location = new System.Drawing.Point(120, 11);
        this.ContourScaleCombo.Name = "ContourScaleCombo";
        this.ContourScaleCombo.Size = new System.Drawing.Size(75, 21);
        this.ContourScaleCombo.TabIndex = 140;
        this.ContourScaleCombo.SelectedIndexChanged += new System.EventHandler(this.ContourScaleCombo_SelectedIndexChanged);

        // ContourLegendCheck
        this.ContourLegendCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ContourLegendCheck.AutoSize = true;
        this.ContourLegendCheck.Location = new System.Drawing.Point(99, 14);
        this.ContourLegendCheck.Name = "ContourLegendCheck";
        this.ContourLegendCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.ContourLegendCheck.Size = new System.Drawing.Size(15, 14);
        this.ContourLegendCheck.TabIndex = 142;
        this.toolTip.SetToolTip(this.ContourLegendCheck, "Permit maximum value to become max value for range at bottom of input boxes");
        this.ContourLegendCheck.UseVisualStyleBackColor = true;
        this.ContourLegendCheck.CheckedChanged += new System.EventHandler(this.ContourLegendCheck_CheckedChanged);

        // acceptButton
        this.acceptButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.acceptButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.acceptButton.Location = new System.Drawing.Point(136, 416);
        this.acceptButton.Name = "acceptButton";
        this.acceptButton.Size = new System.Drawing.Size(75, 23);
        this.acceptButton.TabIndex = 152;
        this.acceptButton.Text = "Accept";
        this.acceptButton.UseVisualStyleBackColor = true;
        this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);

        // cancelButton
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(55, 416);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 153;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

        // label11
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(31, 17);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(38, 13);
        this.label11.TabIndex = 154;
        this.label11.Text = "Name:";

        // nameLabel
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(66, 17);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(28, 13);
        this.nameLabel.TabIndex = 155;
        this.nameLabel.Text = "Name";

        // iconPictureBox
        this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("apIcon.Image")));
        this.iconPictureBox.Location = new System.Drawing.Point(12, 12);
        this.iconPictureBox.Name = "iconPictureBox";
        this.iconPictureBox.Size = new System.Drawing.Size(22, 22);
        this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.iconPictureBox.TabIndex = 156;
        this.iconPictureBox.TabStop = false;

        // btn1
        this.btn1.Location = new System.Drawing.Point(186, 13);
        this.btn1.Name = "btn1";
        this.btn1.Size = new System.Drawing.Size(25, 21);
        this.btn1.TabIndex = 157;
        this.btn1.Text = "----";
        this.btn1.UseVisualStyleBackColor = true;
        this.btn1.Visible = false;
        this.btn1.Click += new System.EventHandler(this.btn1_Click);

        // tabControl1
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Controls.Add(this.tabPage3);
        this.tabControl1.Location = new System.Drawing.Point(12, 184);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(210, 220);
        this.tabControl1.TabIndex = 158;

        // tabPage1
        this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage1.Controls.Add(this.nudGridMinValue);
        this.tabPage1.Controls.Add(this.label34);
        this.tabPage1.Controls.Add(this.label6);
        this.tabPage1.Controls.Add(this.nudGridValueNumberColors);
        this.tabPage1.Controls.Add(this.label2);
        this.tabPage1.Controls.Add(this.gridColorPicker);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(202, 194);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Color";

        // nudGridMinValue
        this.nudGridMinValue.DecimalPlaces = 3;
        this.nudGridMinValue.Location = new System.Drawing.Point(120, 43);
        this.nudGridMinValue.Name = "nudGridMinValue";
        this.nudGridMinValue.Size = new System.Drawing.Size(75, 20);
        this.nudGridMinValue.TabIndex = 170;

        // label34
        this.label34.AutoSize = true;
        this.label34.Location = new System.Drawing.Point(7, 78);
        this.label34.Name = "label34";
        this.label34.Size = new System.Drawing.Size(72, 13);
        this.label34.TabIndex = 169;
        this.label34.Text = "Number Color";

        // label6
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(7, 47);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(74, 13);
        this.label6.TabIndex = 167;
        this.label6.Text = "Minimum Value";

        // label2
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(7, 15);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(71, 13);
        this.label2.TabIndex = 165;
        this.label2.Text = "Max Value Color";

        // tabPage2
        this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage2.Controls.Add(this.vectorGradientPanel);
        this.tabPage2.Controls.Add(this.label14);
        this.tabPage2.Controls.Add(this.label3);
        this.tabPage2.Controls.Add(this.nudVectorInterval);
        this.tabPage2.Controls.Add(this.label8);
        this.tabPage2.Controls.Add(this.label18);
        this.tabPage2.Controls.Add(this.VectorScaleCombo);
        this.tabPage2.Controls.Add(this.VectorLegendCheck);
        this.tabPage2.Controls.Add(this.vectorToColorPicker);
        this.tabPage2.Controls.Add(this.vectorFromColorPicker);
        this.tabPage2.Controls.Add(this.vectorColorCountSpinner);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(202, 194);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "Vector/PrL";
        this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage2_Paint);

        // vectorGradientPanel
        this.vectorGradientPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.vectorGradientPanel.Location = new System.Drawing.Point(10, 178);
        this.vectorGradientPanel.Name = "vectorGradientPanel";
        this.vectorGradientPanel.Size = new System.Drawing.Size(185, 10);
        this.vectorGradientPanel.TabIndex = 175;
        this.vectorGradientPanel.Visible = false;

        // label14
        this.label14.AutoSize = true;
        this.label14.Location = new System.Drawing.Point(7, 42);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(84, 13);
        this.label14.TabIndex = 174;
        this.label14.Text = "Interval Direction";

        // label3
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(7, 104);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(72, 13);
        this.label3.TabIndex = 171;
        this.label3.Text = "Number Color";

        // nudVectorInterval
        this.nudVectorInterval.Location = new System.Drawing.Point(120, 69);
        this.nudVectorInterval.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
        this.nudVectorInterval.Name = "nudVectorInterval";
        this.nudVectorInterval.Size = new System.Drawing.Size(75, 20);
        this.nudVectorInterval.TabIndex = 165;
        this.nudVectorInterval.Value = new decimal(new int[] { 3, 0, 0, 0 });
        this.nudVectorInterval.ValueChanged += new System.EventHandler(this.nudVectorInterval_ValueChanged);

        // label8
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(7, 73);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(87, 13);
        this.label8.TabIndex = 56;
        this.label8.Text = "Interval Distance";

        // label18
        this.label18.AutoSize = true;
        this.label18.Location = new System.Drawing.Point(7, 15);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(61, 13);
        this.label18.TabIndex = 161;
        this.label18.Text = "Color Scale";

        // VectorScaleCombo
        this.VectorScaleCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.VectorScaleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.VectorScaleCombo.FormattingEnabled = true;
        this.VectorScaleCombo.Location = new System.Drawing.Point(120, 11);
        this.VectorScaleCombo.Name = "VectorScaleCombo";
        this.VectorScaleCombo.Size = new System.Drawing.Size(75, 21);
        this.VectorScaleCombo.TabIndex = 160;
        this.VectorScaleCombo.SelectedIndexChanged += new System.EventHandler(this.VectorScaleCombo_SelectedIndexChanged);

        // VectorLegendCheck
        this.VectorLegendCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.VectorLegendCheck.AutoSize = true;
        this.VectorLegendCheck.Location = new System.Drawing.Point(99, 14);
        this.VectorLegendCheck.Name = "VectorLegendCheck";
        this.VectorLegendCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.VectorLegendCheck.Size = new System.Drawing.Size(15, 14);
        this.VectorLegendCheck.TabIndex = 162;
        this.toolTip.SetToolTip(this.VectorLegendCheck, "Permit maximum value to become max value for range at bottom of input boxes");
        this.VectorLegendCheck.UseVisualStyleBackColor = true;
        this.VectorLegendCheck.CheckedChanged += new System.EventHandler(this.VectorLegendCheck_CheckedChanged);

        // tabPage3
        this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage3.Controls.Add(this.contourGradientPanel);
        this.tabPage3.Controls.Add(this.label15);
        this.tabPage3.Controls.Add(this.label1);
        this.tabPage3.Controls.Add(this.nudGridInterval);
        this.tabPage3.Controls.Add(this.nudContourMinValue);
        this.tabPage3.Controls.Add(this.label10);
        this.tabPage3.Controls.Add(this.ContourManualSubdivisionCheck);
        this.tabPage3.Controls.Add(this.label13);
        this.tabPage3.Controls.Add(this.label17);
        this.tabPage3.Controls.Add(this.ContourScaleCombo);
        this.tabPage3.Controls.Add(this.ContourLegendCheck);
        this.tabPage3.Controls.Add(this.contourToColorPicker);
        this.tabPage3.Controls.Add(this.contourFromColorPicker);
        this.tabPage3.Controls.Add(this.contourColorPicker);
        this.tabPage3.Controls.Add(this.contourColorCountSpinner);
        this.tabPage3.Location = new System.Drawing.Point(4, 22);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage3.Size = new System.Drawing.Size(202, 194);
        this.tabPage3.TabIndex = 2;
        this.tabPage3.Text = "Up/Down";
        this.tabPage3.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage3_Paint);

        // contourGradientPanel
        this.contourGradientPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.contourGradientPanel.Location = new System.Drawing.Point(10, 178);
        this.contourGradientPanel.Name = "contourGradientPanel";
        this.contourGradientPanel.Size = new System.Drawing.Size(185, 10);
        this.contourGradientPanel.TabIndex = 169;
        this.contourGradientPanel.Visible = false;

        // label15
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(7, 42);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(84, 13);
        this.label15.TabIndex = 168;
        this.label15.Text = "Interval Direction";

        // nudGridInterval
        this.nudGridInterval.Enabled = false;
        this.nudGridInterval.Location = new System.Drawing.Point(120, 69);
        this.nudGridInterval.Name = "nudGridInterval";
        this.nudGridInterval.Size = new System.Drawing.Size(35, 20);
        this.nudGridInterval.TabIndex = 158;

        // nudContourMinValue
        this.nudContourMinValue.DecimalPlaces = 3;
        this.nudContourMinValue.Location = new System.Drawing.Point(120, 100);
        this.nudContourMinValue.Name = "nudContourMinValue";
        this.nudContourMinValue.Size = new System.Drawing.Size(75, 20);
        this.nudContourMinValue.TabIndex = 165;

        // label13
        this.label13.AutoSize = true;
        this.label13.Location = new System.Drawing.Point(7, 135);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(72, 13);
        this.label13.TabIndex = 152;
        this.label13.Text = "Number Color";

        // label17
        this.label17.AutoSize = true;
        this.label17.Location = new System.Drawing.Point(7, 104);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(74, 13);
        this.label17.TabIndex = 150;
        this.label17.Text = "Minimum Value";

        // tabControl2
        this.tabControl2.Controls.Add(this.tabPage4);
        this.tabControl2.Location = new System.Drawing.Point(12, 40);
        this.tabControl2.Name = "tabControl2";
        this.tabControl2.SelectedIndex = 0;
        this.tabControl2.Size = new System.Drawing.Size(210, 133);
        this.tabControl2.TabIndex = 164;

        // tabPage4
        this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage4.Controls.Add(this.KindCombo);
        this.tabPage4.Controls.Add(this.OverrideMaxCheck);
        this.tabPage4.Controls.Add(this.label9);
        this.tabPage4.Controls.Add(this.MaxValueBox);
        this.tabPage4.Controls.Add(this.MinValueBox);
        this.tabPage4.Controls.Add(this.label5);
        this.tabPage4.Controls.Add(this.OverrideMinCheck);
        this.tabPage4.Controls.Add(this.label7);
        this.tabPage4.Location = new System.Drawing.Point(4, 22);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage4.Size = new System.Drawing.Size(202, 107);
        this.tabPage4.TabIndex = 0;
        this.tabPage4.Text = "Color";

        // nudGridValueNumberColors
        this.nudGridValueNumberColors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.nudGridValueNumberColors.BackColor = System.Drawing.SystemColors.Window;
        this.nudGridValueNumberColors.Location = new System.Drawing.Point(120, 74);
        this.nudGridValueNumberColors.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.nudGridValueNumberColors.Name = "nudGridValueNumberColors";
        this.nudGridValueNumberColors.Size = new System.Drawing.Size(75, 20);
        this.nudGridValueNumberColors.TabIndex = 168;
        this.nudGridValueNumberColors.Value = new decimal(new int[] { 100, 0, 0, 0 });

        // gridColorPicker
        this.gridColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.gridColorPicker.SetTransparent(true);
        this.gridColorPicker.Location = new System.Drawing.Point(120, 11);
        this.gridColorPicker.Name = "gridColorPicker";
        this.gridColorPicker.SetSelectedColor(System.Drawing.Color.Black);
        this.gridColorPicker.Size = new System.Drawing.Size(75, 20);
        this.gridColorPicker.TabIndex = 166;

        // vectorToColorPicker
        this.vectorToColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.vectorToColorPicker.Enabled = false;
        this.vectorToColorPicker.SetTransparent(true);
        this.vectorToColorPicker.Location = new System.Drawing.Point(160, 38);
        this.vectorToColorPicker.Name = "vectorToColorPicker";
        this.vectorToColorPicker.SetSelectedColor(System.Drawing.Color.Blue);
        this.vectorToColorPicker.Size = new System.Drawing.Size(35, 20);
        this.vectorToColorPicker.TabIndex = 172;
        this.vectorToColorPicker.AddColorChanged(new ItemEventHandler(this.vectorToColorPicker_ColorChanged));

        // vectorFromColorPicker
        this.vectorFromColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.vectorFromColorPicker.Enabled = false;
        this.vectorFromColorPicker.SetTransparent(true);
        this.vectorFromColorPicker.Location = new System.Drawing.Point(120, 38);
        this.vectorFromColorPicker.Name = "vectorFromColorPicker";
        this.vectorFromColorPicker.SetSelectedColor(System.Drawing.Color.Red);
        this.vectorFromColorPicker.Size = new System.Drawing.Size(35, 20);
        this.vectorFromColorPicker.TabIndex = 173;
        this.vectorFromColorPicker.AddColorChanged(new ItemEventHandler(this.vectorFromColorPicker_ColorChanged));

        // vectorColorCountSpinner
        this.vectorColorCountSpinner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.vectorColorCountSpinner.BackColor = System.Drawing.SystemColors.Window;
        this.vectorColorCountSpinner.Location = new System.Drawing.Point(120, 100);
        this.vectorColorCountSpinner.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.vectorColorCountSpinner.Name = "vectorColorCountSpinner";
        this.vectorColorCountSpinner.Size = new System.Drawing.Size(75, 20);
        this.vectorColorCountSpinner.TabIndex = 170;
        this.vectorColorCountSpinner.Value = new decimal(new int[] { 100, 0, 0, 0 });

        // contourToColorPicker
        this.contourToColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.contourToColorPicker.Enabled = false;
        this.contourToColorPicker.SetTransparent(true);
        this.contourToColorPicker.Location = new System.Drawing.Point(160, 38);
        this.contourToColorPicker.Name = "contourToColorPicker";
        this.contourToColorPicker.SetSelectedColor(System.Drawing.Color.Blue);
        this.contourToColorPicker.Size = new System.Drawing.Size(35, 20);
        this.contourToColorPicker.TabIndex = 166;
        this.contourToColorPicker.AddColorChanged(new ItemEventHandler(this.contourToColorPicker_ColorChanged));

        // contourFromColorPicker
        this.contourFromColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.contourFromColorPicker.Enabled = false;
        this.contourFromColorPicker.SetTransparent(true);
        this.contourFromColorPicker.Location = new System.Drawing.Point(120, 38);
        this.contourFromColorPicker.Name = "contourFromColorPicker";
        this.contourFromColorPicker.SetSelectedColor(System.Drawing.Color.Red);
        this.contourFromColorPicker.Size = new System.Drawing.Size(35, 20);
        this.contourFromColorPicker.TabIndex = 167;
        this.contourFromColorPicker.AddColorChanged(new ItemEventHandler(this.contourFromColorPicker_ColorChanged));

        // contourColorPicker
        this.contourColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.contourColorPicker.Enabled = false;
        this.contourColorPicker.SetTransparent(true);
        this.contourColorPicker.Location = new System.Drawing.Point(160, 69);
        this.contourColorPicker.Name = "contourColorPicker";
        this.contourColorPicker.SetSelectedColor(System.Drawing.Color.Black);
        this.contourColorPicker.Size = new System.Drawing.Size(35, 20);
        this.contourColorPicker.TabIndex = 146;

        // contourColorCountSpinner
        this.contourColorCountSpinner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.contourColorCountSpinner.BackColor = System.Drawing.SystemColors.Window;
        this.contourColorCountSpinner.Location = new System.Drawing.Point(120, 131);
        this.contourColorCountSpinner.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.contourColorCountSpinner.Name = "contourColorCountSpinner";
        this.contourColorCountSpinner.Size = new System.Drawing.Size(75, 20);
        this.contourColorCountSpinner.TabIndex = 151;
        this.contourColorCountSpinner.Value = new decimal(new int[] { 100, 0, 0, 0 });

        // frmMenuSettings
        this.AcceptButton = this.acceptButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(234, 451);
        this.Controls.Add(this.tabControl2);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.btn1);
        this.Controls.Add(this.iconPictureBox);
        this.Controls.Add(this.label11);
        this.Controls.Add(this.acceptButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.nameLabel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmMenuSettings";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Text = "Custom Color Range";
        this.Load += new System.EventHandler(this.Form_MenuSettings_Load);
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGridMinValue)).EndInit();
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudVectorInterval)).EndInit();
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGridInterval)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudContourMinValue)).EndInit();
        this.tabControl2.ResumeLayout(false);
        this.tabPage4.ResumeLayout(false);
        this.tabPage4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGridValueNumberColors)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vectorColorCountSpinner)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.contourColorCountSpinner)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }


    private MainForm mainForm;
    /// <summary>
    /// Edited in place by the handlers and acceptButton_Click, not through a copy.
    /// </summary>
    private Catalog catalog;
    /// <summary>
    /// The slot in ItemEditorForm.CurrentItems that acceptButton_Click writes the catalog into.
    /// </summary>
    private int index;
    /// <summary>
    /// Read once in Load to place the form, so it must be set before the form is shown.
    /// </summary>
    public Point WindowLocation;
    private System.ComponentModel.IContainer components;
    private ColorPicker2 contourColorPicker;
    private Label label1;
    internal CheckBox ContourManualSubdivisionCheck;
    private Label label10;
    internal ComboBox KindCombo;
    internal ComboBox ContourScaleCombo;
    private Label label5;
    internal CheckBox OverrideMinCheck;
    internal CheckBox ContourLegendCheck;
    private Label label9;
    internal TextBox MinValueBox;
    private Label label7;
    internal TextBox MaxValueBox;
    internal CheckBox OverrideMaxCheck;
    private Button acceptButton;
    private Button cancelButton;
    private Label label11;
    private Label nameLabel;
    private PictureBox iconPictureBox;
    private Button btn1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private Label label13;
    private Label label17;
    private NumericUpDown contourColorCountSpinner;
    private NumericUpDown nudGridInterval;
    private Label label18;
    private NumericUpDown nudVectorInterval;
    internal ComboBox VectorScaleCombo;
    internal CheckBox VectorLegendCheck;
    private TabControl tabControl2;
    private TabPage tabPage4;
    private Label label2;
    private ColorPicker2 gridColorPicker;
    private NumericUpDown nudContourMinValue;
    private ToolTip toolTip;
    private Label label8;
    private NumericUpDown nudGridMinValue;
    private Label label34;
    private Label label6;
    private NumericUpDown nudGridValueNumberColors;
    private Label label3;
    private NumericUpDown vectorColorCountSpinner;
    private Label label15;
    private ColorPicker2 contourFromColorPicker;
    private ColorPicker2 contourToColorPicker;
    private Panel contourGradientPanel;
    private Panel vectorGradientPanel;
    private Label label14;
    private ColorPicker2 vectorToColorPicker;
    private ColorPicker2 vectorFromColorPicker;
}
