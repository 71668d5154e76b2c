/*
 * Shows a fixed-size about box centred on its owner; its single button is the cancel button, so
 * that button or Escape closes it. The constructor builds the controls and then stores the owning
 * form. The Load handler fills in the caption, the version and the creation date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using VisualNet.PlugIn;
using VisualNet.PlugIn.ZedGraphX;
using VisualNet.PlugIn.ColorStyleX;
using VisualNet.PlugIn.OpenGLGraphX;

public sealed class AboutDialog2 : Form
{
    private MainForm parent;
    private System.ComponentModel.IContainer components = null;
    private PictureBox pb_logo;
    private Label lb_title;
    private Label lb_versionCaption;
    private Label lb_creDate;
    private Label lb_assemblyVers;
    private Button btn_close;

    public AboutDialog2(MainForm _pf) { InitializeComponent(); parent = _pf; }

    private void AboutDialog2_Load(object sender, EventArgs e)
    {
        // This replaces the caption that InitializeComponent set.
        this.Text = ResourceStringCache.GetString(123400764);
        // The version comes from the assembly that started the process, while the date below is
        // read from the file of the assembly that holds this class.
        Version lb_version = Assembly.GetEntryAssembly().GetName().Version;
        lb_assemblyVers.Text = lb_version.ToString();
        lb_creDate.Text = ResourceStringCache.GetString(123400918) + System.IO.File.GetCreationTime(Assembly.GetExecutingAssembly().Location).ToShortDateString();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog2));
        this.pb_logo = new PictureBox();
        this.lb_title = new Label();
        this.lb_versionCaption = new Label();
        this.lb_creDate = new Label();
        this.lb_assemblyVers = new Label();
        this.btn_close = new Button();
        ((ISupportInitialize)(this.pb_logo)).BeginInit();
        this.SuspendLayout();
        // 
        // pb_logo
        // 
        this.pb_logo.Image = ((Image)(resources.GetObject(ResourceStringCache.GetString(123400806))));
        this.pb_logo.Location = new Point(13, 12);
        this.pb_logo.Name = ResourceStringCache.GetString(123400718);
        this.pb_logo.Size = new Size(85, 85);
        this.pb_logo.SizeMode = PictureBoxSizeMode.Zoom;
        this.pb_logo.TabIndex = 3;
        this.pb_logo.TabStop = false;
        // 
        // lb_title
        // 
        this.lb_title.AutoSize = true;
        this.lb_title.Font = new Font(ResourceStringCache.GetString(123400955), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lb_title.Location = new Point(104, 12);
        this.lb_title.Name = ResourceStringCache.GetString(123384000);
        this.lb_title.Size = new Size(208, 16);
        this.lb_title.TabIndex = 0;
        this.lb_title.Text = ResourceStringCache.GetString(123363861);
        // 
        // lb_versionCaption
        // 
        this.lb_versionCaption.AutoSize = true;
        this.lb_versionCaption.Font = new Font(ResourceStringCache.GetString(123400955), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lb_versionCaption.Location = new Point(104, 46);
        this.lb_versionCaption.Name = ResourceStringCache.GetString(123384019);
        this.lb_versionCaption.Size = new Size(58, 13);
        this.lb_versionCaption.TabIndex = 1;
        this.lb_versionCaption.Text = ResourceStringCache.GetString(123363892);
        // 
        // lb_creDate
        // 
        this.lb_creDate.AutoSize = true;
        this.lb_creDate.Font = new Font(ResourceStringCache.GetString(123400955), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lb_creDate.Location = new Point(104, 66);
        this.lb_creDate.Name = ResourceStringCache.GetString(123401152);
        this.lb_creDate.Size = new Size(141, 13);
        this.lb_creDate.TabIndex = 2;
        this.lb_creDate.Text = ResourceStringCache.GetString(123401168);
        // 
        // lb_assemblyVers
        // 
        this.lb_assemblyVers.AutoSize = true;
        this.lb_assemblyVers.Font = new Font(ResourceStringCache.GetString(123400955), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lb_assemblyVers.Location = new Point(154, 46);
        this.lb_assemblyVers.Name = ResourceStringCache.GetString(123401203);
        this.lb_assemblyVers.Size = new Size(96, 13);
        this.lb_assemblyVers.TabIndex = 8;
        this.lb_assemblyVers.Text = ResourceStringCache.GetString(123364036);
        // 
        // btn_close
        // 
        this.btn_close.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.btn_close.DialogResult = DialogResult.Cancel;
        this.btn_close.Location = new Point(217, 100);
        this.btn_close.Name = ResourceStringCache.GetString(123383839);
        this.btn_close.Size = new Size(75, 23);
        this.btn_close.TabIndex = 3;
        this.btn_close.Text = ResourceStringCache.GetString(123384492);
        this.btn_close.UseVisualStyleBackColor = true;
        // 
        // AboutDialog2
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btn_close;
        this.ClientSize = new Size(324, 141);
        this.Controls.Add(this.btn_close);
        this.Controls.Add(this.lb_assemblyVers);
        this.Controls.Add(this.lb_creDate);
        this.Controls.Add(this.lb_versionCaption);
        this.Controls.Add(this.lb_title);
        this.Controls.Add(this.pb_logo);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123364079);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123400444);
        this.Load += new EventHandler(this.AboutDialog2_Load);
        ((ISupportInitialize)(this.pb_logo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
