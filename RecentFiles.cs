/*
 * Keeps Paths.RecentProjects as a most-recent-first list of project paths. The list is stored one
 * path per line in LastAccess.txt in the application folder. The SettingsMenuItem drop-down is
 * rebuilt from that file, and each item reopens its path through Owner.
 */
using System.IO;
using System.Windows.Forms;

class RecentFiles
{
    public RecentFiles() { }

    public static void SaveRecentFiles()
    {
        // Removing the path before inserting it at the front moves an existing entry to the top
        // instead of duplicating it.
        if (Paths.RecentProjects.Contains(Paths.GetProjectFile()))
            Paths.RecentProjects.Remove(Paths.GetProjectFile());

        Paths.RecentProjects.Insert(0, Paths.GetProjectFile());

        // The list is trimmed to six entries, dropping the oldest.
        if (Paths.RecentProjects.Count == 7)
            Paths.RecentProjects.RemoveAt(6);

        string url = Paths.GetApplicationFolder() + "\\LastAccess.txt";
        if (File.Exists(url)) File.Delete(url);
        // The menu is cleared here because LoadRecentFiles only adds items.
        Owner.SettingsMenuItem.DropDownItems.Clear();

        using (StreamWriter tw = new StreamWriter(url))
        {
            foreach (string s in Paths.RecentProjects)
                tw.WriteLine(s);
            tw.Close();
        }

        LoadRecentFiles();
    }

    public static void LoadRecentFiles()
    {
        Paths.RecentProjects.Clear();
        // Any read failure, such as a missing file, is swallowed. The list and menu then keep
        // whatever was read before it.
        try
        {
            StreamReader tr = new StreamReader(Paths.GetApplicationFolder() + "\\LastAccess.txt");

            string line;
            while ((line = tr.ReadLine()) != null)
            {
                if (line != string.Empty)
                {
                    Paths.RecentProjects.Add(line);
                    ToolStripMenuItem item = new ToolStripMenuItem(line, null, OnRecentFileClick);
                    Owner.SettingsMenuItem.DropDownItems.Add(item);
                }
            }
            tr.Close();
        }
        catch (System.Exception) { }
    }

    private static void OnRecentFileClick(object sender, System.EventArgs e)
    {
        // The menu item's text is the stored path, so ToString passes that path to OpenProject.
        Owner.OpenProject(sender.ToString());
    }

    public static MainForm Owner;
}
