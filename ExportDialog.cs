/*
 * Exports strip results from a dialog. The user checks layers and their joints in groupTree,
 * strips in seriesListView and one of seven quantities in quantityComboBox, then picks a file.
 * saveMenuItem_Click makes sure that file can be opened exclusively, stores the dialog's
 * FilterIndex and runs ExportStatistics, ExportSampleValues or both, depending on
 * mainForm.GraphView's mode items. Each export loads every checked strip through DataImporter and
 * reduces the segments sample by sample with the statistic named by Paths.Position. It then writes
 * per-strip, summary and allstrips files beside the chosen path. Both rely on a tree node's index
 * equalling its layer index, and on filterIndex choosing comma or padded output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Text;

public sealed class ExportDialog : Form
{
    /// <summary>
    /// Supplies Layers, CurveGroups, ModelData and GraphView. It is set once by the constructor and
    /// read by the Load handler, both exports and the Save handler.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// Holds the FilterIndex of saveFileDialog, copied in saveMenuItem_Click before either export
    /// runs. Every writer in the exports joins fields with a comma when it is 1 and pads with
    /// spaces otherwise, so it must be set before an export is called.
    /// </summary>
    private int filterIndex;
    private IContainer components;
    private ProgressBar progressBar;
    private MenuStrip menuStrip;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem saveMenuItem;
    private ToolStripMenuItem extraMenuItem;
    private ToolStripMenuItem optionsMenuItem;
    private ToolStripMenuItem writeSummaryMenuItem;
    private ToolStripMenuItem writeAnalysisMenuItem;
    private ComboBox quantityComboBox;
    private SaveFileDialog saveFileDialog;
    /// <summary>
    /// Top-level node i stands for mainForm.Layers[i]. Each child's Name holds a zero-based joint
    /// index that the exports read back with int.Parse, so a child Name that is not such an index
    /// makes both exports throw.
    /// </summary>
    internal TreeView groupTree;
    /// <summary>
    /// Holds one item with a check box per strip. An item's Index is the strip number passed to
    /// DataImporter.StartFullLoad.
    /// </summary>
    private ListView seriesListView;
    private ColumnHeader seriesColumnHeader;
    private ToolStripMenuItem writeAllMenuItem;
    private ToolStripSeparator optionsSeparator;
    /// <summary>
    /// Written only by the quantity 5 branch of either export, which replaces it for every strip
    /// processed. After the strip loop it therefore holds the axis of the last strip, and the
    /// summary writer for quantity 5 reads it as its row axis.
    /// </summary>
    private List<double> ratioAxis = new List<double>();

    /// <summary>
    /// Builds the controls first so the handlers and fields exist, then keeps the main form. The
    /// tree and list are filled later, by ExportDialog_Load, from that form's data.
    /// </summary>
    public ExportDialog(MainForm data)
    {
        InitializeComponent();
        this.mainForm = data;   
    }

    /// <summary>
    /// Rebuilds both lists each time the form loads. A top-level tree node is added for every
    /// layer, in layer order, so a node's Index equals its layer index. The exports rely on this
    /// when they read groupTree.Nodes[i] alongside mainForm.Layers[i].
    /// </summary>
    private void ExportDialog_Load(object sender, EventArgs e)
    {
        seriesListView.Items.Clear();
        seriesListView.Groups.Clear();
        groupTree.Nodes.Clear();

        // Scaffold
        for (int i = 0; i < mainForm.Layers.Count; i++)
        {
            // Name and Text both start as the layer label. Only Text gains the locked suffix, so
            // Name keeps the plain label.
            TreeNode node = new TreeNode();
            node.Name = mainForm.Layers[i].GetLabel();
            node.Text = mainForm.Layers[i].GetLabel();
            if (mainForm.Layers[i].GetIsLocked())
            {
                node.Text += " [B]";
            }
            // Every group node starts checked, even for a layer that ends up with no children.
            node.Checked = true;
            groupTree.Nodes.Add(node);
            // Disabled or hidden layers still get a top-level node, which keeps node indexes
            // aligned with layer indexes, but they never get joint children.
            if (mainForm.Layers[i].GetIsEnabled() && mainForm.Layers[i].GetIsVisible())
            {
                // Joints run from 0 to GetMultiplier() - 1. Flags must have at least that many
                // entries, since each joint index is looked up in it.
                for (int j = 0; j < mainForm.Layers[i].GetMultiplier(); j++)
                {
                    if (mainForm.Layers[i].Flags[j])
                    {
                        // A child is added only when the layer's curve group has entries and this
                        // joint's curve holds values. Otherwise the group node is unchecked and
                        // greyed, but later flagged joints of the same layer can still add checked
                        // children beneath it.
                        if (mainForm.CurveGroups[i].Count > 0 && mainForm.CurveGroups[i][j].Values.Count > 0)
                        {
                            // Text shows the joint one-based and Name keeps it zero-based: for
                            // joint index 2 the text is Jumpers 3 and the Name is 2.
                            TreeNode childnode = new TreeNode("Jumpers " + (j + 1));
                            childnode.Name = j.ToString();
                            childnode.Checked = true;
                            groupTree.Nodes[i].Nodes.Add(childnode);
                        }
                        else
                        {
                            groupTree.Nodes[i].Checked = false;
                            groupTree.Nodes[i].ForeColor = System.Drawing.Color.Gray;
                        }
                    }
                }
            }
        }

        // Unit
        ListViewGroup listViewGroup = new ListViewGroup();
        // Strip items go into this new group. The group created by InitializeComponent was removed
        // by the Groups.Clear call above.
        listViewGroup.Name = "Unit Force";
        seriesListView.Groups.Add(listViewGroup);
        ListViewItem f = new ListViewItem("Strip");
        for (int i = 0; i < mainForm.ModelData.PendingEdges.Count; i++)
        {
            f.Text = "Strip " + (i + 1);
            // One item per entry of mainForm.ModelData.PendingEdges, in order, so an item's Index is the
            // zero-based strip number used to load that strip; the text shows it one-based.
            ListViewItem item2 = new ListViewItem(new string[] { "Strip " + (i + 1) }, listViewGroup);
            item2.Checked = true;
            seriesListView.Items.Add(item2);
        }
        // The group checks above ran before any strip was listed, so Save is set again here by the
        // rule of groupTree_AfterCheck.
        saveMenuItem.Enabled = seriesListView.CheckedItems.Count > 0 && groupTree.Nodes.Cast<TreeNode>().Any(tn => tn.Checked);

        // When the index changes, selecting 0 raises quantityComboBox_SelectedIndexChanged, which
        // checks and enables the summary item. The lines below set the option items directly, so
        // choices made on an earlier showing of the form are reset.
        quantityComboBox.SelectedIndex = 0;
        writeAllMenuItem.Checked = true;
        writeSummaryMenuItem.Checked = true;
        writeSummaryMenuItem.Enabled = true;
        writeAnalysisMenuItem.Checked = true;
    }

    /// <summary>
    /// Export for the statistics mode. For each checked strip it loads the segments, reduces the
    /// chosen quantity per sample into a column kept in d1, and optionally writes that strip's
    /// analysis file. After the loop it writes the summary file from d1 and the allstrips file from
    /// the last strip's segments. tmpFilePath supplies the folder, base name and extension of every
    /// file written.
    /// </summary>
    public void ExportStatistics(string tmpFilePath)
    {
        // Holds one list per processed strip, in uf order, so entry j becomes summary column j.
        // Each list holds one text value per sample of the reduced quantity.
        List<List<string>> d1 = new List<List<string>>();
        // The quantity branch sets this again on every strip. The summary and allstrips files use
        // the value left by the last strip.
        string label = string.Empty;

        // Make checked lists
        // Joint variables      
        List<List<bool>> jointsIsChecked = new List<List<bool>>();
        // Builds one row per layer with one false entry per joint, 0 to GetMultiplier() - 1. The
        // loader receives a table of this shape even for layers without tree children.
        for (int i = 0; i < mainForm.Layers.Count; i++)
        {
            jointsIsChecked.Add(new List<bool>());
            for (int j = 0; j < mainForm.Layers[i].GetMultiplier(); j++)
            {
                jointsIsChecked[i].Add(false);
            }
        }

        // Only enabled and visible layers copy their child checks; for the others every joint
        // entry stays false. Each child node sets the entry of the joint index stored in its Name,
        // and joints without a child node stay false.
        for (int i = 0; i < mainForm.Layers.Count; i++)
        {
            if (mainForm.Layers[i].GetIsEnabled() && mainForm.Layers[i].GetIsVisible())
            {
                for (int j = 0; j < groupTree.Nodes[i].Nodes.Count; j++)
                {
                    jointsIsChecked[i][int.Parse(groupTree.Nodes[i].Nodes[j].Name)] = groupTree.Nodes[i].Nodes[j].Checked;
                }
            }
        }

        // Make unit force checked list
        List<int> uf = new List<int>();
        // Collects the indexes of checked strips in ascending order. With strips 1, 3 and 4
        // checked, uf holds 0, 2 and 3.
        for (int i = 0; i < seriesListView.Items.Count; i++)
        {
            if (seriesListView.Items[i].Checked)
            {
                uf.Add(seriesListView.Items[i].Index);
            }
        }
        
        // The bar advances once at the start of each strip and is reset to 0 after all files are
        // written. With three strips it shows 1, 2 and 3 of 3.
        progressBar.Maximum = uf.Count();

        // Joint sets
        List<double> data = new List<double>();
        // pd receives the loader's loadedSegments and pu its createdSegments. After the loop they
        // still hold the last strip's lists, which the allstrips writer uses.
        List<SeriesSettings> pd = new List<SeriesSettings>();
        List<SeriesSettings> pu = new List<SeriesSettings>();                       

        // Strips are processed in uf order, and everything inside this loop works on the current
        // strip's segments only.
        foreach (int currentUnitForceCaseIndex in uf)
        {
            progressBar.Value++;

            // Fresh empty lists for each strip, so the previous strip's segments are never reused.
            // They are replaced only when the loader reports, right after the call, that it is no
            // longer loading.
            pd = new List<SeriesSettings>();                
            pu = new List<SeriesSettings>();

            // The loader gets the zero-based strip index, the joint table built above, a status
            // text with the one-based strip number and the current Paths.Position, and true.
            DataImporter.StartFullLoad(currentUnitForceCaseIndex, jointsIsChecked, "Processing stripform load groups " + (currentUnitForceCaseIndex + 1) + ": " + Paths.Position + " analysis", true);
            if (!DataImporter.isLoading)
            {
                // These are DataImporter's shared fields, so they are read right after the load
                // call, before any later load replaces them.
                pd = DataImporter.loadedSegments;
                pu = DataImporter.createdSegments;

            }
    

            // Get data for each joint
            if (quantityComboBox.SelectedIndex == 0)
            {
                // Quantities 0 to 4 share one pattern. For each sample index j of pu[0]'s buffer,
                // the values of all pu segments at j go into sd and are reduced to one number by
                // the statistic named in Paths.Position. With three segments of 200 samples, sd
                // holds 3 values each time and data ends with 200 entries.
                label = ResourceStringCache.GetString(123378587);
                data = new List<double>();
                // The sample count comes from pu[0] alone, so every segment in pu must have at
                // least that many samples.
                for (int j = 0; j < pu[0].GetBuffer7().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pu.Count; k++)
                    {
                        sd.Add(pu[k].GetBuffer7()[j]);
                    }
                    // The three tests are independent. For an Average, Median or Mode position
                    // exactly one of them adds a value; for any other position nothing is added
                    // and data stays shorter than the buffer.
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                // Values are stored as text with double.ToString() under the current culture, not
                // with the fixed F5 format used in the per-strip files.
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 1)
            {
                // Same reduction as quantity 0, over GetBuffer8.
                label = ResourceStringCache.GetString(123378599);
                data = new List<double>();
                for (int j = 0; j < pu[0].GetBuffer8().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pu.Count; k++)
                    {
                        sd.Add(pu[k].GetBuffer8()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 2)
            {
                // Same reduction, over GetBuffer9.
                label = ResourceStringCache.GetString(123377743);
                data = new List<double>();
                for (int j = 0; j < pu[0].GetBuffer9().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pu.Count; k++)
                    {
                        sd.Add(pu[k].GetBuffer9()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 3)
            {
                // Same reduction, over GetBuffer10. Quantities 3 and 4 are written later against
                // the GetBuffer3 axis instead of GetBuffer2.
                label = ResourceStringCache.GetString(123377771);
                data = new List<double>();
                for (int j = 0; j < pu[0].GetBuffer10().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pu.Count; k++)
                    {
                        sd.Add(pu[k].GetBuffer10()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 4)
            {
                // Same reduction, over GetBuffer11.
                label = ResourceStringCache.GetString(123377672);
                data = new List<double>();
                for (int j = 0; j < pu[0].GetBuffer11().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pu.Count; k++)
                    {
                        sd.Add(pu[k].GetBuffer11()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 5)
            {
                // Quantity 5 divides the reduced created segments by the reduced loaded segments,
                // sample by sample, over GetBuffer10. It keeps only the samples up to and
                // including the first one whose pd[0].GetBuffer3 value exceeds 25.
                label = ResourceStringCache.GetString(123377681);
                List<double> dx = new List<double>();

                // dx reduces the loaded segments in pd. Its length and its cut-off both follow
                // pd[0].
                for (int j = 0; j < pd[0].GetBuffer10().Count; j++)
                {
                    double[] d3 = new double[pd.Count];
                    for (int k = 0; k < pd.Count; k++)
                    {
                        d3[k] = pd[k].GetBuffer10()[j];
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        dx.Add(Statistics.Mean(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        dx.Add(Statistics.Median2(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        dx.Add(Statistics.Mode2(d3.ToList()));
                    }
                    // The break comes after the value is added, so the sample that first passes 25
                    // is kept. With axis values 0, 10, 20, 30 and 40 the loop keeps indexes 0 to
                    // 3.
                    if (pd[0].GetBuffer3()[j] > 25)
                        break;
                }

                List<double> dy = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer10().Count; j++)
                {
                    // dy reduces the created segments in pu, but takes its sample count and
                    // cut-off from pd[0], so dy and dx end at the same index.
                    double[] d3 = new double[pu.Count];
                    for (int k = 0; k < pu.Count; k++)
                    {
                        d3[k] = pu[k].GetBuffer10()[j];
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        dy.Add(Statistics.Mean(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        dy.Add(Statistics.Median2(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        dy.Add(Statistics.Mode2(d3.ToList()));
                    }
                    if (pd[0].GetBuffer3()[j] > 25)
                        break;
                }

                // Replaced for each strip, so only the last strip's axis survives the loop.
                ratioAxis = new List<double>();
                data = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer10().Count; j++)
                {
                    ratioAxis.Add((double)pd[0].GetBuffer3()[j]);
                    // Takes the ratio of the created statistic to the loaded statistic at each
                    // kept sample: dy 3.0 over dx 2.0 gives 1.5.
                    data.Add(dy[j] / dx[j]);

                    // At axis values up to 0.05 the ratio is forced to 1. The float literal is
                    // widened to double for the comparison.
                    if (ratioAxis[j] <= 0.05f)
                    {
                        data[j] = 1;
                    }
                    // Same cut-off as dx and dy, so j never passes their last index.
                    if (pd[0].GetBuffer3()[j] > 25)
                        break;
                }
                //Dirty smooth
                double[] g = ArrayFactory.CreateOnes(ArrayFactory.ElementType.Double, data.Count);
                // data is combined with g, which has data.Count elements, and the result goes to
                // Smoother.Smooth with 5. The smoothed list, not the raw ratios, becomes this
                // strip's column.
                data = Geometry.ApplyWindow(data.ToArray(), g).ToList();
                data = Smoother.Smooth(data, 5);
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                // Quantity 6 reduces, for each sample j, the ratios of pu[k] over pd[k] on
                // GetBuffer7. The inner loop runs over pd.Count, so pu needs at least as many
                // segments as pd, paired by position.
                label = ResourceStringCache.GetString(123377727);
                // Calculate average 
                data = new List<double>();
                object locker = new object();
                                
                for (int j = 0; j < pd[0].GetBuffer7().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd.Count; k++)
                    {
                        lock (locker)
                        {
                            sd.Add(pu[k].GetBuffer7()[j] / pd[k].GetBuffer7()[j]);
                        }
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }

            // Write analysis csv file
            if (writeAnalysisMenuItem.Checked)
            {
                // Writes a per-strip file beside tmpFilePath. For a chosen Data 1.csv and strip
                // index 2, the file is Data 1_analysis-strip3.csv in the same folder.
                string ext = Path.GetExtension(tmpFilePath);
                string path = Path.GetDirectoryName(tmpFilePath);
                string filename = Path.GetFileNameWithoutExtension(tmpFilePath);
                StreamWriter writer = new StreamWriter(path + @"\" + filename + "_" + "analysis" + "-" + "strip" + (currentUnitForceCaseIndex + 1) + ext);
                // The first line holds the one-based strip number and the label, joined by a comma
                // in both output formats.
                writer.WriteLine("Strip " + (currentUnitForceCaseIndex + 1) + "," + label);

                //Headers
                string strHeader = string.Empty;
                // Quantities 0, 1, 2 and 6 use a Distance axis; quantities 3, 4 and 5 use a Ratio
                // axis.
                if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
                {
                    strHeader = "Distance";
                }
                else if (quantityComboBox.SelectedIndex == 3 || quantityComboBox.SelectedIndex == 4 || quantityComboBox.SelectedIndex == 5)
                {
                    strHeader = "Ratio";
                }
                else if (quantityComboBox.SelectedIndex == 6)
                {
                    strHeader = "Distance";
                }

                string strHeader1 = strHeader;
                // Adds one J column per created segment, numbered from 1. In padded form only the
                // first PadLeft has an effect, because the growing string is already longer than
                // 10. For Distance and one segment the header is two spaces, Distance, a space, J,
                // then 1 padded to ten characters.
                for (int f = 0; f < pu.Count<SeriesSettings>(); f++)
                {
                    if (filterIndex == 1)
                    {
                        strHeader1 = strHeader1 + "," + "J" + (f + 1).ToString();
                    }
                    else
                    {
                        strHeader1 = strHeader1.PadLeft(10, ' ') + " " + "J" + (f + 1).ToString().PadLeft(10, ' ');
                    }
                }
                writer.WriteLine(strHeader1);

                // Values
                if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
                {
                    // Each row takes its axis value from Layers[0].GetBuffer2 and one unreduced
                    // value per created segment at the same index, so every segment needs at least
                    // as many samples as that axis. Quantities 5 and 6 have no row branch, so
                    // their analysis files hold only the two header lines.
                    for (int d = 0; d < mainForm.Layers[0].GetBuffer2().Count; d++)
                    {
                        float di = mainForm.Layers[0].GetBuffer2()[d];
                        string strRow = di.ToString("F4");

                        for (int f1 = 0; f1 < pu.Count<SeriesSettings>(); f1++)
                        {
                            if (quantityComboBox.SelectedIndex == 0)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + pu[f1].GetBuffer7()[d].ToString("F5");
                                }
                                else
                                {
                                    // Padded rows have no separator between fields: axis 1.5 and
                                    // value 0.12345 give four spaces, 1.5000, three spaces, then
                                    // 0.12345.
                                    strRow = strRow.PadLeft(10, ' ') + pu[f1].GetBuffer7()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 1)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + pu[f1].GetBuffer8()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + pu[f1].GetBuffer8()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 2)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + pu[f1].GetBuffer9()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + pu[f1].GetBuffer9()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                        }
                        writer.WriteLine(strRow);
                    }
                }
                else if (quantityComboBox.SelectedIndex == 3)
                {
                    // Quantities 3 and 4 use Layers[0].GetBuffer3 as the row axis and write each
                    // created segment's GetBuffer10 or GetBuffer11 value.
                    for (int d = 0; d < mainForm.Layers[0].GetBuffer3().Count; d++)
                    {
                        float di = mainForm.Layers[0].GetBuffer3()[d];
                        string strRow = di.ToString("F4");
                        for (int f1 = 0; f1 < pu.Count; f1++)
                        {
                            if (filterIndex == 1)
                            {
                                strRow = strRow + "," + pu[f1].GetBuffer10()[d].ToString("F5");
                            }
                            else
                            {
                                strRow = strRow.PadLeft(10, ' ') + pu[f1].GetBuffer10()[d].ToString("F5").PadLeft(10, ' ');
                            }
                        }
                        writer.WriteLine(strRow);
                    }
                }
                else if (quantityComboBox.SelectedIndex == 4)
                {
                    for (int d = 0; d < mainForm.Layers[0].GetBuffer3().Count; d++)
                    {
                        float di = mainForm.Layers[0].GetBuffer3()[d];
                        string strRow = di.ToString("F4");
                        for (int f1 = 0; f1 < pu.Count; f1++)
                        {
                            if (filterIndex == 1)
                            {
                                strRow = strRow + "," + pu[f1].GetBuffer11()[d].ToString("F5");
                            }
                            else
                            {
                                strRow = strRow.PadLeft(10, ' ') + pu[f1].GetBuffer11()[d].ToString("F5").PadLeft(10, ' ');
                            }
                        }
                        writer.WriteLine(strRow);
                    }
                }
                // Each strip's file is closed before the next strip is loaded.
                writer.Close();
            }
        }

        // Write summary
        if (writeSummaryMenuItem.Checked)
        {
            // The summary goes to Data 1_analysis.csv for a chosen Data 1.csv. It is written once,
            // after the loop, with one column per checked strip taken from d1.
            string ext = Path.GetExtension(tmpFilePath);
            string path = Path.GetDirectoryName(tmpFilePath);
            string filename = Path.GetFileNameWithoutExtension(tmpFilePath);
            StreamWriter writer = new StreamWriter(path + @"\" + filename + "_" + "analysis" + ext);
            // Uses the label left by the last strip processed.
            writer.WriteLine(label);
            string columns = string.Empty;

            //Headers
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                columns = "Distance";
            }
            else if (quantityComboBox.SelectedIndex == 3 || quantityComboBox.SelectedIndex == 4 || quantityComboBox.SelectedIndex == 5)
            {
                columns = "Ratio";
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                columns = "Distance";
            }
            // Column headers follow uf, the same order in which d1 was filled, so header n matches
            // column n.
            foreach (int f in uf)
            {
                if (filterIndex == 1)
                {
                    columns = columns + "," + "Strip " + (f + 1);
                }
                else
                {
                    columns = columns.PadLeft(10, ' ') + "Strip " + (f + 1).ToString().PadLeft(10, ' ');
                }
            }
            writer.WriteLine(columns);

            // Values
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                // Row i reads entry i of every strip's list, so each list needs at least as many
                // entries as the axis has points.
                for (int i = 0; i < mainForm.Layers[0].GetBuffer2().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer2()[i];
                    string detail = d.ToString("F4");

                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 3)
            {
                for (int i = 0; i < mainForm.Layers[0].GetBuffer3().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer3()[i];
                    string detail = d.ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 4)
            {
                for (int i = 0; i < mainForm.Layers[0].GetBuffer3().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer3()[i];
                    string detail = d.ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 5)
            {
                // Quantity 5 rows follow ratioAxis, the last strip's cut-off axis.
                // quantityComboBox_SelectedIndexChanged unchecks and disables the summary item for
                // quantities 5 and 6.
                for (int i = 0; i < ratioAxis.Count; i++)
                {
                    string detail = ratioAxis[i].ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                // Quantity 6 rows use the GetBuffer2 axis, as quantities 0 to 2 do.
                for (int i = 0; i < mainForm.Layers[0].GetBuffer2().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer2()[i];
                    string detail = d.ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            writer.Close();
        }

        // Write all
        if (writeAllMenuItem.Checked)
        {
            string ext = Path.GetExtension(tmpFilePath);
            string path = Path.GetDirectoryName(tmpFilePath);
            string filename = Path.GetFileNameWithoutExtension(tmpFilePath);
            // pd here holds the segments of the last strip loaded in the loop above: the layers
            // with a checked joint, in layer order. Each checked top-level node f whose layer is
            // among them gives a column with that layer's own values.
            StreamWriter writer = new StreamWriter(path + @"\" + filename + "_" + "allstrips" + ext);
            // Writes to Data 1_allstrips.csv for a chosen Data 1.csv, starting with the last
            // strip's label.
            writer.WriteLine(label);
            string columns = string.Empty;

            //Headers
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                columns = "Distance";
            }
            else if (quantityComboBox.SelectedIndex == 3 || quantityComboBox.SelectedIndex == 4 || quantityComboBox.SelectedIndex == 5)
            {
                columns = "Ratio";
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                columns = "Distance";
            }
            // Adds one S column per qualifying node, numbered by node index plus one, which is
            // also the layer number. pd.Contains uses SeriesSettings equality, so a layer not
            // among the last strip's segments gets no column.
            for (int i = 0; i < groupTree.Nodes.Count; i++)
            {
                if (groupTree.Nodes[i].Checked && pd.Contains(mainForm.Layers[i]))
                {
                    if (filterIndex == 1)
                    {
                        columns = columns + "," + "S" + (groupTree.Nodes[i].Index + 1);
                    }
                    else
                    {
                        columns = columns.PadLeft(10, ' ') + " " + "S" + (groupTree.Nodes[i].Index + 1).ToString().PadLeft(10, ' ');
                    }
                }
            }
            writer.WriteLine(columns);

            // Values
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                // The row axis is pd[0].GetBuffer2. Columns carry the raw GetBuffer7 to GetBuffer9
                // values of mainForm.Layers[f], not the reduced statistics held in d1.
                for (int d = 0; d < pd[0].GetBuffer2().Count; d++)
                {
                    float di = pd[0].GetBuffer2()[d];
                    string strRow = di.ToString("F4");

                    for (int f = 0; f < groupTree.Nodes.Count; f++)
                    {
                        if (groupTree.Nodes[f].Checked && pd.Contains(mainForm.Layers[f]))
                        {
                            if (quantityComboBox.SelectedIndex == 0)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + mainForm.Layers[f].GetBuffer7()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer7()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 1)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + mainForm.Layers[f].GetBuffer8()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer8()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 2)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + mainForm.Layers[f].GetBuffer9()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer9()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                        }
                    }
                    writer.WriteLine(strRow);
                }
            }
            else if (quantityComboBox.SelectedIndex == 3)
            {
                // Quantity 3 uses Layers[0].GetBuffer3 as the axis and each qualifying layer's
                // GetBuffer10 values. Quantities 4, 5 and 6 write only the label and header lines.
                for (int d = 0; d < mainForm.Layers[0].GetBuffer3().Count; d++)
                {
                    float di = mainForm.Layers[0].GetBuffer3()[d];
                    string strRow = di.ToString("F4");
                    for (int f = 0; f < groupTree.Nodes.Count; f++)
                    {
                        if (groupTree.Nodes[f].Checked && pd.Contains(mainForm.Layers[f]))
                        {
                            if (filterIndex == 1)
                            {
                                strRow = strRow + "," + mainForm.Layers[f].GetBuffer10()[d].ToString("F5");
                            }
                            else
                            {
                                strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer10()[d].ToString("F5").PadLeft(10, ' ');
                            }
                        }
                    }
                    writer.WriteLine(strRow);
                }
            }
            writer.Close();
        }
        // Clears the bar so the next export starts again from 0 against its own Maximum.
        progressBar.Value = 0;
    }

    /// <summary>
    /// Same flow as ExportStatistics for the sample-values mode, reading GetBuffer16 to GetBuffer20
    /// instead of GetBuffer7 to GetBuffer11. Per-strip files are named with unitforce instead of
    /// strip. The summary and allstrips files use the same names as in ExportStatistics, so when
    /// both exports run, the later one replaces them.
    /// </summary>
    public void ExportSampleValues(string tmpFilePath)
    {
        // Holds one reduced column per checked strip, in uf order, for the summary.
        List<List<string>> d1 = new List<List<string>>();
        List<double> data = new List<double>();
        // The last strip's quantity branch leaves this value for the summary and allstrips
        // writers.
        string label = string.Empty;

        // Make checked lists
        // Joint variables      
        List<List<bool>> jointsIsChecked = new List<List<bool>>();
        // Layers-by-joints table, all false until the tree is read below. The loader receives a
        // table of this shape.
        for (int i = 0; i < mainForm.Layers.Count; i++)
        {
            jointsIsChecked.Add(new List<bool>());
            for (int j = 0; j < mainForm.Layers[i].GetMultiplier(); j++)
            {
                jointsIsChecked[i].Add(false);
            }
        }

        // Child checks reach the table through the joint index held in each child's Name. Other
        // layers keep every joint false, as in ExportStatistics.
        for (int i = 0; i < mainForm.Layers.Count; i++)
        {
            if (mainForm.Layers[i].GetIsEnabled() && mainForm.Layers[i].GetIsVisible())
            {
                for (int j = 0; j < groupTree.Nodes[i].Nodes.Count; j++)
                {
                    jointsIsChecked[i][int.Parse(groupTree.Nodes[i].Nodes[j].Name)] = groupTree.Nodes[i].Nodes[j].Checked;
                }
            }
        }


        // Make unit force checked list
        List<int> uf = new List<int>();
        // Collects the checked strip indexes in ascending order, for example 0, 2 and 3 when
        // strips 1, 3 and 4 are checked.
        for (int i = 0; i < seriesListView.Items.Count; i++)
        {
            if (seriesListView.Items[i].Checked)
            {
                uf.Add(seriesListView.Items[i].Index);
            }
        }
        
        // The bar advances one step per strip and is reset to 0 at the end.
        progressBar.Maximum = uf.Count();

        // Joint sets
        // Analysis
        List<SeriesSettings> pd1=new  List<SeriesSettings>();
        // pd holds createdSegments and pd1 loadedSegments, the reverse of the pu and pd naming in
        // ExportStatistics. After the loop both still hold the last strip's lists.
        List<SeriesSettings> pd = new List<SeriesSettings>();

        foreach (int currentUnitForceCaseIndex in uf)
        {
            progressBar.Value++;

            // Reset for each strip, and replaced only when DataImporter.isLoading is false after
            // the load call.
            pd1 = new List<SeriesSettings>();
            pd = new List<SeriesSettings>();
            // Same loader call and status text as in ExportStatistics.
            DataImporter.StartFullLoad(currentUnitForceCaseIndex, jointsIsChecked, "Processing stripform load groups " + (currentUnitForceCaseIndex + 1) + ": " + Paths.Position + " analysis", true);
            if (!DataImporter.isLoading)
            {
                // Read straight after the call, while DataImporter's shared fields still hold this
                // strip's results.
                pd1 = DataImporter.loadedSegments;
                pd = DataImporter.createdSegments;

            }
                        
            // Get data for each joint
            if (quantityComboBox.SelectedIndex == 0)
            {
                // Quantities 0 to 4 reduce GetBuffer16 to GetBuffer20 of the created segments, per
                // sample, with the Paths.Position statistic. The sample count comes from pd[0].
                label = ResourceStringCache.GetString(123377824);
                data = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer16().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd.Count; k++)
                    {
                        sd.Add(pd[k].GetBuffer16()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 1)
            {
                // Same reduction, over GetBuffer17.
                label = ResourceStringCache.GetString(123377996);
                data = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer17().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd.Count; k++)
                    {
                        sd.Add(pd[k].GetBuffer17()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 2)
            {
                // Same reduction, over GetBuffer18.
                label = ResourceStringCache.GetString(123378004);
                data = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer18().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd.Count; k++)
                    {
                        sd.Add(pd[k].GetBuffer18()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 3)
            {
                // Same reduction, over GetBuffer19. It is later written against the GetBuffer3
                // axis.
                label = ResourceStringCache.GetString(123378032);
                data = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer19().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd.Count; k++)
                    {
                        sd.Add(pd[k].GetBuffer19()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 4)
            {
                // Same reduction, over GetBuffer20.
                label = ResourceStringCache.GetString(123377941);
                data = new List<double>();
                for (int j = 0; j < pd[0].GetBuffer20().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd.Count; k++)
                    {
                        sd.Add(pd[k].GetBuffer20()[j]);
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 5)
            {
                // Quantity 5 is the ratio of the reduced created values (dy) to the reduced loaded
                // values (dx) of GetBuffer19. pd1[0]'s GetBuffer3 axis stops it after the first
                // value above 25 and forces the ratio to 1 at or below 0.05.
                label = ResourceStringCache.GetString(123377982);
                List<double> dx = new List<double>();
                for (int j = 0; j < pd1[0].GetBuffer19().Count; j++)
                {
                    double[] d3 = new double[pd1.Count];
                    for (int k = 0; k < pd1.Count; k++)
                    {
                        d3[k] = pd1[k].GetBuffer19()[j];
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        dx.Add(Statistics.Mean(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        dx.Add(Statistics.Median2(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        dx.Add(Statistics.Mode2(d3.ToList()));
                    }
                    // The break comes after the value is added, so the first sample past 25 is
                    // kept.
                    if (pd1[0].GetBuffer3()[j] > 25)
                        break;
                }

                List<double> dy = new List<double>();
                for (int j = 0; j < pd1[0].GetBuffer19().Count; j++)
                {
                    // dy takes its count and cut-off from pd1[0], so dx and dy end together.
                    double[] d3 = new double[pd.Count];
                    for (int k = 0; k < pd.Count; k++)
                    {
                        d3[k] = pd[k].GetBuffer19()[j];
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        dy.Add(Statistics.Mean(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        dy.Add(Statistics.Median2(d3.ToList()));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        dy.Add(Statistics.Mode2(d3.ToList()));
                    }
                    if (pd1[0].GetBuffer3()[j] > 25)
                        break;
                }

                // Replaced for each strip, so the summary uses the last strip's axis.
                ratioAxis = new List<double>();
                data = new List<double>();
                for (int j = 0; j < pd1[0].GetBuffer19().Count; j++)
                {
                    ratioAxis.Add((double)pd1[0].GetBuffer3()[j]);
                    // dy 4.0 over dx 2.0 gives 2.0; axis values up to 0.05 replace it with 1.
                    data.Add(dy[j] / dx[j]);

                    if (ratioAxis[j] <= 0.05f)
                    {
                        data[j] = 1;
                    }
                    if (pd1[0].GetBuffer3()[j] > 25)
                        break;
                }
                //Dirty smooth
                double[] g = ArrayFactory.CreateOnes(ArrayFactory.ElementType.Double, data.Count);
                // Smoothed as in ExportStatistics before being stored as this strip's column.
                data = Geometry.ApplyWindow(data.ToArray(), g).ToList();
                data = Smoother.Smooth(data, 5);
                d1.Add(data.Select(value => value.ToString()).ToList());
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                // Quantity 6 takes, per sample, the reduced ratio of created over loaded
                // GetBuffer16 values. pd1.Count decides how many pairs are used.
                label = ResourceStringCache.GetString(123378116);
                // Calculate average data 
                data = new List<double>();
                object locker = new object();

                for (int j = 0; j < pd1[0].GetBuffer16().Count; j++)
                {
                    List<double> sd = new List<double>();
                    for (int k = 0; k < pd1.Count; k++)
                    {
                        lock (locker)
                        {
                            sd.Add(pd[k].GetBuffer16()[j] / pd1[k].GetBuffer16()[j]);
                        }
                    }
                    if (Paths.Position == Statistics.position.Average)
                    {
                        data.Add(Statistics.Mean(sd));
                    }
                    if (Paths.Position == Statistics.position.Median)
                    {
                        data.Add(Statistics.Median2(sd));
                    }
                    if (Paths.Position == Statistics.position.Mode)
                    {
                        data.Add(Statistics.Mode2(sd));
                    }
                }
                d1.Add(data.Select(value => value.ToString()).ToList());
            }

            // Write analysis csv file
            if (writeAnalysisMenuItem.Checked)
            {
                string ext = Path.GetExtension(tmpFilePath);
                string path = Path.GetDirectoryName(tmpFilePath);
                string filename = Path.GetFileNameWithoutExtension(tmpFilePath);
                // The name uses unitforce plus the one-based strip number, for example Data
                // 1_analysis-unitforce3.csv for strip index 2, while the first line still says
                // Strip.
                StreamWriter writer = new StreamWriter(path + @"\" + filename + "_" + "analysis" + "-" + "unitforce" + (currentUnitForceCaseIndex + 1) + ext);
                writer.WriteLine("Strip " + (currentUnitForceCaseIndex + 1) + "," + label);

                //Headers
                string strHeader = string.Empty;
                // Distance for quantities 0, 1, 2 and 6; Ratio for 3, 4 and 5.
                if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
                {
                    strHeader = "Distance";
                }
                else if (quantityComboBox.SelectedIndex == 3 || quantityComboBox.SelectedIndex == 4 || quantityComboBox.SelectedIndex == 5)
                {
                    strHeader = "Ratio";
                }
                else if (quantityComboBox.SelectedIndex == 6)
                {
                    strHeader = "Distance";
                }

                string strHeader1 = strHeader;
                // One J column per created segment in pd.
                for (int f = 0; f < pd.Count<SeriesSettings>(); f++)
                {
                    if (filterIndex == 1)
                    {
                        strHeader1 = strHeader1 + "," + "J" + (f + 1).ToString();
                    }
                    else
                    {
                        strHeader1 = strHeader1.PadLeft(10, ' ') + " " + "J" + (f + 1).ToString().PadLeft(10, ' ');
                    }
                }
                writer.WriteLine(strHeader1);

                // Values
                if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
                {
                    // Rows use the Layers[0].GetBuffer2 axis with one raw created-segment value
                    // per column. Quantities 5 and 6 get only header lines.
                    for (int d = 0; d < mainForm.Layers[0].GetBuffer2().Count; d++)
                    {
                        float di = mainForm.Layers[0].GetBuffer2()[d];
                        string strRow = di.ToString("F4");

                        for (int f1 = 0; f1 < pd.Count<SeriesSettings>(); f1++)
                        {
                            if (quantityComboBox.SelectedIndex == 0)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + pd[f1].GetBuffer16()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + pd[f1].GetBuffer16()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 1)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + pd[f1].GetBuffer17()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + pd[f1].GetBuffer17()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 2)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + pd[f1].GetBuffer18()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + pd[f1].GetBuffer18()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                        }
                        writer.WriteLine(strRow);
                    }
                }
                else if (quantityComboBox.SelectedIndex == 3)
                {
                    // Uses the GetBuffer3 axis, with GetBuffer19 for quantity 3 and GetBuffer20
                    // for quantity 4.
                    for (int d = 0; d < mainForm.Layers[0].GetBuffer3().Count; d++)
                    {
                        float di = mainForm.Layers[0].GetBuffer3()[d];
                        string strRow = di.ToString("F4");
                        for (int f1 = 0; f1 < pd.Count; f1++)
                        {
                            if (filterIndex == 1)
                            {
                                strRow = strRow + "," + pd[f1].GetBuffer19()[d].ToString("F5");
                            }
                            else
                            {
                                strRow = strRow.PadLeft(10, ' ') + pd[f1].GetBuffer19()[d].ToString("F5").PadLeft(10, ' ');
                            }
                        }
                        writer.WriteLine(strRow);
                    }
                }
                else if (quantityComboBox.SelectedIndex == 4)
                {
                    for (int d = 0; d < mainForm.Layers[0].GetBuffer3().Count; d++)
                    {
                        float di = mainForm.Layers[0].GetBuffer3()[d];
                        string strRow = di.ToString("F4");
                        for (int f1 = 0; f1 < pd.Count; f1++)
                        {
                            if (filterIndex == 1)
                            {
                                strRow = strRow + "," + pd[f1].GetBuffer20()[d].ToString("F5");
                            }
                            else
                            {
                                strRow = strRow.PadLeft(10, ' ') + pd[f1].GetBuffer20()[d].ToString("F5").PadLeft(10, ' ');
                            }
                        }
                        writer.WriteLine(strRow);
                    }
                }
                writer.Close();
            }
        }

        // Write summary
        if (writeSummaryMenuItem.Checked)
        {
            string ext = Path.GetExtension(tmpFilePath);
            string path = Path.GetDirectoryName(tmpFilePath);
            string filename = Path.GetFileNameWithoutExtension(tmpFilePath);
            // Same summary file name as ExportStatistics: Data 1_analysis.csv for a chosen Data
            // 1.csv.
            StreamWriter writer = new StreamWriter(path + @"\" + filename + "_" + "analysis" + ext);
            writer.WriteLine(label);
            string columns = string.Empty;

            //Headers
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                columns = "Distance";
            }
            else if (quantityComboBox.SelectedIndex == 3 || quantityComboBox.SelectedIndex == 4 || quantityComboBox.SelectedIndex == 5)
            {
                columns = "Ratio";
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                columns = "Distance";
            }
            // Headers follow uf, the order in which d1 was filled.
            foreach (int f in uf)
            {
                if (filterIndex == 1)
                {
                    columns = columns + "," + "Strip " + (f + 1);
                }
                else
                {
                    columns = columns.PadLeft(10, ' ') + "Strip " + (f + 1).ToString().PadLeft(10, ' ');
                }
            }
            writer.WriteLine(columns);


            // Values
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                // Each row holds entry i of every strip's column.
                for (int i = 0; i < mainForm.Layers[0].GetBuffer2().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer2()[i];
                    string detail = d.ToString("F4");

                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 3)
            {
                for (int i = 0; i < mainForm.Layers[0].GetBuffer3().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer3()[i];
                    string detail = d.ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 4)
            {
                for (int i = 0; i < mainForm.Layers[0].GetBuffer3().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer3()[i];
                    string detail = d.ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 5)
            {
                // The row axis is the last strip's ratioAxis.
                for (int i = 0; i < ratioAxis.Count; i++)
                {
                    string detail = ratioAxis[i].ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                for (int i = 0; i < mainForm.Layers[0].GetBuffer2().Count; i++)
                {
                    float d = mainForm.Layers[0].GetBuffer2()[i];
                    string detail = d.ToString("F4");
                    for (int j = 0; j < d1.Count; j++)
                    {
                        if (filterIndex == 1)
                        {
                            detail = detail + "," + d1[j][i];
                        }
                        else
                        {
                            detail = detail.PadLeft(10, ' ') + d1[j][i].PadLeft(10, ' ');
                        }
                    }
                    writer.WriteLine(detail);
                }
            }
            writer.Close();
        }

        // Write all
        if (writeAllMenuItem.Checked)
        {
            string ext = Path.GetExtension(tmpFilePath);
            string path = Path.GetDirectoryName(tmpFilePath);
            string filename = Path.GetFileNameWithoutExtension(tmpFilePath);
            // Same allstrips name as ExportStatistics. Columns come from layers found in pd1, the
            // last strip's loaded segments.
            StreamWriter writer = new StreamWriter(path + @"\" + filename + "_" + "allstrips" + ext);
            writer.WriteLine(label);
            string columns = string.Empty;

            //Headers
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                columns = "Distance";
            }
            else if (quantityComboBox.SelectedIndex == 3 || quantityComboBox.SelectedIndex == 4 || quantityComboBox.SelectedIndex == 5)
            {
                columns = "Ratio";
            }
            else if (quantityComboBox.SelectedIndex == 6)
            {
                columns = "Distance";
            }
            // Adds S plus node index plus one for each checked node whose layer is in pd1.
            for (int i = 0; i < groupTree.Nodes.Count; i++)
            {
                if (groupTree.Nodes[i].Checked && pd1.Contains(mainForm.Layers[i]))
                {
                    if (filterIndex == 1)
                    {
                        columns = columns + "," + "S" + (groupTree.Nodes[i].Index + 1);
                    }
                    else
                    {
                        columns = columns.PadLeft(10, ' ') + " " + "S" + (groupTree.Nodes[i].Index + 1).ToString().PadLeft(10, ' ');
                    }
                }
            }
            writer.WriteLine(columns);

            // Values
            if (quantityComboBox.SelectedIndex == 0 || quantityComboBox.SelectedIndex == 1 || quantityComboBox.SelectedIndex == 2)
            {
                // Row axis from pd1[0], the first loaded segment of the last strip loaded. Each
                // checked node f whose layer is in pd1 gives that layer's column.
                for (int d = 0; d < pd1[0].GetBuffer2().Count; d++)
                {
                    float di = pd1[0].GetBuffer2()[d];
                    string strRow = di.ToString("F4");

                    for (int f = 0; f < groupTree.Nodes.Count; f++)
                    {
                        if (groupTree.Nodes[f].Checked && pd1.Contains(mainForm.Layers[f]))
                        {
                            if (quantityComboBox.SelectedIndex == 0)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + mainForm.Layers[f].GetBuffer16()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer16()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 1)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + mainForm.Layers[f].GetBuffer17()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer17()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                            else if (quantityComboBox.SelectedIndex == 2)
                            {
                                if (filterIndex == 1)
                                {
                                    strRow = strRow + "," + mainForm.Layers[f].GetBuffer18()[d].ToString("F5");
                                }
                                else
                                {
                                    strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer18()[d].ToString("F5").PadLeft(10, ' ');
                                }
                            }
                        }
                    }
                    writer.WriteLine(strRow);
                }
            }
            else if (quantityComboBox.SelectedIndex == 3)
            {
                // Quantity 3 uses Layers[0].GetBuffer3 as the axis and each qualifying layer's
                // GetBuffer19 values. Quantities 4, 5 and 6 write only header lines.
                for (int d = 0; d < mainForm.Layers[0].GetBuffer3().Count; d++)
                {
                    float di = mainForm.Layers[0].GetBuffer3()[d];
                    string strRow = di.ToString("F4");
                    for (int f = 0; f < groupTree.Nodes.Count; f++)
                    {
                        if (groupTree.Nodes[f].Checked && pd1.Contains(mainForm.Layers[f]))
                        {
                            if (filterIndex == 1)
                            {
                                strRow = strRow + "," + mainForm.Layers[f].GetBuffer19()[d].ToString("F5");
                            }
                            else
                            {
                                strRow = strRow.PadLeft(10, ' ') + mainForm.Layers[f].GetBuffer19()[d].ToString("F5").PadLeft(10, ' ');
                            }
                        }
                    }
                    writer.WriteLine(strRow);
                }
            }
            writer.Close();
        }
        // Resets the bar for the next export.
        progressBar.Value = 0;
    }

    /// <summary>
    /// Keeps the joint checks and the Save item in step with the group checks.
    /// </summary>
    private void groupTree_AfterCheck(object sender, TreeViewEventArgs e)
    {
        // Only a top-level check cascades, giving all its children its state. Each child
        // assignment raises AfterCheck again; those nested calls skip the cascade because the
        // child has a parent, but they do recompute Save. Checking a child never changes its
        // parent.
        if (e.Node.Parent == null)
        {
            foreach (TreeNode tn in e.Node.Nodes)
            {
                tn.Checked = e.Node.Checked;
            }
        }

        // Save is enabled when at least one top-level group and at least one strip are checked;
        // checked children alone do not count. seriesListView_ItemChecked writes the same flag by
        // the same rule.
        saveMenuItem.Enabled = false;
        foreach (TreeNode tn in groupTree.Nodes)
        {
            if (tn.Checked && seriesListView.CheckedItems.Count > 0)
            {
                saveMenuItem.Enabled = true;
                break;
            }
        }
    }

    private void seriesListView_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
        // Save is enabled when at least one strip and at least one top-level group are checked.
        // groupTree_AfterCheck writes the same flag by the same rule.
        saveMenuItem.Enabled = false;
        for (int i = 0; i < seriesListView.Items.Count; i++)
        {
            // Any() scans the top-level nodes again for each checked strip until the first match.
            // Child checks are ignored.
            if (seriesListView.Items[i].Checked && groupTree.Nodes.Cast<TreeNode>().Any(tn => tn.Checked))
            {
                saveMenuItem.Enabled = true;
                break;
            }
        }
    }

    /// <summary>
    /// Indexes 5 and 6 uncheck and disable the summary item. Any other index checks and enables it
    /// again, overriding an earlier manual uncheck.
    /// </summary>
    private void quantityComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (quantityComboBox.SelectedIndex == 5 || quantityComboBox.SelectedIndex == 6)
        {
            writeSummaryMenuItem.Checked = false;
            writeSummaryMenuItem.Enabled = false;
        }
        else
        {
            writeSummaryMenuItem.Checked = true;
            writeSummaryMenuItem.Enabled = true;
        }
    }

    // Check whether the file is in use
    private bool IsFileInUse(string path)
    {
        // Tries to open an existing file for reading with no sharing. An IOException, as when
        // another process holds the file, counts as in use. A missing file counts as free, and
        // exceptions other than IOException reach the caller.
        if (File.Exists(path))
        {
            System.IO.FileInfo file = new System.IO.FileInfo(path);
            try
            {
                // The stream is closed at once, so the check leaves no handle open.
                using (System.IO.FileStream stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (System.IO.IOException)
            {
                return true;
            }
        }
        return false;
    }

    // Save file
    private void saveMenuItem_Click(object sender, EventArgs e)
    {
        // The dialog starts in a folder read from ResourceStringCache, offers one CSV filter and
        // suggests a default name. RestoreDirectory puts the working folder back after the dialog
        // closes.
        saveFileDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
        saveFileDialog.Filter = "CSV file (Comma delimited)|*.csv";
        saveFileDialog.RestoreDirectory = true;
        saveFileDialog.FileName = "Data 1";

        if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Only the chosen path is checked. The analysis, summary and allstrips files derived
            // from it are opened later by the exports.
            if (!IsFileInUse(saveFileDialog.FileName))
            {
                // Stored before either export runs, since both read it for every line they write.
                filterIndex = saveFileDialog.FilterIndex;

                // Save 
                if (mainForm.GraphView?.xModeItem.Checked == true)
                    ExportStatistics(saveFileDialog.FileName);
                if (mainForm.GraphView?.yModeItem.Checked == true)
                    ExportSampleValues(saveFileDialog.FileName);
            }
            else
            {
                // Nothing is exported when the file cannot be opened exclusively.
                MessageBox.Show("File is already open.", Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
    }

    /// <summary>
    /// When disposing, releases the designer container's components, then lets Form release the
    /// rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls, and wires Load, AfterCheck, ItemChecked,
    /// SelectedIndexChanged and the Save item's Click to this class's handlers. The seven quantity
    /// items are added in the order whose indexes 0 to 6 the exports branch on. The three option
    /// items start checked and toggle on click. The list group made here is removed again by
    /// ExportDialog_Load.
    /// </summary>
    private void InitializeComponent()
    {
        ListViewGroup listViewGroup1 = new ListViewGroup(string.Empty, HorizontalAlignment.Right);
        this.progressBar = new ProgressBar();
        this.menuStrip = new MenuStrip();
        this.fileMenuItem = new ToolStripMenuItem();
        this.saveMenuItem = new ToolStripMenuItem();
        this.extraMenuItem = new ToolStripMenuItem();
        this.optionsMenuItem = new ToolStripMenuItem();
        this.writeAllMenuItem = new ToolStripMenuItem();
        this.optionsSeparator = new ToolStripSeparator();
        this.writeSummaryMenuItem = new ToolStripMenuItem();
        this.writeAnalysisMenuItem = new ToolStripMenuItem();
        this.quantityComboBox = new ComboBox();
        this.saveFileDialog = new SaveFileDialog();
        this.seriesListView = new ListView();
        this.seriesColumnHeader = new ColumnHeader();
        this.groupTree = new TreeView();
        this.menuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // progressBar
        // 
        this.progressBar.Location = new Point(199, 279);
        this.progressBar.Name = ResourceStringCache.GetString(123378055);
        this.progressBar.Size = new Size(123, 10);
        this.progressBar.TabIndex = 199;
        // 
        // menuStrip
        // 
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.optionsMenuItem });
        this.menuStrip.Location = new Point(0, 0);
        this.menuStrip.Name = ResourceStringCache.GetString(123375181);
        this.menuStrip.RenderMode = ToolStripRenderMode.System;
        this.menuStrip.Size = new Size(334, 24);
        this.menuStrip.TabIndex = 198;
        this.menuStrip.Text = ResourceStringCache.GetString(123375181);
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.saveMenuItem, this.extraMenuItem });
        this.fileMenuItem.Name = ResourceStringCache.GetString(123378068);
        this.fileMenuItem.Size = new Size(37, 20);
        this.fileMenuItem.Text = ResourceStringCache.GetString(123378111);
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Name = ResourceStringCache.GetString(123378100);
        this.saveMenuItem.Size = new Size(180, 22);
        this.saveMenuItem.Text = ResourceStringCache.GetString(123397721);
        this.saveMenuItem.Click += new EventHandler(this.saveMenuItem_Click);
        // 
        // extraMenuItem
        // 
        this.extraMenuItem.Name = ResourceStringCache.GetString(123397743);
        this.extraMenuItem.Size = new Size(180, 22);
        this.extraMenuItem.Text = ResourceStringCache.GetString(123397746);
        // 
        // optionsMenuItem
        // 
        this.optionsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.writeAllMenuItem, this.optionsSeparator, this.writeSummaryMenuItem, this.writeAnalysisMenuItem });
        this.optionsMenuItem.Name = ResourceStringCache.GetString(123397647);
        this.optionsMenuItem.Size = new Size(50, 20);
        this.optionsMenuItem.Text = ResourceStringCache.GetString(123397673);
        // 
        // writeAllMenuItem
        // 
        this.writeAllMenuItem.Checked = true;
        this.writeAllMenuItem.CheckOnClick = true;
        this.writeAllMenuItem.CheckState = CheckState.Checked;
        this.writeAllMenuItem.Name = ResourceStringCache.GetString(123397668);
        this.writeAllMenuItem.Size = new Size(180, 22);
        this.writeAllMenuItem.Text = ResourceStringCache.GetString(123374263);
        // 
        // optionsSeparator
        // 
        this.optionsSeparator.Name = ResourceStringCache.GetString(123375341);
        this.optionsSeparator.Size = new Size(177, 6);
        // 
        // writeSummaryMenuItem
        // 
        this.writeSummaryMenuItem.Checked = true;
        this.writeSummaryMenuItem.CheckOnClick = true;
        this.writeSummaryMenuItem.CheckState = CheckState.Checked;
        this.writeSummaryMenuItem.Name = ResourceStringCache.GetString(123397832);
        this.writeSummaryMenuItem.Size = new Size(180, 22);
        this.writeSummaryMenuItem.Text = ResourceStringCache.GetString(123397842);
        // 
        // writeAnalysisMenuItem
        // 
        this.writeAnalysisMenuItem.Checked = true;
        this.writeAnalysisMenuItem.CheckOnClick = true;
        this.writeAnalysisMenuItem.CheckState = CheckState.Checked;
        this.writeAnalysisMenuItem.Name = ResourceStringCache.GetString(123397860);
        this.writeAnalysisMenuItem.Size = new Size(180, 22);
        this.writeAnalysisMenuItem.Text = ResourceStringCache.GetString(123397761);
        // 
        // quantityComboBox
        // 
        this.quantityComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.quantityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.quantityComboBox.FormattingEnabled = true;
        this.quantityComboBox.Items.AddRange(new object[] {
            ResourceStringCache.GetString(123397806),
            ResourceStringCache.GetString(123397812),
            ResourceStringCache.GetString(123397982),
            ResourceStringCache.GetString(123397988),
            ResourceStringCache.GetString(123397915),
            ResourceStringCache.GetString(123397934),
            ResourceStringCache.GetString(123397942)});
        this.quantityComboBox.Location = new Point(12, 268);
        this.quantityComboBox.Name = ResourceStringCache.GetString(123398105);
        this.quantityComboBox.Size = new Size(175, 21);
        this.quantityComboBox.TabIndex = 197;
        this.quantityComboBox.SelectedIndexChanged += new EventHandler(this.quantityComboBox_SelectedIndexChanged);
        // 
        // seriesListView
        // 
        this.seriesListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.seriesListView.CheckBoxes = true;
        this.seriesListView.Columns.AddRange(new ColumnHeader[] { this.seriesColumnHeader });
        listViewGroup1.Header = string.Empty;
        listViewGroup1.HeaderAlignment = HorizontalAlignment.Right;
        listViewGroup1.Name = "Strip";
        this.seriesListView.Groups.AddRange(new ListViewGroup[] { listViewGroup1 });
        this.seriesListView.HeaderStyle = ColumnHeaderStyle.None;
        this.seriesListView.HideSelection = false;
        this.seriesListView.LabelWrap = false;
        this.seriesListView.Location = new Point(199, 36);
        this.seriesListView.MultiSelect = false;
        this.seriesListView.Name = ResourceStringCache.GetString(123398121);
        this.seriesListView.Size = new Size(123, 237);
        this.seriesListView.TabIndex = 201;
        this.seriesListView.UseCompatibleStateImageBehavior = false;
        this.seriesListView.View = View.Details;
        this.seriesListView.ItemChecked += new ItemCheckedEventHandler(this.seriesListView_ItemChecked);
        // 
        // seriesColumnHeader
        // 
        this.seriesColumnHeader.Text = string.Empty;
        this.seriesColumnHeader.Width = 75;
        // 
        // groupTree
        // 
        this.groupTree.CheckBoxes = true;
        this.groupTree.Location = new Point(12, 36);
        this.groupTree.Name = ResourceStringCache.GetString(123398140);
        this.groupTree.Size = new Size(175, 218);
        this.groupTree.TabIndex = 200;
        this.groupTree.AfterCheck += new TreeViewEventHandler(this.groupTree_AfterCheck);
        // 
        // ExportDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(334, 301);
        this.Controls.Add(this.seriesListView);
        this.Controls.Add(this.groupTree);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.menuStrip);
        this.Controls.Add(this.quantityComboBox);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStringCache.GetString(123398028);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStringCache.GetString(123398062);
        this.Load += new EventHandler(this.ExportDialog_Load);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
