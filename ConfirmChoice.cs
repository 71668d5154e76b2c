/// <summary>
/// The button that closed a ConfirmDialog.
/// </summary>
public enum ConfirmChoice
{
    None,
    Yes,
    No
}
