internal static class StringTable
{
	/// <summary>
	/// Decoded strings are cached by integer id; 65 only presizes the dictionary, not a limit.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<int, string> casheUniqueSymbols = new System.Collections.Generic.Dictionary<int, string>( 65 );

	private static System.IO.BinaryReader reader;

	private static byte[] decodedBuffer;

	private static short decodedLength;

	private static int encodedLength;

	private static byte[] encodedBuffer;

	/// <summary>
	/// Stand-in for the hidden key strings: returns the id itself as invariant decimal text and
	/// decodes nothing.
	/// </summary>
	public static string DecString( int id )
	{
		return id.ToString( System.Globalization.CultureInfo.InvariantCulture );
	}
}
