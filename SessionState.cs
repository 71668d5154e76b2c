using System.Linq;

/// <summary>
/// The moments import's state: whether any moments were imported, and the latest imported one,
/// whose settings the import settings dialog edits.
/// </summary>
internal sealed class SessionState
{
    public SessionState()
    {
    }

    public static SeriesSettings LatestSample
    {
        get { return PreferencesDialog.samples.LastOrDefault(); }
    }

    public static bool HasSamples()
    {
        return PreferencesDialog.samples != null && PreferencesDialog.samples.Count > 0;
    }
}
