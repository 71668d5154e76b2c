/*
 * A user control with three tool strips: selection, filter and layer/session. Its handlers drive
 * selection state kept in static fields of BatchRunner and in the model collections of the
 * MainForm passed to the constructor. The constructor also gives that owner to several other
 * types' static fields. The color menu lists ReportItems, and choosing an entry sets
 * BatchRunner.MaterialIndex and MaterialKind. The pick buttons start BatchRunner picking modes.
 * Apply, new session and grid mode each reset working state in their own way, and
 * clearResultsOnApply carries a choice made in the color menu over to the next Apply.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using System.Text;
using System.Windows.Forms;

public sealed partial class SelectionToolbar : System.Windows.Forms.UserControl
{
	
	/// <summary>
	/// Owner form; every handler reads and replaces model data through it.
	/// </summary>
	public MainForm Document;
	
	/// <summary>
	/// Rebuilt by RebuildColorMenu in ReportItems order, so a menu item's index is also its
	/// ReportItems index.
	/// </summary>
	public System.Windows.Forms.ContextMenuStrip ColorMenu = new System.Windows.Forms.ContextMenuStrip();

	/// <summary>
	/// Set when the user agrees, after picking menu index 0, to discard existing results; read and
	/// acted on by OnApplyClick.
	/// </summary>
	private bool clearResultsOnApply;
	
	public SelectionToolbar(MainForm owner)
	{
		InitializeComponent();
		Document = owner;
		BatchRunner.Owner = owner;
		CurveEditorForm.Owner = owner;
		ValueEditorForm.Store = owner;
		FileState.State = owner;
		ProjectLoader.CurrentProject = owner;
		// -1 means no material chosen; OnSelectAllClick and OnSelectNotNullClick do nothing while
		// it holds.
		BatchRunner.MaterialIndex = -1;
	}
	

	public void RebuildColorMenu()
	{
		// Unchecking grid mode first raises OnGridModeCheckedChanged if it was checked, restoring
		// the layer buttons before the menu is refilled.
		gridModeButton.Checked = false;
		ColorMenu.Items.Clear();
		foreach (StochasticVariable variable in Document.ReportItems)
		{
			ColorMenu.Items.Add(variable.Name(), CreateColorImage(variable.Color()), new System.EventHandler(OnColorMenuItemClick));
		}
	}
	
	private System.Drawing.Image CreateColorImage(System.Drawing.Color color)
	{
		// Paints a 16x16 swatch, then round-trips it through PNG in memory so the returned image
		// outlives the disposed bitmap; Image.FromStream needs the stream to stay open for the
		// image's lifetime, so the stream is left undisposed.
		System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
		using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16))
		{
			System.IO.MemoryStream stream;
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				graphics.FillRectangle(brush, 0, 0, 0x10, 0x10);
			}
			stream = new System.IO.MemoryStream();
			bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			return System.Drawing.Image.FromStream(stream);
		}
	}
	
	private void OnColorMenuItemClick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.ToolStripMenuItem menuItem = sender as System.Windows.Forms.ToolStripMenuItem;
		// IndexOf returns -1 for an item not in the menu, and then neither branch below changes
		// MaterialKind.
		BatchRunner.MaterialIndex = ColorMenu.Items.IndexOf(menuItem);
		if (BatchRunner.MaterialIndex == 0)
		{
			BatchRunner.MaterialKind = VariableKind.Null;
		}
		if (BatchRunner.MaterialIndex > 0)
		{
			BatchRunner.MaterialKind = VariableKind.Elastic;
		}
		// Results exist if any of PendingEdges, Regions or Curves is non-empty.
		bool hasResults = false;
		if (Document.ModelData.PendingEdges.Count > 0)
		{
			hasResults = true;
		}
		if (Document.ModelData.Regions.Count > 0)
		{
			hasResults = true;
		}
		if (Document.ModelData.Curves.Count > 0)
		{
			hasResults = true;
		}
		// For example, index 0 with 3 pending edges prompts; Yes arms the flag so the next Apply
		// wipes results. No returns with MaterialIndex already 0 and the flag and tab title
		// unchanged.
		if (BatchRunner.MaterialIndex == 0 && hasResults != false)
		{
			System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123450501), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (answer == System.Windows.Forms.DialogResult.Yes)
			{
				clearResultsOnApply = true;
				try
				{
					// Any exception while building the title is ignored and the previous title
					// stays.
					selectionTabPage.Text = ResourceStringCache.GetString(123450747) + Document.ReportItems[BatchRunner.MaterialIndex].Name();
				}
				catch (Exception)
				{
				}
                
            }
            else
				return;
		}
		else
		{
			// Any other choice disarms the flag, so Apply keeps existing results.
			clearResultsOnApply = false;
			try
			{
				selectionTabPage.Text = ResourceStringCache.GetString(123450747) + Document.ReportItems[BatchRunner.MaterialIndex].Name();
            }
			catch (System.Exception)
			{
			}
		}
	}
	
	public void ResetSelection()
	{
		// Unchecking a checked pick button runs its CheckedChanged handler, which stops picking.
		// Unchecking grid mode runs its restore branch, which calls back here; the nested call
		// finds the button already unchecked, so no further event fires.
		zoneButton.Checked = false;
		regionButton.Checked = false;
		rectangleButton.Checked = false;
        gridModeButton.Checked = false;
		selectionTabPage.Text = ResourceStringCache.GetString(123383811);
		BatchRunner.MaterialIndex = -1;
		BatchRunner.StopPicking();
	}
	
	/// <summary>
	/// With a button, the other two pick buttons are unchecked, and their handlers call this with
	/// null, which stops picking. So in OnZoneCheckedChanged any stop runs before
	/// StartPicking(Zone). With null, picking just stops.
	/// </summary>
	public void SelectToolButton(System.Windows.Forms.ToolStripButton button)
	{
		if (button != null)
		{
			if (button != zoneButton)
			{
				zoneButton.Checked = false;
			}
			if (button != regionButton)
			{
				regionButton.Checked = false;
			}
			if (button != rectangleButton)
			{
				rectangleButton.Checked = false;
			}
			// Only a cancel request is made; the caller still goes on to start its pick mode.
			if (BatchRunner.RunningJob != null)
			{
				BatchRunner.RunningJob.CancelAsync();
				return;
			}
		}
		else
		{
			if (button == null)
			{
				BatchRunner.StopPicking();
				return;
			}
		}
	}
	
	private void OnSettingsClick(object sender, System.EventArgs e)
	{
		// Clears any active pick mode before the modal dialog opens.
		ResetSelection();
		new SettingsDialog(Document).ShowDialog(this);
	}
	
	private void OnZoneCheckedChanged(object sender, System.EventArgs e)
	{
		// CheckOnClick makes each click toggle Checked; the region and rectangle handlers below
		// follow the same pattern.
		if (zoneButton.Checked)
		{
			SelectToolButton(zoneButton);
			BatchRunner.StartPicking(BatchRunner.PickKind.Zone);
			return;
		}
		SelectToolButton(null);
	}
	
	private void OnRegionCheckedChanged(object sender, System.EventArgs e)
	{
		if (regionButton.Checked)
		{
			SelectToolButton(regionButton);
			BatchRunner.StartPicking(BatchRunner.PickKind.Region);
			return;
		}
		SelectToolButton(null);
	}
	
	private void OnRectangleCheckedChanged(object sender, System.EventArgs e)
	{
		if (rectangleButton.Checked)
		{
			SelectToolButton(rectangleButton);
			BatchRunner.StartPicking(BatchRunner.PickKind.Rectangle);
			return;
		}
		SelectToolButton(null);
	}
	
	private void OnSelectAllClick(object sender, System.EventArgs e)
	{
		// Needs a chosen material and a Yes answer. Passing selectAllButton unchecks all three
		// pick buttons. Picking starts and stops in the same call, so no pick mode stays active
		// afterwards.
		if (BatchRunner.MaterialIndex != -1 && System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123450741), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
		{
			SelectToolButton(selectAllButton);
			BatchRunner.StartPicking(BatchRunner.PickKind.All);
			BatchRunner.StopPicking();
		}
	}
	
	private void OnSelectNotNullClick(object sender, System.EventArgs e)
	{
		if (BatchRunner.MaterialIndex != -1 && System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123450667), Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
		{
			SelectToolButton(selectNotNullButton);
			BatchRunner.StartPicking(BatchRunner.PickKind.NotNull);
			BatchRunner.StopPicking();
		}
	}
	
	private void OnSelectionDialogClick(object sender, System.EventArgs e)
	{
		new SelectionDialog(Document).ShowDialog(this);
	}
	
	private void OnGridModeCheckedChanged(object sender, System.EventArgs e)
	{
		// IsModified mirrors the button state, so it is true while grid mode is on.
		Document.IsModified = gridModeButton.Checked;
		if (gridModeButton.Checked)
		{
			DialogResult answer = System.Windows.Forms.MessageBox.Show(ResourceStringCache.GetString(123450816), Messages.Title, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			if (answer == System.Windows.Forms.DialogResult.Yes)
			{
				if (Document.ModelData.PendingEdges.Count > 0)
				{
					// Clears every cell in Edges, not just the pending ones, in parallel; the
					// delegate is created on first use and then reused from DelegateCache.
					System.Threading.Tasks.Parallel.ForEach(Document.ModelData.Edges, SelectionToolbar.DelegateCache.PartitionResetAction ?? (SelectionToolbar.DelegateCache.PartitionResetAction = new Action<Cell>(SelectionToolbar.DelegateCache.Instance.ClearSelection)));
				}
				Document.ModelData.PendingEdges = new System.Collections.Generic.List<Cell>();
				Document.ModelData.Regions = new System.Collections.Generic.List<AnalysisResult>();
				// Keeps only the first tab group.
				Document.TabGroups.RemoveRange(1, Document.TabGroups.Count - 1);
				// EnumerateDirectories throws if the base folder is missing; each subfolder is
				// deleted recursively.
				foreach (string directory in System.IO.Directory.EnumerateDirectories(Paths.GetWorkFolder() + StringTable.Text10))
				{
					if (System.IO.Directory.Exists(directory))
					{
						System.IO.Directory.Delete(directory, true);
					}
				}
				Document.ChartSeries = new System.Collections.Generic.List<Catalog>();
				foreach (System.Windows.Forms.TabPage page in Document.TabControl.TabPages)
				{
					if (page.Text != ResourceStringCache.GetString(123392051))
					{
						Document.TabControl.TabPages.Remove(page);
					}
				}
				// The layer and session buttons stay disabled until grid mode is turned off.
				OpenLayerButton.Enabled = false;
				SaveLayerButton.Enabled = false;
				applyButton.Enabled = false;
				newSessionButton.Enabled = false;
				ModelPart.SetItemValue(0, ToolKind.Grid, false, 100);
				ModelPart.SetItemValue(0, ToolKind.GridVirtual, true, 100);
				// This path returns before UpdateTabMenus; only the unchecked branch reaches it.
				return;
			}
			// Declining re-enters this handler through CheckedChanged and runs the else branch,
			// which re-enables buttons, resets layer items and calls ResetSelection.
			gridModeButton.Checked = false;
			return;
		}
		else
		{
			OpenLayerButton.Enabled = true;
			SaveLayerButton.Enabled = true;
			applyButton.Enabled = true;
			newSessionButton.Enabled = true;
			ModelPart.SetItemValue(0, ToolKind.Grid, true, 25);
			ModelPart.SetItemValue(0, ToolKind.GridVirtual, false, 100);
			ModelPart.SetItemValue(0, ToolKind.Boundary, true, 100);
			ModelPart.SetItemValue(0, ToolKind.Region, true, 15);
			ModelPart.SetItemValue(0, ToolKind.Lithology, true, 100);
			ResetSelection();
		}
		Document.UpdateTabMenus(0);
	}
	
	public void OnOpenLayerClick(object sender, System.EventArgs e)
	{
		SessionManager.GoToPreviousSession();
	}
	
	private void OnSaveLayerClick(object sender, System.EventArgs e)
	{
		SessionManager.GoToNextSession();
	}
	
	private void OnApplyClick(object sender, System.EventArgs e)
	{
		// Pick modes are cleared before any model data is replaced.
		ResetSelection();
		if (clearResultsOnApply)
		{
			// Runs only while the flag is armed; it is not cleared here, so later Apply clicks
			// also wipe results until a different menu choice disarms it.
			Document.TabGroups = new System.Collections.Generic.List<System.Collections.Generic.List<Catalog>>();
			DisplayPresets.BuildLayerList(Document);
			foreach (TabPage page in Document.TabControl.TabPages)
			{
				if (page.Name != ResourceStringCache.GetString(123372252))
				{
					Document.TabControl.TabPages.Remove(page);
				}
			}
			// Resets flags row by row in parallel for rows 0 to Height-1.
			System.Threading.Tasks.Parallel.For(0, Document.ModelData.Height, new System.Action<int>(ResetCellRow));
			Document.ModelData.Curves = new System.Collections.Generic.List<MeshNode>();
			Document.ModelData.PendingEdges = new System.Collections.Generic.List<Cell>();
			Document.ModelData.Regions = new System.Collections.Generic.List<AnalysisResult>();
			// The list was just replaced, so this is 0.
			Document.ModelData.SelectedIndex = Document.ModelData.Regions.Count;
		}
		Persistence.Prepare(Document);
		if (Document.IsRegionFiltered)
		{
			PostProcessor.ApplyElementStates(Document);
		}
		// The existence check avoids the exception Delete throws for a missing folder.
		if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
		{
			System.IO.Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
		}
		ChartViewModes.ResetView();
	}
	
	private void OnNewSessionClick(object sender, System.EventArgs e)
	{
		// Runs the same tail as Apply, but calls BeginNewSession after ApplyElementStates and
		// skips Persistence.Prepare.
		if (System.Windows.Forms.MessageBox.Show(Messages.ReloadConfirm, Messages.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
		{
			ResetSelection();
			if (Document.IsRegionFiltered)
			{
				PostProcessor.ApplyElementStates(Document);
			}
			SessionManager.BeginNewSession();
			if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
			{
				System.IO.Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
			}
			ChartViewModes.ResetView();
		}
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Builds three tab controls at x = 0, 247 and 494, each with a page hosting one tool strip.
	/// Pick and grid buttons toggle through CheckOnClick and CheckedChanged; the others react to
	/// Click. Layout is suspended until all properties are set.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionToolbar));
		selectionTabControl = new System.Windows.Forms.TabControl();
		selectionTabPage = new System.Windows.Forms.TabPage();
		SelectionStrip = new System.Windows.Forms.ToolStrip();
		settingsButton = new System.Windows.Forms.ToolStripButton();
		selectionSeparator = new System.Windows.Forms.ToolStripSeparator();
		zoneButton = new System.Windows.Forms.ToolStripButton();
		regionButton = new System.Windows.Forms.ToolStripButton();
		rectangleButton = new System.Windows.Forms.ToolStripButton();
		layerTabControl = new System.Windows.Forms.TabControl();
		layerTabPage = new System.Windows.Forms.TabPage();
		LayerStrip = new System.Windows.Forms.ToolStrip();
		OpenLayerButton = new System.Windows.Forms.ToolStripButton();
		SaveLayerButton = new System.Windows.Forms.ToolStripButton();
		layerSeparator = new System.Windows.Forms.ToolStripSeparator();
		applyButton = new System.Windows.Forms.ToolStripButton();
		newSessionButton = new System.Windows.Forms.ToolStripButton();
		filterTabControl = new System.Windows.Forms.TabControl();
		filterTabPage = new System.Windows.Forms.TabPage();
		FilterStrip = new System.Windows.Forms.ToolStrip();
		selectAllButton = new System.Windows.Forms.ToolStripButton();
		selectNotNullButton = new System.Windows.Forms.ToolStripButton();
		filterSeparator = new System.Windows.Forms.ToolStripSeparator();
		selectionDialogButton = new System.Windows.Forms.ToolStripButton();
		gridSeparator = new System.Windows.Forms.ToolStripSeparator();
		gridModeButton = new System.Windows.Forms.ToolStripButton();
		selectionTabControl.SuspendLayout();
		selectionTabPage.SuspendLayout();
		SelectionStrip.SuspendLayout();
		layerTabControl.SuspendLayout();
		layerTabPage.SuspendLayout();
		LayerStrip.SuspendLayout();
		filterTabControl.SuspendLayout();
		filterTabPage.SuspendLayout();
		FilterStrip.SuspendLayout();
		base.SuspendLayout();
		selectionTabControl.Controls.Add(selectionTabPage);
		selectionTabControl.Location = new System.Drawing.Point(0, 0);
		selectionTabControl.Name = ResourceStringCache.GetString(123450780);
		selectionTabControl.SelectedIndex = 0;
		selectionTabControl.Size = new System.Drawing.Size(245, 84);
		selectionTabControl.TabIndex = 47;
		selectionTabPage.Controls.Add(SelectionStrip);
		selectionTabPage.Location = new System.Drawing.Point(4, 22);
		selectionTabPage.Name = ResourceStringCache.GetString(123352499);
		selectionTabPage.Size = new System.Drawing.Size(237, 58);
		selectionTabPage.TabIndex = 0;
		selectionTabPage.Text = ResourceStringCache.GetString(123383811);
		selectionTabPage.UseVisualStyleBackColor = true;
		SelectionStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		SelectionStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		SelectionStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		SelectionStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			settingsButton,
			selectionSeparator,
			zoneButton,
			regionButton,
			rectangleButton
		});
		SelectionStrip.Location = new System.Drawing.Point(0, 0);
		SelectionStrip.Name = ResourceStringCache.GetString(123360941);
		SelectionStrip.Padding = new System.Windows.Forms.Padding(0);
		SelectionStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		SelectionStrip.Size = new System.Drawing.Size(237, 58);
		SelectionStrip.TabIndex = 8;
		SelectionStrip.Text = ResourceStringCache.GetString(123401581);
		settingsButton.AutoSize = false;
		settingsButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123360041));
		settingsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		settingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		settingsButton.Name = ResourceStringCache.GetString(123360054);
		settingsButton.Size = new System.Drawing.Size(55, 50);
		settingsButton.Text = ResourceStringCache.GetString(123353002);
		settingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		settingsButton.Click += new System.EventHandler(OnSettingsClick);
		selectionSeparator.Name = ResourceStringCache.GetString(123355121);
		selectionSeparator.Size = new System.Drawing.Size(6, 58);
		zoneButton.AutoSize = false;
		zoneButton.CheckOnClick = true;
		zoneButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450797));
		zoneButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		zoneButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		zoneButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		zoneButton.Name = ResourceStringCache.GetString(123450806);
		zoneButton.Size = new System.Drawing.Size(55, 50);
		zoneButton.Text = ResourceStringCache.GetString(123449925);
		zoneButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		zoneButton.CheckedChanged += new System.EventHandler(OnZoneCheckedChanged);
		regionButton.AutoSize = false;
		regionButton.CheckOnClick = true;
		regionButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123449943));
		regionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		regionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		regionButton.Name = ResourceStringCache.GetString(123449982);
		regionButton.Size = new System.Drawing.Size(55, 50);
		regionButton.Text = ResourceStringCache.GetString(123356097);
		regionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		regionButton.CheckedChanged += new System.EventHandler(OnRegionCheckedChanged);
		rectangleButton.AutoSize = false;
		rectangleButton.CheckOnClick = true;
		rectangleButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123449859));
		rectangleButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		rectangleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		rectangleButton.Name = ResourceStringCache.GetString(123449903);
		rectangleButton.Size = new System.Drawing.Size(60, 50);
		rectangleButton.Text = ResourceStringCache.GetString(123449905);
		rectangleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		rectangleButton.CheckedChanged += new System.EventHandler(OnRectangleCheckedChanged);
		layerTabControl.Controls.Add(layerTabPage);
		layerTabControl.Location = new System.Drawing.Point(494, 0);
		layerTabControl.Name = ResourceStringCache.GetString(123450049);
		layerTabControl.SelectedIndex = 0;
		layerTabControl.Size = new System.Drawing.Size(209, 84);
		layerTabControl.TabIndex = 48;
		layerTabPage.Controls.Add(LayerStrip);
		layerTabPage.Location = new System.Drawing.Point(4, 22);
		layerTabPage.Name = ResourceStringCache.GetString(123450065);
		layerTabPage.Size = new System.Drawing.Size(201, 58);
		layerTabPage.TabIndex = 0;
		layerTabPage.Text = ResourceStringCache.GetString(123361178);
		layerTabPage.UseVisualStyleBackColor = true;
		LayerStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		LayerStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		LayerStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		LayerStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			OpenLayerButton,
			SaveLayerButton,
			layerSeparator,
			applyButton,
			newSessionButton
		});
		LayerStrip.Location = new System.Drawing.Point(0, 0);
		LayerStrip.Name = ResourceStringCache.GetString(123396032);
		LayerStrip.Padding = new System.Windows.Forms.Padding(0);
		LayerStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		LayerStrip.Size = new System.Drawing.Size(201, 58);
		LayerStrip.TabIndex = 8;
		LayerStrip.Text = ResourceStringCache.GetString(123396032);
		OpenLayerButton.AutoSize = false;
		OpenLayerButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450082));
		OpenLayerButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		OpenLayerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		OpenLayerButton.Name = ResourceStringCache.GetString(123449995);
		OpenLayerButton.Size = new System.Drawing.Size(45, 50);
		OpenLayerButton.Text = ResourceStringCache.GetString(123354334);
		OpenLayerButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		OpenLayerButton.Click += new System.EventHandler(OnOpenLayerClick);
		SaveLayerButton.AutoSize = false;
		SaveLayerButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450010));
		SaveLayerButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		SaveLayerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		SaveLayerButton.Name = ResourceStringCache.GetString(123450019);
		SaveLayerButton.Size = new System.Drawing.Size(45, 50);
		SaveLayerButton.Text = ResourceStringCache.GetString(123450034);
		SaveLayerButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		SaveLayerButton.Click += new System.EventHandler(OnSaveLayerClick);
		layerSeparator.Name = ResourceStringCache.GetString(123395131);
		layerSeparator.Size = new System.Drawing.Size(6, 58);
		applyButton.AutoSize = false;
		applyButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450191));
		applyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		applyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		applyButton.Name = ResourceStringCache.GetString(123450199);
		applyButton.Size = new System.Drawing.Size(55, 50);
		applyButton.Text = ResourceStringCache.GetString(123383811);
		applyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		applyButton.Click += new System.EventHandler(OnApplyClick);
		newSessionButton.AutoSize = false;
		newSessionButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450213));
		newSessionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		newSessionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		newSessionButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
		newSessionButton.Name = ResourceStringCache.GetString(123450125);
		newSessionButton.Size = new System.Drawing.Size(45, 50);
		newSessionButton.Text = ResourceStringCache.GetString(123374899);
		newSessionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		newSessionButton.Click += new System.EventHandler(OnNewSessionClick);
		filterTabControl.Controls.Add(filterTabPage);
		filterTabControl.Location = new System.Drawing.Point(247, 0);
		filterTabControl.Name = ResourceStringCache.GetString(123450131);
		filterTabControl.SelectedIndex = 0;
		filterTabControl.Size = new System.Drawing.Size(245, 84);
		filterTabControl.TabIndex = 53;
		filterTabPage.Controls.Add(FilterStrip);
		filterTabPage.Location = new System.Drawing.Point(4, 22);
		filterTabPage.Name = ResourceStringCache.GetString(123450158);
		filterTabPage.Size = new System.Drawing.Size(237, 58);
		filterTabPage.TabIndex = 0;
		filterTabPage.Text = ResourceStringCache.GetString(123450175);
		filterTabPage.UseVisualStyleBackColor = true;
		FilterStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		FilterStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		FilterStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		FilterStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			selectAllButton,
			selectNotNullButton,
			filterSeparator,
			selectionDialogButton,
			gridSeparator,
			gridModeButton
		});
		FilterStrip.Location = new System.Drawing.Point(0, 0);
		FilterStrip.Name = ResourceStringCache.GetString(123401581);
		FilterStrip.Padding = new System.Windows.Forms.Padding(0);
		FilterStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		FilterStrip.Size = new System.Drawing.Size(237, 58);
		FilterStrip.TabIndex = 8;
		FilterStrip.Text = ResourceStringCache.GetString(123401581);
		selectAllButton.AutoSize = false;
		selectAllButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450165));
		selectAllButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		selectAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		selectAllButton.Name = ResourceStringCache.GetString(123450335);
		selectAllButton.Size = new System.Drawing.Size(55, 50);
		selectAllButton.Text = ResourceStringCache.GetString(123372465);
		selectAllButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		selectAllButton.Click += new System.EventHandler(OnSelectAllClick);
		selectNotNullButton.AutoSize = false;
		selectNotNullButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450351));
		selectNotNullButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		selectNotNullButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		selectNotNullButton.Name = ResourceStringCache.GetString(123450357);
		selectNotNullButton.Size = new System.Drawing.Size(55, 50);
		selectNotNullButton.Text = ResourceStringCache.GetString(123450265);
		selectNotNullButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		selectNotNullButton.Click += new System.EventHandler(OnSelectNotNullClick);
		filterSeparator.Name = ResourceStringCache.GetString(123450283);
		filterSeparator.Size = new System.Drawing.Size(6, 58);
		selectionDialogButton.AutoSize = false;
		selectionDialogButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123450289));
		selectionDialogButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		selectionDialogButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		selectionDialogButton.Name = ResourceStringCache.GetString(123449439);
		selectionDialogButton.Size = new System.Drawing.Size(55, 50);
		selectionDialogButton.Text = ResourceStringCache.GetString(123392973);
		selectionDialogButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		selectionDialogButton.Click += new System.EventHandler(OnSelectionDialogClick);
		gridSeparator.Name = ResourceStringCache.GetString(123446438);
		gridSeparator.Size = new System.Drawing.Size(6, 58);
		gridModeButton.AutoSize = false;
		gridModeButton.CheckOnClick = true;
		gridModeButton.Image = (System.Drawing.Image)resources.GetObject(ResourceStringCache.GetString(123449443));
		gridModeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		gridModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		gridModeButton.Name = ResourceStringCache.GetString(123449353);
		gridModeButton.Size = new System.Drawing.Size(55, 50);
		gridModeButton.Text = ResourceStringCache.GetString(123449373);
		gridModeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		gridModeButton.CheckedChanged += new System.EventHandler(OnGridModeCheckedChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(filterTabControl);
		base.Controls.Add(layerTabControl);
		base.Controls.Add(selectionTabControl);
		base.Name = ResourceStringCache.GetString(123449391);
		base.Size = new System.Drawing.Size(735, 124);
		selectionTabControl.ResumeLayout(false);
		selectionTabPage.ResumeLayout(false);
		selectionTabPage.PerformLayout();
		SelectionStrip.ResumeLayout(false);
		SelectionStrip.PerformLayout();
		layerTabControl.ResumeLayout(false);
		layerTabPage.ResumeLayout(false);
		layerTabPage.PerformLayout();
		LayerStrip.ResumeLayout(false);
		LayerStrip.PerformLayout();
		filterTabControl.ResumeLayout(false);
		filterTabPage.ResumeLayout(false);
		filterTabPage.PerformLayout();
		FilterStrip.ResumeLayout(false);
		FilterStrip.PerformLayout();
		base.ResumeLayout(false);
	}
	
	private void ResetCellRow(int row)
	{
		// Enumerable.Count is evaluated again on every pass. Each parallel call touches only its
		// own row, so EdgesByLayer needs at least Height rows.
		for (int column = 0; column < System.Linq.Enumerable.Count(Document.ModelData.EdgesByLayer[row]); column++)
		{
			Document.ModelData.EdgesByLayer[row][column].BoundaryFlag = 0;
			Document.ModelData.EdgesByLayer[row][column].Marker = 0;
		}
	}
	
	private System.Windows.Forms.TabControl selectionTabControl;
	
	private System.Windows.Forms.TabPage selectionTabPage;
	
	internal System.Windows.Forms.ToolStrip SelectionStrip;
	
	private System.Windows.Forms.ToolStripButton zoneButton;
	
	private System.Windows.Forms.ToolStripButton regionButton;
	
	private System.Windows.Forms.TabControl layerTabControl;
	
	private System.Windows.Forms.TabPage layerTabPage;
	
	internal System.Windows.Forms.ToolStrip LayerStrip;
	
	private System.Windows.Forms.ToolStripSeparator layerSeparator;
	
	private System.Windows.Forms.ToolStripButton newSessionButton;
	
	private System.Windows.Forms.ToolStripButton applyButton;
	
	private System.Windows.Forms.ToolStripButton rectangleButton;
	
	internal System.Windows.Forms.ToolStripButton OpenLayerButton;
	
	internal System.Windows.Forms.ToolStripButton SaveLayerButton;
	
	private System.Windows.Forms.ToolStripButton settingsButton;
	
	private System.Windows.Forms.ToolStripSeparator selectionSeparator;
	
	private System.Windows.Forms.TabControl filterTabControl;
	
	private System.Windows.Forms.TabPage filterTabPage;
	
	internal System.Windows.Forms.ToolStrip FilterStrip;
	
	private System.Windows.Forms.ToolStripButton selectAllButton;
	
	private System.Windows.Forms.ToolStripButton selectNotNullButton;
	
	private System.Windows.Forms.ToolStripSeparator filterSeparator;
	
	private System.Windows.Forms.ToolStripButton selectionDialogButton;
	
	private System.Windows.Forms.ToolStripSeparator gridSeparator;
	
	internal System.Windows.Forms.ToolStripButton gridModeButton;
	
	private System.ComponentModel.IContainer components;
	[Serializable]
	private sealed partial class DelegateCache
	{
		
		/// <summary>
		/// Target instance for the cached ClearSelection delegate.
		/// </summary>
		public static readonly SelectionToolbar.DelegateCache Instance = new SelectionToolbar.DelegateCache();
		
		/// <summary>
		/// Filled on the first grid-mode clear and reused afterwards.
		/// </summary>
		public static System.Action<Cell> PartitionResetAction;

		/// <summary>
		/// Takes a cell out of the selection state it has while in PendingEdges (see ToggleInRect).
		/// </summary>
		public void ClearSelection(Cell cell)
		{
			cell.Marker = 0;
			cell.IsSelected = false;
		}
	}
}
