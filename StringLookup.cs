using System.Globalization;

/// <summary>
/// Stand-in for the strings the code hides: returns the id itself as invariant decimal text and
/// decodes nothing.
/// </summary>
internal static class StringLookup
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
