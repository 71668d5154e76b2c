/*
 * Integrates two curves taken from a graph pane over a range the user picks, and shows both
 * integrals and their ratio. On Load, the Y values of each curve are copied into float lists. The
 * lookup of the second curve sits inside a try block, so if that curve is missing the form opens
 * with no results instead of failing. Each change to either range box calls UpdateValues, which
 * does nothing until the second list exists.
 */
using Label = System.Windows.Forms.Label;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

public sealed class CurveValueForm : Form
{
    private MainForm        mainForm;
    private GraphPaneState  graphState;
    private List<float>     secondValues;
    private List<float>     firstValues;
    private IContainer      components;
    internal bool           IsReady;
    private TabControl      tabControl;
    private TabPage         tabPage;
    private GroupBox        rangeGroupBox;
    internal NumericUpDown  startNumeric;
    private Label           startLabel;
    internal NumericUpDown  endNumeric;
    private Label           endLabel;
    private GroupBox        resultsGroupBox;
    private Label           secondUnitLabel;
    private Label           firstUnitLabel;
    private TextBox         firstResultTextBox;
    internal Label          secondResultLabel;
    private TextBox         secondResultTextBox;
    internal Label          firstResultLabel;
    internal Label          ratioLabel;
    public CurveValueForm(MainForm owner, GraphPaneState state)
    {
        InitializeComponent();
        mainForm = owner;
        graphState = state;
    }
    private void CurveValueForm_Load(object sender, EventArgs e)
    {
        // First throws if no curve has this label. Because this call is outside the try block, a
        // missing first curve ends Load with that exception.
        CurveItem curveItem = graphState.Curves.First(curve => curve.Label.Text == ResourceStringCache.GetString(123387881));
        firstValues = new List<float>();
        for (int i = 0; i < curveItem.NPts; i = i + 1)
        {
            // Each point is cast to PointPair and only its Y value is kept, narrowed to float. The
            // X values are not copied, so the integration below relies on the spacing computed
            // there.
            firstValues.Add((float)((PointPair)curveItem[i]).Y);
        }
        try
        {
            CurveItem curveItem2 = Enumerable.First<CurveItem>(graphState.Curves, (CurveItem curve) => curve.Label.Text == ResourceStringCache.GetString(123374188));
            secondValues = new List<float>();
            for (int i = 0; i < curveItem2.NPts; i = i + 1)
            {
                secondValues.Add((float)((PointPair)curveItem2[i]).Y);
            }
            UpdateValues();
        }
        catch (Exception)
        {
        }
    }
    private void UpdateValues()
    {
        // This guard covers range changes made before Load has filled both lists, and a second
        // curve that was not found.
        if (secondValues == null)
        {
            return;
        }
        // This is the sample spacing shared by both integrations. For example, if Maximum is 10,
        // Minimum is 0 and Count2 is 1000, the spacing is 0.01.
        float num = (Paths.Maximum - Paths.Minimum) / Paths.Count2;
        float num2 = SignalMath.IntegrateBetweenInclusive(secondValues, num, (float)startNumeric.Value, (float)endNumeric.Value);
        float num3 = SignalMath.IntegrateBetweenInclusive(firstValues, num, (float)startNumeric.Value, (float)endNumeric.Value);
        secondResultTextBox.Text = num2.ToString(ResourceStringCache.GetString(123373074));
        firstResultTextBox.Text = num3.ToString(ResourceStringCache.GetString(123373074));
        // The ratio is the first integral divided by the second. Because this is float division, a
        // zero second integral gives infinity or NaN instead of throwing.
        ratioLabel.Text = (num3 / num2).ToString(ResourceStringCache.GetString(123373074));
    }
    private void startNumeric_ValueChanged(object sender, EventArgs e)
    {
        UpdateValues();
    }
    private void endNumeric_ValueChanged(object sender, EventArgs e)
    {
        UpdateValues();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Sets up the layout. Both range boxes show two decimals from 0 to 10 in steps of 0.01, and
    /// they start at 0.1 and 0.5. Their ValueChanged handlers are attached only after these
    /// starting values are set.
    /// </summary>
    private void InitializeComponent()
    {
        tabControl = new TabControl();
        tabPage = new TabPage();
        rangeGroupBox = new GroupBox();
        startNumeric = new NumericUpDown();
        startLabel = new Label();
        endNumeric = new NumericUpDown();
        endLabel = new Label();
        resultsGroupBox = new GroupBox();
        secondUnitLabel = new Label();
        firstUnitLabel = new Label();
        firstResultTextBox = new TextBox();
        secondResultLabel = new Label();
        secondResultTextBox = new TextBox();
        firstResultLabel = new Label();
        ratioLabel = new Label();
        tabControl.SuspendLayout();
        tabPage.SuspendLayout();
        rangeGroupBox.SuspendLayout();
        startNumeric.BeginInit();
        endNumeric.BeginInit();
        resultsGroupBox.SuspendLayout();
        SuspendLayout();
        tabControl.Controls.Add(tabPage);
        tabControl.Location = new Point(12, 12);
        tabControl.Name = ResourceStringCache.GetString(123387063);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new Size(464, 124);
        tabControl.TabIndex = 20;
        tabPage.Controls.Add(rangeGroupBox);
        tabPage.Controls.Add(resultsGroupBox);
        tabPage.Controls.Add(ratioLabel);
        tabPage.Location = new Point(4, 22);
        tabPage.Name = ResourceStringCache.GetString(123387672);
        tabPage.Padding = new Padding(3);
        tabPage.Size = new Size(456, 98);
        tabPage.TabIndex = 0;
        tabPage.Text = ResourceStringCache.GetString(123373097);
        tabPage.UseVisualStyleBackColor = true;
        rangeGroupBox.Controls.Add(startNumeric);
        rangeGroupBox.Controls.Add(startLabel);
        rangeGroupBox.Controls.Add(endNumeric);
        rangeGroupBox.Controls.Add(endLabel);
        rangeGroupBox.Location = new Point(222, 6);
        rangeGroupBox.Name = ResourceStringCache.GetString(123373095);
        rangeGroupBox.Size = new Size(130, 85);
        rangeGroupBox.TabIndex = 3;
        rangeGroupBox.TabStop = false;
        rangeGroupBox.Text = ResourceStringCache.GetString(123373111);
        startNumeric.DecimalPlaces = 2;
        startNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        startNumeric.Location = new Point(49, 27);
        startNumeric.Maximum = new decimal(new int[]
        {
            10,
            0,
            0,
            0
        });
        startNumeric.Name = ResourceStringCache.GetString(123373278);
        startNumeric.Size = new Size(70, 20);
        startNumeric.TabIndex = 0;
        startNumeric.TextAlign = HorizontalAlignment.Center;
        startNumeric.Value = new decimal(new int[]
        {
            1,
            0,
            0,
            65536
        });
        startNumeric.ValueChanged += startNumeric_ValueChanged;
        startLabel.AutoSize = true;
        startLabel.Location = new Point(14, 31);
        startLabel.Name = ResourceStringCache.GetString(123384058);
        startLabel.Size = new Size(29, 13);
        startLabel.TabIndex = 14;
        startLabel.Text = ResourceStringCache.GetString(123373294);
        endNumeric.DecimalPlaces = 2;
        endNumeric.Increment = new decimal(new int[]
        {
            1,
            0,
            0,
            131072
        });
        endNumeric.Location = new Point(49, 54);
        endNumeric.Maximum = new decimal(new int[]
        {
            10,
            0,
            0,
            0
        });
        endNumeric.Name = ResourceStringCache.GetString(123373307);
        endNumeric.Size = new Size(70, 20);
        endNumeric.TabIndex = 1;
        endNumeric.TextAlign = HorizontalAlignment.Center;
        endNumeric.Value = new decimal(new int[]
        {
            5,
            0,
            0,
            65536
        });
        endNumeric.ValueChanged += endNumeric_ValueChanged;
        endLabel.AutoSize = true;
        endLabel.Location = new Point(14, 58);
        endLabel.Name = ResourceStringCache.GetString(123387478);
        endLabel.Size = new Size(29, 13);
        endLabel.TabIndex = 16;
        endLabel.Text = ResourceStringCache.GetString(123373195);
        resultsGroupBox.Controls.Add(secondUnitLabel);
        resultsGroupBox.Controls.Add(firstUnitLabel);
        resultsGroupBox.Controls.Add(firstResultTextBox);
        resultsGroupBox.Controls.Add(secondResultLabel);
        resultsGroupBox.Controls.Add(secondResultTextBox);
        resultsGroupBox.Controls.Add(firstResultLabel);
        resultsGroupBox.Location = new Point(6, 6);
        resultsGroupBox.Name = ResourceStringCache.GetString(123373184);
        resultsGroupBox.Size = new Size(210, 85);
        resultsGroupBox.TabIndex = 4;
        resultsGroupBox.TabStop = false;
        resultsGroupBox.Text = ResourceStringCache.GetString(123373200);
        secondUnitLabel.AutoSize = true;
        secondUnitLabel.Location = new Point(166, 56);
        secondUnitLabel.Name = ResourceStringCache.GetString(123387119);
        secondUnitLabel.Size = new Size(34, 13);
        secondUnitLabel.TabIndex = 131;
        secondUnitLabel.Text = ResourceStringCache.GetString(123373247);
        firstUnitLabel.AutoSize = true;
        firstUnitLabel.Location = new Point(166, 30);
        firstUnitLabel.Name = ResourceStringCache.GetString(123373387);
        firstUnitLabel.Size = new Size(34, 13);
        firstUnitLabel.TabIndex = 130;
        firstUnitLabel.Text = ResourceStringCache.GetString(123373247);
        firstResultTextBox.Location = new Point(90, 27);
        firstResultTextBox.Name = ResourceStringCache.GetString(123373382);
        firstResultTextBox.ReadOnly = true;
        firstResultTextBox.Size = new Size(70, 20);
        firstResultTextBox.TabIndex = 3;
        firstResultTextBox.TextAlign = HorizontalAlignment.Center;
        secondResultLabel.AutoSize = true;
        secondResultLabel.Location = new Point(17, 56);
        secondResultLabel.Name = ResourceStringCache.GetString(123384019);
        secondResultLabel.Size = new Size(57, 13);
        secondResultLabel.TabIndex = 21;
        secondResultLabel.Text = ResourceStringCache.GetString(123373396);
        secondResultTextBox.Location = new Point(90, 53);
        secondResultTextBox.Name = ResourceStringCache.GetString(123373434);
        secondResultTextBox.ReadOnly = true;
        secondResultTextBox.Size = new Size(70, 20);
        secondResultTextBox.TabIndex = 2;
        secondResultTextBox.TextAlign = HorizontalAlignment.Center;
        firstResultLabel.AutoSize = true;
        firstResultLabel.Location = new Point(17, 30);
        firstResultLabel.Name = ResourceStringCache.GetString(123384000);
        firstResultLabel.Size = new Size(65, 13);
        firstResultLabel.TabIndex = 19;
        firstResultLabel.Text = ResourceStringCache.GetString(123373321);
        ratioLabel.AutoSize = true;
        ratioLabel.Font = new Font(ResourceStringCache.GetString(123384327), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        ratioLabel.Location = new Point(383, 45);
        ratioLabel.Name = ResourceStringCache.GetString(123373342);
        ratioLabel.Size = new Size(21, 20);
        ratioLabel.TabIndex = 5;
        ratioLabel.Text = ResourceStringCache.GetString(123373359);
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(487, 147);
        Controls.Add(tabControl);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123373350);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123373511);
        Load += CurveValueForm_Load;
        tabControl.ResumeLayout(false);
        tabPage.ResumeLayout(false);
        tabPage.PerformLayout();
        rangeGroupBox.ResumeLayout(false);
        rangeGroupBox.PerformLayout();
        startNumeric.EndInit();
        endNumeric.EndInit();
        resultsGroupBox.ResumeLayout(false);
        resultsGroupBox.PerformLayout();
        ResumeLayout(false);
    }
}
