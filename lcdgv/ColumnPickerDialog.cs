/*
 * Lets the user choose which grid columns are shown. Each column becomes a checked-list item that
 * carries its own index and is ticked when the column is visible. OK writes every tick back to
 * that column's Visible flag. After the dialog closes, GetReturnColumnIndex picks the column to go
 * back to.
 */
namespace lcdgv {
internal sealed partial class ColumnPickerDialog
{
	/// <summary>
	/// Lists every column of the grid, checked when visible. fromto_ is the column the grid
	/// returns to afterwards.
	/// </summary>
	private void LCFormInit( int fromto_ )
	{
		fromto = fromto_;
		foreach ( System.Windows.Forms.DataGridViewColumn col in mylcgrid.dgwMain.Columns )
		{
			// Index is stored because the list shows only Caption, and OK needs it to reach the
			// right grid column.
			ColumnCheckObject item = new ColumnCheckObject { Name = col.Name, Caption = col.HeaderText, Index = col.Index };
			checkedListBox1.Items.Add( item, col.Visible );
		}
	}

	/// <summary>
	/// The column index the grid returns to: the one it came from while still visible, else the
	/// first visible column, else -1.
	/// </summary>
	public int GetReturnColumnIndex()
	{
		System.Windows.Forms.DataGridViewColumnCollection cols = mylcgrid.dgwMain.Columns;
		// The bounds check stops a stale fromto from throwing; for example, fromto 5 with 3
		// columns falls through to the first visible column.
		if ( fromto > -1 && fromto < cols.Count && cols[fromto].Visible ) return fromto;
		foreach ( System.Windows.Forms.DataGridViewColumn col in cols )
		{
			if ( col.Visible ) return col.Index;
		}
		return -1;
	}

	private void tbok_Click( object sender, System.EventArgs e )
	{
		for ( int i = 0; i < checkedListBox1.Items.Count; i++ )
		{
			ColumnCheckObject item = (ColumnCheckObject)checkedListBox1.Items[i];
			mylcgrid.dgwMain.Columns[item.Index].Visible = checkedListBox1.GetItemChecked( i );
		}
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	private void tbcancel_Click( object sender, System.EventArgs e )
	{
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.tlchooser = new System.Windows.Forms.ToolStrip();
		this.tbok = new System.Windows.Forms.ToolStripButton();
		this.tbcancel = new System.Windows.Forms.ToolStripButton();
		this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
		this.tlchooser.SuspendLayout();
		this.SuspendLayout();
		this.tlchooser.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.tlchooser.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { this.tbok, this.tbcancel } );
		this.tlchooser.Name = "tlchooser";
		this.tbok.Name = "tbok";
		this.tbok.Text = "OK";
		this.tbok.Click += new System.EventHandler( this.tbok_Click );
		this.tbcancel.Name = "tbcancel";
		this.tbcancel.Text = "Cancel";
		this.tbcancel.Click += new System.EventHandler( this.tbcancel_Click );
		this.checkedListBox1.CheckOnClick = true;
		this.checkedListBox1.DisplayMember = "Caption";
		this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.checkedListBox1.Name = "checkedListBox1";
		this.ClientSize = new System.Drawing.Size( 260, 320 );
		this.Controls.Add( this.checkedListBox1 );
		this.Controls.Add( this.tlchooser );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Name = "ColumnPickerDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Columns";
		this.tlchooser.ResumeLayout( false );
		this.tlchooser.PerformLayout();
		this.ResumeLayout( false );
		this.PerformLayout();
	}
}
}
