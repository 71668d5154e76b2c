/// <summary>
/// Holds the main window for the code that reaches it through this class.
/// </summary>
internal sealed class Scaler {
    public static MainForm Owner;
}
