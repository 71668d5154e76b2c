/// <summary>
/// Message-box captions and the few plain message texts that are not read from the resource
/// string cache.
/// </summary>
internal sealed class Messages
{
    public Messages()
    {
    }

    public static string Title = "Message";

    public static string ErrorTitle = "Error";

    public static string LoadError = "The file could not be read.";

    public static string InvalidNumber = "Please enter a valid number.";

    public static string ConfirmDiscard = "Discard the changes?";

    public static string ReloadConfirm = "Are you sure you want to continue?";

    public static string sErrorEvaluatingDist = "The expression could not be evaluated.";
}
