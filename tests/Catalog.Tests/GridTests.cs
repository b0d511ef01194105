using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using lcdgv;
using Xunit;

/// <summary>Jobs G1-G7: the grid control bound to a BindingSource over a table with a Guid key.</summary>
public class GridTests
{
    private static readonly Guid Ana = Guid.NewGuid(), Bea = Guid.NewGuid(), Carla = Guid.NewGuid();

    /// <summary>A shown grid over three rows; the test sets the signal the grid checks.</summary>
    private static LCGrid Grid(out BindingSource rows)
    {
        DataTable table = new DataTable();
        table.Columns.Add("CLID", typeof(Guid));
        table.Columns.Add("Name", typeof(string));
        table.Columns.Add("Active", typeof(bool));
        table.Columns.Add("Price", typeof(decimal));
        table.Columns.Add("Day", typeof(DateTime));
        table.Rows.Add(Ana, "Ana", true, 12.5m, new DateTime(2024, 3, 5));
        table.Rows.Add(Bea, "Beatriz", false, 7m, new DateTime(2024, 1, 2));
        table.Rows.Add(Carla, "Carla Ana", true, 30m, new DateTime(2023, 7, 9));
        rows = new BindingSource(table, null);
        LCGrid grid = new LCGrid { Dock = DockStyle.Fill, InterlockingSignal = "InterLockingSignal" };
        grid.AddColumn("CLID", "Key", false, 50);
        grid.AddColumn("Name", "Nombre", true, 100);
        grid.AddColumn("Active", "Activo", true, 50);
        grid.AddColumn("Price", "Precio", true, 60);
        grid.AddColumn("Day", "Día", true, 80);
        new Form { Controls = { grid } }.Show();
        grid.dgwMain.DataSource = rows;
        Application.DoEvents();
        return grid;
    }

    private static Guid Current(BindingSource rows) => (Guid)((DataRowView)rows.Current)["CLID"];

    private static void Type(LCGrid grid, int column, string text)
    {
        grid.dgwMain.CurrentCell = grid.dgwMain.Rows[0].Cells[column];
        Ui.Call(grid, "dgwMain_KeyPress", grid.dgwMain, new KeyPressEventArgs(text[0]));
        ((ToolStripTextBox)Ui.Field(grid, "TextSearchBox")).Text = text;
        Ui.Call(grid, "TextFilterFilterRows");
    }

    private static void Key(LCGrid grid, Keys keys) => Ui.Call(grid, "dgwMain_KeyDown", grid.dgwMain, new KeyEventArgs(keys));

