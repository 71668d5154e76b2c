/*
 * Collects a display name and hands it to the main form's select tool. OK rejects a name already
 * in UsedNames with a warning and keeps the form open; otherwise it stores the text in
 * SelectTool.NewShapeName and closes. Cancel stores an empty string instead.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 登録名を入力するためのフォームです。
/// </summary>
public sealed partial class NameInputForm : Form
{
    private MainForm mainForm;
    /// <summary>
    /// NameInputForm クラスの新しいインスタンスを初期化します。
    /// </summary>
    /// <param name="zed">メインフォームへの参照</param>
    public NameInputForm(MainForm zed)
    {
        this.InitializeComponent();
        this.mainForm = zed;
    }
    /// <summary>
    /// フォームが表示されるのと同時に テキストボックスへフォーカスを設定します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NameInputForm_Load(object sender, EventArgs e)
    {
        // Selecting the default text lets the first keystroke replace it.
        this.nameTextBox.Focus();
        this.nameTextBox.SelectAll();
    }
    /// <summary>
    /// テキストボックス上で入力されるキーを許容するものだけに絞る
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void nameTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Setting Handled drops the key; 8 is backspace, so deleting still works while other
        // characters are rejected.
        e.Handled = !(    Char.IsLetter(e.KeyChar)
                       || Char.IsNumber(e.KeyChar)
                       || e.KeyChar == 8
                       || e.KeyChar == ' '
                       || e.KeyChar == '_'
                       || e.KeyChar == '-'
                       || e.KeyChar == '('
                       || e.KeyChar == ')'
                       || e.KeyChar == '='
                       || e.KeyChar == '.'
                       );
    }
    /// <summary>
    /// テキストボックスの値を設定します。OKボタンが押された時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void okButton_Click(object sender, EventArgs e)
    {
        // The check is an exact match against UsedNames; an empty box passes unless UsedNames
        // holds the empty string, and then stores the same value Cancel does.
        if(this.mainForm.UsedNames.Contains(this.nameTextBox.Text) == true)
        {
            System.Windows.Forms.MessageBox.Show("指定されたオプションの登録名は既に使用されています。", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        this.mainForm.SelectTool.NewShapeName = this.nameTextBox.Text;
        this.Close();
    }
    /// <summary>
    /// キャンセルが押された時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        // The designer makes this the form's CancelButton, so Escape also arrives here.
        this.mainForm.SelectTool.NewShapeName = String.Empty;
        this.Close();
    }
}
