/*
 * Lets the user choose which detector curves of each layer stay enabled, by plotting one peak per
 * loaded series and drawing a band around those peaks. Load_QPlot fills the combo boxes and calls
 * fncSetTree, which builds a tree of layers and detectors and a list of data indexes. Checking a
 * list item rebuilds detectorFlags from the tree, loads series through DataImporter and plots
 * them. plotAngle and plotQ store the peaks in plotPoints and in meanPoints or modePoints, then
 * set the spin boxes; each spin change redraws the band through fncSetBaundary and
 * fncPlotBoundary. Apply checks or unchecks tree nodes by whether their peak lies in the band, and
 * OK writes the tree's checks back into Source and saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;

using ZedGraph;

public sealed class CurveSelectionForm : Form
{
    /// <summary>
    /// The owning main form. Its Layers, CurveGroups and ModelData drive the tree and the list, and
    /// btn_OK_Click writes the selection back to it.
    /// </summary>
    public MainForm Source;

    /// <summary>
    /// Series from the last DataImporter load. It is null until a list item is checked, and
    /// plotAngle and plotQ draw nothing while it is null.
    /// </summary>
    List<SeriesSettings> seriesList;
    /// <summary>
    /// Band built by fncSetBaundary; btn_Apply_Click tests each peak against it.
    /// </summary>
    RectangleF boundaryRect;
    /// <summary>
    /// Peak points for the Mean and Mode X-axis choices. Each plot rebuilds the list for the
    /// current choice, and the band code reads the matching list.
    /// </summary>
    PointPairList meanPoints;
    PointPairList modePoints;
    /// <summary>
    /// Two-point vertical lines at the band's left and right edges, drawn by fncPlotBoundary.
    /// </summary>
    PointPairList leftBar;
    PointPairList rightBar;
    /// <summary>
    /// Closed outline of the band: five corners, with the last repeating the first, so the filled
    /// curve shades a rectangle.
    /// </summary>
    double[] areaX;
    double[] areaY;
    int groupItemIndex;
    int itemIndex;
    /// <summary>
    /// One row per layer and one flag per detector. fncSetFlag rebuilds it, and it is passed to
    /// DataImporter.StartFullLoad.
    /// </summary>
    private List<List<bool>> detectorFlags;
    /// <summary>
    /// Peak of each plotted series, paired with the two indexes parsed from the series label;
    /// btn_Apply_Click uses them to find the matching tree node.
    /// </summary>
    List<PlotPoint> plotPoints;
    private IContainer components;

    internal int rowCount;
    internal int columnCount;
    internal int cellCount;
    internal double minX;
    internal double maxX;
    internal double minY;
    internal double maxY;
    internal double minY2;
    internal double maxY2;
    internal double graceX;
    internal double graceY;
    internal double zoomFactor;
    internal double zoomOffset;

    private GroupBox groupBox_Boundary;
    private Button btn_Apply;
    internal ZedGraphControl chart;
    private ComboBox cmb_Q_Plot;
    private System.Windows.Forms.Label label_Mode;
    private ComboBox cmb_XAxis;
    internal UnitNumericUpDown centerSpin;
    internal NumericUpDown rangeSpin;
    private ComboBox cmb_XAxis2;
    private System.Windows.Forms.Label label_XAxis2;
    private System.Windows.Forms.Label label_PlotType;
    private ListView listView1;
    private ColumnHeader col_DataIndex;
    private Button btn_OK;
    private Button btn_Cancel;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel l_statusPointy;
    private ToolStripStatusLabel l_statusLabel;
    private ToolStripStatusLabel l_statusPointx;
    internal TreeView treeView;

    private PlotOptions chartOptions = new PlotOptions();

    /// <summary>
    /// DataImporter.Document is pointed at the same main form, so loads started from this form read
    /// that form.
    /// </summary>
    public CurveSelectionForm(MainForm flist)
    {
        InitializeComponent();
        Source = flist;
        DataImporter.Document = flist;
    }

    /// <summary>
    /// Runs on Load. Setting SelectedIndex on each combo box raises its SelectedIndexChanged and so
    /// calls RefreshGraph. The first two calls run while cmb_Q_Plot still has index -1, which
    /// matches no case. The last call runs plotAngle, which only resets the titles because
    /// seriesList is still null. The tree and list are built last.
    /// </summary>
    private void Load_QPlot(System.Object sender, EventArgs e)
    {
        ChartStyler.ApplyChartStyle(chart, 0, false);
        chart.GraphPane.Title.IsVisible = false;
        ((ZedGraph.Label)chart.GraphPane.XAxis.Title).Text = "Angle[deg]";
        ((ZedGraph.Label)chart.GraphPane.YAxis.Title).Text = "Counts";
        chart.GraphPane.Y2Axis.IsVisible = false;

        cmb_Q_Plot.Items.Clear();
        cmb_Q_Plot.Items.Add("Scattering Angle");
        cmb_Q_Plot.Items.Add("Scattering Vector");

        cmb_XAxis.Items.Clear();
        cmb_XAxis.Items.Add("Mean");
        cmb_XAxis.Items.Add("Mode");

        cmb_XAxis2.Items.Clear();
        cmb_XAxis2.Items.Add("d[nm]");
        cmb_XAxis2.Items.Add("d[A]");

        cmb_XAxis.SelectedIndex = 0;
        cmb_XAxis2.SelectedIndex = 0;
        cmb_Q_Plot.SelectedIndex = 0;

        label_Mode.Text = "Q for Max Counts";

        fncSetTree();
    }
    /// <summary>
    /// Builds one top-level node per layer in Layers order, so a node's position equals its layer
    /// index; btn_OK_Click and btn_Apply_Click rely on this. Visible layers get one child per
    /// detector with curve data, named by the zero-based index and labelled one-based: index 2
    /// gives Name "2" and text "Detector3". Hidden layers get no children. Afterwards the method
    /// rebuilds detectorFlags and the data index list.
    /// </summary>
    private void fncSetTree()
    {
        int fIndex;
        int fDetectorIndex;
        TreeNode fTreeNode;
        TreeNode fDetectorTreeNode;

        treeView.Nodes.Clear();

        for (fIndex = 0; fIndex < Source.Layers.Count; fIndex++)
        {
            fTreeNode = new TreeNode(Source.Layers[fIndex].GetLabel());
            fTreeNode.Name = Source.Layers[fIndex].GetLabel();

            if (Source.Layers[fIndex].GetIsLocked() == true)
            {
                fTreeNode.Text = fTreeNode.Text + " (SumUpped)";
            }

            treeView.Nodes.Add(fTreeNode);
            // The node's check mirrors the layer's enabled state. Setting it raises AfterCheck,
            // whose handler unchecks every list item.
            treeView.Nodes[fIndex].Checked = Source.Layers[fIndex].GetIsEnabled();

            if (Source.Layers[fIndex].GetIsVisible() == true)
            {
                // Detector indexes run from 0 to the layer's multiplier minus one; a multiplier of
                // 0 adds no children.
                for (fDetectorIndex = 0; fDetectorIndex < Source.Layers[fIndex].GetMultiplier(); fDetectorIndex++)
                {
                    // A detector node is added only when its curve group has data.
                    if (Source.CurveGroups[fIndex].Count > 0 && Source.CurveGroups[fIndex][fDetectorIndex].Values.Count > 0)
                    {
                        fDetectorTreeNode = new TreeNode("Detector" + (fDetectorIndex + 1));
                        fDetectorTreeNode.Name = fDetectorIndex.ToString();
                        treeView.Nodes[fIndex].Nodes.Add(fDetectorTreeNode);
                        fDetectorTreeNode.Checked = Source.Layers[fIndex].Flags[fDetectorIndex];
                    }
                }
            }
            else
            {
                // Overrides the check set above, so a hidden layer starts unchecked; btn_OK_Click
                // then saves it as disabled unless the user checks it.
                treeView.Nodes[fIndex].Checked = false;
                treeView.Nodes[fIndex].ForeColor = System.Drawing.Color.Gray;
            }
        }
        ListViewGroup fListGroup;
        // Flags are rebuilt only after the tree exists, because fncSetFlag reads the node checks.
        fncSetFlag();

        listView1.Items.Clear();
        listView1.Groups.Clear();

        // All list items go into one group named "(DataIndex)". TreeView2_ItemCheckChanged uses an
        // item's position in this group as the data index to load.
        fListGroup = new ListViewGroup();
        fListGroup.Name = "(DataIndex)";
        listView1.Groups.Add(fListGroup);

        ListViewItem fListItem;
        fListItem = new ListViewItem("(DataIndex)");

        // One item is added per entry of ModelData.PendingEdges. Item texts are numbered from 1,
        // while positions in the group start at 0.
        for (fIndex = 0; fIndex < Source.ModelData.PendingEdges.Count; fIndex++)
        {
            fListItem.Text = "(DataIndex)"+ (fIndex+1);
            listView1.Items.Add(new ListViewItem(new string[] { "(DataIndex)" + (fIndex + 1) }, fListGroup));
        }
    }
    /// <summary>
    /// Rebuilds detectorFlags from the tree. It first makes an all-false grid of layers by
    /// multiplier, then copies each child node's check in at its layer and detector index. The
    /// layer row is found by matching the node Name to a layer label, so with duplicate labels the
    /// first match wins. If no label matches, FindIndex returns -1, the write throws and is caught,
    /// and that layer's flags stay false. Detectors without curve data, or with indexes outside the
    /// grid, also stay false.
    /// </summary>
    private void fncSetFlag()
    {
        //srtart flag
        detectorFlags = new List<List<bool>>();

        for (int fIndex = 0; fIndex < Source.Layers.Count; fIndex++)
        {
            detectorFlags.Add(new List<bool>());

            for (int fIndex2 = 0; fIndex2 < Source.Layers[fIndex].GetMultiplier(); fIndex2++)
            {
                detectorFlags[fIndex].Add(false);
            }
        }

        int fTreeIndex = 0;

        while (fTreeIndex < treeView.Nodes.Count)
        {
            int fListIndex = Source.Layers.FindIndex(item => item.GetLabel() == treeView.Nodes[fTreeIndex].Name);
            for (int fIndex = 0; fIndex < treeView.Nodes[fTreeIndex].Nodes.Count; fIndex++)
            {
                int fDetectorIndex = Convert.ToInt32(treeView.Nodes[fTreeIndex].Nodes[fIndex].Name);
                try
                {
                    if (Source.CurveGroups[fTreeIndex].Count > 0 && Source.CurveGroups[fTreeIndex][fDetectorIndex].Values.Count > 0)
                    {
                        detectorFlags[fListIndex][fDetectorIndex] = treeView.Nodes[fTreeIndex].Nodes[fIndex].Checked;
                    }
                }
                catch (Exception)
                { }
            }
            fTreeIndex++;
        }

        //end flag
    }

    /// <summary>
    /// Wired to listView1.Click, so any click on the list unchecks every item. Where this raises
    /// ItemChecked, the handler only reruns fncSetFlag, because the item is no longer checked.
    /// </summary>
    private void btn_AllCheckOFF_DetList_Click(System.Object sender, System.EventArgs e)
    {
        foreach (ListViewItem fItem in listView1.Items)
        {
            if (fItem != null)
            {
                fItem.Checked = false;
            }
        }
    }

    /// <summary>
    /// Wired to the tree's AfterCheck. Any check change in the tree, whether by the user or by
    /// code, clears all list checks; a data index must then be checked again to reload and replot.
    /// </summary>
    private void TreeView2_Click(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        foreach (ListViewItem fItem in listView1.Items)
        {
            fItem.Checked = false;
        }
    }

    /// <summary>
    /// Wired to ItemChecked. Flags are rebuilt on every change, but loading happens only when an
    /// item is checked. The item's position within its group, for example 0 for the first item, is
    /// passed with detectorFlags to DataImporter.StartFullLoad. createdSegments is read right after
    /// that call into seriesList, and then the chart is redrawn.
    /// </summary>
    private void TreeView2_ItemCheckChanged(System.Object sender, System.Windows.Forms.ItemCheckedEventArgs e)
    {
        if (e.Item != null)
        {
            fncSetFlag();
            if (e.Item.Checked)
            {
                string fStrWorkGroup;
                fStrWorkGroup = e.Item.Group.Name;
                itemIndex = e.Item.Index;
                groupItemIndex = listView1.Groups[fStrWorkGroup].Items.IndexOf(e.Item);

                DataImporter.StartFullLoad(groupItemIndex, detectorFlags, "Q Plot", true);
                seriesList = DataImporter.createdSegments;

                RefreshGraph();
            }
        }
    }

    /// <summary>
    /// Only a middle-button double click restores the chart's original axis scale; double clicks
    /// with other buttons are ignored.
    /// </summary>
    private void zgc_Q_Plot_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Middle)
        {
            var pane = chart.GraphPane;
            chart.RestoreScale(pane);
        }
    }

    /// <summary>
    /// Shows the data coordinates under the cursor, and the nearest plotted point, in the status
    /// strip. Values above 1000 switch to a format with no decimals. Any exception, such as when no
    /// point is near, is swallowed. Returning false leaves ZedGraph's own mouse handling to run.
    /// </summary>
    private bool OnMouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
    {
        try
        {

            double fminx = 0;
            double fminy = 0;
            chart.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out fminx, out fminy);
            l_statusPointx.Text = "Mouse X=" + fminx.ToString("#####.####") + ",Y=" + fminy.ToString("#####.####");
            if (fminx > 1000 || fminy > 1000)
            {
                l_statusPointx.Text = "Mouse X=" + fminx.ToString("#####") + ",Y=" + fminy.ToString("#####");
            }
            CurveItem fCurve;
            int fIndex;
            chart.GraphPane.FindNearestPoint(new PointF(e.X, e.Y), out fCurve, out fIndex);

            l_statusPointy.Text = "Curve " + treeView.Nodes[fIndex].Name;
            l_statusLabel.Text = "Point[" + (fIndex + 1) + "] X = " + fCurve.Points[fIndex].X.ToString("##########.####") + " Y = " + fCurve.Points[fIndex].Y.ToString("##########.####");
            if (fCurve.Points[fIndex].X > 1000 || fCurve.Points[fIndex].Y > 1000)
            {
                l_statusLabel.Text = "Point[" + (fIndex + 1) + "] X = " + fCurve.Points[fIndex].X.ToString("##########") + " Y = " + fCurve.Points[fIndex].Y.ToString("##########");
            }
        }
        catch (Exception)
        {

        }
        return false;
    }

    /// <summary>
    /// Chooses the plot from cmb_Q_Plot: index 0 runs plotAngle, index 1 runs plotQ, and -1 draws
    /// nothing.
    /// </summary>
    private void RefreshGraph()
    {
        switch(cmb_Q_Plot.SelectedIndex)
        {
            case 0:
                plotAngle();
                break;
            case 1:
                plotQ();
                break;
        }
    }

    /// <summary>
    /// For each series, finds the bin with the highest value in GetBuffer7 (Mean) or GetBuffer16
    /// (Mode). It plots that value against the GetBuffer2 entry at the same bin, using the
    /// reciprocal when cmb_XAxis2 is 0. Example: GetBuffer7 {3, 9, 9} gives bin 1, the first
    /// maximum, and Y 9; a GetBuffer2 value of 0.5 there gives X 2. Each series' buffers must be
    /// non-empty, because Max throws on an empty sequence.
    /// </summary>
    private void plotAngle()
    {
        chart.GraphPane.CurveList.Clear();
        plotPoints = new List<PlotPoint>();
        cmb_XAxis2.Enabled = true;
        if(cmb_XAxis2.SelectedIndex == 0)
        {
            ((ZedGraph.Label)chart.GraphPane.XAxis.Title).Text = "Angle[deg]";
        }
        if(cmb_XAxis2.SelectedIndex == 1)
        {
            ((ZedGraph.Label)chart.GraphPane.XAxis.Title).Text = "d-Spacing A";
        }
        ((ZedGraph.Label)chart.GraphPane.YAxis.Title).Text = "Counts";
        if(seriesList != null)
        {
            int d1;
            int d2;
            int A1;
            int A2;
            // Each label must be "a|b" with two integers. a becomes the PlotPoint's traceIndex and
            // b its pointIndex.
            foreach (SeriesSettings fItem in seriesList)
            {
                //datasebet index
                d1 = Convert.ToInt32(fItem.GetLabel().Split('|')[0]);
                //detector index
                d2 = Convert.ToInt32(fItem.GetLabel().Split('|')[1]);

                if (cmb_XAxis.SelectedIndex == 0)
                {
                    //一次元データから最大の平均カウントを探す
                    //平均カウントが入っている配列の位置を検式する
                    A1 = fItem.GetBuffer7().ToList().IndexOf(fItem.GetBuffer7().Max());

                    if (cmb_XAxis2.SelectedIndex == 0)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF((float)(1 / fItem.GetBuffer2()[A1]), fItem.GetBuffer7().Max())));
                    }

                    if (cmb_XAxis2.SelectedIndex == 1)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF((float)fItem.GetBuffer2()[A1], fItem.GetBuffer7().Max())));
                    }

                }
                if (cmb_XAxis.SelectedIndex == 1)
                {
                    //一次元データから最大カウントを探す
                    //最大カウントが入っている配列の位置を検式する
                    A2 = fItem.GetBuffer16().ToList().IndexOf(fItem.GetBuffer16().Max());
                    if (cmb_XAxis2.SelectedIndex == 0)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF((float)(1 / fItem.GetBuffer2()[A2]), fItem.GetBuffer16().Max())));
                    }

                    if (cmb_XAxis2.SelectedIndex == 1)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF((float)fItem.GetBuffer2()[A2], fItem.GetBuffer16().Max())));
                    }
                }
            }

            //ここから　データの最大値最小値の算出　バーの幅を設定するために必要なデータを取る
            if(cmb_XAxis.SelectedIndex == 0)
            {
                // Copies the peak coordinates, without the indexes, into a fresh list for ZedGraph
                // and the band code.
                IEnumerable<PointF> tPartOfpbd = from fBoundaryPBD in plotPoints select fBoundaryPBD.point;
                meanPoints = new PointPairList();
                foreach (PointF fElement in tPartOfpbd)
                {
                    meanPoints.Add (fElement.X, fElement.Y);
                }

                if (meanPoints != null && meanPoints.Count > 0)
                {
                    // The half-range is taken from the X spread, the axis it is applied along; in
                    // Mean mode it is then widened by 5%. Example: X from 10 to 30 gives 10, then
                    // 10.5.
                    rangeSpin.Value = Convert.ToDecimal((meanPoints.Max(fMax => fMax.X) - meanPoints.Min(fMin => fMin.X)) / 2);
                    rangeSpin.Value = rangeSpin.Value * (decimal)(1.05);

                    // The center is the midpoint of the X spread, so 10 and 30 give 20. Each
                    // assignment that changes a spin raises Refreash_Plot, which clears the chart
                    // and draws the band and peaks from meanPoints; the curve added next is drawn
                    // on top of that. Values must stay within each spin's Minimum and Maximum, or
                    // NumericUpDown throws.
                    centerSpin.Value = Convert.ToDecimal((meanPoints.Max(fMax => fMax.X) + meanPoints.Min(fMin => fMin.X)) / 2);

                    LineItem btc = chart.GraphPane.AddCurve("Mean Peak", meanPoints, Color.Red, ZedGraph.SymbolType.Circle);
                    btc.Symbol.Fill = new ZedGraph.Fill(Color.Red);
                    btc.Line.IsVisible = false;
                }
            }
            if(cmb_XAxis.SelectedIndex == 1)
            {
                IEnumerable<PointF> tPartOfpbd = from fBoundaryPBD in plotPoints select fBoundaryPBD.point;
                modePoints = new PointPairList();
                foreach (PointF fElement in tPartOfpbd)
                {
                    modePoints.Add (fElement.X, fElement.Y);
                }

                if (modePoints != null && modePoints.Count > 0)
                {
                    // Unlike Mean mode, the half-range is not widened here, so the outermost peaks
                    // lie on or near the band's edges.
                    rangeSpin.Value = Convert.ToDecimal((modePoints.Max(fMax => fMax.X) - modePoints.Min(fMin => fMin.X)) / 2);
                    centerSpin.Value = Convert.ToDecimal((modePoints.Max(fMax => fMax.X) + modePoints.Min(fMin => fMin.X)) / 2);
                    LineItem btd = chart.GraphPane.AddCurve("Mode Peak", modePoints, Color.Red, ZedGraph.SymbolType.Circle);
                    btd.Symbol.Fill = new ZedGraph.Fill(Color.Red);
                    btd.Line.IsVisible = false;
                }

            }

            //ここまで

            chart.GraphPane.AxisChange();
            chart.Invalidate();
        }
    }

    /// <summary>
    /// Uses the same peak search as plotAngle, but on GetBuffer10 (Mean) or GetBuffer19 (Mode),
    /// with X taken from GetBuffer3 and the Y title set to Counts/Q. cmb_XAxis2 is forced to 0 and
    /// disabled, so only the direct GetBuffer3 value is plotted.
    /// </summary>
    private void plotQ()
    {
        chart.GraphPane.CurveList.Clear();
        plotPoints = new List<PlotPoint>();
        // If the index was 1, this raises X_Axis_cmb_Refreash, which reenters RefreshGraph and
        // runs plotQ once more to the end. That nested run finds index 0 already set, so no
        // further event occurs. The outer run then rebuilds the same plot.
        cmb_XAxis2.SelectedIndex = 0;
        cmb_XAxis2.Enabled = false;
        if(cmb_XAxis2.SelectedIndex == 0)
        {
            ((ZedGraph.Label)chart.GraphPane.XAxis.Title).Text = "Angle[deg]";
        }
        if(cmb_XAxis2.SelectedIndex == 1)
        {
            ((ZedGraph.Label)chart.GraphPane.XAxis.Title).Text = "d-Spacing A";
        }
        ((ZedGraph.Label)chart.GraphPane.YAxis.Title).Text = "Counts/Q";
        if (seriesList != null)
        {
            int d1;
            int d2;
            int A1;
            int A2;
            foreach (SeriesSettings fItem in seriesList)
            {
                //datasebet index
                d1 = Convert.ToInt32(fItem.GetLabel().Split('|')[0]);
                //detector index
                d2 = Convert.ToInt32(fItem.GetLabel().Split('|')[1]);

                if (cmb_XAxis.SelectedIndex == 0)
                {
                    //一次元データから最大の平均カウントを探す
                    //平均カウントが入っている配列の位置を検式する
                    A1 = fItem.GetBuffer10().ToList().IndexOf(fItem.GetBuffer10().Max());

                    if (cmb_XAxis2.SelectedIndex == 0)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF(fItem.GetBuffer3()[A1], fItem.GetBuffer10().Max())));
                    }

                    if (cmb_XAxis2.SelectedIndex == 1)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF((float)(1 / fItem.GetBuffer3()[A1]), fItem.GetBuffer10().Max())));
                    }

                }
                if (cmb_XAxis.SelectedIndex == 1)
                {
                    //一次元データから最大カウントを探す
                    //最大カウントが入っている配列の位置を検式する
                    A2 = fItem.GetBuffer19().ToList().IndexOf(fItem.GetBuffer19().Max());
                    if (cmb_XAxis2.SelectedIndex == 0)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF(fItem.GetBuffer3()[A2], fItem.GetBuffer19().Max())));
                    }

                    if (cmb_XAxis2.SelectedIndex == 1)
                    {
                        plotPoints.Add(new PlotPoint(d1, d2, new PointF((float)(1 / fItem.GetBuffer3()[A2]), fItem.GetBuffer19().Max())));
                    }
                }
            }

            //ここから　データの最大値最小値の算出　バーの幅を設定するために必要なデータを取る
            if(cmb_XAxis.SelectedIndex == 0)
            {
                IEnumerable<PointF> tPartOfpbd = from fBoundaryPBD in plotPoints select fBoundaryPBD.point;
                meanPoints = new PointPairList();
                foreach (PointF fElement in tPartOfpbd)
                {
                    meanPoints.Add (fElement.X, fElement.Y);
                }

                if (meanPoints != null && meanPoints.Count > 0)
                {
                    // Uses the same band setup as plotAngle: the half-range is widened by 5% in
                    // Mean mode, and each spin change redraws the band through Refreash_Plot.
                    rangeSpin.Value = Convert.ToDecimal((meanPoints.Max(fMax => fMax.X) - meanPoints.Min(fMin => fMin.X)) / 2);
                    rangeSpin.Value = rangeSpin.Value * (decimal)(1.05);

                    centerSpin.Value = Convert.ToDecimal((meanPoints.Max(fMax => fMax.X) + meanPoints.Min(fMin => fMin.X)) / 2);

                    LineItem btc = chart.GraphPane.AddCurve("Mean Peak", meanPoints, Color.Red, ZedGraph.SymbolType.Circle);
                    btc.Symbol.Fill = new ZedGraph.Fill(Color.Red);
                    btc.Line.IsVisible = false;
                }
            }
            if(cmb_XAxis.SelectedIndex == 1)
            {
                IEnumerable<PointF> tPartOfpbd = from fBoundaryPBD in plotPoints select fBoundaryPBD.point;
                modePoints = new PointPairList();
                foreach (PointF fElement in tPartOfpbd)
                {
                    modePoints.Add (fElement.X, fElement.Y);
                }

                if (modePoints != null && modePoints.Count > 0)
                {
                    rangeSpin.Value = Convert.ToDecimal((modePoints.Max(fMax => fMax.X) - modePoints.Min(fMin => fMin.X)) / 2);
                    centerSpin.Value = Convert.ToDecimal((modePoints.Max(fMax => fMax.X) + modePoints.Min(fMin => fMin.X)) / 2);


                    LineItem btd = chart.GraphPane.AddCurve("Mode Peak", modePoints, Color.Red, ZedGraph.SymbolType.Circle);
                    btd.Symbol.Fill = new ZedGraph.Fill(Color.Red);
                    btd.Line.IsVisible = false;
                }
            }

            //ここまで
            chart.GraphPane.AxisChange();
            chart.Invalidate();
        }
    }

    /// <summary>
    /// cmb_Q_Plot, cmb_XAxis and cmb_XAxis2 each have their own handler, and all three just redraw
    /// through RefreshGraph.
    /// </summary>
    private void Q_Plot_cmb_Refreash(System.Object sender, System.EventArgs e)
    {
        RefreshGraph();
    }

    private void QPlot_Graph_Refreash(object sender, EventArgs e)
    {
        RefreshGraph();
    }

    private void X_Axis_cmb_Refreash(System.Object sender, System.EventArgs e)
    {
        RefreshGraph();
    }

    /// <summary>
    /// Wired to ValueChanged of both spins. It builds the band first, then fits the axes, then
    /// draws; fncPlotBoundary replaces every curve on the chart.
    /// </summary>
    private void Refreash_Plot(System.Object sender, System.EventArgs e)
    {
        // Before a plot has found peaks in the chosen mode there is no band to draw.
        PointPairList peaks = cmb_XAxis.SelectedIndex == 0 ? meanPoints : modePoints;
        if (peaks == null || peaks.Count == 0)
        {
            return;
        }
        fncSetBaundary();
        chart.GraphPane.AxisChange();
        fncPlotBoundary();
    }
    /// <summary>
    /// The X edges are the center minus and plus the range. The Y edges are the lowest peak less 5%
    /// and the highest peak plus 5%. Example: center 20 and range 10.5 give X 9.5 to 30.5, and
    /// peaks from 100 to 400 give Y 95 to 420. The same numbers feed boundaryRect, the two bars and
    /// the closed outline.
    /// </summary>
    private void fncSetBaundary()
    {
        double f1 = (double)centerSpin.Value - (double)rangeSpin.Value;
        double f2 = (double)centerSpin.Value + (double)rangeSpin.Value;

        double fMin = 0;
        double fMax = 0;
        if (cmb_XAxis.SelectedIndex == 0)
        {
            // Requires meanPoints to have been built by a plot in Mean mode, with points;
            // Refreash_Plot checks this.
            fMin = meanPoints.Min(fMin2 => fMin2.Y);
            fMax = meanPoints.Max(fMax2 => fMax2.Y);

            fMin = fMin - (fMin * 0.05);
            fMax = fMax + (fMax * 0.05);
        }

        if (cmb_XAxis.SelectedIndex == 1)
        {
            fMin = modePoints.Min(fMin2 => fMin2.Y);
            fMax = modePoints.Max(fMax2 => fMax2.Y);

            fMin = fMin - (fMin * 0.05);
            fMax = fMax + (fMax * 0.05);
        }

        // The rectangle's origin is the lower Y with a positive height, in data coordinates.
        boundaryRect = new RectangleF((float)f1, (float)fMin, (float)(f2 - f1), (float)(fMax - fMin));

        leftBar = new PointPairList();
        leftBar.Add(f1, fMin);
        leftBar.Add(f1, fMax);

        rightBar = new PointPairList();
        rightBar.Add(f2, fMin);
        rightBar.Add(f2, fMax);

        areaX = new double[5];
        areaX[0] = f1;
        areaX[1] = f1;
        areaX[2] = f2;
        areaX[3] = f2;
        // Repeating the first corner closes the outline, so the fill covers the whole rectangle.
        areaX[4] = areaX[0];

        areaY = new double[5];
        areaY[0] = fMin;
        areaY[1] = fMax;
        areaY[2] = fMax;
        areaY[3] = fMin;
        areaY[4] = areaY[0];

    }
    /// <summary>
    /// Clears all curves, then draws the two dashed bars, the filled band and the peaks for the
    /// current X-axis choice.
    /// </summary>
    private void fncPlotBoundary()
    {
        chart.GraphPane.CurveList.Clear();
        LineItem btf = chart.GraphPane.AddCurve("Left Bar", leftBar, Color.Green, ZedGraph.SymbolType.None);
        btf.Line.Style = DashStyle.Dash;
        btf.Line.Width = 3;
        btf.Line.IsVisible = true;

        LineItem btg = chart.GraphPane.AddCurve("Right Bar", rightBar, Color.Green, ZedGraph.SymbolType.None);
        btg.Line.Style = DashStyle.Dash;
        btg.Line.Width = 3;
        btg.Line.IsVisible = true;

        LineItem bth = chart.GraphPane.AddCurve("Bar Area", areaX, areaY, Color.Green, ZedGraph.SymbolType.None);
        bth.Line.Style = DashStyle.Dash;
        // The outline has zero width, so the band shows mainly as its translucent fill.
        bth.Line.Width = 0;
        bth.Line.Fill = new ZedGraph.Fill(Color.FromArgb(25, 0, 128, 255));
        bth.Line.IsVisible = true;

        if (cmb_XAxis.SelectedIndex == 0)
        {
            LineItem ft = chart.GraphPane.AddCurve("Peak Mean", meanPoints, Color.Red, ZedGraph.SymbolType.Circle);
            ft.Symbol.Fill = new ZedGraph.Fill(Color.Red);
            ft.Line.IsVisible = false;
        }
        if (cmb_XAxis.SelectedIndex == 1)
        {
            LineItem fu = chart.GraphPane.AddCurve("Peak Mode", modePoints, Color.Red, ZedGraph.SymbolType.Circle);
            fu.Symbol.Fill = new ZedGraph.Fill(Color.Red);
            fu.Line.IsVisible = false;
        }

        chart.AxisChange();
        chart.Invalidate();
    }

    /// <summary>
    /// Checks each peak's detector node when the peak lies in boundaryRect and unchecks it
    /// otherwise. RectangleF.Contains includes the left and lower edges but not the right and upper
    /// ones, so a peak exactly on the right edge counts as outside. Each check change raises
    /// AfterCheck, which unchecks the list items. Only detectors with a plotted peak are touched.
    /// </summary>
    private void btn_Apply_Click(System.Object sender, System.EventArgs e)
    {
        foreach (PlotPoint nd in plotPoints)
        {
            if (boundaryRect.Contains(nd.point))
            {
                // traceIndex and pointIndex come from the "a|b" label of each series. traceIndex is
                // the layer node's position; the detector node is found by its Name, which
                // fncSetTree sets to the detector index.
                treeView.Nodes[nd.traceIndex].Nodes[nd.pointIndex.ToString()].Checked = true;
            }
            else
            {
                treeView.Nodes[nd.traceIndex].Nodes[nd.pointIndex.ToString()].Checked = false;
            }
        }
    }

    /// <summary>
    /// Steps run in this order. ParallelSweeper runs first. Next, each layer's enabled state is set
    /// from the node at the same position, and for enabled layers the detector flags are copied
    /// from the tree. Layers with curve data are then written, followed by export, flush and the
    /// chart channel update before the form closes. Disabled layers keep their previous Flags and
    /// are not written.
    /// </summary>
    private void btn_OK_Click(System.Object sender, System.EventArgs e)
    {
        ParallelSweeper.ProcessAllLayers(Source);

        for (int fIndex = 0; fIndex < Source.Layers.Count; fIndex++)
        {
            Source.Layers[fIndex].SetIsEnabled(treeView.Nodes[fIndex].Checked);

            if (Source.Layers[fIndex].GetIsEnabled() == true)
            {
                for (int fIndex2 = 0; fIndex2 < Source.Layers[fIndex].GetMultiplier(); fIndex2++)
                {
                    // Detectors without curve values keep their old flag, since fncSetTree made no
                    // node for them.
                    if (Source.CurveGroups[fIndex][fIndex2].Values.Count > 0)
                    {
                        // Detector nodes are found by Name, which fncSetTree sets to the detector
                        // index.
                        Source.Layers[fIndex].Flags[fIndex2] = treeView.Nodes[fIndex].Nodes[fIndex2.ToString()].Checked;
                    }
                }
                if (Source.CurveGroups[fIndex].Count > 0)
                {
                    // Parallel.Invoke returns only after both writes finish, so the fIndex the
                    // lambdas capture does not change while they run.
                    Parallel.Invoke (
                        () => RdmFile.Writefile (Source, fIndex),
                        () => RdmFile.Writesensor (Source, fIndex));
                }
            }
        }

        // Runs once, after every layer has been handled.
        GridExporter3.Export();
        CacheFlusher.Flush();

        ChartChannelUpdater.ApplyAllSettings(Source);

        Close();
    }

    /// <summary>
    /// Closes without writing anything back, so the tree's checks are discarded. Esc also reaches
    /// this, since this button is the form's CancelButton.
    /// </summary>
    private void btn_Cancel_Click(System.Object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Disposes components only on an explicit Dispose, before the base form releases its controls.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
        if (disposing) {
            if (components != null) {
                components.Dispose ();
            }
        }
        base.Dispose (disposing);
    }

    /// <summary>
    /// Besides layout, wires the event flow. cmb_XAxis, cmb_XAxis2 and cmb_Q_Plot each go to a
    /// handler that calls RefreshGraph. Both spins' ValueChanged go to Refreash_Plot. The tree's
    /// AfterCheck goes to TreeView2_Click. The list's ItemChecked goes to
    /// TreeView2_ItemCheckChanged and its Click to btn_AllCheckOFF_DetList_Click. The chart's mouse
    /// move and double click go to the status and rescale handlers, and Load goes to Load_QPlot.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup(ResourceStringCache.GetString(123397429), System.Windows.Forms.HorizontalAlignment.Left);
        System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup(ResourceStringCache.GetString(123397429), System.Windows.Forms.HorizontalAlignment.Left);
        this.groupBox_Boundary = new System.Windows.Forms.GroupBox();
        this.cmb_XAxis = new System.Windows.Forms.ComboBox();
        this.label_XAxis2 = new System.Windows.Forms.Label();
        this.label_PlotType = new System.Windows.Forms.Label();
        this.cmb_XAxis2 = new System.Windows.Forms.ComboBox();
        this.centerSpin = new UnitNumericUpDown();
        this.label_Mode = new System.Windows.Forms.Label();
        this.rangeSpin = new System.Windows.Forms.NumericUpDown();
        this.cmb_Q_Plot = new System.Windows.Forms.ComboBox();
        this.btn_Apply = new System.Windows.Forms.Button();
        this.chart = new ZedGraph.ZedGraphControl();
        this.listView1 = new System.Windows.Forms.ListView();
        this.col_DataIndex = new System.Windows.Forms.ColumnHeader();
        this.btn_OK = new System.Windows.Forms.Button();
        this.btn_Cancel = new System.Windows.Forms.Button();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.l_statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.l_statusPointx = new System.Windows.Forms.ToolStripStatusLabel();
        this.l_statusPointy = new System.Windows.Forms.ToolStripStatusLabel();
        this.treeView = new TreeView();
        this.groupBox_Boundary.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.centerSpin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rangeSpin)).BeginInit();
        this.statusStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox_Boundary
        // 
        this.groupBox_Boundary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox_Boundary.Controls.Add(this.cmb_XAxis);
        this.groupBox_Boundary.Controls.Add(this.label_XAxis2);
        this.groupBox_Boundary.Controls.Add(this.label_PlotType);
        this.groupBox_Boundary.Controls.Add(this.cmb_XAxis2);
        this.groupBox_Boundary.Controls.Add(this.centerSpin);
        this.groupBox_Boundary.Controls.Add(this.label_Mode);
        this.groupBox_Boundary.Controls.Add(this.rangeSpin);
        this.groupBox_Boundary.Controls.Add(this.cmb_Q_Plot);
        this.groupBox_Boundary.Location = new System.Drawing.Point(577, 318);
        this.groupBox_Boundary.Name = ResourceStringCache.GetString(123397593);
        this.groupBox_Boundary.Size = new System.Drawing.Size(297, 144);
        this.groupBox_Boundary.TabIndex = 55;
        this.groupBox_Boundary.TabStop = false;
        this.groupBox_Boundary.Text = ResourceStringCache.GetString(123397615);
        // 
        // cmb_XAxis
        // 
        this.cmb_XAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_XAxis.FormattingEnabled = true;
        this.cmb_XAxis.Location = new System.Drawing.Point(223, 106);
        this.cmb_XAxis.Name = ResourceStringCache.GetString(123397626);
        this.cmb_XAxis.Size = new System.Drawing.Size(65, 21);
        this.cmb_XAxis.TabIndex = 57;
        this.cmb_XAxis.SelectedIndexChanged += new System.EventHandler(this.QPlot_Graph_Refreash);
        // 
        // label_XAxis2
        // 
        this.label_XAxis2.AutoSize = true;
        this.label_XAxis2.Location = new System.Drawing.Point(6, 21);
        this.label_XAxis2.Name = ResourceStringCache.GetString(123387558);
        this.label_XAxis2.Size = new System.Drawing.Size(69, 13);
        this.label_XAxis2.TabIndex = 60;
        this.label_XAxis2.Text = ResourceStringCache.GetString(123397515);
        // 
        // label_PlotType
        // 
        this.label_PlotType.AutoSize = true;
        this.label_PlotType.Location = new System.Drawing.Point(6, 85);
        this.label_PlotType.Name = ResourceStringCache.GetString(123384019);
        this.label_PlotType.Size = new System.Drawing.Size(66, 13);
        this.label_PlotType.TabIndex = 59;
        this.label_PlotType.Text = ResourceStringCache.GetString(123397535);
        // 
        // cmb_XAxis2
        // 
        this.cmb_XAxis2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_XAxis2.FormattingEnabled = true;
        this.cmb_XAxis2.Location = new System.Drawing.Point(9, 47);
        this.cmb_XAxis2.Name = ResourceStringCache.GetString(123397548);
        this.cmb_XAxis2.Size = new System.Drawing.Size(117, 21);
        this.cmb_XAxis2.TabIndex = 57;
        this.cmb_XAxis2.SelectedIndexChanged += new System.EventHandler(this.X_Axis_cmb_Refreash);
        // 
        // centerSpin
        // 
        this.centerSpin.DecimalPlaces = 3;
        this.centerSpin.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        this.centerSpin.Location = new System.Drawing.Point(132, 47);
        this.centerSpin.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
        this.centerSpin.Name = ResourceStringCache.GetString(123397566);
        this.centerSpin.Size = new System.Drawing.Size(70, 20);
        this.centerSpin.TabIndex = 57;
        this.centerSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.centerSpin.Value = new decimal(new int[] { 1, 0, 0, 196608 });
        this.centerSpin.ValueChanged += new System.EventHandler(this.Refreash_Plot);
        // 
        // label_Mode
        // 
        this.label_Mode.AutoSize = true;
        this.label_Mode.Font = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Mode.Location = new System.Drawing.Point(204, 49);
        this.label_Mode.Name = ResourceStringCache.GetString(123387119);
        this.label_Mode.Size = new System.Drawing.Size(16, 16);
        this.label_Mode.TabIndex = 58;
        this.label_Mode.Text = ResourceStringCache.GetString(123385230);
        // 
        // rangeSpin
        // 
        this.rangeSpin.DecimalPlaces = 3;
        this.rangeSpin.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        this.rangeSpin.Location = new System.Drawing.Point(223, 47);
        this.rangeSpin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        this.rangeSpin.Name = ResourceStringCache.GetString(123396686);
        this.rangeSpin.Size = new System.Drawing.Size(65, 20);
        this.rangeSpin.TabIndex = 4;
        this.rangeSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.rangeSpin.Value = new decimal(new int[] { 1, 0, 0, 196608 });
        this.rangeSpin.ValueChanged += new System.EventHandler(this.Refreash_Plot);
        // 
        // cmb_Q_Plot
        // 
        this.cmb_Q_Plot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_Q_Plot.FormattingEnabled = true;
        this.cmb_Q_Plot.Location = new System.Drawing.Point(9, 106);
        this.cmb_Q_Plot.Name = ResourceStringCache.GetString(123396700);
        this.cmb_Q_Plot.Size = new System.Drawing.Size(193, 21);
        this.cmb_Q_Plot.TabIndex = 0;
        this.cmb_Q_Plot.SelectedIndexChanged += new System.EventHandler(this.Q_Plot_cmb_Refreash);
        // 
        // btn_Apply
        // 
        this.btn_Apply.Location = new System.Drawing.Point(586, 473);
        this.btn_Apply.Name = ResourceStringCache.GetString(123396718);
        this.btn_Apply.Size = new System.Drawing.Size(75, 23);
        this.btn_Apply.TabIndex = 0;
        this.btn_Apply.Text = ResourceStringCache.GetString(123397615);
        this.btn_Apply.UseVisualStyleBackColor = true;
        this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
        // 
        // chart
        // 
        this.chart.IsShowContextMenu = false;
        this.chart.Location = new System.Drawing.Point(12, 12);
        this.chart.Name = ResourceStringCache.GetString(123396723);
        this.chart.PointDateFormat = "##########.####";
        this.chart.PointValueFormat = "##########.####";
        this.chart.ScrollGrace = 0D;
        this.chart.ScrollMaxX = 0D;
        this.chart.ScrollMaxY = 0D;
        this.chart.ScrollMaxY2 = 0D;
        this.chart.ScrollMinX = 0D;
        this.chart.ScrollMinY = 0D;
        this.chart.ScrollMinY2 = 0D;
        this.chart.Size = new System.Drawing.Size(559, 450);
        this.chart.TabIndex = 56;
        this.chart.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.OnMouseMoveEvent);
        this.chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.zgc_Q_Plot_MouseDoubleClick);
        // 
        // listView1
        // 
        this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.listView1.CheckBoxes = true;
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_DataIndex });
        listViewGroup1.Header = ResourceStringCache.GetString(123397429);
        listViewGroup1.Name = "(DataIndex)";
        listViewGroup2.Header = ResourceStringCache.GetString(123397429);
        listViewGroup2.Name = ResourceStringCache.GetString(123396618);
        this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] { listViewGroup1, listViewGroup2 });
        this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.listView1.HideSelection = false;
        this.listView1.LabelWrap = false;
        this.listView1.Location = new System.Drawing.Point(759, 12);
        this.listView1.MultiSelect = false;
        this.listView1.Name = ResourceStringCache.GetString(123398121);
        this.listView1.Size = new System.Drawing.Size(115, 300);
        this.listView1.TabIndex = 133;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.TreeView2_ItemCheckChanged);
        this.listView1.Click += new System.EventHandler(this.btn_AllCheckOFF_DetList_Click);
        // 
        // col_DataIndex
        // 
        this.col_DataIndex.Text = string.Empty;
        this.col_DataIndex.Width = 75;
        // 
        // btn_OK
        // 
        this.btn_OK.Location = new System.Drawing.Point(790, 473);
        this.btn_OK.Name = ResourceStringCache.GetString(123383933);
        this.btn_OK.Size = new System.Drawing.Size(75, 23);
        this.btn_OK.TabIndex = 134;
        this.btn_OK.Text = ResourceStringCache.GetString(123383811);
        this.btn_OK.UseVisualStyleBackColor = true;
        this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btn_Cancel.Location = new System.Drawing.Point(709, 473);
        this.btn_Cancel.Name = ResourceStringCache.GetString(123383839);
        this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
        this.btn_Cancel.TabIndex = 135;
        this.btn_Cancel.Text = ResourceStringCache.GetString(123383852);
        this.btn_Cancel.UseVisualStyleBackColor = true;
        this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.l_statusLabel,
        this.l_statusPointx,
        this.l_statusPointy});
        this.statusStrip1.Location = new System.Drawing.Point(0, 505);
        this.statusStrip1.Name = ResourceStringCache.GetString(123377494);
        this.statusStrip1.Size = new System.Drawing.Size(884, 22);
        this.statusStrip1.SizingGrip = false;
        this.statusStrip1.TabIndex = 194;
        this.statusStrip1.Text = ResourceStringCache.GetString(123377494);
        // 
        // l_statusLabel
        // 
        this.l_statusLabel.AutoSize = false;
        this.l_statusLabel.BackColor = System.Drawing.Color.Transparent;
        this.l_statusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        this.l_statusLabel.Name = ResourceStringCache.GetString(123396634);
        this.l_statusLabel.Size = new System.Drawing.Size(200, 17);
        this.l_statusLabel.Text = ResourceStringCache.GetString(123396651);
        this.l_statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // l_statusPointx
        // 
        this.l_statusPointx.AutoSize = false;
        this.l_statusPointx.Name = ResourceStringCache.GetString(123396662);
        this.l_statusPointx.Size = new System.Drawing.Size(200, 17);
        this.l_statusPointx.Text = ResourceStringCache.GetString(123396805);
        this.l_statusPointx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // l_statusPointy
        // 
        this.l_statusPointy.AutoSize = false;
        this.l_statusPointy.BackColor = System.Drawing.Color.Transparent;
        this.l_statusPointy.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        this.l_statusPointy.Name = ResourceStringCache.GetString(123396842);
        this.l_statusPointy.Size = new System.Drawing.Size(469, 17);
        this.l_statusPointy.Spring = true;
        this.l_statusPointy.Text = ResourceStringCache.GetString(123396858);
        this.l_statusPointy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // treeView
        // 
        this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.treeView.CheckBoxes = true;
        this.treeView.Location = new System.Drawing.Point(577, 12);
        this.treeView.Name = ResourceStringCache.GetString(123398140);
        this.treeView.Size = new System.Drawing.Size(175, 300);
        this.treeView.TabIndex = 132;
        this.treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeView2_Click);
        // 
        // CurveSelectionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.btn_Cancel;
        this.ClientSize = new System.Drawing.Size(884, 527);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.btn_OK);
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.listView1);
        this.Controls.Add(this.treeView);
        this.Controls.Add(this.btn_Apply);
        this.Controls.Add(this.groupBox_Boundary);
        this.Controls.Add(this.chart);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123396745);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123396753);
        this.Load += new System.EventHandler(this.Load_QPlot);
        this.groupBox_Boundary.ResumeLayout(false);
        this.groupBox_Boundary.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.centerSpin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rangeSpin)).EndInit();
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// One plotted peak. traceIndex is the first number of the series label and is used as the
    /// layer node's position; pointIndex is the second number and is used as the detector node's
    /// Name.
    /// </summary>
    private sealed class PlotPoint
    {
        public PointF point;
        public int traceIndex;
        public int pointIndex;

        public PlotPoint(int traceIndex, int pointIndex, PointF point)
        {
            this.traceIndex = traceIndex;
            this.pointIndex = pointIndex;
            this.point = point;
        }
    }
}
