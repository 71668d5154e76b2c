using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The view presets: one menu item per preset in the chart's context submenu, and one numbered
/// file per saved preset in the views folder (fields written by SeriesSettingsStore.WriteFields).
/// </summary>
internal sealed class DrawingExporter
{
    public static MainForm Owner;

    public DrawingExporter()
    {
    }

    public static void SaveView(ModelPart view, int index)
    {
        using (StreamWriter writer = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text11 + ResourceStringCache.GetString(123386426) + index + ".view"))
        {
            SeriesSettingsStore.WriteFields(writer, view, "");
        }
    }

    /// <summary>
    /// Adds the saved presets after those the form has, in file-number order, and rebuilds the
    /// menu.
    /// </summary>
    public static void LoadViews(MainForm form)
    {
        if (Directory.Exists(Paths.GetWorkFolder() + StringTable.Text11))
        {
            foreach (string path in Directory.GetFiles(Paths.GetWorkFolder() + StringTable.Text11, "*.view").OrderBy(p => Convert.ToInt32(Path.GetFileNameWithoutExtension(p))))
            {
                ModelPart view = new ModelPart();
                SeriesSettingsStore.ReadFields(path, view);
                form.ViewPresets.Add(view);
            }
        }
        InitializeViews(form);
    }

    /// <summary>
    /// One item per preset, in preset order, so an item's position picks its preset in
    /// OnUnitChanged; the first item (no region filter) starts checked.
    /// </summary>
    public static void InitializeViews(MainForm form)
    {
        form.ChartContextSubmenu.DropDownItems.Clear();
        foreach (ModelPart view in form.ViewPresets)
        {
            form.ChartContextSubmenu.DropDownItems.Add(new ToolStripMenuItem(view.Label, null, form.OnUnitChanged));
        }
        if (form.ChartContextSubmenu.DropDownItems.Count > 0)
        {
            ((ToolStripMenuItem)form.ChartContextSubmenu.DropDownItems[0]).Checked = true;
        }
    }
}
