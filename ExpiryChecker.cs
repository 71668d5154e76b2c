/*
 * Works out how many days remain until a date that a remote server publishes, and takes today's
 * date from web server headers rather than the local clock. CalculateRemainingDays gets today's
 * date from GetOnlineDate, which tries three URLs in turn through GetServerDate. It then logs in
 * with the form's CurrentFilePath as user name and a network adapter address as password. After an
 * OK reply it reads the target date and subtracts today. DelegateCache holds the interface filter
 * and address selector, created on first use and reused after that.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security;
using System.Globalization;
using System.IO;

internal sealed partial class ExpiryChecker
{
    public ExpiryChecker()
    {
    }
    public static int CalculateRemainingDays(MainForm form)
    {
        // FirstOrDefault takes the first interface, in the order GetAllNetworkInterfaces gives,
        // that eai accepts, and mji turns it into its address string.
        string macAddress = Enumerable.FirstOrDefault<string>(Enumerable.Select<NetworkInterface, string>(Enumerable.Where<NetworkInterface>(NetworkInterface.GetAllNetworkInterfaces(), ExpiryChecker.DelegateCache.InterfaceFilter ?? (ExpiryChecker.DelegateCache.InterfaceFilter = new Func<NetworkInterface, bool>(ExpiryChecker.DelegateCache.Instance.eai))), ExpiryChecker.DelegateCache.AddressSelector ?? (ExpiryChecker.DelegateCache.AddressSelector = new Func<NetworkInterface, string>(ExpiryChecker.DelegateCache.Instance.mji))));
        int remainingDays;
        SecureString password;
        string[] dateParts;
        HttpWebRequest request;
        DateTimeOffset currentDate;
        System.Nullable<System.DateTimeOffset> onlineDate = GetOnlineDate();
        currentDate = onlineDate.Value;
        int year = currentDate.Year;
        currentDate = onlineDate.Value;
        int month = currentDate.Month;
        currentDate = onlineDate.Value;
        // Only the year, month and day of the server time are kept, so today falls at midnight and
        // the later subtraction counts whole days.
        DateTime today = new DateTime(year, month, currentDate.Day);
        remainingDays = 0;
        password = new SecureString();
        // Every character except '-' is appended in order to the SecureString used as the
        // password.
        foreach (char character in macAddress.ToCharArray())
        {
            if (character != '-')
            {
                password.AppendChar(character);
            }
        }
        {
            {
                request = (HttpWebRequest)WebRequest.Create(ResourceStringCache.GetString(123463022));
                request.Credentials = new NetworkCredential(form.CurrentFilePath, password);
                try
                {
                    // Only an OK status leads to reading the date; any other status returns the
                    // initial 0.
                    if (((HttpWebResponse)request.GetResponse()).StatusCode == HttpStatusCode.OK)
                    {
                        // The URL is the base resource string, then CurrentFilePath, then a
                        // suffix. Its first line is split on '/' into year, month and day.
                        dateParts = new StreamReader(new WebClient() { Credentials = new NetworkCredential(form.CurrentFilePath, password) }.OpenRead(ResourceStringCache.GetString(123463022) + form.CurrentFilePath + ResourceStringCache.GetString(123462939))).ReadLine().Split(new char[] { '/' });
                        // For example, "2030/1/15" read on 2030-01-05 gives 10. A target date
                        // already past gives a negative count.
                        remainingDays = (new DateTime(Convert.ToInt32(dateParts[0]), Convert.ToInt32(dateParts[1]), Convert.ToInt32(dateParts[2])) - today).Days;
                    }
                }
                catch (WebException exception)
                {
                    // A 401 reply gives 0. Any other WebException also returns 0, because
                    // remainingDays was set to 0 before the request. Exceptions of other types are
                    // not caught here.
                    HttpWebResponse errorResponse = exception.Response as HttpWebResponse;
                    if (errorResponse != null && errorResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        remainingDays = 0;
                    }
                }
                return remainingDays;
            }
        }
    }
    public static System.Nullable<System.DateTimeOffset> GetOnlineDate()
    {
        // Any exception from one URL is swallowed and the next is tried. The first value found is
        // returned, and null is returned if all three fail.
        foreach (string url in new string[] { ResourceStringCache.GetString(123462928), ResourceStringCache.GetString(123462972), ResourceStringCache.GetString(123463133) })
        {
            try
            {
                System.Nullable<System.DateTimeOffset> serverDate = GetServerDate(url);
                if (serverDate.HasValue)
                {
                    return serverDate;
                }
            }
            catch
            {
            }
        }
        return default(System.Nullable<System.DateTimeOffset>);
    }
    private static System.Nullable<System.DateTimeOffset> GetServerDate(string url)
    {
        // Reads one response header and parses it with an exact format in the invariant culture,
        // treating the time as UTC when it has no offset.
        return new System.Nullable<System.DateTimeOffset>(DateTimeOffset.ParseExact(WebRequest.Create(url).GetResponse().Headers[ResourceStringCache.GetString(123463161)], ResourceStringCache.GetString(123463158), CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeUniversal));
    }
    [Serializable]
    private sealed partial class DelegateCache
    {
        public static Func<NetworkInterface, bool> InterfaceFilter;
        public static Func<NetworkInterface, string> AddressSelector;
        public static readonly ExpiryChecker.DelegateCache Instance = new ExpiryChecker.DelegateCache();
        public DelegateCache()
        {
        }
        /// <summary>
        /// Keeps only interfaces whose operational status is Up.
        /// </summary>
        public bool eai(NetworkInterface networkInterface)
        {
            return networkInterface.OperationalStatus == OperationalStatus.Up;
        }
        /// <summary>
        /// Returns the interface's physical address in PhysicalAddress's string form.
        /// </summary>
        public string mji(NetworkInterface networkInterface)
        {
            return networkInterface.GetPhysicalAddress().ToString();
        }
    }
}
