internal sealed partial class BackgroundDataIo {

	/// <summary>
	/// Set by Start and read by OnDoWork, OnWorkCompleted and both LoopState passes; being static,
	/// it is shared by every run, so a second Start replaces the form that any running work reads.
	/// </summary>
	public static MainForm CurrentSet;

	/// <summary>
	/// A new worker is made on each Start; LoadValues calls ReportProgress on it, so LoadValues
	/// needs Start to have created and configured it first.
	/// </summary>
	public static System.ComponentModel.BackgroundWorker Worker;

	public BackgroundDataIo()
	{
	}

	/// <summary>
	/// Stores the form and calls Persistence.Prepare on the calling thread, then wires the three
	/// handlers and passes the mode as the worker argument; when Start runs on the UI thread, the
	/// progress and completion handlers are raised back on that thread.
	/// </summary>
	public static void Start(MainForm form, BackgroundDataIo.TransferMode mode)
	{
		BackgroundDataIo.CurrentSet = form;
		Persistence.Prepare(BackgroundDataIo.CurrentSet);
		BackgroundDataIo.Worker = new System.ComponentModel.BackgroundWorker();
		BackgroundDataIo.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundDataIo.OnDoWork);
		BackgroundDataIo.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(BackgroundDataIo.OnProgressChanged);
		BackgroundDataIo.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackgroundDataIo.OnWorkCompleted);
		BackgroundDataIo.Worker.WorkerReportsProgress = true;
		BackgroundDataIo.Worker.WorkerSupportsCancellation = true;
		// The handlers and WorkerReportsProgress must be set before this call, since
		// ReportProgress throws while reporting is off.
		BackgroundDataIo.Worker.RunWorkerAsync(mode);
	}

	private static void OnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{
		// The boxed argument is turned into its name with ToString and handed to
		// Geometry.ParseEnum; any exception thrown during the work reaches OnWorkCompleted as
		// e.Error.
		BackgroundDataIo.TransferMode mode = Geometry.ParseEnum<BackgroundDataIo.TransferMode>(e.Argument.ToString());
		if (mode == BackgroundDataIo.TransferMode.Read)
		{
			BackgroundDataIo.LoadValues(BackgroundDataIo.CurrentSet);
		}
		if (mode == BackgroundDataIo.TransferMode.Write)
		{
			BackgroundDataIo.SaveValues(BackgroundDataIo.CurrentSet);
		}
	}

	private static void OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
	{
		// Setting the bar throws if the percentage lies outside its Minimum to Maximum range;
		// LoadValues caps its reports at 100 for this reason.
		ZipExtractor.ProgressDialog.ProgressBar.Value = e.ProgressPercentage;
	}

	private static void OnWorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	{
		// Refreshes the view before closing the dialog only if the work finished; a thrown error is shown instead.
		if (e.Error == null)
		{
			ViewUpdater.Refresh(BackgroundDataIo.CurrentSet);
		}
		// The dialog is closed whether the work succeeded or failed.
		ZipExtractor.ProgressDialog.Close();
		if (e.Error != null)
		{
			System.Windows.Forms.MessageBox.Show(e.Error.Message);
		}
	}

	/// <summary>
	/// For each layer i and each of its GetMultiplier() steps j, writes one float per line to a
	/// path built from i and then i followed by j; LoadValues builds the same path, so the two must
	/// change together.
	/// </summary>
	public static void SaveValues(MainForm form)
	{
		for (int i = 0; i < form.Layers.Count; i++)
		{
			for (int j = 0; j < form.Layers[i].GetMultiplier(); j++)
			{
				using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(Paths.GetWorkFolder() + StringTable.Text08 + ResourceStringCache.GetString(123386426) + i.ToString() + ResourceStringCache.GetString(123386426) + i.ToString() + j.ToString() + ResourceStringCache.GetString(123356406)))
				{
					foreach (float value in form.CurveGroups[i][j].Values)
					{
						// The float is written in current-culture format, and LoadValues reads it
						// back with Convert.ToSingle in the same culture, so saving and loading
						// must run under one culture.
						streamWriter.WriteLine(value);
					}
					streamWriter.Close();
				}
			}
		}
	}

	public static void LoadValues(MainForm form)
	{
		int i;
		int progressPercentage = ZipExtractor.ProgressDialog.ProgressBar.Value;
		// The read phase gets 10 percent of half of TotalCount; for example, a TotalCount of 200
		// gives a span of 10.
		int span = (int)(0.1 * ZipExtractor.TotalCount / 2.0);
		form.PendingSeriesCount = 0;
		// The groups are rebuilt so that group i always matches layer i, with one CellValue per
		// step.
		form.CurveGroups = new System.Collections.Generic.List<System.Collections.Generic.List<CellValue>>();
		int step = 0;
		for (i = 0; i < form.Layers.Count; i++)
		{
			form.CurveGroups.Add(new System.Collections.Generic.List<CellValue>());
			for (int j = 0; j < form.Layers[i].GetMultiplier(); j++)
			{
				form.CurveGroups[i].Add(new CellValue());
				string text = Paths.GetWorkFolder() + StringTable.Text08 + ResourceStringCache.GetString(123386426) + i.ToString() + ResourceStringCache.GetString(123386426) + i.ToString() + j.ToString() + ResourceStringCache.GetString(123356406);
				// A missing or empty file adds no values and clears that step's flag instead,
				// which leaves its CellValue empty.
				if (System.IO.File.Exists(text) && System.Linq.Enumerable.Count<string>(System.IO.File.ReadLines(text)) > 0)
				{
					using (System.IO.StreamReader streamReader = new System.IO.StreamReader(text))
					{
						while (streamReader.Peek() > -1)
						{
							// A blank or non-numeric line throws here and ends the work with an
							// error.
							form.CurveGroups[i][j].Values.Add(System.Convert.ToSingle(streamReader.ReadLine()));
						}
						streamReader.Close();
					}
				}
				else
				{
					form.Layers[i].Flags[j] = false;
				}
			}
			if (form.Layers[i].GetIsLocked())
			{
				form.PendingSeriesCount++;
			}
			// Multiplication comes before integer division; with the bar at 20, a span of 10,
			// multipliers summing to 5 and step 3, this gives 20 + 30 / 5 = 26, and the first
			// report is the starting value.
			int percent = progressPercentage + step++ * span / System.Linq.Enumerable.Sum<SeriesSettings>(form.Layers, (SeriesSettings o) => o.GetMultiplier());
			if (percent > 100)
			{
				percent = 100;
			}
			BackgroundDataIo.Worker.ReportProgress(System.Convert.ToInt32(percent));
		}
		step = 0;
		progressPercentage = ZipExtractor.ProgressDialog.ProgressBar.Value + span;
		// The write phase gets the remaining 90 percent of half; a TotalCount of 200 gives 90.
		span = (int)(0.9 * ZipExtractor.TotalCount / 2.0);
		ParallelSweeper.ProcessAllLayers(form);
		bool hasData = false;
		// Parallel.Invoke returns only after both passes finish, so Index is never advanced while
		// a pass still reads it.
		BackgroundDataIo.LoopState loopState = new BackgroundDataIo.LoopState();
		loopState.Index = 0;
		while (loopState.Index < form.Layers.Count)
		{
			// Layers with no steps skip the writes but still advance the progress.
			if (form.CurveGroups[loopState.Index].Count > 0)
			{
				hasData = true;
				System.Threading.Tasks.Parallel.Invoke(new System.Action[]
				{
					new System.Action(loopState.RunFirst),
					new System.Action(loopState.RunSecond)
				});
			}
			int percent = progressPercentage + step++ * span / System.Linq.Enumerable.Sum<SeriesSettings>(form.Layers, (SeriesSettings o) => o.GetMultiplier());
			if (percent > 100)
			{
				percent = 100;
			}
			BackgroundDataIo.Worker.ReportProgress(System.Convert.ToInt32(percent));
			loopState.Index++;
		}
		// The flush and export run only if at least one layer had steps.
		if (hasData)
		{
			CacheFlusher.Flush();
			GridExporter3.Export();
		}
	}

	private sealed partial class LoopState
	{

		public int Index;

		/// <summary>
		/// The two passes rewrite the layer's files from what was loaded, as the curve selection
		/// dialog does: the value files, and the settings with the flags of missing steps cleared.
		/// </summary>
		public void RunFirst()
		{
			RdmFile.Writefile(BackgroundDataIo.CurrentSet, this.Index);
		}

		public void RunSecond()
		{
			RdmFile.Writesensor(BackgroundDataIo.CurrentSet, this.Index);
		}
	}

	public enum TransferMode
	{

		Read,

		Write
	}
}
