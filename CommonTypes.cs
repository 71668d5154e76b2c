/// <summary>
/// Declares small contracts: a provider yielding items, items that validate, expose and reset a
/// value, and typed cursors that also refresh.
/// </summary>
internal interface IProvider
{
    IItem Provide();
}

internal interface IItem
{
    bool IsValid();
    object Value();
    void Reset();
}

internal interface IRefreshable
{
    void Refresh();
}

internal interface ISequence<T>
{
    Cursor<T> GetEnumerator();
}

internal interface Cursor<T> : IItem, IRefreshable
{
    T Current();
}

public enum VariableKind
{
    Null,
    Elastic,
}

public delegate void ItemEventHandler(object sender, ColorChangedEventArgs e);
