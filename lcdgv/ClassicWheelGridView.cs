namespace lcdgv {
internal sealed class ClassicWheelGridView : System.Windows.Forms.DataGridView
{
	private bool classicWheel = false;

	/// <summary>True when the wheel scrolls as usual (UseClasicDataGridViewMouseWheel).</summary>
	public bool UsesClassicWheel()
	{
		return classicWheel;
	}

	public void SetClassicWheel( bool value )
	{
		classicWheel = value;
	}

	protected override bool ProcessDataGridViewKey( System.Windows.Forms.KeyEventArgs e )
	{
		// A key that a KeyDown handler marked handled stays with it, as on Windows; Mono moves on anyway.
		return e.Handled || base.ProcessDataGridViewKey( e );
	}

	protected override void OnMouseWheel( System.Windows.Forms.MouseEventArgs ev )
	{
		// When set, normal wheel scrolling applies; otherwise the wheel is turned into key presses
		// by direction.
		if ( classicWheel )
		{
			base.OnMouseWheel( ev );
		}

		else if ( ev.Delta < 0 )
		{
			System.Windows.Forms.SendKeys.Send( StringTable.DecString( -1636201823 ) ); 
		}
		else
		{
			System.Windows.Forms.SendKeys.Send( StringTable.DecString( -1636201802 ) );
		}
	}
}
}
