/*
 * Provides a clickable colour palette made of a dictionary of 70 named colours, seven designer
 * panels plus 63 panels built at startup whose Names are those keys, and an other-colour panel.
 * Clicking a swatch panel looks its Name up in the dictionary and hands the colour to SelectColor,
 * which stores it and calls the colorSelected handlers. Clicking the other-colour panel calls the
 * colorDialogRequested handlers if any are registered. Otherwise ShowColorDialog opens a standard
 * ColorDialog seeded with the current colour and the customColors array, and sends an OK result
 * back through SelectColor. Handlers are attached through explicit add and remove methods rather
 * than event syntax.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 色を選択するためのコントロールです。
/// </summary>
[System.ComponentModel.DefaultEvent("ColorSelected")]
public sealed partial class ColorPicker : UserControl
{
    /// <summary>
    /// 色ダイアログで使用するカスタムカラーの配列です。
    /// </summary>
    private int[] customColors = new int[0];
    /// <summary>
    /// 現在選択されている色を保持します。
    /// </summary>
    private Color selectedColor;
    /// <summary>
    /// 標準カラーLookup辞書です。
    /// </summary>
    private Dictionary<string, Color> standardColors;
    #region デリゲートとイベント
    /// <summary>
    /// Handler signature for a picked colour; SelectColor passes the control as sender and a
    /// ColorEventArgs built from the stored colour.
    /// </summary>
    public delegate void ColorSelectedHandler(object sender, ColorEventArgs e);
    /// <summary>
    /// Backing delegate for colour notifications; it is null while no handler is registered and
    /// changes only through AddColorSelected and RemoveColorSelected.
    /// </summary>
    private ColorSelectedHandler colorSelected;
    /// <summary>
    /// Handler signature for clicks on the other-colour panel; it receives only the control, and
    /// the public SelectColor is available to report a colour.
    /// </summary>
    public delegate void ColorDialogRequestedHandler(object sender);
    /// <summary>
    /// While this holds any handler, clicking the other-colour panel calls it instead of opening
    /// the built-in dialog.
    /// </summary>
    private ColorDialogRequestedHandler colorDialogRequested;
    #endregion
    /// <summary>
    /// ColorPicker クラスの新しいインスタンスを初期化します。
    /// </summary>
    public ColorPicker()
    {
        //
        // デザイナ サポートに必要です。
        //
        InitializeComponent();
        //テーマカラー辞書
        this.standardColors = new Dictionary<string, Color>();
        // The order of these 70 entries matters because the panel loop below picks keys by
        // position; each key must be new, since Dictionary.Add throws on a repeated key, while
        // repeated colour values such as 127,127,127 are fine.
        this.standardColors.Add("clear_W1", System.Drawing.Color.FromArgb(255, 255, 255));
        this.standardColors.Add("clear_W2", System.Drawing.Color.FromArgb(242, 242, 242));
        this.standardColors.Add("clear_W3", System.Drawing.Color.FromArgb(216, 216, 216));
        this.standardColors.Add("clear_W4", System.Drawing.Color.FromArgb(191, 191, 191));
        this.standardColors.Add("clear_W5", System.Drawing.Color.FromArgb(165, 165, 165));
        this.standardColors.Add("clear_W6", System.Drawing.Color.FromArgb(127, 127, 127));
        this.standardColors.Add("clear_B1", System.Drawing.Color.FromArgb(0, 0, 0));
        this.standardColors.Add("Black_W1", System.Drawing.Color.FromArgb(127, 127, 127));
        this.standardColors.Add("Black_W2", System.Drawing.Color.FromArgb(89, 89, 89));
        this.standardColors.Add("Black_W3", System.Drawing.Color.FromArgb(63, 63, 63));
        this.standardColors.Add("Black_W4", System.Drawing.Color.FromArgb(38, 38, 38));
        this.standardColors.Add("Black_W5", System.Drawing.Color.FromArgb(12, 12, 12));
        this.standardColors.Add("Black_W6_B2", System.Drawing.Color.FromArgb(238, 236, 225));
        this.standardColors.Add("Tan_W1", System.Drawing.Color.FromArgb(221, 217, 195));
        this.standardColors.Add("Tan_W2", System.Drawing.Color.FromArgb(196, 189, 151));
        this.standardColors.Add("Tan_W3", System.Drawing.Color.FromArgb(147, 137, 83));
        this.standardColors.Add("Tan_W4", System.Drawing.Color.FromArgb(73, 68, 41));
        this.standardColors.Add("Tan_W5", System.Drawing.Color.FromArgb(29, 27, 16));
        this.standardColors.Add("Safron_B3", System.Drawing.Color.FromArgb(31, 73, 125));
        this.standardColors.Add("Safron_W6", System.Drawing.Color.FromArgb(198, 217, 240));
        this.standardColors.Add("Safron_W4", System.Drawing.Color.FromArgb(141, 179, 226));
        this.standardColors.Add("Safron_W3", System.Drawing.Color.FromArgb(84, 141, 212));
        this.standardColors.Add("Safron_B4", System.Drawing.Color.FromArgb(23, 54, 93));
        this.standardColors.Add("Safron_B5", System.Drawing.Color.FromArgb(15, 36, 62));
        this.standardColors.Add("Safron_B2", System.Drawing.Color.FromArgb(79, 129, 189));
        this.standardColors.Add("Safron_W5_B5", System.Drawing.Color.FromArgb(198, 217, 240));
        this.standardColors.Add("Safron_W6_B4", System.Drawing.Color.FromArgb(184, 204, 228));
        this.standardColors.Add("Safron_W1", System.Drawing.Color.FromArgb(149, 179, 215));
        this.standardColors.Add("Safron_W2", System.Drawing.Color.FromArgb(54, 96, 146));
        this.standardColors.Add("Safron_W1_B1", System.Drawing.Color.FromArgb(36, 64, 97));
        this.standardColors.Add("Accent1_B3", System.Drawing.Color.FromArgb(192, 80, 77));
        this.standardColors.Add("Accent1_W6", System.Drawing.Color.FromArgb(242, 220, 219));
        this.standardColors.Add("Accent1_W3", System.Drawing.Color.FromArgb(229, 185, 183));
        this.standardColors.Add("Accent1_W4_B5", System.Drawing.Color.FromArgb(217, 150, 148));
        this.standardColors.Add("Accent1_B1", System.Drawing.Color.FromArgb(140, 51, 49));
        this.standardColors.Add("Accent1_B5", System.Drawing.Color.FromArgb(99, 36, 35));
        this.standardColors.Add("Accent1_B2", System.Drawing.Color.FromArgb(155, 187, 89));
        this.standardColors.Add("Accent1_W1", System.Drawing.Color.FromArgb(235, 241, 221));
        this.standardColors.Add("Accent1_W2_B4", System.Drawing.Color.FromArgb(215, 227, 188));
        this.standardColors.Add("Accent1_W1_B2", System.Drawing.Color.FromArgb(195, 214, 155));
        this.standardColors.Add("Accent1_W3_W5", System.Drawing.Color.FromArgb(118, 146, 60));
        this.standardColors.Add("Accent1_W6_B1", System.Drawing.Color.FromArgb(79, 97, 40));
        this.standardColors.Add("Accent1_W6_W4", System.Drawing.Color.FromArgb(128, 100, 162));
        this.standardColors.Add("Accent2_W6", System.Drawing.Color.FromArgb(229, 224, 236));
        this.standardColors.Add("Accent2_W3", System.Drawing.Color.FromArgb(204, 193, 217));
        this.standardColors.Add("Accent2_W4_W1", System.Drawing.Color.FromArgb(178, 162, 199));
        this.standardColors.Add("Accent2_W6_W5", System.Drawing.Color.FromArgb(95, 73, 122));
        this.standardColors.Add("Accent2_W1_W3", System.Drawing.Color.FromArgb(63, 49, 81));
        this.standardColors.Add("Accent2_B3", System.Drawing.Color.FromArgb(75, 172, 198));
        this.standardColors.Add("Accent2_W6_B5", System.Drawing.Color.FromArgb(219, 238, 243));
        this.standardColors.Add("Accent2_W3_W1", System.Drawing.Color.FromArgb(183, 221, 232));
        this.standardColors.Add("Accent2_W4", System.Drawing.Color.FromArgb(146, 205, 220));
        this.standardColors.Add("Accent2_B4", System.Drawing.Color.FromArgb(49, 133, 155));
        this.standardColors.Add("Accent2_B5", System.Drawing.Color.FromArgb(32, 88, 103));
        this.standardColors.Add("Accent2_B2", System.Drawing.Color.FromArgb(247, 150, 70));
        this.standardColors.Add("Accent2_W6_B1", System.Drawing.Color.FromArgb(253, 234, 218));
        this.standardColors.Add("Accent2_W6_W3", System.Drawing.Color.FromArgb(251, 213, 181));
        this.standardColors.Add("Accent2_W4_W2", System.Drawing.Color.FromArgb(250, 192, 143));
        this.standardColors.Add("Accent2_W2_W2", System.Drawing.Color.FromArgb(171, 82, 7));
        this.standardColors.Add("Accent2_W3_W3", System.Drawing.Color.FromArgb(151, 72, 6));
        this.standardColors.Add("Accent3_B1", System.Drawing.Color.FromArgb(192, 0, 0));
        this.standardColors.Add("Accent3_B2", System.Drawing.Color.FromArgb(255, 0, 0));
        this.standardColors.Add("Accent3_B3", System.Drawing.Color.FromArgb(255, 192, 0));
        this.standardColors.Add("Accent3_B4", System.Drawing.Color.FromArgb(255, 255, 0));
        this.standardColors.Add("Accent3_B5", System.Drawing.Color.FromArgb(146, 208, 80));
        this.standardColors.Add("audodecolor_B1", System.Drawing.Color.FromArgb(0, 176, 80));
        this.standardColors.Add("audodecolor_B2", System.Drawing.Color.FromArgb(0, 176, 240));
        this.standardColors.Add("audodecolor_B3", System.Drawing.Color.FromArgb(0, 108, 186));
        this.standardColors.Add("audodecolor_B4", System.Drawing.Color.FromArgb(0, 32, 96));
        this.standardColors.Add("audodecolor_B5", System.Drawing.Color.FromArgb(112, 48, 160));

        // Layout is suspended while the 63 panels are added and resumed once afterwards, instead
        // of being redone after each Controls.Add.
        this.SuspendLayout();

        // 標準カラーのパネルを生成する
        Control[] prevColumn = { this.colorPanel1, this.colorPanel2, this.colorPanel3, this.colorPanel4, this.colorPanel5, this.colorPanel6, this.colorPanel7 };
        // i is the column (1 to 9, after the designer column) and j is the row (1 to 7), giving 63
        // panels.
        for (int i = 1; i < 10; i++)
        {
            for (int j = 1; j < 8; j++)
            {
                System.Windows.Forms.Panel panel = new Panel();
                // The name is the dictionary key used on click: the keys hold six theme rows a
                // column, column by column, then the ten colours of the standard row.
                panel.Name = this.standardColors.Keys.ElementAt(j < 7 ? i * 6 + j - 1 : 60 + i);
                panel.Size = new Size(13, 13);
                // prevColumn holds the previous column's panel for each row, starting with the
                // designer column, so columns must be created left to right.
                Point p = prevColumn[j - 1].Location;
                // Each column sits 17 pixels right of the previous one (13 wide plus a 4 pixel
                // gap), so with the designer column at x=4 column i starts at 4 + 17i; the ninth
                // starts at 157 and ends at 170, inside the 174 pixel width. y is copied from the
                // designer row, which spaces rows unevenly (20, 39, 52, 65, 77, 89, 126).
                panel.Location = new Point(p.X + 4 + 13, p.Y);
                // A transparent panel lets the control's background image show through, so each
                // panel acts as a click area over that image rather than painting a colour of its
                // own.
                panel.BackColor = Color.Transparent;
                // Every panel shares one handler, which finds the colour from the clicked panel's
                // Name.
                panel.MouseClick += new System.Windows.Forms.MouseEventHandler(StandardColorPanel_MouseClick);
                panel.Cursor = System.Windows.Forms.Cursors.Hand;
                this.Controls.Add(panel);
                // The new panel becomes the left neighbour for the same row in the next column.
                prevColumn[j - 1] = panel;
            }
        }
        this.ResumeLayout(false);

        // A single layout pass runs once all panels are in place.
        this.PerformLayout();
    }

    /// <summary>
    /// カスタムカラー取得メソッドです。
    /// </summary>
    /// <returns>自分のカスタムカラー配列</returns>
    public int[] GetCustomColors()
    {
        // Returns the stored array itself, not a copy, so changes the caller makes to it change
        // what the next ShowColorDialog offers.
        return this.customColors;
    }
    /// <summary>
    /// カスタムカラー設定メソッドです。
    /// </summary>
    /// <param name="customcolors">自分のカスタムカラー配列</param>
    public void SetCustomColors(int[] customcolors)
    {
        // Keeps the reference it is given; ShowColorDialog passes it to the dialog as its custom
        // colours and replaces it after an OK.
        this.customColors = customcolors;
    }

    /// <summary>
    /// ColorSelectedイベントに登録するメソッドです。
    /// </summary>
    /// <param name="ev"></param>
    public void AddColorSelected(ColorSelectedHandler ev)
    {
        // This is a lock-free add: read the current delegate, build the combined one, and store it
        // only if the field still equals what was read. CompareExchange returns the value it
        // found, so a mismatch means another thread changed the field in the meantime, and the
        // loop retries from that value.
        ColorSelectedHandler colorSelected = this.colorSelected;
        ColorSelectedHandler comparand;
        do
        {
            comparand = colorSelected;
            ColorSelectedHandler value = (ColorSelectedHandler)Delegate.Combine(comparand, ev);
            colorSelected = System.Threading.Interlocked.CompareExchange<ColorSelectedHandler>(ref this.colorSelected, value, comparand);
        }
        while (colorSelected != comparand);
    }
    /// <summary>
    /// ColorSelectedイベントを削除するメソッドです。
    /// </summary>
    /// <param name="ev"></param>
    public void RemoveColorSelected(ColorSelectedHandler ev)
    {
        // Uses the same retry loop as the add method; Delegate.Remove leaves the list unchanged
        // when ev is not registered and yields null when the last handler goes.
        ColorSelectedHandler colorSelected = this.colorSelected;
        ColorSelectedHandler comparand;
        do
        {
            comparand = colorSelected;
            ColorSelectedHandler value = (ColorSelectedHandler)Delegate.Remove(comparand, ev);
            colorSelected = System.Threading.Interlocked.CompareExchange<ColorSelectedHandler>(ref this.colorSelected, value, comparand);
        }
        while (colorSelected != comparand);
    }
    /// <summary>
    /// 色ダイアログ要求イベントに登録するメソッドです。
    /// </summary>
    /// <param name="ev"></param>
    public void AddColorDialogRequested(ColorDialogRequestedHandler ev)
    {
        // Uses the same compare-and-retry pattern as AddColorSelected, here for the dialog-request
        // delegate.
        ColorDialogRequestedHandler colorSelected = this.colorDialogRequested;
        ColorDialogRequestedHandler comparand;
        do
        {
            comparand = colorSelected;
            ColorDialogRequestedHandler value = (ColorDialogRequestedHandler)Delegate.Combine(comparand, ev);
            colorSelected = System.Threading.Interlocked.CompareExchange<ColorDialogRequestedHandler>(ref this.colorDialogRequested, value, comparand);
        }
        while (colorSelected != comparand);
    }
    /// <summary>
    /// 色ダイアログ要求イベントから削除するメソッドです。
    /// </summary>
    /// <param name="ev"></param>
    public void RemoveColorDialogRequested(ColorDialogRequestedHandler ev)
    {
        // Removal counterpart of the loop above, for the dialog-request delegate.
        ColorDialogRequestedHandler colorSelected = this.colorDialogRequested;
        ColorDialogRequestedHandler comparand;
        do
        {
            comparand = colorSelected;
            ColorDialogRequestedHandler value = (ColorDialogRequestedHandler)Delegate.Remove(comparand, ev);
            colorSelected = System.Threading.Interlocked.CompareExchange<ColorDialogRequestedHandler>(ref this.colorDialogRequested, value, comparand);
        }
        while (colorSelected != comparand);
    }
    /// <summary>
    /// 現在選択されている色を取得します。
    /// </summary>
    /// <returns>現在の色</returns>
    public Color GetSelectedColor()
    {
        // Before the first SelectColor call this is default(Color), since only SelectColor assigns
        // the field.
        return this.selectedColor;
    }
    /// <summary>
    /// 色を選択し、その結果をイベントの登録先へ通知します。
    /// </summary>
    /// <param name="cl">色</param>
    public void SelectColor(Color cl)
    {
        // The colour is stored before notification, so a handler that calls GetSelectedColor sees
        // the new value; it is stored even when no handler is registered.
        this.selectedColor = cl;
        if (this.colorSelected != null)
        {
            ColorEventArgs e = new ColorEventArgs(this.selectedColor);
            this.colorSelected(this, e);
        }
    }

    /// <summary>
    /// どこかのパネルを押下した際の標準色のイベント処理を行います。
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">イベントデータ</param>
    private void StandardColorPanel_MouseClick(object sender, MouseEventArgs e)
    {
        //押下したパネル名に対応する色を選択色とする
        this.SelectColor(standardColors[((Control)sender).Name]);

    }
    /// <summary>
    /// 「その他の色」が押下された時の処理を行います。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OtherColorPanel_MouseClick(object sender, MouseEventArgs e)
    {
        // A registered dialog-request handler replaces the built-in dialog entirely; the control
        // opens its own dialog only when none is registered.
        if (this.colorDialogRequested != null)
        {
            this.colorDialogRequested(this);
        }
        else
        {
            this.ShowColorDialog();
        }
    }
    /// <summary>
    /// 標準のダイアログ表示を行いカスタムな色選択画面を表示します。
    /// </summary>
    public void ShowColorDialog()
    {
        ColorDialog colorDialog = new ColorDialog();
        // Opens the dialog with its custom-colour section already expanded.
        colorDialog.AllowFullOpen = true;
        colorDialog.FullOpen = true;

        // The dialog starts on the current selection and the stored custom colours.
        colorDialog.Color = this.selectedColor;
        colorDialog.CustomColors = this.customColors;
        // Cancelling leaves both the selection and the custom colours unchanged and raises no
        // notification.
        if (colorDialog.ShowDialog() == DialogResult.OK)
        {
            // SelectColor runs first, so a handler that calls GetCustomColors during the
            // notification still gets the array from before the dialog; the new custom colours are
            // kept only after it returns.
            this.SelectColor(colorDialog.Color);
            this.customColors = colorDialog.CustomColors;
        }
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPicker));
        this.colorPanel1 = new System.Windows.Forms.Panel();
        this.colorPanel2 = new System.Windows.Forms.Panel();
        this.colorPanel3 = new System.Windows.Forms.Panel();
        this.colorPanel4 = new System.Windows.Forms.Panel();
        this.colorPanel5 = new System.Windows.Forms.Panel();
        this.colorPanel6 = new System.Windows.Forms.Panel();
        this.colorPanel7 = new System.Windows.Forms.Panel();
        this.otherColorPanel = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // colorPanel1
        // 
        this.colorPanel1.BackColor = System.Drawing.Color.White;
        this.colorPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel1.Location = new System.Drawing.Point(4, 20);
        this.colorPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel1.Name = "clear_W1";
        this.colorPanel1.Size = new System.Drawing.Size(13, 13);
        this.colorPanel1.TabIndex = 0;
        this.colorPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // colorPanel2
        // 
        this.colorPanel2.BackColor = System.Drawing.Color.Transparent;
        this.colorPanel2.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel2.Location = new System.Drawing.Point(4, 39);
        this.colorPanel2.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel2.Name = "clear_W2";
        this.colorPanel2.Size = new System.Drawing.Size(13, 13);
        this.colorPanel2.TabIndex = 1;
        this.colorPanel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // colorPanel3
        // 
        this.colorPanel3.BackColor = System.Drawing.Color.Transparent;
        this.colorPanel3.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel3.Location = new System.Drawing.Point(4, 52);
        this.colorPanel3.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel3.Name = "clear_W3";
        this.colorPanel3.Size = new System.Drawing.Size(13, 13);
        this.colorPanel3.TabIndex = 2;
        this.colorPanel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // colorPanel4
        // 
        this.colorPanel4.BackColor = System.Drawing.Color.Transparent;
        this.colorPanel4.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel4.Location = new System.Drawing.Point(4, 65);
        this.colorPanel4.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel4.Name = "clear_W4";
        this.colorPanel4.Size = new System.Drawing.Size(13, 13);
        this.colorPanel4.TabIndex = 3;
        this.colorPanel4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // colorPanel5
        // 
        this.colorPanel5.BackColor = System.Drawing.Color.Transparent;
        this.colorPanel5.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel5.Location = new System.Drawing.Point(4, 77);
        this.colorPanel5.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel5.Name = "clear_W5";
        this.colorPanel5.Size = new System.Drawing.Size(13, 13);
        this.colorPanel5.TabIndex = 4;
        this.colorPanel5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // colorPanel6
        // 
        this.colorPanel6.BackColor = System.Drawing.Color.Transparent;
        this.colorPanel6.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel6.Location = new System.Drawing.Point(4, 89);
        this.colorPanel6.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel6.Name = "clear_W6";
        this.colorPanel6.Size = new System.Drawing.Size(13, 13);
        this.colorPanel6.TabIndex = 5;
        this.colorPanel6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // colorPanel7
        // 
        this.colorPanel7.BackColor = System.Drawing.Color.Transparent;
        this.colorPanel7.Cursor = System.Windows.Forms.Cursors.Hand;
        this.colorPanel7.Location = new System.Drawing.Point(4, 126);
        this.colorPanel7.Margin = new System.Windows.Forms.Padding(0);
        this.colorPanel7.Name = "Accent3_B1";
        this.colorPanel7.Size = new System.Drawing.Size(13, 13);
        this.colorPanel7.TabIndex = 6;
        this.colorPanel7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StandardColorPanel_MouseClick);
        // 
        // その他の色のパネル
        // 
        this.otherColorPanel.BackColor = System.Drawing.Color.Transparent;
        this.otherColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.otherColorPanel.Location = new System.Drawing.Point(4, 144);
        this.otherColorPanel.Name = "OtherColor";
        this.otherColorPanel.Size = new System.Drawing.Size(167, 19);
        this.otherColorPanel.TabIndex = 8;
        this.otherColorPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OtherColorPanel_MouseClick);
        // 
        // ColorSelector
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackgroundImage = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123379931));
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.Controls.Add(this.otherColorPanel);
        this.Controls.Add(this.colorPanel7);
        this.Controls.Add(this.colorPanel6);
        this.Controls.Add(this.colorPanel5);
        this.Controls.Add(this.colorPanel4);
        this.Controls.Add(this.colorPanel3);
        this.Controls.Add(this.colorPanel2);
        this.Controls.Add(this.colorPanel1);
        this.Name = "ColorSelector";
        this.Size = new System.Drawing.Size(174, 166);
        this.ResumeLayout(false);

    }

    #endregion
}
