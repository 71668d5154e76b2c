/*
 * Lets the user pick a source and a target report item and, after a yes/no confirmation, starts
 * BatchRunner's worker in Replace mode with their indices. Load fills both lists from the main
 * form's report items, the owner-draw handler paints each entry with its colour and name, and the
 * OK handler maps the chosen names back to indices in ReportItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class SelectionDialog : Form {
public SelectionDialog(MainForm form) {
        InitializeComponent();
        mainForm = form;
    }

/// <summary>
/// DataSource replaces the placeholder items added in InitializeComponent. Both lists get the same
/// names, leaving out any item whose name equals the excluded resource string.
/// </summary>
private void SelectionDialog_Load(object sender, EventArgs e) {
        SourceComboBox.Items.Clear();
        List<string> list = new List<string>();
        List<string> list2 = new List<string>();
        foreach (StochasticVariable item in mainForm.ReportItems) {
            if (item.Name() != ResourceStringCache.GetString(123399939)) {
                list.Add(item.Name());
            }
            if (item.Name() != ResourceStringCache.GetString(123399939)) {
                list2.Add(item.Name());
            }
        }
        SourceComboBox.DataSource = list;
        TargetComboBox.DataSource = list2;
        if (SourceComboBox.Items.Count > 0) {
            SourceComboBox.SelectedIndex = 0;
        }
        if (TargetComboBox.Items.Count > 0) {
            TargetComboBox.SelectedIndex = 0;
        }
    }

private void ComboBox_DrawItem(object sender, DrawItemEventArgs e) {
        // Any exception while drawing is swallowed, leaving the row with only its background and
        // focus rectangle.
        try {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index != -1) {
                // Reads ReportItems at e.Index + 1, so swatch and text line up with the list only
                // when the single excluded item is the first report item.
                Color color = mainForm.ReportItems[e.Index + 1].Color();
                Rectangle rectangle = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top + 1, e.Bounds.Height - 2, e.Bounds.Height - 3);
                Rectangle bounds = new Rectangle(rectangle.Right + 6, rectangle.Top, e.Bounds.Width - (rectangle.Right + 10), rectangle.Height);
                using (Brush brush = new SolidBrush(color)) {
                    e.Graphics.FillRectangle(brush, rectangle);
                }
                e.Graphics.DrawRectangle(SystemPens.WindowText, rectangle);
                TextRenderer.DrawText(e.Graphics, mainForm.ReportItems[e.Index + 1].Name(), mainForm.Font, bounds, e.ForeColor, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.ExpandTabs | TextFormatFlags.SingleLine);
            }
        } catch (Exception) {
        }
    }

/// <summary>
/// Choosing No leaves the dialog open. FindIndex returns the first item with a matching name, or -1
/// if none matches. If the worker is already busy no new run starts, but the dialog still closes
/// with OK.
/// </summary>
private void okButton_Click(object sender, EventArgs e) {
        if (MessageBox.Show(ResourceStringCache.GetString(123392856) + SourceComboBox.SelectedItem.ToString() + ResourceStringCache.GetString(123392873) + TargetComboBox.SelectedItem.ToString() + ResourceStringCache.GetString(123400340), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            BatchRunner.SourceIndex = mainForm.ReportItems.FindIndex(new Predicate<StochasticVariable>(IsSourceItem));
            BatchRunner.TargetIndex = mainForm.ReportItems.FindIndex(new Predicate<StochasticVariable>(IsTargetItem));
            if (!BatchRunner.Worker.IsBusy) {
                BatchRunner.Worker.RunWorkerAsync(BatchRunner.Mode.Replace);
            }
            base.DialogResult = DialogResult.OK;
        }
    }

protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

private void InitializeComponent() {
        okButton = new Button();
        SourceComboBox = new ComboBox();
        TargetComboBox = new ComboBox();
        toLabel = new Label();
        cancelButton = new Button();
        groupBox = new GroupBox();
        groupBox.SuspendLayout();
        base.SuspendLayout();
        okButton.Location = new Point(317, 88);
        okButton.Name = ResourceStringCache.GetString(123383933);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 109;
        okButton.Text = ResourceStringCache.GetString(123383811);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += okButton_Click;
        SourceComboBox.BackColor = SystemColors.Window;
        SourceComboBox.DrawMode = DrawMode.OwnerDrawFixed;
        SourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        SourceComboBox.FormattingEnabled = true;
        SourceComboBox.Items.AddRange(new object[] {
            ResourceStringCache.GetString(123386150),
            ResourceStringCache.GetString(123386160),
            ResourceStringCache.GetString(123386305),
            ResourceStringCache.GetString(123386323),
            ResourceStringCache.GetString(123386349),
            ResourceStringCache.GetString(123386366),
            ResourceStringCache.GetString(123386248),
            ResourceStringCache.GetString(123386265),
            ResourceStringCache.GetString(123386282),
            ResourceStringCache.GetString(123386299),
            ResourceStringCache.GetString(123386293),
            ResourceStringCache.GetString(123373127)
        });
        SourceComboBox.Location = new Point(16, 24);
        SourceComboBox.Name = ResourceStringCache.GetString(123392868);
        SourceComboBox.Size = new Size(150, 21);
        SourceComboBox.TabIndex = 108;
        SourceComboBox.DrawItem += ComboBox_DrawItem;
        TargetComboBox.BackColor = SystemColors.Window;
        TargetComboBox.DrawMode = DrawMode.OwnerDrawVariable;
        TargetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        TargetComboBox.FormattingEnabled = true;
        TargetComboBox.Items.AddRange(new object[] {
            ResourceStringCache.GetString(123386150),
            ResourceStringCache.GetString(123386160),
            ResourceStringCache.GetString(123386305),
            ResourceStringCache.GetString(123386323),
            ResourceStringCache.GetString(123386349),
            ResourceStringCache.GetString(123386366),
            ResourceStringCache.GetString(123386248),
            ResourceStringCache.GetString(123386265),
            ResourceStringCache.GetString(123386282),
            ResourceStringCache.GetString(123386299),
            ResourceStringCache.GetString(123386293),
            ResourceStringCache.GetString(123373127)
        });
        TargetComboBox.Location = new Point(230, 24);
        TargetComboBox.Name = ResourceStringCache.GetString(123392783);
        TargetComboBox.Size = new Size(150, 21);
        TargetComboBox.TabIndex = 110;
        TargetComboBox.DrawItem += ComboBox_DrawItem;
        toLabel.AutoSize = true;
        toLabel.Location = new Point(172, 28);
        toLabel.Name = ResourceStringCache.GetString(123384000);
        toLabel.Size = new Size(52, 13);
        toLabel.TabIndex = 111;
        toLabel.Text = ResourceStringCache.GetString(123392786);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(236, 88);
        cancelButton.Name = ResourceStringCache.GetString(123383839);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 129;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;
        groupBox.Controls.Add(SourceComboBox);
        groupBox.Controls.Add(TargetComboBox);
        groupBox.Controls.Add(toLabel);
        groupBox.Location = new Point(12, 12);
        groupBox.Name = ResourceStringCache.GetString(123371936);
        groupBox.Size = new Size(392, 60);
        groupBox.TabIndex = 130;
        groupBox.TabStop = false;
        groupBox.Text = ResourceStringCache.GetString(123397673);
        base.AcceptButton = okButton;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        base.CancelButton = cancelButton;
        base.ClientSize = new Size(415, 123);
        base.Controls.Add(groupBox);
        base.Controls.Add(cancelButton);
        base.Controls.Add(okButton);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123392807);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123392973);
        base.Load += SelectionDialog_Load;
        groupBox.ResumeLayout(false);
        groupBox.PerformLayout();
        base.ResumeLayout(false);
    }

/// <summary>
/// Matches by name, so with duplicate names the first match in ReportItems wins.
/// </summary>
private bool IsSourceItem(StochasticVariable item) {
        return item.Name() == SourceComboBox.SelectedItem.ToString();
    }

private bool IsTargetItem(StochasticVariable item) {
        return item.Name() == TargetComboBox.SelectedItem.ToString();
    }

    private MainForm mainForm;

    private IContainer components;

    private Button okButton;

    internal ComboBox SourceComboBox;

    internal ComboBox TargetComboBox;

    private Label toLabel;

    private Button cancelButton;

    private GroupBox groupBox;
}