    private static void HeaderClick(LCGrid grid, int column) =>
        Ui.Call(grid, "dgwMain_ColumnHeaderMouseClick", grid.dgwMain, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

    [Fact]
    public void G1_BindsTheSourceAndShowsTheAddedColumns()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            Assert.Same(rows, grid.dgwMain.DataSource);
            Assert.Equal(new[] { "Key", "Nombre", "Activo", "Precio", "Día" }, new[] { 0, 1, 2, 3, 4 }.Select(i => grid.dgwMain.Columns[i].HeaderText));
            Assert.False(grid.dgwMain.Columns[0].Visible);
            Assert.Equal("Beatriz", grid.dgwMain.Rows[1].Cells[1].FormattedValue);
            TextBox other = new TextBox();
            grid.Parent.Controls.Add(other);
            other.Focus();
            grid.Focus();
            Assert.True(grid.dgwMain.Focused);
            int moves = 0;
            grid.ScrollDataChanged += (s, e) => moves++;
            grid.dgwMain.DataSource = null;
            grid.dgwMain.DataSource = rows;
            moves = 0;
            rows.Position = 2;
            Assert.Equal(1, moves);
        });
    }

    [Fact]
    public void G1_WithoutTheSignalTheGridRefusesTheSource()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            grid.InterlockingSignal = "something else";
            grid.dgwMain.DataSource = new BindingSource(rows.DataSource, null);
            Assert.Null(grid.dgwMain.DataSource);
        });
    }

    [Fact]
    public void G2_SearchesEachColumnTypeOnTopOfTheEarlierFilter()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            Type(grid, 1, "an");
            Assert.Equal(1, rows.Count);
            Assert.Equal(Ana, Current(rows));
            grid.FullText = true;
            Type(grid, 1, "ana");
            Assert.Equal(2, rows.Count);
            Type(grid, 2, "0");
            Assert.Equal(Bea, Current(rows));
            Assert.Equal(1, rows.Count);
            Type(grid, 2, "maybe");
            Assert.Equal(1, rows.Count);
            Type(grid, 3, "12,5");
            Assert.Equal(Ana, Current(rows));
            Type(grid, 4, new DateTime(2023, 7, 9).ToShortDateString());
            Assert.Equal(Carla, Current(rows));
            grid.CloseSearchBox();
            ((DataTable)rows.DataSource).Rows.Add(Guid.NewGuid(), null, false, 1m, DateTime.Today);
            rows.Filter = "Active = true";
            Type(grid, 1, "B");
            Assert.Equal(0, rows.Count);
            ((ToolStripTextBox)Ui.Field(grid, "TextSearchBox")).Text = "";
            Ui.Call(grid, "TextFilterFilterRows");
            Assert.Equal(2, rows.Count);
        });
    }

    [Fact]
    public void G2_EscCtrlQAndTheCloseButtonRestoreTheFilterAndRow()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            rows.Filter = "Active = true";
            rows.Position = 1;
            Type(grid, 1, "Ana");
            Assert.Equal(Ana, Current(rows));
            // Esc typed in the search box is taken before the form's key preview.
            TextBox box = ((ToolStripTextBox)Ui.Field(grid, "TextSearchBox")).TextBox;
            Message esc = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            Assert.True(box.PreProcessMessage(ref esc));
            Assert.Equal("Active = true", rows.Filter);
            Assert.Equal(Ana, Current(rows));
            Assert.False(((ToolStrip)Ui.Field(grid, "toolStrip1")).Visible);

            Type(grid, 1, "Carla");
            Key(grid, Keys.Control | Keys.Q);
            Assert.Equal(2, rows.Count);
            Assert.Equal(Carla, Current(rows));

            Type(grid, 1, "Ana");
            ((ToolStripButton)Ui.Field(grid, "CloseButton")).PerformClick();
            Assert.Equal(2, rows.Count);
        });
    }

    [Fact]
    public void G3_SortsByHeaderAndByNameKeepingTheCurrentRow()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            rows.Position = 1;
            HeaderClick(grid, 3);
            Assert.Equal("Price ASC", rows.Sort);
            Assert.Equal(Bea, Current(rows));
            Assert.Equal(0, rows.Position);
            HeaderClick(grid, 3);
            Assert.Equal(ListSortDirection.Descending, grid.SortStyle);
            Assert.Equal(2, rows.Position);
            grid.SortColumn("name", ListSortDirection.Ascending);
            Assert.Equal("Name", grid.SortedColumnName);
            Assert.Equal(Bea, Current(rows));
            grid.SortColumn("Unknown", ListSortDirection.Descending);
            Assert.Equal("Name", grid.SortedColumnName);
        });
    }

    [Fact]
    public void G4_MarksRowsByHeaderKeysAndSelectAll()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            int changes = 0;
            grid.SelectionRowsChanged += (s, e) => changes++;
            Ui.Call(grid, "dgwMain_CellMouseDown", grid.dgwMain, new DataGridViewCellMouseEventArgs(-1, 2, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(0, grid.SelectedCount);
            grid.AllowSelectRows = true;
            Rectangle header = grid.dgwMain.GetCellDisplayRectangle(-1, 2, false);
            Ui.Call(grid.dgwMain, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0));
            Assert.Equal(Carla, (Guid)grid.SelectedRows[0]["CLID"]);
            Key(grid, Keys.Shift | Keys.Down);
            Assert.Equal(2, grid.SelectedCount);
            Key(grid, Keys.Insert);
            Assert.Equal(2, grid.SelectedCount);
            grid.AllowInsertKeyForSelectRows = true;
            grid.AllowSpaceBarKeyForSelectRows = true;
            Key(grid, Keys.Insert);
            Assert.Equal(1, grid.SelectedCount);
            Assert.Equal(1, rows.Position);
            Key(grid, Keys.Space);
            Assert.Equal(2, grid.SelectedCount);
            grid.UnSelectAll();
            Assert.Null(grid.SelectedRows);
            Ui.Call(grid, "dgwMain_KeyPress", grid.dgwMain, new KeyPressEventArgs('+'));
            Assert.Equal(3, grid.SelectedCount);
            Ui.AnswerMessage(DialogResult.No);
            Ui.Call(grid, "dgwMain_KeyPress", grid.dgwMain, new KeyPressEventArgs('-'));
            Assert.Equal(3, grid.SelectedCount);
            Ui.AnswerMessage(DialogResult.Yes);
            Ui.Call(grid, "dgwMain_KeyPress", grid.dgwMain, new KeyPressEventArgs('-'));
            Assert.Equal(0, grid.SelectedCount);
            rows.Filter = "Active = true";
            grid.SelectAll();
            Assert.Equal(2, grid.SelectedCount);
            Assert.True(changes > 8);
            rows.Filter = "Name = 'nobody'";
            Key(grid, Keys.Shift | Keys.Down);
            Assert.Equal(2, grid.SelectedCount);
        });
    }

    [Fact]
    public void G5_CopiesVisibleColumnsOfMarkedOrAllRowsInSortOrder()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            grid.SortColumn("Price", ListSortDirection.Descending);
            grid.dgwMain.Columns["Active"].Visible = false;
            grid.dgwMain.Columns["Day"].Visible = false;
            grid.CopyToClipboard();
            Assert.Equal("Nombre\tPrecio\r\nCarla Ana\t30\r\nAna\t12.5\r\nBeatriz\t7\r\n", Clipboard.GetText().Replace("\r\n", "\n").Replace("\n", "\r\n"));
            grid.AllowSelectRows = true;
            rows.Position = 2;
            Key(grid, Keys.Shift | Keys.Up);
            grid.CopyToClipboard();
            Assert.Equal("Nombre\tPrecio\r\nBeatriz\t7\r\n", Clipboard.GetText().Replace("\r\n", "\n").Replace("\n", "\r\n"));
        });
    }

    [Fact]
    public void G6_HeaderMenuCopiesAndOpensTheColumnPicker()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            ContextMenuStrip menu = (ContextMenuStrip)Ui.Field(grid, "rightmenu");
            Clipboard.SetText("nothing");
            menu.Items[0].PerformClick();
            Assert.StartsWith("Nombre\tActivo", Clipboard.GetText());

            grid.dgwMain.CurrentCell = grid.dgwMain.Rows[0].Cells[2];
            Ui.Answer<Form>(picker =>
            {
                CheckedListBox list = (CheckedListBox)Ui.Field(picker, "checkedListBox1");
                Assert.Equal(5, list.Items.Count);
                Assert.False(list.GetItemChecked(0));
                list.SetItemChecked(0, true);
                list.SetItemChecked(2, false);
                ((ToolStripButton)Ui.Field(picker, "tbok")).PerformClick();
            });
            menu.Items[2].PerformClick();
            Assert.True(grid.dgwMain.Columns["CLID"].Visible);
            Assert.False(grid.dgwMain.Columns["Active"].Visible);
            Assert.Equal(0, Ui.Field(grid, "lastColumnIndex"));

            Ui.Answer<Form>(picker =>
            {
                ((CheckedListBox)Ui.Field(picker, "checkedListBox1")).SetItemChecked(1, false);
                ((ToolStripButton)Ui.Field(picker, "tbcancel")).PerformClick();
            });
            menu.Items[2].PerformClick();
            Assert.True(grid.dgwMain.Columns["Name"].Visible);
        });
    }

    [Fact]
    public void G7_WheelScrollsOnlyInClassicMode()
    {
        Ui.Run(() =>
        {
            LCGrid grid = Grid(out BindingSource rows);
            DataTable table = (DataTable)rows.DataSource;
            for (int i = 0; i < 60; i++) table.Rows.Add(Guid.NewGuid(), "Row" + i, true, 1m, DateTime.Today);
            grid.Parent.Size = new Size(300, 200);
            Application.DoEvents();
            grid.UseClasicDataGridViewMouseWheel = true;
            Ui.Call(grid.dgwMain, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
            int scrolled = grid.dgwMain.VerticalScrollingOffset;
            Assert.True(scrolled > 0);
            grid.UseClasicDataGridViewMouseWheel = false;
            Assert.False(grid.UseClasicDataGridViewMouseWheel);
            grid.dgwMain.Focus();
            Ui.Call(grid.dgwMain, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
            Application.DoEvents();
            Assert.Equal(scrolled, grid.dgwMain.VerticalScrollingOffset);
        });
    }
}
