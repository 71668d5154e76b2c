/*
 * Draws yellow node marks at the coordinates in samples through the canvas Render event, with all
 * state held in static fields that editor must have set before any method runs. SetActive(true)
 * refreshes samples and hooks the handler; a mark is drawn only while isActive is true and the
 * middle button is up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GLView;

/// <summary>
/// 節点表示 Helperクラス
/// </summary>
sealed class NodeMarkOverlay
{
	public static MainForm editor;
	public static bool isActive;
	public static List<float> samples;

	public static void SetActive(bool active)
	{
		// SetActive(false) leaves the handler attached, but OnRenderMarks then draws nothing
		// because isActive is false.
		NodeMarkOverlay.isActive = active;
		if(NodeMarkOverlay.isActive)
		{
			samples = MeshBuilder.BuildSelectedPointCoords();
			editor.Canvas.Render -= OnRenderMarks;
			editor.Canvas.Render += OnRenderMarks;
		}
	}

	public static void EnableRender()
	{
		NodeMarkOverlay.isActive = true;
		// Any earlier Render handler is removed first, so marks are not drawn twice.
		editor.Canvas.Render -= OnRenderMarks;
		editor.Canvas.Render += OnRenderMarks;
	}

	public static void DisableRender()
	{
		NodeMarkOverlay.isActive = false;
		editor.Canvas.Render -= OnRenderMarks;
	}

	public static void OnRenderMarks(object sender, Canvas2DRenderEventArgs e)
	{
		if(NodeMarkOverlay.isActive && !editor.IsMiddleButtonDown)
		{
			var s  = (float)(Math.Sqrt(2) / 2) * GeometryHelper.ToSize(5f).Width;
			e.Graphics.DrawNodeMark(samples, s, GeometryHelper.ToSize(1f).Width, Color.Yellow);
		}
	}
}
