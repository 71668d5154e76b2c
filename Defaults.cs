/// <summary>
/// Defaults of the settings dialog's detail values (SettingsForm3's layout page), as its designer
/// sets them.
/// </summary>
internal sealed class Defaults
{
    public Defaults()
    {
    }

    public static decimal Value1 = 20m;

    public static decimal Value2 = 160m;

    public static decimal Value3 = 0.001m;

    public static decimal Value4 = 0.01m;
}
