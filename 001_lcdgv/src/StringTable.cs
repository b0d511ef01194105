internal static partial class StringTable
{
	/// <summary>
	/// Stand-in for the hidden key strings: returns the id itself as invariant decimal text and
	/// decodes nothing.
	/// </summary>
	public static string DecString( int id )
	{
		return id.ToString( System.Globalization.CultureInfo.InvariantCulture );
	}
}
