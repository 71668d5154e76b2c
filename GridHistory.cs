using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

/// <summary>
/// Класс реализует возможность управления состоянием зон. 
/// В нем поддерживается очередь дискретных состояний зон и выдается зона в заданном состоянии
/// </summary>
internal sealed class GridHistory
{
    #region <Public-And-Static-variables>
   
    public static MainForm Host;                                                                   
    private static System.ComponentModel.BackgroundWorker backgroundSaveWorker;
    private static System.ComponentModel.BackgroundWorker backgroundLoadWorker;
    private static ProgressDialog busyForm;

    private static List<GridNode[][]> historyZones64;
    private static List<Cell2[][]> historyOxideZones64;
    private static List<int> countPointsOxide;

    private static int lastIndex;
    private static int currentIndex;

    #endregion

    /// <summary>
    /// Creating an instance replaces the shared static workers and history lists, so any history
    /// recorded before is dropped.
    /// </summary>
    public GridHistory()
    {
        backgroundSaveWorker = new System.ComponentModel.BackgroundWorker();
        backgroundSaveWorker.DoWork +=
            new System.ComponentModel.DoWorkEventHandler(this.SaveZone);

        backgroundLoadWorker = new System.ComponentModel.BackgroundWorker();
        backgroundLoadWorker.DoWork +=
            new System.ComponentModel.DoWorkEventHandler(this.RestoreZone);

        // Only the load worker reports progress and closes the dialog; the save worker has no
        // completion handler.
        backgroundLoadWorker.RunWorkerCompleted += RestoreZone_RunWorkerCompleted;
        backgroundLoadWorker.ProgressChanged += RestoreZone_Progress;
        backgroundLoadWorker.WorkerReportsProgress = true;

        historyZones64 = new List<GridNode[][]>();
        historyOxideZones64 = new List<Cell2[][]>(); 
        countPointsOxide = new List<int>(); 

        lastIndex = -1;
        currentIndex = -1;

    }

    /// <summary>
    /// Проводит начальную настройку параметров очереди
    /// </summary>
    public static void ClearHistory()
    {
        historyZones64 = new List<GridNode[][]>();
        historyOxideZones64 = new List<Cell2[][]>();
        countPointsOxide = new List<int>(); 

        lastIndex = -1;
        currentIndex = -1;
    }

    /// <summary>
    /// Производит включение графической индиктации стат.обработки и запуск фонового обработчика
    /// </summary>
    public static void BeginRestore()
    {
        // Always restores the first recorded state, not the current one.
        currentIndex = 0;
        backgroundLoadWorker.RunWorkerAsync();

        busyForm = new ProgressDialog(ResourceStringCache.GetString(123384427));
        // ShowDialog blocks until RestoreZone_RunWorkerCompleted closes the form, so ClearHistory
        // runs only after the restore finishes.
        busyForm.ShowDialog(Host);

        ClearHistory(); //Очищение состояний всех зон
    }


    /// <summary>
    /// Фоновый обработчик, поток, который создает зону с необходимым состоянием для 1-но отображения.
    /// Так для каждого состояния формируются состояния всех зон.
    /// </summary>
    private void SaveZone(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // Starts at 1, so the stored total is cells+1 and restore progress stays below 100
        // percent.
        int plusProgressBar = 1;
        GridNode[][] tmZ64;
        Cell2[][] tmOxZ64;  

        // A capture after undos drops the undone states, so the new one follows the current state.
        historyZones64.RemoveRange(currentIndex + 1, lastIndex - currentIndex);
        historyOxideZones64.RemoveRange(currentIndex + 1, lastIndex - currentIndex);
        countPointsOxide.RemoveRange(currentIndex + 1, lastIndex - currentIndex);
        lastIndex = currentIndex;

        int i, j;
        tmZ64 = new GridNode[Host.ModelData.BottomMargin][];
        for (i = 0; i < Host.ModelData.BottomMargin; i++)
        {
            tmZ64[i] = new GridNode[Host.ModelData.TickCount];
            for (j = 0; j < Host.ModelData.TickCount; j++)
            {
                // Cells are cloned so later edits to the model do not change the saved state.
                tmZ64[i][j] = (GridNode)Host.ModelData.Markers[i][j].Clone();
                plusProgressBar++;
            }
        }
        historyZones64.Add(tmZ64);


        int k, l;
        tmOxZ64 = new Cell2[Host.ModelData.RightMargin][];
        for (k = 0; k < Host.ModelData.RightMargin; k++)
        {
            tmOxZ64[k] = new Cell2[Host.ModelData.TopMargin];

            for (l = 0; l < Host.ModelData.TopMargin; l++)
            {
                tmOxZ64[k][l] = (Cell2)Host.ModelData.Cells[k][l].Clone();
                plusProgressBar++;
            }
        }
        historyOxideZones64.Add(tmOxZ64);
        countPointsOxide.Add(plusProgressBar); //запись прогресса проигрывания состояния зон
        lastIndex++;
        currentIndex++;
    }

