using System;
using System.Linq;
using System.Drawing;
using GLView;

class RenderOverlay
{
    public RenderOverlay() 
    { 
    }

    /// <summary>
    /// Any earlier OnRender handler is removed before one is added, here and in EnableRender, so
    /// the labels are drawn at most once per frame. The col argument is not used.
    /// </summary>
    public static void SetRenderEnabled(Color col, bool be)
    {
        IsRenderEnabled = be;
        Owner.Canvas.Render -= OnRender;
        Owner.Canvas.Render += OnRender;
    }

    public static void EnableRender()
    {
        IsRenderEnabled = true;
        Owner.Canvas.Render -= OnRender;
        Owner.Canvas.Render += OnRender;
    }

    public static void DisableRender()
    {
        IsRenderEnabled = false;
        Owner.Canvas.Render -= OnRender;
    }

    private static void OnRender(object sender, Canvas2DRenderEventArgs e)
    {
        // Nothing is drawn while Owner.IsMiddleButtonDown is set, even if rendering is enabled.
        if (IsRenderEnabled && !Owner.IsMiddleButtonDown)
        {
            for (int i = 0; i < Owner.ModelData.Width; i++)
            {
                for (int j = 0; j < Owner.ModelData.NodesByLayer[i].Count(); j++)
                {
                    Element sp = Owner.ModelData.NodesByLayer[i][j];
                    // Only placed elements are labelled. The label shows the first four nodes'
                    // GetPoint() values, then Kind and Role. GetNodes must return at least four
                    // nodes.
                    if (sp.IsPlaced)
                        e.Graphics.DrawRasterText(sp.Center, (sp.GetNodes()[0].GetPoint() + "," +
                            sp.GetNodes()[1].GetPoint() + "," + sp.GetNodes()[2].GetPoint() + "," + sp.GetNodes()[3].GetPoint() +
                            "," + sp.Kind + ", " + sp.Role).ToString(), System.Drawing.Color.Black);
                }
            }
        }
    }

    public static MainForm Owner;
    public static bool IsRenderEnabled;
}
