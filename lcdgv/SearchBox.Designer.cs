namespace lcdgv {
[System.ComponentModel.ToolboxItem( true )]
[System.ComponentModel.DesignTimeVisible( true )]
internal sealed partial class SearchBox : System.Windows.Forms.ToolStripTextBox
{
	private System.EventHandler lostf;

	protected override bool ProcessDialogKey( System.Windows.Forms.Keys keyData )
	{
		if ( keyData == System.Windows.Forms.Keys.Escape )
		{
			Text_Lost_focus();
			return true;
		}
		else
		{
			return base.ProcessDialogKey( keyData );
		}
	}
}
}
