using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Layer list of a tab: Add mode (opened from the model workspace) lists the model page's
/// layers, the other modes the current tab's. The check box shows a layer; Edit opens the layer's
/// settings, the entity tree for the DXF layer and the stage editor for any other. Those editors
/// write the edited catalog back into CurrentItems at its index.
/// </summary>
internal sealed class ItemEditorForm : Form
{
    public enum EditMode
    {
        Add,
        Summary,
        ErrorBars
    }

    public static List<Catalog> CurrentItems;
    private MainForm mainForm;
    private EditMode mode;
    private CheckedListBox layerList;
    private Button editButton;
    private Button closeButton;

    public ItemEditorForm(MainForm mainForm, EditMode mode)
    {
        InitializeComponent();
        this.mainForm = mainForm;
        this.mode = mode;
    }

    private void ItemEditorForm_Load(object sender, EventArgs e)
    {
        CurrentItems = this.mainForm.TabGroups[this.mode == EditMode.Add ? 0 : this.mainForm.TabControl.SelectedIndex];
        foreach (Catalog item in CurrentItems)
        {
            this.layerList.Items.Add(item.Style.Title, item.IsDraw);
        }
        this.layerList.ItemCheck += new ItemCheckEventHandler(this.LayerList_ItemCheck);
    }

    private void LayerList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        CurrentItems[e.Index].IsDraw = e.NewValue == CheckState.Checked;
        this.mainForm.Canvas.Invalidate();
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        int index = this.layerList.SelectedIndex;
        if (index < 0)
        {
            return;
        }
        Point location = new Point(this.Location.X + this.Width + 2, this.Location.Y);
        if (CurrentItems[index].Style.Mode == ToolKind.DXF)
        {
            new EntityTreeForm(this.mainForm, CurrentItems[index], index) { formLocation = location }.ShowDialog(this);
        }
        else
        {
            new StageEditorForm(this.mainForm, CurrentItems[index], index) { WindowLocation = location }.ShowDialog(this);
        }
        this.mainForm.Canvas.Invalidate();
    }

    private void InitializeComponent()
    {
        this.layerList = new CheckedListBox();
        this.editButton = new Button();
        this.closeButton = new Button();
        this.SuspendLayout();
        this.layerList.Location = new Point(12, 12);
        this.layerList.Size = new Size(200, 274);
        this.layerList.DoubleClick += new EventHandler(this.EditButton_Click);
        this.editButton.Location = new Point(220, 12);
        this.editButton.Size = new Size(75, 23);
        this.editButton.Click += new EventHandler(this.EditButton_Click);
        this.closeButton.DialogResult = DialogResult.OK;
        this.closeButton.Location = new Point(220, 263);
        this.closeButton.Size = new Size(75, 23);
        this.CancelButton = this.closeButton;
        this.ClientSize = new Size(307, 298);
        this.Controls.Add(this.layerList);
        this.Controls.Add(this.editButton);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.ItemEditorForm_Load);
        this.ResumeLayout(false);
    }
}
