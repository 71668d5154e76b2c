/*
 * Holds the owner form and tool mode shared by the panel's handlers.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GLView;
using netDxf;
using netDxf.Objects;
using netDxf.Entities;

public sealed partial class EditorToolsPanel : UserControl
{
	public MainForm Project;
	/// <summary>
	/// 0 means none; mode buttons set 1-4, the thickness checkbox sets 5.
	/// </summary>
	public int ToolMode;
}
