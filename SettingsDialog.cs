using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// List of the project's materials (mainForm.ReportItems, row i is item i). New and Edit open
/// ItemEditorForm2, Table opens MaterialTableForm; both add or rename rows of MaterialList
/// themselves.
/// </summary>
public sealed class SettingsDialog : Form
{
    private MainForm mainForm;
    internal ListBox MaterialList;
    private Button newButton;
    private Button editButton;
    private Button tableButton;
    private Button closeButton;

    public SettingsDialog(MainForm mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    private Point ChildLocation
    {
        get { return new Point(this.Location.X + this.Width + 2, this.Location.Y); }
    }

    private void SettingsDialog_Load(object sender, EventArgs e)
    {
        foreach (StochasticVariable item in this.mainForm.ReportItems)
        {
            this.MaterialList.Items.Add(item.Name());
        }
    }

    private void OpenEditor(int index)
    {
        ItemEditorForm2.CurrentProject = this.mainForm;
        ItemEditorForm2.MainForm = this;
        ItemEditorForm2.LastLocation = this.ChildLocation;
        new ItemEditorForm2(index).ShowDialog(this);
    }

    private void NewButton_Click(object sender, EventArgs e)
    {
        this.OpenEditor(-1);
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        if (this.MaterialList.SelectedIndex > -1)
        {
            this.OpenEditor(this.MaterialList.SelectedIndex);
        }
    }

    private void TableButton_Click(object sender, EventArgs e)
    {
        MaterialTableForm.ParentForm = this;
        MaterialTableForm.SavedLocation = this.ChildLocation;
        new MaterialTableForm(this.mainForm).ShowDialog(this);
    }

    private void InitializeComponent()
    {
        this.MaterialList = new ListBox();
        this.newButton = new Button();
        this.editButton = new Button();
        this.tableButton = new Button();
        this.closeButton = new Button();
        this.SuspendLayout();
        this.MaterialList.Location = new Point(12, 12);
        this.MaterialList.Size = new Size(180, 212);
        this.MaterialList.DoubleClick += new EventHandler(this.EditButton_Click);
        this.newButton.Location = new Point(200, 12);
        this.newButton.Size = new Size(75, 23);
        this.newButton.Click += new EventHandler(this.NewButton_Click);
        this.editButton.Location = new Point(200, 41);
        this.editButton.Size = new Size(75, 23);
        this.editButton.Click += new EventHandler(this.EditButton_Click);
        this.tableButton.Location = new Point(200, 70);
        this.tableButton.Size = new Size(75, 23);
        this.tableButton.Click += new EventHandler(this.TableButton_Click);
        this.closeButton.DialogResult = DialogResult.OK;
        this.closeButton.Location = new Point(200, 201);
        this.closeButton.Size = new Size(75, 23);
        this.CancelButton = this.closeButton;
        this.ClientSize = new Size(287, 236);
        this.Controls.Add(this.MaterialList);
        this.Controls.Add(this.newButton);
        this.Controls.Add(this.editButton);
        this.Controls.Add(this.tableButton);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.SettingsDialog_Load);
        this.ResumeLayout(false);
    }
}
