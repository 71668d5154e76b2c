/*
 * Moves one point in the owner's PointsBuffer, either to typed coordinates or by a typed offset.
 * Load fills the exact-position inputs from the point, the two radio handlers keep one mode active
 * across their separate group boxes, and OK writes the result back and closes. Copy and paste
 * carry all eight control values through the clipboard as one bar-separated line.
 */
using netDxf;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public sealed class PointEditDialog2 : Form
{
  /// <summary>
  /// The form whose PointsBuffer is read and written. As a field here it hides the inherited
  /// Form.Owner property.
  /// </summary>
  public MainForm Owner;

  /// <summary>
  /// Index into Owner.PointsBuffer; -1 makes Load skip filling the controls.
  /// </summary>
  public int PointIndex;

  private IContainer components;

  private Button okButton;

  private Button copyButton;

  private Button pasteButton;

  internal NumericUpDown absoluteYInput;

  internal NumericUpDown absoluteXInput;

  private Label absoluteYLabel;

  private Label absoluteXLabel;

  private Button cancelButton;

  private GroupBox mainGroup;

  private GroupBox relativeGroup;

  private RadioButton relativeRadio;

  internal NumericUpDown relativeXInput;

  private Label relativeXLabel;

  private Label relativeYLabel;

  internal NumericUpDown relativeYInput;

  private GroupBox absoluteGroup;

  private RadioButton absoluteRadio;

  private CheckBox annotateCheckBox;

  private Label lockLabel;

  private CheckBox noneCheckBox;

  public PointEditDialog2(MainForm owner, int pointIndex)
  {
    this.InitializeComponent();
    this.Owner = owner;
    this.PointIndex = pointIndex;
    // InitializeComponent runs first; the exact-position inputs then get the full decimal range in
    // place of the designer's limits, while the offset inputs keep those limits.
    this.absoluteXInput.Maximum = new decimal(-1, -1, -1, false, 0);
    this.absoluteYInput.Maximum = new decimal(-1, -1, -1, false, 0);
    this.absoluteXInput.Minimum = new decimal(-1, -1, -1, true, 0);
    this.absoluteYInput.Minimum = new decimal(-1, -1, -1, true, 0);
  }

    private void PointEditDialog2_Load(object sender, EventArgs e)
    {
        if (this.PointIndex != -1)
        {
            // Checking absoluteRadio fires AbsoluteRadio_CheckedChanged, which enables the X and Y
            // inputs; relativeRadio is already unchecked, so its handler does not fire and the
            // offset inputs stay disabled.
            this.absoluteRadio.Checked = true;
            this.copyButton.Enabled = true;
            this.pasteButton.Enabled = true;
            this.mainGroup.Text = "Dowel " + (this.PointIndex + 1) + " position";
            this.absoluteXInput.Value = Convert.ToDecimal(this.Owner.PointsBuffer[this.PointIndex].X);
            this.absoluteYInput.Value = Convert.ToDecimal(this.Owner.PointsBuffer[this.PointIndex].Y);
            // Offsets start at zero, so relative mode with untouched inputs leaves the point where
            // it was.
            this.relativeXInput.Value = new decimal(0, 0, 0, false, 1);
            this.relativeYInput.Value = new decimal(0, 0, 0, false, 1);
            this.annotateCheckBox.Checked = false;
            this.noneCheckBox.Checked = false;
        }
  }

  private void AbsoluteRadio_CheckedChanged(object sender, EventArgs e)
  {
    // The two radio buttons sit in different group boxes, so WinForms does not make them
    // exclusive, and each handler unchecks the other. Setting the other's Checked to a value it
    // already has raises no event, so the pair does not loop.
    this.relativeRadio.Checked = !this.absoluteRadio.Checked;
    this.absoluteXInput.Enabled = this.absoluteRadio.Checked;
    this.absoluteYInput.Enabled = this.absoluteRadio.Checked;
  }

  private void RelativeRadio_CheckedChanged(object sender, EventArgs e)
  {
    this.absoluteRadio.Checked = !this.relativeRadio.Checked;
    this.relativeXInput.Enabled = this.relativeRadio.Checked;
    this.relativeYInput.Enabled = this.relativeRadio.Checked;
  }

    private void OkButton_Click(object sender, EventArgs e)
    {
        float x = 0f;
        float y = 0f;
        // With neither mode checked the point stays as it was and the dialog still closes.
        if (this.absoluteRadio.Checked)
        {
            x = (float)this.absoluteXInput.Value;
            y = (float)this.absoluteYInput.Value;
            this.Owner.PointsBuffer[this.PointIndex] = new System.Drawing.PointF(x, y);
        }
        else if (this.relativeRadio.Checked)
        {
            x = (float)this.relativeXInput.Value;
            y = (float)this.relativeYInput.Value;
            // The offset is added to the stored point: (10, 5) with offsets 2.5 and -1 becomes
            // (12.5, 4).
            this.Owner.PointsBuffer[this.PointIndex] = new System.Drawing.PointF(this.Owner.PointsBuffer[this.PointIndex].X + x, this.Owner.PointsBuffer[this.PointIndex].Y + y);
        }
        this.Close();
  }

  private void CopyButton_Click(object sender, EventArgs e)
  {
        this.CopyToClipboard();
  }

    private void PasteButton_Click(object sender, EventArgs e)
    {
        this.PasteFromClipboard();
    }

    private void CopyToClipboard()
    {
        StringBuilder builder = new StringBuilder();
        // Fields go in a fixed order: absolute flag, X, Y, relative flag, X, Y, then the two check
        // boxes. PasteFromClipboard reads them back by position; decimals are written and parsed
        // in the current culture.
        builder.AppendLine(string.Concat(new object[]
        {
            this.absoluteRadio.Checked.ToString(),
            "|",
            this.absoluteXInput.Value,
            "|",
            this.absoluteYInput.Value,
            "|",
            this.relativeRadio.Checked.ToString(),
            "|",
            this.relativeXInput.Value,
            "|",
            this.relativeYInput.Value,
            "|",
            this.annotateCheckBox.Checked.ToString(),
            "|",
            this.noneCheckBox.Checked.ToString()
        }));
        Clipboard.SetText(builder.ToString());
    }

    private void PasteFromClipboard()
    {
        string[] parts = Clipboard.GetText().Split(new char[]
        {
      '|'
        });
        // Clipboard text with fewer than eight parts is ignored without error.
        if (parts.Length < 8)
        {
            return;
        }
        // Fields are applied one at a time. A part that fails to convert, or a value outside an
        // input's Minimum and Maximum, throws after the earlier fields are already set. Setting
        // the radios here also runs their CheckedChanged handlers.
        this.absoluteRadio.Checked = Convert.ToBoolean(parts[0]);
        this.absoluteXInput.Value = Convert.ToDecimal(parts[1]);
        this.absoluteYInput.Value = Convert.ToDecimal(parts[2]);
        this.relativeRadio.Checked = Convert.ToBoolean(parts[3]);
        this.relativeXInput.Value = Convert.ToDecimal(parts[4]);
        this.relativeYInput.Value = Convert.ToDecimal(parts[5]);
        this.annotateCheckBox.Checked = Convert.ToBoolean(parts[6]);
        this.noneCheckBox.Checked = Convert.ToBoolean(parts[7]);
    }

  private void PointEditDialog2_KeyDown(object sender, KeyEventArgs e)
  {
  }

  private void AbsoluteXInput_Enter(object sender, EventArgs e)
  {
    // Selecting the text when the input gets focus lets typing replace the whole value.
    this.absoluteXInput.Select(0, 100);
  }

  private void AbsoluteYInput_Enter(object sender, EventArgs e)
  {
    this.absoluteYInput.Select(0, 100);
  }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

  private void InitializeComponent()
  {
    this.absoluteYInput = new System.Windows.Forms.NumericUpDown();
    this.absoluteXInput = new System.Windows.Forms.NumericUpDown();
    this.absoluteYLabel = new System.Windows.Forms.Label();
    this.absoluteXLabel = new System.Windows.Forms.Label();
    this.okButton = new System.Windows.Forms.Button();
    this.pasteButton = new System.Windows.Forms.Button();
    this.copyButton = new System.Windows.Forms.Button();
    this.cancelButton = new System.Windows.Forms.Button();
    this.mainGroup = new System.Windows.Forms.GroupBox();
    this.annotateCheckBox = new System.Windows.Forms.CheckBox();
    this.lockLabel = new System.Windows.Forms.Label();
    this.noneCheckBox = new System.Windows.Forms.CheckBox();
    this.relativeGroup = new System.Windows.Forms.GroupBox();
    this.relativeRadio = new System.Windows.Forms.RadioButton();
    this.relativeXInput = new System.Windows.Forms.NumericUpDown();
    this.relativeXLabel = new System.Windows.Forms.Label();
    this.relativeYLabel = new System.Windows.Forms.Label();
    this.relativeYInput = new System.Windows.Forms.NumericUpDown();
    this.absoluteGroup = new System.Windows.Forms.GroupBox();
    this.absoluteRadio = new System.Windows.Forms.RadioButton();
    ((System.ComponentModel.ISupportInitialize)(this.absoluteYInput)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.absoluteXInput)).BeginInit();
    this.mainGroup.SuspendLayout();
    this.relativeGroup.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.relativeXInput)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.relativeYInput)).BeginInit();
    this.absoluteGroup.SuspendLayout();
    base.SuspendLayout();
    this.absoluteYInput.BackColor = System.Drawing.SystemColors.Window;
    this.absoluteYInput.DecimalPlaces = 3;
    this.absoluteYInput.Enabled = false;
    this.absoluteYInput.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      131072
    });
    this.absoluteYInput.Location = new System.Drawing.Point(110, 55);
    this.absoluteYInput.Maximum = new decimal(new int[]
    {
      10000,
      0,
      0,
      0
    });
    this.absoluteYInput.Minimum = new decimal(new int[]
    {
      10000,
      0,
      0,
      -2147483648
    });
    this.absoluteYInput.Name = "posNumericY";
    this.absoluteYInput.Size = new System.Drawing.Size(70, 20);
    this.absoluteYInput.TabIndex = 1;
    this.absoluteYInput.Enter += new System.EventHandler(this.AbsoluteYInput_Enter);
    this.absoluteXInput.BackColor = System.Drawing.SystemColors.Window;
    this.absoluteXInput.DecimalPlaces = 3;
    this.absoluteXInput.Enabled = false;
    this.absoluteXInput.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      131072
    });
    this.absoluteXInput.Location = new System.Drawing.Point(110, 24);
    this.absoluteXInput.Maximum = new decimal(new int[]
    {
      10000,
      0,
      0,
      0
    });
    this.absoluteXInput.Minimum = new decimal(new int[]
    {
      10000,
      0,
      0,
      -2147483648
    });
    this.absoluteXInput.Name = "posNumericX";
    this.absoluteXInput.Size = new System.Drawing.Size(70, 20);
    this.absoluteXInput.TabIndex = 0;
    this.absoluteXInput.Enter += new System.EventHandler(this.AbsoluteXInput_Enter);
    this.absoluteYLabel.AutoSize = true;
    this.absoluteYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    this.absoluteYLabel.Location = new System.Drawing.Point(11, 57);
    this.absoluteYLabel.Name = "posLabelY";
    this.absoluteYLabel.Size = new System.Drawing.Size(54, 13);
    this.absoluteYLabel.TabIndex = 3;
    this.absoluteYLabel.Text = "Y position";
    this.absoluteXLabel.AutoSize = true;
    this.absoluteXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    this.absoluteXLabel.Location = new System.Drawing.Point(11, 26);
    this.absoluteXLabel.Name = "posLabelX";
    this.absoluteXLabel.Size = new System.Drawing.Size(54, 13);
    this.absoluteXLabel.TabIndex = 2;
    this.absoluteXLabel.Text = "X position";
    this.okButton.Location = new System.Drawing.Point(165, 269);
    this.okButton.Name = "managerberth";
    this.okButton.Size = new System.Drawing.Size(75, 23);
    this.okButton.TabIndex = 0;
    this.okButton.Text = "OK";
    this.okButton.UseVisualStyleBackColor = true;
    this.okButton.Click += new System.EventHandler(this.OkButton_Click);
    this.pasteButton.Location = new System.Drawing.Point(46, 269);
    this.pasteButton.Name = "copyButton";
    this.pasteButton.Size = new System.Drawing.Size(30, 23);
    this.pasteButton.TabIndex = 2;
    this.pasteButton.UseVisualStyleBackColor = true;
    this.pasteButton.Click += new System.EventHandler(this.PasteButton_Click);
    this.copyButton.Location = new System.Drawing.Point(10, 269);
    this.copyButton.Name = "drawoff";
    this.copyButton.Size = new System.Drawing.Size(30, 23);
    this.copyButton.TabIndex = 1;
    this.copyButton.UseVisualStyleBackColor = true;
    this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.cancelButton.Location = new System.Drawing.Point(84, 269);
    this.cancelButton.Name = "delete";
    this.cancelButton.Size = new System.Drawing.Size(75, 23);
    this.cancelButton.TabIndex = 130;
    this.cancelButton.Text = "Cancel";
    this.cancelButton.UseVisualStyleBackColor = true;
    this.mainGroup.Controls.Add(this.annotateCheckBox);
    this.mainGroup.Controls.Add(this.lockLabel);
    this.mainGroup.Controls.Add(this.noneCheckBox);
    this.mainGroup.Controls.Add(this.relativeGroup);
    this.mainGroup.Controls.Add(this.absoluteGroup);
    this.mainGroup.Location = new System.Drawing.Point(10, 6);
    this.mainGroup.Name = "deck";
    this.mainGroup.Size = new System.Drawing.Size(230, 252);
    this.mainGroup.TabIndex = 131;
    this.mainGroup.TabStop = false;
    this.mainGroup.Text = "Move Dowel";
    this.annotateCheckBox.AutoSize = true;
    this.annotateCheckBox.Enabled = false;
    this.annotateCheckBox.Location = new System.Drawing.Point(153, 222);
    this.annotateCheckBox.Name = "rowExtCheck";
    this.annotateCheckBox.Size = new System.Drawing.Size(61, 17);
    this.annotateCheckBox.TabIndex = 132;
    this.annotateCheckBox.Text = "Annotate";
    this.annotateCheckBox.UseVisualStyleBackColor = true;
    this.lockLabel.AutoSize = true;
    this.lockLabel.Enabled = false;
    this.lockLabel.Location = new System.Drawing.Point(14, 223);
    this.lockLabel.Name = "ExtLabel";
    this.lockLabel.Size = new System.Drawing.Size(87, 13);
    this.lockLabel.TabIndex = 134;
    this.lockLabel.Text = "Lock to position";
    this.noneCheckBox.AutoSize = true;
    this.noneCheckBox.Enabled = false;
    this.noneCheckBox.Location = new System.Drawing.Point(107, 222);
    this.noneCheckBox.Name = "rowInCheckBox";
    this.noneCheckBox.Size = new System.Drawing.Size(48, 17);
    this.noneCheckBox.TabIndex = 133;
    this.noneCheckBox.Text = "None";
    this.noneCheckBox.UseVisualStyleBackColor = true;
    this.relativeGroup.Controls.Add(this.relativeRadio);
    this.relativeGroup.Controls.Add(this.relativeXInput);
    this.relativeGroup.Controls.Add(this.relativeXLabel);
    this.relativeGroup.Controls.Add(this.relativeYLabel);
    this.relativeGroup.Controls.Add(this.relativeYInput);
    this.relativeGroup.Location = new System.Drawing.Point(14, 121);
    this.relativeGroup.Name = "doffgroup";
    this.relativeGroup.Size = new System.Drawing.Size(200, 90);
    this.relativeGroup.TabIndex = 133;
    this.relativeGroup.TabStop = false;
    this.relativeRadio.AutoSize = true;
    this.relativeRadio.Location = new System.Drawing.Point(6, -1);
    this.relativeRadio.Name = "draft2dRadio";
    this.relativeRadio.Size = new System.Drawing.Size(72, 17);
    this.relativeRadio.TabIndex = 132;
    this.relativeRadio.Text = "Shift Relative";
    this.relativeRadio.UseVisualStyleBackColor = true;
    this.relativeRadio.CheckedChanged += new System.EventHandler(this.RelativeRadio_CheckedChanged);
    this.relativeXInput.BackColor = System.Drawing.SystemColors.Window;
    this.relativeXInput.DecimalPlaces = 3;
    this.relativeXInput.Enabled = false;
    this.relativeXInput.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      131072
    });
    this.relativeXInput.Location = new System.Drawing.Point(110, 24);
    this.relativeXInput.Maximum = new decimal(new int[]
    {
      10000,
      0,
      0,
      0
    });
    this.relativeXInput.Minimum = new decimal(new int[]
    {
      10000,
      0,
      0,
      -2147483648
    });
    this.relativeXInput.Name = "doffNumericX";
    this.relativeXInput.Size = new System.Drawing.Size(70, 20);
    this.relativeXInput.TabIndex = 0;
    this.relativeXLabel.AutoSize = true;
    this.relativeXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    this.relativeXLabel.Location = new System.Drawing.Point(11, 26);
    this.relativeXLabel.Name = "doffXLabel";
    this.relativeXLabel.Size = new System.Drawing.Size(88, 13);
    this.relativeXLabel.TabIndex = 2;
    this.relativeXLabel.Text = "Horizontal amount";
    this.relativeYLabel.AutoSize = true;
    this.relativeYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    this.relativeYLabel.Location = new System.Drawing.Point(11, 57);
    this.relativeYLabel.Name = "doffYLabel";
    this.relativeYLabel.Size = new System.Drawing.Size(88, 13);
    this.relativeYLabel.TabIndex = 3;
    this.relativeYLabel.Text = "Vertical amount";
    this.relativeYInput.BackColor = System.Drawing.SystemColors.Window;
    this.relativeYInput.DecimalPlaces = 3;
    this.relativeYInput.Enabled = false;
    this.relativeYInput.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      131072
    });
    this.relativeYInput.Location = new System.Drawing.Point(110, 55);
    this.relativeYInput.Maximum = new decimal(new int[]
    {
      10000,
      0,
      0,
      0
    });
    this.relativeYInput.Minimum = new decimal(new int[]
    {
      10000,
      0,
      0,
      -2147483648
    });
    this.relativeYInput.Name = "doffNumericY";
    this.relativeYInput.Size = new System.Drawing.Size(70, 20);
    this.relativeYInput.TabIndex = 1;
    this.absoluteGroup.Controls.Add(this.absoluteRadio);
    this.absoluteGroup.Controls.Add(this.absoluteXInput);
    this.absoluteGroup.Controls.Add(this.absoluteXLabel);
    this.absoluteGroup.Controls.Add(this.absoluteYLabel);
    this.absoluteGroup.Controls.Add(this.absoluteYInput);
    this.absoluteGroup.Location = new System.Drawing.Point(14, 24);
    this.absoluteGroup.Name = "doffgroup";
    this.absoluteGroup.Size = new System.Drawing.Size(200, 90);
    this.absoluteGroup.TabIndex = 4;
    this.absoluteGroup.TabStop = false;
    this.absoluteRadio.AutoSize = true;
    this.absoluteRadio.Location = new System.Drawing.Point(6, -1);
    this.absoluteRadio.Name = "draftRadio";
    this.absoluteRadio.Size = new System.Drawing.Size(69, 17);
    this.absoluteRadio.TabIndex = 132;
    this.absoluteRadio.Text = "Shift Exact";
    this.absoluteRadio.UseVisualStyleBackColor = true;
    this.absoluteRadio.CheckedChanged += new System.EventHandler(this.AbsoluteRadio_CheckedChanged);
    this.AcceptButton = this.okButton;
    base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.BackColor = System.Drawing.SystemColors.Control;
    this.CancelButton = this.cancelButton;
    base.ClientSize = new System.Drawing.Size(249, 311);
    base.Controls.Add(this.mainGroup);
    base.Controls.Add(this.cancelButton);
    base.Controls.Add(this.pasteButton);
    base.Controls.Add(this.copyButton);
    base.Controls.Add(this.okButton);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.KeyPreview = true;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    base.Name = "FormAdjustDoffPosition";
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "Move Dowel";
    base.Load += new System.EventHandler(this.PointEditDialog2_Load);
    base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PointEditDialog2_KeyDown);
    ((System.ComponentModel.ISupportInitialize)(this.absoluteYInput)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.absoluteXInput)).EndInit();
    this.mainGroup.ResumeLayout(false);
    this.mainGroup.PerformLayout();
    this.relativeGroup.ResumeLayout(false);
    this.relativeGroup.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.relativeXInput)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.relativeYInput)).EndInit();
    this.absoluteGroup.ResumeLayout(false);
    this.absoluteGroup.PerformLayout();
    base.ResumeLayout(false);
  }
}
