/*
 * Draws a single red polygon over the host form's canvas by attaching a handler to its Render
 * event. ViewHost must be set before ShowPolygon or HidePolygon runs, and the static fields hold
 * just one polygon at a time.
 */
using GLView;
using System.Collections.Generic;
using System.Drawing;

    sealed class PolygonOverlay{
        public static MainForm ViewHost;
        /// <summary>canvas上に表示する多角形</summary>
        public static List<PointF> Polygon;
        /// <summary>多角形を表示するかどうか</summary>
        static bool isVisible;
        /// <summary>canvasに多角形を表示するため、描画処理を登録します。</summary>
        /// <param name="polygon">canvas上に表示する多角形</param>
        public static void ShowPolygon(List<PointF> polygon) {
            Polygon = polygon;
            isVisible = true;
            ViewHost.Canvas.Render+=OnRender;
            ViewHost.Canvas.Invalidate();//強制の再描画
        }
        /// <summary>canvasの多角形表示を解除します。</summary>
        public static void HidePolygon() {
            isVisible = false;
            ViewHost.Canvas.Render -= OnRender;
        }
        /// <summary>多角形の実際の描画</summary>
        public static void OnRender(object sender,Canvas2DRenderEventArgs e)  {
            // Both checks stop a render that arrives while hidden, or before any polygon is set,
            // from drawing.
            if (isVisible && Polygon!=null) {
                e.Graphics.DrawPolygon(Polygon.ToArray(),GeometryHelper.ToWorld(2f),Color.Red);
            }
        }
    }
