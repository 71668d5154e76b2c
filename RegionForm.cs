#region

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GLView;

#endregion

public sealed class RegionForm : System.Windows.Forms.Form
{
    private MainForm owner;

    private int xSign;
    private int ySign;
    private bool selecting;
    private System.Drawing.PointF selectStart;
    private System.Drawing.PointF selectEnd;

    private int classNo;
    public List<string> Names;
    public string DisplayName;

    public List<ModelPart> Regions;
    private List<string> selectedNames;
    public int SelectedIndex;

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    internal System.Windows.Forms.DataGridView LayerGrid;
    private System.Windows.Forms.TabPage RegionPage;
    private System.Windows.Forms.TabPage LimitPage;
    internal System.Windows.Forms.CheckBox WidthLimitCheck;
    internal System.Windows.Forms.CheckBox LeftLimitCheck;
    internal System.Windows.Forms.TextBox WidthLimitBox;
    internal System.Windows.Forms.NumericUpDown HeightLimitBox;
    internal System.Windows.Forms.TextBox LeftLimitBox;
    internal System.Windows.Forms.CheckBox TopLimitCheck;
    internal System.Windows.Forms.NumericUpDown TopLimitBox;
    internal System.Windows.Forms.CheckBox HeightLimitCheck;
    private System.Windows.Forms.Label LeftLabel;
    private System.Windows.Forms.Label TopLabel;
    private System.Windows.Forms.Label HeightUnitLabel;
    private System.Windows.Forms.Label HeightLabel;
    private System.Windows.Forms.Label WidthLabel;
    private System.Windows.Forms.Label WidthUnitLabel;
    private System.Windows.Forms.Label LeftUnitLabel;
    private System.Windows.Forms.Label ExtraUnitLabel;
    private System.Windows.Forms.Label ExtraLabel;
    internal System.Windows.Forms.TextBox ExtraBox;
    internal System.Windows.Forms.CheckBox ExtraCheck;
    private System.Windows.Forms.GroupBox LimitGroup;
    private System.Windows.Forms.CheckBox LimitEnableCheck;
    private System.Windows.Forms.MenuStrip MenuBar;
    private System.Windows.Forms.ToolStripMenuItem FileMenu;
    private System.Windows.Forms.ToolStripMenuItem AddRegionItem;
    private System.Windows.Forms.ToolStripMenuItem DeleteRegionItem;
    private System.Windows.Forms.ToolStripSeparator MenuSeparator;
    private System.Windows.Forms.ToolStripMenuItem HelpItem;
    internal System.Windows.Forms.ToolStripMenuItem RegionMenu;
    private System.Windows.Forms.CheckBox ShowRegionCheck;
    private System.Windows.Forms.Button ResetButton;
    private System.Windows.Forms.GroupBox RangeGroup;
    private System.Windows.Forms.Label YRangeLabel;
    private System.Windows.Forms.Label XRangeLabel;
    private System.Windows.Forms.TextBox XMinBox;
    private System.Windows.Forms.TextBox XMaxBox;
    private System.Windows.Forms.TextBox YMinBox;
    private System.Windows.Forms.TextBox YMaxBox;
    private System.Windows.Forms.Button OkButton;
    private System.Windows.Forms.Button CloseButton;
    private System.Windows.Forms.ContextMenuStrip GridMenu;
    private System.Windows.Forms.ToolStripMenuItem SelectAllItem;
    private System.Windows.Forms.ToolStripMenuItem UnselectAllItem;
    private System.Windows.Forms.DataGridViewCheckBoxColumn CheckColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColorColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
    internal System.Windows.Forms.ToolStripMenuItem SecondaryRegionMenu;
    internal System.Windows.Forms.TabControl MainTabs;
    private System.Windows.Forms.ToolStripMenuItem DeleteAllRegionsItem;

    public RegionForm(MainForm mainForm, int classNo)
    {
        this.InitializeComponent();
        owner = mainForm;
        PostProcessor.mainForm = mainForm;
        this.classNo = classNo;

        MainTabs.TabPages.Remove(LimitPage);
    }

    #region Control event handler

    private void RegionForm_Load(object sender, System.EventArgs e)
    {
        Location = owner.MenuAnchor;

        Regions = new List<ModelPart>();
        int rowNo;
        foreach (var q in owner.ViewPresets)
        {
            Regions.Add(q);

            //Register subregions
            var cMenu = new System.Windows.Forms.ToolStripMenuItem(q.Label, null, SelectRegion);
            if (q.Label == ResourceStringCache.GetString(123392051))
            {
                cMenu.Checked = true;
            }
            cMenu.CheckOnClick = true;
            RegionMenu.DropDownItems.Add(cMenu);

            var dMenu = new System.Windows.Forms.ToolStripMenuItem(q.Label, null, ApplyRegionEdits);
            dMenu.Checked = false;
            dMenu.CheckOnClick = false;
            SecondaryRegionMenu.DropDownItems.Add(dMenu);
        }

        xSign = System.Math.Sign(owner.ModelData.Gap);
        if (xSign == 0)
        {
            xSign = 1;
        }
        ySign = System.Math.Sign(owner.ModelData.Thickness);
        if (ySign == 0)
        {
            ySign = 1;
        }

        LayerGrid.Rows.Clear();
        rowNo = 0;
        foreach (var spType in owner.ReportItems)
        {
            if (spType.Name() != ResourceStringCache.GetString(123399939))
            {
                LayerGrid.Rows.Add(1);

                LayerGrid.Rows[rowNo].Cells[0].Value = true;
                LayerGrid.Rows[rowNo].Cells[1].Style.BackColor = spType.Color();
                LayerGrid.Rows[rowNo].Cells[2].Value = spType.Name();
                rowNo++;
            }
        }
        LayerGrid.ClearSelection();

        if (owner.IsRegionFiltered)
        {
            Overlay.SetRectangle(true, System.Drawing.Color.Black, owner.selectionStart, owner.selectionEnd);
            owner.Canvas.Invalidate();
        }

        XMinBox.Text = owner.ModelData.Minimum.ToString(ResourceStringCache.GetString(123381830));
        YMinBox.Text = owner.ModelData.Maximum.ToString(ResourceStringCache.GetString(123381830));
        XMaxBox.Text = owner.ModelData.XScale.ToString(ResourceStringCache.GetString(123381830));
        YMaxBox.Text = owner.ModelData.YScale.ToString(ResourceStringCache.GetString(123381830));
    }

