/// <summary>
/// Defaults of the settings dialog's spectrum values (SettingsForm3's value and sub pages), as its
/// designer sets them.
/// </summary>
internal sealed class Constants
{
    public Constants()
    {
    }

    public static decimal DefaultMinimum = 0.01m;

    public static decimal DefaultMaximum = 4m;

    public static decimal DefaultCount = 200m;

    /// <summary>
    /// In percent; SettingsLoader stores it as a fraction.
    /// </summary>
    public static decimal DefaultStep = 5m;

    public static decimal DefaultLimit1 = 0.05m;

    public static decimal DefaultLimit2 = 50m;

    public static decimal DefaultCount3 = 512m;
}
