using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

/// <summary>
/// Curves of the selected element's material: the modulus curve (primary points, left axis) and
/// the damping curve (secondary points, right axis), as in the section graph. Project and
/// FormLocation must be set before the form is built.
/// </summary>
public sealed class ModulusDampingForm : Form
{
    public static MainForm Project;
    public static Point FormLocation;
    private ZedGraphControl graph;
    private SoilCurve curve;

    public ModulusDampingForm(Element element)
    {
        InitializeComponent();
        this.LoadCurvePoints(element);
        this.RebuildCurves(element);
    }

    private void ModulusDampingForm_Load(object sender, EventArgs e)
    {
        this.Location = FormLocation;
    }

    public void LoadCurvePoints(Element element)
    {
        this.curve = Project.Markers[Project.ReportItems[element.MaterialIndex].Id()];
        this.Text = this.curve.name;
    }

    public void RebuildCurves(Element element)
    {
        GraphPane pane = this.graph.GraphPane;
        pane.CurveList.Clear();
        pane.Title.Text = Project.ReportItems[element.MaterialIndex].Name();
        pane.XAxis.Type = this.curve.useLogScale ? AxisType.Log : AxisType.Linear;
        pane.AddCurve(ResultKind.Average.ToString(), this.curve.primaryPoints, Color.Red, SymbolType.Circle).Line.Width = 2;
        LineItem input = pane.AddCurve(ResultKind.Input.ToString(), this.curve.secondaryPoints, Color.Blue, SymbolType.Circle);
        input.Line.Width = 2;
        input.IsY2Axis = true;
        pane.Y2Axis.IsVisible = true;
        this.graph.AxisChange();
        this.graph.Invalidate();
    }

    public void ToggleInputCurve()
    {
        CurveItem input = this.graph.GraphPane.CurveList[ResultKind.Input.ToString()];
        if (input != null)
        {
            input.IsVisible = !input.IsVisible;
            this.graph.GraphPane.Y2Axis.IsVisible = input.IsVisible;
            this.graph.AxisChange();
            this.graph.Invalidate();
        }
    }

    private void InitializeComponent()
    {
        this.graph = new ZedGraphControl();
        this.SuspendLayout();
        this.graph.Dock = DockStyle.Fill;
        this.ClientSize = new Size(420, 360);
        this.Controls.Add(this.graph);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Load += new EventHandler(this.ModulusDampingForm_Load);
        this.ResumeLayout(false);
    }
}