    private void RegionForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        owner.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.None;
        owner.Canvas.MouseSelect -= TrackCanvasSelection;
        owner.Canvas.MouseUp -= Canvas_MouseUp;

        PostProcessor.ApplyElementStates(owner);
        Overlay.Clear();

        //Record the grouping of the subspace region
        owner.ViewPresets = new List<ModelPart>();
        foreach (var q in Regions)
        {
            owner.ViewPresets.Add(q);
        }

        DrawingExporter.InitializeViews(owner);
    }

    private void AddRegionItem_Click(object sender, System.EventArgs e)
    {
        var dialog = new InputDialog(this);
        dialog.ShowDialog(this);
    }

    private void EditRegionItem_Click(object sender, System.EventArgs e)
    {
    }

    private void DeleteRegionItem_Click(object sender, System.EventArgs e)
    {
        if (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123364160), Messages.Title,
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) ==
            System.Windows.Forms.DialogResult.Yes)
        {
            if (SelectedIndex != 0)
            {
                RegionMenu.DropDownItems.RemoveAt(SelectedIndex);
                SecondaryRegionMenu.DropDownItems.RemoveAt(SelectedIndex);
                Regions.RemoveAt(SelectedIndex);
                // The form shows the first region again, so that is the selected one now.
                SelectedIndex = 0;

                if (Regions.Count > 0)
                {
                    MainTabs.TabPages[0].Text = Regions[0].Label;

                    foreach (DataGridViewRow dr in LayerGrid.Rows)
                    {
                        dr.Cells[0].Value = true;
                    }

                    XMinBox.Text = Regions[0].X.ToString(ResourceStringCache.GetString(123381830));
                    YMinBox.Text = Regions[0].Y.ToString(ResourceStringCache.GetString(123381830));
                    XMaxBox.Text = (Regions[0].X + Regions[0].Width).ToString(ResourceStringCache.GetString(123381830));
                    YMaxBox.Text = (Regions[0].Y + Regions[0].Height).ToString(ResourceStringCache.GetString(123381830));
                }
            }
        }
    }

    //Batch deletion
    private void DeleteAllRegionsItem_Click(object sender, System.EventArgs e)
    {
        if (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123364104), Messages.Title,
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) ==
            System.Windows.Forms.DialogResult.Yes)
        {
            for (var i = RegionMenu.DropDownItems.Count - 1; i >= 1; i--)
            {
                RegionMenu.DropDownItems.RemoveAt(i);
                SecondaryRegionMenu.DropDownItems.RemoveAt(i);
                Regions.RemoveAt(i);
            }
            SelectedIndex = 0;

            if (Regions.Count > 0)
            {
                MainTabs.TabPages[0].Text = Regions[0].Label;

                foreach (DataGridViewRow dr in LayerGrid.Rows)
                {
                    dr.Cells[0].Value = true;
                }

                XMinBox.Text = Regions[0].X.ToString(ResourceStringCache.GetString(123381830));
                YMinBox.Text = Regions[0].Y.ToString(ResourceStringCache.GetString(123381830));
                XMaxBox.Text = (Regions[0].X + Regions[0].Width).ToString(ResourceStringCache.GetString(123381830));
                YMaxBox.Text = (Regions[0].Y + Regions[0].Height).ToString(ResourceStringCache.GetString(123381830));
            }
        }
    }

    private void HelpItem_Click(object sender, System.EventArgs e)
    {
        var dialog = new HelpDialog(this);
        dialog.ShowDialog(this);
    }

    internal void AddRegion(string name)
    {
        float xMin, yMin, xMax, yMax;
        if (!float.TryParse(XMinBox.Text, out xMin) || !float.TryParse(YMinBox.Text, out yMin) ||
            !float.TryParse(XMaxBox.Text, out xMax) || !float.TryParse(YMaxBox.Text, out yMax))
        {
            return;
        }
        foreach (System.Windows.Forms.ToolStripMenuItem tsm in RegionMenu.DropDownItems)
        {
            tsm.Checked = false;
        }

        var cMenu = new System.Windows.Forms.ToolStripMenuItem(name, null, SelectRegion);
        cMenu.Checked = true;
        cMenu.CheckOnClick = true;
        RegionMenu.DropDownItems.Add(cMenu);

        var dMenu = new System.Windows.Forms.ToolStripMenuItem(name, null, ApplyRegionEdits);
        dMenu.Checked = false;
        dMenu.CheckOnClick = false;
        SecondaryRegionMenu.DropDownItems.Add(dMenu);
        
        var newClass = new List<string>();
        foreach (DataGridViewRow dr in LayerGrid.Rows)
        {
            if (System.Convert.ToBoolean(dr.Cells[0].Value))
            {
                newClass.Add(dr.Cells[2].Value.ToString());
            }
        }
        Regions.Add(new ModelPart(
            xMin, yMin,
            xMax - xMin,
            yMax - yMin,
            newClass, name));
    }

    internal void SelectRegion(object sender, System.EventArgs e)
    {
        foreach (System.Windows.Forms.ToolStripMenuItem tsm in RegionMenu.DropDownItems)
        {
            tsm.Checked = false;
        }

        SelectedIndex = 0;
        var target = sender as System.Windows.Forms.ToolStripMenuItem;
        if (target != null)
        {
            target.Checked = true;
            SelectedIndex = (target.OwnerItem as System.Windows.Forms.ToolStripMenuItem).DropDownItems.IndexOf(target);
        }

        MainTabs.TabPages[0].Text = Regions[SelectedIndex].Label;

        XMinBox.Text = Regions[SelectedIndex].X.ToString(ResourceStringCache.GetString(123381830));
        YMinBox.Text = Regions[SelectedIndex].Y.ToString(ResourceStringCache.GetString(123381830));
        XMaxBox.Text = (Regions[SelectedIndex].X + Regions[SelectedIndex].Width).ToString(ResourceStringCache.GetString(123381830));
        YMaxBox.Text = (Regions[SelectedIndex].Y + Regions[SelectedIndex].Height).ToString(ResourceStringCache.GetString(123381830));

        for (var j = 0; j < LayerGrid.Rows.Count; j++)
        {
            if (Regions[SelectedIndex].Names.Contains(LayerGrid.Rows[j].Cells[2].Value))
            {
                LayerGrid.Rows[j].Cells[0].Value = true;
            }
            else
            {
                LayerGrid.Rows[j].Cells[0].Value = false;
            }
        }
    }

    internal void ApplyRegionEdits(object sender, System.EventArgs e)
    {
        float xMin, yMin, xMax, yMax;
        if (!float.TryParse(XMinBox.Text, out xMin) || !float.TryParse(YMinBox.Text, out yMin) ||
            !float.TryParse(XMaxBox.Text, out xMax) || !float.TryParse(YMaxBox.Text, out yMax))
        {
            return;
        }
        if (System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123364152), Messages.Title,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        {
            SelectedIndex = 0;
            var target = sender as System.Windows.Forms.ToolStripMenuItem;
            if (target != null)
            {
                SelectedIndex = (target.OwnerItem as System.Windows.Forms.ToolStripMenuItem).DropDownItems.IndexOf(target);
            }

            MainTabs.TabPages[0].Text = Regions[SelectedIndex].Label;

            if (SelectedIndex != 0)
            {
                Regions[SelectedIndex].X = xMin;
                Regions[SelectedIndex].Y = yMin;
                Regions[SelectedIndex].Width = xMax - xMin;
                Regions[SelectedIndex].Height = yMax - yMin;
                Regions[SelectedIndex].Names = new List<string>();
                foreach (DataGridViewRow dr in LayerGrid.Rows)
                {
                    if (System.Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        Regions[SelectedIndex].Names.Add(dr.Cells[2].Value.ToString());
                    }
                }
            }

            LayerGrid.ClearSelection();
        }
    }

    #endregion

    #region View-more

    private void LeftLimitCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        LeftLimitBox.Enabled = LeftLimitCheck.Checked;
    }

    private void TopLimitCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        TopLimitBox.Enabled = TopLimitCheck.Checked;
    }

    private void WidthLimitCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        WidthLimitBox.Enabled = WidthLimitCheck.Checked;
    }

    private void HeightLimitCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        HeightLimitBox.Enabled = HeightLimitCheck.Checked;
    }

    private void ExtraCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        ExtraBox.Enabled = ExtraCheck.Checked;
    }

    #endregion

    private void LayerGrid_SelectionChanged(object sender, System.EventArgs e)
    {
        LayerGrid.ClearSelection();
    }

    public void TrackCanvasSelection(object sender, Canvas2DMouseSelectEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && selecting)
        {
            selectStart = new System.Drawing.PointF(owner.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).X,
                owner.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y).Y);
            selectEnd = new System.Drawing.PointF(owner.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).X,
                owner.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y).Y);
        }
    }

    private void Canvas_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && selecting)
        {
            XMinBox.Text = System.Math.Min(selectStart.X, selectEnd.X).ToString();
            YMinBox.Text = System.Math.Min(selectStart.Y, selectEnd.Y).ToString();
            XMaxBox.Text = System.Math.Max(selectStart.X, selectEnd.X).ToString();
            YMaxBox.Text = System.Math.Max(selectStart.Y, selectEnd.Y).ToString();

            owner.IsRegionFiltered = true;
            Overlay.SetRectangle(true, System.Drawing.Color.Black, selectStart, selectEnd);

            selectedNames = new List<string>();
            foreach (DataGridViewRow dr in LayerGrid.Rows)
            {
                if (System.Convert.ToBoolean(dr.Cells[0].Value))
                {
                    selectedNames.Add(dr.Cells[2].Value.ToString());
                }
            }

            PostProcessor.mainForm = owner;
            PostProcessor.ProcessRegion(System.Math.Min(selectStart.X, selectEnd.X), System.Math.Min(selectStart.Y, selectEnd.Y), System.Math.Abs(selectStart.X - selectEnd.X),
                System.Math.Abs(selectStart.Y - selectEnd.Y), selectedNames);
        }
    }

    private void ApplyRegion()
    {
        float xMin, yMin, xMax, yMax;
        if (!float.TryParse(XMinBox.Text, out xMin) || !float.TryParse(YMinBox.Text, out yMin) ||
            !float.TryParse(XMaxBox.Text, out xMax) || !float.TryParse(YMaxBox.Text, out yMax))
        {
            return;
        }
        var start = new System.Drawing.PointF(xMin, yMin);
        var end = new System.Drawing.PointF(xMax, yMax);

        owner.IsRegionFiltered = true;
        if (ShowRegionCheck.Checked)
        {
            Overlay.SetRectangle(true, System.Drawing.Color.Black, start, end);
        }

        selectedNames = new List<string>();
        foreach (DataGridViewRow dr in LayerGrid.Rows)
        {
            if (System.Convert.ToBoolean(dr.Cells[0].Value))
            {
                selectedNames.Add(dr.Cells[2].Value.ToString());
            }
        }

        PostProcessor.mainForm = owner;
        PostProcessor.ProcessRegion(System.Math.Min(start.X, end.X), System.Math.Min(start.Y, end.Y), System.Math.Abs(start.X - end.X),
            System.Math.Abs(start.Y - end.Y), selectedNames);
    }

    #region Button event handler

    private void ShowRegionCheck_CheckedChanged(object sender, System.EventArgs e)
    {
        // Only showing the region reads the boxes; hiding it must still run with malformed text.
        float xMin = 0, yMin = 0, xMax = 0, yMax = 0;
        if (ShowRegionCheck.Checked && (!float.TryParse(XMinBox.Text, out xMin) || !float.TryParse(YMinBox.Text, out yMin) ||
            !float.TryParse(XMaxBox.Text, out xMax) || !float.TryParse(YMaxBox.Text, out yMax)))
        {
            return;
        }
        var start = new System.Drawing.PointF(xMin, yMin);
        var end = new System.Drawing.PointF(xMax, yMax);

        if (ShowRegionCheck.Checked) //Visible
        {
            selecting = true;
            owner.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.Rectangle;
            owner.Canvas.MouseSelect += TrackCanvasSelection;
            owner.Canvas.MouseUp += Canvas_MouseUp;

            owner.IsRegionFiltered = true;
            Overlay.SetRectangle(true, System.Drawing.Color.Black, start, end);
        }
        else if (!ShowRegionCheck.Checked) //Hidden
        {
            selecting = false;
            owner.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.None;
            owner.Canvas.MouseSelect -= TrackCanvasSelection;
            owner.Canvas.MouseUp -= Canvas_MouseUp;

            owner.IsRegionFiltered = false;
            Overlay.Clear();
        }

        owner.Canvas.Invalidate();
    }

    private void SelectAllItem_Click(object sender, System.EventArgs e)
    {
        foreach (DataGridViewRow dr in LayerGrid.Rows)
        {
            dr.Cells[0].Value = true; //Select all spectrum
        }
    }

    private void UnselectAllItem_Click(object sender, System.EventArgs e)
    {
        foreach (DataGridViewRow dr in LayerGrid.Rows)
        {
            dr.Cells[0].Value = false; //Unselect all spectrum
        }
    }

    private void OkButton_Click(object sender, System.EventArgs e)
    {
        foreach (System.Windows.Forms.ToolStripMenuItem tsm in RegionMenu.DropDownItems)
        {
            tsm.Checked = false;
        }
        ApplyRegion();
    }

    private void CloseButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private void ResetButton_Click(object sender, System.EventArgs e)
    {
        selecting = false;
        owner.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.None;

        //Reset the subspace region setting
        XMinBox.Text = owner.ModelData.Gap.ToString(ResourceStringCache.GetString(123381830));
        YMinBox.Text = owner.ModelData.Thickness.ToString(ResourceStringCache.GetString(123381830));
        XMaxBox.Text = owner.ModelData.Radius.ToString(ResourceStringCache.GetString(123381830));
        YMaxBox.Text = owner.ModelData.Bias.ToString(ResourceStringCache.GetString(123381830));
        ShowRegionCheck.Checked = false;

        foreach (System.Windows.Forms.ToolStripMenuItem ptsm in RegionMenu.DropDownItems)
        {
            ptsm.Checked = false;
            if (ptsm.Text == ResourceStringCache.GetString(123392051))
            {
                ptsm.Checked = true;
            }
        }

        foreach (DataGridViewRow dr in LayerGrid.Rows)
        {
            dr.Cells[0].Value = true;
        }

        PostProcessor.ProcessFirst();
    }

    #endregion

    #region Process of entering only numbers in textbox

    private void XMinBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) &&
                    e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    private void XMaxBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) &&
                    e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    private void YMinBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) &&
                    e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    private void YMaxBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        e.Handled = e.KeyChar != 8 && !char.IsNumber(e.KeyChar) &&
                    e.KeyChar != '.' && e.KeyChar != 'E' && e.KeyChar != 'e';
    }

    #endregion

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
        var cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        var rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
        var rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
        var nameStyle = new System.Windows.Forms.DataGridViewCellStyle();
        LayerGrid = new System.Windows.Forms.DataGridView();
        CheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        ColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        GridMenu = new System.Windows.Forms.ContextMenuStrip(components);
        SelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
        UnselectAllItem = new System.Windows.Forms.ToolStripMenuItem();
        MainTabs = new System.Windows.Forms.TabControl();
        RegionPage = new System.Windows.Forms.TabPage();
        RangeGroup = new System.Windows.Forms.GroupBox();
        XMinBox = new System.Windows.Forms.TextBox();
        XMaxBox = new System.Windows.Forms.TextBox();
        YMinBox = new System.Windows.Forms.TextBox();
        YMaxBox = new System.Windows.Forms.TextBox();
        YRangeLabel = new System.Windows.Forms.Label();
        XRangeLabel = new System.Windows.Forms.Label();
        ResetButton = new System.Windows.Forms.Button();
        ShowRegionCheck = new System.Windows.Forms.CheckBox();
        LimitPage = new System.Windows.Forms.TabPage();
        LimitGroup = new System.Windows.Forms.GroupBox();
        LimitEnableCheck = new System.Windows.Forms.CheckBox();
        ExtraUnitLabel = new System.Windows.Forms.Label();
        LeftLabel = new System.Windows.Forms.Label();
        HeightLimitCheck = new System.Windows.Forms.CheckBox();
        TopLimitBox = new System.Windows.Forms.NumericUpDown();
        ExtraLabel = new System.Windows.Forms.Label();
        LeftUnitLabel = new System.Windows.Forms.Label();
        ExtraBox = new System.Windows.Forms.TextBox();
        TopLimitCheck = new System.Windows.Forms.CheckBox();
        LeftLimitBox = new System.Windows.Forms.TextBox();
        ExtraCheck = new System.Windows.Forms.CheckBox();
        WidthUnitLabel = new System.Windows.Forms.Label();
        HeightLimitBox = new System.Windows.Forms.NumericUpDown();
        WidthLabel = new System.Windows.Forms.Label();
        TopLabel = new System.Windows.Forms.Label();
        WidthLimitBox = new System.Windows.Forms.TextBox();
        WidthLimitCheck = new System.Windows.Forms.CheckBox();
        HeightLabel = new System.Windows.Forms.Label();
        HeightUnitLabel = new System.Windows.Forms.Label();
        LeftLimitCheck = new System.Windows.Forms.CheckBox();
        MenuBar = new System.Windows.Forms.MenuStrip();
        FileMenu = new System.Windows.Forms.ToolStripMenuItem();
        AddRegionItem = new System.Windows.Forms.ToolStripMenuItem();
        SecondaryRegionMenu = new System.Windows.Forms.ToolStripMenuItem();
        DeleteRegionItem = new System.Windows.Forms.ToolStripMenuItem();
        MenuSeparator = new System.Windows.Forms.ToolStripSeparator();
        HelpItem = new System.Windows.Forms.ToolStripMenuItem();
        RegionMenu = new System.Windows.Forms.ToolStripMenuItem();
        OkButton = new System.Windows.Forms.Button();
        CloseButton = new System.Windows.Forms.Button();
        DeleteAllRegionsItem = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize) LayerGrid).BeginInit();
        GridMenu.SuspendLayout();
        MainTabs.SuspendLayout();
        RegionPage.SuspendLayout();
        RangeGroup.SuspendLayout();
        LimitPage.SuspendLayout();
        LimitGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) TopLimitBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize) HeightLimitBox).BeginInit();
        MenuBar.SuspendLayout();
        SuspendLayout();
        // 
        // LayerGrid
        // 
        LayerGrid.AllowUserToAddRows = false;
        LayerGrid.AllowUserToDeleteRows = false;
        LayerGrid.AllowUserToResizeColumns = false;
        LayerGrid.AllowUserToResizeRows = false;
        LayerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        LayerGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = System.Drawing.SystemColors.Control;
        headerStyle.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        LayerGrid.ColumnHeadersDefaultCellStyle = headerStyle;
        LayerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        LayerGrid.Columns.AddRange(CheckColumn, ColorColumn, NameColumn);
        LayerGrid.ContextMenuStrip = GridMenu;
        cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        cellStyle.BackColor = System.Drawing.SystemColors.Window;
        cellStyle.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        LayerGrid.DefaultCellStyle = cellStyle;
        LayerGrid.Location = new System.Drawing.Point(3, 3);
        LayerGrid.MultiSelect = false;
        LayerGrid.Name = ResourceStringCache.GetString(123364327);
        LayerGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
        rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
        rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        LayerGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        LayerGrid.RowHeadersVisible = false;
        rowsStyle.NullValue = null;
        LayerGrid.RowsDefaultCellStyle = rowsStyle;
        LayerGrid.RowTemplate.Height = 20;
        LayerGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        LayerGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        LayerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        LayerGrid.Size = new System.Drawing.Size(254, 243);
        LayerGrid.TabIndex = 47;
        LayerGrid.SelectionChanged += LayerGrid_SelectionChanged;
        // 
        // CheckColumn
        // 
        CheckColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        CheckColumn.HeaderText = ResourceStringCache.GetString(123342639);
        CheckColumn.Name = ResourceStringCache.GetString(123364336);
        CheckColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        CheckColumn.Width = 40;
        // 
        // ColorColumn
        // 
        ColorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        ColorColumn.HeaderText = string.Empty;
        ColorColumn.Name = ResourceStringCache.GetString(123380083);
        ColorColumn.ReadOnly = true;
        ColorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        ColorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        ColorColumn.Width = 20;
        // 
        // NameColumn
        // 
        NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        nameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        NameColumn.DefaultCellStyle = nameStyle;
        NameColumn.FillWeight = 119.7032F;
        NameColumn.HeaderText = ResourceStringCache.GetString(123381960);
        NameColumn.Name = ResourceStringCache.GetString(123344564);
        NameColumn.ReadOnly = true;
        NameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // GridMenu
        // 
        GridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {SelectAllItem, UnselectAllItem});
        GridMenu.Name = ResourceStringCache.GetString(123372757);
        GridMenu.Size = new System.Drawing.Size(137, 48);
        // 
        // SelectAllItem
        // 
        SelectAllItem.Name = ResourceStringCache.GetString(123364224);
        SelectAllItem.Size = new System.Drawing.Size(136, 22);
        SelectAllItem.Text = ResourceStringCache.GetString(123345812);
        SelectAllItem.Click += SelectAllItem_Click;
        // 
        // UnselectAllItem
        // 
        UnselectAllItem.Name = ResourceStringCache.GetString(123364264);
        UnselectAllItem.Size = new System.Drawing.Size(136, 22);
        UnselectAllItem.Text = ResourceStringCache.GetString(123345003);
        UnselectAllItem.Click += UnselectAllItem_Click;
        // 
        // MainTabs
        // 
        MainTabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                     System.Windows.Forms.AnchorStyles.Left;
        MainTabs.Controls.Add(RegionPage);
        MainTabs.Controls.Add(LimitPage);
        MainTabs.Location = new System.Drawing.Point(12, 29);
        MainTabs.Name = ResourceStringCache.GetString(123387063);
        MainTabs.SelectedIndex = 0;
        MainTabs.Size = new System.Drawing.Size(268, 385);
        MainTabs.TabIndex = 131;
        // 
        // RegionPage
        // 
        RegionPage.Controls.Add(RangeGroup);
        RegionPage.Controls.Add(LayerGrid);
        RegionPage.Controls.Add(ResetButton);
        RegionPage.Controls.Add(ShowRegionCheck);
        RegionPage.Location = new System.Drawing.Point(4, 22);
        RegionPage.Name = ResourceStringCache.GetString(123352499);
        RegionPage.Padding = new System.Windows.Forms.Padding(3);
        RegionPage.Size = new System.Drawing.Size(260, 359);
        RegionPage.TabIndex = 0;
        RegionPage.Text = ResourceStringCache.GetString(123392051);
        RegionPage.UseVisualStyleBackColor = true;
        // 
        // RangeGroup
        // 
        RangeGroup.Controls.Add(XMinBox);
        RangeGroup.Controls.Add(XMaxBox);
        RangeGroup.Controls.Add(YMinBox);
        RangeGroup.Controls.Add(YMaxBox);
        RangeGroup.Controls.Add(YRangeLabel);
        RangeGroup.Controls.Add(XRangeLabel);
        RangeGroup.Location = new System.Drawing.Point(7, 250);
        RangeGroup.Name = ResourceStringCache.GetString(123373184);
        RangeGroup.Size = new System.Drawing.Size(246, 74);
        RangeGroup.TabIndex = 152;
        RangeGroup.TabStop = false;
        // 
        // XMinBox
        // 
        XMinBox.Location = new System.Drawing.Point(97, 15);
        XMinBox.Margin = new System.Windows.Forms.Padding(2);
        XMinBox.Name = ResourceStringCache.GetString(123364278);
        XMinBox.Size = new System.Drawing.Size(65, 20);
        XMinBox.TabIndex = 72;
        XMinBox.Text = ResourceStringCache.GetString(123385388);
        XMinBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        XMinBox.KeyPress += XMinBox_KeyPress;
        // 
        // XMaxBox
        // 
        XMaxBox.Location = new System.Drawing.Point(171, 15);
        XMaxBox.Margin = new System.Windows.Forms.Padding(2);
        XMaxBox.Name = ResourceStringCache.GetString(123363399);
        XMaxBox.Size = new System.Drawing.Size(65, 20);
        XMaxBox.TabIndex = 74;
        XMaxBox.Text = ResourceStringCache.GetString(123385388);
        XMaxBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        XMaxBox.KeyPress += XMaxBox_KeyPress;
        // 
        // YMinBox
        // 
        YMinBox.Location = new System.Drawing.Point(97, 44);
        YMinBox.Margin = new System.Windows.Forms.Padding(2);
        YMinBox.Name = ResourceStringCache.GetString(123363408);
        YMinBox.Size = new System.Drawing.Size(65, 20);
        YMinBox.TabIndex = 73;
        YMinBox.Text = ResourceStringCache.GetString(123385388);
        YMinBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        YMinBox.KeyPress += YMinBox_KeyPress;
        // 
        // YMaxBox
        // 
        YMaxBox.Location = new System.Drawing.Point(171, 44);
        YMaxBox.Margin = new System.Windows.Forms.Padding(2);
        YMaxBox.Name = ResourceStringCache.GetString(123363425);
        YMaxBox.Size = new System.Drawing.Size(65, 20);
        YMaxBox.TabIndex = 75;
        YMaxBox.Text = ResourceStringCache.GetString(123385388);
        YMaxBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        YMaxBox.KeyPress += YMaxBox_KeyPress;
        // 
        // YRangeLabel
        // 
        YRangeLabel.AutoSize = true;
        YRangeLabel.Location = new System.Drawing.Point(7, 48);
        YRangeLabel.Name = ResourceStringCache.GetString(123384000);
        YRangeLabel.Size = new System.Drawing.Size(64, 13);
        YRangeLabel.TabIndex = 71;
        YRangeLabel.Text = ResourceStringCache.GetString(123363442);
        // 
        // XRangeLabel
        // 
        XRangeLabel.AutoSize = true;
        XRangeLabel.Location = new System.Drawing.Point(7, 19);
        XRangeLabel.Name = ResourceStringCache.GetString(123387558);
        XRangeLabel.Size = new System.Drawing.Size(64, 13);
        XRangeLabel.TabIndex = 70;
        XRangeLabel.Text = ResourceStringCache.GetString(123363333);
        // 
        // ResetButton
        // 
        ResetButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ResetButton.Location = new System.Drawing.Point(168, 330);
        ResetButton.Name = ResourceStringCache.GetString(123363368);
        ResetButton.Size = new System.Drawing.Size(75, 23);
        ResetButton.TabIndex = 200;
        ResetButton.Text = ResourceStringCache.GetString(123363390);
        ResetButton.UseVisualStyleBackColor = true;
        ResetButton.Click += ResetButton_Click;
        // 
        // ShowRegionCheck
        // 
        ShowRegionCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        ShowRegionCheck.AutoSize = true;
        ShowRegionCheck.Location = new System.Drawing.Point(17, 333);
        ShowRegionCheck.Name = ResourceStringCache.GetString(123363530);
        ShowRegionCheck.Size = new System.Drawing.Size(122, 17);
        ShowRegionCheck.TabIndex = 135;
        ShowRegionCheck.Text = ResourceStringCache.GetString(123363544);
        ShowRegionCheck.UseVisualStyleBackColor = true;
        ShowRegionCheck.CheckedChanged += ShowRegionCheck_CheckedChanged;
        // 
        // LimitPage
        // 
        LimitPage.Controls.Add(LimitGroup);
        LimitPage.Location = new System.Drawing.Point(4, 22);
        LimitPage.Name = ResourceStringCache.GetString(123363558);
        LimitPage.Padding = new System.Windows.Forms.Padding(3);
        LimitPage.Size = new System.Drawing.Size(260, 359);
        LimitPage.TabIndex = 1;
        LimitPage.Text = ResourceStringCache.GetString(123372088);
        LimitPage.UseVisualStyleBackColor = true;
        // 
        // LimitGroup
        // 
        LimitGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                     System.Windows.Forms.AnchorStyles.Left;
        LimitGroup.Controls.Add(LimitEnableCheck);
        LimitGroup.Controls.Add(ExtraUnitLabel);
        LimitGroup.Controls.Add(LeftLabel);
        LimitGroup.Controls.Add(HeightLimitCheck);
        LimitGroup.Controls.Add(TopLimitBox);
        LimitGroup.Controls.Add(ExtraLabel);
        LimitGroup.Controls.Add(LeftUnitLabel);
        LimitGroup.Controls.Add(ExtraBox);
        LimitGroup.Controls.Add(TopLimitCheck);
        LimitGroup.Controls.Add(LeftLimitBox);
        LimitGroup.Controls.Add(ExtraCheck);
        LimitGroup.Controls.Add(WidthUnitLabel);
        LimitGroup.Controls.Add(HeightLimitBox);
        LimitGroup.Controls.Add(WidthLabel);
        LimitGroup.Controls.Add(TopLabel);
        LimitGroup.Controls.Add(WidthLimitBox);
        LimitGroup.Controls.Add(WidthLimitCheck);
        LimitGroup.Controls.Add(HeightLabel);
        LimitGroup.Controls.Add(HeightUnitLabel);
        LimitGroup.Controls.Add(LeftLimitCheck);
        LimitGroup.Location = new System.Drawing.Point(6, 6);
        LimitGroup.Name = ResourceStringCache.GetString(123371936);
        LimitGroup.Size = new System.Drawing.Size(247, 240);
        LimitGroup.TabIndex = 152;
        LimitGroup.TabStop = false;
        // 
        // LimitEnableCheck
        // 
        LimitEnableCheck.AutoSize = true;
        LimitEnableCheck.BackColor = System.Drawing.Color.White;
        LimitEnableCheck.Location = new System.Drawing.Point(10, 0);
        LimitEnableCheck.Name = ResourceStringCache.GetString(123363575);
        LimitEnableCheck.Size = new System.Drawing.Size(65, 17);
        LimitEnableCheck.TabIndex = 160;
        LimitEnableCheck.Text = ResourceStringCache.GetString(123353002);
        LimitEnableCheck.UseVisualStyleBackColor = false;
        // 
        // ExtraUnitLabel
        // 
        ExtraUnitLabel.AutoSize = true;
        ExtraUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        ExtraUnitLabel.Location = new System.Drawing.Point(209, 120);
        ExtraUnitLabel.Name = ResourceStringCache.GetString(123373387);
        ExtraUnitLabel.Size = new System.Drawing.Size(25, 13);
        ExtraUnitLabel.TabIndex = 159;
        ExtraUnitLabel.Text = ResourceStringCache.GetString(123384010);
        // 
        // LeftLabel
        // 
        LeftLabel.AutoSize = true;
        LeftLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        LeftLabel.Location = new System.Drawing.Point(19, 26);
        LeftLabel.Name = ResourceStringCache.GetString(123384058);
        LeftLabel.Size = new System.Drawing.Size(63, 13);
        LeftLabel.TabIndex = 148;
        LeftLabel.Text = ResourceStringCache.GetString(123403817);
        // 
        // HeightLimitCheck
        // 
        HeightLimitCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        HeightLimitCheck.AutoSize = true;
        HeightLimitCheck.Location = new System.Drawing.Point(105, 150);
        HeightLimitCheck.Name = ResourceStringCache.GetString(123403514);
        HeightLimitCheck.Size = new System.Drawing.Size(15, 14);
        HeightLimitCheck.TabIndex = 136;
        HeightLimitCheck.UseVisualStyleBackColor = true;
        HeightLimitCheck.CheckedChanged += HeightLimitCheck_CheckedChanged;
        // 
        // TopLimitBox
        // 
        TopLimitBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        TopLimitBox.DecimalPlaces = 3;
        TopLimitBox.Enabled = false;
        TopLimitBox.Increment = new decimal(new[]
        {
            1, 
            0, 
            0, 
            131072
        });
        TopLimitBox.Location = new System.Drawing.Point(132, 54);
        TopLimitBox.Maximum = new decimal(new[]
        {
            499, 
            0, 
            0, 
            196608
        });
        TopLimitBox.Name = ResourceStringCache.GetString(123403293);
        TopLimitBox.Size = new System.Drawing.Size(61, 20);
        TopLimitBox.TabIndex = 1;
        TopLimitBox.Value = new decimal(new[]
        {
            3, 
            0, 
            0, 
            65536
        });
        // 
        // ExtraLabel
        // 
        ExtraLabel.AutoSize = true;
        ExtraLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        ExtraLabel.Location = new System.Drawing.Point(19, 120);
        ExtraLabel.Name = ResourceStringCache.GetString(123387478);
        ExtraLabel.Size = new System.Drawing.Size(51, 13);
        ExtraLabel.TabIndex = 157;
        ExtraLabel.Text = ResourceStringCache.GetString(123403789);
        // 
        // LeftUnitLabel
        // 
        LeftUnitLabel.AutoSize = true;
        LeftUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        LeftUnitLabel.Location = new System.Drawing.Point(201, 26);
        LeftUnitLabel.Name = ResourceStringCache.GetString(123384019);
        LeftUnitLabel.Size = new System.Drawing.Size(40, 13);
        LeftUnitLabel.TabIndex = 152;
        LeftUnitLabel.Text = ResourceStringCache.GetString(123384046);
        // 
        // ExtraBox
        // 
        ExtraBox.Enabled = false;
        ExtraBox.Location = new System.Drawing.Point(132, 116);
        ExtraBox.Name = ResourceStringCache.GetString(123403639);
        ExtraBox.Size = new System.Drawing.Size(61, 20);
        ExtraBox.TabIndex = 138;
        ExtraBox.Text = ResourceStringCache.GetString(123391995);
        // 
        // TopLimitCheck
        // 
        TopLimitCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        TopLimitCheck.AutoSize = true;
        TopLimitCheck.Location = new System.Drawing.Point(105, 57);
        TopLimitCheck.Name = ResourceStringCache.GetString(123403716);
        TopLimitCheck.Size = new System.Drawing.Size(15, 14);
        TopLimitCheck.TabIndex = 118;
        TopLimitCheck.UseVisualStyleBackColor = true;
        TopLimitCheck.CheckedChanged += TopLimitCheck_CheckedChanged;
        // 
        // LeftLimitBox
        // 
        LeftLimitBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        LeftLimitBox.Enabled = false;
        LeftLimitBox.Location = new System.Drawing.Point(132, 23);
        LeftLimitBox.Name = ResourceStringCache.GetString(123403753);
        LeftLimitBox.Size = new System.Drawing.Size(61, 20);
        LeftLimitBox.TabIndex = 0;
        LeftLimitBox.Text = ResourceStringCache.GetString(123391953);
        // 
        // ExtraCheck
        // 
        ExtraCheck.AutoSize = true;
        ExtraCheck.Location = new System.Drawing.Point(105, 119);
        ExtraCheck.Name = ResourceStringCache.GetString(123403661);
        ExtraCheck.Size = new System.Drawing.Size(15, 14);
        ExtraCheck.TabIndex = 140;
        ExtraCheck.UseVisualStyleBackColor = true;
        ExtraCheck.CheckedChanged += ExtraCheck_CheckedChanged;
        // 
        // WidthUnitLabel
        // 
        WidthUnitLabel.AutoSize = true;
        WidthUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        WidthUnitLabel.Location = new System.Drawing.Point(201, 89);
        WidthUnitLabel.Name = ResourceStringCache.GetString(123383871);
        WidthUnitLabel.Size = new System.Drawing.Size(40, 13);
        WidthUnitLabel.TabIndex = 153;
        WidthUnitLabel.Text = ResourceStringCache.GetString(123402979);
        // 
        // HeightLimitBox
        // 
        HeightLimitBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        HeightLimitBox.DecimalPlaces = 3;
        HeightLimitBox.Enabled = false;
        HeightLimitBox.Increment = new decimal(new[]
        {
            1, 
            0, 
            0, 
            131072
        });
        HeightLimitBox.Location = new System.Drawing.Point(132, 147);
        HeightLimitBox.Name = ResourceStringCache.GetString(123403296);
        HeightLimitBox.Size = new System.Drawing.Size(61, 20);
        HeightLimitBox.TabIndex = 3;
        HeightLimitBox.Value = new decimal(new[]
        {
            5, 
            0, 
            0, 
            0
        });
        // 
        // WidthLabel
        // 
        WidthLabel.AutoSize = true;
        WidthLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        WidthLabel.Location = new System.Drawing.Point(19, 87);
        WidthLabel.Name = ResourceStringCache.GetString(123403499);
        WidthLabel.Size = new System.Drawing.Size(78, 13);
        WidthLabel.TabIndex = 151;
        WidthLabel.Text = ResourceStringCache.GetString(123401327);
        // 
        // TopLabel
        // 
        TopLabel.AutoSize = true;
        TopLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        TopLabel.Location = new System.Drawing.Point(19, 57);
        TopLabel.Name = ResourceStringCache.GetString(123383966);
        TopLabel.Size = new System.Drawing.Size(72, 13);
        TopLabel.TabIndex = 150;
        TopLabel.Text = ResourceStringCache.GetString(123403523);
        // 
        // WidthLimitBox
        // 
        WidthLimitBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        WidthLimitBox.Enabled = false;
        WidthLimitBox.Location = new System.Drawing.Point(132, 85);
        WidthLimitBox.Name = ResourceStringCache.GetString(123403467);
        WidthLimitBox.Size = new System.Drawing.Size(61, 20);
        WidthLimitBox.TabIndex = 2;
        WidthLimitBox.Text = ResourceStringCache.GetString(123404104);
        // 
        // WidthLimitCheck
        // 
        WidthLimitCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        WidthLimitCheck.AutoSize = true;
        WidthLimitCheck.Location = new System.Drawing.Point(105, 88);
        WidthLimitCheck.Name = ResourceStringCache.GetString(123403460);
        WidthLimitCheck.Size = new System.Drawing.Size(15, 14);
        WidthLimitCheck.TabIndex = 132;
        WidthLimitCheck.UseVisualStyleBackColor = true;
        WidthLimitCheck.CheckedChanged += WidthLimitCheck_CheckedChanged;
        // 
        // HeightLabel
        // 
        HeightLabel.AutoSize = true;
        HeightLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        HeightLabel.Location = new System.Drawing.Point(19, 150);
        HeightLabel.Name = ResourceStringCache.GetString(123387119);
        HeightLabel.Size = new System.Drawing.Size(77, 13);
        HeightLabel.TabIndex = 149;
        HeightLabel.Text = ResourceStringCache.GetString(123401331);
        // 
        // HeightUnitLabel
        // 
        HeightUnitLabel.AutoSize = true;
        HeightUnitLabel.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        HeightUnitLabel.Location = new System.Drawing.Point(201, 150);
        HeightUnitLabel.Name = ResourceStringCache.GetString(123379331);
        HeightUnitLabel.Size = new System.Drawing.Size(15, 13);
        HeightUnitLabel.TabIndex = 154;
        HeightUnitLabel.Text = ResourceStringCache.GetString(123385619);
        // 
        // LeftLimitCheck
        // 
        LeftLimitCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        LeftLimitCheck.AutoSize = true;
        LeftLimitCheck.Location = new System.Drawing.Point(105, 26);
        LeftLimitCheck.Name = ResourceStringCache.GetString(123403597);
        LeftLimitCheck.Size = new System.Drawing.Size(15, 14);
        LeftLimitCheck.TabIndex = 129;
        LeftLimitCheck.UseVisualStyleBackColor = true;
        LeftLimitCheck.CheckedChanged += LeftLimitCheck_CheckedChanged;
        // 
        // MenuBar
        // 
        MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {FileMenu, RegionMenu});
        MenuBar.Location = new System.Drawing.Point(0, 0);
        MenuBar.Name = ResourceStringCache.GetString(123375181);
        MenuBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        MenuBar.Size = new System.Drawing.Size(289, 24);
        MenuBar.TabIndex = 199;
        MenuBar.Text = ResourceStringCache.GetString(123375181);
        // 
        // FileMenu
        // 
        FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {AddRegionItem, SecondaryRegionMenu, DeleteRegionItem, DeleteAllRegionsItem, MenuSeparator, HelpItem});
        FileMenu.Name = ResourceStringCache.GetString(123347075);
        FileMenu.Size = new System.Drawing.Size(44, 20);
        FileMenu.Text = ResourceStringCache.GetString(123342639);
        // 
        // AddRegionItem
        // 
        AddRegionItem.Name = ResourceStringCache.GetString(123363483);
        AddRegionItem.Size = new System.Drawing.Size(180, 22);
        AddRegionItem.Text = ResourceStringCache.GetString(123345058);
        AddRegionItem.Click += AddRegionItem_Click;
        // 
        // SecondaryRegionMenu
        // 
        SecondaryRegionMenu.Name = ResourceStringCache.GetString(123363497);
        SecondaryRegionMenu.Size = new System.Drawing.Size(180, 22);
        SecondaryRegionMenu.Text = ResourceStringCache.GetString(123392973);
        SecondaryRegionMenu.Click += EditRegionItem_Click;
        // 
        // DeleteRegionItem
        // 
        DeleteRegionItem.Name = ResourceStringCache.GetString(123363507);
        DeleteRegionItem.Size = new System.Drawing.Size(180, 22);
        DeleteRegionItem.Text = ResourceStringCache.GetString(123363654);
        DeleteRegionItem.Click += DeleteRegionItem_Click;
        // 
        // MenuSeparator
        // 
        MenuSeparator.Name = ResourceStringCache.GetString(123375341);
        MenuSeparator.Size = new System.Drawing.Size(177, 6);
        // 
        // HelpItem
        // 
        HelpItem.Name = ResourceStringCache.GetString(123363665);
        HelpItem.Size = new System.Drawing.Size(180, 22);
        HelpItem.Text = ResourceStringCache.GetString(123354176);
        HelpItem.Click += HelpItem_Click;
        // 
        // RegionMenu
        // 
        RegionMenu.Name = ResourceStringCache.GetString(123363684);
        RegionMenu.Size = new System.Drawing.Size(50, 20);
        RegionMenu.Text = ResourceStringCache.GetString(123397673);
        // 
        // OkButton
        // 
        OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        OkButton.Location = new System.Drawing.Point(199, 426);
        OkButton.Name = ResourceStringCache.GetString(123379047);
        OkButton.Size = new System.Drawing.Size(75, 23);
        OkButton.TabIndex = 201;
        OkButton.Text = ResourceStringCache.GetString(123383811);
        OkButton.UseVisualStyleBackColor = true;
        OkButton.Click += OkButton_Click;
        // 
        // CloseButton
        // 
        CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        CloseButton.Location = new System.Drawing.Point(118, 426);
        CloseButton.Name = ResourceStringCache.GetString(123385968);
        CloseButton.Size = new System.Drawing.Size(75, 23);
        CloseButton.TabIndex = 202;
        CloseButton.Text = ResourceStringCache.GetString(123383852);
        CloseButton.UseVisualStyleBackColor = true;
        CloseButton.Click += CloseButton_Click;
        // 
        // DeleteAllRegionsItem
        // 
        DeleteAllRegionsItem.Name = ResourceStringCache.GetString(123363599);
        DeleteAllRegionsItem.Size = new System.Drawing.Size(180, 22);
        DeleteAllRegionsItem.Text = ResourceStringCache.GetString(123363607);
        DeleteAllRegionsItem.Click += DeleteAllRegionsItem_Click;
        // 
        // RegionForm
        // 
        AcceptButton = OkButton;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        CancelButton = CloseButton;
        ClientSize = new System.Drawing.Size(289, 461);
        Controls.Add(CloseButton);
        Controls.Add(OkButton);
        Controls.Add(MenuBar);
        Controls.Add(MainTabs);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStringCache.GetString(123363622);
        ShowIcon = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123363785);
        FormClosed += RegionForm_FormClosed;
        Load += RegionForm_Load;
        ((System.ComponentModel.ISupportInitialize) LayerGrid).EndInit();
        GridMenu.ResumeLayout(false);
        MainTabs.ResumeLayout(false);
        RegionPage.ResumeLayout(false);
        RegionPage.PerformLayout();
        RangeGroup.ResumeLayout(false);
        RangeGroup.PerformLayout();
        LimitPage.ResumeLayout(false);
        LimitGroup.ResumeLayout(false);
        LimitGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) TopLimitBox).EndInit();
        ((System.ComponentModel.ISupportInitialize) HeightLimitBox).EndInit();
        MenuBar.ResumeLayout(false);
        MenuBar.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
