/*
 * Wraps a DataGridView bound to a BindingSource of DataRowView items, and adds a pop-up search bar
 * for one column, sorting driven by code, and a set of user-marked rows keyed by a Guid column.
 * Typing a letter, digit, '.' or '%' in the grid opens the hidden tool strip for the current
 * column. A 400 ms timer waits for typing to pause, then TextFilterFilterRows ANDs a column
 * condition onto the filter saved when the search began, and CloseButton_Click puts that saved
 * filter back. Searching, closing and sorting each record the current row's Guid and column first
 * and restore them afterwards through BindingSource.Find. Marks live in SelectedRow and are drawn
 * by the two paint handlers, and changes are reported through the SelectionRowsChanged,
 * ScrollDataChanged and Sorted events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace lcdgv
{
    public partial class LCGrid : UserControl
    {
        /// <summary>
        /// The hidden search bar: it becomes visible only while a column search is active, and its
        /// visibility is the flag other methods test to know whether a search is open.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripLabel TextSearchBoxLabel;
        private ToolStripButton CloseButton;
        private SearchBox TextSearchBox;
        /// <summary>
        /// Public, so callers can reach the grid directly; the designer creates it as a
        /// ClassicWheelGridView, which UseClasicDataGridViewMouseWheel casts back to.
        /// </summary>
        public DataGridView dgwMain;
        private ToolStripButton FullTextButton;
        private ContextMenuStrip rightmenu;
        private ToolStripMenuItem colshowall;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem copygrid;

        /// <summary>
        /// Current-cell background for unmarked rows, and current-row background for marked rows,
        /// in dgwMain_CellPainting.
        /// </summary>
        private Color selectionGridColor = Color.FromArgb(0, 32, 96);
        /// <summary>
        /// Current-row background for unmarked rows, and current-cell background for marked rows;
        /// also the grid's default selection back color once the property setter runs.
        /// </summary>
        private Color fullRowGridColor = Color.FromArgb(176, 196, 222);
        private Color zebraGridColor = Color.WhiteSmoke;
        /// <summary>
        /// Grid column index to restore after filtering, closing the search or sorting; -1 means
        /// none has been recorded yet.
        /// </summary>
        private int lastColumnIndex = -1;
        /// <summary>
        /// Index of the row last given the current-row highlight; dgwMain_CellEnter repaints it so
        /// the old highlight is cleared when another row becomes current.
        /// </summary>
        private int lastMouseOverRowIndex;
        private BindingSource Binding;
        private Timer ClearTextSearchTimer;
        /// <summary>
        /// True while a search is open, so a second keystroke in the grid does not overwrite
        /// lastBindingFilter with the search's own filter.
        /// </summary>
        private Boolean FilterWaitForFirstChar;
        private string currSearchCol;
        private Type currSearchColType;
        /// <summary>
        /// The filter that was in place before the search opened; it is the prefix for every search
        /// expression and is restored on close.
        /// </summary>
        private string lastBindingFilter;
        /// <summary>
        /// A bind is kept only while this holds exactly "InterLockingSignal"; otherwise
        /// dgwMain_DataSourceChanged unbinds the grid.
        /// </summary>
        private string interlockingsignal;
        /// <summary>
        /// Marked rows keyed by the value of the PrimaryGUIDKeyName column. It stays null until a
        /// BindingSource is bound, and each bind replaces it with an empty dictionary.
        /// </summary>
        private Dictionary<Guid, DataRow> SelectedRow;
        private ListSortDirection sortstyle;
        private bool useSimpleBackColor;
        /// <summary>
        /// Backing delegates for the three public events, invoked directly by the rest of the
        /// class.
        /// </summary>
        private EventHandler selectionRowsChanged;
        private EventHandler rowScrollChanged;
        private EventHandler sorted;
        private bool visibleFullTextButton = true;
        private bool visibleSearchColumnCaption = true;
        private bool allowSortColumn = true;
        private bool allowSearch = true;
        private bool allowselectrows;
        private string primarykeyname;
        /// <summary>
        /// Base color of the translucent mark tint in dgwMain_RowPostPaint;
        /// dataGridViewPostGridSettings overwrites it with the grid's background color whenever a
        /// color property is set.
        /// </summary>
        private Color customBackColorSelection;
        private string SortColumnName = string.Empty;
        private bool allowrowheadreclikforselectrows;
        private bool allowinsertkeyforselectrows;
        private bool allowspacebarkeyforselectrows;
        /// <summary>
        /// Re-entrancy guard for LCGrid_Enter.
        /// </summary>
        private bool entering;

        public LCGrid()
        {
            this.InitializeComponent();
            // Every marked-row lookup, row restore and paint reads this column, so the bound table
            // needs a Guid column of this name unless callers set another.
            this.PrimaryGUIDKeyName = "CLID";
            // Restarted on every change to the search text, so the filter is applied once, 400 ms
            // after the last keystroke, and not once per character.
            this.ClearTextSearchTimer = new Timer();
            this.ClearTextSearchTimer.Interval = 400;
            this.ClearTextSearchTimer.Enabled = false;
            this.ClearTextSearchTimer.Tick += new EventHandler(this.ClearTextSearchTimer_Tick);
            // The search is closed as soon as the text box loses focus, which also restores the
            // pre-search filter.
            this.TextSearchBox.SetLostFocusHandler(new EventHandler(this.TextSearchBox_LostFocus));

            this.toolStrip1.Visible = false;
            // Columns come only from AddColumn, so a bound table's other columns (such as the Guid
            // key) are not shown automatically.
            this.dgwMain.AutoGenerateColumns = false;
            FilterWaitForFirstChar = false;
            AllowRowHeaderClickForSelectRows = true;
            AllowInsertKeyForSelectRows = false;
            AllowSpaceBarKeyForSelectRows = false;

            // Focus that enters the user control is handed on to the inner grid.
            this.Enter += new System.EventHandler(this.LCGrid_Enter);
            // Wired here rather than in the designer; on Mono it stands in for the row-header
            // CellMouseDown that the runtime does not raise.
            this.dgwMain.MouseDown += new MouseEventHandler(this.dgwMain_MouseDown);
            // Subscribing these empty methods keeps each backing delegate non-null, so the direct
            // Invoke calls elsewhere never meet a null delegate, even when no caller has
            // subscribed.
            selectionRowsChanged += OnSelectionRowsChanged;
            rowScrollChanged += RowScrollChanged;
            sorted += LCGrid_Sorted;
        }

        public event EventHandler SelectionRowsChanged
        {
            // Synchronized locks the instance while a handler is added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.selectionRowsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.selectionRowsChanged -= value; }
        }

        public event EventHandler ScrollDataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.rowScrollChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.rowScrollChanged -= value; }
        }

        public event EventHandler Sorted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.sorted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.sorted -= value; }
        }

        public DataGridView MainGrid
        {
            get { return this.dgwMain; }
            // Only replaces the field; the control already in Controls and the handlers wired to
            // it stay with the old grid.
            set { dgwMain = value; }
        }

        public string InterlockingSignal
        {
            get { return this.interlockingsignal; }
            set { interlockingsignal = value; }
        }

        /// <summary>
        /// Mirrors the toggle button's checked state; when set, string searches match the typed
        /// text anywhere in the value, not only at the start.
        /// </summary>
        public bool FullText
        {
            get { return this.FullTextButton.Checked; }
            set { this.FullTextButton.Checked = value; }
        }

        /// <summary>
        /// Turns marking on or off; when off, SelectedCount reports 0 and marks are neither toggled
        /// by input nor drawn in RowPostPaint.
        /// </summary>
        public bool AllowSelectRows
        {
            get { return this.allowselectrows; }
            set { allowselectrows = value; }
        }

        public String PrimaryGUIDKeyName
        {
            get { return this.primarykeyname; }
            set { primarykeyname = value; }
        }

        public Color CustomBackColorSelection
        {
            get { return this.customBackColorSelection; }
            set { customBackColorSelection = value; }
        }

        public bool AllowRowHeaderClickForSelectRows
        {
            get { return this.allowrowheadreclikforselectrows; }
            set { allowrowheadreclikforselectrows = value; }
        }

        public bool AllowInsertKeyForSelectRows
        {
            get { return this.allowinsertkeyforselectrows; }
            set { allowinsertkeyforselectrows = value; }
        }

        public bool AllowSpaceBarKeyForSelectRows
        {
            get { return this.allowspacebarkeyforselectrows; }
            set { allowspacebarkeyforselectrows = value; }
        }

        /// <summary>
        /// The setter, like the other color setters, ends by calling dataGridViewPostGridSettings,
        /// which also resets CustomBackColorSelection.
        /// </summary>
        public Color SelectionGridColor
        {
            get { return this.selectionGridColor; }
            set
            {
                this.selectionGridColor = value;
                this.dataGridViewPostGridSettings();
            }
        }

        /// <summary>
        /// Besides storing the color, this makes it the grid's default selection back color with
        /// white text.
        /// </summary>
        public Color FullRowGridColor
        {
            get { return this.fullRowGridColor; }
            set
            {
                this.fullRowGridColor = value;
                this.dgwMain.DefaultCellStyle.SelectionBackColor = value;
                this.dgwMain.DefaultCellStyle.SelectionForeColor = Color.White;
                this.dataGridViewPostGridSettings();
            }
        }

        public Color ZebraGridColor
        {
            get { return this.zebraGridColor; }
            set
            {
                this.zebraGridColor = value;
                this.dataGridViewPostGridSettings();
            }
        }

        /// <summary>
        /// When true, CellPainting gives an unmarked current row the color of its text as the
        /// background, except for ControlText or black text.
        /// </summary>
        public bool UseSimpleBackColor
        {
            get { return this.useSimpleBackColor; }
            set { this.useSimpleBackColor = value; }
        }

        public bool VisibleFullTextButton
        {
            get { return this.visibleFullTextButton; }
            set
            {
                this.visibleFullTextButton = value;
                this.FullTextButton.Visible = this.visibleFullTextButton;
            }
        }

        public bool VisibleSearchColumnCaption
        {
            get { return this.visibleSearchColumnCaption; }
            set
            {
                this.visibleSearchColumnCaption = value;
                this.TextSearchBoxLabel.Visible = this.visibleSearchColumnCaption;
            }
        }

        public bool AllowSortColumns
        {
            get { return this.allowSortColumn; }
            set { this.allowSortColumn = value; }
        }

        public bool AllowSearch
        {
            get { return this.allowSearch; }
            set { this.allowSearch = value; }
        }

        /// <summary>
        /// Throws InvalidCastException if MainGrid has been replaced by a grid that is not a
        /// ClassicWheelGridView.
        /// </summary>
        public bool UseClasicDataGridViewMouseWheel
        {
            get { return ((ClassicWheelGridView)this.dgwMain).UsesClassicWheel(); }
            set { ((ClassicWheelGridView)this.dgwMain).SetClassicWheel(value); }
        }

        /// <summary>
        /// With AllowSelectRows on, this reads SelectedRow, which exists only after a BindingSource
        /// has been bound.
        /// </summary>
        public int SelectedCount
        {
            get
            {
                if (AllowSelectRows) return SelectedRow.Count; else return 0;
            }
        }

        public DataRow[] SelectedRows
        {
            get
            {
                // Returns null, not an empty array, when nothing is marked or marking is off.
                if (this.SelectedCount < 1) return null;
                DataRow[] select = new DataRow[this.SelectedCount];
                int c = 0;
                // Rows come out in the dictionary's enumeration order, not in grid or sort order.
                foreach (KeyValuePair<Guid, DataRow> row in SelectedRow)
                {
                    select[c] = row.Value;
                    c++;
                }
                return select;
            }
        }

        /// <summary>
        /// Set only through GridColumnSort, and only when the sort expression was accepted.
        /// </summary>
        public string SortedColumnName
        {
            get { return this.SortColumnName; }
        }

        private void SetSortColumnName(string value)
        {
            this.SortColumnName = value;
        }

        /// <summary>
        /// Starts as Ascending, the enum's default, until a sort succeeds; header clicks on a new
        /// column reuse the last direction.
        /// </summary>
        public System.ComponentModel.ListSortDirection SortStyle
        {
            get { return this.sortstyle; }
        }

        private void SetSortStyle(System.ComponentModel.ListSortDirection value)
        {
            this.sortstyle = value;
        }

        /// <summary>
        /// Assigns the fields directly instead of through the property setters, then applies the
        /// shared grid settings once at the end.
        /// </summary>
        public void SetGridSimpleColors()
        {
            this.selectionGridColor = Color.SteelBlue;
            this.fullRowGridColor = Color.Navy;
            this.dgwMain.DefaultCellStyle.SelectionBackColor = this.fullRowGridColor;
            this.dgwMain.DefaultCellStyle.SelectionForeColor = Color.White;
            this.zebraGridColor = Color.White;
            this.useSimpleBackColor = true;
            this.dataGridViewPostGridSettings();
        }

        /// <summary>
        /// Builds tab-separated text: a header line of the visible columns' header texts in display
        /// order, then one line per row, and puts it on the clipboard as plain text.
        /// </summary>
        public void CopyToClipboard()
        {
            DataTable columns = new DataTable();
            columns.Columns.Add("displayindex", typeof(int));
            columns.Columns.Add("headertext", typeof(string));
            columns.Columns.Add("index", typeof(string));

            // A temporary table orders the visible columns by DisplayIndex, so the copy follows
            // what the user dragged, not the collection order.
            foreach (DataGridViewColumn col in dgwMain.Columns)
            {
                if (col.Visible)
                {
                    DataRow column = columns.NewRow();
                    column["displayindex"] = col.DisplayIndex;
                    column["headertext"] = col.HeaderText;
                    column["index"] = col.Name;
                    columns.Rows.Add(column);
                }
            }
            // With columns A (display 1) and B (display 0), the header line comes out as "B\tA".
            DataRow[] visibleColumns = columns.Select(string.Empty, "displayindex ASC");
            StringBuilder text = new StringBuilder();
            char delimiter = '\t';

            bool firstColumn = true;
            foreach (DataRow c in visibleColumns)
            {
                if (!firstColumn) text.Append(delimiter);
                text.Append(c["headertext"].ToString());
                firstColumn = false;
            }
            text.AppendLine();

            DataRow[] rows;

            // Marked rows are copied when any exist; otherwise every row of the underlying table
            // is copied.
            if (this.SelectedCount > 0) rows = this.SelectedRows;
            else
            {
                string sortstr = "";
                if (!string.IsNullOrEmpty(this.SortedColumnName))
                    sortstr = this.SortedColumnName + (this.SortStyle == ListSortDirection.Ascending ? " ASC" : " DESC");
                // Select with an empty filter returns every current row of the table, including
                // rows the search filter hides; the sort text repeats the grid's last sort, for
                // example "Name DESC". The cast needs the BindingSource's DataSource to be a
                // DataTable.
                rows = (Binding.DataSource as DataTable).Select(string.Empty, sortstr);
            }

            foreach (DataRow r in rows)
            {
                firstColumn = true;
                foreach (DataRow c in visibleColumns)
                {
                    if (!firstColumn) text.Append(delimiter);
                    // Values are read by grid column Name, so each visible column's Name must also
                    // be a column of the row's table.
                    text.Append(r[c["index"].ToString()].ToString());
                    firstColumn = false;
                }
                text.AppendLine();
            }

            Clipboard.SetText(text.ToString());
        }

        /// <summary>
        /// Shorthand overloads that add a plain text column with no format string.
        /// </summary>
        public void AddColumn(string DataPropertyName, String HeaderText, Boolean Visible, int Width)
        {
            this.AddColumn(DataPropertyName, HeaderText, new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopLeft, string.Empty, Visible, Width);
        }

        public void AddColumn(string DataPropertyName, String HeaderText, DataGridViewContentAlignment ColAlignment, Boolean Visible, int Width)
        {
            this.AddColumn(DataPropertyName, HeaderText, new DataGridViewTextBoxCell(), ColAlignment, string.Empty, Visible, Width);
        }

        /// <summary>
        /// Name and DataPropertyName are both set to the data field name, which is what the search,
        /// the sort expressions and CopyToClipboard look columns up by.
        /// </summary>
        public void AddColumn(string DataPropertyName, String HeaderText, DataGridViewCell ColType, DataGridViewContentAlignment ColAlignment, string ColFormat, Boolean Visible, int Width)
        {
            DataGridViewColumn tmpcol = new DataGridViewColumn();
            tmpcol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            tmpcol.Name = DataPropertyName;
            tmpcol.DataPropertyName = DataPropertyName;
            tmpcol.HeaderText = HeaderText;
            tmpcol.CellTemplate = ColType;
            tmpcol.DefaultCellStyle.Alignment = ColAlignment;
            tmpcol.DefaultCellStyle.Format = ColFormat;
            tmpcol.Visible = Visible;
            tmpcol.Width = Width;
            // Programmatic is the value that remains, so the grid does not sort on its own when a
            // header is clicked; dgwMain_ColumnHeaderMouseClick and GridColumnSort do the sorting
            // and set the glyph.
            tmpcol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgwMain.Columns.Add(tmpcol);
        }

        /// <summary>
        /// Moves the current cell to the given column within the current row.
        /// </summary>
        public void SetColumnIndex(int ColumnIndex)
        {
            // Out-of-range indexes, including -1 for "none recorded", are ignored; with 5 columns,
            // 5 returns here.
            if (ColumnIndex < 0 || ColumnIndex > this.dgwMain.ColumnCount - 1) return;
            // Any exception, such as when there is no current row, is swallowed and leaves the
            // current cell unchanged.
            try {
                DataGridViewCell cell = this.dgwMain.Rows[this.dgwMain.CurrentRow.Index].Cells[ColumnIndex];
                this.dgwMain.CurrentCell = cell;
            } catch { }
        }

        /// <summary>
        /// Public wrappers around the private marking and search-closing routines.
        /// </summary>
        public void SelectAll()
        {
            this.SelectAllVisible();
        }

        public void UnSelectAll()
        {
            this.ClearSelection();
        }

        public void CloseSearchBox()
        {
            this.CloseButton_Click();
        }

        /// <summary>
        /// Ignored when sorting is disabled or no column has that name; the name match ignores
        /// case.
        /// </summary>
        public void SortColumn(string ColumnName, ListSortDirection SortStyle)
        {
            if (!this.allowSortColumn) return;
            int dgrcidx = this.GetGridColumnIndexByName(ColumnName);
            if (dgrcidx != -1) this.GridColumnSort(dgrcidx, SortStyle);
        }

        /// <summary>
        /// Copies the grid's background color into CustomBackColorSelection and applies the zebra
        /// color to alternating rows.
        /// </summary>
        private void dataGridViewPostGridSettings()
        {
            this.CustomBackColorSelection = this.dgwMain.BackgroundColor;
            this.dgwMain.AlternatingRowsDefaultCellStyle.BackColor = this.ZebraGridColor;
        }

        /// <summary>
        /// Hands focus straight to the inner grid so keystrokes reach dgwMain_KeyPress and
        /// dgwMain_KeyDown.
        /// </summary>
        private void LCGrid_Enter(object sender, EventArgs e)
        {
            // Mono raises Enter again from inside Select, before focus moves; that call returns.
            if (this.entering) return;
            this.entering = true;
            this.dgwMain.Select();
            this.entering = false;
        }

        private void TextSearchBox_LostFocus(object sender, EventArgs e)
        {
            this.CloseButton_Click();
        }

        /// <summary>
        /// Returns the current cell's column index, or -1 when there is no current cell.
        /// </summary>
        private Int32 GetIdOfSelectedCell()
        {
            int colIndex = -1;
            if (dgwMain.CurrentCell == null) return colIndex;
            colIndex = dgwMain.CurrentCell.ColumnIndex;
            return colIndex;
        }

        /// <summary>
        /// Fires once after typing pauses; a tick after the bar has been hidden applies no filter
        /// and only stops the timer.
        /// </summary>
        private void ClearTextSearchTimer_Tick(object sender, EventArgs e)
        {
            if (this.toolStrip1.Visible) this.TextFilterFilterRows();
            this.ClearTextSearchTimer.Enabled = false;
        }

        /// <summary>
        /// Builds a DataView filter expression for currSearchCol from the search text and the saved
        /// pre-search filter, then applies it to the BindingSource.
        /// </summary>
        private void TextFilterFilterRows()
        {
            string searchValue = this.TextSearchBox.Text;
            string strFilter = string.Empty;
            // The saved filter is kept in front of the search: "Active = true" becomes "( Active =
            // true ) AND " followed by the column condition.
            if (!string.IsNullOrEmpty(this.lastBindingFilter)) strFilter = "( " + this.lastBindingFilter + " ) AND ";

            // Each branch adds a condition only for the types it knows; for any other column type
            // the filter becomes just the saved prefix.
            if (currSearchColType == typeof(string))
            {
                // An empty box matches every value, and IS NULL keeps rows whose value is null,
                // which the LIKE test alone would drop.
                if (string.IsNullOrEmpty(searchValue))
                    strFilter = strFilter + string.Format("(Convert([{0}],'System.String') LIKE '*' OR [{1}] IS NULL)", currSearchCol, currSearchCol);
                else
                {
                    // Prefix match by default: "ab" becomes 'ab*', or '*ab*' in full-text mode.
                    // Quotes are doubled, so O'B becomes 'O''B*'.
                    if (this.FullText && !searchValue.StartsWith("*")) searchValue = "*" + searchValue;
                    if (!searchValue.EndsWith("*")) searchValue = searchValue + "*";
                    strFilter = strFilter + string.Format("Convert([{0}],'System.String') LIKE '{1}'", currSearchCol, searchValue.Replace("'", "''"));
                }
            }
            else if (currSearchColType == typeof(bool))
            {
                // Only 1/true and 0/false are accepted, ignoring case; any other text leaves the
                // current filter as it is.
                if (searchValue.ToLower() == "1" || searchValue.ToLower() == "true") searchValue = "true";
                else if (searchValue.ToLower() == "0" || searchValue.ToLower() == "false") searchValue = "false";
                else return;
                strFilter = strFilter + string.Format("[{0}] = {1}", currSearchCol, searchValue);
            }
            else if (currSearchColType == typeof(decimal) || currSearchColType == typeof(int))
            {
                // A decimal comma is turned into a point for the expression parser, so "3,5" gives
                // "[Price] = 3.5". The text goes in unquoted.
                searchValue = searchValue.Replace(",", ".");
                strFilter = strFilter + string.Format("[{0}] = {1}", currSearchCol, searchValue);
            }
            else if (currSearchColType == typeof(DateTime))
            {
                // Text that does not parse as a date leaves the filter unchanged.
                DateTime valuedt;
                if (!DateTime.TryParse(searchValue, out valuedt)) return;
                // The literal is written month/day/year and drops the time, so only values at
                // midnight of that day compare equal.
                searchValue = string.Format("#{0}/{1}/{2}#", valuedt.Month.ToString(), valuedt.Day.ToString(), valuedt.Year.ToString());
                strFilter = strFilter + string.Format("[{0}] = {1}", currSearchCol, searchValue);
            }

            // A rejected expression throws here and is swallowed, and the rest of this block,
            // including the row move and the ScrollDataChanged event, is skipped.
            try {
                this.Binding.Filter = strFilter;
                // Jumps to the first match and keeps the column the user searched from.
                if (this.Binding.Count > 0) this.Binding.MoveFirst();
                this.SetColumnIndex(this.lastColumnIndex);
                this.rowScrollChanged.Invoke(this, null);
            } catch { }
        }

        /// <summary>
        /// Case-insensitive lookup of a grid column by Name; returns the first match or -1.
        /// </summary>
        private int GetGridColumnIndexByName(string ColumnName)
        {
            int dgrcidx = -1;
            ColumnName = ColumnName.ToLower();
            if (dgwMain.Columns.Count > 0)
            {
                foreach (DataGridViewColumn dgvc in dgwMain.Columns)
                {
                    if (dgvc.Name.ToLower() == ColumnName)
                    {
                        dgrcidx = dgvc.Index;
                        break;
                    }
                }
            }
            return dgrcidx;
        }

        /// <summary>
        /// Recolors the current cell and current row as each cell is painted. The style changes
        /// hold only for this paint, so a row loses them when it is no longer current.
        /// </summary>
        private void dgwMain_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !dgwMain.Enabled) return;
            // Every bound item must be a DataRowView whose PrimaryGUIDKeyName value is a Guid; a
            // DBNull or missing column makes this cast throw.
            Boolean IsSelectedRow = this.SelectedRow.ContainsKey((Guid)((DataRowView)dgwMain.Rows[e.RowIndex].DataBoundItem).Row[this.PrimaryGUIDKeyName]);
            // Set Color Selected cell
            if (dgwMain.CurrentCell != null && e.RowIndex == dgwMain.CurrentCell.RowIndex && e.ColumnIndex == dgwMain.CurrentCell.ColumnIndex)
            {
                // For the current cell, marked and unmarked rows swap the two colors, so the cell
                // stands out against its row.
                if (IsSelectedRow)
                {
                    e.CellStyle.SelectionBackColor = this.FullRowGridColor;
                    e.CellStyle.SelectionForeColor = Color.White;
                }
                else
                {
                    e.CellStyle.SelectionBackColor = this.SelectionGridColor;
                    e.CellStyle.SelectionForeColor = Color.White;
                }
            }
            // Set Color Selected row
            if (dgwMain.CurrentCell != null && e.RowIndex == dgwMain.CurrentCell.RowIndex)
            {
                if (IsSelectedRow)
                {
                    e.CellStyle.BackColor = this.SelectionGridColor;
                    e.CellStyle.ForeColor = Color.White;
                }
                else
                {
                    // In simple mode a row with colored text gets that color as its highlight, and
                    // the text turns white so it stays readable.
                    if (useSimpleBackColor)
                    {
                        if (e.CellStyle.ForeColor == Color.FromKnownColor(KnownColor.ControlText) || e.CellStyle.ForeColor == Color.Black) e.CellStyle.BackColor = this.FullRowGridColor;
                        else e.CellStyle.BackColor = e.CellStyle.ForeColor;
                        e.CellStyle.ForeColor = Color.White;
                    }
                    else e.CellStyle.BackColor = this.FullRowGridColor;
                }
                // The first cell painted on a newly current row makes the whole row repaint, so
                // every cell picks up the row colors; storing the index stops this from repeating
                // on each paint.
                if (e.RowIndex != this.lastMouseOverRowIndex)
                {
                    dgwMain.InvalidateRow(e.RowIndex);
                    this.lastMouseOverRowIndex = e.RowIndex;
                }
            }
        }

        /// <summary>
        /// Draws the mark indicator after each row is painted, only for marked rows while marking
        /// is on.
        /// </summary>
        private void dgwMain_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= 0 && dgwMain.Rows[e.RowIndex].HeaderCell != null && this.AllowSelectRows && this.SelectedRow.ContainsKey((Guid)((DataRowView)dgwMain.Rows[e.RowIndex].DataBoundItem).Row[this.PrimaryGUIDKeyName]))
            {
                // Alpha 155 of 255 makes the tint about 61 percent opaque, so the header content
                // shows through.
                using (SolidBrush tint = new SolidBrush(Color.FromArgb(155, this.CustomBackColorSelection)))
                    e.Graphics.FillRectangle(tint, e.RowBounds.Left + 3, e.RowBounds.Top + 1, dgwMain.RowHeadersWidth - 5, e.RowBounds.Height - 3);
                // Gray top and left edges with white bottom and right edges make the header look
                // sunken, which tells marked rows apart.
                e.Graphics.DrawLine(Pens.Gray, e.RowBounds.Left + 2, e.RowBounds.Top + e.RowBounds.Height - 3, e.RowBounds.Left + 2, e.RowBounds.Top);
                e.Graphics.DrawLine(Pens.Gray, e.RowBounds.Left + 2, e.RowBounds.Top, e.RowBounds.Left + dgwMain.RowHeadersWidth - 3, e.RowBounds.Top);
                e.Graphics.DrawLine(Pens.White, e.RowBounds.Left + 2, e.RowBounds.Top + e.RowBounds.Height - 2, e.RowBounds.Left + dgwMain.RowHeadersWidth - 2, e.RowBounds.Top + e.RowBounds.Height - 2);
                e.Graphics.DrawLine(Pens.White, e.RowBounds.Left + dgwMain.RowHeadersWidth - 2, e.RowBounds.Top, e.RowBounds.Left + dgwMain.RowHeadersWidth - 2, e.RowBounds.Top + e.RowBounds.Height - 2);

                // Tints the data area of marked rows except the current one, which already has its
                // own colors from CellPainting.
                if (e.RowIndex != dgwMain.CurrentCell.RowIndex)
                {
                    using (SolidBrush tint = new SolidBrush(Color.FromArgb(155, this.CustomBackColorSelection)))
                        e.Graphics.FillRectangle(tint, e.RowBounds.Left + dgwMain.RowHeadersWidth, e.RowBounds.Top, dgwMain.Width, e.RowBounds.Height);

                }
            }
        }

        /// <summary>
        /// Toggles a row's mark, so calling it twice for the same key leaves the row unmarked; each
        /// call raises SelectionRowsChanged.
        /// </summary>
        private void CellSelectionChange(Guid RowId, DataRow row)
        {
            if (SelectedRow.ContainsKey(RowId)) SelectedRow.Remove(RowId);
            else SelectedRow.Add(RowId, row);
            this.selectionRowsChanged.Invoke(this, null);
        }
        /// <summary>
        /// Empties the whole dictionary, including marks on rows the current filter hides, and
        /// raises SelectionRowsChanged once.
        /// </summary>
        private void ClearSelection()
        {
            SelectedRow.Clear();
            this.dgwMain.Invalidate();
            this.selectionRowsChanged.Invoke(this, null);
        }
        /// <summary>
        /// Marks exactly the rows the grid shows now, that is, those passing the current filter.
        /// Clearing first makes each toggle an add, though two rows that share a Guid would cancel
        /// each other out.
        /// </summary>
        private void SelectAllVisible()
        {
            ClearSelection();
            foreach (DataGridViewRow dgvr in this.dgwMain.Rows)
                CellSelectionChange((Guid)((DataRowView)dgvr.DataBoundItem).Row[PrimaryGUIDKeyName], ((DataRowView)dgvr.DataBoundItem).Row);
            this.dgwMain.Invalidate();
        }

        /// <summary>
        /// Repaints the row that was highlighted last so its current-row colors are dropped when
        /// the current cell moves.
        /// </summary>
        private void dgwMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.lastMouseOverRowIndex < dgwMain.RowCount) dgwMain.InvalidateRow(this.lastMouseOverRowIndex);
        }

        /// <summary>
        /// Key shortcuts in the grid: '-' clears marks after confirmation, '+' marks all visible
        /// rows, and a letter, digit, '.' or '%' starts a search seeded with that character.
        /// </summary>
        private void dgwMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-' && this.AllowSelectRows)
            {
                if (SelectedRow.Count < 1)
                {
                    MessageBox.Show("Any row is not selected", "Clear selection", MessageBoxButtons.OK);
                    return;
                }
                if (MessageBox.Show("Unselect all rows by current filtering?", "Clear selection", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                ClearSelection();
            }
            if (e.KeyChar == '+' && this.AllowSelectRows) SelectAllVisible();
            // These characters are consumed even when no search can start, so they never reach the
            // grid.
            if (((char.IsLetter(e.KeyChar) || char.IsDigit(e.KeyChar)) || e.KeyChar == '.') || e.KeyChar == '%')
            {
                if (dgwMain.ColumnCount > 0 && dgwMain.CurrentCell != null && this.AllowSearch)
                {
                    this.lastColumnIndex = this.GetIdOfSelectedCell();
                    // The base filter is captured only on the first keystroke; later ones would
                    // otherwise save the search's own filter as the base.
                    if (!this.FilterWaitForFirstChar) this.lastBindingFilter = Binding.Filter;

                    this.TextSearchBoxLabel.Text = dgwMain.Columns[dgwMain.CurrentCell.ColumnIndex].HeaderText;
                    this.currSearchCol = dgwMain.Columns[dgwMain.CurrentCell.ColumnIndex].Name;
                    // Mono leaves ValueType empty on bound columns; the bound property's type stands in.
                    this.currSearchColType = dgwMain.Columns[dgwMain.CurrentCell.ColumnIndex].ValueType ?? Binding.GetItemProperties(null)[this.currSearchCol].PropertyType;
                    // The typed character is the first search character; the box takes focus and
                    // the caret goes after it so typing continues there.
                    this.TextSearchBox.Text = e.KeyChar.ToString();
                    this.toolStrip1.Visible = true;
                    this.FilterWaitForFirstChar = true;
                    this.TextSearchBox.Focus();
                    this.TextSearchBox.SelectionStart = this.TextSearchBox.Text.Length;
                    // Disabling and then enabling restarts the 400 ms countdown.
                    this.ClearTextSearchTimer.Enabled = false;
                    this.ClearTextSearchTimer.Enabled = true;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns the current row's key value, or Guid.Empty when nothing is bound, the list is
        /// empty or the table has no key column; callers treat Empty as "nothing to restore".
        /// </summary>
        private Guid GetGuidIDofSelectedRow()
        {
            Guid gx = new Guid();
            if (this.Binding != null && this.Binding.Count > 0)
            {
                DataRowView drv = (DataRowView)this.Binding.Current;
                // Reads the key through the DataRowView indexer, so the value must be a Guid for
                // the cast to succeed.
                if (drv.Row.Table.Columns.IndexOf(PrimaryGUIDKeyName) > -1) gx = (Guid)drv[PrimaryGUIDKeyName];
            }
            return gx;
        }

        /// <summary>
        /// Toggling full text reapplies the search right away with the new matching rule.
        /// </summary>
        private void FullTextButton_Click(object sender, EventArgs e)
        {
            this.TextFilterFilterRows();
        }

        /// <summary>
        /// Ends a search: it records the current row and column, hides the bar, restores the
        /// pre-search filter and then finds the recorded row again.
        /// </summary>
        private void CloseButton_Click()
        {
            // Captured before the filter changes, because restoring the filter shifts row
            // positions.
            int lastColIdx = this.GetIdOfSelectedCell();
            if (lastColIdx > -1) this.lastColumnIndex = lastColIdx;
            Guid lastrowid = this.GetGuidIDofSelectedRow();
            this.toolStrip1.Visible = false;
            this.ClearTextSearchTimer.Enabled = false;
            // The box is emptied and FilterWaitForFirstChar reset so the next keystroke in the
            // grid starts a fresh search and captures the filter anew.
            this.TextSearchBox.Text = string.Empty;
            this.FilterWaitForFirstChar = false;
            if (this.Binding != null) this.Binding.Filter = this.lastBindingFilter;
            // Find looks the row up by key in the restored view; if it is absent there, the
            // position is left where the filter change put it.
            if (lastrowid != Guid.Empty)
            {
                int i1 = this.Binding.Find(PrimaryGUIDKeyName, lastrowid);
                if (i1 > -1) this.Binding.Position = i1;
            }
            this.SetColumnIndex(this.lastColumnIndex);
            this.dgwMain.Focus();
            this.rowScrollChanged.Invoke(this, null);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.CloseButton_Click();
        }

        /// <summary>
        /// Grid key handling: Return is swallowed, Ctrl+Q or Esc closes an open search, and
        /// Shift+arrow, Insert or Space toggle the mark on the row that is current when the key
        /// goes down.
        /// </summary>
        private void dgwMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) e.Handled = true;
            if ((e.Control && e.KeyCode == Keys.Q) || (e.KeyCode == Keys.Escape))
                if (this.toolStrip1.Visible) this.CloseButton_Click();
            // Marks with Shift+Up/Down toggle the current row on each press, so holding Shift
            // while moving marks rows one by one.
            if (this.AllowSelectRows && e.Shift == true && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && Binding.Current != null)
            {
                DataRowView drv = (DataRowView)Binding.Current;
                CellSelectionChange((Guid)drv[PrimaryGUIDKeyName], drv.Row);
                dgwMain.InvalidateRow(dgwMain.CurrentRow.Index);
            }
            if (this.AllowSelectRows && this.AllowInsertKeyForSelectRows && e.KeyCode == Keys.Insert && Binding.Current != null)
            {
                DataRowView drv = (DataRowView)Binding.Current;
                CellSelectionChange((Guid)drv[PrimaryGUIDKeyName], drv.Row);
                dgwMain.InvalidateRow(dgwMain.CurrentRow.Index);
                // Insert moves down a row after toggling, so repeated presses mark consecutive
                // rows.
                Binding.MoveNext();
            }
            if (this.AllowSelectRows && this.AllowSpaceBarKeyForSelectRows && e.KeyCode == Keys.Space && Binding.Current != null)
            {
                DataRowView drv = (DataRowView)Binding.Current;
                CellSelectionChange((Guid)drv[PrimaryGUIDKeyName], drv.Row);
                dgwMain.InvalidateRow(dgwMain.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Enter, Up and Down hand focus back to the grid; Right is listed but does nothing here.
        /// </summary>
        private void TextSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Up:
                case Keys.Down:
                    this.dgwMain.Focus();
                    break;
                case Keys.Right:
                    break;
            }
            // Ctrl+Q closes the search from inside the box as well as from the grid.
            if (e.Control && e.KeyCode == Keys.Q) this.CloseButton_Click();
        }

        /// <summary>
        /// Every edit restarts the countdown, so the filter is built only once typing pauses for
        /// 400 ms.
        /// </summary>
        private void TextSearchBox_TextChanged(object sender, EventArgs e)
        {
            this.ClearTextSearchTimer.Enabled = false;
            this.ClearTextSearchTimer.Enabled = true;
        }

        /// <summary>
        /// Runs on every DataSource change, including the reset to null made here.
        /// </summary>
        private void dgwMain_DataSourceChanged(object sender, EventArgs e)
        {
            // Any bind made while InterlockingSignal lacks the exact expected text is undone at
            // once.
            if (this.interlockingsignal != "InterLockingSignal")
            {
                this.dgwMain.DataSource = null;
                return;
            }
            if (this.dgwMain.DataSource != null)
            {
                // DataSource must be a BindingSource, because the cast throws for any other type.
                // Each rebind starts an empty mark dictionary, so marks never carry over to new
                // data.
                // The earlier source's handler is detached, so a rebind raises each change once.
                if (this.Binding != null) this.Binding.PositionChanged -= new EventHandler(this.Binding_PositionChanged);
                this.Binding = (BindingSource)this.dgwMain.DataSource;
                Binding.PositionChanged += new EventHandler(this.Binding_PositionChanged);
                SelectedRow = new Dictionary<Guid, DataRow>();
            }
        }

        /// <summary>
        /// Forwards BindingSource position changes as ScrollDataChanged.
        /// </summary>
        private void Binding_PositionChanged(object sender, EventArgs e)
        {
            this.rowScrollChanged.Invoke(this, null);
        }

        /// <summary>
        /// A right-click on a column header opens the context menu at the click point; right-clicks
        /// on cells are handled in dgwMain_CellMouseDown.
        /// </summary>
        private void dgwMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hti = dgwMain.HitTest(e.X, e.Y);
                if (hti.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    this.rightmenu.Show(dgwMain, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Opens ColumnPickerDialog with this control and the remembered column, falling back to
        /// the current cell's column when none has been recorded.
        /// </summary>
        private void colshowall_Click(object sender, EventArgs e)
        {
            if (this.lastColumnIndex < 0) this.lastColumnIndex = GetIdOfSelectedCell();
            using (ColumnPickerDialog cvc = new ColumnPickerDialog(this, this.lastColumnIndex))
            {
                // The dialog's returned index becomes the column restored after later filter and
                // sort operations.
                if (cvc.ShowDialog() == DialogResult.OK) this.lastColumnIndex = cvc.GetReturnColumnIndex();
            }
        }

        /// <summary>
        /// A left or right click on a row header toggles that row's mark when both marking switches
        /// are on; a right-click on any row also makes that row current.
        /// </summary>
        private void dgwMain_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column -1 with a real row means the row header was hit; the column header (row -1)
            // is excluded.
            if (e.ColumnIndex == -1 && e.RowIndex != -1 && this.AllowSelectRows && this.AllowRowHeaderClickForSelectRows)
            {
                DataRow drow = ((DataRowView)dgwMain.Rows[e.RowIndex].DataBoundItem).Row;
                CellSelectionChange((Guid)drow[PrimaryGUIDKeyName], drow);
                dgwMain.InvalidateRow(e.RowIndex);
            }
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                DataRow drow = ((DataRowView)dgwMain.Rows[e.RowIndex].DataBoundItem).Row;
                // A right-click makes the clicked row current, looked up by its key value.
                int lastrowid = this.Binding.Find(PrimaryGUIDKeyName, (Guid)drow[PrimaryGUIDKeyName]);
                if (lastrowid > -1) Binding.Position = lastrowid;
            }
        }

        /// <summary>
        /// Intercepts command keys before normal dispatch.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Windows hands Esc in the search box to the box's ProcessDialogKey; Mono's ToolStrip never
            // does, and the form's key preview would see it next, so it closes the search here.
            if (keyData == Keys.Escape && this.TextSearchBox.Focused && Type.GetType("Mono.Runtime") != null)
            {
                this.CloseButton_Click();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// On Mono, a row-header hit is forwarded to dgwMain_CellMouseDown with column -1 and the
        /// point made relative to the cell, matching what Windows would pass.
        /// </summary>
        private void dgwMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Windows raises CellMouseDown with column -1 for a row-header click; Mono raises none.
            DataGridView.HitTestInfo hti = dgwMain.HitTest(e.X, e.Y);
            if (hti.Type == DataGridViewHitTestType.RowHeader && Type.GetType("Mono.Runtime") != null)
                this.dgwMain_CellMouseDown(sender, new DataGridViewCellMouseEventArgs(-1, hti.RowIndex, e.X - hti.ColumnX, e.Y - hti.RowY, e));
        }

        /// <summary>
        /// Sorts on a left click: the sorted column flips direction by its glyph, and any other
        /// column is sorted in the last used direction. With Name ascending, clicking Name gives
        /// descending; clicking Age next also gives descending.
        /// </summary>
        private void dgwMain_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!this.allowSortColumn) return;
            if (e.Button != MouseButtons.Left) return;

            ListSortDirection sortstyle = this.SortStyle;
            if (!string.IsNullOrEmpty(this.SortedColumnName))
            {
                if (dgwMain.Columns[e.ColumnIndex].Name == this.SortedColumnName)
                {
                    if (dgwMain.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                        sortstyle = ListSortDirection.Descending;
                    else
                        sortstyle = ListSortDirection.Ascending;
                }
            }
            this.GridColumnSort(e.ColumnIndex, sortstyle);
        }

        /// <summary>
        /// Sorts the BindingSource by one grid column and keeps the user on the same row and column
        /// afterwards.
        /// </summary>
        private void GridColumnSort(int column_index, ListSortDirection SortStyle)
        {
            // Recorded before sorting, because the sort reorders rows and Position would otherwise
            // point at a different record.
            Guid lastrowid = this.GetGuidIDofSelectedRow();
            int lastColIdx = this.GetIdOfSelectedCell();
            if (lastColIdx > -1) this.lastColumnIndex = lastColIdx;
            // If the sort throws, the exception is swallowed and the glyph, SortedColumnName and
            // SortStyle keep their previous values.
            try {
                this.Binding.Sort = dgwMain.Columns[column_index].Name + (SortStyle == ListSortDirection.Ascending ? " ASC" : " DESC");
                if (SortStyle == ListSortDirection.Ascending) dgwMain.Columns[column_index].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                else dgwMain.Columns[column_index].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                this.SetSortColumnName(dgwMain.Columns[column_index].Name);
                this.SetSortStyle(SortStyle);
            } catch { }
            // Guid.Empty means no row could be identified, so the position is left as the sort set
            // it.
            if (lastrowid != Guid.Empty)
            {
                int i1 = this.Binding.Find(PrimaryGUIDKeyName, lastrowid);
                if (i1 > -1) this.Binding.Position = i1;
            }
            this.SetColumnIndex(this.lastColumnIndex);
            // Sorted is raised after the row and column are restored, even when the sort itself
            // failed.
            this.sorted.Invoke(this, null);
        }

        private void OnSelectionRowsChanged(object sender, EventArgs e)
        {

        }

        private void RowScrollChanged(object sender, EventArgs e)
        {

        }

        private void LCGrid_Sorted(object sender, EventArgs e)
        {

        }
    }
}
