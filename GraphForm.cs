/*
 * Shows one SeriesSettings dataset on a ZedGraph chart in nine views, each pairing an x buffer
 * (Buffer1, Buffer2 or Buffer3) with a y buffer for the primary or the secondary channel. The
 * caller must assign Dataset between the constructor and Load, because Load reads it at once and
 * no handler checks it for null. The channel and view radio handlers redraw the chart and fill the
 * status strip with the largest-magnitude value and its x position. RefreshView replays whichever
 * view is checked after the data changes. Scaling, renaming, detrending, importing and clearing
 * write straight into Dataset, and most of these steps then call SignalMath.ProcessSignal so the
 * derived buffers follow; CornerA.Y equal to zero is read throughout as "no secondary channel".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

public sealed partial class GraphForm : Form
{
    /// <summary>
    /// Owner passed to the constructor; Load reads its HardwareFault flag, and it is handed on to
    /// the curve-data and results dialogs.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// Every edit on this form is written into this object; it has to be set before Load runs.
    /// </summary>
    public SeriesSettings Dataset;
    /// <summary>
    /// Buffer4 and Buffer13 as they were before the last detrend; the detrend handler puts them
    /// back when the box is cleared.
    /// </summary>
    private List<float> originalPrimary;
    private List<float> originalSecondary;
    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose; the context menu strip graphMenu is
    /// registered with it.
    /// </summary>
    private IContainer components;
    internal string PrimaryCaption, SecondaryCaption, AxisCaption, FooterCaption;
    public double DefaultScale;
    public string FileName;
    public string DataSource;
    public int FirstIndex, LastIndex;
    public float Threshold;
    public int StartCount, EndCount;
    public bool ShowMarkers, ShowLegend, UseAverage, IsDirty;
    public string NoteText;
    public int PointCount, BinCount, Precision, Offset;
    public bool IsLocked;
    public string UnitX, UnitY;
    public int MinIndex, MaxIndex;
    public decimal Tolerance;
    public string Prefix, Suffix;
    public int GridRows, GridColumns;
    public decimal StepSize;
    private GroupBox scaleGroup;
    private Label scaleLabel;
    private GroupBox viewGroup;
    private RadioButton radioTime2;
    private RadioButton radioTime3;
    private TabPage graphPage;
    private RadioButton radioFreq2;
    private RadioButton radioFreq1;
    private RadioButton radioFreq3;
    private RadioButton radioSpectrum2;
    internal ZedGraphControl graphControl;
    internal TabControl mainTabs;
    internal RadioButton radioRaw;
    private ContextMenuStrip graphMenu;
    private ToolStripMenuItem graphMenuItem;
    private RadioButton radioSpectrum1;
    internal TextBox editTextBox;
    private Label captionLabel;
    internal NumericUpDown valueInput;
    private RadioButton radioPrimary;
    private RadioButton radioSecondary;
    private ToolStripStatusLabel statusCaption1;
    private ToolStripStatusLabel statusCaption2;
    private ToolStripStatusLabel peakValueLabel;
    private ToolStripStatusLabel peakUnitLabel;
    private ToolStripStatusLabel peakPositionLabel;
    private ToolStripStatusLabel pointLabel;
    private StatusStrip statusStrip;
    private Label infoLabel;
    private Button detailsButton;
    private GroupBox channelGroup;
    private Button closeButton;
    private RadioButton radioPercent;
    private Label detrendLabel;
    private CheckBox detrendCheckBox;
    private Button tableButton;
    private Label tableLabel;
    private Button clearSecondaryButton, importButton;
    /// <summary>
    /// Reused across imports: its TextView is cleared and refilled with each chosen file, so its
    /// Lines property splits that file into lines.
    /// </summary>
    private DataPreview preview = new DataPreview();

    /// <summary>
    /// Leaves Dataset unset, so the caller assigns it before showing the form.
    /// </summary>
    public GraphForm(MainForm owner)
    {
        InitializeComponent();
        mainForm = owner;
    }

    /// <summary>
    /// Styles the chart, loads the primary channel, recomputes the derived data, then sets which
    /// secondary-channel controls can be used.
    /// </summary>
    private void GraphForm_Load(object sender, EventArgs e)
    {
        // The axis titles set here use the same strings as the raw view, which LoadPrimary selects
        // below.
        ChartStyler.ApplyChartStyle(graphControl, 0, false);
        graphControl.GraphPane.Title.IsVisible = false;
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
        // A MaxGrace of 0 ends the x axis at the last data point instead of leaving a margin.
        graphControl.GraphPane.XAxis.Scale.MaxGrace = 0;
        // LoadPrimary comes first because setting valueInput there can rescale Buffer4 through
        // ValueInput_ValueChanged; ProcessSignal then works on the final data.
        LoadPrimary();
        SignalMath.ProcessSignal(Dataset);
        // With a hardware fault all three secondary controls are disabled, and the early return
        // skips the checks below so the clear button stays off.
        if (mainForm.HardwareFault)
        {
            radioSecondary.Enabled = false;
            importButton.Enabled = false;
            clearSecondaryButton.Enabled = false;

            return;
        }
        // A zero secondary peak means there is nothing to clear; the next test is its exact
        // complement, so exactly one of the two branches runs.
        if (Dataset.CornerA.Y == 0)
        {
            clearSecondaryButton.Enabled = false;
        }
        if (Dataset.CornerA.Y != 0)
        {
            clearSecondaryButton.Enabled = true;
        }
    }

    /// <summary>
    /// ZedGraph raises this while it builds its context menu; the menu it built is passed on for
    /// editing.
    /// </summary>
    private void GraphControl_ContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip, System.Drawing.Point mousePoint, ZedGraphControl.ContextMenuObjectState objectState)
    {
        BuildContextMenu(menuStrip);
    }

    /// <summary>
    /// Removes up to three items found by their Tag strings, then appends three items of this
    /// form's own.
    /// </summary>
    private void BuildContextMenu(ContextMenuStrip menuStrip)
    {
        // Each loop removes at most one matching item and breaks at once, because changing Items
        // while foreach is still enumerating it throws. Every item is cast to ToolStripMenuItem.
        foreach (ToolStripMenuItem item in menuStrip.Items)
        {
            if ((string)item.Tag == ResourceStringCache.GetString(123374187))
            {
                menuStrip.Items.Remove(item);

                break;
            }
        }

        foreach (ToolStripMenuItem item in menuStrip.Items)
        {
            if ((string)item.Tag == ResourceStringCache.GetString(123374182))
            {
                menuStrip.Items.Remove(item);

                break;
            }
        }

        foreach (ToolStripMenuItem item in menuStrip.Items)
        {
            if ((string)item.Tag == ResourceStringCache.GetString(123374199))
            {
                menuStrip.Items.Remove(item);

                break;
            }
        }

        {
            // This item and the settings item are enabled only when the form is not maximized.
            ToolStripMenuItem curveDataItem;
            curveDataItem = new ToolStripMenuItem();
            curveDataItem.Name = ResourceStringCache.GetString(123374085);
            curveDataItem.Tag = ResourceStringCache.GetString(123374100);
            curveDataItem.Text = ResourceStringCache.GetString(123374138);
            curveDataItem.Click += ShowCurveData_Click;
            if (WindowState == FormWindowState.Maximized)
            {
                curveDataItem.Enabled = false;
            }
            else
            {
                curveDataItem.Enabled = true;
            }
            menuStrip.Items.Add(curveDataItem);
            {
                // Added disabled and with no Click handler.
                ToolStripMenuItem disabledItem;
                disabledItem = new ToolStripMenuItem();
                disabledItem.Name = ResourceStringCache.GetString(123374280);
                disabledItem.Tag = ResourceStringCache.GetString(123374289);
                disabledItem.Text = ResourceStringCache.GetString(123374329);
                disabledItem.Enabled = false;
                menuStrip.Items.Add(disabledItem);
                {
                    ToolStripMenuItem settingsItem;
                    settingsItem = new ToolStripMenuItem();
                    settingsItem.Name = ResourceStringCache.GetString(123374209);
                    settingsItem.Tag = ResourceStringCache.GetString(123374225);
                    settingsItem.Text = ResourceStringCache.GetString(123374240);
                    settingsItem.Click += ShowGraphSettings_Click;
                    if (WindowState == FormWindowState.Maximized)
                    {
                        settingsItem.Enabled = false;
                    }
                    else
                    {
                        settingsItem.Enabled = true;
                    }
                    menuStrip.Items.Add(settingsItem);
                }
            }
        }
    }

    /// <summary>
    /// Opens a modal CurveDataForm over every curve now on the pane, passing ResultKind.Average and
    /// a null last argument. It gets this form's height and is placed 2 pixels right of this form's
    /// right edge, level with its top.
    /// </summary>
    private void ShowCurveData_Click(object sender, EventArgs e)
    {
        CurveDataForm dataForm;
        dataForm = new CurveDataForm(mainForm, graphControl.GraphPane.CurveList, ResultKind.Average, null);
        dataForm.Height = this.Height;
        dataForm.StartPosition = FormStartPosition.Manual;
        dataForm.Location = new System.Drawing.Point(Location.X + this.Width + 2, Location.Y);
        dataForm.ShowDialog(this);
    }

    /// <summary>
    /// The settings dialog gets this graphControl, so what it changes applies to this chart; it
    /// opens modally at the same spot as the curve-data dialog.
    /// </summary>
    private void ShowGraphSettings_Click(object sender, EventArgs e)
    {
        GraphSettingsForm settingsForm;
        settingsForm = new GraphSettingsForm(graphControl);
        settingsForm.StartPosition = FormStartPosition.Manual;
        settingsForm.Location = new System.Drawing.Point(Location.X + this.Width + 2, Location.Y);
        settingsForm.statusLabel.Text = ResourceStringCache.GetString(123374263);
        settingsForm.ShowDialog(this);
    }

    /// <summary>
    /// Calls the handler of each view radio that is checked; all nine share viewGroup, so one is
    /// checked at a time and the chart is drawn once. The handlers ignore their null sender and
    /// arguments. AxisChange then rescales the axes to the new curve and Invalidate repaints.
    /// </summary>
    private void RefreshView()
    {
        if (radioRaw.Checked)
        {
            RadioRaw_CheckedChanged(null, null);
        }
        if (radioTime2.Checked)
        {
            RadioTime2_CheckedChanged(null, null);
        }
        if (radioTime3.Checked)
        {
            RadioTime3_CheckedChanged(null, null);
        }
        if (radioFreq1.Checked)
        {
            RadioFreq1_CheckedChanged(null, null);
        }
        if (radioFreq2.Checked)
        {
            RadioFreq2_CheckedChanged(null, null);
        }
        if (radioFreq3.Checked)
        {
            RadioFreq3_CheckedChanged(null, null);
        }
        if (radioSpectrum2.Checked)
        {
            RadioSpectrum2_CheckedChanged(null, null);
        }
        if (radioSpectrum1.Checked)
        {
            RadioSpectrum1_CheckedChanged(null, null);
        }
        if (radioPercent.Checked)
        {
            RadioPercent_CheckedChanged(null, null);
        }
        graphControl.GraphPane.AxisChange();
        graphControl.Invalidate();
    }

    /// <summary>
    /// Relies on radioPrimary being checked, as the designer sets it, so that the two events fired
    /// below act on the primary channel.
    /// </summary>
    private void LoadPrimary()
    {
        // Setting Text fires EditTextBox_TextChanged, which writes the same name back into
        // Options.Name.
        editTextBox.Text = Dataset.GetOptions().Name;
        // These references are kept so that clearing the detrend checkbox can put the buffers
        // back. Checking detrend captures them again, so they hold the data as it was just
        // before detrending.
        originalPrimary = Dataset.GetBuffer4();
        originalSecondary = Dataset.GetBuffer13();
        // Setting Value fires ValueInput_ValueChanged only if it differs from the current value.
        // Example: CornerA.X 2.5 with the control at 0 gives a scale of 2.5 / 2.5 = 1, and
        // CornerA.X is recomputed from Buffer4. Values outside -1000..1000 are rejected by
        // NumericUpDown.
        valueInput.Value = (decimal)Dataset.CornerA.X;
        // Checking Raw fires RadioRaw_CheckedChanged, which draws the primary raw curve and fills
        // the peak labels.
        radioRaw.Checked = true;
    }

    /// <summary>
    /// Runs when radioPrimary is checked and also when it is unchecked, so the body is guarded. It
    /// loads the channel's peak and name into the controls, redraws the current view, and allows
    /// the table only when the peak is nonzero.
    /// </summary>
    private void RadioPrimary_CheckedChanged(object sender, EventArgs e)
    {
        if (radioPrimary.Checked)
        {
            valueInput.Value = (decimal)Dataset.CornerA.X;
            editTextBox.Text = Dataset.GetOptions().Name;
            RefreshView();
            if (Dataset.CornerA.X == 0)
            {
                tableButton.Enabled = false;
            }
            else
            {
                tableButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Mirror of the primary handler for the secondary channel, whose name is kept in Options.Value
    /// instead of Options.Name.
    /// </summary>
    private void RadioSecondary_CheckedChanged(object sender, EventArgs e)
    {
        if (radioSecondary.Checked)
        {
            valueInput.Value = (decimal)Dataset.CornerA.Y;
            editTextBox.Text = Dataset.GetOptions().Value;
            RefreshView();
            if (Dataset.CornerA.Y == 0)
            {
                tableButton.Enabled = false;
            }
            else
            {
                tableButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Scales the checked channel so that its largest magnitude becomes the entered value. Example:
    /// Buffer4 [1, -2, 0.5] with CornerA.X 2 and an entry of 3 gives a scale of 1.5, data [1.5, -3,
    /// 0.75] and CornerA.X 3. An entry of -3 gives -1.5, flips the signs, and still stores 3.
    /// </summary>
    private void ValueInput_ValueChanged(object sender, EventArgs e)
    {
        if (radioPrimary.Checked)
        {
            float scaleX = Convert.ToSingle(valueInput.Value) / Dataset.CornerA.X;
            // 0/0 gives NaN and x/0 gives Infinity when the old peak is zero. Mapping either to 0
            // keeps NaN out of the buffer.
            if (float.IsNaN(scaleX) || float.IsInfinity(scaleX))
            {
                scaleX = 0;
            }
            Dataset.SetBuffer4(Dataset.GetBuffer4().Select(value => value * scaleX).ToList());
            // Draws the raw curve against Buffer1 whatever view is selected; the selected view is
            // not replayed here.
            new CurvePlotter2(graphControl, Dataset.GetBuffer1(), Dataset.GetBuffer4());
            // The peak is measured again from the scaled data rather than copied from the control,
            // and the upper dimension's X is kept equal to it.
            Dataset.CornerA.X = Dataset.GetBuffer4().Select(value => Math.Abs(value)).Max();
            Dataset.GetUpperDimension().X = Dataset.CornerA.X;
        }
        if (radioSecondary.Checked)
        {
            float scaleY = Convert.ToSingle(valueInput.Value) / Dataset.CornerA.Y;
            if (float.IsNaN(scaleY) || float.IsInfinity(scaleY))
            {
                scaleY = 0;
            }
            Dataset.SetBuffer13(Dataset.GetBuffer13().Select(value => value * scaleY).ToList());
            new CurvePlotter2(graphControl, Dataset.GetBuffer1(), Dataset.GetBuffer13());
            Dataset.CornerA.Y = Dataset.GetBuffer13().Select(value => Math.Abs(value)).Max();
            Dataset.GetUpperDimension().Y = Dataset.CornerA.Y;
        }
        // Recomputes the derived buffers from the rescaled channel.
        SignalMath.ProcessSignal(Dataset);
    }

    /// <summary>
    /// Stores the text as the name of the checked channel: Options.Name for the primary and
    /// Options.Value for the secondary. Only one branch can apply, because the two radios share
    /// channelGroup.
    /// </summary>
    private void EditTextBox_TextChanged(object sender, EventArgs e)
    {
        if (radioPrimary.Checked)
        {
            Dataset.GetOptions().Name = editTextBox.Text;

            return;
        }
        if (radioSecondary.Checked)
        {
            Dataset.GetOptions().Value = editTextBox.Text;
        }
    }

    /// <summary>
    /// Shows the 1-based index and the X and Y of the point nearest the cursor. Any exception is
    /// swallowed so that mouse movement goes on, and returning false leaves ZedGraph to do its own
    /// mouse handling.
    /// </summary>
    private bool GraphControl_MouseMoveEvent(ZedGraphControl control, MouseEventArgs e)
    {
        try
        {
            CurveItem curve;
            int index;
            graphControl.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out curve, out index);

            if (curve != null)
            {
                pointLabel.Text = ResourceStringCache.GetString(123374403) + (index + 1) + ResourceStringCache.GetString(123374419)
                    + curve.Points[index].X.ToString(ResourceStringCache.GetString(123381830))
                    + ResourceStringCache.GetString(123374446) + curve.Points[index].Y.ToString(ResourceStringCache.GetString(123381830));
            }
        }
        catch (Exception)
        {
        }

        return false;
    }

    /// <summary>
    /// A middle-button double-click undoes zoom and pan by restoring the pane's full scale.
    /// </summary>
    private void GraphControl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Middle)
        {
            GraphPane pane;
            pane = graphControl.GraphPane;
            graphControl.RestoreScale(pane);
        }
    }

    /// <summary>
    /// Pattern shared by the time, frequency and spectrum views: set the axis titles and axis type,
    /// take the y buffer of the checked channel, plot it against the x buffer, then report the
    /// peak. Like every view handler it also runs when its radio is unchecked.
    /// </summary>
    private void RadioRaw_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374146);
        graphControl.GraphPane.XAxis.Type = AxisType.Linear;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer4();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer13();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer1(), values);
        float peak;
        // The peak is the signed value with the largest magnitude. Example: [-3, 2, 1] gives -3.
        // The sort is stable, so on a tie such as -3 and 3 the one that comes first wins.
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        // IndexOf finds the first occurrence of the peak, and the x value at that index is shown
        // as its position.
        position = Dataset.GetBuffer1()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123374459);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374452);
    }

    /// <summary>
    /// Same as the raw view but with Buffer5 or Buffer14 and a different y-axis title.
    /// </summary>
    private void RadioTime2_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374336);
        graphControl.GraphPane.XAxis.Type = AxisType.Linear;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer5();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer14();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer1(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer1()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123374459);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374452);
    }

    /// <summary>
    /// Same as the raw view but with Buffer6 or Buffer15 and its own y-axis title.
    /// </summary>
    private void RadioTime3_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374379);
        graphControl.GraphPane.XAxis.Type = AxisType.Linear;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer6();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer15();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer1(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer1()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123374459);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374452);
    }

    /// <summary>
    /// The frequency views use Buffer2 as x on a logarithmic axis, plot Buffer7 or Buffer16, and
    /// show a different unit string for the peak.
    /// </summary>
    private void RadioFreq1_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123374396);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374529);
        graphControl.GraphPane.XAxis.Type = AxisType.Log;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer7();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer16();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer2(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer2()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123374561);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374452);
    }

    /// <summary>
    /// Frequency view with Buffer8 or Buffer16's neighbour Buffer17 for the secondary channel, and
    /// its own y-axis title.
    /// </summary>
    private void RadioFreq2_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123374396);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374576);
        graphControl.GraphPane.XAxis.Type = AxisType.Log;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer8();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer17();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer2(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer2()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123374561);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374452);
    }

    /// <summary>
    /// Frequency view with Buffer9 or Buffer18 and its own y-axis title.
    /// </summary>
    private void RadioFreq3_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123374396);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123374492);
        graphControl.GraphPane.XAxis.Type = AxisType.Log;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer9();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer18();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer2(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer2()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123374561);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123374452);
    }

    /// <summary>
    /// The spectrum views use Buffer3 as x on a logarithmic axis, with their own unit and position
    /// suffix; this one plots Buffer11 or Buffer20.
    /// </summary>
    private void RadioSpectrum2_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123374524);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123373639);
        graphControl.GraphPane.XAxis.Type = AxisType.Log;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer11();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer20();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer3(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer3()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123373678);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123382005);
    }

    /// <summary>
    /// Spectrum view with Buffer10 or Buffer19 and its own y-axis title.
    /// </summary>
    private void RadioSpectrum1_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123374524);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123373682);
        graphControl.GraphPane.XAxis.Type = AxisType.Log;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.GetBuffer10();
        }
        if (radioSecondary.Checked)
        {
            values = Dataset.GetBuffer19();
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer3(), values);
        float peak;
        peak = values.OrderByDescending(value => Math.Abs(value)).FirstOrDefault();
        float position;
        position = Dataset.GetBuffer3()[values.IndexOf(peak)];
        peakValueLabel.Text = peak.ToString(ResourceStringCache.GetString(123381830));
        peakUnitLabel.Text = ResourceStringCache.GetString(123373678);
        peakPositionLabel.Text = position.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123382005);
    }

    /// <summary>
    /// Plots Samples or Weights times 100 against Buffer1, so 0.25 becomes 25. Instead of a peak,
    /// the status strip shows Anchor2 minus Anchor1 as the value and the two anchors as the span;
    /// with else-if only the checked channel is used.
    /// </summary>
    private void RadioPercent_CheckedChanged(object sender, EventArgs e)
    {
        graphControl.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123371830);
        graphControl.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123373594);
        graphControl.GraphPane.XAxis.Type = AxisType.Linear;
        graphControl.GraphPane.XAxis.Scale.MaxGrace = 0;
        List<float> values;
        values = new List<float>();
        if (radioPrimary.Checked)
        {
            values = Dataset.Samples.Select(value => value * 100f).ToList();
            peakValueLabel.Text = (Dataset.Anchor2.X - Dataset.Anchor1.X).ToString(ResourceStringCache.GetString(123381830));
            peakUnitLabel.Text = ResourceStringCache.GetString(123374459);
            peakPositionLabel.Text = Dataset.Anchor1.X.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123373600) + Dataset.Anchor2.X.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123373616);
        }
        else if (radioSecondary.Checked)
        {
            values = Dataset.Weights.Select(value => value * 100f).ToList();
            peakValueLabel.Text = (Dataset.Anchor2.Y - Dataset.Anchor1.Y).ToString(ResourceStringCache.GetString(123381830));
            peakUnitLabel.Text = ResourceStringCache.GetString(123374459);
            peakPositionLabel.Text = Dataset.Anchor1.Y.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123373600) + Dataset.Anchor2.Y.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123373616);
        }
        new CurvePlotter2(graphControl, Dataset.GetBuffer1(), values);
    }

    /// <summary>
    /// Opens a modal table of the data shown in the current view for the checked channel.
    /// Time-based views pass GetLeftCount and the threshold text; frequency and spectrum views pass
    /// the y buffer's own Count and an empty string. The button is enabled only when the channel's
    /// peak is nonzero.
    /// </summary>
    private void TableButton_Click(object sender, EventArgs e)
    {
        ValueTableForm tableForm;
        tableForm = null;
        if (radioPrimary.Checked)
        {
            if (radioRaw.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), Dataset.GetBuffer4(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetLeftCount(), ResourceStringCache.GetString(123373779) + Dataset.GetThreshold() + ResourceStringCache.GetString(123372515), ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
            else if (radioTime2.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), Dataset.GetBuffer5(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetLeftCount(), ResourceStringCache.GetString(123373779) + Dataset.GetThreshold() + ResourceStringCache.GetString(123372515), ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
            else if (radioTime3.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), Dataset.GetBuffer6(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetLeftCount(), ResourceStringCache.GetString(123373779) + Dataset.GetThreshold() + ResourceStringCache.GetString(123372515), ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
            else if (radioFreq1.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer2(), Dataset.GetBuffer7(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer7().Count, string.Empty, ResourceStringCache.GetString(123373794), ResourceStringCache.GetString(123372088));
            }
            else if (radioFreq2.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer2(), Dataset.GetBuffer8(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer8().Count, string.Empty, ResourceStringCache.GetString(123373794), ResourceStringCache.GetString(123372088));
            }
            else if (radioFreq3.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer2(), Dataset.GetBuffer9(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer9().Count, string.Empty, ResourceStringCache.GetString(123373794), ResourceStringCache.GetString(123372088));
            }
            else if (radioSpectrum1.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer3(), Dataset.GetBuffer10(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer10().Count, string.Empty, ResourceStringCache.GetString(123373821), ResourceStringCache.GetString(123372088));
            }
            else if (radioSpectrum2.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer3(), Dataset.GetBuffer11(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer11().Count, string.Empty, ResourceStringCache.GetString(123373821), ResourceStringCache.GetString(123372088));
            }
            else if (radioPercent.Checked)
            {
                // The percent table scales a new list by 100, the same way the percent plot does,
                // so Samples is left unchanged.
                List<float> primaryPercent;
                primaryPercent = new List<float>();
                foreach (float item in Dataset.Samples)
                {
                    primaryPercent.Add(item * 100);
                }
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), primaryPercent, ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + primaryPercent.Count, string.Empty, ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
        }
        // Mirrors the primary block with Buffer13 to Buffer20 and with Weights for the percent
        // view.
        if (radioSecondary.Checked)
        {
            if (radioRaw.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), Dataset.GetBuffer13(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetLeftCount(), ResourceStringCache.GetString(123373779) + Dataset.GetThreshold() + ResourceStringCache.GetString(123372515), ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
            else if (radioTime2.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), Dataset.GetBuffer14(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetLeftCount(), ResourceStringCache.GetString(123373779) + Dataset.GetThreshold() + ResourceStringCache.GetString(123372515), ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
            else if (radioTime3.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), Dataset.GetBuffer15(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetLeftCount(), ResourceStringCache.GetString(123373779) + Dataset.GetThreshold() + ResourceStringCache.GetString(123372515), ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
            else if (radioFreq1.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer2(), Dataset.GetBuffer16(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer16().Count, string.Empty, ResourceStringCache.GetString(123373794), ResourceStringCache.GetString(123372088));
            }
            else if (radioFreq2.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer2(), Dataset.GetBuffer17(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer17().Count, string.Empty, ResourceStringCache.GetString(123373794), ResourceStringCache.GetString(123372088));
            }
            else if (radioFreq3.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer2(), Dataset.GetBuffer18(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer18().Count, string.Empty, ResourceStringCache.GetString(123373794), ResourceStringCache.GetString(123372088));
            }
            else if (radioSpectrum1.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer3(), Dataset.GetBuffer19(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer19().Count, string.Empty, ResourceStringCache.GetString(123373821), ResourceStringCache.GetString(123372088));
            }
            else if (radioSpectrum2.Checked)
            {
                tableForm = new ValueTableForm(Dataset.GetBuffer3(), Dataset.GetBuffer20(), ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + Dataset.GetBuffer20().Count, string.Empty, ResourceStringCache.GetString(123373821), ResourceStringCache.GetString(123372088));
            }
            else if (radioPercent.Checked)
            {
                List<float> secondaryPercent;
                secondaryPercent = new List<float>();
                foreach (float item in Dataset.Weights)
                {
                    secondaryPercent.Add(item * 100);
                }
                tableForm = new ValueTableForm(Dataset.GetBuffer1(), secondaryPercent, ResourceStringCache.GetString(123372331) + Dataset.GetLabel(), ResourceStringCache.GetString(123373763) + secondaryPercent.Count, string.Empty, ResourceStringCache.GetString(123386673), ResourceStringCache.GetString(123372088));
            }
        }
        // Placed 2 pixels right of this form's right edge and given this form's height, like the
        // other side dialogs.
        tableForm.FormLocation = new System.Drawing.Point(Location.X + this.Width + 2, Location.Y);
        tableForm.Height = this.Height;
        tableForm.ShowDialog(this);
    }

    /// <summary>
    /// Opens the results dialog for the whole dataset, next to this form and modally.
    /// </summary>
    private void DetailsButton_Click(object sender, EventArgs e)
    {
        ResultsForm infoForm;
        infoForm = new ResultsForm(mainForm, Dataset);
        infoForm.FormLocation = new System.Drawing.Point(Location.X + this.Width + 2, Location.Y);
        infoForm.ShowDialog(this);
    }

    /// <summary>
    /// Detrending replaces a channel with its residuals after a cubic fit against time. Unchecking
    /// restores the lists captured when detrend was checked. Channels with a zero peak are skipped.
    /// </summary>
    private void DetrendCheckBox_CheckedChanged(object sender, EventArgs e)
    {

        if (detrendCheckBox.Checked)
        {
            // These are captured just before they are replaced, so clearing the box restores the
            // data with any scaling done so far.
            originalPrimary = Dataset.GetBuffer4();
            originalSecondary = Dataset.GetBuffer13();
            // A zero peak marks a channel as empty, so it is left as it is here and also when
            // restoring below.
            if (Math.Abs(Dataset.CornerA.X) > 0)
            {
                Dataset.SetBuffer4(SignalMath.CubicResiduals(Dataset.GetBuffer1(), Dataset.GetBuffer4()));
            }
            if (Math.Abs(Dataset.CornerA.Y) > 0)
            {
                Dataset.SetBuffer13(SignalMath.CubicResiduals(Dataset.GetBuffer1(), Dataset.GetBuffer13()));
            }
        }
        else
        {
            if (Math.Abs(Dataset.CornerA.X) > 0)
            {
                Dataset.SetBuffer4(originalPrimary);
            }
            if (Math.Abs(Dataset.CornerA.Y) > 0)
            {
                Dataset.SetBuffer13(originalSecondary);
            }
        }
        // Derived buffers follow the changed channels before the checked view is drawn again.
        SignalMath.ProcessSignal(Dataset);
        RefreshView();
    }

    /// <summary>
    /// Picks a file, loads its text into the preview, and opens DataImportForm in AddComponent mode
    /// to add a secondary channel to Dataset. The enabled state of the clear button and the
    /// selected channel then follow CornerA.Y.
    /// </summary>
    private void ImportButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog;
        dialog = new OpenFileDialog();
        dialog.InitialDirectory = ResourceStringCache.GetString(123382590);
        dialog.Filter = ResourceStringCache.GetString(123373709);
        // FilterIndex is 1-based, so this selects the fourth filter pair in the filter string.
        dialog.FilterIndex = 4;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            DataImportForm importForm;
            importForm = new DataImportForm(Dataset, DataImportForm.EditMode.AddComponent);
            importForm.filePath = dialog.FileName;
            preview.TextView.Clear();
            preview.TextView.AppendText(System.IO.File.ReadAllText(dialog.FileName));
            preview.TextView.SelectionStart = 0;
            // The first line is treated as the series name and the rest as samples. Example: a
            // 101-line file gives 100 samples, lowered to the box's Maximum if that is smaller.
            importForm.sampleCountBox.Value = Math.Min((long)preview.TextView.Lines.Length - 1, importForm.sampleCountBox.Maximum);
            // The time step is taken from the dataset's current threshold.
            importForm.timeStepBox.Value = Convert.ToDecimal(Dataset.GetThreshold());
            importForm.seriesNameBox.Text = preview.TextView.Lines[0];
            importForm.tabs.SelectedIndex = 0;
            importForm.ShowDialog(this);
            // After the dialog closes, a nonzero CornerA.Y means a secondary channel was added.
            // Checking radioSecondary then fires its handler, which shows the new channel.
            if (Dataset.CornerA.Y == 0)
            {
                clearSecondaryButton.Enabled = false;
            }
            if (Dataset.CornerA.Y != 0)
            {
                radioSecondary.Checked = true;
                clearSecondaryButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// After a Yes answer, resets the secondary channel to the empty state the rest of the form
    /// tests for.
    /// </summary>
    private void ClearSecondaryButton_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(ResourceStringCache.GetString(123373951), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Switching to primary first runs the primary handler, so the view no longer shows the
            // channel that is about to be zeroed.
            radioPrimary.Checked = true;
            // The secondary name falls back to the primary channel's name.
            Dataset.GetOptions().Value = Dataset.GetOptions().Name;
            Dataset.GetLowerRange().Column = 1;
            Dataset.GetUpperRange().Column = 2;
            Dataset.GetLowerDimension().Y = 1;
            Dataset.GetUpperDimension().Y = 0;
            // A zero CornerA.Y is what Load, the import handler, detrending and the table button
            // check for to treat the secondary channel as absent.
            Dataset.CornerA.Y = 0;
            // Buffer13 to Buffer21 each become a list of GetLeftCount zeros; for example, a count
            // of 500 gives 500 zeros per buffer.
            Dataset.SetBuffer13(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer14(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer15(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer16(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer17(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer18(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer19(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer20(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            Dataset.SetBuffer21(Enumerable.Repeat(0f, Dataset.GetLeftCount()).ToList());
            clearSecondaryButton.Enabled = false;
        }
    }

    /// <summary>
    /// Also reached with Esc, because the designer makes closeButton the form's CancelButton.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }
}
