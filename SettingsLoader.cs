/*
 * Restores application settings from a pipe-separated text file into the static Paths fields and
 * the main form's panel toggles, or fills Paths with built-in defaults when the file does not
 * exist. Each line is read as a key and a value. Keys are matched against resource strings, lines
 * with fewer than two non-empty parts are skipped, and a later line with the same key overwrites
 * an earlier one. The chart is invalidated at the end in both cases so it redraws with the new
 * values.
 */
using System;
using System.IO;
using System.Linq;

internal sealed class SettingsLoader {
    public SettingsLoader() {
    }

    public static void LoadSettings(MainForm form) {
        var separators = new[] {
            '|'
        };
        // The file path joins the application folder, a resource-string segment and
        // Paths.SettingsFileName.
        var path = Paths.GetApplicationFolder() + ResourceStringCache.GetString(123386426) + Paths.SettingsFileName;
        if (File.Exists(path)) {
            var reader = new StreamReader(path);
            try {
                // Conversions use the current culture's number format and throw FormatException on
                // a malformed value. The exception leaves this method, and the finally block still
                // disposes the reader.
                while (reader.Peek() > -1) {
                    var line = reader.ReadLine();
                    // RemoveEmptyEntries drops empty fields, so "key||value" still yields two
                    // parts, while "key|" yields one and is ignored.
                    var parts = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354381)) {
                        form.ToggleLeftPanelItem.Checked = Convert.ToBoolean(parts[1]);
                        // The handler is called with null sender and arguments so the panel is
                        // shown or hidden to match the restored check state.
                        form.OnToggleLeftPanel(null, null);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354399)) {
                        form.ToggleChartPanelItem.Checked = Convert.ToBoolean(parts[1]);
                        form.OnToggleChartPanel(null, null);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354410)) {
                        Paths.UseTitles = Convert.ToBoolean(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354428)) {
                        Paths.ShowLabels = Convert.ToBoolean(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354563)) {
                        Paths.Text1 = parts[1].Trim();
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354590)) {
                        Paths.Text2 = parts[1].Trim();
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354601)) {
                        Paths.Text3 = parts[1].Trim();
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354596)) {
                        // The test uses the whole line from its eleventh character on, not
                        // parts[1]. When that text matches one resource string, a different
                        // resource string becomes the folder. Substring throws
                        // ArgumentOutOfRangeException if a matching line is shorter than ten
                        // characters.
                        Paths.OutputFolder = line.Substring(10) == ResourceStringCache.GetString(123348401) ? ResourceStringCache.GetString(123443263) : parts[1];
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354524)) {
                        Paths.Tolerance = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354540)) {
                        Paths.MaxCount = Convert.ToInt32(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123443401)) {
                        Paths.Flag1 = Convert.ToBoolean(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123443418)) {
                        Paths.Flag2 = Convert.ToBoolean(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123354547)) {
                        Paths.Value1 = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353670)) {
                        Paths.Value2 = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353705)) {
                        Paths.Value3 = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353725)) {
                        Paths.Value4 = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353607)) {
                        // Factor is the only setting read as a decimal.
                        Paths.Factor = Convert.ToDecimal(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353638)) {
                        Paths.Minimum = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353653)) {
                        Paths.Maximum = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353796)) {
                        Paths.Count2 = Convert.ToInt32(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123382011)) {
                        // The file stores a percentage, so 25 becomes 0.25.
                        Paths.Step = Convert.ToSingle(parts[1]) / 100f;
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353812)) {
                        Paths.Limit1 = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353848)) {
                        Paths.Limit2 = Convert.ToSingle(parts[1]);
                    }

                    if (parts.Count() > 1 && parts[0] == ResourceStringCache.GetString(123353740)) {
                        Paths.Count3 = Convert.ToInt32(parts[1]);
                    }

                    // Repeats the guard the checks above make inline; only the position key is
                    // handled after it.
                    if (parts.Count() <= 1) {
                        continue;
                    }

                    if (parts[0] == ResourceStringCache.GetString(123353747)) {
                        // Position is parsed by name through Geometry.ParseEnum rather than
                        // through Convert.
                        Paths.Position = Geometry.ParseEnum<Statistics.position>(parts[1]);
                    }
                }

                reader.Close();
            } finally {
                if (reader != null) {
                    ((IDisposable)reader).Dispose();
                }
            }

            // A Value field that is still zero after reading falls back to its default. This
            // happens whether the file held 0 or the field was already 0 and no line set it.
            if (Paths.Value1 == 0.0) {
                Paths.Value1 = (float)Defaults.Value1;
            }

            if (Paths.Value2 == 0.0) {
                Paths.Value2 = (float)Defaults.Value2;
            }

            if (Paths.Value3 == 0.0) {
                Paths.Value3 = (float)Defaults.Value3;
            }

            if (Paths.Value4 == 0.0) {
                Paths.Value4 = (float)Defaults.Value4;
            }
        } else {
            // Without a file, every field the file branch can set gets its default except Flag1,
            // Flag2 and Factor, and the panel toggles are left unchanged.
            Paths.UseTitles = ExportFlags.UseTitles;
            Paths.Text1 = ExportFlags.DefaultText1;
            Paths.Text2 = ExportFlags.DefaultText2;
            Paths.Text3 = ExportFlags.DefaultText3;
            Paths.OutputFolder = Paths.GetApplicationFolder();
            Paths.Tolerance = AppDefaults.Tolerance;
            Paths.MaxCount = AppDefaults.MaxCount;
            Paths.Value1 = (float)Defaults.Value1;
            Paths.Value2 = (float)Defaults.Value2;
            Paths.Value3 = (float)Defaults.Value3;
            Paths.Value4 = (float)Defaults.Value4;
            Paths.ShowLabels = true;
            Paths.Minimum = Convert.ToSingle(Constants.DefaultMinimum);
            Paths.Maximum = Convert.ToSingle(Constants.DefaultMaximum);
            Paths.Count2 = Convert.ToInt32(Constants.DefaultCount);
            // Uses the same percentage scaling as the file value.
            Paths.Step = Convert.ToSingle(Constants.DefaultStep) / 100f;
            Paths.Limit1 = Convert.ToSingle(Constants.DefaultLimit1);
            Paths.Limit2 = Convert.ToSingle(Constants.DefaultLimit2);
            Paths.Count3 = Convert.ToInt32(Constants.DefaultCount3);
            Paths.Position = Statistics.position.Average;
        }

        form.GraphPanelView.zedGraph.Invalidate();
    }
}
