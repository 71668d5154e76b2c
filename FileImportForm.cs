/*
 * Lets the user choose layers of a DXF file and preview its entities before importing them into
 * the host window. FilePath must be set before the form loads, because the Load handler reads the
 * file from it. Each move between the two lists calls ReloadEntities, which rebuilds
 * Host.LoadedSections and shows the DXF item on page 0. OK either replaces Host.ExtraSections with
 * those sections or appends them, and records their names in Host.UsedNames; every way of closing
 * hides the DXF preview again.
 */
using netDxf;
using netDxf.Tables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public sealed partial class FileImportForm : Form
{
	public FileImportForm(MainForm host)
	{
		InitializeComponent();
		// DxfLoader is given the host through a static field, so it is set before any loading
		// runs.
		DxfLoader.LoaderWindow = host;
		Host = host;
	}

	public MainForm Host;

	public DxfDocument Document;

	public string FilePath;

	private void FileImportForm_Load(object sender, EventArgs e)
	{
		FilePathBox.Text = FilePath;
		AvailableList.Items.Clear();
		SelectedList.Items.Clear();
		// If loading returns null, both lists stay empty and no preview or view fit takes place.
		Document = DxfDocument.Load(FilePath);
		if (Document == null)
		{
			return;
		}
		List<Layer> list = Document.Layers.Items.ToList<Layer>();
		// Browse adds layers in document order without this sort.
		list.Sort();
		foreach (Layer obj in list)
		{
			AvailableList.Items.Add(obj);
		}
		ReloadEntities();
		// MinPoint.X + (MaxPoint.X - MinPoint.X) equals MaxPoint.X, so min (2,3) and max (10,7)
		// fit the rectangle 2,3 to 10,7; the extents are read after ReloadEntities runs.
		ViewFitter.FitViewToRect(DxfLoader.MinPoint.X, DxfLoader.MinPoint.Y, DxfLoader.MinPoint.X + (DxfLoader.MaxPoint.X - DxfLoader.MinPoint.X), DxfLoader.MinPoint.Y + (DxfLoader.MaxPoint.Y - DxfLoader.MinPoint.Y));
	}

	private void FileImportForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		// Runs after OK as well, so the DXF item is off however the form closes.
		ModelPart.SetItemValue(0, ToolKind.DXF, false, 100);
		Host.Renderer.ShowPage(0);
	}

	private void ReloadEntities()
	{
		// Layer names come from ToString on items still in AvailableList, whether they are Layer
		// objects or strings moved back.
		List<string> list = new List<string>();
		foreach (object obj in AvailableList.Items)
		{
			list.Add(obj.ToString());
		}
		Host.LoadedSections = DxfLoader.LoadDxfEntities(FilePath, list);
		ModelPart.SetItemValue(0, ToolKind.DXF, true, 100);
		Host.Renderer.ShowPage(0);
	}

	private void AddAllButton_Click(object sender, EventArgs e)
	{
		for (int i = 0; i < AvailableList.Items.Count; i++)
		{
			SelectedList.Items.Add(AvailableList.Items[i]);
		}
		AvailableList.Items.Clear();
		ReloadEntities();
	}

	private void AvailableList_DoubleClick(object sender, EventArgs e)
	{
		MoveToSelectedList();
		ReloadEntities();
	}

	private void MoveToSelectedList()
	{
		if (AvailableList.SelectedIndex == -1)
		{
			return;
		}
		// The moved entry becomes a plain string rather than the Layer object.
		string str = AvailableList.SelectedItem.ToString();
		object selectedItem = AvailableList.SelectedItem;
		AvailableList.Items.Remove(selectedItem);
		SelectedList.Items.Add(str);
	}

	private void RemoveAllButton_Click(object sender, EventArgs e)
	{
		for (int i = 0; i < SelectedList.Items.Count; i++)
		{
			AvailableList.Items.Add(SelectedList.Items[i]);
		}
		SelectedList.Items.Clear();
		ReloadEntities();
	}

	private void SelectedList_DoubleClick(object sender, EventArgs e)
	{
		MoveToAvailableList();
		ReloadEntities();
	}

	private void MoveToAvailableList()
	{
		if (SelectedList.SelectedIndex == -1)
		{
			return;
		}
		string str = SelectedList.SelectedItem.ToString();
		object selectedItem = SelectedList.SelectedItem;
		SelectedList.Items.Remove(selectedItem);
		AvailableList.Items.Add(str);
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		if (replaceCheckBox.Checked)
		{
			// Replace mode starts a fresh name set seeded with one fixed name, and ExtraSections
			// then refers to the same list object as LoadedSections.
			Host.UsedNames = new SortedSet<string>();
			Host.UsedNames.Add(ResourceStringCache.GetString(123384335));
			Host.CurrentName = ResourceStringCache.GetString(123384335);
			Host.ExtraSections = Host.LoadedSections;
		}
		if (!replaceCheckBox.Checked)
		{
			Host.ExtraSections.AddRange(Host.LoadedSections);
		}
		foreach (Shape t in Host.ExtraSections)
		{
			// SortedSet ignores names it already holds.
			Host.UsedNames.Add(t.Name);
		}
		ModelPart.SetItemValue(0, ToolKind.DXF, false, 100);
		ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
		Host.Renderer.ShowPage(0);
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void FileImportForm_KeyUp(object sender, KeyEventArgs e)
	{
		// KeyPreview, set in InitializeComponent, lets the form see this key before the focused
		// control.
		if (e.KeyCode == Keys.Escape)
		{
			Close();
		}
	}

	private void BrowseButton_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
		openFileDialog.Filter = ResourceStringCache.GetString(123401420);
		openFileDialog.FilterIndex = 1;
		openFileDialog.RestoreDirectory = true;
		openFileDialog.Title = ResourceStringCache.GetString(123401454);
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			FilePath = openFileDialog.FileName;
			FilePathBox.Text = FilePath;
			AvailableList.Items.Clear();
			SelectedList.Items.Clear();
			// Repeats the Load handler's steps for the newly chosen file.
			Document = DxfDocument.Load(FilePath);
			if (Document == null)
			{
				return;
			}
			foreach (Layer obj in Document.Layers.Items)
			{
				AvailableList.Items.Add(obj);
			}
			ReloadEntities();
			ViewFitter.FitViewToRect(DxfLoader.MinPoint.X, DxfLoader.MinPoint.Y, DxfLoader.MinPoint.X + (DxfLoader.MaxPoint.X - DxfLoader.MinPoint.X), DxfLoader.MinPoint.Y + (DxfLoader.MaxPoint.Y - DxfLoader.MinPoint.Y));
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
}
