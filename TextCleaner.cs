/*
 * Removes from a string every match of a pattern read from the resource cache.
 */
using System;
using System.Text.RegularExpressions;

internal sealed class TextCleaner
{
    public static string RemoveMatches(string input)
    {
        string stringIn = Convert.ToString(input);
        Regex rgx = new Regex(ResourceStringCache.GetString(123462357));
        return rgx.Replace(stringIn, string.Empty);
    }
}
