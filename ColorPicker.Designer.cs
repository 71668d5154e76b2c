partial class ColorPicker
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

    private System.Windows.Forms.Panel colorPanel1;
    private System.Windows.Forms.Panel colorPanel2;
    private System.Windows.Forms.Panel colorPanel3;
    private System.Windows.Forms.Panel colorPanel4;
    private System.Windows.Forms.Panel colorPanel5;
    private System.Windows.Forms.Panel colorPanel6;
    private System.Windows.Forms.Panel colorPanel7;
    private System.Windows.Forms.Panel otherColorPanel;
}
