/// <summary>
/// Immutable holder for two values with value equality: Equals and GetHashCode both use each type's
/// default EqualityComparer, so pairs with equal parts match as dictionary keys or set members.
/// </summary>
internal sealed class Pair<T1, T2>
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 first;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T2 second;

    [System.Diagnostics.DebuggerHidden]
    public Pair(T1 firstValue, T2 secondValue)
    {
        first = firstValue;
        second = secondValue;
    }

    public T1 GetFirst() { return first; }
    public T2 GetSecond() { return second; }

    [System.Diagnostics.DebuggerHidden]
    public override bool Equals(object obj)
    {
        // The as cast yields null for null or a different type, so those compare unequal instead
        // of throwing.
        Pair<T1, T2> other = obj as Pair<T1, T2>;
        return other != null && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(first, other.first) && System.Collections.Generic.EqualityComparer<T2>.Default.Equals(second, other.second);
    }

    [System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // The first hash is mixed and multiplied before the second is added, so swapped values
        // usually hash differently.
        return ((-1819746159 + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(first)) * -1521134295) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(second);
    }

    [System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Null parts are passed as null arguments, which string.Format renders as empty text.
        return string.Format(null, ResourceStringCache.GetString(123381327), first == null ? (object)null : first.ToString(), second == null ? (object)null : second.ToString());
    }
}
