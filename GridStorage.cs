/*
 * Saves a grid model's two dimensions and its cells to two text files in the work folder, and
 * loads them back. It also defines a four-value average holder, a point-list shape that builds
 * line segments between its points, and a two-click distance tool wired to the canvas mouse
 * events. Load reads the dimensions file first, because the cell arrays are sized from RightMargin
 * and TopMargin before the cell file is read. The tool's handlers share static state, so only one
 * editor can be attached at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GLView;

sealed class GridStorage {

    public static void Save(MainForm espera) {

        // The first file holds two header lines, one per dimension, each a resource-string prefix
        // followed by the number.
        using (StreamWriter sw1 = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + ResourceStringCache.GetString(123356132)))
        {
            sw1.WriteLine(ResourceStringCache.GetString(123356047) + espera.ModelData.RightMargin);
            sw1.WriteLine(ResourceStringCache.GetString(123356036) + espera.ModelData.TopMargin);
            sw1.Close();
        }

        using (StreamWriter sw2 = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text01 + ResourceStringCache.GetString(123356049)))
        {
            // Cells is indexed [i][j], with i below RightMargin and j below TopMargin, so a 3 by 2
            // grid writes 6 lines.
            Cell2[][] plataforma;
            plataforma = espera.ModelData.Cells;

            for (int i = 0; i < espera.ModelData.RightMargin; i++)
            {
                for (int j = 0; j < espera.ModelData.TopMargin; j++)
                {
                    // Each cell line has 11 fields: i, j, Variable, Value1, Value2, then X and Y
                    // of Point1, Point2 and Point3. Load reads them back by position.
                    sw2.WriteLine(
                          i + ResourceStringCache.GetString(123378933) +
                          j + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Variable + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Value1 + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Value2 + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Point1.X + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Point1.Y + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Point2.X + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Point2.Y + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Point3.X + ResourceStringCache.GetString(123378933) +
                          plataforma[i][j].Point3.Y
                          );
                }
            }
            sw2.Close();
        }

    }

    public static void Load(MainForm espera)
    {

        string[] ulqSplit;

        using (StreamReader sr1 = new StreamReader(Paths.GetWorkFolder() + StringTable.Text01 + ResourceStringCache.GetString(123356132)))
        {
            // Lines are read until the end of the stream, so the header lines may come in any
            // order. A line whose first field matches neither resource string is ignored.
            while (sr1.Peek() > -1)
            {
                // Each line is split on '|' with empty entries dropped, so a field's position
                // depends on every earlier field being non-empty.
                ulqSplit = sr1.ReadLine().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                if (ulqSplit[0] == ResourceStringCache.GetString(123356068))
                {
                    espera.ModelData.RightMargin = Convert.ToInt32(ulqSplit[1]);
                }

                if (ulqSplit[0] == ResourceStringCache.GetString(123356082))
                {
                    espera.ModelData.TopMargin = Convert.ToInt32(ulqSplit[1]);
                }
            }

            sr1.Close();
        }

        // The cell file must list cells in the same i-then-j order that Save writes, because lines
        // are matched to cells by order, not by their stored indices.
        using (StreamReader sr2 = new StreamReader(Paths.GetWorkFolder() + StringTable.Text01 + ResourceStringCache.GetString(123356049)))
        {
            espera.ModelData.Cells = new Cell2[espera.ModelData.RightMargin][];
            // Each iteration writes a different row slot, so allocating the rows in parallel
            // cannot collide. Every row must exist before the sequential loop below fills it.
            Parallel.For(0, espera.ModelData.RightMargin, i => espera.ModelData.Cells[i] = new Cell2[espera.ModelData.TopMargin]);

            for (int i = 0; i < espera.ModelData.RightMargin; i++) {
                for (int j = 0; j < espera.ModelData.TopMargin; j++)
                {
                    // Fields 0 and 1, the stored i and j, are skipped. A file with fewer lines
                    // than RightMargin times TopMargin makes ReadLine return null and the Split
                    // call throw.
                    ulqSplit = sr2.ReadLine().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    espera.ModelData.Cells[i][j] = new Cell2();

                    espera.ModelData.Cells[i][j].Variable = Geometry.ParseEnum<VariableKind>(ulqSplit[2]);
                    espera.ModelData.Cells[i][j].Value1 = Convert.ToInt32(ulqSplit[3]);
                    espera.ModelData.Cells[i][j].Value2 = Convert.ToInt32(ulqSplit[4]);
                    espera.ModelData.Cells[i][j].Point1 = new PointF(Convert.ToSingle(ulqSplit[5]), Convert.ToSingle(ulqSplit[6]));
                    espera.ModelData.Cells[i][j].Point2 = new PointF(Convert.ToSingle(ulqSplit[7]), Convert.ToSingle(ulqSplit[8]));
                    espera.ModelData.Cells[i][j].Point3 = new PointF(Convert.ToSingle(ulqSplit[9]), Convert.ToSingle(ulqSplit[10]));

                }
            }

            sr2.Close();
        }

    }

}

/// <summary>
/// Holds four floats and their mean.
/// </summary>
public sealed class Quad {
    public float First;
    public float Second;
    public float Third;
    public float Fourth;
    public float Average;

    public Quad(float first, float second, float third, float fourth) {
        First = first;
        Second = second;
        Third = third;
        Fourth = fourth;
        // For example, 1, 2, 3 and 6 give (1+2+3+6)/4 = 3.
        Average = (First + Second + Third + Fourth) / 4;
    }
    /// <summary>
    /// Only Average is set here; First through Fourth stay 0.
    /// </summary>
    public Quad(float average) {
        Average = average;
    }
}

public sealed class Shape2 {
    public int Id;
    public string Name;
    public string Label;
    public bool Visible;
    public System.Drawing.Color Color;
    public float Width;
    public int Opacity;
    public ShapeKind Kind;
    public List<PointF> Points;
    public List<LineSegment> Segments;
    public List<Triangle> Curves;
    public bool IsSmooth;
    public bool IsAppended;

    /// <summary>
    /// Neither constructor creates Curves, so it stays null until assigned elsewhere.
    /// </summary>
    public Shape2() {
        Points = new List<PointF>();
        Segments = new List<LineSegment>();
    }
    public Shape2(string name, ShapeKind kind, string label, List<PointF> points, System.Drawing.Color color, bool visible = true,
        float width = 1f, int opacity = 100, bool isAppended = false) {
        Name = name;
        Kind = kind;
        Label = label;
        Points = points;
        Visible = visible;
        Color = color;
        Width = width;
        Opacity = opacity;
        IsAppended = isAppended;

        // lastId starts at -1, so the first shape built with this constructor gets Id 0. The
        // parameterless constructor leaves Id at 0 and does not advance the counter.
        System.Threading.Interlocked.Increment(ref lastId);
        Id = lastId;

        // Sphere shapes keep Segments null here, since BuildSegments is skipped.
        if (kind != ShapeKind.Sphere) {
            BuildSegments();
        }
    }

    private static int lastId = -1;

    /// <summary>
    /// Links consecutive points, so n points give n-1 segments: three points give two, and one
    /// point gives an empty list. With no points, Segments is left as it was.
    /// </summary>
    public void BuildSegments() {
        if (Points.Count > 0) {
            Segments = new List<LineSegment>();
            PointF previous = Points[0];
            for (int index = 1; index < Points.Count(); index++) {
                PointF current = Points[index];
                Segments.Add(new LineSegment(previous, current));
                previous = current;
            }
        }
    }
}

/// <summary>
/// Measures a distance with two left clicks, and while the first point is set the end point follows
/// the cursor.
/// </summary>
sealed class SelectTool {

    public static MainForm Editor;
    /// <summary>
    /// Counts clicks in the current measurement: 0 means waiting for the start point, 1 means
    /// waiting for the end point.
    /// </summary>
    static int clickCount;

    public static void Attach(MainForm espera) {

        DistanceMeasure.Start();

        Editor = espera;
        Editor.MarkerPoints = new List<PointF>();

        Editor.Canvas.SelectionMode = GLCanvas2D.SelectMode.NoSelection;
        Editor.Canvas.MouseDown += new MouseEventHandler(OnMouseDown);
        Editor.Canvas.MouseMove += new MouseEventHandler(OnMouseMove);
    }

    public static void Detach() {

        DistanceMeasure.Stop();

        Editor.MarkerPoints = new List<PointF>();

        Editor.Canvas.SelectionMode = GLCanvas2D.SelectMode.NoSelection;
        // Removing a new delegate works because delegates to the same static method compare equal.
        // Calling Attach twice would subscribe each handler twice.
        Editor.Canvas.MouseDown -= new MouseEventHandler(OnMouseDown);
        Editor.Canvas.MouseMove -= new MouseEventHandler(OnMouseMove);
    }

    static void OnMouseDown(object sender, MouseEventArgs e) {
        if (e.Button == MouseButtons.Left && clickCount == 0) {
            // NaN marks the end point as not yet set while the first point is chosen.
            DistanceMeasure.EndPoint = new PointF(float.NaN, float.NaN);
            // A current selection takes priority over the raw cursor position for both ends of the
            // measurement.
            if (ActiveSelection.Current != null) {
                DistanceMeasure.StartPoint = ActiveSelection.Current.GetPoint();
            }
            else {
                DistanceMeasure.StartPoint = Editor.CursorWorldPoint;
            }
            clickCount++;
        }
        else if (e.Button == MouseButtons.Left && clickCount == 1) {
            if (ActiveSelection.Current != null) {
                DistanceMeasure.EndPoint = ActiveSelection.Current.GetPoint();
            }
            else {
                DistanceMeasure.EndPoint = Editor.CursorWorldPoint;
            }

            DistanceMeasure.IsMeasuring = true;
            // Resetting to 0 lets the next left click start a new measurement. Clicks with other
            // buttons change nothing but still repaint.
            clickCount = 0;

        }
        Editor.Canvas.Invalidate();
    }

    static void OnMouseMove(object sender, MouseEventArgs e) {

        // After the second click the count is 0 again, so the fixed end point no longer follows
        // the cursor.
        if (clickCount == 1) {
            DistanceMeasure.EndPoint = Editor.CursorWorldPoint;
        }

        Editor.Canvas.Invalidate();
    }

}
