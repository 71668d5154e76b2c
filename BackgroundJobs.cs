/*
 * Runs one of several model-editing operations over a set of shapes on a BackgroundWorker while a
 * modal progress dialog blocks the editor. Run points the static helper classes at the editor,
 * starts the worker and shows the dialog. OnDoWork chooses and orders the shapes, then for each
 * one loads its points and settings into shared static state before calling the mode's operation.
 * OnRunWorkerCompleted rebuilds derived editor data and closes the dialog. All state is static, so
 * Editor and WorkItems must be set before Run.
 */
using netDxf;
using netDxf.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed class BackgroundJobs
{
	public static BackgroundJobs.WorkMode Mode;

	/// <summary>
	/// Candidate shapes for the next run. OnRunWorkerCompleted replaces it with an empty list after
	/// any successful run except Inside.
	/// </summary>
	public static List<Shape> WorkItems = new List<Shape>();

	public static MainForm Editor;

	public static BackgroundWorker Worker;

	private static ProgressDialog progressDialog;

	public static float ProcessedCount;

	/// <summary>
	/// Grows by the model's full node count once per counted shape, so three counted shapes over
	/// 500 nodes give 1500.
	/// </summary>
	public static float TotalCount;

	public BackgroundJobs()
	{
	}

	/// <summary>
	/// The helper classes read the editor through their own static fields, so these assignments
	/// must come before the worker starts calling them.
	/// </summary>
	public static void Run(BackgroundJobs.WorkMode mode)
	{
		CellSplitter.Workspace = BackgroundJobs.Editor;
		TopOps.State = BackgroundJobs.Editor;
		ProfileOps.Editor = BackgroundJobs.Editor;
		LevelAdjuster.Model = BackgroundJobs.Editor;
		BedrockOps.Editor = BackgroundJobs.Editor;
		BackgroundJobs.Mode = mode;
		BackgroundJobs.Worker = new BackgroundWorker();
		BackgroundJobs.Worker.DoWork += new DoWorkEventHandler(BackgroundJobs.OnDoWork);
		BackgroundJobs.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundJobs.OnRunWorkerCompleted);
		BackgroundJobs.Worker.ProgressChanged += new ProgressChangedEventHandler(BackgroundJobs.OnProgressChanged);
		BackgroundJobs.Worker.WorkerReportsProgress = true;
		// The worker starts before the dialog exists, but its completion is posted back to this
		// thread. It cannot run until ShowDialog starts pumping messages, and by then
		// progressDialog is assigned. ShowDialog then blocks here until the completion handler
		// closes it.
		BackgroundJobs.Worker.RunWorkerAsync(mode);
		BackgroundJobs.progressDialog = new ProgressDialog(ResourceStringCache.GetString(123384427));
		BackgroundJobs.progressDialog.ShowDialog(BackgroundJobs.Editor);
	}

	private static void OnDoWork(object sender, DoWorkEventArgs e)
	{
		if (BackgroundJobs.Worker.CancellationPending)
		{
			e.Cancel = true;
		}
		BackgroundJobs.WorkMode argument = (BackgroundJobs.WorkMode)e.Argument;
		BackgroundJobs.ProcessedCount = 0f;
		BackgroundJobs.TotalCount = 0f;
		// When at least one shape is selected, only selected shapes are counted; otherwise only
		// enabled ones are.
		int count = BackgroundJobs.WorkItems.Where<Shape>(item => item.IsSelected).ToList<Shape>().Count;
		foreach (Shape shape in BackgroundJobs.WorkItems)
		{
			if (count != 0)
			{
				if (!shape.IsSelected)
				{
					continue;
				}
				if (argument == BackgroundJobs.WorkMode.Profile || argument == BackgroundJobs.WorkMode.Bedrock)
				{
					BackgroundJobs.TotalCount = BackgroundJobs.TotalCount + BackgroundJobs.Editor.ModelData.Nodes.Count<Element>();
				}
				else
				{
					BackgroundJobs.TotalCount = BackgroundJobs.TotalCount + BackgroundJobs.Editor.ModelData.Nodes.Count<Element>();
				}
			}
			else
			{
				if (!shape.IsEnabled)
				{
					continue;
				}
				if (argument == BackgroundJobs.WorkMode.Profile || argument == BackgroundJobs.WorkMode.Bedrock)
				{
					BackgroundJobs.TotalCount = BackgroundJobs.TotalCount + BackgroundJobs.Editor.ModelData.Nodes.Count<Element>();
				}
				else
				{
					BackgroundJobs.TotalCount = BackgroundJobs.TotalCount + BackgroundJobs.Editor.ModelData.Nodes.Count<Element>();
				}
			}
		}
		List<Shape> positiveOrder = new List<Shape>();
		List<Shape> zeroOrder = new List<Shape>();
		// Processing needs IsEnabled in both cases, and with a selection it also needs IsSelected.
		// Shapes with a negative Order pass neither test below and are skipped.
		List<Shape> selected = BackgroundJobs.WorkItems.Where<Shape>(item => item.IsSelected).ToList<Shape>();
		foreach (Shape shape in BackgroundJobs.WorkItems)
		{
			if (!shape.IsEnabled)
			{
				continue;
			}
			if (selected.Count <= 0)
			{
				if (shape.Order > 0f)
				{
					positiveOrder.Add(shape);
				}
				if (shape.Order != 0f)
				{
					continue;
				}
				zeroOrder.Add(shape);
			}
			else
			{
				if (!shape.IsSelected)
				{
					continue;
				}
				if (shape.Order > 0f)
				{
					positiveOrder.Add(shape);
				}
				if (shape.Order != 0f)
				{
					continue;
				}
				zeroOrder.Add(shape);
			}
		}
		// Positive orders are appended to zeroOrder. Order-zero shapes run first in their list
		// order, then positive orders ascending. For example, orders 2, 0, 1 run as 0, 1, 2.
		zeroOrder.AddRange(
			from candidate in positiveOrder
			orderby candidate.Order ascending
			select candidate);
		foreach (Shape shape in zeroOrder)
		{
			// Each operation works on shared state rather than arguments. The shape is marked
			// selected, its points become the editor's selection, and its color and region
			// settings go into CellSplitter before the call.
			shape.IsSelected = true;
			BackgroundJobs.Editor.SelectionPoints = shape.Points;
			CellSplitter.RandomizeColors = shape.RandomizeColors;
			CellSplitter.DefaultRegion = shape.Region;
			switch (argument)
			{
				case BackgroundJobs.WorkMode.Entity:
					{
						CellSplitter.SplitCells();
						break;
					}
				case BackgroundJobs.WorkMode.Top:
					{
						TopOps.AlignRows();
						break;
					}
				case BackgroundJobs.WorkMode.Bottom:
					{
						LevelAdjuster.AdjustLevels();
						break;
					}
				case BackgroundJobs.WorkMode.Profile:
					{
						CellSplitter.SplitCells();
						CellSplitter.ClipUpperRegion();
						break;
					}
				case BackgroundJobs.WorkMode.Bedrock:
					{
						CellSplitter.SplitCells();
						CellSplitter.ClipLowerRegion();
						break;
					}
			}
			// Resetting after each shape keeps one shape's points out of the next operation and
			// leaves no processed shape selected.
			shape.IsSelected = false;
			BackgroundJobs.Editor.SelectionPoints = new List<PointF>();
		}
		// In layered view, each layer list keeps only elements whose GetLayer() is nonzero. The
		// others are handed to MoveToBucket with the layer index and dropped when the list is
		// replaced by the survivors.
		if (BackgroundJobs.Editor.CurrentDisplayMode == MainForm.DisplayMode.Layered)
		{
			for (int layer = 0; layer < BackgroundJobs.Editor.ModelData.Width; layer++)
			{
				List<Element> remaining = new List<Element>();
				int index = 0;
				while (index < BackgroundJobs.Editor.ModelData.NodesByLayer[layer].Count<Element>())
				{
					Element item = BackgroundJobs.Editor.ModelData.NodesByLayer[layer][index];
					if (item.GetLayer() != 0)
					{
						remaining.Add(item);
					}
					else
					{
						item.MoveToBucket(layer);
					}
					index++;
				}
				BackgroundJobs.Editor.ModelData.NodesByLayer[layer] = remaining;
				// The group list at the same index is re-sorted by GetLayer() ascending; OrderBy
				// is stable, so elements on equal layers keep their relative order.
				BackgroundJobs.Editor.ModelData.NodesByGroup[layer] = (from element in BackgroundJobs.Editor.ModelData.NodesByGroup[layer]
									   orderby element.GetLayer()
									   select element).ToList<Element>();
			}
		}
	}

	private static void OnProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		// The bar only moves forward and stays below 100: with the bar at 60, a report of 40 or
		// 100 is ignored and 75 is applied.
		if (e.ProgressPercentage > BackgroundJobs.progressDialog.ProgressBar.Value && e.ProgressPercentage < 100)
		{
			BackgroundJobs.progressDialog.ProgressBar.Value = e.ProgressPercentage;
		}
	}

	private static void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// On failure the selection is cleared and the dialog closed so Run returns. All rebuild
		// steps below are skipped, leaving WorkItems as it was.
		if (e.Error != null)
		{
			BackgroundJobs.Editor.SelectionPoints = new List<PointF>();
			BackgroundJobs.progressDialog.Close();
			MessageBox.Show(BackgroundJobs.Editor, e.Error.Message);
			return;
		}
		StatisticsCalculator.UpdateStatistics();
		if (BackgroundJobs.Mode == BackgroundJobs.WorkMode.Profile || BackgroundJobs.Mode == BackgroundJobs.WorkMode.Bedrock)
		{
			SegmentBuilder.BuildSegments();
		}
		if (BackgroundJobs.Mode != BackgroundJobs.WorkMode.Inside)
		{
			BackgroundJobs.WorkItems = new List<Shape>();
			StatusUpdater.UpdateStatusText();
		}
		BackgroundJobs.Editor.StepIndices = MeshBuilder.BuildIndexAndCoords();
		BackgroundJobs.Editor.YValues = MeshBuilder.BuildMarkedPointCoords();
		BackgroundJobs.Editor.UpdateTabMenus(0);
		// The current selection list is handed to the select tool and the editor gets a new list,
		// so the two do not share one instance.
		BackgroundJobs.Editor.SelectTool.PendingPoints = BackgroundJobs.Editor.SelectionPoints;
		BackgroundJobs.Editor.SelectionPoints = new List<PointF>();
		BackgroundJobs.progressDialog.Close();
	}

	public enum WorkMode
	{
		Entity,
		Top,
		Inside,
		Bottom,
		Profile,
		Bedrock
	}
}
