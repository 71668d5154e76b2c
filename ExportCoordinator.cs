using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

internal sealed class ExportCoordinator
{
    public static MainForm CurrentProject;

    /// <summary>
    /// Apagar e salvar em paralelo todos os itens do projeto, e gravar a lista de arquivos recentes
    /// </summary>
    public static void RunAllExports()
    {
        // One at a time: where the folder names (hidden texts) are empty, every step clears the same work folder.
        System.Threading.Tasks.Parallel.Invoke(new ParallelOptions { MaxDegreeOfParallelism = 1 }, new Action[]
        {
                () => SaveExtraSections(),
                () => SavePointsBuffer(),
                () => SaveReportItems(),
                () => SaveGridData(),
                () => SaveLayers(),
                () => SaveMarkers(),
                () => SaveResults(),
                () => SaveTabGroups(),
                () => SaveViewPresets(),
                () => SaveProjectFolder(),
                () => SaveBackgroundValues()
        });
        RecentFiles.SaveRecentFiles();
    }

    /// <summary>
    /// Apagar e salvar as seções extras
    /// </summary>
    private static void SaveExtraSections()
    {
        // Old files are deleted outside the try block. A missing folder therefore throws out of
        // Parallel.Invoke as an AggregateException, and errors during saving are rethrown the
        // same way.
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text02), new Action<string>(System.IO.File.Delete));
        try
        {
            foreach (Shape shape in ExportCoordinator.CurrentProject.ExtraSections)
            {
                // IndexOf returns the first match, so duplicate references in the list would share
                // an index and overwrite each other's file.
                ElementFileStore.SaveElement(shape, ExportCoordinator.CurrentProject.ExtraSections.IndexOf(shape));
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Apagar e salvar os pontos
    /// </summary>
    private static void SavePointsBuffer()
    {
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text03), new Action<string>(System.IO.File.Delete));
        try
        {
            PointsFileStore.Save(ExportCoordinator.CurrentProject.PointsBuffer);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Apagar e salvar os itens do relatório
    /// </summary>
    private static void SaveReportItems()
    {
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text04), new Action<string>(System.IO.File.Delete));
        try
        {
            foreach (StochasticVariable variable in ExportCoordinator.CurrentProject.ReportItems)
            {
                // Entries whose name equals this resource string are never written.
                if (variable.Name() != ResourceStringCache.GetString(123399939))
                {
                    SaveFileStore.WriteSnapshot(variable, ExportCoordinator.CurrentProject.ReportItems.IndexOf(variable));
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Apagar e salvar os dados da malha
    /// </summary>
    private static void SaveGridData()
    {
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text01), new Action<string>(System.IO.File.Delete));
        try
        {
            // These writes happen in a fixed order within this one task: points, grid, first extra
            // part, project, then second extra part.
            PointSetStorage.Save(ExportCoordinator.CurrentProject);
            GridStorage.Save(ExportCoordinator.CurrentProject);
            ExtraDataStore.SavePartOne(ExportCoordinator.CurrentProject);
            SessionIO.SaveProject(ExportCoordinator.CurrentProject);
            ExtraDataStore.SavePartTwo(ExportCoordinator.CurrentProject);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Apagar e salvar as configurações das camadas
    /// </summary>
    private static void SaveLayers()
    {
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text05), new Action<string>(System.IO.File.Delete));
        try
        {
            foreach (SeriesSettings settings in ExportCoordinator.CurrentProject.Layers)
            {
                SeriesSettingsStore.Save(settings, ExportCoordinator.CurrentProject.Layers.IndexOf(settings));
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Apagar e salvar as curvas
    /// </summary>
    private static void SaveMarkers()
    {
        // Markers save both files and subfolders, so both are cleared first so that removed curves
        // leave no leftovers.
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text06), new Action<string>(System.IO.File.Delete));
        foreach (string path in System.IO.Directory.EnumerateDirectories(Paths.GetWorkFolder() + StringTable.Text06))
        {
            System.IO.Directory.Delete(path, true);
        }
        try
        {
            foreach (SoilCurve curve in ExportCoordinator.CurrentProject.Markers)
            {
                if (curve.name != ResourceStringCache.GetString(123383507))
                {
                    SeriesStorage.SaveSeries(curve, ExportCoordinator.CurrentProject.Markers.IndexOf(curve));
                }
            }
            SeriesStorage.SaveSeriesPoints(ExportCoordinator.CurrentProject);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Apagar e salvar os resultados
    /// </summary>
    private static void SaveResults()
    {
        // The results folder is created when missing, so unlike the other steps this one does not
        // fail on a fresh data folder.
        if (!new System.IO.DirectoryInfo(Paths.GetWorkFolder() + StringTable.Text07).Exists)
        {
            System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text07);
        }
        Array.ForEach<string>(System.IO.Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text07), new Action<string>(System.IO.File.Delete));
        foreach (string path in System.IO.Directory.EnumerateDirectories(Paths.GetWorkFolder() + StringTable.Text07))
        {
            System.IO.Directory.Delete(path, true);
        }
        // A result that cannot be written is skipped; the others are still written.
        foreach (AnalysisResult analysisResult in ExportCoordinator.CurrentProject.ModelData.Regions)
        {
            try
            {
                ResultFileIO.WriteSnapshot(analysisResult, ExportCoordinator.CurrentProject.ModelData.Regions.IndexOf(analysisResult));
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Apagar e salvar as seções carregadas
    /// </summary>
    private static void SaveTabGroups()
    {
        TabGroupStore.Owner = ExportCoordinator.CurrentProject;
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text10))
        {
            System.IO.Directory.Delete(Paths.GetWorkFolder() + StringTable.Text10, true);
        }
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text10);
        try
        {
            // Group files are numbered from 1 in order and skip Model-first groups, so the numbers
            // stay continuous even when a group is skipped.
            int num = 1;
            foreach (System.Collections.Generic.List<Catalog> list in ExportCoordinator.CurrentProject.TabGroups)
            {
                // An empty group makes list[0] throw, which the catch swallows and which stops all
                // later groups from being saved.
                if (list[0].Style.Mode != ToolKind.Model)
                {
                    TabGroupStore.SaveTabGroup(list, num++);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Apagar e salvar as vistas
    /// </summary>
    private static void SaveViewPresets()
    {
        DrawingExporter.Owner = ExportCoordinator.CurrentProject;
        if (System.IO.Directory.Exists(Paths.GetWorkFolder() + StringTable.Text11))
        {
            System.IO.Directory.Delete(Paths.GetWorkFolder() + StringTable.Text11, true);
        }
        System.IO.Directory.CreateDirectory(Paths.GetWorkFolder() + StringTable.Text11);
        try
        {
            // Starts at index 1, so the first preset, the whole-mesh view added at startup, is
            // never saved.
            for (int i = 1; i < ExportCoordinator.CurrentProject.ViewPresets.Count; i++)
            {
                DrawingExporter.SaveView(ExportCoordinator.CurrentProject.ViewPresets[i], i);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Apagar e salvar os dados do projeto
    /// </summary>
    private static void SaveProjectFolder()
    {
        // Only subfolders are deleted here; loose files in this folder are kept.
        foreach (string path in System.IO.Directory.GetDirectories(Paths.GetWorkFolder() + StringTable.Text09))
        {
            System.IO.Directory.Delete(path, true);
        }
        try
        {
            ProjectStorage.SaveProject(ExportCoordinator.CurrentProject);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Salvar os valores em segundo plano
    /// </summary>
    private static void SaveBackgroundValues()
    {
        try
        {
            BackgroundDataIo.SaveValues(ExportCoordinator.CurrentProject);
        }
        catch (Exception)
        {
        }
    }
}
