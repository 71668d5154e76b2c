/*
 * Edits one entry of CurrentProject.ReportItems: a new entry when EditIndex is -1, or an existing
 * one by index. Load copies the item into text boxes, spin boxes and two three-state check boxes.
 * Name, colour, series and the three-state boxes are written back to the item as they change;
 * every other field is written only when ValidateAndSave passes. Lock check boxes make a field
 * read-only and let RecalculateValues derive it from the others, and most numeric edits rerun that
 * derivation. The form shares state with other dialogs through static fields: the two project
 * references here, and the location and host statics it sets on child editors before opening them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using Label = System.Windows.Forms.Label;

/// <summary>
/// Every instance shares CurrentProject, MainForm and LastLocation because they are static, so they
/// must point at the live project before any instance is built.
/// </summary>
public sealed class ItemEditorForm2 : Form
{
    /// <summary>
    /// Supplies Markers for the series list, ReportItems for the edited entries, ActiveIndices as a
    /// recent-colour list, and IsDemoMode.
    /// </summary>
    public static MainForm CurrentProject = null;
    /// <summary>
    /// Only its MaterialList is touched here, and only when saving.
    /// </summary>
    public static SettingsDialog MainForm = null;

    /// <summary>
    /// Applied as this form's Location in Load; nothing in this class writes it, so it stays at
    /// (0,0) unless set from outside.
    /// </summary>
    public static Point LastLocation = default(Point);

    /// <summary>
    /// -1 means a new item that saving appends; 0 or more indexes CurrentProject.ReportItems and is
    /// passed to the table and expression dialogs. Any other negative value makes Load take neither
    /// branch, which leaves CurrentItem null.
    /// </summary>
    public int EditIndex = 0;
    /// <summary>
    /// For an existing entry this holds whatever CurrentProject.ReportItems[EditIndex] returned,
    /// and the live handlers write into that object before any save.
    /// </summary>
    public StochasticVariable CurrentItem = null;

    /// <summary>
    /// The static CurrentProject and MainForm must be assigned before construction. The constructor
    /// reads CurrentProject.Markers and CurrentProject.IsDemoMode, and saving writes to MainForm.MaterialList.
    /// </summary>
    public ItemEditorForm2(int @as = -1)
    {
        // Must come first: every control field is null until it runs, and the lines below fill
        // those controls.
        InitializeComponent();

        #region -- Assignation des instances aux objets

        // Hands the project and this form to the dialog types that the buttons open later, through
        // their static members; these assignments stay in place after this form closes.
        CurveEditorForm.Owner = CurrentProject;
        TextEditorDialog.SharedProject = this;
        ValueEditorForm.Host = this;
        ExpressionEditorForm.Workspace = this;
        #endregion
        #region -- Paramètres du Form / Remplissage de la combobox 'materiau'

        EditIndex = @as;
        // Clearing drops the designer's single "Aucun" entry, so index i of the list is
        // Markers[i], which SeriesComboBox_SelectedIndexChanged relies on. Markers must hold at
        // least one entry, because Load and FillDefaultValues set SelectedIndex to 0.
        SeriesComboBox.Items.Clear();
        foreach (SoilCurve type in CurrentProject.Markers)
        {
            SeriesComboBox.Items.Add(type.name);
        }
        // Enum.GetNames lists the names ordered by their underlying values. Load selects by
        // Distribution.ToString() and ValidateAndSave parses the selected name back.
        // SectionKindButton_Click maps fixed indices to dialogs, so reordering the enum changes
        // which dialog opens.
        SectionKindComboBox.DataSource = Enum.GetNames(typeof(StochasticVariable.dstType));
        SectionKindComboBox.SelectedIndex = 0;
        // The free-station box and the count spin with its unit label appear only in demo mode.
        // CountSpin is saved either way, so a hidden spin saves its current value, 10 from the
        // designer.
        FreeStationLabel.Visible = CurrentProject.IsDemoMode;
        FreeStationCheck.Visible = CurrentProject.IsDemoMode;
        CountSpin.Visible = CurrentProject.IsDemoMode;
        CountUnitLabel.Visible = CurrentProject.IsDemoMode;
        #endregion
    }

    #region Code pour remplir les contrôles avec des valeurs par défaut (pour test)
    /// <summary>
    /// Sets test defaults, used for a new item and to reset the controls after a save. Each
    /// assignment that changes a value raises the control's change event, so RecalculateValues runs
    /// repeatedly while the controls fill, and the name, colour and series handlers may write into
    /// CurrentItem.
    /// </summary>
    void FillDefaultValues()
    {
        Random random = new Random();
        NameBox.Text = @"BLOB_TEST";
        // Alpha and blue are 255, and red and green each fall in 127..254 because Next(128)
        // returns 0..127. For example, draws of 0 and 127 give (127, 254, 255).
        ColorPanel.BackColor = Color.FromArgb(255, random.Next(128) + 127, random.Next(128) + 127, 255);
        SeriesComboBox.SelectedIndex = 0;
        SectionKindComboBox.SelectedIndex = 0;
        DensityBox.Text = @"78500";
        RatioSpin.Value = (decimal)0.3403;
        HeightBox.Text = @"210000000000";
        DepthSpin.Value = (decimal)5;
        LengthBox.Text = @"93";
        FactorSpin.Value = (decimal)0.4;
        CoefficientSpin.Value = (decimal)0.429;
        DiameterBox.Text = @"78500";
        VelocityBox.Text = @"78500";
        CountSpin.Value = 10;
    }
    #endregion

    #region -- GESTION UI --------
    /// <summary>
    /// Runs once before the form is first shown, after the constructor, so EditIndex and the static
    /// references are already set.
    /// </summary>
    void ItemEditorForm2_Load(object @as, EventArgs by)
    {
        #region Affectation de la position du Form
        this.Location = LastLocation;
        #endregion
        #region Remplissage des contrôles avec les valeurs du Blob
        this.NameBox.ReadOnly = false;
        if (EditIndex > -1) // Modification du Blob existant
        {
            // CurrentItem is assigned before the controls are filled, so the change handlers below
            // write into this item instead of skipping it on null. For instance,
            // NameBox_TextChanged stores the text just read back into it.
            this.CurrentItem = CurrentProject.ReportItems[EditIndex];

            NameBox.Text = this.CurrentItem.Name();
            ColorPanel.BackColor = this.CurrentItem.Color();

            # region Remplissage de la ListeDéroulante de couleurs

            // The list is capped at 16 entries, the size of ColorDialog's custom-colour array: at
            // 16, one entry is removed before appending, so 16 becomes 15, then 16 again.
            // ToArray().ToList() then replaces the list object, so any reference held elsewhere to
            // the old list does not see the later addition.
            if (CurrentProject.ActiveIndices.Count == 16) // Suppression de la couleur la plus ancienne
            {
                CurrentProject.ActiveIndices.RemoveAt(0);
                var intArray = CurrentProject.ActiveIndices.ToArray();
                CurrentProject.ActiveIndices = intArray.ToList();
            }

            // Stored as an OLE colour integer, the form ColorPicker.CustomColors takes in
            // ColorPanel_MouseClick. Only this edit branch adds to the list.
            CurrentProject.ActiveIndices.Add(ColorTranslator.ToOle(ColorPanel.BackColor));
            #endregion

            // An Id at or past the end of the list falls back to index 0; with three markers, an
            // Id of 5 selects index 0.
            if (SeriesComboBox.Items.Count > this.CurrentItem.Id())
            {
                SeriesComboBox.SelectedIndex = this.CurrentItem.Id();
            }
            else
            {
                SeriesComboBox.SelectedIndex = 0; // On associe le Blob au premier matériau de la liste déroulante
            }

            // Setting Text selects the item with the matching name, which raises
            // SectionKindComboBox_SelectedIndexChanged. For any name but the first, that handler
            // clears every lock box and disables both panels.
            SectionKindComboBox.Text = this.CurrentItem.Distribution.ToString();
            // "0.0E0" keeps two significant digits, so loading and saving again rounds the value:
            // 123456 shows as 1.2E5 and saves as 120000. DiameterBox and VelocityBox below use the
            // same format.
            DensityBox.Text = this.CurrentItem.Mean().ToString("0.0E0");
            // Each float-to-decimal cast must land inside the spin's Minimum and Maximum from
            // InitializeComponent; otherwise the Value setter throws ArgumentOutOfRangeException
            // and Load stops there.
            RatioSpin.Value = (decimal)this.CurrentItem.Minimum();
            // "0" drops the fraction after rounding, so 93.6 shows as 94.
            HeightBox.Text = this.CurrentItem.Scale().ToString("0");
            DepthSpin.Value = (decimal)this.CurrentItem.Maximum();
            LengthBox.Text = this.CurrentItem.Coefficient().ToString("0");
            FactorSpin.Value = (decimal)this.CurrentItem.Spread();
            CoefficientSpin.Value = (decimal)this.CurrentItem.Offset();
            DiameterBox.Text = this.CurrentItem.Weight().ToString("0.0E0");
            VelocityBox.Text = this.CurrentItem.Threshold().ToString("0.0E0");
            CountSpin.Value = (decimal)this.CurrentItem.Count();

            // Each assignment that changes the state runs the matching CheckStateChanged handler,
            // which sets read-only and enabled flags and writes the state straight back to
            // CurrentItem. VelocityCheck is set second, so if its state is Indeterminate, its
            // handler then clears HeightCheck.
            HeightCheck.CheckState = this.CurrentItem.FixState();
            VelocityCheck.CheckState = this.CurrentItem.ExportState();

            // The overlay boxes sit over the value inputs (see InitializeComponent) and follow the
            // item's five Parameter flags.
            SubBoxA.Visible = this.CurrentItem.Parameter1.Visible;
            SubBoxB.Visible = this.CurrentItem.Parameter2.Visible;
            SubBoxC.Visible = this.CurrentItem.Parameter3.Visible;
            SubBoxD.Visible = this.CurrentItem.Parameter4.Visible;
            SubBoxE.Visible = this.CurrentItem.Parameter5.Visible;
        }
        else if (EditIndex == -1)
        {
            // A fresh item for a new entry; it joins the project only when ValidateAndSave passes
            // its checks.
            CurrentItem = new StochasticVariable();
            FillDefaultValues();
        }
        #endregion
    }
    #endregion
    // -- EVENTS KeyPress
    void NameBox_KeyPress(object @as, KeyPressEventArgs by) //-- NameBox Nom
    {
        // On refuse les caractères spéciaux...sauf...
        by.Handled = ((!(char.IsLetter(by.KeyChar))) && (!(char.IsNumber(by.KeyChar))) && (by.KeyChar != ((int)Keys.Back)) &&
                    (by.KeyChar != 32) && (by.KeyChar != 95) && (by.KeyChar != 45) && (by.KeyChar != 40) && (by.KeyChar != 41) &&
                    (by.KeyChar != 61) && (by.KeyChar != 37) && (by.KeyChar != 46));
    }

    /// <summary>
    /// Setting Handled to true discards the key, so only digits, Backspace, '.', 'E' and 'e' reach
    /// the box. This allows scientific notation such as 2.1E11, but not a minus sign or a comma.
    /// HeightBox, DiameterBox, VelocityBox and LengthBox use the same filter.
    /// </summary>
    void DensityBox_KeyPress(object @as, KeyPressEventArgs by) //-- DensityBox Densité
    {
        // On refuse les caractères spéciaux...sauf...
        by.Handled = ((by.KeyChar != ((int)Keys.Back)) && (!(char.IsNumber(by.KeyChar))) && (by.KeyChar != 46) && (by.KeyChar != 69) && (by.KeyChar != 101));
    }

    void HeightBox_KeyPress(object @as, KeyPressEventArgs by) //-- HeightBox
    {
        // On refuse les caractères spéciaux...sauf...
        by.Handled = ((by.KeyChar != ((int)Keys.Back)) && (!(char.IsNumber(by.KeyChar))) && (by.KeyChar != 46) && (by.KeyChar != 69) && (by.KeyChar != 101));
    }

    void DiameterBox_KeyPress(object @as, KeyPressEventArgs by) //-- DiameterBox
    {
        // On refuse les caractères spéciaux...sauf...
        by.Handled = ((by.KeyChar != ((int)Keys.Back)) && (!(char.IsNumber(by.KeyChar))) && (by.KeyChar != 46) && (by.KeyChar != 69) && (by.KeyChar != 101));
    }

    void VelocityBox_KeyPress(object @as, KeyPressEventArgs by) //-- VelocityBox
    {
        // On refuse les caractères spéciaux...sauf...
        by.Handled = ((by.KeyChar != ((int)Keys.Back)) && (!(char.IsNumber(by.KeyChar))) && (by.KeyChar != 46) && (by.KeyChar != 69) && (by.KeyChar != 101));
    }

    void LengthBox_KeyPress(object @as, KeyPressEventArgs by) //-- LengthBox
    {
        // On refuse les caractères spéciaux...sauf...
        by.Handled = ((by.KeyChar != ((int)Keys.Back)) && (!(char.IsNumber(by.KeyChar))) && (by.KeyChar != 46) && (by.KeyChar != 69) && (by.KeyChar != 101));
    }

    // -- EVENTS TextChanged
    void NameBox_TextChanged(object @as, EventArgs by) //-- Mise à jour du Blob en temps réel lorsque le nom est changé
    {
        // The null guard covers text changes before Load sets CurrentItem; after that, each
        // keystroke renames the item immediately.
        if (this.CurrentItem != null)
        {
            this.CurrentItem.Name(this.NameBox.Text);
        }
    }

    void ColorPanel_BackColorChanged(object @as, EventArgs by) //-- Mise à jour du Blob en temps réel lorsque la Couleur est changée
    {
        if (this.CurrentItem != null)
        {
            this.CurrentItem.Color(ColorPanel.BackColor);
        }
    }

    void SeriesComboBox_SelectedIndexChanged(object @as, EventArgs by) //-- Mise à jour du Blob en temps réel lorsque le matériau est changé
    {
        if (this.CurrentItem != null)
        {
            this.CurrentItem.Id(SeriesComboBox.SelectedIndex);
            // Index 0 still records Id 0 but leaves DepthSpin alone; any higher index copies Y of
            // that marker's first secondary point into DepthSpin. That point list must be
            // non-empty, and Y must fit DepthSpin's range, which keeps the NumericUpDown defaults
            // of 0 to 100; otherwise the exception leaves this handler.
            if (SeriesComboBox.SelectedIndex > 0)
            {
                this.DepthSpin.Value = Convert.ToDecimal(CurrentProject.Markers[SeriesComboBox.SelectedIndex].secondaryPoints[0].Y); // Epaisseur du seuil élastique...
            }
        }
    }

    /// <summary>
    /// Edits of DensityBox, HeightBox, LengthBox, DiameterBox, VelocityBox, RatioSpin and
    /// CoefficientSpin rerun RecalculateValues; DepthSpin, FactorSpin and CountSpin do not, and
    /// RecalculateValues never reads them.
    /// </summary>
    void DensityBox_TextChanged(object @as, EventArgs by) //-- DensityBox Densité
    {
        RecalculateValues();
    }

    void DensityBox_Validated(object @as, EventArgs by) { }

    void RatioSpin_ValueChanged(object @as, EventArgs by) //-- RatioSpin
    {
        RecalculateValues();
    }

    void RatioSpin_Validated(object @as, EventArgs by)
    {
    }

    void HeightBox_TextChanged(object @as, EventArgs by) //-- HeightBox
    {
        RecalculateValues();
    }

    void DepthSpin_ValueChanged(object @as, EventArgs by)
    {
    }

    void LengthBox_TextChanged(object @as, EventArgs by) //-- LengthBox
    {
        RecalculateValues();
    }

    void FactorSpin_ValueChanged(object @as, EventArgs by)
    {
    }

    void CoefficientSpin_ValueChanged(object @as, EventArgs by) //-- CoefficientSpin
    {
        RecalculateValues();
    }

    void DiameterBox_TextChanged(object @as, EventArgs by) //-- DiameterBox
    {
        RecalculateValues();
    }

    void VelocityBox_TextChanged(object @as, EventArgs by) //-- VelocityBox
    {
        RecalculateValues();
    }

    void CountSpin_ValueChanged(object @as, EventArgs by) //-- CountSpin
    {
    }

    /// <summary>
    /// Click is raised after the box has toggled, so Checked already holds the new state. Checking
    /// locks DensityBox and derives it at once; unchecking only unlocks it and leaves the derived
    /// text in place.
    /// </summary>
    void DensityLockCheck_Click(object @as, EventArgs by) //-- Début de DensityBox_Même densité que l'eau
    {
        if (DensityLockCheck.Checked) //-- Densité de l'eau
        {
            DensityBox.ReadOnly = true;
            RecalculateValues();
        }
        else
        {
            DensityBox.ReadOnly = false;
        }
    }

    /// <summary>
    /// Uses CheckedChanged, so it also reacts to the programmatic uncheck in
    /// SectionKindComboBox_SelectedIndexChanged. While checked, RatioSpin is derived from h and c,
    /// and DiameterLockCheck, whose formula reads p, is disabled along with VelocityCheck, which
    /// supplies c. Boxes that are already checked stay checked.
    /// </summary>
    void CoefficientCheck_CheckedChanged(object @as, EventArgs by) //-- Début de RatioSpin_Même Poisson
    {
        if (CoefficientCheck.Checked)
        {
            RatioSpin.ReadOnly = true;
            DiameterLockCheck.Enabled = false;
            VelocityCheck.Enabled = false;
            RecalculateValues();
        }
        else
        {
            DiameterLockCheck.Enabled = true;
            VelocityCheck.Enabled = true;
            RatioSpin.ReadOnly = false;
        }
    }

    void HeightCheck_CheckStateChanged(object @as, EventArgs by) //-- Start of HeightCheck
    {
        // Checked derives HeightBox from q and c and disables DensityLockCheck and VelocityCheck.
        // Unchecked frees the box for typing. Indeterminate switches to acceleration mode, whose
        // table opens from HeightEditButton.
        switch ((@as as CheckBox).CheckState)
        {
            case CheckState.Checked: //-- Constante
                {
                    this.HeightModeLabel.Text = @"Déplacement";
                    this.HeightBox.ReadOnly = true;
                    this.DensityLockCheck.Enabled = false;
                    this.VelocityCheck.Enabled = false;
                    RecalculateValues();
                    break;
                }
            case CheckState.Unchecked: //-- Variable
                {
                    this.HeightModeLabel.Text = @"Déplacement";
                    this.HeightBox.ReadOnly = false;
                    this.VelocityCheck.Enabled = true;
                    this.DensityLockCheck.Enabled = true;
                    this.VelocityBox.ReadOnly = false;
                    this.VelocityEditButton.Enabled = true;
                    break;
                }
            case CheckState.Indeterminate: //-- Accélération
                {
                    this.HeightModeLabel.Text = @"Accélération";
                    this.HeightBox.ReadOnly = true;
                    // If VelocityCheck was checked or indeterminate, this runs the Unchecked
                    // branch of VelocityCheck_CheckStateChanged, which re-enables HeightCheck and
                    // HeightEditButton and sets HeightBox.ReadOnly back to false after the line
                    // above made it read-only.
                    this.VelocityCheck.Checked = false;
                    this.VelocityCheck.Enabled = false;
                    this.VelocityBox.ReadOnly = true;
                    this.VelocityEditButton.Enabled = false;
                    break;
                }
        }

        // Runs after every state change, including those from Load and SectionKindComboBox, so
        // CurrentItem must already be set.
        this.CurrentItem.FixState(this.HeightCheck.CheckState);
    }

    void DepthLockCheck_Click(object @as, EventArgs by) //-- DepthLockCheck_Epaisseur blob max
    {
        // Checking pins DepthSpin at 2 and makes it read-only; programmatic Value writes, such as
        // the one in SeriesComboBox_SelectedIndexChanged, still change it.
        if (DepthLockCheck.Checked)
        {
            DepthSpin.ReadOnly = true;
            DepthSpin.Value = (decimal)2;
        }
        else
        {
            DepthSpin.ReadOnly = false;
        }
    }

    void DiameterLockCheck_Click(object @as, EventArgs by) //-- Test cochage de DiameterLockCheck_Même Vsn
    {
        // This box derives h from v, p and q. While it is checked it disables CoefficientCheck and
        // LengthLockCheck, whose formulas read h and write p and v.
        if (DiameterLockCheck.Checked)
        {
            DiameterBox.ReadOnly = true;
            CoefficientCheck.Enabled = false;
            LengthLockCheck.Enabled = false;
            RecalculateValues();
        }
        else
        {
            DiameterBox.ReadOnly = false;
            CoefficientCheck.Enabled = true;
            LengthLockCheck.Enabled = true;
        }
    }

    void VelocityCheck_Click(object @as, EventArgs by) //-- VelocityCheck
    {
    }

    void LengthLockCheck_Click(object @as, EventArgs by) //-- Test cochage de LengthLockCheck_Même Vfl
    {
        // Derives LengthBox (v) from q, c and h, and disables DensityLockCheck, DiameterLockCheck
        // and VelocityCheck, the boxes that would derive q, h and c.
        if (LengthLockCheck.Checked)
        {
            LengthBox.ReadOnly = true;
            DensityLockCheck.Enabled = false;
            DiameterLockCheck.Enabled = false;
            VelocityCheck.Enabled = false;
            RecalculateValues();
        }
        else
        {
            LengthBox.ReadOnly = false;
            DensityLockCheck.Enabled = true;
            DiameterLockCheck.Enabled = true;
            VelocityCheck.Enabled = true;
        }
    }

    void CoefficientLockCheck_Click(object @as, EventArgs by) //-- Test cochage de CoefficientLockCheck_Même Poisson Second
    {
        // Derives CoefficientSpin as p / (1 - p) from RatioSpin; no other box is disabled.
        if (CoefficientLockCheck.Checked)
        {
            this.CoefficientSpin.ReadOnly = true;
            RecalculateValues();
        }
        else
        {
            this.CoefficientSpin.ReadOnly = false;
        }
    }

    void FactorLockCheck_Click(object @as, EventArgs by) //-- Test cochage de FactorLockCheck_Même Frottement Second
    {
        // Pins FactorSpin at 0.5 rather than deriving it.
        if (FactorLockCheck.Checked)
        {
            this.FactorSpin.ReadOnly = true;
            this.FactorSpin.Value = (decimal)0.5;
        }
        else
        {
            this.FactorSpin.ReadOnly = false;
        }
    }

    // -- FONCTION UPDATE
    public void RecalculateValues() //--- Examine quelles sont les valeurs connues et met à jour le Blob
    {
        // Reads all seven inputs first; any unparsable text, such as an empty box or a lone "E",
        // throws, the catch discards the exception and nothing below runs. The steps then run in a
        // fixed order, and each overwrites its local, so a value derived early feeds the later
        // formulas in the same pass.
        try
        {
            double p = Convert.ToDouble(this.RatioSpin.Value); // Coefficient de Poisson
            double c = Convert.ToDouble(this.VelocityBox.Text); // Célérité
            double h = Convert.ToDouble(this.DiameterBox.Text); // Hauteur de l'eau
            double q = Convert.ToDouble(this.DensityBox.Text); // Densité monobloc
            double v = Convert.ToDouble(this.LengthBox.Text); // Volume immergé
            double y = Convert.ToDouble(this.HeightBox.Text); // Module de Young
            double r = Convert.ToDouble(this.CoefficientSpin.Value); // Rapport Pressions Secondaire

            if (this.DensityLockCheck.Checked) // La valeur est-elle "Même densité que l'eau" ? 
            {
                // With h = 1 this gives 0.51 × 1 × 9800 = 4998, shown as 5.0E3; Convert.ToSingle
                // first rounds the result to float precision.
                q = Convert.ToSingle(0.51 * Math.Pow(h, 0.19) * 9800.0);
                this.DensityBox.Text = q.ToString(@"0.0E0");
            }

            if (this.DiameterLockCheck.Checked) // La valeur est-elle "Même là que l'eau" ?
            {
                // The (1 - p) factors cancel, leaving sqrt(v / ((q / 9.81)(1 - 2p))): v = 50, p =
                // 0.25, q = 9.81 give sqrt(50 / 0.5) = 10. At p = 0.5 the denominator is zero and
                // h becomes infinity, which does not throw.
                h = Math.Sqrt(v * (1 - p) / ((q / (9.81) * (1 - p) * (1 - 2 * p))));
                this.DiameterBox.Text = h.ToString(@"0.0E0");
            }

            if (this.VelocityCheck.CheckState == CheckState.Checked) // La valeur est-elle "Même vitesse que l'eau" ?
            {
                // Evaluated as (y / q) × 9.81: y = 100 and q = 9.81 give sqrt(100) = 10, shown as
                // 1.0E1.
                c = Math.Sqrt(y / q * 9.81);
                this.VelocityBox.Text = c.ToString(@"0.0E0");
            }

            if (this.HeightCheck.CheckState == CheckState.Checked) // La valeur est-elle "Même vitesse que l'eau" ?
            {
                // The inverse of the velocity step: q = 9.81 and c = 10 give 1 × 100 = 100.
                y = q / (9.81) * c * c;
                this.HeightBox.Text = y.ToString("0");
            }

            if (this.LengthLockCheck.Checked) // La valeur est-elle "Même Pression fluide que l'eau" ?
            {
                // q = 9.81, c = 1, h = 2 give 1 × 1 × (12 - 4) / (4 - 1) ≈ 2.67, shown as 3. When
                // h equals c, the division yields infinity or NaN instead of throwing.
                v = q / (9.81) * c * c * (3 * h * h - 4 * c * c) / (h * h - c * c);
                this.LengthBox.Text = v.ToString("0");
            }

            if (this.CoefficientCheck.Checked) // La valeur est-elle "Même Pression fluide" et "Même Vitesse que l'eau" ?
            {
                // h = 2 and c = 1 give (4 - 2) / (2 × 3) ≈ 0.333. Writing RatioSpin.Value raises
                // ValueChanged, which reruns this method inside the current call; a result outside
                // RatioSpin's range throws and skips the last step.
                p = (h * h - 2 * c * c) / (2 * (h * h - c * c));
                this.RatioSpin.Value = Convert.ToDecimal(p);
            }

            if (this.CoefficientLockCheck.Checked) // La valeur est-elle "Même Poisson" ?
            {
                // p = 0.3 gives 0.3 / 0.7 ≈ 0.429. A p above 0.5 gives an r above 1, past
                // CoefficientSpin's maximum, and the Value setter throws into the catch.
                r = p / (1 - p);
                this.CoefficientSpin.Value = Convert.ToDecimal(r);
            }
        }
        catch (Exception)
        {
        }
    }



    // -- BOUTON POPUP MATERIAU SOLIDE
    void NotesButton_Click(object @as, EventArgs by) //-- NotesButton Materiau
    {
        // Places the dialog 2 pixels right of this form's right edge, level with its top; every
        // pop-up opened here uses the same offset.
        TextEditorDialog.LastLocation = new Point(this.Location.X + this.Width + 2, this.Location.Y);
        
        var objCalibrationForm = new TextEditorDialog(CurrentItem.Notes());
        objCalibrationForm.ShowDialog(this);        
    }

    void ColorPanel_MouseClick(object @as, MouseEventArgs by) // MouseClick sur la ColorPanel Couleur
    {
        this.ColorPicker.Color = ColorPanel.BackColor; // Attribue la valeur de la couleur courante
        // Seeds the dialog's custom colours from the recent-colour list. A confirmed pick changes
        // ColorPanel.BackColor, and ColorPanel_BackColorChanged then stores it on CurrentItem; the
        // pick is not added to ActiveIndices here.
        this.ColorPicker.CustomColors = CurrentProject.ActiveIndices.ToArray();
        if (ColorPicker.ShowDialog() == DialogResult.OK)
        {
            ColorPanel.BackColor = this.ColorPicker.Color; // Enregistre la valeur choisie
        }
    }

    // -- BOUTON POPUP MATERIAU SECONDAIRE (PETITE TABLE)
    void HeightEditButton_Click(object @as, EventArgs by) //-- HeightEditButton Show PetiteTable
    {
        // The table dialog opens only in HeightCheck's Indeterminate state. EditIndex is passed
        // unchanged, so a new item passes -1.
        if (this.HeightCheck.CheckState == CheckState.Indeterminate)
        {
            ValueEditorForm.LastLocation = new Point(this.Location.X + this.Width + 2, this.Location.Y);
            ValueEditorForm dialog = new ValueEditorForm(this.EditIndex);
            dialog.ShowDialog(this);
        }
    }

    // -- BOUTON POPUP MATERIAU SECONDAIRE (PREDEFINI)
    void SeriesButton_Click(object @as, EventArgs by) //-- SeriesButton Materiau Secondaire: 
    {
        // Index 0 opens nothing, just as SeriesComboBox_SelectedIndexChanged skips index 0 for
        // DepthSpin.
        if (SeriesComboBox.SelectedIndex > 0)
        {
            CurveEditorForm.FormLocation = new Point(this.Location.X + this.Width + 2, this.Location.Y);

            CurveEditorForm dialog = new CurveEditorForm(this.SeriesComboBox.SelectedIndex);
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.AllowEdit = false;

            dialog.ShowDialog(this);
        }
    }

    // -- BOUTON POPUP COMBINAISON DE FLUIDES
    void SectionKindButton_Click(object @as, EventArgs by) //-- SectionKindButton
    {
        // Index 1 opens SettingsDialog2, indices 2 to 4 share SettingsDialog3, and 5 opens
        // SettingsDialog3. Index 0 opens nothing.
        if (this.SectionKindComboBox.SelectedIndex == 1)
        {
            SettingsDialog2.Instance = this;

            // Each dialog gets the current texts of DensityBox, RatioSpin, HeightBox, VelocityBox
            // and DepthSpin as strings, plus the static reference set just before it, and opens
            // modally beside this form.
            var dialog = new SettingsDialog2(CurrentProject, this.DensityBox.Text, this.RatioSpin.Value.ToString(), this.HeightBox.Text, this.VelocityBox.Text,
                this.DepthSpin.Value.ToString())
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + this.Width + 2, this.Location.Y)
            };

            dialog.ShowDialog(this);
        }
        else if (this.SectionKindComboBox.SelectedIndex == 2 || this.SectionKindComboBox.SelectedIndex == 3 || this.SectionKindComboBox.SelectedIndex == 4)
        {
            SettingsDialog3.MainForm = this;

            var dialog = new SettingsDialog3(CurrentProject, this.DensityBox.Text, this.RatioSpin.Value.ToString(), this.HeightBox.Text, this.VelocityBox.Text,
                this.DepthSpin.Value.ToString())
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + this.Width + 2, this.Location.Y)
            };

            dialog.ShowDialog(this);
        }
        else if (this.SectionKindComboBox.SelectedIndex == 5)
        {
            SettingsDialog3.MainForm = this;
            // Builds the same dialog with the same arguments as the branch for indices 2 to 4.
            var dialog = new SettingsDialog3(CurrentProject, this.DensityBox.Text, this.RatioSpin.Value.ToString(), this.HeightBox.Text, this.VelocityBox.Text,
                this.DepthSpin.Value.ToString())
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + this.Width + 2, this.Location.Y)
            };

            dialog.ShowDialog(this);
        }
    }

    // -- MENU DEROULANT FLUIDE
    void SectionKindComboBox_SelectedIndexChanged(object @as, EventArgs by) //-- SectionKindComboBox Fluide
    {
        // Activation/désactivation des checkboxes du groupPanel Matériau Secondaire
        if (this.SectionKindComboBox.SelectedIndex > 0) // Combinaison fluide
        {
            // For any distribution but the first, both value panels are disabled and every lock
            // box is cleared. Programmatic Checked = false does not raise Click, so DensityBox,
            // DepthSpin, DiameterBox, LengthBox, CoefficientSpin and FactorSpin keep whatever
            // ReadOnly state their Click handlers last set. CoefficientCheck, HeightCheck and
            // VelocityCheck react through their change events.
            this.PrimaryPanel.Enabled = false;
            this.SecondaryPanel.Enabled = false;
            this.DensityLockCheck.Checked = false;
            this.CoefficientCheck.Checked = false;
            this.HeightCheck.Checked = false;
            this.DepthLockCheck.Checked = false;
            this.DiameterLockCheck.Checked = false;
            this.VelocityCheck.Checked = false;
            this.LengthLockCheck.Checked = false;
            this.CoefficientLockCheck.Checked = false;
            this.FactorLockCheck.Checked = false;
            this.FreeStationCheck.Checked = false;

            // Must follow the unchecks above: the Unchecked branches of the HeightCheck and
            // VelocityCheck handlers re-enable these two buttons, and these lines disable them
            // again.
            this.HeightEditButton.Enabled = false; // Petite Table
            this.VelocityEditButton.Enabled = false; // Fluide Codé

            // Only an existing entry has stored Parameter flags; for a new item the overlay boxes
            // keep their current visibility.
            if (EditIndex > -1)
            {
                var fault = CurrentProject.ReportItems[EditIndex];

                this.SubBoxA.Visible = fault.Parameter1.Visible;
                this.SubBoxB.Visible = fault.Parameter2.Visible;
                this.SubBoxC.Visible = fault.Parameter3.Visible;
                this.SubBoxD.Visible = fault.Parameter4.Visible;
                this.SubBoxE.Visible = fault.Parameter5.Visible;
            }
        }
        else
        {
            // On returning to the first distribution, the panels and edit buttons are enabled and
            // all overlay boxes hidden; the lock boxes stay unchecked.
            this.PrimaryPanel.Enabled = true;
            this.SecondaryPanel.Enabled = true;
            this.HeightEditButton.Enabled = true;
            this.VelocityEditButton.Enabled = true;

            this.SubBoxA.Visible = false;
            this.SubBoxB.Visible = false;
            this.SubBoxC.Visible = false;
            this.SubBoxD.Visible = false;
            this.SubBoxE.Visible = false;
        }
    }

    // -- Bouton Valider et fermer
    void ValidateCloseButton_Click(object @as, EventArgs by) //-- ValidateCloseButton
    {
        // The form closes only when saving succeeded, which shows as the item having been
        // replaced by a blank one.
        var savedItem = this.CurrentItem;
        ValidateAndSave();
        if (!ReferenceEquals(this.CurrentItem, savedItem))
        {
            CancelFormButton_Click();
        }
    }

    /// <summary>
    /// The null defaults let ValidateCloseButton_Click call this directly.
    /// </summary>
    void CancelFormButton_Click(object @as = null, EventArgs by = null) //-- CancelFormButton Cancel
    {
        this.Close();
    }

    /// <summary>
    /// OkButton is the form's AcceptButton, so Enter also saves; the form stays open with a blank
    /// item for the next entry.
    /// </summary>
    void OkButton_Click(object @as, EventArgs by) //-- OkButton Valider
    {
        ValidateAndSave();
    }

    // -- CONTROLE DES VALEURS DE CHAQUE CONTROLE DE TEXTE
    void ValidateAndSave()
    {
        // Each text box is test-parsed with Convert.ToSingle, the same conversion the writes below
        // use, so those writes do not throw on these fields. The first failure shows a message and
        // returns with nothing stored. The order is density, unit name, HeightBox, DiameterBox,
        // VelocityBox, LengthBox.
        try // Densité
        {
            Convert.ToSingle(this.DensityBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(@"La densité n'est pas valable", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // In acceleration mode, a null or empty Unit() on the item blocks the save.
        if (this.HeightCheck.CheckState == CheckState.Indeterminate) // Validation du nom de la courbe déplacement/temps
        {
            if (this.CurrentItem.Unit() == null || this.CurrentItem.Unit() == string.Empty)
            {
                MessageBox.Show(@"Vous n'avez pas indiqué le nom de la sous-table de valeurs" +
                    Environment.NewLine + "Veuillez corriger", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        try // Module d'Young
        {
            Convert.ToSingle(this.HeightBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(@"Le module d'équivalence en cisaillement n'est pas valable", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        try // Volume immergé
        {
            Convert.ToSingle(this.DiameterBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(@"Le volume immergé n'est pas valable", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        try // Célérité
        {
            Convert.ToSingle(this.VelocityBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(@"La célérité n'est pas valable", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        try // Masse
        {
            Convert.ToSingle(this.LengthBox.Text);
        }
        catch (Exception)
        {
            MessageBox.Show(@"La masse n'est pas valable", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Si il n'y a PAS de matériau secondaire de neutre, alors la valeur "Aucun" est automatiquement attribuée
        if (CurrentItem.Parameter1.Visible == false && CurrentItem.Parameter2.Visible == false && CurrentItem.Parameter3.Visible == false && CurrentItem.Parameter4.Visible == false && CurrentItem.Parameter5.Visible == false)
        {
            // Setting index 0 runs SectionKindComboBox_SelectedIndexChanged, which re-enables the
            // panels and hides the overlays; the Distribution written below then becomes the first
            // enum name.
            this.SectionKindComboBox.SelectedIndex = 0; // "Aucun"
        }
        // -- Mise à jour du Blob
        this.CurrentItem.Id(this.SeriesComboBox.SelectedIndex);
        // SelectedItem must be non-null, which holds once Load or FillDefaultValues has selected
        // an index; Label stores the marker's name alongside its index.
        this.CurrentItem.Label(this.SeriesComboBox.SelectedItem.ToString());
        this.CurrentItem.Mean(Convert.ToSingle(this.DensityBox.Text));
        this.CurrentItem.Minimum((float)this.RatioSpin.Value);
        this.CurrentItem.Scale(Convert.ToSingle(this.HeightBox.Text));
        this.CurrentItem.Maximum((float)this.DepthSpin.Value);
        this.CurrentItem.Coefficient(Convert.ToSingle(this.LengthBox.Text));
        this.CurrentItem.Spread((float)this.FactorSpin.Value);
        this.CurrentItem.Offset((float)this.CoefficientSpin.Value);
        this.CurrentItem.Weight(Convert.ToSingle(this.DiameterBox.Text));
        this.CurrentItem.Threshold(Convert.ToSingle(this.VelocityBox.Text));
        this.CurrentItem.Count(Convert.ToInt32(this.CountSpin.Value));
        // ParseEnum receives the name shown in the list, which came from Enum.GetNames in the
        // constructor.
        this.CurrentItem.Distribution = Geometry.ParseEnum<StochasticVariable.dstType>(this.SectionKindComboBox.SelectedItem.ToString());

        // A new item is appended to both the project list and the list in MainForm.MaterialList, keeping
        // the two lists aligned by index. An edit replaces the entry at the same index in both.
        if (EditIndex == -1)
        {
            CurrentProject.ReportItems.Add(this.CurrentItem);
            MainForm.MaterialList.Items.Add(this.CurrentItem.Name());
        }
        else if (EditIndex > -1)
        {
            // For an edit, CurrentItem was read from this same slot in Load, so this writes it
            // back and refreshes the name shown in the list.
            CurrentProject.ReportItems[EditIndex] = this.CurrentItem;
            MainForm.MaterialList.Items[EditIndex] = this.CurrentItem.Name();
        }

        // -- Création d'un contenant vierge
        CurrentItem = new StochasticVariable();
        // If its text differs, FillDefaultValues below sets NameBox.Text to its test name, and
        // NameBox_TextChanged then overwrites this name on the new item.
        CurrentItem.Name(this.NameBox.Text);

        FillDefaultValues(); // Remise à zéro des contrôles !
    }



    // KeyUp
    void DensityBox_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }

    /// <summary>
    /// Every numeric input passes its KeyUp to the shared KeyForwarder.Forward, with the sender and
    /// arguments unchanged.
    /// </summary>
    void RatioSpin_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void HeightBox_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void DepthSpin_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void DiameterBox_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void VelocityBox_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }

    void LengthBox_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void CoefficientSpin_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void FactorSpin_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }
    void CountSpin_KeyUp(object @as, KeyEventArgs by) { KeyForwarder.Forward(@as, by); }

    // -- Event -> Lancement formulaire CALCULATEUR DE VALEURS -> VelocityEditButton
    void VelocityEditButton_Click(object @as, EventArgs by)
    {
        // The expression dialog opens only in VelocityCheck's Indeterminate state and receives
        // EditIndex, which is -1 for a new item.
        if (this.VelocityCheck.CheckState == CheckState.Indeterminate)
        {
            ExpressionEditorForm.SavedLocation = new Point(this.Location.X + this.Width + 2, this.Location.Y);
            var dialog = new ExpressionEditorForm(this.EditIndex);
            dialog.ShowDialog(this);
        }
    }

    // -- VelocityCheck_CheckStateChanged
    void VelocityCheck_CheckStateChanged(object @as, EventArgs by)
    {
        // Checked derives VelocityBox from y and q. Indeterminate switches to acceleration mode
        // and disables the height side.
        switch ((@as as CheckBox).CheckState)
        {
            case CheckState.Checked: //-- Constante
                {
                    this.VelocityLabel.Text = @"Vitesse";
                    this.VelocityBox.ReadOnly = true;
                    RecalculateValues();
                    break;
                }
            case CheckState.Unchecked: //-- Variable
                {
                    this.VelocityLabel.Text = @"Vitesse";
                    this.VelocityBox.ReadOnly = false;
                    this.HeightCheck.Enabled = true;
                    this.HeightBox.ReadOnly = false;
                    this.HeightEditButton.Enabled = true;
                    break;
                }
            case CheckState.Indeterminate: //-- Accélération
                {
                    this.VelocityLabel.Text = @"Accélération";
                    this.VelocityBox.ReadOnly = true;
                    // If HeightCheck was checked or indeterminate, this runs the Unchecked branch
                    // of HeightCheck_CheckStateChanged, which sets VelocityBox.ReadOnly to false
                    // and re-enables VelocityCheck and VelocityEditButton after the line above
                    // made VelocityBox read-only. The lines below then disable only the height
                    // controls.
                    this.HeightCheck.Checked = false;
                    this.HeightCheck.Enabled = false;
                    this.HeightBox.ReadOnly = true;
                    this.HeightEditButton.Enabled = false;
                    break;
                }
        }

        // Requires CurrentItem; Load sets it before restoring this state.
        this.CurrentItem.ExportState(this.VelocityCheck.CheckState);
    }

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components holds the ToolTip created in InitializeComponent, so disposing the container
        // releases it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region VARIABLES CONTROLES

    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.TextBox NameBox;
    internal System.Windows.Forms.Label NameLabel;
    internal System.Windows.Forms.Panel ColorPanel;
    private System.Windows.Forms.Label FreeStationLabel;
    private System.Windows.Forms.CheckBox FreeStationCheck;
    internal System.Windows.Forms.NumericUpDown RatioSpin;
    internal System.Windows.Forms.NumericUpDown DepthSpin;
    internal System.Windows.Forms.TextBox HeightBox;
    internal System.Windows.Forms.CheckBox HeightCheck;
    private System.Windows.Forms.Label HeightModeLabel;
    private System.Windows.Forms.CheckBox FactorLockCheck;
    private System.Windows.Forms.CheckBox CoefficientLockCheck;
    internal System.Windows.Forms.Label SlopeLabel;
    internal System.Windows.Forms.Label CoefficientLabel;
    private System.Windows.Forms.Label DepthLabel;
    internal System.Windows.Forms.TextBox VelocityBox;
    private System.Windows.Forms.Label RatioLabel;
    private System.Windows.Forms.Label LengthLabel;
    internal System.Windows.Forms.TextBox DiameterBox;
    internal System.Windows.Forms.TextBox LengthBox;
    private System.Windows.Forms.Label DiameterLabel;
    internal System.Windows.Forms.TextBox DensityBox;
    private System.Windows.Forms.CheckBox LengthLockCheck;
    private System.Windows.Forms.CheckBox DiameterLockCheck;
    private System.Windows.Forms.Label VelocityLabel;
    private System.Windows.Forms.Label DensityLabel;
    private System.Windows.Forms.Label DepthUnitLabel;
    private System.Windows.Forms.Label HeightUnitLabel;
    private System.Windows.Forms.Label DensityUnitLabel;
    internal System.Windows.Forms.NumericUpDown FactorSpin;
    private System.Windows.Forms.Label CountUnitLabel;
    private System.Windows.Forms.Label LengthUnitLabel;
    private System.Windows.Forms.Label VelocityUnitLabel;
    private System.Windows.Forms.Label DiameterUnitLabel;
    private System.Windows.Forms.Button CancelFormButton;
    private System.Windows.Forms.Button NotesButton;
    internal System.Windows.Forms.NumericUpDown CoefficientSpin;
    private System.Windows.Forms.ColorDialog ColorPicker;
    private System.Windows.Forms.Label SeriesLabel;
    internal System.Windows.Forms.ComboBox SeriesComboBox;
    private System.Windows.Forms.Button SeriesButton;
    private System.Windows.Forms.Button SectionKindButton;
    private System.Windows.Forms.Label SectionKindLabel;
    internal System.Windows.Forms.ComboBox SectionKindComboBox;
    internal System.Windows.Forms.NumericUpDown CountSpin;
    private System.Windows.Forms.Panel PrimaryPanel;
    private System.Windows.Forms.Panel SecondaryPanel;
    internal System.Windows.Forms.CheckBox DepthLockCheck;
    internal System.Windows.Forms.CheckBox DensityLockCheck;
    internal System.Windows.Forms.CheckBox CoefficientCheck;
    internal System.Windows.Forms.CheckBox VelocityCheck;
    internal System.Windows.Forms.Button HeightEditButton;
    internal System.Windows.Forms.Button VelocityEditButton;
    private System.Windows.Forms.ToolTip ToolTips;
    internal System.Windows.Forms.TextBox SubBoxE;
    internal System.Windows.Forms.TextBox SubBoxC;
    internal System.Windows.Forms.TextBox SubBoxA;
    internal System.Windows.Forms.TextBox SubBoxB;
    internal System.Windows.Forms.TextBox SubBoxD;
    internal System.Windows.Forms.Button OkButton;
    private System.Windows.Forms.Button ValidateCloseButton;
    private System.Windows.Forms.TabControl PrimaryTabs;
    private System.Windows.Forms.TabPage PrimaryPage;
    private System.Windows.Forms.TabControl SecondaryTabs;
    private System.Windows.Forms.TabPage SecondaryPage;
    #endregion

    /// <summary>
    /// Designer layout and event wiring; HeightCheck and VelocityCheck are the only three-state
    /// boxes. Each SubBox has the same coordinates as a value input (A over DensityBox, B over
    /// RatioSpin, C over HeightBox, E over DepthSpin, D over VelocityBox). Each is added to its
    /// panel before that input, so it draws on top when shown. The constructor removes the "Aucun"
    /// item added to SeriesComboBox here.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.NameBox = new TextBox();
        this.NameLabel = new Label();
        this.ColorPanel = new Panel();
        this.FreeStationLabel = new Label();
        this.FreeStationCheck = new CheckBox();
        this.RatioSpin = new NumericUpDown();
        this.DepthSpin = new NumericUpDown();
        this.HeightBox = new TextBox();
        this.HeightCheck = new CheckBox();
        this.HeightModeLabel = new Label();
        this.DepthLockCheck = new CheckBox();
        this.FactorLockCheck = new CheckBox();
        this.CoefficientLockCheck = new CheckBox();
        this.SlopeLabel = new Label();
        this.DensityLockCheck = new CheckBox();
        this.CoefficientLabel = new Label();
        this.DepthLabel = new Label();
        this.VelocityBox = new TextBox();
        this.RatioLabel = new Label();
        this.LengthLabel = new Label();
        this.DiameterBox = new TextBox();
        this.LengthBox = new TextBox();
        this.DiameterLabel = new Label();
        this.CoefficientCheck = new CheckBox();
        this.DensityBox = new TextBox();
        this.LengthLockCheck = new CheckBox();
        this.VelocityCheck = new CheckBox();
        this.DiameterLockCheck = new CheckBox();
        this.VelocityLabel = new Label();
        this.DensityLabel = new Label();
        this.PrimaryPanel = new Panel();
        this.SubBoxA = new TextBox();
        this.SubBoxE = new TextBox();
        this.SubBoxC = new TextBox();
        this.SubBoxB = new TextBox();
        this.HeightEditButton = new Button();
        this.DepthUnitLabel = new Label();
        this.HeightUnitLabel = new Label();
        this.DensityUnitLabel = new Label();
        this.VelocityEditButton = new Button();
        this.SecondaryPanel = new Panel();
        this.CoefficientSpin = new NumericUpDown();
        this.FactorSpin = new NumericUpDown();
        this.CountSpin = new NumericUpDown();
        this.SubBoxD = new TextBox();
        this.CountUnitLabel = new Label();
        this.VelocityUnitLabel = new Label();
        this.LengthUnitLabel = new Label();
        this.DiameterUnitLabel = new Label();
        this.CancelFormButton = new Button();
        this.OkButton = new Button();
        this.NotesButton = new Button();
        this.ColorPicker = new ColorDialog();
        this.SeriesLabel = new Label();
        this.SeriesComboBox = new ComboBox();
        this.SeriesButton = new Button();
        this.SectionKindButton = new Button();
        this.SectionKindLabel = new Label();
        this.SectionKindComboBox = new ComboBox();
        this.ToolTips = new ToolTip(this.components);
        this.ValidateCloseButton = new Button();
        this.PrimaryTabs = new TabControl();
        this.PrimaryPage = new TabPage();
        this.SecondaryTabs = new TabControl();
        this.SecondaryPage = new TabPage();
        ((System.ComponentModel.ISupportInitialize)(this.RatioSpin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.DepthSpin)).BeginInit();
        this.PrimaryPanel.SuspendLayout();
        this.SecondaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.CoefficientSpin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FactorSpin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CountSpin)).BeginInit();
        this.PrimaryTabs.SuspendLayout();
        this.PrimaryPage.SuspendLayout();
        this.SecondaryTabs.SuspendLayout();
        this.SecondaryPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // NameBox
        // 
        this.NameBox.Location = new Point(68, 11);
        this.NameBox.Name = "NameBox";
        this.NameBox.Size = new Size(124, 20);
        this.NameBox.TabIndex = 1;
        this.NameBox.TextChanged += new EventHandler(this.NameBox_TextChanged);
        this.NameBox.KeyPress += new KeyPressEventHandler(this.NameBox_KeyPress);
        // 
        // NameLabel
        // 
        this.NameLabel.AutoSize = true;
        this.NameLabel.ForeColor = SystemColors.ControlText;
        this.NameLabel.Location = new Point(10, 14);
        this.NameLabel.Name = "NameLabel";
        this.NameLabel.Size = new Size(54, 13);
        this.NameLabel.TabIndex = 116;
        this.NameLabel.Text = "Identifiant";
        // 
        // ColorPanel
        // 
        this.ColorPanel.BorderStyle = BorderStyle.FixedSingle;
        this.ColorPanel.Location = new Point(229, 11);
        this.ColorPanel.Name = "ColorPanel";
        this.ColorPanel.Size = new Size(39, 20);
        this.ColorPanel.TabIndex = 115;
        this.ColorPanel.BackColorChanged += new EventHandler(this.ColorPanel_BackColorChanged);
        this.ColorPanel.MouseClick += new MouseEventHandler(this.ColorPanel_MouseClick);
        // 
        // FreeStationLabel
        // 
        this.FreeStationLabel.AutoSize = true;
        this.FreeStationLabel.ForeColor = SystemColors.InactiveCaptionText;
        this.FreeStationLabel.Location = new Point(6, 171);
        this.FreeStationLabel.Name = "FreeStationLabel";
        this.FreeStationLabel.Size = new Size(68, 13);
        this.FreeStationLabel.TabIndex = 132;
        this.FreeStationLabel.Text = "Station Libre";
        this.FreeStationLabel.Visible = false;
        // 
        // FreeStationCheck
        // 
        this.FreeStationCheck.AutoSize = true;
        this.FreeStationCheck.Location = new Point(8, 165);
        this.FreeStationCheck.Name = "FreeStationCheck";
        this.FreeStationCheck.Size = new Size(15, 14);
        this.FreeStationCheck.TabIndex = 135;
        this.ToolTips.SetToolTip(this.FreeStationCheck, "Le Blob suit la station libre");
        this.FreeStationCheck.UseVisualStyleBackColor = true;
        this.FreeStationCheck.Visible = false;
        // 
        // RatioSpin
        // 
        this.RatioSpin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.RatioSpin.DecimalPlaces = 3;
        this.RatioSpin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.RatioSpin.Location = new Point(35, 34);
        this.RatioSpin.Maximum = new decimal(new int[] {
            499,
            0,
            0,
            196608});
        this.RatioSpin.Name = "RatioSpin";
        this.RatioSpin.Size = new Size(61, 20);
        this.RatioSpin.TabIndex = 1;
        this.RatioSpin.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
        this.RatioSpin.ValueChanged += new EventHandler(this.RatioSpin_ValueChanged);
        this.RatioSpin.KeyUp += new KeyEventHandler(this.RatioSpin_KeyUp);
        this.RatioSpin.Validated += new EventHandler(this.RatioSpin_Validated);
        // 
        // DepthSpin
        // 
        this.DepthSpin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.DepthSpin.DecimalPlaces = 3;
        this.DepthSpin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.DepthSpin.Location = new Point(35, 96);
        this.DepthSpin.Name = "DepthSpin";
        this.DepthSpin.Size = new Size(61, 20);
        this.DepthSpin.TabIndex = 3;
        this.DepthSpin.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
        this.DepthSpin.ValueChanged += new EventHandler(this.DepthSpin_ValueChanged);
        this.DepthSpin.KeyUp += new KeyEventHandler(this.DepthSpin_KeyUp);
        // 
        // HeightBox
        // 
        this.HeightBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.HeightBox.Location = new Point(35, 65);
        this.HeightBox.Name = "HeightBox";
        this.HeightBox.Size = new Size(61, 20);
        this.HeightBox.TabIndex = 2;
        this.HeightBox.Text = "210000000000";
        this.HeightBox.TextChanged += new EventHandler(this.HeightBox_TextChanged);
        this.HeightBox.KeyPress += new KeyPressEventHandler(this.HeightBox_KeyPress);
        this.HeightBox.KeyUp += new KeyEventHandler(this.HeightBox_KeyUp);
        // 
        // HeightCheck
        // 
        this.HeightCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.HeightCheck.AutoSize = true;
        this.HeightCheck.Location = new Point(8, 68);
        this.HeightCheck.Name = "HeightCheck";
        this.HeightCheck.Size = new Size(15, 14);
        this.HeightCheck.TabIndex = 132;
        this.HeightCheck.ThreeState = true;
        this.HeightCheck.UseVisualStyleBackColor = true;
        this.HeightCheck.CheckStateChanged += new EventHandler(this.HeightCheck_CheckStateChanged);
        // 
        // HeightModeLabel
        // 
        this.HeightModeLabel.AutoSize = true;
        this.HeightModeLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.HeightModeLabel.Location = new Point(6, 75);
        this.HeightModeLabel.Name = "HeightModeLabel";
        this.HeightModeLabel.Size = new Size(78, 13);
        this.HeightModeLabel.TabIndex = 131;
        this.HeightModeLabel.Text = "Déplacement";
        // 
        // DepthLockCheck
        // 
        this.DepthLockCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.DepthLockCheck.AutoSize = true;
        this.DepthLockCheck.Location = new Point(8, 99);
        this.DepthLockCheck.Name = "DepthLockCheck";
        this.DepthLockCheck.Size = new Size(15, 14);
        this.DepthLockCheck.TabIndex = 136;
        this.DepthLockCheck.UseVisualStyleBackColor = true;
        this.DepthLockCheck.Click += new EventHandler(this.DepthLockCheck_Click);
        // 
        // FactorLockCheck
        // 
        this.FactorLockCheck.AutoSize = true;
        this.FactorLockCheck.Location = new Point(8, 134);
        this.FactorLockCheck.Name = "FactorLockCheck";
        this.FactorLockCheck.Size = new Size(15, 14);
        this.FactorLockCheck.TabIndex = 128;
        this.FactorLockCheck.UseVisualStyleBackColor = true;
        this.FactorLockCheck.Click += new EventHandler(this.FactorLockCheck_Click);
        // 
        // CoefficientLockCheck
        // 
        this.CoefficientLockCheck.AutoSize = true;
        this.CoefficientLockCheck.Location = new Point(8, 100);
        this.CoefficientLockCheck.Name = "CoefficientLockCheck";
        this.CoefficientLockCheck.Size = new Size(15, 14);
        this.CoefficientLockCheck.TabIndex = 117;
        this.CoefficientLockCheck.UseVisualStyleBackColor = true;
        this.CoefficientLockCheck.Click += new EventHandler(this.CoefficientLockCheck_Click);
        // 
        // SlopeLabel
        // 
        this.SlopeLabel.AutoSize = true;
        this.SlopeLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.SlopeLabel.ForeColor = SystemColors.InactiveCaptionText;
        this.SlopeLabel.Location = new Point(6, 106);
        this.SlopeLabel.Name = "SlopeLabel";
        this.SlopeLabel.Size = new Size(73, 13);
        this.SlopeLabel.TabIndex = 127;
        this.SlopeLabel.Text = "Poisson sécant";
        // 
        // DensityLockCheck
        // 
        this.DensityLockCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.DensityLockCheck.AutoSize = true;
        this.DensityLockCheck.Location = new Point(8, 6);
        this.DensityLockCheck.Name = "DensityLockCheck";
        this.DensityLockCheck.Size = new Size(15, 14);
        this.DensityLockCheck.TabIndex = 129;
        this.DensityLockCheck.UseVisualStyleBackColor = true;
        this.DensityLockCheck.Click += new EventHandler(this.DensityLockCheck_Click);
        // 
        // CoefficientLabel
        // 
        this.CoefficientLabel.AutoSize = true;
        this.CoefficientLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.CoefficientLabel.ForeColor = SystemColors.InactiveCaptionText;
        this.CoefficientLabel.Location = new Point(6, 140);
        this.CoefficientLabel.Name = "CoefficientLabel";
        this.CoefficientLabel.Size = new Size(56, 13);
        this.CoefficientLabel.TabIndex = 124;
        this.CoefficientLabel.Text = "Poids Fluide";
        // 
        // DepthLabel
        // 
        this.DepthLabel.AutoSize = true;
        this.DepthLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.DepthLabel.Location = new Point(6, 107);
        this.DepthLabel.Name = "DepthLabel";
        this.DepthLabel.Size = new Size(77, 13);
        this.DepthLabel.TabIndex = 79;
        this.DepthLabel.Text = "Accélération";
        // 
        // VelocityBox
        // 
        this.VelocityBox.Location = new Point(35, 33);
        this.VelocityBox.Name = "VelocityBox";
        this.VelocityBox.Size = new Size(61, 20);
        this.VelocityBox.TabIndex = 1;
        this.VelocityBox.Text = "0";
        this.VelocityBox.TextChanged += new EventHandler(this.VelocityBox_TextChanged);
        this.VelocityBox.KeyPress += new KeyPressEventHandler(this.VelocityBox_KeyPress);
        this.VelocityBox.KeyUp += new KeyEventHandler(this.VelocityBox_KeyUp);
        // 
        // RatioLabel
        // 
        this.RatioLabel.AutoSize = true;
        this.RatioLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.RatioLabel.Location = new Point(6, 45);
        this.RatioLabel.Name = "RatioLabel";
        this.RatioLabel.Size = new Size(72, 13);
        this.RatioLabel.TabIndex = 89;
        this.RatioLabel.Text = "Vitesse bulbe";
        // 
        // LengthLabel
        // 
        this.LengthLabel.AutoSize = true;
        this.LengthLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.LengthLabel.ForeColor = SystemColors.InactiveCaptionText;
        this.LengthLabel.Location = new Point(6, 73);
        this.LengthLabel.Name = "LengthLabel";
        this.LengthLabel.Size = new Size(81, 13);
        this.LengthLabel.TabIndex = 98;
        this.LengthLabel.Text = "Module d\'Young";
        // 
        // DiameterBox
        // 
        this.DiameterBox.Location = new Point(35, 3);
        this.DiameterBox.Name = "DiameterBox";
        this.DiameterBox.Size = new Size(61, 20);
        this.DiameterBox.TabIndex = 0;
        this.DiameterBox.Text = "0";
        this.DiameterBox.TextChanged += new EventHandler(this.DiameterBox_TextChanged);
        this.DiameterBox.KeyPress += new KeyPressEventHandler(this.DiameterBox_KeyPress);
        this.DiameterBox.KeyUp += new KeyEventHandler(this.DiameterBox_KeyUp);
        // 
        // LengthBox
        // 
        this.LengthBox.Location = new Point(35, 64);
        this.LengthBox.Name = "LengthBox";
        this.LengthBox.Size = new Size(61, 20);
        this.LengthBox.TabIndex = 2;
        this.LengthBox.Text = "210000000000";
        this.LengthBox.TextChanged += new EventHandler(this.LengthBox_TextChanged);
        this.LengthBox.KeyPress += new KeyPressEventHandler(this.LengthBox_KeyPress);
        this.LengthBox.KeyUp += new KeyEventHandler(this.LengthBox_KeyUp);
        // 
        // DiameterLabel
        // 
        this.DiameterLabel.AutoSize = true;
        this.DiameterLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.DiameterLabel.ForeColor = SystemColors.InactiveCaptionText;
        this.DiameterLabel.Location = new Point(6, 12);
        this.DiameterLabel.Name = "DiameterLabel";
        this.DiameterLabel.Size = new Size(52, 13);
        this.DiameterLabel.TabIndex = 94;
        this.DiameterLabel.Text = "Epaisseur";
        // 
        // CoefficientCheck
        // 
        this.CoefficientCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.CoefficientCheck.AutoSize = true;
        this.CoefficientCheck.Location = new Point(8, 37);
        this.CoefficientCheck.Name = "CoefficientCheck";
        this.CoefficientCheck.Size = new Size(15, 14);
        this.CoefficientCheck.TabIndex = 118;
        this.CoefficientCheck.UseVisualStyleBackColor = true;
        this.CoefficientCheck.CheckedChanged += new EventHandler(this.CoefficientCheck_CheckedChanged);
        // 
        // DensityBox
        // 
        this.DensityBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.DensityBox.Location = new Point(35, 3);
        this.DensityBox.Name = "DensityBox";
        this.DensityBox.Size = new Size(61, 20);
        this.DensityBox.TabIndex = 0;
        this.DensityBox.Text = "0";
        this.DensityBox.TextChanged += new EventHandler(this.DensityBox_TextChanged);
        this.DensityBox.KeyPress += new KeyPressEventHandler(this.DensityBox_KeyPress);
        this.DensityBox.KeyUp += new KeyEventHandler(this.DensityBox_KeyUp);
        this.DensityBox.Validated += new EventHandler(this.DensityBox_Validated);
        // 
        // LengthLockCheck
        // 
        this.LengthLockCheck.AutoSize = true;
        this.LengthLockCheck.Location = new Point(8, 67);
        this.LengthLockCheck.Name = "LengthLockCheck";
        this.LengthLockCheck.Size = new Size(15, 14);
        this.LengthLockCheck.TabIndex = 119;
        this.LengthLockCheck.UseVisualStyleBackColor = true;
        this.LengthLockCheck.Click += new EventHandler(this.LengthLockCheck_Click);
        // 
        // VelocityCheck
        // 
        this.VelocityCheck.AutoSize = true;
        this.VelocityCheck.Location = new Point(8, 36);
        this.VelocityCheck.Name = "VelocityCheck";
        this.VelocityCheck.Size = new Size(15, 14);
        this.VelocityCheck.TabIndex = 117;
        this.VelocityCheck.ThreeState = true;
        this.VelocityCheck.UseVisualStyleBackColor = true;
        this.VelocityCheck.CheckStateChanged += new EventHandler(this.VelocityCheck_CheckStateChanged);
        this.VelocityCheck.Click += new EventHandler(this.VelocityCheck_Click);
        // 
        // DiameterLockCheck
        // 
        this.DiameterLockCheck.AutoSize = true;
        this.DiameterLockCheck.Location = new Point(8, 6);
        this.DiameterLockCheck.Name = "DiameterLockCheck";
        this.DiameterLockCheck.Size = new Size(15, 14);
        this.DiameterLockCheck.TabIndex = 116;
        this.DiameterLockCheck.UseVisualStyleBackColor = true;
        this.DiameterLockCheck.Click += new EventHandler(this.DiameterLockCheck_Click);
        // 
        // VelocityLabel
        // 
        this.VelocityLabel.AutoSize = true;
        this.VelocityLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.VelocityLabel.ForeColor = SystemColors.InactiveCaptionText;
        this.VelocityLabel.Location = new Point(6, 42);
        this.VelocityLabel.Name = "VelocityLabel";
        this.VelocityLabel.Size = new Size(51, 13);
        this.VelocityLabel.TabIndex = 78;
        this.VelocityLabel.Text = "Vitesse";
        // 
        // DensityLabel
        // 
        this.DensityLabel.AutoSize = true;
        this.DensityLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.DensityLabel.Location = new Point(6, 14);
        this.DensityLabel.Name = "DensityLabel";
        this.DensityLabel.Size = new Size(63, 13);
        this.DensityLabel.TabIndex = 77;
        this.DensityLabel.Text = "Volume Eau";
        // 
        // PrimaryPanel
        // 
        this.PrimaryPanel.Controls.Add(this.HeightCheck);
        this.PrimaryPanel.Controls.Add(this.DensityLockCheck);
        this.PrimaryPanel.Controls.Add(this.CoefficientCheck);
        this.PrimaryPanel.Controls.Add(this.DepthLockCheck);
        this.PrimaryPanel.Controls.Add(this.SubBoxA);
        this.PrimaryPanel.Controls.Add(this.DensityBox);
        this.PrimaryPanel.Controls.Add(this.SubBoxE);
        this.PrimaryPanel.Controls.Add(this.SubBoxC);
        this.PrimaryPanel.Controls.Add(this.SubBoxB);
        this.PrimaryPanel.Controls.Add(this.HeightBox);
        this.PrimaryPanel.Controls.Add(this.DepthSpin);
        this.PrimaryPanel.Controls.Add(this.RatioSpin);
        this.PrimaryPanel.Location = new Point(87, 6);
        this.PrimaryPanel.Name = "PrimaryPanel";
        this.PrimaryPanel.Size = new Size(99, 123);
        this.PrimaryPanel.TabIndex = 147;
        // 
        // SubBoxA
        // 
        this.SubBoxA.Location = new Point(35, 3);
        this.SubBoxA.Name = "SubBoxA";
        this.SubBoxA.ReadOnly = true;
        this.SubBoxA.Size = new Size(61, 20);
        this.SubBoxA.TabIndex = 149;
        this.SubBoxA.Text = "Inconnue";
        this.SubBoxA.Visible = false;
        // 
        // SubBoxE
        // 
        this.SubBoxE.Location = new Point(35, 96);
        this.SubBoxE.Name = "SubBoxE";
        this.SubBoxE.ReadOnly = true;
        this.SubBoxE.Size = new Size(61, 20);
        this.SubBoxE.TabIndex = 150;
        this.SubBoxE.Text = "Inconnue";
        this.SubBoxE.Visible = false;
        // 
        // SubBoxC
        // 
        this.SubBoxC.Location = new Point(35, 65);
        this.SubBoxC.Name = "SubBoxC";
        this.SubBoxC.ReadOnly = true;
        this.SubBoxC.Size = new Size(61, 20);
        this.SubBoxC.TabIndex = 147;
        this.SubBoxC.Text = "Inconnue";
        this.SubBoxC.Visible = false;
        // 
        // SubBoxB
        // 
        this.SubBoxB.Location = new Point(35, 34);
        this.SubBoxB.Name = "SubBoxB";
        this.SubBoxB.ReadOnly = true;
        this.SubBoxB.Size = new Size(61, 20);
        this.SubBoxB.TabIndex = 148;
        this.SubBoxB.Text = "Inconnue";
        this.SubBoxB.Visible = false;
        // 
        // HeightEditButton
        // 
        this.HeightEditButton.Location = new Point(229, 73);
        this.HeightEditButton.Name = "HeightEditButton";
        this.HeightEditButton.Size = new Size(25, 20);
        this.HeightEditButton.TabIndex = 140;
        this.HeightEditButton.Text = "...";
        this.ToolTips.SetToolTip(this.HeightEditButton, "Afficher la petite table");
        this.HeightEditButton.UseVisualStyleBackColor = true;
        this.HeightEditButton.Click += new EventHandler(this.HeightEditButton_Click);
        // 
        // DepthUnitLabel
        // 
        this.DepthUnitLabel.AutoSize = true;
        this.DepthUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.DepthUnitLabel.Location = new Point(188, 107);
        this.DepthUnitLabel.Name = "DepthUnitLabel";
        this.DepthUnitLabel.Size = new Size(15, 13);
        this.DepthUnitLabel.TabIndex = 139;
        this.DepthUnitLabel.Text = "m³";
        // 
        // HeightUnitLabel
        // 
        this.HeightUnitLabel.AutoSize = true;
        this.HeightUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.HeightUnitLabel.Location = new Point(188, 77);
        this.HeightUnitLabel.Name = "HeightUnitLabel";
        this.HeightUnitLabel.Size = new Size(40, 13);
        this.HeightUnitLabel.TabIndex = 138;
        this.HeightUnitLabel.Text = "mm/ms";
        // 
        // DensityUnitLabel
        // 
        this.DensityUnitLabel.AutoSize = true;
        this.DensityUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.DensityUnitLabel.Location = new Point(188, 14);
        this.DensityUnitLabel.Name = "DensityUnitLabel";
        this.DensityUnitLabel.Size = new Size(40, 13);
        this.DensityUnitLabel.TabIndex = 137;
        this.DensityUnitLabel.Text = "kg/m³";
        // 
        // VelocityEditButton
        // 
        this.VelocityEditButton.Location = new Point(229, 38);
        this.VelocityEditButton.Name = "VelocityEditButton";
        this.VelocityEditButton.Size = new Size(25, 20);
        this.VelocityEditButton.TabIndex = 148;
        this.VelocityEditButton.Text = "...";
        this.ToolTips.SetToolTip(this.VelocityEditButton, "Calculateur de Densité / Dim. / Mat.");
        this.VelocityEditButton.UseVisualStyleBackColor = true;
        this.VelocityEditButton.Click += new EventHandler(this.VelocityEditButton_Click);
        // 
        // SecondaryPanel
        // 
        this.SecondaryPanel.Controls.Add(this.CoefficientSpin);
        this.SecondaryPanel.Controls.Add(this.DiameterBox);
        this.SecondaryPanel.Controls.Add(this.FactorSpin);
        this.SecondaryPanel.Controls.Add(this.CountSpin);
        this.SecondaryPanel.Controls.Add(this.LengthBox);
        this.SecondaryPanel.Controls.Add(this.LengthLockCheck);
        this.SecondaryPanel.Controls.Add(this.VelocityCheck);
        this.SecondaryPanel.Controls.Add(this.CoefficientLockCheck);
        this.SecondaryPanel.Controls.Add(this.DiameterLockCheck);
        this.SecondaryPanel.Controls.Add(this.FreeStationCheck);
        this.SecondaryPanel.Controls.Add(this.FactorLockCheck);
        this.SecondaryPanel.Controls.Add(this.SubBoxD);
        this.SecondaryPanel.Controls.Add(this.VelocityBox);
        this.SecondaryPanel.Location = new Point(87, 6);
        this.SecondaryPanel.Name = "SecondaryPanel";
        this.SecondaryPanel.Size = new Size(99, 187);
        this.SecondaryPanel.TabIndex = 147;
        // 
        // CoefficientSpin
        // 
        this.CoefficientSpin.DecimalPlaces = 3;
        this.CoefficientSpin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.CoefficientSpin.Location = new Point(35, 97);
        this.CoefficientSpin.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.CoefficientSpin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.CoefficientSpin.Name = "CoefficientSpin";
        this.CoefficientSpin.Size = new Size(61, 20);
        this.CoefficientSpin.TabIndex = 3;
        this.CoefficientSpin.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.CoefficientSpin.ValueChanged += new EventHandler(this.CoefficientSpin_ValueChanged);
        this.CoefficientSpin.KeyUp += new KeyEventHandler(this.CoefficientSpin_KeyUp);
        // 
        // FactorSpin
        // 
        this.FactorSpin.DecimalPlaces = 3;
        this.FactorSpin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.FactorSpin.Location = new Point(35, 131);
        this.FactorSpin.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            131072});
        this.FactorSpin.Name = "FactorSpin";
        this.FactorSpin.Size = new Size(61, 20);
        this.FactorSpin.TabIndex = 4;
        this.FactorSpin.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        this.FactorSpin.ValueChanged += new EventHandler(this.FactorSpin_ValueChanged);
        this.FactorSpin.KeyUp += new KeyEventHandler(this.FactorSpin_KeyUp);
        // 
        // CountSpin
        // 
        this.CountSpin.Location = new Point(35, 162);
        this.CountSpin.Name = "CountSpin";
        this.CountSpin.Size = new Size(61, 20);
        this.CountSpin.TabIndex = 147;
        this.CountSpin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.CountSpin.Visible = false;
        this.CountSpin.ValueChanged += new EventHandler(this.CountSpin_ValueChanged);
        this.CountSpin.KeyUp += new KeyEventHandler(this.CountSpin_KeyUp);
        // 
        // SubBoxD
        // 
        this.SubBoxD.Location = new Point(35, 33);
        this.SubBoxD.Name = "SubBoxD";
        this.SubBoxD.ReadOnly = true;
        this.SubBoxD.Size = new Size(61, 20);
        this.SubBoxD.TabIndex = 151;
        this.SubBoxD.Text = "Inconnue";
        this.SubBoxD.Visible = false;
        // 
        // CountUnitLabel
        // 
        this.CountUnitLabel.AutoSize = true;
        this.CountUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.CountUnitLabel.Location = new Point(188, 171);
        this.CountUnitLabel.Name = "CountUnitLabel";
        this.CountUnitLabel.Size = new Size(15, 13);
        this.CountUnitLabel.TabIndex = 141;
        this.CountUnitLabel.Text = "m³";
        this.CountUnitLabel.Visible = false;
        // 
        // VelocityUnitLabel
        // 
        this.VelocityUnitLabel.AutoSize = true;
        this.VelocityUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.VelocityUnitLabel.Location = new Point(188, 42);
        this.VelocityUnitLabel.Name = "VelocityUnitLabel";
        this.VelocityUnitLabel.Size = new Size(25, 13);
        this.VelocityUnitLabel.TabIndex = 142;
        this.VelocityUnitLabel.Text = "m/s";
        // 
        // LengthUnitLabel
        // 
        this.LengthUnitLabel.AutoSize = true;
        this.LengthUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.LengthUnitLabel.Location = new Point(188, 73);
        this.LengthUnitLabel.Name = "LengthUnitLabel";
        this.LengthUnitLabel.Size = new Size(40, 13);
        this.LengthUnitLabel.TabIndex = 141;
        this.LengthUnitLabel.Text = "N/m²";
        // 
        // DiameterUnitLabel
        // 
        this.DiameterUnitLabel.AutoSize = true;
        this.DiameterUnitLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.DiameterUnitLabel.Location = new Point(188, 12);
        this.DiameterUnitLabel.Name = "DiameterUnitLabel";
        this.DiameterUnitLabel.Size = new Size(25, 13);
        this.DiameterUnitLabel.TabIndex = 141;
        this.DiameterUnitLabel.Text = "mm";
        // 
        // CancelFormButton
        // 
        this.CancelFormButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.CancelFormButton.DialogResult = DialogResult.Cancel;
        this.CancelFormButton.Location = new Point(118, 528);
        this.CancelFormButton.Name = "CancelFormButton";
        this.CancelFormButton.Size = new Size(75, 23);
        this.CancelFormButton.TabIndex = 128;
        this.CancelFormButton.Text = "Annuler";
        this.CancelFormButton.UseVisualStyleBackColor = true;
        this.CancelFormButton.Click += new EventHandler(this.CancelFormButton_Click);
        // 
        // OkButton
        // 
        this.OkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.OkButton.Location = new Point(199, 528);
        this.OkButton.Name = "OkButton";
        this.OkButton.Size = new Size(75, 23);
        this.OkButton.TabIndex = 0;
        this.OkButton.Text = "Valider";
        this.OkButton.UseVisualStyleBackColor = true;
        this.OkButton.Click += new EventHandler(this.OkButton_Click);
        // 
        // NotesButton
        // 
        this.NotesButton.Location = new Point(198, 11);
        this.NotesButton.Name = "NotesButton";
        this.NotesButton.Size = new Size(25, 20);
        this.NotesButton.TabIndex = 141;
        this.NotesButton.Text = "...";
        this.ToolTips.SetToolTip(this.NotesButton, "Caractéristiques de l\'espace interne");
        this.NotesButton.UseVisualStyleBackColor = true;
        this.NotesButton.Click += new EventHandler(this.NotesButton_Click);
        // 
        // SeriesLabel
        // 
        this.SeriesLabel.AutoSize = true;
        this.SeriesLabel.Location = new Point(35, 51);
        this.SeriesLabel.Name = "SeriesLabel";
        this.SeriesLabel.Size = new Size(63, 13);
        this.SeriesLabel.TabIndex = 143;
        this.SeriesLabel.Text = "Matériau Test";
        // 
        // SeriesComboBox
        // 
        this.SeriesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.SeriesComboBox.FormattingEnabled = true;
        this.SeriesComboBox.Items.AddRange(new object[] {
            "Aucun"});
        this.SeriesComboBox.Location = new Point(104, 47);
        this.SeriesComboBox.Name = "SeriesComboBox";
        this.SeriesComboBox.Size = new Size(119, 21);
        this.SeriesComboBox.TabIndex = 2;
        this.SeriesComboBox.SelectedIndexChanged += new EventHandler(this.SeriesComboBox_SelectedIndexChanged);
        // 
        // SeriesButton
        // 
        this.SeriesButton.Location = new Point(243, 46);
        this.SeriesButton.Name = "SeriesButton";
        this.SeriesButton.Size = new Size(25, 21);
        this.SeriesButton.TabIndex = 144;
        this.SeriesButton.Text = "...";
        this.SeriesButton.UseVisualStyleBackColor = true;
        this.SeriesButton.Click += new EventHandler(this.SeriesButton_Click);
        // 
        // SectionKindButton
        // 
        this.SectionKindButton.Location = new Point(243, 78);
        this.SectionKindButton.Name = "SectionKindButton";
        this.SectionKindButton.Size = new Size(25, 21);
        this.SectionKindButton.TabIndex = 145;
        this.SectionKindButton.Text = "...";
        this.SectionKindButton.UseVisualStyleBackColor = true;
        this.SectionKindButton.Click += new EventHandler(this.SectionKindButton_Click);
        // 
        // SectionKindLabel
        // 
        this.SectionKindLabel.AutoSize = true;
        this.SectionKindLabel.Location = new Point(35, 82);
        this.SectionKindLabel.Name = "SectionKindLabel";
        this.SectionKindLabel.Size = new Size(86, 13);
        this.SectionKindLabel.TabIndex = 146;
        this.SectionKindLabel.Text = "Combinaison Fluide";
        // 
        // SectionKindComboBox
        // 
        this.SectionKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.SectionKindComboBox.FormattingEnabled = true;
        this.SectionKindComboBox.Location = new Point(143, 78);
        this.SectionKindComboBox.Name = "SectionKindComboBox";
        this.SectionKindComboBox.Size = new Size(80, 21);
        this.SectionKindComboBox.TabIndex = 3;
        this.SectionKindComboBox.SelectedIndexChanged += new EventHandler(this.SectionKindComboBox_SelectedIndexChanged);
        // 
        // ValidateCloseButton
        // 
        this.ValidateCloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.ValidateCloseButton.Location = new Point(37, 528);
        this.ValidateCloseButton.Name = "ValidateCloseButton";
        this.ValidateCloseButton.Size = new Size(75, 23);
        this.ValidateCloseButton.TabIndex = 147;
        this.ValidateCloseButton.Text = "RAZ Valeurs";
        this.ValidateCloseButton.UseVisualStyleBackColor = true;
        this.ValidateCloseButton.Click += new EventHandler(this.ValidateCloseButton_Click);
        // 
        // PrimaryTabs
        // 
        this.PrimaryTabs.Controls.Add(this.PrimaryPage);
        this.PrimaryTabs.Location = new Point(10, 113);
        this.PrimaryTabs.Name = "PrimaryTabs";
        this.PrimaryTabs.SelectedIndex = 0;
        this.PrimaryTabs.Size = new Size(270, 165);
        this.PrimaryTabs.TabIndex = 165;
        // 
        // PrimaryPage
        // 
        this.PrimaryPage.BackColor = SystemColors.Control;
        this.PrimaryPage.Controls.Add(this.PrimaryPanel);
        this.PrimaryPage.Controls.Add(this.HeightEditButton);
        this.PrimaryPage.Controls.Add(this.DensityUnitLabel);
        this.PrimaryPage.Controls.Add(this.DensityLabel);
        this.PrimaryPage.Controls.Add(this.HeightUnitLabel);
        this.PrimaryPage.Controls.Add(this.RatioLabel);
        this.PrimaryPage.Controls.Add(this.HeightModeLabel);
        this.PrimaryPage.Controls.Add(this.DepthUnitLabel);
        this.PrimaryPage.Controls.Add(this.DepthLabel);
        this.PrimaryPage.Location = new Point(4, 22);
        this.PrimaryPage.Name = "PrimaryPage";
        this.PrimaryPage.Padding = new Padding(3);
        this.PrimaryPage.Size = new Size(262, 139);
        this.PrimaryPage.TabIndex = 0;
        this.PrimaryPage.Text = "Mode déplacement";
        // 
        // SecondaryTabs
        // 
        this.SecondaryTabs.Controls.Add(this.SecondaryPage);
        this.SecondaryTabs.Location = new Point(10, 284);
        this.SecondaryTabs.Name = "SecondaryTabs";
        this.SecondaryTabs.SelectedIndex = 0;
        this.SecondaryTabs.Size = new Size(270, 225);
        this.SecondaryTabs.TabIndex = 166;
        // 
        // SecondaryPage
        // 
        this.SecondaryPage.BackColor = SystemColors.Control;
        this.SecondaryPage.Controls.Add(this.VelocityEditButton);
        this.SecondaryPage.Controls.Add(this.SecondaryPanel);
        this.SecondaryPage.Controls.Add(this.CoefficientLabel);
        this.SecondaryPage.Controls.Add(this.CountUnitLabel);
        this.SecondaryPage.Controls.Add(this.DiameterLabel);
        this.SecondaryPage.Controls.Add(this.FreeStationLabel);
        this.SecondaryPage.Controls.Add(this.LengthLabel);
        this.SecondaryPage.Controls.Add(this.VelocityUnitLabel);
        this.SecondaryPage.Controls.Add(this.SlopeLabel);
        this.SecondaryPage.Controls.Add(this.LengthUnitLabel);
        this.SecondaryPage.Controls.Add(this.VelocityLabel);
        this.SecondaryPage.Controls.Add(this.DiameterUnitLabel);
        this.SecondaryPage.Location = new Point(4, 22);
        this.SecondaryPage.Name = "SecondaryPage";
        this.SecondaryPage.Padding = new Padding(3);
        this.SecondaryPage.Size = new Size(262, 199);
        this.SecondaryPage.TabIndex = 0;
        this.SecondaryPage.Text = "Module de durcissement";
        // 
        // ItemEditorForm2
        // 
        this.AcceptButton = this.OkButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.BackColor = SystemColors.Control;
        this.CancelButton = this.CancelFormButton;
        this.ClientSize = new Size(289, 561);
        this.Controls.Add(this.SecondaryTabs);
        this.Controls.Add(this.PrimaryTabs);
        this.Controls.Add(this.ValidateCloseButton);
        this.Controls.Add(this.SectionKindComboBox);
        this.Controls.Add(this.SectionKindLabel);
        this.Controls.Add(this.SectionKindButton);
        this.Controls.Add(this.SeriesButton);
        this.Controls.Add(this.NotesButton);
        this.Controls.Add(this.OkButton);
        this.Controls.Add(this.SeriesComboBox);
        this.Controls.Add(this.CancelFormButton);
        this.Controls.Add(this.SeriesLabel);
        this.Controls.Add(this.NameBox);
        this.Controls.Add(this.NameLabel);
        this.Controls.Add(this.ColorPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ItemEditorForm2";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.Text = "Blob Configuration";
        this.Load += new EventHandler(this.ItemEditorForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.RatioSpin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.DepthSpin)).EndInit();
        this.PrimaryPanel.ResumeLayout(false);
        this.PrimaryPanel.PerformLayout();
        this.SecondaryPanel.ResumeLayout(false);
        this.SecondaryPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.CoefficientSpin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FactorSpin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CountSpin)).EndInit();
        this.PrimaryTabs.ResumeLayout(false);
        this.PrimaryPage.ResumeLayout(false);
        this.PrimaryPage.PerformLayout();
        this.SecondaryTabs.ResumeLayout(false);
        this.SecondaryPage.ResumeLayout(false);
        this.SecondaryPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
