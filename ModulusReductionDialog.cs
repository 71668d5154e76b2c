/*
 * Lets the user keep a soil curve as explicit points computed from a parameterised formula, or
 * switch it to a model kind, for one of four formula families picked by the caller's index. The
 * constructor copies the stored parameters into the one visible tab. While the current curve's
 * kind is Default, every parameter change recomputes modulus and damping at nineteen fixed strains
 * and sends them to the static MainForm for plotting. Toggling a model radio button instead
 * changes the curve kind and dims the graph. OK writes the tab's values back into
 * MainForm.CurrentCurve. Cancel or any other close asks MainForm to restore the original curve,
 * and the curveSettled flag stops that from running twice.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

///<summary>Dialog for choosing and parameterising a modulus reduction and damping model of a soil curve.</summary>
public sealed class ModulusReductionDialog: Form
{
    /// <summary>
    /// Must be assigned before the dialog is constructed, because the constructor and every handler
    /// reach the curve, graph and name box through it. The update methods test
    /// MainForm.CurrentCurve, not the curve passed to the constructor.
    /// </summary>
    public static CurveEditorForm MainForm;
    /// <summary>
    /// Three parallel arrays indexed alike. The strain grid is filled once in the constructor. The
    /// other two are overwritten in place by every recompute and handed to LoadCurveFromArrays each
    /// time.
    /// </summary>
    float[] strainLevels, modulusValues, dampingValues;
    private  System.ComponentModel.IContainer components=null;
    NumericUpDown stokoeUpperLimitUpDown;
    NumericUpDown stokoeLowerLimitUpDown;
    NumericUpDown stokoeCoefficientAUpDown;
    NumericUpDown stokoeCoefficientBUpDown;
    NumericUpDown stokoeSampleCountUpDown;
    Label stokoeLowerLimitLabel;
    Label stokoeCoefficientALabel;
    Label stokoeCoefficientBLabel;
    Label stokoeSampleCountLabel;
    Button okButton;
    Button cancelButton;
    TabControl modelTabControl;
    TabPage sandTabPage;
    TabPage stokoeTabPage;
    TabPage rollinsTabPage;
    RadioButton stokoeDefaultRadioButton;
    RadioButton stokoeModelRadioButton;
    RadioButton sandDefaultRadioButton;
    RadioButton sandModelRadioButton;
    NumericUpDown sandUpperLimitUpDown;
    Label sandSampleCountLabel;
    NumericUpDown sandSampleCountUpDown;
    NumericUpDown rollinsCoefficientCUpDown;
    RadioButton rollinsDefaultRadioButton;
    RadioButton rollinsModelRadioButton;
    NumericUpDown rollinsUpperLimitUpDown;
    Label rollinsCoefficientCLabel;
    ToolTip toolTip;
    TabPage menqTabPage;
    RadioButton menqModelRadioButton;
    NumericUpDown menqUpperLimitUpDown;
    Label menqCoefficientDLabel;
    Label menqSampleCountLabel;
    NumericUpDown menqCoefficientCUpDown;
    Label menqCoefficientCLabel;
    NumericUpDown menqCoefficientDUpDown;
    NumericUpDown menqSampleCountUpDown;
    RadioButton menqDefaultRadioButton;
    /// <summary>
    /// Set once OK or Cancel has dealt with the curve, so OnFormClosing does not restore it a
    /// second time.
    /// </summary>
    bool curveSettled;

    public ModulusReductionDialog(SoilCurve curve, int modelIndex)
    {
        InitializeComponent();
        // The designer caps these boxes at 1000. NumericUpDown throws when Value is set outside
        // its range, so the cap is raised before the Value assignments below; otherwise a stored
        // limit above 1000000 (shown as over 1000) would be rejected.
        sandUpperLimitUpDown.Maximum = decimal.MaxValue;
        stokoeUpperLimitUpDown.Maximum = decimal.MaxValue;
        rollinsUpperLimitUpDown.Maximum = decimal.MaxValue;
        menqUpperLimitUpDown.Maximum = decimal.MaxValue;
        // Nineteen slots, matching the strain values assigned below; each update loop is bounded
        // by strainLevels.Count(), so it fills every slot.
        strainLevels = new float[19];
        modulusValues = new float[19];
        dampingValues = new float[19];
        // Quarter-decade steps, each value about 10^0.25 = 1.78 times the one before, giving four
        // points per decade from 1.0e-4 up to 3.16.
        strainLevels[0] = 1.0e-4f;
        strainLevels[1] = 1.78e-4f;
        strainLevels[2] = 3.16e-4f;
        strainLevels[3] = 5.62e-4f;
        strainLevels[4] = 1.0e-3f;
        strainLevels[5] = 1.78e-3f;
        strainLevels[6] = 3.16e-3f;
        strainLevels[7] = 5.62e-3f;
        strainLevels[8] = 1.0e-2f;
        strainLevels[9] = 1.78e-2f;
        strainLevels[10] = 3.16e-2f;
        strainLevels[11] = 5.62e-2f;
        strainLevels[12] = 1.0e-1f;
        strainLevels[13] = 1.78e-1f;
        strainLevels[14] = 3.16e-1f;
        strainLevels[15] = 5.62e-1f;
        strainLevels[16] = 1.0e0f;
        strainLevels[17] = 1.78e0f;
        strainLevels[18] = 3.16e0f;

        // The boxes show the upper limit divided by 1000, and their minimum is 1. Any stored limit
        // under 1000 is therefore reset to 200000, which shows as 200. Example: 150000 shows as
        // 150, and OK stores 150 * 1000 = 150000 again.
        if (curve.upperLimit / 1000 < 1)
            curve.upperLimit = 200000;
        // show only the tab of the requested model; the pages are walked in a copy, so removing one
        // skips no other
        foreach (TabPage page in new System.Collections.ArrayList(modelTabControl.TabPages))
            modelTabControl.TabPages.Remove(page);
        // Index 0 to 3 selects sandTabPage, stokoeTabPage, rollinsTabPage or menqTabPage in turn;
        // any other index leaves the tab control with no page.
        if (modelIndex == 0)
        {
            modelTabControl.TabPages.Add(sandTabPage);
            // Checking the model button raises its CheckedChanged handler, which sets
            // CurrentCurve.modelKind to that model and dims the graph. Setting false on a button
            // that starts unchecked raises no event.
            if (curve.modelKind != SoilCurve.SoilModelKind.Default)
                sandModelRadioButton.Checked = true;
            else
                sandModelRadioButton.Checked = false;
            // Each Value assignment raises ValueChanged, which recomputes the curve when the kind
            // is Default. The explicit update call after them covers the case where no value
            // changed and so no event fired.
            sandUpperLimitUpDown.Value = Convert.ToDecimal(curve.upperLimit / 1000);
            sandSampleCountUpDown.Value = Convert.ToDecimal(curve.sampleCount);
            UpdateSandCurve();
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123343894);
        }
        else if (modelIndex == 1)
        {
            // Same steps as the sand branch, with the five Stokoe parameters.
            modelTabControl.TabPages.Add(stokoeTabPage);
            if (curve.modelKind != SoilCurve.SoilModelKind.Default)
                stokoeModelRadioButton.Checked = true;
            else
                stokoeModelRadioButton.Checked = false;
            stokoeUpperLimitUpDown.Value = Convert.ToDecimal(curve.upperLimit / 1000);
            stokoeLowerLimitUpDown.Value = Convert.ToDecimal(curve.lowerLimit);
            stokoeCoefficientAUpDown.Value = Convert.ToDecimal(curve.coefficientA);
            stokoeCoefficientBUpDown.Value = Convert.ToDecimal(curve.coefficientB);
            stokoeSampleCountUpDown.Value = Convert.ToDecimal(curve.sampleCount);
            UpdateStokoeCurve();
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123343935);
        }
        else if(modelIndex == 2)
        {
            // Same steps with the upper limit and coefficient C only; this family has no sample
            // count box.
            modelTabControl.TabPages.Add(rollinsTabPage);
            if (curve.modelKind != SoilCurve.SoilModelKind.Default)
                rollinsModelRadioButton.Checked = true;
            else
                rollinsModelRadioButton.Checked = false;
            rollinsUpperLimitUpDown.Value = Convert.ToDecimal(curve.upperLimit / 1000);
            rollinsCoefficientCUpDown.Value = Convert.ToDecimal(curve.coefficientC);
            UpdateRollinsCurve();
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344095);
        }
        else if(modelIndex == 3)
        {
            // Same steps with the upper limit, C, D and a sample count.
            modelTabControl.TabPages.Add(menqTabPage);
            if (curve.modelKind != SoilCurve.SoilModelKind.Default)
                menqModelRadioButton.Checked = true;
            else
                menqModelRadioButton.Checked = false;
            menqUpperLimitUpDown.Value = Convert.ToDecimal(curve.upperLimit / 1000);
            menqCoefficientCUpDown.Value = Convert.ToDecimal(curve.coefficientC);
            menqCoefficientDUpDown.Value = Convert.ToDecimal(curve.coefficientD);
            menqSampleCountUpDown.Value = Convert.ToDecimal(curve.sampleCount);
            UpdateMenqCurve();
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344098);
        }
    }

    private void SandModelRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        // The upper limit box can be edited only while the default option is selected.
        sandUpperLimitUpDown.Enabled = !sandModelRadioButton.Checked;
        if (sandModelRadioButton.Checked)
        {
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Darendeli2001SandModel;
            MainForm.SetGraphDimmed(true);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344015);
        }
        else
        {
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
            MainForm.SetGraphDimmed(false);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123343894);
        }
        // Rescales the axes and repaints what is already loaded; no points are recomputed in this
        // handler.
        MainForm.GraphControl.AxisChange();
        MainForm.GraphControl.Invalidate();
    }
    private void SandUpperLimit_ValueChanged(object sender, EventArgs e)
    {
        UpdateSandCurve();
    }
    private void SandSampleCount_ValueChanged(object sender, EventArgs e)
    {
        UpdateSandCurve();
    }
    private void UpdateSandCurve()
    {
        // When a model kind is selected, nothing is computed and the plotted points stay as last
        // loaded.
        if (MainForm.CurrentCurve.modelKind == SoilCurve.SoilModelKind.Default)
        {
            // The box holds thousands, so 200 becomes 200000, the unit that upperLimit stores.
            double upperLimit = Convert.ToDouble(sandUpperLimitUpDown.Value) * 1000;
            int sampleCount = Convert.ToInt32(sandSampleCountUpDown.Value);
            // Each strain's modulus and damping are written straight into the shared arrays
            // through the out parameters.
            for (int i = 0; i < strainLevels.Count(); i++)
                CurveFormulas.ComputeLevelFromLength(upperLimit, sampleCount, strainLevels[i], out modulusValues[i], out dampingValues[i]);
            // Called only after all nineteen slots are filled, so the graph never receives a
            // partly updated curve.
            MainForm.LoadCurveFromArrays(strainLevels, modulusValues, dampingValues);
        }
    }

    private void StokoeModelRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        stokoeUpperLimitUpDown.Enabled = !stokoeModelRadioButton.Checked;
        if (stokoeModelRadioButton.Checked)
        {
            // Same switch as the sand handler, for the Stokoe model kind.
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.DarendeliEStokoe2001Model;
            MainForm.SetGraphDimmed(true);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344032);
        }
        else
        {
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
            MainForm.SetGraphDimmed(false);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123343935);
        }
        MainForm.GraphControl.AxisChange();
        MainForm.GraphControl.Invalidate();
    }
    private void StokoeUpperLimit_ValueChanged(object sender, EventArgs e)
    {
        UpdateStokoeCurve();
    }
    private void StokoeLowerLimit_ValueChanged(object sender, EventArgs e)
    {
        UpdateStokoeCurve();
    }
    private void StokoeCoefficientA_ValueChanged(object sender, EventArgs e)
    {
        UpdateStokoeCurve();
    }
    private void StokoeCoefficientB_ValueChanged(object sender, EventArgs e)
    {
        UpdateStokoeCurve();
    }
    private void StokoeSampleCount_ValueChanged(object sender, EventArgs e)
    {
        UpdateStokoeCurve();
    }
    private void UpdateStokoeCurve()
    {
        if (MainForm.CurrentCurve.modelKind == SoilCurve.SoilModelKind.Default)
        {
            // The sample count comes from a box whose minimum is 1, so the formula always receives
            // at least 1.
            double upperLimit = Convert.ToDouble(stokoeUpperLimitUpDown.Value) * 1000;
            double coefficientA = Convert.ToDouble(stokoeCoefficientAUpDown.Value);
            double lowerLimit = Convert.ToDouble(stokoeLowerLimitUpDown.Value);
            double coefficientB = Convert.ToDouble(stokoeCoefficientBUpDown.Value);
            int sampleCount = Convert.ToInt32(stokoeSampleCountUpDown.Value);
            for (int i = 0; i < strainLevels.Count(); i++)
                CurveFormulas.ComputeSlopeWithCount(lowerLimit, upperLimit, coefficientB, coefficientA, sampleCount, strainLevels[i], out modulusValues[i], out dampingValues[i]);
            MainForm.LoadCurveFromArrays(strainLevels, modulusValues, dampingValues);
        }
    }

    private void RollinsModelRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        rollinsUpperLimitUpDown.Enabled = !rollinsModelRadioButton.Checked;
        if (rollinsModelRadioButton.Checked)
        {
            // Same switch as the sand handler, for the Rollins model kind.
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Rollins2020Model;
            MainForm.SetGraphDimmed(true);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344208);
        }
        else
        {
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
            MainForm.SetGraphDimmed(false);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344095);
        }
        MainForm.GraphControl.AxisChange();
        MainForm.GraphControl.Invalidate();
    }
    private void RollinsUpperLimit_ValueChanged(object sender, EventArgs e)
    {
        UpdateRollinsCurve();
    }
    private void RollinsCoefficientC_ValueChanged(object sender, EventArgs e)
    {
        UpdateRollinsCurve();
    }
    private void UpdateRollinsCurve()
    {
        if (MainForm.CurrentCurve.modelKind == SoilCurve.SoilModelKind.Default)
        {
            double upperLimit = Convert.ToDouble(rollinsUpperLimitUpDown.Value) * 1000;
            double coefficientC = Convert.ToDouble(rollinsCoefficientCUpDown.Value);
            for (int i = 0; i < strainLevels.Count(); i++)
                CurveFormulas.ComputeExponentialResponse(upperLimit, coefficientC, strainLevels[i], out modulusValues[i], out dampingValues[i]);
            MainForm.LoadCurveFromArrays(strainLevels, modulusValues, dampingValues);
        }
    }

    private void MenqModelRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        menqUpperLimitUpDown.Enabled = !menqModelRadioButton.Checked;
        if (menqModelRadioButton.Checked)
        {
            // Same switch as the sand handler, for the Menq model kind.
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Menq2003Model;
            MainForm.SetGraphDimmed(true);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344139);
        }
        else
        {
            MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
            MainForm.SetGraphDimmed(false);
            MainForm.NameTextBox.Text = ResourceStringCache.GetString(123344169);
        }
        MainForm.GraphControl.AxisChange();
        MainForm.GraphControl.Invalidate();
    }
    private void MenqUpperLimit_ValueChanged(object sender, EventArgs e)
    {
        UpdateMenqCurve();
    }
    private void MenqCoefficientD_ValueChanged(object sender, EventArgs e)
    {
        UpdateMenqCurve();
    }
    private void MenqCoefficientC_ValueChanged(object sender, EventArgs e)
    {
        UpdateMenqCurve();
    }
    private void MenqSampleCount_ValueChanged(object sender, EventArgs e)
    {
        UpdateMenqCurve();
    }
    private void UpdateMenqCurve()
    {
        if (MainForm.CurrentCurve.modelKind == SoilCurve.SoilModelKind.Default)
        {
            double upperLimit = Convert.ToDouble(menqUpperLimitUpDown.Value) * 1000;
            double coefficientD = Convert.ToDouble(menqCoefficientDUpDown.Value);
            double coefficientC = Convert.ToDouble(menqCoefficientCUpDown.Value);
            int sampleCount = Convert.ToInt32(menqSampleCountUpDown.Value);
            for (int i = 0; i < strainLevels.Count(); i++)
                CurveFormulas.ComputeScaledResponse(upperLimit, coefficientD, coefficientC, sampleCount, strainLevels[i], out modulusValues[i], out dampingValues[i]);
            MainForm.LoadCurveFromArrays(strainLevels, modulusValues, dampingValues);
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // After construction only one page remains, so the page at index 0 tells which model's
        // boxes to read.
        if (modelTabControl.TabPages[0] == sandTabPage)
        {
            if (sandModelRadioButton.Checked == true)
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Darendeli2001SandModel;
            else
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;

            // Converts back from thousands to the stored unit, the inverse of the division in the
            // constructor.
            MainForm.CurrentCurve.upperLimit = Convert.ToDouble(sandUpperLimitUpDown.Value) * 1000;
            MainForm.CurrentCurve.sampleCount = Convert.ToInt32(sandSampleCountUpDown.Value);
        }
        else if (modelTabControl.TabPages[0] == stokoeTabPage)
        {
            if (stokoeModelRadioButton.Checked == true)
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.DarendeliEStokoe2001Model;
            else
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
            MainForm.CurrentCurve.upperLimit = Convert.ToDouble(stokoeUpperLimitUpDown.Value) * 1000;
            // Every Stokoe parameter shown on the tab is written, so the curve matches what the
            // dialog displayed.
            MainForm.CurrentCurve.coefficientA = Convert.ToDouble(stokoeCoefficientAUpDown.Value);
            MainForm.CurrentCurve.lowerLimit = Convert.ToDouble(stokoeLowerLimitUpDown.Value);
            MainForm.CurrentCurve.coefficientB = Convert.ToDouble(stokoeCoefficientBUpDown.Value);
            MainForm.CurrentCurve.sampleCount = Convert.ToInt32(stokoeSampleCountUpDown.Value);
        }
        else if (modelTabControl.TabPages[0] == rollinsTabPage)
        {
            if (rollinsModelRadioButton.Checked == true)
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Rollins2020Model;
            else
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;
            MainForm.CurrentCurve.upperLimit = Convert.ToDouble(rollinsUpperLimitUpDown.Value) * 1000;
            // No sample count is written here, so the curve keeps whatever value it already had.
            MainForm.CurrentCurve.coefficientC = Convert.ToDouble(rollinsCoefficientCUpDown.Value);
        }
        else if (modelTabControl.TabPages[0] == menqTabPage)
        {
            if (menqModelRadioButton.Checked == true)
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Menq2003Model;
            else
                MainForm.CurrentCurve.modelKind = SoilCurve.SoilModelKind.Default;

            MainForm.CurrentCurve.upperLimit = Convert.ToDouble(menqUpperLimitUpDown.Value) * 1000;
            MainForm.CurrentCurve.coefficientC = Convert.ToDouble(menqCoefficientCUpDown.Value);
            MainForm.CurrentCurve.coefficientD = Convert.ToDouble(menqCoefficientDUpDown.Value);
            MainForm.CurrentCurve.sampleCount = Convert.ToInt32(menqSampleCountUpDown.Value);
        }
        // The option box is cleared in both cases, but it stays enabled only for a Default curve
        // plotted from explicit points.
        if (MainForm.CurrentCurve.modelKind != SoilCurve.SoilModelKind.Default)
        {
            MainForm.OptionCheckBox.Checked = false;
            MainForm.OptionCheckBox.Enabled = false;
        }
        else
        {
            MainForm.OptionCheckBox.Checked = false;
            MainForm.OptionCheckBox.Enabled = true;
        }
        // Must be set before Close. Close runs OnFormClosing, which would otherwise restore the
        // original curve and undo the values just written.
        curveSettled = true;
        Close();
    }
    private void CancelButton_Click(object sender, EventArgs e)
    {
        // This button is also the form's CancelButton, so pressing Escape runs this handler too.
        MainForm.RestoreOriginalCurve();
        curveSettled = true;
        Close();
    }

    /// <summary>
    /// The flag is set once the curve is restored, so a second close never restores it again.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Closing by any other means than OK or Cancel also restores the original curve.
        if (!curveSettled)
        {
            MainForm.RestoreOriginalCurve();
            curveSettled = true;
        }
        base.OnFormClosing(e);
    }

    ///<summary>
    /// Clean up any resources being used.
    ///</summary>
    protected override void Dispose( bool disposing )
    {
        // Only managed disposal releases components, which owns the tooltip created in
        // InitializeComponent.
        if( disposing )
        {
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }


#region Windows Form Designer generated code
    ///<summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    ///</summary>
    void InitializeComponent() {
        components = new System.ComponentModel.Container();
        stokoeUpperLimitUpDown = new NumericUpDown();
        stokoeLowerLimitUpDown = new NumericUpDown();
        stokoeCoefficientAUpDown = new NumericUpDown();
        stokoeCoefficientBUpDown = new NumericUpDown();
        stokoeSampleCountUpDown = new NumericUpDown();
        stokoeLowerLimitLabel = new Label();
        stokoeCoefficientALabel = new Label();
        stokoeCoefficientBLabel = new Label();
        stokoeSampleCountLabel = new Label();
        okButton = new Button();
        cancelButton = new Button();
        modelTabControl = new TabControl();
        sandTabPage = new TabPage();
        sandModelRadioButton = new RadioButton();
        sandUpperLimitUpDown = new NumericUpDown();
        sandSampleCountLabel = new Label();
        sandSampleCountUpDown = new NumericUpDown();
        sandDefaultRadioButton = new RadioButton();
        stokoeTabPage = new TabPage();
        stokoeModelRadioButton = new RadioButton();
        stokoeDefaultRadioButton = new RadioButton();
        rollinsTabPage = new TabPage();
        rollinsCoefficientCUpDown = new NumericUpDown();
        rollinsModelRadioButton = new RadioButton();
        rollinsUpperLimitUpDown = new NumericUpDown();
        rollinsCoefficientCLabel = new Label();
        rollinsDefaultRadioButton = new RadioButton();
        menqTabPage = new TabPage();
        menqModelRadioButton = new RadioButton();
        menqUpperLimitUpDown = new NumericUpDown();
        menqCoefficientDLabel = new Label();
        menqSampleCountLabel = new Label();
        menqCoefficientCUpDown = new NumericUpDown();
        menqCoefficientCLabel = new Label();
        menqCoefficientDUpDown = new NumericUpDown();
        menqSampleCountUpDown = new NumericUpDown();
        menqDefaultRadioButton = new RadioButton();
        this.toolTip = new ToolTip(components);
        ((System.ComponentModel.ISupportInitialize)this.stokoeUpperLimitUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeLowerLimitUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeCoefficientAUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeCoefficientBUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeSampleCountUpDown).BeginInit();
        this.modelTabControl.SuspendLayout();
        this.sandTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.sandUpperLimitUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.sandSampleCountUpDown).BeginInit();
        this.stokoeTabPage.SuspendLayout();
        this.rollinsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.rollinsCoefficientCUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.rollinsUpperLimitUpDown).BeginInit();
        this.menqTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.menqUpperLimitUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.menqCoefficientCUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.menqCoefficientDUpDown).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.menqSampleCountUpDown).BeginInit();
        this.SuspendLayout();
        // 
        // stokoeUpperLimitUpDown
        // 
        this.stokoeUpperLimitUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.stokoeUpperLimitUpDown.DecimalPlaces = 2;
        this.stokoeUpperLimitUpDown.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.stokoeUpperLimitUpDown.Location = new System.Drawing.Point(170, 15);
        this.stokoeUpperLimitUpDown.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.stokoeUpperLimitUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.stokoeUpperLimitUpDown.Name = ResourceStringCache.GetString(123344191);
        this.stokoeUpperLimitUpDown.Size = new System.Drawing.Size(60, 20);
        this.stokoeUpperLimitUpDown.TabIndex = 46;
        this.stokoeUpperLimitUpDown.Value = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.stokoeUpperLimitUpDown.ValueChanged += new System.EventHandler(this.StokoeUpperLimit_ValueChanged);
        // 
        // stokoeLowerLimitUpDown
        // 
        this.stokoeLowerLimitUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.stokoeLowerLimitUpDown.Location = new System.Drawing.Point(170, 77);
        this.stokoeLowerLimitUpDown.Maximum = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.stokoeLowerLimitUpDown.Name = ResourceStringCache.GetString(123344341);
        this.stokoeLowerLimitUpDown.Size = new System.Drawing.Size(60, 20);
        this.stokoeLowerLimitUpDown.TabIndex = 47;
        this.stokoeLowerLimitUpDown.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.stokoeLowerLimitUpDown.ValueChanged += new System.EventHandler(this.StokoeLowerLimit_ValueChanged);
        // 
        // stokoeCoefficientAUpDown
        // 
        this.stokoeCoefficientAUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.stokoeCoefficientAUpDown.DecimalPlaces = 2;
        this.stokoeCoefficientAUpDown.Location = new System.Drawing.Point(170, 108);
        this.stokoeCoefficientAUpDown.Maximum = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.stokoeCoefficientAUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.stokoeCoefficientAUpDown.Name = ResourceStringCache.GetString(123344264);
        this.stokoeCoefficientAUpDown.Size = new System.Drawing.Size(60, 20);
        this.stokoeCoefficientAUpDown.TabIndex = 48;
        this.stokoeCoefficientAUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.stokoeCoefficientAUpDown.ValueChanged += new System.EventHandler(this.StokoeCoefficientA_ValueChanged);
        // 
        // stokoeCoefficientBUpDown
        // 
        this.stokoeCoefficientBUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.stokoeCoefficientBUpDown.DecimalPlaces = 2;
        this.stokoeCoefficientBUpDown.Location = new System.Drawing.Point(170, 139);
        this.stokoeCoefficientBUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.stokoeCoefficientBUpDown.Name = ResourceStringCache.GetString(123344290);
        this.stokoeCoefficientBUpDown.Size = new System.Drawing.Size(60, 20);
        this.stokoeCoefficientBUpDown.TabIndex = 49;
        this.stokoeCoefficientBUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.stokoeCoefficientBUpDown.ValueChanged += new System.EventHandler(this.StokoeCoefficientB_ValueChanged);
        // 
        // stokoeSampleCountUpDown
        // 
        this.stokoeSampleCountUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.stokoeSampleCountUpDown.Location = new System.Drawing.Point(170, 170);
        this.stokoeSampleCountUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.stokoeSampleCountUpDown.Name = ResourceStringCache.GetString(123343430);
        this.stokoeSampleCountUpDown.Size = new System.Drawing.Size(60, 20);
        this.stokoeSampleCountUpDown.TabIndex = 50;
        this.stokoeSampleCountUpDown.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.stokoeSampleCountUpDown.ValueChanged += new System.EventHandler(this.StokoeSampleCount_ValueChanged);
        // 
        // stokoeLowerLimitLabel
        // 
        this.stokoeLowerLimitLabel.AutoSize = true;
        this.stokoeLowerLimitLabel.Location = new System.Drawing.Point(27, 79);
        this.stokoeLowerLimitLabel.Name = ResourceStringCache.GetString(123384019);
        this.stokoeLowerLimitLabel.Size = new System.Drawing.Size(94, 13);
        this.stokoeLowerLimitLabel.TabIndex = 52;
        this.stokoeLowerLimitLabel.Text = ResourceStringCache.GetString(123343485);
        // 
        // stokoeCoefficientALabel
        // 
        this.stokoeCoefficientALabel.AutoSize = true;
        this.stokoeCoefficientALabel.Location = new System.Drawing.Point(26, 110);
        this.stokoeCoefficientALabel.Name = ResourceStringCache.GetString(123387558);
        this.stokoeCoefficientALabel.Size = new System.Drawing.Size(124, 13);
        this.stokoeCoefficientALabel.TabIndex = 53;
        this.stokoeCoefficientALabel.Text = ResourceStringCache.GetString(123343386);
        // 
        // stokoeCoefficientBLabel
        // 
        this.stokoeCoefficientBLabel.AutoSize = true;
        this.stokoeCoefficientBLabel.Location = new System.Drawing.Point(26, 141);
        this.stokoeCoefficientBLabel.Name = ResourceStringCache.GetString(123383871);
        this.stokoeCoefficientBLabel.Size = new System.Drawing.Size(79, 13);
        this.stokoeCoefficientBLabel.TabIndex = 54;
        this.stokoeCoefficientBLabel.Text = ResourceStringCache.GetString(123374524);
        // 
        // stokoeSampleCountLabel
        // 
        this.stokoeSampleCountLabel.AutoSize = true;
        this.stokoeSampleCountLabel.Location = new System.Drawing.Point(26, 172);
        this.stokoeSampleCountLabel.Name = ResourceStringCache.GetString(123383966);
        this.stokoeSampleCountLabel.Size = new System.Drawing.Size(90, 13);
        this.stokoeSampleCountLabel.TabIndex = 55;
        this.stokoeSampleCountLabel.Text = ResourceStringCache.GetString(123343419);
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.okButton.Location = new System.Drawing.Point(171, 252);
        this.okButton.Name = ResourceStringCache.GetString(123383933);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 154;
        this.okButton.Text = ResourceStringCache.GetString(123383811);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(91, 252);
        this.cancelButton.Name = ResourceStringCache.GetString(123383839);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 155;
        this.cancelButton.Text = ResourceStringCache.GetString(123383852);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // modelTabControl
        // 
        this.modelTabControl.Controls.Add(this.sandTabPage);
        this.modelTabControl.Controls.Add(this.stokoeTabPage);
        this.modelTabControl.Controls.Add(this.rollinsTabPage);
        this.modelTabControl.Controls.Add(this.menqTabPage);
        this.modelTabControl.Location = new System.Drawing.Point(12, 12);
        this.modelTabControl.Name = ResourceStringCache.GetString(123387063);
        this.modelTabControl.SelectedIndex = 0;
        this.modelTabControl.Size = new System.Drawing.Size(248, 226);
        this.modelTabControl.TabIndex = 156;
        // 
        // sandTabPage
        // 
        this.sandTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.sandTabPage.Controls.Add(this.sandModelRadioButton);
        this.sandTabPage.Controls.Add(this.sandUpperLimitUpDown);
        this.sandTabPage.Controls.Add(this.sandSampleCountLabel);
        this.sandTabPage.Controls.Add(this.sandSampleCountUpDown);
        this.sandTabPage.Controls.Add(this.sandDefaultRadioButton);
        this.sandTabPage.Location = new System.Drawing.Point(4, 22);
        this.sandTabPage.Name = ResourceStringCache.GetString(123343564);
        this.sandTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.sandTabPage.Size = new System.Drawing.Size(240, 200);
        this.sandTabPage.TabIndex = 0;
        this.sandTabPage.Text = ResourceStringCache.GetString(123343573);
        // 
        // sandModelRadioButton
        // 
        this.sandModelRadioButton.AutoSize = true;
        this.sandModelRadioButton.Location = new System.Drawing.Point(11, 44);
        this.sandModelRadioButton.Name = ResourceStringCache.GetString(123343613);
        this.sandModelRadioButton.Size = new System.Drawing.Size(167, 17);
        this.sandModelRadioButton.TabIndex = 169;
        this.sandModelRadioButton.Text = ResourceStringCache.GetString(123343510);
        this.sandModelRadioButton.UseVisualStyleBackColor = true;
        this.sandModelRadioButton.CheckedChanged += new System.EventHandler(this.SandModelRadioButton_CheckedChanged);
        // 
        // sandUpperLimitUpDown
        // 
        this.sandUpperLimitUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.sandUpperLimitUpDown.DecimalPlaces = 2;
        this.sandUpperLimitUpDown.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.sandUpperLimitUpDown.Location = new System.Drawing.Point(170, 15);
        this.sandUpperLimitUpDown.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.sandUpperLimitUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.sandUpperLimitUpDown.Name = ResourceStringCache.GetString(123343688);
        this.sandUpperLimitUpDown.Size = new System.Drawing.Size(60, 20);
        this.sandUpperLimitUpDown.TabIndex = 160;
        this.sandUpperLimitUpDown.Value = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.sandUpperLimitUpDown.ValueChanged += new System.EventHandler(this.SandUpperLimit_ValueChanged);
        // 
        // sandSampleCountLabel
        // 
        this.sandSampleCountLabel.AutoSize = true;
        this.sandSampleCountLabel.Location = new System.Drawing.Point(26, 79);
        this.sandSampleCountLabel.Name = ResourceStringCache.GetString(123373387);
        this.sandSampleCountLabel.Size = new System.Drawing.Size(90, 13);
        this.sandSampleCountLabel.TabIndex = 168;
        this.sandSampleCountLabel.Text = ResourceStringCache.GetString(123343419);
        // 
        // sandSampleCountUpDown
        // 
        this.sandSampleCountUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.sandSampleCountUpDown.Location = new System.Drawing.Point(170, 77);
        this.sandSampleCountUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.sandSampleCountUpDown.Name = ResourceStringCache.GetString(123343725);
        this.sandSampleCountUpDown.Size = new System.Drawing.Size(60, 20);
        this.sandSampleCountUpDown.TabIndex = 164;
        this.sandSampleCountUpDown.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.sandSampleCountUpDown.ValueChanged += new System.EventHandler(this.SandSampleCount_ValueChanged);
        // 
        // sandDefaultRadioButton
        // 
        this.sandDefaultRadioButton.AutoSize = true;
        this.sandDefaultRadioButton.Checked = true;
        this.sandDefaultRadioButton.Location = new System.Drawing.Point(11, 15);
        this.sandDefaultRadioButton.Name = ResourceStringCache.GetString(123343619);
        this.sandDefaultRadioButton.Size = new System.Drawing.Size(156, 17);
        this.sandDefaultRadioButton.TabIndex = 170;
        this.sandDefaultRadioButton.TabStop = true;
        this.sandDefaultRadioButton.Text = ResourceStringCache.GetString(123343650);
        this.sandDefaultRadioButton.UseVisualStyleBackColor = true;
        // 
        // stokoeTabPage
        // 
        this.stokoeTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.stokoeTabPage.Controls.Add(this.stokoeModelRadioButton);
        this.stokoeTabPage.Controls.Add(this.stokoeUpperLimitUpDown);
        this.stokoeTabPage.Controls.Add(this.stokoeCoefficientBUpDown);
        this.stokoeTabPage.Controls.Add(this.stokoeLowerLimitLabel);
        this.stokoeTabPage.Controls.Add(this.stokoeCoefficientBLabel);
        this.stokoeTabPage.Controls.Add(this.stokoeSampleCountLabel);
        this.stokoeTabPage.Controls.Add(this.stokoeCoefficientAUpDown);
        this.stokoeTabPage.Controls.Add(this.stokoeCoefficientALabel);
        this.stokoeTabPage.Controls.Add(this.stokoeLowerLimitUpDown);
        this.stokoeTabPage.Controls.Add(this.stokoeSampleCountUpDown);
        this.stokoeTabPage.Controls.Add(this.stokoeDefaultRadioButton);
        this.stokoeTabPage.Location = new System.Drawing.Point(4, 22);
        this.stokoeTabPage.Name = ResourceStringCache.GetString(123343814);
        this.stokoeTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.stokoeTabPage.Size = new System.Drawing.Size(240, 200);
        this.stokoeTabPage.TabIndex = 1;
        this.stokoeTabPage.Text = ResourceStringCache.GetString(123343840);
        // 
        // stokoeModelRadioButton
        // 
        this.stokoeModelRadioButton.AutoSize = true;
        this.stokoeModelRadioButton.Location = new System.Drawing.Point(11, 44);
        this.stokoeModelRadioButton.Name = ResourceStringCache.GetString(123343750);
        this.stokoeModelRadioButton.Size = new System.Drawing.Size(167, 17);
        this.stokoeModelRadioButton.TabIndex = 158;
        this.stokoeModelRadioButton.Text = ResourceStringCache.GetString(123343510);
        this.stokoeModelRadioButton.UseVisualStyleBackColor = true;
        this.stokoeModelRadioButton.CheckedChanged += new System.EventHandler(this.StokoeModelRadioButton_CheckedChanged);
        // 
        // stokoeDefaultRadioButton
        // 
        this.stokoeDefaultRadioButton.AutoSize = true;
        this.stokoeDefaultRadioButton.Checked = true;
        this.stokoeDefaultRadioButton.Location = new System.Drawing.Point(11, 15);
        this.stokoeDefaultRadioButton.Name = ResourceStringCache.GetString(123343792);
        this.stokoeDefaultRadioButton.Size = new System.Drawing.Size(156, 17);
        this.stokoeDefaultRadioButton.TabIndex = 159;
        this.stokoeDefaultRadioButton.TabStop = true;
        this.stokoeDefaultRadioButton.Text = ResourceStringCache.GetString(123343650);
        this.stokoeDefaultRadioButton.UseVisualStyleBackColor = true;
        // 
        // rollinsTabPage
        // 
        this.rollinsTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.rollinsTabPage.Controls.Add(this.rollinsCoefficientCUpDown);
        this.rollinsTabPage.Controls.Add(this.rollinsModelRadioButton);
        this.rollinsTabPage.Controls.Add(this.rollinsUpperLimitUpDown);
        this.rollinsTabPage.Controls.Add(this.rollinsCoefficientCLabel);
        this.rollinsTabPage.Controls.Add(this.rollinsDefaultRadioButton);
        this.rollinsTabPage.Location = new System.Drawing.Point(4, 22);
        this.rollinsTabPage.Name = ResourceStringCache.GetString(123342952);
        this.rollinsTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.rollinsTabPage.Size = new System.Drawing.Size(240, 200);
        this.rollinsTabPage.TabIndex = 2;
        this.rollinsTabPage.Text = ResourceStringCache.GetString(123342963);
        // 
        // rollinsCoefficientCUpDown
        // 
        this.rollinsCoefficientCUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.rollinsCoefficientCUpDown.DecimalPlaces = 3;
        this.rollinsCoefficientCUpDown.Increment = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.rollinsCoefficientCUpDown.Location = new System.Drawing.Point(170, 77);
        this.rollinsCoefficientCUpDown.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.rollinsCoefficientCUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        this.rollinsCoefficientCUpDown.Name = ResourceStringCache.GetString(123342853);
        this.rollinsCoefficientCUpDown.Size = new System.Drawing.Size(60, 20);
        this.rollinsCoefficientCUpDown.TabIndex = 171;
        this.rollinsCoefficientCUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.rollinsCoefficientCUpDown.ValueChanged += new System.EventHandler(this.RollinsCoefficientC_ValueChanged);
        // 
        // rollinsModelRadioButton
        // 
        this.rollinsModelRadioButton.AutoSize = true;
        this.rollinsModelRadioButton.Location = new System.Drawing.Point(11, 44);
        this.rollinsModelRadioButton.Name = ResourceStringCache.GetString(123342881);
        this.rollinsModelRadioButton.Size = new System.Drawing.Size(167, 17);
        this.rollinsModelRadioButton.TabIndex = 169;
        this.rollinsModelRadioButton.Text = ResourceStringCache.GetString(123343510);
        this.rollinsModelRadioButton.UseVisualStyleBackColor = true;
        this.rollinsModelRadioButton.CheckedChanged += new System.EventHandler(this.RollinsModelRadioButton_CheckedChanged);
        // 
        // rollinsUpperLimitUpDown
        // 
        this.rollinsUpperLimitUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.rollinsUpperLimitUpDown.DecimalPlaces = 2;
        this.rollinsUpperLimitUpDown.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.rollinsUpperLimitUpDown.Location = new System.Drawing.Point(170, 15);
        this.rollinsUpperLimitUpDown.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.rollinsUpperLimitUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.rollinsUpperLimitUpDown.Name = ResourceStringCache.GetString(123343044);
        this.rollinsUpperLimitUpDown.Size = new System.Drawing.Size(60, 20);
        this.rollinsUpperLimitUpDown.TabIndex = 160;
        this.rollinsUpperLimitUpDown.Value = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.rollinsUpperLimitUpDown.ValueChanged += new System.EventHandler(this.RollinsUpperLimit_ValueChanged);
        // 
        // rollinsCoefficientCLabel
        // 
        this.rollinsCoefficientCLabel.AutoSize = true;
        this.rollinsCoefficientCLabel.Location = new System.Drawing.Point(27, 79);
        this.rollinsCoefficientCLabel.Name = ResourceStringCache.GetString(123384000);
        this.rollinsCoefficientCLabel.Size = new System.Drawing.Size(106, 13);
        this.rollinsCoefficientCLabel.TabIndex = 165;
        this.rollinsCoefficientCLabel.Text = ResourceStringCache.GetString(123343099);
        this.toolTip.SetToolTip(this.rollinsCoefficientCLabel, ResourceStringCache.GetString(123342982));
        // 
        // rollinsDefaultRadioButton
        // 
        this.rollinsDefaultRadioButton.AutoSize = true;
        this.rollinsDefaultRadioButton.Checked = true;
        this.rollinsDefaultRadioButton.Location = new System.Drawing.Point(11, 15);
        this.rollinsDefaultRadioButton.Name = ResourceStringCache.GetString(123343170);
        this.rollinsDefaultRadioButton.Size = new System.Drawing.Size(156, 17);
        this.rollinsDefaultRadioButton.TabIndex = 170;
        this.rollinsDefaultRadioButton.TabStop = true;
        this.rollinsDefaultRadioButton.Text = ResourceStringCache.GetString(123343650);
        this.rollinsDefaultRadioButton.UseVisualStyleBackColor = true;
        // 
        // menqTabPage
        // 
        this.menqTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.menqTabPage.Controls.Add(this.menqModelRadioButton);
        this.menqTabPage.Controls.Add(this.menqUpperLimitUpDown);
        this.menqTabPage.Controls.Add(this.menqCoefficientDLabel);
        this.menqTabPage.Controls.Add(this.menqSampleCountLabel);
        this.menqTabPage.Controls.Add(this.menqCoefficientCUpDown);
        this.menqTabPage.Controls.Add(this.menqCoefficientCLabel);
        this.menqTabPage.Controls.Add(this.menqCoefficientDUpDown);
        this.menqTabPage.Controls.Add(this.menqSampleCountUpDown);
        this.menqTabPage.Controls.Add(this.menqDefaultRadioButton);
        this.menqTabPage.Location = new System.Drawing.Point(4, 22);
        this.menqTabPage.Name = ResourceStringCache.GetString(123343203);
        this.menqTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.menqTabPage.Size = new System.Drawing.Size(240, 200);
        this.menqTabPage.TabIndex = 3;
        this.menqTabPage.Text = ResourceStringCache.GetString(123341063);
        // 
        // menqModelRadioButton
        // 
        this.menqModelRadioButton.AutoSize = true;
        this.menqModelRadioButton.Location = new System.Drawing.Point(11, 44);
        this.menqModelRadioButton.Name = ResourceStringCache.GetString(123343217);
        this.menqModelRadioButton.Size = new System.Drawing.Size(167, 17);
        this.menqModelRadioButton.TabIndex = 169;
        this.menqModelRadioButton.Text = ResourceStringCache.GetString(123343510);
        this.menqModelRadioButton.UseVisualStyleBackColor = true;
        this.menqModelRadioButton.CheckedChanged += new System.EventHandler(this.MenqModelRadioButton_CheckedChanged);
        // 
        // menqUpperLimitUpDown
        // 
        this.menqUpperLimitUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.menqUpperLimitUpDown.DecimalPlaces = 2;
        this.menqUpperLimitUpDown.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.menqUpperLimitUpDown.Location = new System.Drawing.Point(170, 15);
        this.menqUpperLimitUpDown.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.menqUpperLimitUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.menqUpperLimitUpDown.Name = ResourceStringCache.GetString(123343127);
        this.menqUpperLimitUpDown.Size = new System.Drawing.Size(60, 20);
        this.menqUpperLimitUpDown.TabIndex = 160;
        this.menqUpperLimitUpDown.Value = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.menqUpperLimitUpDown.ValueChanged += new System.EventHandler(this.MenqUpperLimit_ValueChanged);
        // 
        // menqCoefficientDLabel
        // 
        this.menqCoefficientDLabel.AutoSize = true;
        this.menqCoefficientDLabel.Location = new System.Drawing.Point(27, 79);
        this.menqCoefficientDLabel.Name = ResourceStringCache.GetString(123387478);
        this.menqCoefficientDLabel.Size = new System.Drawing.Size(135, 13);
        this.menqCoefficientDLabel.TabIndex = 165;
        this.menqCoefficientDLabel.Text = ResourceStringCache.GetString(123343153);
        // 
        // menqSampleCountLabel
        // 
        this.menqSampleCountLabel.AutoSize = true;
        this.menqSampleCountLabel.Location = new System.Drawing.Point(26, 141);
        this.menqSampleCountLabel.Name = ResourceStringCache.GetString(123387119);
        this.menqSampleCountLabel.Size = new System.Drawing.Size(90, 13);
        this.menqSampleCountLabel.TabIndex = 168;
        this.menqSampleCountLabel.Text = ResourceStringCache.GetString(123343419);
        // 
        // menqCoefficientCUpDown
        // 
        this.menqCoefficientCUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.menqCoefficientCUpDown.DecimalPlaces = 3;
        this.menqCoefficientCUpDown.Location = new System.Drawing.Point(170, 108);
        this.menqCoefficientCUpDown.Maximum = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.menqCoefficientCUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.menqCoefficientCUpDown.Name = ResourceStringCache.GetString(123343312);
        this.menqCoefficientCUpDown.Size = new System.Drawing.Size(60, 20);
        this.menqCoefficientCUpDown.TabIndex = 162;
        this.menqCoefficientCUpDown.Value = new decimal(new int[] {
        6,
        0,
        0,
        0});
        this.menqCoefficientCUpDown.ValueChanged += new System.EventHandler(this.MenqCoefficientC_ValueChanged);
        // 
        // menqCoefficientCLabel
        // 
        this.menqCoefficientCLabel.AutoSize = true;
        this.menqCoefficientCLabel.Location = new System.Drawing.Point(26, 110);
        this.menqCoefficientCLabel.Name = ResourceStringCache.GetString(123387013);
        this.menqCoefficientCLabel.Size = new System.Drawing.Size(106, 13);
        this.menqCoefficientCLabel.TabIndex = 166;
        this.menqCoefficientCLabel.Text = ResourceStringCache.GetString(123343099);
        // 
        // menqCoefficientDUpDown
        // 
        this.menqCoefficientDUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.menqCoefficientDUpDown.DecimalPlaces = 3;
        this.menqCoefficientDUpDown.Location = new System.Drawing.Point(170, 77);
        this.menqCoefficientDUpDown.Maximum = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.menqCoefficientDUpDown.Name = ResourceStringCache.GetString(123343359);
        this.menqCoefficientDUpDown.Size = new System.Drawing.Size(60, 20);
        this.menqCoefficientDUpDown.TabIndex = 161;
        this.menqCoefficientDUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.menqCoefficientDUpDown.ValueChanged += new System.EventHandler(this.MenqCoefficientD_ValueChanged);
        // 
        // menqSampleCountUpDown
        // 
        this.menqSampleCountUpDown.BackColor = System.Drawing.SystemColors.Window;
        this.menqSampleCountUpDown.Location = new System.Drawing.Point(170, 139);
        this.menqSampleCountUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.menqSampleCountUpDown.Name = ResourceStringCache.GetString(123343237);
        this.menqSampleCountUpDown.Size = new System.Drawing.Size(60, 20);
        this.menqSampleCountUpDown.TabIndex = 164;
        this.menqSampleCountUpDown.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.menqSampleCountUpDown.ValueChanged += new System.EventHandler(this.MenqSampleCount_ValueChanged);
        // 
        // menqDefaultRadioButton
        // 
        this.menqDefaultRadioButton.AutoSize = true;
        this.menqDefaultRadioButton.Checked = true;
        this.menqDefaultRadioButton.Location = new System.Drawing.Point(11, 15);
        this.menqDefaultRadioButton.Name = ResourceStringCache.GetString(123343264);
        this.menqDefaultRadioButton.Size = new System.Drawing.Size(156, 17);
        this.menqDefaultRadioButton.TabIndex = 170;
        this.menqDefaultRadioButton.TabStop = true;
        this.menqDefaultRadioButton.Text = ResourceStringCache.GetString(123343650);
        this.menqDefaultRadioButton.UseVisualStyleBackColor = true;
        // 
        // ModulusReductionDialog
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(274, 290);
        this.Controls.Add(this.modelTabControl);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123346508);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123346539);
        ((System.ComponentModel.ISupportInitialize)this.stokoeUpperLimitUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeLowerLimitUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeCoefficientAUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeCoefficientBUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.stokoeSampleCountUpDown).EndInit();
        this.modelTabControl.ResumeLayout(false);
        this.sandTabPage.ResumeLayout(false);
        this.sandTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.sandUpperLimitUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.sandSampleCountUpDown).EndInit();
        this.stokoeTabPage.ResumeLayout(false);
        this.stokoeTabPage.PerformLayout();
        this.rollinsTabPage.ResumeLayout(false);
        this.rollinsTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.rollinsCoefficientCUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.rollinsUpperLimitUpDown).EndInit();
        this.menqTabPage.ResumeLayout(false);
        this.menqTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.menqUpperLimitUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.menqCoefficientCUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.menqCoefficientDUpDown).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.menqSampleCountUpDown).EndInit();
        this.ResumeLayout(false);

    }
#endregion
}
