/*
 * Holds shared static settings: three strings fetched from the resource string cache when the type
 * initializes, and two decimals, 1.00 and 0.65.
 */
using System.Windows.Forms;

internal sealed class AppConstants {

    public AppConstants() {
    }

    public static string KeyPrimary = ResourceStringCache.GetString(123384132);

    public static string KeySecondary = ResourceStringCache.GetString(123443432);

    public static string KeyTertiary = ResourceStringCache.GetString(123443429);

    public static decimal UnitValue = 1.00m;

    public static decimal LowValue = 0.65m;
}
