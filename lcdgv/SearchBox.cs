namespace lcdgv {
internal sealed partial class SearchBox
{
	/// <summary>
	/// Keeps the handler that runs when the search box is left with Escape.
	/// </summary>
	public void SetLostFocusHandler( System.EventHandler handler )
	{
		lostf = handler;
	}

	private void Text_Lost_focus()
	{
		if ( lostf != null )
		{
			lostf( this, System.EventArgs.Empty );
		}
	}
}
}
