/// <summary>
/// Hashes a string with 32-bit FNV-1a, XOR then multiply in unchecked wrapping arithmetic, taking
/// each UTF-16 char as one unit; a null string returns 0.
/// </summary>
internal sealed class FnvHasher
{
    internal static uint ComputeHash(string text)
    {
        if (text == null)
            return 0;

        unchecked
        {
            const uint fnvPrime = 16777619;
            var hash = 2166136261;
            for (int i = 0; i < text.Length; i++)
            {
                hash = (text[i] ^ hash) * fnvPrime;
            }
            return hash;
        }
    }
}
