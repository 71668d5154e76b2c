/*
 * Switches the shared main window between its normal chart view and two panel layouts. It does
 * this by setting canvas colours, swapping what sits alone in the main splitter's first panel, and
 * enabling or disabling the tab control and info panel. Every method reads the static
 * CurrentWindow, so that field must be assigned before any call. ResetView() also clears selection
 * state, menu checks and overlay tools, shows page 0 and refits the view.
 */
using System.Linq;

public sealed class ChartViewModes {
  /// <summary>
  /// Window that every method here works on; it stays null until assigned, so an earlier call fails
  /// on its first member access.
  /// </summary>
  internal static MainForm CurrentWindow;
  internal static System.Drawing.Color FallbackColor;
  /// <summary>
  /// Opaque colours given as alpha, red, green, blue; AccentColor and HighlightColor hold the same
  /// value, as do BlackColor and OutlineColor.
  /// </summary>
  static internal System.Drawing.Color AccentColor = System.Drawing.Color.FromArgb(255, 255, 200, 0);
  static internal System.Drawing.Color PurpleColor = System.Drawing.Color.FromArgb(255, 128, 0, 128);
  static internal System.Drawing.Color GrayColor = System.Drawing.Color.FromArgb(255, 100, 100, 100);
  static internal System.Drawing.Color BlackColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
  static internal System.Drawing.Color BlueColor = System.Drawing.Color.FromArgb(255, 35, 120, 200);
  static internal System.Drawing.Color OutlineColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
  static internal System.Drawing.Color HighlightColor = System.Drawing.Color.FromArgb(255, 255, 200, 0);
  static internal System.Drawing.SolidBrush BlackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
  static internal System.Drawing.Color GreenColor = System.Drawing.Color.FromArgb(255, 0, 140, 0);
  /// <summary>
  /// FromArgb with an alpha and a base colour keeps the base's RGB and replaces only its alpha,
  /// here giving opaque black.
  /// </summary>
  static internal System.Drawing.Color DefaultFillColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Black);
  static internal System.Drawing.Color DefaultTextColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Black);
  /// <summary>
  /// Alpha 175 of 255 makes this grey partly transparent wherever it is drawn.
  /// </summary>
  static internal System.Drawing.Color GridShadowColor = System.Drawing.Color.FromArgb(175, 160, 160, 160);
  static internal System.Drawing.Color RedColor = System.Drawing.Color.FromArgb(255, 255, 0, 0);
  static internal System.Drawing.Color DarkGreenColor = System.Drawing.Color.FromArgb(255, 0, 128, 0);
  static internal System.Drawing.Color LightBlueColor = System.Drawing.Color.FromArgb(255, 0, 128, 255);
  /// <summary>
  /// Restores the normal chart view: a white canvas with the chart context menu, the toolbar alone
  /// in the splitter's first panel, and the tab control and info panel usable again.
  /// </summary>
  public static void ResetView() {
    CurrentWindow.Canvas.ContextMenuStrip = CurrentWindow.ChartContextMenu;
    CurrentWindow.Canvas.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
    CurrentWindow.Canvas.AxisColor = System.Drawing.Color.FromArgb(210, 211, 209);
    CurrentWindow.Canvas.MajorGridColor = System.Drawing.Color.FromArgb(210, 211, 209);
    CurrentWindow.Canvas.MinorGridColor = System.Drawing.Color.FromArgb(236, 237, 237);
    // Controls.Clear detaches the previously hosted control without disposing it, so the toolbar,
    // undo tool or a caller's panel can be added back later.
    CurrentWindow.MainSplitter.Panel1.Controls.Clear();
    CurrentWindow.MainSplitter.Panel1.Controls.Add(CurrentWindow.Toolbar);
    CurrentWindow.TabControl.Enabled = true;
    // The tab control starts at x 203 and takes the canvas width here, but starts at x 6 or 0 in
    // the panel layouts.
    CurrentWindow.TabControl.Location = new System.Drawing.Point(203, 0);
    CurrentWindow.TabControl.Size = new System.Drawing.Size(CurrentWindow.Canvas.Width, 81);
    CurrentWindow.SplitterMain.Panel1Collapsed = false;
    CurrentWindow.InfoPanel.Enabled = true;
    // A fresh empty list drops any points gathered by an earlier selection.
    CurrentWindow.SelectionPoints = new System.Collections.Generic.List<System.Drawing.PointF>();
    StatusUpdater.UpdateStatusText();
    CurrentWindow.CurrentEditMode = MainForm.EditMode.ItemCursor;
    CurrentWindow.ShowModelItem.Checked = true;
    CurrentWindow.ShowRegionItem.Checked = false;
    CurrentWindow.ShowModelItem.Enabled = true;
    CurrentWindow.ShowRegionItem.Enabled = true;
    CurrentWindow.ShowFixItem.Checked = false;
    CurrentWindow.ShowMarkItem.Checked = false;
    CurrentWindow.ShowOutputNumbersItem.Checked = false;
    CurrentWindow.ShowSliceNumbersItem.Checked = false;
    CurrentWindow.SelectionToggleLabel.Visible = false;
    CurrentWindow.ZoomToggleLabel.Visible = false;
    CurrentWindow.ZoomToggleLabel.Enabled = false;
    CurrentWindow.SetRegionSelection(false);
    CurrentWindow.ShowGridLinesItem.Checked = false;
    CurrentWindow.ShowSelectionItem.Checked = false;
    // Count() comes from System.Linq; the polyline mode check is cleared only when the model has
    // at least one node and is otherwise left as it was.
    if(CurrentWindow.ModelData.Nodes.Count() > 0)
      CurrentWindow.PolylineModeItem.Checked = false;
    // Overlays and selection tools are switched off before the default visibility preset is
    // applied, so none of them stays active in the restored view.
    MarkerOverlay.UnsubscribeRenderHandlers();
    HighlightOverlay.StopHighlight();
    MouseSelectionTool.Deactivate();
    PolygonSelector.Deactivate();
    DisplayPresets.ApplyDefaultVisibility(CurrentWindow);
    CurrentWindow.Renderer.ShowPage(0);
    ViewFitter.FitViewToData();
  }

  /// <summary>
  /// Puts the caller's control alone in the splitter's first panel at (6, 3), tints the canvas
  /// lavender, resets the tab control to its first tab and disables it along with the info panel.
  /// Unlike the other two methods, it leaves the context menu and the view extent unchanged.
  /// </summary>
  public static void ResetView(System.Windows.Forms.UserControl panel) {
    CurrentWindow.Canvas.mSelecting = false;
    CurrentWindow.Canvas.BackColor = System.Drawing.Color.FromArgb(221, 221, 255);
    CurrentWindow.Canvas.AxisColor = System.Drawing.Color.FromArgb(255, 210, 211, 209);
    CurrentWindow.Canvas.MajorGridColor = System.Drawing.Color.FromArgb(210, 211, 209);
    CurrentWindow.Canvas.MinorGridColor = System.Drawing.Color.FromArgb(236, 237, 237);
    CurrentWindow.MainSplitter.Panel1.Controls.Clear();
    panel.Location = new System.Drawing.Point(6, 3);
    CurrentWindow.MainSplitter.Panel1.Controls.Add(panel);
    CurrentWindow.TabControl.SelectedIndex = 0;
    CurrentWindow.TabControl.Enabled = false;
    CurrentWindow.TabControl.Location = new System.Drawing.Point(6, 0);
    // In both panel layouts the width follows SplitterMain plus 2 pixels, not the canvas as in
    // ResetView().
    CurrentWindow.TabControl.Size = new System.Drawing.Size(CurrentWindow.SplitterMain.Width + 2, 81);
    CurrentWindow.SplitterMain.Panel1Collapsed = true;
    CurrentWindow.InfoPanel.Enabled = false;
    CurrentWindow.Canvas.Focus();
    GridOverlay.Disable();
  }

  /// <summary>
  /// Same layout as ResetView(panel), but it hosts the window's undo tool, puts the tab control at
  /// x 0, removes the canvas context menu and refits the view to the data.
  /// </summary>
  public static void ResetPanelLayout() {
    CurrentWindow.Canvas.ContextMenuStrip = null;
    CurrentWindow.Canvas.BackColor = System.Drawing.Color.FromArgb(221, 221, 255);
    CurrentWindow.Canvas.AxisColor = System.Drawing.Color.FromArgb(255, 210, 211, 209);
    CurrentWindow.Canvas.MajorGridColor = System.Drawing.Color.FromArgb(210, 211, 209);
    CurrentWindow.Canvas.MinorGridColor = System.Drawing.Color.FromArgb(236, 237, 237);
    CurrentWindow.MainSplitter.Panel1.Controls.Clear();
    CurrentWindow.UndoTool.Location = new System.Drawing.Point(6, 3);
    CurrentWindow.MainSplitter.Panel1.Controls.Add(CurrentWindow.UndoTool);
    CurrentWindow.TabControl.SelectedIndex = 0;
    CurrentWindow.TabControl.Enabled = false;
    CurrentWindow.TabControl.Location = new System.Drawing.Point(0, 0);
    CurrentWindow.TabControl.Size = new System.Drawing.Size(CurrentWindow.SplitterMain.Width + 2, 81);
    CurrentWindow.SplitterMain.Panel1Collapsed = true;
    CurrentWindow.InfoPanel.Enabled = false;
    ViewFitter.FitViewToData();
  }
}
