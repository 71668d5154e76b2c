using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GLView;

/// <summary>
/// Класс реализует возможность управления подсветкой и выбором зон.
/// Отвечает за подсветку контура и закрашивание ячеек зоны.
/// </summary>
internal sealed class ZoneOverlay
{
    #region <Public-Static>

    public static MainForm Workspace;
    public static bool ZoneVisible;
    public static Color ZoneColor;
    public static int ZoneId;
    public static List<int> ZoneIndices;


    /// <summary>
    /// Зажигает подсветку контура заданной зоны
    /// </summary>
    /// <param name="FramesList">Заданная зона</param>
    public static void ApplyZone(Catalog FramesList)
    {
        // Render is subscribed even when the zone is unchecked; RenderZone then draws nothing
        // until ZoneVisible is true.
        ZoneVisible = FramesList.IsDraw;
        ZoneId = FramesList.Style.Samples;
        ZoneIndices = MeshBuilder.BuildRangeColorData(FramesList.Style.Samples);
        // Each call adds one more handler without removing earlier ones, and HideZone removes only
        // one, so repeated calls stack draws.
        Workspace.Canvas.Render += RenderZone;

        if (ZoneVisible) { Workspace.ChartSeries.Add(FramesList); }
    }



    public static void ShowZone()
    {
        // Only shows the zone when there are X values to draw with; otherwise the call does
        // nothing.
        if (Workspace.XValues != null && Workspace.XValues.Count > 0)
        {
            ZoneVisible = true;
            Workspace.Canvas.Render += RenderZone;
        }
    }

  
    /// <summary>
    /// Гасит подсветку контура для данной зоны
    /// </summary>
    public static void HideZone()
    {
        Workspace.Canvas.Render -= RenderZone; // отключает прорисовку
        ZoneVisible = false;
    }



    public static void RenderZone(object sender, Canvas2DRenderEventArgs Gpk)
    {
        if (ZoneVisible)
        {
            Gpk.Graphics.FillZoneQuad(Workspace.XValues, ZoneIndices); 
        }
    }
    #endregion
}
