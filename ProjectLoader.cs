/*
 * Asks the user for a project file and unpacks it. It reads the stochastic variables from a folder
 * under the work folder into Channels, then deletes that folder unless the form is in Debug mode.
 * PickAndLoad returns true only when a file is chosen and loading throws nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

internal sealed class ProjectLoader
{
    public static MainForm CurrentProject;
    public static List<StochasticVariable> Channels;

    public ProjectLoader()
    {
    }

    public static bool PickAndLoad()
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.InitialDirectory = "";
        // FilterIndex 1 preselects the first pair, the .objf files.
        openFileDialog.Filter = "OBJ files (*.objf)|*.OBJF|MSH files (*.msh)|*.MSH";
        openFileDialog.FilterIndex = 1;
        openFileDialog.RestoreDirectory = true;
        openFileDialog.Title = "Open file";
        bool result;
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                ProjectLoader.LoadFile(openFileDialog.FileName);
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
        }
        else
        {
            result = false;
        }
        return result;
    }

    private static void LoadFile(string fileName)
    {
        ZipExtractor.ExtractEntries(fileName, StringTable.Text04);
        ProjectLoader.Channels = SaveFileStore.ReadPages(Paths.GetWorkFolder() + StringTable.Text12);
        // CurrentProject must be set before loading.
        if (ProjectLoader.CurrentProject.CurrentEditMode != MainForm.EditMode.Debug)
        {
            Directory.Delete(Paths.GetWorkFolder() + StringTable.Text12, true);
        }
    }
}
