/// <summary>
/// Holds twelve text values as public static fields, each looked up once from ResourceStringCache
/// by its numeric id when the type is first initialized. Later reads reuse those strings, and
/// because the fields are writable, any code can replace a value afterwards.
/// </summary>
internal sealed class StringTable {
    public StringTable() {
    }

    public static string Text01 = ResourceStringCache.GetString(123392051);

    public static string Text02 = ResourceStringCache.GetString(123385453);

    public static string Text03 = ResourceStringCache.GetString(123394144);

    public static string Text04 = ResourceStringCache.GetString(123355208);

    public static string Text05 = ResourceStringCache.GetString(123383877);

    public static string Text06 = ResourceStringCache.GetString(123355224);

    public static string Text07 = ResourceStringCache.GetString(123355247);

    public static string Text08 = ResourceStringCache.GetString(123355262);

    public static string Text09 = ResourceStringCache.GetString(123384372);

    public static string Text10 = ResourceStringCache.GetString(123341292);

    public static string Text11 = ResourceStringCache.GetString(123355144);

    public static string Text12 = ResourceStringCache.GetString(123355161);
}
