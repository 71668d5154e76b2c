/*
 * A dialog that edits one Scale per layer of the main form, showing next to it a derived Offset
 * equal to (Scale − 1) / 10, so a Scale of 7.5 shows 0.65. The global check box swaps every row
 * for values derived from the model threshold and restores the saved per-layer scales when it is
 * cleared. Apply writes either the fixed global pair or the grid values back to the layers and
 * flips the model and spinner enable flags. The static chartHost and formLocation must be set
 * before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class ThresholdEditorForm : Form
{
    private MainForm mainForm;
    /// <summary>
    /// Read during Load and on Apply; a null value makes either one throw.
    /// </summary>
    public static ChartForm chartHost;
    public static Point formLocation;
    /// <summary>
    /// Per-layer backup of Scale, restored to the grid when global mode is turned off.
    /// </summary>
    private float[] scaleValues;
    private IContainer components;
    private GroupBox groupBox;
    internal DataGridView valueGrid;
    private CheckBox globalCheckBox;
    private Button applyButton;
    private Button cancelButton;
    private DataGridViewTextBoxColumn numberColumn;
    private DataGridViewTextBoxColumn labelColumn;
    private DataGridViewTextBoxColumn scaleColumn;
    private DataGridViewTextBoxColumn offsetColumn;
    public ThresholdEditorForm(MainForm owner)
    {
        InitializeComponent();
        mainForm = owner;
    }

    /// <summary>
    /// A zero Scale is replaced by 7.5 on the layer object itself before the grid is filled, so
    /// Cancel does not undo that change.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        Location = formLocation;
        scaleValues = new float[mainForm.Layers.Count];
        for (int i = 0; i < mainForm.Layers.Count; i++)
        {
            if (mainForm.Layers[i].Scale == 0f)
            {
                mainForm.Layers[i].Scale = 7.5f;
            }
            scaleValues[i] = mainForm.Layers[i].Scale;
        }
        valueGrid.Rows.Clear();
        // Row i always maps to Layers[i], and cells 0 to 3 hold the number, label, scale and
        // offset.
        for (int i = 0; i < Enumerable.Count(mainForm.Layers); i++)
        {
            valueGrid.Rows.Add(1);
            valueGrid.Rows[i].Cells[0].Value = (i + 1).ToString();
            valueGrid.Rows[i].Cells[1].Value = mainForm.Layers[i].GetLabel();
            valueGrid.Rows[i].Cells[2].Value = scaleValues[i].ToString(ResourceStringCache.GetString(123381830));
            valueGrid.Rows[i].Cells[3].Value = ((scaleValues[i] - 1d) / 10d).ToString(ResourceStringCache.GetString(123381830));
        }
        // If this changes Checked, CheckedChanged fires and OnGlobalCheckedChanged overwrites the
        // rows just filled with values derived from the threshold.
        globalCheckBox.Checked = chartHost.ToleranceSpinner.Enabled;
    }

    /// <summary>
    /// The grid starts in programmatic edit mode; F2 enables editing, and only the scale column can
    /// be changed.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F2)
        {
            valueGrid.EditMode = DataGridViewEditMode.EditOnF2;
            valueGrid.Columns[0].ReadOnly = true;
            valueGrid.Columns[1].ReadOnly = true;
            valueGrid.Columns[2].ReadOnly = false;
            valueGrid.Columns[3].ReadOnly = true;
        }
    }

    /// <summary>
    /// Text that does not parse reverts to the saved scale of that row, and the offset cell is
    /// always recomputed from the resulting value.
    /// </summary>
    private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex > -1)
        {
            float value;
            if (!float.TryParse(Convert.ToString(valueGrid.Rows[e.RowIndex].Cells[2].Value), out value))
            {
                value = scaleValues[e.RowIndex];
            }
            valueGrid.Rows[e.RowIndex].Cells[2].Value = value.ToString(ResourceStringCache.GetString(123381830));
            valueGrid.Rows[e.RowIndex].Cells[3].Value = ((value - 1d) / 10d).ToString(ResourceStringCache.GetString(123381830));
        }
    }

    /// <summary>
    /// In global mode the selection is cleared, so no row looks chosen.
    /// </summary>
    private void OnGridSelectionChanged(object sender, EventArgs e)
    {
        if (globalCheckBox.Checked)
        {
            valueGrid.ClearSelection();
        }
    }

    private void OnGlobalCheckedChanged(object sender, EventArgs e)
    {
        valueGrid.ReadOnly = globalCheckBox.Checked;
        if (globalCheckBox.Checked)
        {
            for (int i = 0; i < Enumerable.Count(mainForm.Layers); i++)
            {
                valueGrid[2, i].Style.BackColor = Color.LightGray;
                valueGrid[3, i].Style.BackColor = Color.LightGray;
                // The current scale is saved before the threshold overwrites it, so clearing the
                // box can bring it back; a threshold of 0.65 shows a Scale of 7.5.
                scaleValues[i] = Convert.ToSingle(valueGrid[2, i].Value);
                valueGrid[2, i].Value = mainForm.ModelData.Threshold * 10f + 1f;
                valueGrid[3, i].Value = mainForm.ModelData.Threshold.ToString(ResourceStringCache.GetString(123381830));
            }
            valueGrid.ClearSelection();
        }
        else
        {
            for (int i = 0; i < Enumerable.Count(mainForm.Layers); i++)
            {
                valueGrid[2, i].Style.BackColor = Color.White;
                valueGrid[3, i].Style.BackColor = Color.White;
                valueGrid[2, i].Value = scaleValues[i].ToString(ResourceStringCache.GetString(123381830));
                valueGrid[3, i].Value = ((scaleValues[i] - 1d) / 10d).ToString(ResourceStringCache.GetString(123381830));
            }
        }
    }

    /// <summary>
    /// Global mode writes the fixed 7.5 and 0.65 to every layer, whatever threshold is shown;
    /// otherwise each layer takes the text in its grid row, converted with Convert.ToSingle.
    /// </summary>
    private void OnApplyClick(object sender, EventArgs e)
    {
        if (globalCheckBox.Checked)
        {
            for (int i = 0; i < Enumerable.Count(mainForm.Layers); i++)
            {
                mainForm.Layers[i].Scale = 7.5f;
                mainForm.Layers[i].Offset = 0.65f;
            }
        }
        else
        {
            for (int i = 0; i < Enumerable.Count(mainForm.Layers); i++)
            {
                mainForm.Layers[i].Scale = Convert.ToSingle(valueGrid.Rows[i].Cells[2].Value);
                mainForm.Layers[i].Offset = Convert.ToSingle(valueGrid.Rows[i].Cells[3].Value);
            }
        }
        // The two flags are set opposite to each other: the model is enabled only when the layers
        // use their own values, and the spinner only in global mode.
        mainForm.ModelData.IsEnabled = !globalCheckBox.Checked;
        chartHost.ToleranceSpinner.Enabled = globalCheckBox.Checked;
        Close();
    }

    /// <summary>
    /// Closes without writing anything back to the layers.
    /// </summary>
    private void OnCancelClick(object sender, EventArgs e)
    {
        Close();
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
    /// Creates the four grid columns in the order the handlers index them, and starts the grid in
    /// programmatic edit mode so nothing is editable until F2 is pressed.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle numberColumnStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle labelColumnStyle = new DataGridViewCellStyle();
        groupBox = new GroupBox();
        valueGrid = new DataGridView();
        numberColumn = new DataGridViewTextBoxColumn();
        labelColumn = new DataGridViewTextBoxColumn();
        scaleColumn = new DataGridViewTextBoxColumn();
        offsetColumn = new DataGridViewTextBoxColumn();
        globalCheckBox = new CheckBox();
        applyButton = new Button();
        cancelButton = new Button();
        groupBox.SuspendLayout();
        ((ISupportInitialize)valueGrid).BeginInit();
        SuspendLayout();
        groupBox.Controls.Add(valueGrid);
        groupBox.Controls.Add(globalCheckBox);
        groupBox.Location = new Point(12, 12);
        groupBox.Name = ResourceStringCache.GetString(123371936);
        groupBox.Size = new Size(351, 276);
        groupBox.TabIndex = 50;
        groupBox.TabStop = false;
        valueGrid.AllowDrop = true;
        valueGrid.AllowUserToAddRows = false;
        valueGrid.AllowUserToDeleteRows = false;
        valueGrid.AllowUserToResizeColumns = false;
        valueGrid.AllowUserToResizeRows = false;
        valueGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        valueGrid.BorderStyle = BorderStyle.None;
        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        columnHeaderStyle.BackColor = SystemColors.Control;
        columnHeaderStyle.ForeColor = SystemColors.WindowText;
        columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeaderStyle.WrapMode = DataGridViewTriState.True;
        valueGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        valueGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        valueGrid.Columns.AddRange(new DataGridViewColumn[] {
        numberColumn,
        labelColumn,
        scaleColumn,
        offsetColumn});
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        defaultCellStyle.BackColor = SystemColors.Window;
        defaultCellStyle.Font = new Font(ResourceStringCache.GetString(123384327), 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        defaultCellStyle.ForeColor = SystemColors.ControlText;
        defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        defaultCellStyle.WrapMode = DataGridViewTriState.False;
        valueGrid.DefaultCellStyle = defaultCellStyle;
        valueGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
        valueGrid.Location = new Point(6, 23);
        valueGrid.MultiSelect = false;
        valueGrid.Name = ResourceStringCache.GetString(123384364);
        valueGrid.RightToLeft = RightToLeft.No;
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        valueGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        valueGrid.RowHeadersVisible = false;
        rowsStyle.Format = ResourceStringCache.GetString(123384381);
        rowsStyle.NullValue = null;
        valueGrid.RowsDefaultCellStyle = rowsStyle;
        valueGrid.RowTemplate.Height = 20;
        valueGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        valueGrid.ScrollBars = ScrollBars.Vertical;
        valueGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        valueGrid.Size = new Size(339, 247);
        valueGrid.TabIndex = 45;
        valueGrid.CellValueChanged += new DataGridViewCellEventHandler(OnGridCellValueChanged);
        valueGrid.SelectionChanged += new EventHandler(OnGridSelectionChanged);
        valueGrid.KeyDown += new KeyEventHandler(OnGridKeyDown);
        numberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        numberColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        numberColumn.DefaultCellStyle = numberColumnStyle;
        numberColumn.HeaderText = ResourceStringCache.GetString(123371820);
        numberColumn.Name = ResourceStringCache.GetString(123384304);
        numberColumn.Resizable = DataGridViewTriState.False;
        numberColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        numberColumn.Width = 50;
        labelColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        labelColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        labelColumn.DefaultCellStyle = labelColumnStyle;
        labelColumn.FillWeight = 21.2766f;
        labelColumn.HeaderText = ResourceStringCache.GetString(123381960);
        labelColumn.Name = ResourceStringCache.GetString(123371833);
        labelColumn.Resizable = DataGridViewTriState.False;
        labelColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        scaleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        scaleColumn.HeaderText = ResourceStringCache.GetString(123377624);
        scaleColumn.Name = ResourceStringCache.GetString(123377640);
        scaleColumn.Resizable = DataGridViewTriState.False;
        scaleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        scaleColumn.Width = 60;
        offsetColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        offsetColumn.HeaderText = ResourceStringCache.GetString(123377656);
        offsetColumn.Name = ResourceStringCache.GetString(123377547);
        offsetColumn.Width = 60;
        globalCheckBox.AutoSize = true;
        globalCheckBox.Location = new Point(20, 0);
        globalCheckBox.Name = ResourceStringCache.GetString(123377542);
        globalCheckBox.Size = new Size(192, 17);
        globalCheckBox.TabIndex = 52;
        globalCheckBox.Text = ResourceStringCache.GetString(123377552);
        globalCheckBox.UseVisualStyleBackColor = true;
        globalCheckBox.CheckedChanged += new EventHandler(OnGlobalCheckedChanged);
        applyButton.Location = new Point(282, 304);
        applyButton.Name = ResourceStringCache.GetString(123383933);
        applyButton.Size = new Size(75, 23);
        applyButton.TabIndex = 129;
        applyButton.Text = ResourceStringCache.GetString(123383811);
        applyButton.UseVisualStyleBackColor = true;
        applyButton.Click += new EventHandler(OnApplyClick);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(201, 304);
        cancelButton.Name = ResourceStringCache.GetString(123383839);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 130;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new EventHandler(OnCancelClick);
        AcceptButton = applyButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(370, 341);
        Controls.Add(applyButton);
        Controls.Add(cancelButton);
        Controls.Add(groupBox);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123376719);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        Text = ResourceStringCache.GetString(123376746);
        Load += new EventHandler(OnFormLoad);
        groupBox.ResumeLayout(false);
        groupBox.PerformLayout();
        ((ISupportInitialize)valueGrid).EndInit();
        ResumeLayout(false);
    }
}
