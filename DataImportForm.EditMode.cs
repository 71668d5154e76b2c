public sealed partial class DataImportForm
{
    public enum EditMode
    {
        Create,
        AddComponent
    }
}
