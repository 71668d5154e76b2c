/*
 * Draws a velocity arrow for every active model edge on the 2D canvas each time it renders, and
 * records each arrow's points as text. EnqueueArrow copies a catalog's style into static fields
 * and subscribes the render handler. EnableRendering and DisableRendering switch the shared
 * isRendering flag and the subscription. The handler reads those static fields, so the style of
 * the last catalog passed applies to every arrow. Project must be assigned before any method runs,
 * since each one reaches the canvas through it.
 */
using System;
using System.Windows.Forms;
using GLView;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

internal sealed class ArrowOverlay2
{
    public static MainForm Project;
    /// <summary>
    /// Read by the render handler on every frame. When it is false, the handler stays subscribed
    /// after EnqueueArrow but draws and records nothing.
    /// </summary>
    private static bool isRendering;
    private static float scale;
    /// <summary>
    /// Used as the alpha of Color.FromArgb, so it must lie in 0 to 255 or drawing throws. It comes
    /// from the catalog's Samples value.
    /// </summary>
    public static int Alpha;
    private static ToolKind toolKind;
    public static Color arrowColor;

    public ArrowOverlay2()
    {
    }

    public static void EnqueueArrow(Catalog catalog)
    {
        isRendering = catalog.IsDraw;
        scale = catalog.Style.Zoom;
        Alpha = catalog.Style.Samples;
        toolKind = catalog.Style.Mode;
        arrowColor = catalog.Style.ColorStart;
        // Any earlier subscription is removed first, so the arrows are drawn once per frame.
        Project.Canvas.Render -= new GLCanvas2D.RenderHandler(cnvsPlatten_RenderPlatten);
        Project.Canvas.Render += new GLCanvas2D.RenderHandler(cnvsPlatten_RenderPlatten);
        // Only drawable catalogs are added to ChartSeries, but every catalog still replaces the
        // shared style above.
        if (isRendering)
        {
            Project.ChartSeries.Add(catalog);
        }
    }

    public static void EnableRendering()
    {
        isRendering = true;
        Project.Canvas.Render -= new GLCanvas2D.RenderHandler(cnvsPlatten_RenderPlatten);
        Project.Canvas.Render += new GLCanvas2D.RenderHandler(cnvsPlatten_RenderPlatten);
    }

    public static void DisableRendering()
    {
        isRendering = false;
        // Removing a new delegate still works because delegates to the same static method compare
        // equal, and the one subscription left by EnqueueArrow or EnableRendering is removed.
        Project.Canvas.Render -= new GLCanvas2D.RenderHandler(cnvsPlatten_RenderPlatten);
    }

