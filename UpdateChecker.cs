/*
 * Compares the running program's version with a version read from a remote text and checks whether
 * a host answers a ping. CheckForUpdate downloads the text into the shared VersionLines, builds
 * UpdateMessage from the first line's major, minor and build numbers and sets IsUpToDate from the
 * comparison. HasInternetConnection pings a host with a three second timeout. Both return false
 * instead of throwing on failure.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

internal sealed class UpdateChecker
{
    public static bool IsUpToDate;

    public static string[] VersionLines;

    public static string VersionUrl;

    public static string UpdateMessage;

    public UpdateChecker()
    {
    }

    public static bool CheckForUpdate(MainForm form)
    {
        bool result;
        try
        {
            VersionUrl = ResourceStringCache.GetString(123463080);
            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                using (Stream stream = webClient.OpenRead(VersionUrl))
                {
                    VersionLines = new StreamReader(webClient.OpenRead(VersionUrl)).ReadToEnd().Split(new char[]
                    {
                        '\n'
                    });
                    Version entryAssembly = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                    // Only the first line is parsed; text that Version cannot parse throws, and
                    // the catch turns that into false.
                    Version version = new Version(VersionLines[0]);
                    UpdateMessage = ResourceStringCache.GetString(123462233) + version.Major + ResourceStringCache.GetString(123385334) + version.Minor + ResourceStringCache.GetString(123385334) + version.Build + ResourceStringCache.GetString(123462255);
                    int num = entryAssembly.CompareTo(version);
                    // Version.CompareTo only returns -1, 0 or 1 here, so the branch that sets only
                    // result, without IsUpToDate, is not reached by these values.
                    if (num == 1)
                    {
                        IsUpToDate = true;
                        result = true;
                    }
                    else if (num != 0)
                    {
                        if (num == -1)
                        {
                            IsUpToDate = false;
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        IsUpToDate = true;
                        result = true;
                    }
                }
            }
        }
        catch
        {
            // Any failure, from download to parsing, returns false and leaves IsUpToDate with its
            // earlier value.
            result = false;
        }
        return result;
    }

    public static bool HasInternetConnection()
    {
        bool result = false;
        string hostNameOrAddress = ResourceStringCache.GetString(123462244);
        System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
        try
        {
            // Send waits up to 3000 ms; only Success counts, so a timeout or unreachable status
            // returns false without an exception.
            System.Net.NetworkInformation.PingReply pingReply = ping.Send(hostNameOrAddress, 3000);
            if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                result = true;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }
}
