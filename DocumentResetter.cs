/*
 * Resets the editor to an empty document in one static call. It deletes and recreates a fixed set
 * of folders under the work folder and adds one empty file. It then puts the MainForm held in
 * Editor back to its starting state: display toggles, title, model data, status text, data lists,
 * chart and tabs are cleared or set to fixed values, and a few default entries are added back.
 * Editor must be assigned before ResetDocument runs, since every step after the folder work goes
 * through it.
 */
using System;
using System.Drawing;
using System.IO;

internal sealed class DocumentResetter
{
  /// <summary>
  /// The form that ResetDocument rewrites. Being static, it is shared by all callers; if it is
  /// still null, the method throws a NullReferenceException at the first toggle, after the folders
  /// have already been rebuilt.
  /// </summary>
  public static MainForm Editor;

  public DocumentResetter()
  {
  }

    /// <summary>
    /// Steps run in order: folders, then form and model fields, then repaint requests, then list
    /// resets and tab pruning. An IO exception from Delete, CreateDirectory or File.Create stops
    /// the method there, so none of the later form state is reset.
    /// </summary>
    public static void ResetDocument()
    {
        // Each folder is deleted only if present, because Directory.Delete throws
        // DirectoryNotFoundException on a missing path; the true flag also removes its files and
        // subfolders. Paths are joined by plain concatenation, so the separator has to come from
        // the work folder or the table strings.
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text01))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text01, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text02))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text02, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text03))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text03, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text06))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text06, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text04))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text04, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text05))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text05, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text09))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text09, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text08))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text08, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text10))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text10, true);
        }
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text11))
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text11, true);
        }
        // Recreating only after every deletion leaves the same folders in place, now empty;
        // CreateDirectory makes any missing parent folders and does nothing for one that already
        // exists.
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text01);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text02);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text03);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text06);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text04);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text05);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text09);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text08);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text10);
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text11);
        // File.Create returns an open FileStream, and Dispose closes it at once so the new empty
        // file is not left locked. Its folder must exist first, which the CreateDirectory calls
        // above ensure.
        System.IO.File.Create(Paths.GetWorkFolder() + StringTable.Text08 + "nest.cbr").Dispose();
        // Of the eight toggles set here, only ShowModelItem ends checked.
        DocumentResetter.Editor.ShowNodeNumbersItem.Checked = false;
        DocumentResetter.Editor.ShowZoneNumbersItem.Checked = false;
        DocumentResetter.Editor.ShowModelItem.Checked = true;
        DocumentResetter.Editor.ShowRegionItem.Checked = false;
        DocumentResetter.Editor.ShowMarkItem.Checked = false;
        DocumentResetter.Editor.ShowFixItem.Checked = false;
        DocumentResetter.Editor.ShowOutputNumbersItem.Checked = false;
        DocumentResetter.Editor.PolylineModeItem.Checked = false;
        DocumentResetter.Editor.Text = DocumentResetter.Editor.BaseTitle;
        // The stamp is the current local time, written in the current culture's text format.
        DocumentResetter.Editor.LastActionStamp = DateTime.Now.ToString();
        Paths.SetProjectFile(null);
        // Numbers go to zero and each collection is replaced by a new empty one rather than
        // cleared, so code still holding a reference to an old list keeps its old contents.
        DocumentResetter.Editor.ModelData.Width = 0;
        DocumentResetter.Editor.ModelData.Padding = 0;
        DocumentResetter.Editor.ModelData.Height = 0;
        DocumentResetter.Editor.ModelData.LeftMargin = 0;
        DocumentResetter.Editor.ModelData.RightMargin = 0;
        DocumentResetter.Editor.ModelData.TopMargin = 0;
        DocumentResetter.Editor.ModelData.BottomMargin = 0;
        DocumentResetter.Editor.ModelData.TickCount = 0;
        DocumentResetter.Editor.ModelData.Nodes = new System.Collections.Generic.List<Element>();
        DocumentResetter.Editor.ModelData.Edges = new System.Collections.Generic.List<Cell>();
        DocumentResetter.Editor.ModelData.UniquePoints = new System.Collections.Generic.HashSet<PointF>();
        // Zero-length arrays rather than null, so loops over them run no times and Length reads 0
        // without a null check.
        DocumentResetter.Editor.ModelData.NodesByLayer = new System.Collections.Generic.List<Element>[0];
        DocumentResetter.Editor.ModelData.EdgesByLayer = new System.Collections.Generic.List<Cell>[0];
        DocumentResetter.Editor.ModelData.Cells = new Cell2[0][];
        DocumentResetter.Editor.ModelData.Markers = new GridNode[0][];
        DocumentResetter.Editor.ModelData.Coefficients = new float[0];
        DocumentResetter.Editor.ModelData.Minimum = 0f;
        DocumentResetter.Editor.ModelData.XScale = 0f;
        DocumentResetter.Editor.ModelData.Maximum = 0f;
        DocumentResetter.Editor.ModelData.YScale = 0f;
        DocumentResetter.Editor.ModelData.PendingEdges = new System.Collections.Generic.List<Cell>();
        DocumentResetter.Editor.ModelData.Curves = new System.Collections.Generic.List<MeshNode>();
        DocumentResetter.Editor.ModelData.Regions = new System.Collections.Generic.List<AnalysisResult>();
        DocumentResetter.Editor.ModelData.Connections = new System.Collections.Generic.List<Cell>();
        DocumentResetter.Editor.ModelData.Annotations = new System.Collections.Generic.List<Line>();
        DocumentResetter.Editor.ModelData.Kind = ChartData.PlotMode.Zero;
        DocumentResetter.Editor.ModelData.FontFamily = "Decimal";
        DocumentResetter.Editor.ModelData.Labels = new System.Collections.Generic.List<string>();
        DocumentResetter.Editor.StatusCoordinatesLabel.Text = "0";
        DocumentResetter.Editor.StatusModeLabel.Text = "0";
        DocumentResetter.Editor.StatusFieldOne.Text = "0";
        DocumentResetter.Editor.StatusFieldTwo.Text = "0";
        DocumentResetter.Editor.StatusFieldThree.Text = "0";
        // Weight goes back to the value held in Paths.Tolerance, not to zero.
        DocumentResetter.Editor.ModelData.Weight = Paths.Tolerance;
        DocumentResetter.Editor.YValues = new System.Collections.Generic.List<float>();
        DocumentResetter.Editor.ZValues = new System.Collections.Generic.List<float>();
        DocumentResetter.Editor.StepIndices = new System.Collections.Generic.List<int>();
        DocumentResetter.Editor.ColumnIndices = new System.Collections.Generic.List<int>();
        DocumentResetter.Editor.XValues = new System.Collections.Generic.List<float>();
        DocumentResetter.Editor.ChartSeries = new System.Collections.Generic.List<Catalog>();
        // Invalidate only queues a repaint, so painting happens after this method returns and
        // already sees the lists reset below.
        DocumentResetter.Editor.Canvas.Invalidate();
        DocumentResetter.Editor.InfoPanel.canvasBox.Invalidate();
        DocumentResetter.Editor.SeenIds = new System.Collections.Generic.HashSet<int>();
        DocumentResetter.Editor.PointsBuffer = new System.Collections.Generic.List<PointF>();
        DocumentResetter.Editor.LoadedSections = new System.Collections.Generic.List<Shape>();
        DocumentResetter.Editor.SelectionPoints = new System.Collections.Generic.List<PointF>();
        DocumentResetter.Editor.ExtraSections = new System.Collections.Generic.List<Shape>();
        DocumentResetter.Editor.ExtraSegments = new System.Collections.Generic.List<Triangle>();
        DocumentResetter.Editor.Layers = new System.Collections.Generic.List<SeriesSettings>();
        DocumentResetter.Editor.ReportItems = new System.Collections.Generic.List<StochasticVariable>();
        // These two lists restart with default entries rather than empty: one item from
        // CreateDefault, then two markers, one captioned Length (mm) and one from
        // CreateSeriesPairA.
        DocumentResetter.Editor.ReportItems.Add(StochasticVariable.CreateDefault());
        DocumentResetter.Editor.Markers = new System.Collections.Generic.List<SoilCurve>();
        DocumentResetter.Editor.Markers.Add(new SoilCurve("Length (mm)"));
        DocumentResetter.Editor.Markers.Add(CurveCatalog.CreateSeriesPairA());
        DocumentResetter.Editor.CurveGroups = new System.Collections.Generic.List<System.Collections.Generic.List<CellValue>>();
        DocumentResetter.Editor.TabGroups = new System.Collections.Generic.List<System.Collections.Generic.List<Catalog>>();
        // Called only after the editor's lists above are replaced, so anything it reads from the
        // editor is already in its reset state.
        DisplayPresets.BuildLayerList(DocumentResetter.Editor);
        DocumentResetter.Editor.ViewPresets = new System.Collections.Generic.List<ModelPart>();
        // Unlike the lists above, the submenu's existing item collection is emptied in place.
        DocumentResetter.Editor.ChartContextSubmenu.DropDownItems.Clear();
        // Static lists on other classes keep their values from one document to the next, so they
        // are replaced here as well.
        NodeMarkOverlay.samples = new System.Collections.Generic.List<float>();
        StatisticsCalculator.Points = new System.Collections.Generic.List<PointF>();
        DocumentResetter.Editor.IsRegionFiltered = false;
        DocumentResetter.Editor.IsDragging = false;
        Overlay.Clear();
        DocumentResetter.Editor.ChartControl.Visible = false;
        // Only the model tab is meant to remain. The pages are walked in a copy, so removing one
        // skips no other.
        foreach (System.Windows.Forms.TabPage page in new System.Collections.ArrayList(DocumentResetter.Editor.TabControl.TabPages))
        {
            // Pages are matched by Name, not by their visible caption.
            if (page.Name != "analysisPage")
            {
                DocumentResetter.Editor.TabControl.TabPages.Remove(page);
            }
        }
        // The toolbar's properties button starts out disabled for the empty document.
        DocumentResetter.Editor.Toolbar.PropertiesButton.Enabled = false;
    }
}
