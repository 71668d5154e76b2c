/// <summary>
/// Keeps numbered snapshots of every cell's BoundaryFlag on disk and steps back and forth through
/// them. A write run saves a new snapshot file named from its number. A read run loads the file for
/// currentIndex into Document.ModelData and then redraws page 0. All state is static, so Document
/// must be set before any static method runs, and one instance must be constructed first because
/// the constructor creates both workers.
/// </summary>
internal sealed class GridPersistence
{
    public GridPersistence()
    {
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text12);
        writeWorker = new System.ComponentModel.BackgroundWorker();
        writeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(WriteWorkerDoWork);
        readWorker = new System.ComponentModel.BackgroundWorker();
        readWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(ReadWorkerDoWork);
        readWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(ReadWorkerCompleted);
        readWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(ReadWorkerProgressChanged);
        readWorker.WorkerReportsProgress = true;
        // Both indexes are -1 while no snapshot exists. lastIndex is the newest number written and
        // currentIndex is the one shown.
        lastIndex = -1;
        currentIndex = -1;
    }

    public static void ResetIndices()
    {
        lastIndex = -1;
        currentIndex = -1;
    }

    public static void BeginRead()
    {
        ResetIndices();
        // lastIndex stays at -1, so StepForward is blocked and the next write reuses number 0,
        // replacing snapshot file 0.
        currentIndex = 0;
        readWorker.RunWorkerAsync();
    }

    private void ReadWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // A missing file ends the run with no change, but RunWorkerCompleted still fires and page
        // 0 is redrawn.
        if (!System.IO.File.Exists(string.Concat(new object[] { Paths.GetWorkFolder(), StringTable.Text12, ResourceStringCache.GetString(123386426), currentIndex, ResourceStringCache.GetString(123463379) })))
        {
            return;
        }

        System.Collections.Generic.IEnumerator<string> lines = System.IO.File.ReadLines(string.Concat(new object[] { Paths.GetWorkFolder(), StringTable.Text12, ResourceStringCache.GetString(123386426), currentIndex, ResourceStringCache.GetString(123463379) })).GetEnumerator();

        try
        {
            while (lines.MoveNext())
            {
                string line = lines.Current;
                // A line needs at least three '|'-separated fields: row, column and flag. A short
                // or non-numeric line throws and ends the read, and flags set from earlier lines
                // stay changed.
                string[] parts = line.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);
                int row = System.Convert.ToInt32(parts[0]);
                int column = System.Convert.ToInt32(parts[1]);
                // Row and column index EdgesByLayer directly, so the file must fit the current
                // grid's shape.
                Document.ModelData.EdgesByLayer[row][column].BoundaryFlag = System.Convert.ToInt32(parts[2]);
            }
        }
        finally
        {
            if (lines != null)
            {
                lines.Dispose();
            }
        }
    }

    private static void ReadWorkerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
    }

    private static void ReadWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        Document.Renderer.ShowPage(0);
    }

    /// <summary>
    /// The index changes before the worker starts, so the read loads the file for the new number.
    /// </summary>
    public static void StepBack()
    {
        // Undo stops at snapshot 0 and redo stops at lastIndex. A step is ignored while the read
        // worker is still busy.
        if (currentIndex > 0 && !readWorker.IsBusy)
        {
            currentIndex--;
            readWorker.RunWorkerAsync();
        }
    }

    public static void StepForward()
    {
        if (currentIndex < lastIndex && !readWorker.IsBusy)
        {
            currentIndex++;
            readWorker.RunWorkerAsync();
        }
    }

    public static void StartWriteWorker()
    {
        // If the worker is already busy, no snapshot is taken. Otherwise the first start sets
        // IsBusy and the loop ends.
        while (!writeWorker.IsBusy)
        {
            writeWorker.RunWorkerAsync();
        }
    }

    private void WriteWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // Starting from -1, snapshots are numbered 0, 1, 2 and so on. Each write also makes the
        // new snapshot the current one.
        lastIndex++;
        currentIndex = lastIndex;
        string path = string.Concat(new object[] { Paths.GetWorkFolder(), StringTable.Text12, ResourceStringCache.GetString(123386426), currentIndex, ResourceStringCache.GetString(123463379) });
        // Cell lines are written only when the snapshot directory exists. Any older file with
        // this number is replaced.
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text12))
        {
            System.IO.StreamWriter writer = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8, 65536);

            try
            {
                for (int row = 0; row < Document.ModelData.Height; row++)
                {
                    for (int column = 0; column < System.Linq.Enumerable.Count<Cell>(Document.ModelData.EdgesByLayer[row]); column++)
                    {
                        // The cell's own Row and Column properties are written, and the reader
                        // uses them as indexes.
                        writer.WriteLine(string.Concat(new object[] { Document.ModelData.EdgesByLayer[row][column].Row, ResourceStringCache.GetString(123378933), Document.ModelData.EdgesByLayer[row][column].Column, ResourceStringCache.GetString(123378933), Document.ModelData.EdgesByLayer[row][column].BoundaryFlag }));
                    }
                }

                writer.Close();
            }
            finally
            {
                if (writer != null)
                {
                    ((System.IDisposable)writer).Dispose();
                }
            }
        }
    }

    public static MainForm Document;

    private static System.ComponentModel.BackgroundWorker writeWorker;

    private static System.ComponentModel.BackgroundWorker readWorker;

    private static int lastIndex;

    private static int currentIndex;
}
