/// <summary>
/// A numbered file of a workspace folder: the number from the start of its name, its full path and
/// the name part after the number.
/// </summary>
public sealed class FileEntry
{
    private int index;

    private string fullPath;

    private string fileName;

    public FileEntry(int index, string fullPath, string fileName)
    {
        this.index = index;
        this.fullPath = fullPath;
        this.fileName = fileName;
    }
    public int GetIndex()
    {
        return this.index;
    }
    public string GetFullPath()
    {
        return this.fullPath;
    }
}