    /// <summary>
    /// Фоновый обработчик, поток, который отображает зону в записанном состоянии.
    /// Так для каждого состояния формируются состояния всех зон.
    /// </summary>
    private void RestoreZone(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        int i, j;
        float plusProgressBar = 0f;
        // Rows come from the snapshot but columns from the current model value, so a snapshot
        // captured with a different column count can index out of range.
        Host.ModelData.BottomMargin = historyZones64[currentIndex].Count();
        Host.ModelData.Markers = new GridNode[Host.ModelData.BottomMargin][];
        for (i = 0; i < Host.ModelData.BottomMargin; i++)
        {
            Host.ModelData.Markers[i] = new GridNode[Host.ModelData.TickCount];
            for (j = 0; j < Host.ModelData.TickCount; j++)
            {
                // Reports once per cell; e.g. a total of 201 points at cell 100 reports 50
                // percent.
                backgroundLoadWorker.ReportProgress(Convert.ToInt32(plusProgressBar++ / countPointsOxide[currentIndex] * 100d));
                // Snapshot objects are cloned, as on capture, so editing the model after a restore
                // leaves the history entry as it was.
                Host.ModelData.Markers[i][j] = (GridNode)historyZones64[currentIndex][i][j].Clone();
            }
        }

        int k, l;
        Host.ModelData.RightMargin = historyOxideZones64[currentIndex].Count();
        Host.ModelData.Cells = new Cell2[Host.ModelData.RightMargin][];
        for (k = 0; k < Host.ModelData.RightMargin; k++)
        {
            Host.ModelData.Cells[k] = new Cell2[Host.ModelData.TopMargin];

            for (l = 0; l < Host.ModelData.TopMargin; l++)
            {
                backgroundLoadWorker.ReportProgress(Convert.ToInt32(plusProgressBar++ / countPointsOxide[currentIndex] * 100d));
                Host.ModelData.Cells[k][l] = (Cell2)historyOxideZones64[currentIndex][k][l].Clone();
            }
        }
    }


    private static void RestoreZone_Progress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        // Values of 100 and above are ignored, which keeps the bar within its default maximum.
        if (e.ProgressPercentage < 100)
        {
            busyForm.ProgressBar.Value = e.ProgressPercentage;
        }
    }
    private static void RestoreZone_RunWorkerCompleted
        (object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // The canvas is touched here, on the UI thread, not from the worker.
        GridOverlay.ShowNodes = true;
        Host.Canvas.Invalidate();
        Host.Renderer.ShowPage(0);
        busyForm.Close(); //при конце закрывается окно прогресса
    }


    /// <summary>
    /// Производит включение графической индиктации стат.обработки и запуск фонового обработчика 
    /// </summary>
    public static void Undo()
    {
        // Index 0 is the oldest state; nothing happens when it is already current.
        if (currentIndex > 0)
        {
            currentIndex--;
            backgroundLoadWorker.RunWorkerAsync(); //обращение к потоку

            busyForm = new ProgressDialog(ResourceStringCache.GetString(123384427));
            busyForm.ShowDialog(Host);
        }
    }

    /// <summary>
    /// Производит включение графической индиктации стат.обработки и запуск фонового обработчика 
    /// </summary>
    public static void Redo()
    {
        if (currentIndex < lastIndex)
        {
            currentIndex++;
            backgroundLoadWorker.RunWorkerAsync(); //обращение к потоку

            busyForm = new ProgressDialog(ResourceStringCache.GetString(123384427));
            busyForm.ShowDialog(Host);
        }
    }

    /// <summary>
    /// Производит запуск фонового обработчика 
    /// </summary>
    public static void StartCaptureWorker()
    {
        // Loops until the worker reports busy, so at most one capture starts per call; the loop is
        // skipped when a capture is already running.
        while (!backgroundSaveWorker.IsBusy)
        {
            backgroundSaveWorker.RunWorkerAsync();
        }
    }
}
