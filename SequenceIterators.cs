/// <summary>
/// Iterators that ResourceStringCache folds into its key.
/// </summary>
internal static class SequenceIterators
{
    /// <summary>
    /// Yields the four bytes of Current, low byte first. Built with state -2 it hands itself out as
    /// its first cursor; any later request gets a fresh copy.
    /// </summary>
    internal sealed class SharedChunkIterator : ISequence<int>, Cursor<int>
    {
        private int state;
        private int chunk;
        public int Current;

        public SharedChunkIterator(int state)
        {
            this.state = state;
        }

        public Cursor<int> GetEnumerator()
        {
            if (state != -2)
            {
                return new SharedChunkIterator(0) { Current = Current };
            }
            state = 0;
            return this;
        }

        public bool IsValid()
        {
            if (state < 0 || state > 3)
            {
                return false;
            }
            chunk = Current >> (state++ << 3) & 255;
            return true;
        }

        int Cursor<int>.Current()
        {
            return chunk;
        }

        public object Value()
        {
            return chunk;
        }

        public void Reset()
        {
            state = 0;
        }

        public void Refresh()
        {
            state = -1;
        }
    }
}
