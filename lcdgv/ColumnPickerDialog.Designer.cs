namespace lcdgv {
internal sealed partial class ColumnPickerDialog : System.Windows.Forms.Form {
	private System.ComponentModel.IContainer components = null;

	private System.Windows.Forms.ToolStrip tlchooser;

	private System.Windows.Forms.ToolStripButton tbok;

	private System.Windows.Forms.ToolStripButton tbcancel;

	private System.Windows.Forms.CheckedListBox checkedListBox1;

	private lcdgv.LCGrid mylcgrid;

	private int fromto;

	public ColumnPickerDialog( lcdgv.LCGrid lcg, int fromto_ )
	{
		InitializeComponent();
		mylcgrid = lcg;
		LCFormInit( fromto_ );
	}

	private struct ColumnCheckObject
	{
		public string Name { get; set; }

		public string Caption { get; set; }

		public int Index { get; set; }
	}

	protected override void Dispose( bool disposing )
	{
		if ( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}
}
}
