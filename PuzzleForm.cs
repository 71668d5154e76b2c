/*
 * Shows a dialog that changes the end condition flag of model members in bulk. The user picks one
 * of twelve modes in a drop-down list and presses the button. The click handler compares the
 * selected text with the same resource strings that fill the list, then walks every member of the
 * parent form's ModelData. It rewrites only members whose BoundaryFlag equals the mode's source
 * value, starts the grid write worker and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 指定部材の一括材端条件入力画面
/// </summary>
public sealed class PuzzleForm : System.Windows.Forms.Form
{
    /// <summary>
    /// 参照親フォーム
    /// </summary>
    private MainForm parentForm;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The items of this combo and the if chain in ApplyButton_Click use the same twelve resource
    /// IDs in the same order, so adding or renaming a mode means changing both.
    /// </summary>
    internal System.Windows.Forms.ComboBox modeBox;
    private System.Windows.Forms.Button applyButton;

    /// <summary>
    /// 一括材端条件入力画面の新しいインスタンスを初期化する
    /// </summary>
    /// <param name="parent">参照親フォーム</param>
    public PuzzleForm(MainForm parent)
    {
        // この呼び出しはデザイナーで必要です。
        InitializeComponent();
        // 初期化情報を代入します。
        parentForm = parent;
    }
    /// <summary>
    /// 指定部材の一括設定を行います
    /// </summary>
    private void ApplyButton_Click(object sender, System.EventArgs e)
    {
        // Walks every member of every row in ModelData; BoundaryFlag 0 members are never changed.
        for(int i = 0; i < parentForm.ModelData.Height; i++)
            for(int j = 0; j < parentForm.ModelData.EdgesByLayer[i].Count(); j++)
            {
                // Rows are indexed from 0 to ModelData.Height - 1, so EdgesByLayer must hold at
                // least Height rows.
                if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag != 0)
                {
                    string mode = modeBox.Text;
                    // Only one branch runs for each member, so a member changes at most once per
                    // click. Under the mode that turns 1 into 2, a member at 1 becomes 2 and is
                    // not then moved again.
                    if (mode == ResourceStringCache.GetString(123386150))
                    {
                        // Each mode rewrites only members whose BoundaryFlag matches its source
                        // value, so members in other states keep their condition.
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 1)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 2;
                    }
                    else if (mode == ResourceStringCache.GetString(123386160))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 1)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 3;
                    }
                    else if (mode == ResourceStringCache.GetString(123386305))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 1)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 4;
                    }
                    else if (mode == ResourceStringCache.GetString(123386323))
                    {
                        // The twelve modes cover every ordered pair of distinct BoundaryFlag values
                        // from 1 to 4; no mode changes a value to itself.
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 2)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 1;
                    }
                    else if (mode == ResourceStringCache.GetString(123386349))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 2)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 3;
                    }
                    else if (mode == ResourceStringCache.GetString(123386366))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 2)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 4;
                    }
                    else if (mode == ResourceStringCache.GetString(123386248))
                    {
                        // Example: flags 3, 2, 0, 3 become 1, 2, 0, 1 under this mode.
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 3)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 1;
                    }
                    else if (mode == ResourceStringCache.GetString(123386265))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 3)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 2;
                    }
                    else if (mode == ResourceStringCache.GetString(123386282))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 3)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 4;
                    }
                    else if (mode == ResourceStringCache.GetString(123386299))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 4)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 1;
                    }
                    else if (mode == ResourceStringCache.GetString(123386293))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 4)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 2;
                    }
                    else if (mode == ResourceStringCache.GetString(123373127))
                    {
                        if (parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag == 4)
                            parentForm.ModelData.EdgesByLayer[i][j].BoundaryFlag = 3;
                    }
                }
            }
        // Runs once, after every member has been visited, and it also runs when the text matches
        // no mode and nothing changed.
        GridPersistence.StartWriteWorker();
        Close();
    }
    protected override void Dispose(bool disposing)
    {
        // Disposes the container only when disposing explicitly and only when one exists, and base
        // disposal always follows.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// DropDownList style limits the combo's text to its items. The click handler is wired here, so
    /// ApplyButton_Click can only fire after the constructor has run this method.
    /// </summary>
    private void InitializeComponent()
    {
        this.modeBox = new System.Windows.Forms.ComboBox();
        this.applyButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        this.modeBox.BackColor = System.Drawing.SystemColors.Window;
        this.modeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.modeBox.FormattingEnabled = true;
        this.modeBox.Items.AddRange(new object[] {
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
        ResourceStringCache.GetString(123373127)});
        this.modeBox.Location = new System.Drawing.Point(12, 12);
        this.modeBox.Name = ResourceStringCache.GetString(123373136);
        this.modeBox.Size = new System.Drawing.Size(65, 21);
        this.modeBox.TabIndex = 106;
        this.applyButton.Location = new System.Drawing.Point(83, 11);
        this.applyButton.Name = ResourceStringCache.GetString(123383933);
        this.applyButton.Size = new System.Drawing.Size(75, 23);
        this.applyButton.TabIndex = 107;
        this.applyButton.Text = ResourceStringCache.GetString(123383811);
        this.applyButton.UseVisualStyleBackColor = true;
        this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(167, 41);
        this.Controls.Add(this.applyButton);
        this.Controls.Add(this.modeBox);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123373157);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123373056);
        this.ResumeLayout(false);

    }
}
