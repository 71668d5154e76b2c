using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GLView;

/// <summary>
/// Gives placed elements the material chosen in the selection toolbar (ReportItems index elf, kind
/// elh): at once for all of them or for all but the null material, or by canvas picks of a zone,
/// a polygon region or a rectangle. Worker swaps one material for another in the background.
/// </summary>
internal sealed class BatchRunner {
    public enum jg { Zone, Region, Rectangle, All, NotNull }
    public enum Mode { Replace }

    public static MainForm ele;
    /// <summary>
    /// -1 while no material is chosen; nothing is assigned then.
    /// </summary>
    public static int elf = -1;
    public static VariableKind elh;
    /// <summary>
    /// The running background job, null when idle.
    /// </summary>
    public static BackgroundWorker eli;
    public static int SourceIndex;
    public static int TargetIndex;
    public static BackgroundWorker Worker = CreateWorker();
    private static jg armed = jg.All;

    /// <summary>
    /// All and NotNull assign at once; Zone, Region and Rectangle wait for picks on the canvas.
    /// </summary>
    public static void elo(jg kind) {
        elo();
        if (kind == jg.All || kind == jg.NotNull) {
            Assign(ele.ModelData.Nodes.Where(element => kind == jg.All || element.MaterialIndex != 0));
            return;
        }
        armed = kind;
        if (kind == jg.Rectangle) {
            ele.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangle;
            ele.Canvas.MouseSelect += OnMouseSelect;
        } else {
            ele.Canvas.MouseDown += OnMouseDown;
            if (kind == jg.Region) PolygonOverlay.ShowPolygon(ele.SelectionPoints);
        }
    }

    /// <summary>
    /// Ends any pick mode.
    /// </summary>
    public static void elo() {
        ele.Canvas.MouseDown -= OnMouseDown;
        ele.Canvas.MouseSelect -= OnMouseSelect;
        PolygonOverlay.HidePolygon();
        if (armed == jg.Rectangle) {
            ele.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
        }
        armed = jg.All;
    }

    private static void Assign(IEnumerable<Element> elements) {
        if (elf < 0) {
            return;
        }
        foreach (Element element in elements.ToList()) {
            element.MaterialIndex = elf;
            element.SetMaterial(elh);
        }
        ele.Renderer.ShowPage(ele.TabControl.SelectedIndex);
    }

    /// <summary>
    /// Zone: a click gives the material to every element of the clicked element's layer. Region: a
    /// left click adds a corner of the polygon, a right click gives the material to the elements
    /// whose centres it holds and starts a new polygon.
    /// </summary>
    private static void OnMouseDown(object sender, MouseEventArgs e) {
        if (armed == jg.Zone && e.Button == MouseButtons.Left && ActiveSelection.CurrentElement != null) {
            int layer = ActiveSelection.CurrentElement.GetLayer();
            Assign(ele.ModelData.Nodes.Where(element => element.GetLayer() == layer));
        }
        if (armed == jg.Region && e.Button == MouseButtons.Left) {
            ele.SelectionPoints.Add(ele.CursorWorldPoint);
            ele.Canvas.Invalidate();
        }
        if (armed == jg.Region && e.Button == MouseButtons.Right && ele.SelectionPoints.Count > 2) {
            Assign(ele.ModelData.Nodes.Where(element => Geometry.IsInPolygon(element.Center, ele.SelectionPoints)));
            ele.SelectionPoints.Clear();
        }
    }

    private static void OnMouseSelect(object sender, Canvas2DMouseSelectEventArgs e) {
        if (e.Button == MouseButtons.Left) {
            PointF a = ele.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
            PointF b = ele.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
            RectangleF area = RectangleF.FromLTRB(System.Math.Min(a.X, b.X), System.Math.Min(a.Y, b.Y), System.Math.Max(a.X, b.X), System.Math.Max(a.Y, b.Y));
            Assign(ele.ModelData.Nodes.Where(element => Geometry.Contains(element.Center, area)));
        }
    }

    /// <summary>
    /// Replace gives every placed element of material SourceIndex the material TargetIndex (index 0
    /// being the null kind) and stops early when cancelled.
    /// </summary>
    private static BackgroundWorker CreateWorker() {
        BackgroundWorker worker = new BackgroundWorker();
        worker.WorkerSupportsCancellation = true;
        worker.DoWork += (sender, e) => {
            eli = worker;
            foreach (Element element in ele.ModelData.Nodes.Where(element => element.MaterialIndex == SourceIndex).ToList()) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }
                element.MaterialIndex = TargetIndex;
                element.SetMaterial(TargetIndex == 0 ? VariableKind.Null : VariableKind.Elastic);
            }
        };
        worker.RunWorkerCompleted += (sender, e) => {
            eli = null;
            ele.Renderer.ShowPage(ele.TabControl.SelectedIndex);
        };
        return worker;
    }
}
