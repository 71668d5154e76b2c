using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;

public sealed partial class GraphPanel
{
	private MainForm mainForm;

	private PointPairList markerPoints = new PointPairList();

	private PointPairList sourcePoints = new PointPairList();

	private List<PointPairList> curveLists = new List<PointPairList>();

	public static int curveIndex = 0;

	public static List<int> validIndices;

	public float clickX = 0f;

	private System.ComponentModel.IContainer components;

	private TabControl tabControl;

	private TabPage graphTabPage;

	internal ZedGraphControl zedGraph;

	private ContextMenuStrip graphContextMenu;

	private ToolStripMenuItem materialMenuItem;

	private ToolStripMenuItem densityMenuItem;

	private ToolStripMenuItem poissonMenuItem;

	private ToolStripMenuItem shearMenuItem;

	private ToolStripMenuItem dampingMenuItem;

	private ToolStripMenuItem accelerationMenuItem;

	private ToolStripMenuItem xAccMenuItem;

	private ToolStripMenuItem yAccMenuItem;

	private ToolStripMenuItem stressMenuItem;

	private ToolStripMenuItem sxxMenuItem;

	private ToolStripMenuItem syyMenuItem;

	private ToolStripMenuItem sxyMenuItem;

	private ToolStripMenuItem strainMenuItem;

	private ToolStripMenuItem epsMenuItem;

	private ToolStripMenuItem vsMenuItem;

	private ToolStripMenuItem settingsMenuItem;

	private ToolStripSeparator settingsSeparator;

	private ToolStripMenuItem extraMenuItem;

	private ToolStripMenuItem extraResult1MenuItem;

	private ToolStripMenuItem extraResult2MenuItem;

	private ToolStripMenuItem extraResult3MenuItem;

	private ToolStripMenuItem extraResult4MenuItem;
}
