using System.Collections.Generic;
using System.IO;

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
}
