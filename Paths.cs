using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The program's folders (its own folder, the per-user application folder with the settings and
/// the recent-file list, the work folder a project is unpacked into and zipped from), the current
/// project file, and the settings SettingsLoader reads into it.
/// </summary>
internal sealed class Paths
{
    public static string SettingsFileName = "settings.txt";

    /// <summary>
    /// True when the application folder did not exist before Initialize created it.
    /// </summary>
    public static bool IsFirstRun;

    /// <summary>
    /// Recent project files, newest first.
    /// </summary>
    public static List<string> RecentProjects = new List<string>();

    private static string projectFile;

    public static bool UseTitles;
    public static bool ShowLabels;
    public static string Text1;
    public static string Text2;
    public static string Text3;
    public static string OutputFolder;
    public static float Tolerance = AppDefaults.Tolerance;
    public static int MaxCount = AppDefaults.MaxCount;
    public static bool Flag1;
    public static bool Flag2;
    // Value1 and Value2 are the corner-angle range a split keeps, Value3 the smallest offset of a
    // split half, Value4 the step by which a relaxed curve's first step grows.
    public static float Value1 = (float)Defaults.Value1;
    public static float Value2 = (float)Defaults.Value2;
    public static float Value3 = (float)Defaults.Value3;
    public static float Value4 = (float)Defaults.Value4;
    public static decimal Factor = AppDefaults.Ratio;
    public static float Minimum = (float)Constants.DefaultMinimum;
    public static float Maximum = (float)Constants.DefaultMaximum;
    public static int Count2 = (int)Constants.DefaultCount;
    public static float Step = (float)Constants.DefaultStep / 100f;
    // Limit1 to Limit2 in Count3 points: the frequency axis of the interpolated curves.
    public static float Limit1 = (float)Constants.DefaultLimit1;
    public static float Limit2 = (float)Constants.DefaultLimit2;
    public static int Count3 = (int)Constants.DefaultCount3;
    public static Statistics.position Position = Statistics.position.Average;

    public Paths()
    {
    }

    /// <summary>
    /// The folder the program runs from, ending in a separator.
    /// </summary>
    public static string GetAppDirectory()
    {
        // A host such as a test runner may give the folder without its separator.
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The per-user application folder, ending in a separator.
    /// </summary>
    public static string GetApplicationFolder()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(Paths).Assembly.GetName().Name) + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The work folder, ending in a separator.
    /// </summary>
    public static string GetWorkFolder()
    {
        return Path.Combine(GetApplicationFolder(), "Work") + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The temp archive's path without its extension: in the temp folder, outside the work folder
    /// that is zipped into it.
    /// </summary>
    public static string GetTempArchiveBase()
    {
        return Path.Combine(Path.GetTempPath(), typeof(Paths).Assembly.GetName().Name + "_" + Environment.UserName);
    }

    public static string GetProjectFile()
    {
        return projectFile;
    }

    public static void SetProjectFile(string path)
    {
        projectFile = path;
    }

    public static void Initialize()
    {
        IsFirstRun = !Directory.Exists(GetApplicationFolder());
        Directory.CreateDirectory(GetApplicationFolder());
    }

    public static void EnsureWorkFolder()
    {
        Directory.CreateDirectory(GetWorkFolder());
    }
}
