/// <summary>
/// Immutable pair that compares by value: equality, hashing and the text form all depend on both
/// components. Two pairs built from equal values therefore act as the same key in hash-based
/// collections.
/// </summary>
internal sealed class Pair2<T0, T1> {

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 first;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 second;

    [System.Diagnostics.DebuggerHidden]
    public Pair2(T0 firstValue, T1 secondValue) {
        this.first = firstValue;
        this.second = secondValue;
    }

    public T0 GetFirst() {
        return this.first;
    }

    public T1 GetSecond() {
        return this.second;
    }

    [System.Diagnostics.DebuggerHidden]
    public override bool Equals(object obj) {
        // The as-cast gives null for a null argument or any other type, so Equals returns false
        // for them. Components compare through each type's default comparer, which also accepts
        // null components.
        Pair2<T0, T1> other = obj as Pair2<T0, T1>;
        return other != null && System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.first, other.first) && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.second, other.second);
    }

    [System.Diagnostics.DebuggerHidden]
    public override int GetHashCode() {
        // Mixes both component hashes, so pairs that are equal under Equals always produce equal
        // hashes.
        return ((2047230673 + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.first)) * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.second);
    }

    [System.Diagnostics.DebuggerHidden]
    public override string ToString() {
        // A null component reaches the format as a null argument through the null-conditional
        // ToString.
        return string.Format((System.IFormatProvider) null, ResourceStringCache.GetString(123381354), new object[] { this.first?.ToString(), this.second?.ToString() });
    }
}
