using System;
using System.Windows.Forms;

partial class NameInputForm
{
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.NameLabel = new System.Windows.Forms.Label();
        this.nameTextBox = new System.Windows.Forms.TextBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.settingsTabPage = new System.Windows.Forms.TabPage();
        this.tabControl.SuspendLayout();
        this.settingsTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.NameLabel.AutoSize = true;
        this.NameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.NameLabel.Location = new System.Drawing.Point(29, 23);
        this.NameLabel.Name = "label1";
        this.NameLabel.Size = new System.Drawing.Size(50, 13);
        this.NameLabel.TabIndex = 151;
        this.NameLabel.Text = "表示名：";
        // 
        // FilnameTTx2t1
        // 
        this.nameTextBox.Location = new System.Drawing.Point(86, 19);
        this.nameTextBox.Name = "FilnameTTx2t1";
        this.nameTextBox.Size = new System.Drawing.Size(130, 20);
        this.nameTextBox.TabIndex = 152;
        this.nameTextBox.Text = "新しいオプション設定";
        this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
        // 
        // Btt1
        // 
        this.okButton.Location = new System.Drawing.Point(157, 111);
        this.okButton.Name = "Btt1";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 145;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // Btt2
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(76, 111);
        this.cancelButton.Name = "Btt2";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 146;
        this.cancelButton.Text = "キャンセル";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // Cet
        // 
        this.tabControl.Controls.Add(this.settingsTabPage);
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = "Cet";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(240, 83);
        this.tabControl.TabIndex = 147;
        // 
        // page1
        // 
        this.settingsTabPage.Controls.Add(this.NameLabel);
        this.settingsTabPage.Controls.Add(this.nameTextBox);
        this.settingsTabPage.Location = new System.Drawing.Point(4, 22);
        this.settingsTabPage.Name = "page1";
        this.settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.settingsTabPage.Size = new System.Drawing.Size(232, 57);
        this.settingsTabPage.TabIndex = 0;
        this.settingsTabPage.Text = "設定";
        this.settingsTabPage.UseVisualStyleBackColor = true;
        // 
        // LineControlOptionShowDialogForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(262, 147);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LineControlOptionShowDialogForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "表示オプションとしてGraphに登録する条件設定";
        this.Load += new System.EventHandler(this.NameInputForm_Load);
        this.tabControl.ResumeLayout(false);
        this.settingsTabPage.ResumeLayout(false);
        this.settingsTabPage.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    internal System.Windows.Forms.Label NameLabel;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.TextBox nameTextBox;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage settingsTabPage;
}