    /// <summary>
    /// Rebuilds ElementTable and draws one arrow per active edge: a shaft from the edge point P2 to
    /// the tip P1, and a filled head triangle. The head's base is centred at P5, three quarters
    /// along the shaft, with corners P3T and P4T.
    /// </summary>
    private static void cnvsPlatten_RenderPlatten(object sender, Canvas2DRenderEventArgs e)
    {
        if (isRendering)
        {
            double dR, dA, dH;
            int jj;
            double X2, Y2, Theta;
            PointF P1, P2, P3T, P4T;
            // Arrow length per unit of edge velocity: the world length of 1000 units times the
            // zoom, so zooming scales every arrow alike.
            float platDiam = GeometryHelper.ToWorld(1000f) * scale;

            // A new jagged table is made each frame, with row i sized to layer i's edge count.
            // Parallel.For only allocates rows, and each iteration writes its own slot, so no lock
            // is needed. Inactive edges leave their entries null.
            Project.ElementTable = new string[Project.ModelData.Height][];
            Parallel.For(0, Project.ModelData.Height, i => Project.ElementTable[i] = new string[Project.ModelData.EdgesByLayer[i].Count()]);

            for (int i = 0; i < Project.ModelData.Height; i++)
            {
                for (jj = 0; jj < Project.ModelData.EdgesByLayer[i].Count(); jj++)
                {
                    if (Project.ModelData.EdgesByLayer[i][jj].IsActive)
                    {
                        P2 = new PointF(Project.ModelData.EdgesByLayer[i][jj].X, Project.ModelData.EdgesByLayer[i][jj].Y);
                        P1 = new PointF(P2.X + platDiam * Project.ModelData.EdgesByLayer[i][jj].ResXVel, P2.Y + platDiam * Project.ModelData.EdgesByLayer[i][jj].ResYVel);
                        PointF P5 = new PointF();
                        P3T = new PointF();
                        P4T = new PointF();

                        // The four branches split the offset P1 - P2 by quadrant, sharing the
                        // boundaries so that exactly one runs for any nonzero offset. None runs
                        // for zero velocity, so nothing is drawn and the table entry holds P2, P1
                        // and zeros for the head points. This branch covers offsets right of P2
                        // and not below it.
                        if (P1.X > P2.X && P1.Y >= P2.Y)
                        {
                            dH = Math.Sqrt((P1.X - P2.X) * (P1.X - P2.X) + (P1.Y - P2.Y) * (P1.Y - P2.Y));
                            // The head's base sits at three quarters of the length and the head
                            // fills the last quarter. Its half-width is that quarter times tan 20
                            // degrees, so the head spans 40 degrees. Theta holds 20 degrees only
                            // for this step and is reset below.
                            dA = dH / 4 * 3;
                            dR = dH / 4 * 1;
                            Theta = 20 * (Math.PI / 180);
                            double ydist = dR * Math.Tan(Theta);

                            Theta = 0;
                            X2 = P1.X - P2.X;
                            Y2 = P1.Y - P2.Y;
                            if (Y2 != 0)
                            {
                                // Here Theta is measured from the Y axis. Example: P2 (0,0) and P1
                                // (3,4) give dH 5, dA 3.75, dR 1.25 and ydist about 0.455, with
                                // Theta = atan(0.75), whose sine is 0.6 and cosine 0.8.
                                Theta = Math.Atan(X2 / Y2);
                            }
                            else
                            {
                                // A flat offset gives 90 degrees. The cotangent below is then near
                                // zero rather than exactly zero, so Y2 comes out tiny.
                                Theta = Math.PI / 2;
                            }
                            if (X2 == 0)
                            {
                                Theta = 0;
                            }

                            X2 = dA * Math.Sin(Theta);
                            Y2 = 0;
                            if (Theta != 0)
                            {
                                // X2 over tan Theta equals dA times cos Theta, so P5 lies on the
                                // shaft: (2.25, 3) in the example.
                                Y2 = X2 / Math.Tan(Theta);
                            }

                            P5 = new PointF(P2.X + Convert.ToSingle(X2), P2.Y + Convert.ToSingle(Y2));

                            Y2 = ydist * Math.Sin(Theta);
                            if (Theta != 0)
                            {
                                X2 = Y2 / Math.Tan(Theta);
                            }
                            else
                            {
                                X2 = 0;
                            }

                            // The corners step ydist across the shaft, at right angles to it. In
                            // the example X2 is about 0.364 and Y2 about 0.273, giving P3T (1.886,
                            // 3.273) and P4T (2.614, 2.727).
                            P3T = new PointF(P5.X - Convert.ToSingle(X2), P5.Y + Convert.ToSingle(Y2));
                            P4T = new PointF(P5.X + Convert.ToSingle(X2), P5.Y - Convert.ToSingle(Y2));

                            // Shaft and head share one colour, with Alpha replacing the alpha of
                            // arrowColor.
                            e.Graphics.DrawLine(P2, P1, Color.FromArgb(Alpha, arrowColor));
                            e.Graphics.FillTriangle(P3T, P1, P4T, Color.FromArgb(Alpha, arrowColor));

                        }
                        // Covers offsets right of P2 or straight below it, with Theta measured
                        // down from the X axis. Y2 is positive here, so the Y2 == 0 guard never
                        // fires in this branch, and a vertical offset takes the 90 degree case.
                        if (P1.X >= P2.X && P1.Y < P2.Y)
                        {
                            dH = Math.Sqrt((P1.X - P2.X) * (P1.X - P2.X) + (P1.Y - P2.Y) * (P1.Y - P2.Y));
                            dA = dH / 4 * 3;
                            dR = dH / 4 * 1;
                            Theta = 20 * (Math.PI / 180);
                            double ydist = dR * Math.Tan(Theta);

                            Theta = 0;
                            Y2 = P2.Y - P1.Y;
                            X2 = P1.X - P2.X;
                            if (X2 != 0)
                            {
                                Theta = Math.Atan(Y2 / X2);
                            }
                            else
                            {
                                Theta = Math.PI / 2;
                            }
                            if (Y2 == 0)
                            {
                                Theta = 0;
                            }

                            Y2 = dA * Math.Sin(Theta);
                            X2 = 0;
                            if (Theta != 0)
                            {
                                X2 = Y2 / Math.Tan(Theta);
                            }

                            // P5 moves dA cos Theta right and dA sin Theta down from P2.
                            P5 = new PointF(P2.X + Convert.ToSingle(X2), P2.Y - Convert.ToSingle(Y2));

                            X2 = ydist * Math.Sin(Theta);
                            if (Theta != 0)
                            {
                                Y2 = X2 / Math.Tan(Theta);
                            }
                            else
                            {
                                Y2 = 0;
                            }

                            // The corners are offset by (ydist sin Theta, ydist cos Theta), at
                            // right angles to the shaft direction (cos Theta, -sin Theta).
                            P3T = new PointF(P5.X + Convert.ToSingle(X2), P5.Y + Convert.ToSingle(Y2));
                            P4T = new PointF(P5.X - Convert.ToSingle(X2), P5.Y - Convert.ToSingle(Y2));

                            e.Graphics.DrawLine(P2, P1, Color.FromArgb(Alpha, arrowColor));
                            e.Graphics.FillTriangle(P3T, P1, P4T, Color.FromArgb(Alpha, arrowColor));

                        }
                        // Mirror of the first branch for offsets left of P2 and not above it: the
                        // same Y-axis angle is built from P2 - P1, and P5 is stepped back from P2.
                        if (P1.X < P2.X && P1.Y <= P2.Y)
                        {
                            dH = Math.Sqrt((P1.X - P2.X) * (P1.X - P2.X) + (P1.Y - P2.Y) * (P1.Y - P2.Y));
                            dA = dH / 4 * 3;
                            dR = dH / 4 * 1;
                            Theta = 20 * (Math.PI / 180);
                            double ydist = dR * Math.Tan(Theta);

                            Theta = 0;
                            X2 = P2.X - P1.X;
                            Y2 = P2.Y - P1.Y;
                            if (Y2 != 0)
                            {
                                Theta = Math.Atan(X2 / Y2);
                            }
                            else
                            {
                                Theta = Math.PI / 2;
                            }
                            if (X2 == 0)
                            {
                                Theta = 0;
                            }

                            X2 = dA * Math.Sin(Theta);
                            Y2 = 0;
                            if (Theta != 0)
                            {
                                Y2 = X2 / Math.Tan(Theta);
                            }

                            P5 = new PointF(P2.X - (Convert.ToSingle(X2)), P2.Y - (Convert.ToSingle(Y2)));

                            Y2 = ydist * Math.Sin(Theta);
                            if (Theta != 0)
                            {
                                X2 = Y2 / Math.Tan(Theta);
                            }
                            else
                            {
                                X2 = 0;
                            }

                            P3T = new PointF(P5.X + Convert.ToSingle(X2), P5.Y - Convert.ToSingle(Y2));
                            P4T = new PointF(P5.X - Convert.ToSingle(X2), P5.Y + Convert.ToSingle(Y2));

                            e.Graphics.DrawLine(P2, P1, Color.FromArgb(Alpha, arrowColor));
                            e.Graphics.FillTriangle(P3T, P1, P4T, Color.FromArgb(Alpha, arrowColor));

                        }
                        // Mirror of the second branch for offsets left of P2 or straight above it,
                        // with Theta measured up from the negative X axis.
                        if (P1.X <= P2.X && P1.Y > P2.Y)
                        {
                            dH = Math.Sqrt((P1.X - P2.X) * (P1.X - P2.X) + (P1.Y - P2.Y) * (P1.Y - P2.Y));
                            dA = dH / 4 * 3;
                            dR = dH / 4 * 1;
                            Theta = 20 * (Math.PI / 180);
                            double ydist = dR * Math.Tan(Theta);

                            Theta = 0;
                            Y2 = P1.Y - P2.Y;
                            X2 = P2.X - P1.X;
                            if (X2 != 0)
                            {
                                Theta = Math.Atan(Y2 / X2);
                            }
                            else
                            {
                                Theta = Math.PI / 2;
                            }
                            if (Y2 == 0)
                            {
                                Theta = 0;
                            }

                            Y2 = dA * Math.Sin(Theta);
                            X2 = 0;
                            if (Theta != 0)
                            {
                                X2 = Y2 / Math.Tan(Theta);
                            }

                            P5 = new PointF(P2.X - (Convert.ToSingle(X2)), P2.Y + Convert.ToSingle(Y2));
                            X2 = ydist * Math.Sin(Theta);

                            if (Theta != 0)
                            {
                                Y2 = X2 / Math.Tan(Theta);
                            }
                            else
                            {
                                Y2 = 0;
                            }

                            P3T = new PointF(P5.X - Convert.ToSingle(X2), P5.Y - Convert.ToSingle(Y2));
                            P4T = new PointF(P5.X + Convert.ToSingle(X2), P5.Y + Convert.ToSingle(Y2));

                            e.Graphics.DrawLine(P2, P1, Color.FromArgb(Alpha, arrowColor));
                            e.Graphics.FillTriangle(P3T, P1, P4T, Color.FromArgb(Alpha, arrowColor));

                        }
                        // Each entry holds ten values separated by '|': P2, P1, P5, P3T and P4T,
                        // each as X then Y, formatted with the current culture.
                        Project.ElementTable[i][jj] = P2.X + "|" + P2.Y + "|" + P1.X + "|" + P1.Y + "|" + P5.X + "|" + P5.Y + "|" + P3T.X + "|" + P3T.Y + "|" + P4T.X + "|" + P4T.Y;
                    }
                }
            }
        }
    }
}
