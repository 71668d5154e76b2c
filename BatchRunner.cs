using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GLView;

/// <summary>
/// Gives placed elements the material chosen in the selection toolbar (ReportItems index
/// MaterialIndex, kind MaterialKind): at once for all of them or for all but the null material, or
/// by canvas picks of a zone, a polygon region or a rectangle. Worker swaps one material for
/// another in the background.
/// </summary>
internal sealed class BatchRunner {
    public enum PickKind { Zone, Region, Rectangle, All, NotNull }
    public enum Mode { Replace }

    public static MainForm Owner;
    /// <summary>
    /// -1 while no material is chosen; nothing is assigned then.
    /// </summary>
    public static int MaterialIndex = -1;
    public static VariableKind MaterialKind;
    /// <summary>
    /// The running background job, null when idle.
    /// </summary>
    public static BackgroundWorker RunningJob;
    public static int SourceIndex;
    public static int TargetIndex;
    public static BackgroundWorker Worker = CreateWorker();
    private static PickKind armed = PickKind.All;

    /// <summary>
    /// All and NotNull assign at once; Zone, Region and Rectangle wait for picks on the canvas.
    /// </summary>
    public static void StartPicking(PickKind kind) {
        StopPicking();
        if (kind == PickKind.All || kind == PickKind.NotNull) {
            Assign(Owner.ModelData.Nodes.Where(element => kind == PickKind.All || element.MaterialIndex != 0));
            return;
        }
        armed = kind;
        if (kind == PickKind.Rectangle) {
            Owner.Canvas.SelectionMode = GLCanvas2D.SelectMode.Rectangle;
            Owner.Canvas.MouseSelect += OnMouseSelect;
        } else {
            Owner.Canvas.MouseDown += OnMouseDown;
            if (kind == PickKind.Region) PolygonOverlay.ShowPolygon(Owner.SelectionPoints);
        }
    }

    /// <summary>
    /// Ends any pick mode.
    /// </summary>
    public static void StopPicking() {
        Owner.Canvas.MouseDown -= OnMouseDown;
        Owner.Canvas.MouseSelect -= OnMouseSelect;
        PolygonOverlay.HidePolygon();
        if (armed == PickKind.Rectangle) {
            Owner.Canvas.SelectionMode = GLCanvas2D.SelectMode.None;
        }
        armed = PickKind.All;
    }

    private static void Assign(IEnumerable<Element> elements) {
        if (MaterialIndex < 0) {
            return;
        }
        foreach (Element element in elements.ToList()) {
            element.MaterialIndex = MaterialIndex;
            element.SetMaterial(MaterialKind);
        }
        Owner.Renderer.ShowPage(Owner.TabControl.SelectedIndex);
    }

    /// <summary>
    /// Zone: a click gives the material to every element of the clicked element's layer. Region: a
    /// left click adds a corner of the polygon, a right click gives the material to the elements
    /// whose centres it holds and starts a new polygon.
    /// </summary>
    private static void OnMouseDown(object sender, MouseEventArgs e) {
        if (armed == PickKind.Zone && e.Button == MouseButtons.Left && ActiveSelection.CurrentElement != null) {
            int layer = ActiveSelection.CurrentElement.GetLayer();
            Assign(Owner.ModelData.Nodes.Where(element => element.GetLayer() == layer));
        }
        if (armed == PickKind.Region && e.Button == MouseButtons.Left) {
            Owner.SelectionPoints.Add(Owner.CursorWorldPoint);
            Owner.Canvas.Invalidate();
        }
        if (armed == PickKind.Region && e.Button == MouseButtons.Right && Owner.SelectionPoints.Count > 2) {
            Assign(Owner.ModelData.Nodes.Where(element => Geometry.IsInPolygon(element.Center, Owner.SelectionPoints)));
            Owner.SelectionPoints.Clear();
        }
    }

    private static void OnMouseSelect(object sender, Canvas2DMouseSelectEventArgs e) {
        if (e.Button == MouseButtons.Left) {
            PointF a = Owner.Canvas.ScreenToWorld(e.Point1.X, e.Point1.Y);
            PointF b = Owner.Canvas.ScreenToWorld(e.Point2.X, e.Point2.Y);
            RectangleF area = RectangleF.FromLTRB(System.Math.Min(a.X, b.X), System.Math.Min(a.Y, b.Y), System.Math.Max(a.X, b.X), System.Math.Max(a.Y, b.Y));
            Assign(Owner.ModelData.Nodes.Where(element => Geometry.Contains(element.Center, area)));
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
            RunningJob = worker;
            foreach (Element element in Owner.ModelData.Nodes.Where(element => element.MaterialIndex == SourceIndex).ToList()) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }
                element.MaterialIndex = TargetIndex;
                element.SetMaterial(TargetIndex == 0 ? VariableKind.Null : VariableKind.Elastic);
            }
        };
        worker.RunWorkerCompleted += (sender, e) => {
            RunningJob = null;
            Owner.Renderer.ShowPage(Owner.TabControl.SelectedIndex);
        };
        return worker;
    }
}
