using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Writes a chart tab's series group into its own folder of the tab-groups folder, named
/// "number_tab text" (the form OnReleaseData looks for), one numbered file per series with its
/// fields as SeriesSettingsStore.WriteFields writes them.
/// </summary>
internal sealed class TabGroupStore
{
    public static MainForm Owner;

    public TabGroupStore()
    {
    }

    public static void SaveTabGroup(List<Catalog> group, int number)
    {
        string folder = Paths.GetWorkFolder() + StringTable.Text10 + ResourceStringCache.GetString(123386426) + number + "_" + Owner.TabControl.TabPages[Owner.TabGroups.IndexOf(group)].Text;
        Directory.CreateDirectory(folder);
        for (int i = 0; i < group.Count; i++)
        {
            using (StreamWriter writer = new StreamWriter(folder + ResourceStringCache.GetString(123386426) + i + ".series"))
            {
                SeriesSettingsStore.WriteFields(writer, group[i], "");
            }
        }
    }

    /// <summary>
    /// Reads the saved groups back in folder-number order, each as a new tab after those the form
    /// has, its text the part of the folder name after the first '_'.
    /// </summary>
    public static void LoadTabGroups(MainForm form)
    {
        if (!Directory.Exists(Paths.GetWorkFolder() + StringTable.Text10))
        {
            return;
        }
        foreach (string folder in Directory.GetDirectories(Paths.GetWorkFolder() + StringTable.Text10).OrderBy(f => Convert.ToInt32(Path.GetFileName(f).Split('_')[0])))
        {
            List<Catalog> group = new List<Catalog>();
            foreach (string path in Directory.GetFiles(folder, "*.series").OrderBy(p => Convert.ToInt32(Path.GetFileNameWithoutExtension(p))))
            {
                Catalog series = new Catalog();
                SeriesSettingsStore.ReadFields(path, series);
                group.Add(series);
            }
            form.TabGroups.Add(group);
            form.TabControl.TabPages.Add(Path.GetFileName(folder).Substring(Path.GetFileName(folder).IndexOf('_') + 1));
        }
    }
}
