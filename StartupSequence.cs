/*
 * Loads a project into the main form held in Project, which must be set before RunStartupSteps is
 * called. The stored pieces are read first while the extractor's progress bar moves from 50 to 80.
 * Statistics are then updated, and segments, mesh indices, coordinates and the view are rebuilt
 * from the loaded data. The info panel is refreshed last.
 */
using System.Linq;

internal sealed class StartupSequence
{
    public static MainForm Project;

    #region Transform

    public static void RunStartupSteps()
    {
        GridStorage.Load(Project);
        SeriesSettingsStore.Load(Project);
        ElementFileStore.LoadElements(Project);
        PointsFileStore.Load(Project);
        SeriesStorage.LoadSeries(Project);
        SaveFileStore.LoadWorkspace(Project);
        ZipExtractor.ProgressDialog.ProgressBar.Value = 50;
        SessionIO.LoadProject(Project, StringTable.Text01);
        ZipExtractor.ProgressDialog.ProgressBar.Value = 55;
        ExtraDataStore.Load(Project, StringTable.Text01);
        ZipExtractor.ProgressDialog.ProgressBar.Value = 60;
        ResultFileIO.LoadResults(Project);
        ZipExtractor.ProgressDialog.ProgressBar.Value = 80;
        ProjectStorage.LoadProject(Project);
        BackgroundDataIo.Start(Project, BackgroundDataIo.TransferMode.Read);
        TabGroupStore.LoadTabGroups(Project);
        StatisticsCalculator.UpdateStatistics();

        // Pending edges are put in Number order before segments are built from the loaded model.
        Project.ModelData.PendingEdges = Project.ModelData.PendingEdges.OrderBy(t => t.Number).ToList();

        SegmentBuilder.BuildSegments();
        Project.StepIndices = MeshBuilder.BuildIndexAndCoords();
        Project.YValues = MeshBuilder.BuildMarkedPointCoords();
        ViewFitter.FitViewToData();
        DrawingExporter.LoadViews(Project);

        Project.InfoPanel.Refresh();
    }

    #endregion Transform
}
