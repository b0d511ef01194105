/*
 * Lets an operator browse records, optionally split by groups, and pass the fields of a chosen
 * record to the context's entry handler. All data comes from the context: Load calls LoadData and
 * then LoadGrids, which sets up columns, binds the groups and records views through BindGrids, and
 * restores the sort order and selected rows from settings. Toolbar buttons, and keys routed to
 * them, run select, close, create, search, grouping toggle and list actions. A successful search
 * filters the records view and shows an info panel; hiding that panel clears the filter. When the
 * form closes, the layout, sort, grouping, panel width and current keys are written back to
 * settings and the context.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class RecordBrowserForm : Form
{
    public RecordBrowserForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The context must be set before the form loads, because Load and every handler dereference it
    /// without a null check.
    /// </summary>
    public AppContext GetContext()
    {
        return context;
    }

    public void SetContext(AppContext value)
    {
        context = value;
    }

    private bool SearchVisible()
    {
        return SearchInfoPanel.Visible;
    }

    public void LoadGrids()
    {
        TitleLabel.Text = string.Format(StringLookup.Get(-860836974), GetContext().GetOperatorName());
        GroupGrid.InterlockingSignal = StringLookup.Get(-860822765);
        GroupGrid.SetGridSimpleColors();
        GroupGrid.dgwMain.RowHeadersVisible = false;
        GroupGrid.AddColumn(StringLookup.Get(-860842969), StringLookup.Get(-860836934), true, 200);
        // The first column fills whatever width the group panel has, so the fixed width of 200
        // acts only as a starting value.
        GroupGrid.dgwMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        // Cells reuse the title label's font, which the designer sets to 12 pt, so the grid text
        // matches the status bar; the 32-pixel rows fit that size.
        GroupGrid.dgwMain.DefaultCellStyle.Font = TitleLabel.Font;
        GroupGrid.dgwMain.RowTemplate.Height = 32;
        GroupGrid.ScrollDataChanged += GroupGrid_ScrollDataChanged;
        RecordGrid.InterlockingSignal = StringLookup.Get(-860822765);
        RecordGrid.SetGridSimpleColors();
        RecordGrid.dgwMain.RowHeadersVisible = false;
        RecordGrid.AddColumn(StringLookup.Get(-860820125), StringLookup.Get(-860820125), true, 300);
        RecordGrid.AddColumn(StringLookup.Get(-860820100), StringLookup.Get(-860817645), false, 60);
        RecordGrid.AddColumn(StringLookup.Get(-860820346), StringLookup.Get(-860820346), false, 150);
        RecordGrid.AddColumn(StringLookup.Get(-860820300), StringLookup.Get(-860820300), false, 100);
        RecordGrid.AddColumn(StringLookup.Get(-860820306), StringLookup.Get(-860820306), true, 150);
        RecordGrid.AddColumn(StringLookup.Get(-860820260), StringLookup.Get(-860821056), false, 150);
        RecordGrid.AddColumn(StringLookup.Get(-860820179), StringLookup.Get(-860820925), false, 60);
        RecordGrid.AddColumn(StringLookup.Get(-860820129), StringLookup.Get(-860817550), false, 60);
        RecordGrid.AddColumn(StringLookup.Get(-860820269), StringLookup.Get(-860817621), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, StringLookup.Get(-860817582), false, 120);
        RecordGrid.AddColumn(StringLookup.Get(-860820228), StringLookup.Get(-860817595), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, StringLookup.Get(-860817582), true, 120);
        RecordGrid.dgwMain.DefaultCellStyle.Font = TitleLabel.Font;
        RecordGrid.dgwMain.RowTemplate.Height = 32;
        RecordGrid.ScrollDataChanged += RecordGrid_ScrollDataChanged;
        RecordGrid.dgwMain.CellMouseDoubleClick += RecordGrid_CellMouseDoubleClick;
        // Marked rows are coloured only when the highlight setting is on; otherwise the formatting
        // handler is never attached, and the warning label is hidden under the same condition.
        if (GetContext().GetHost().GetSettings().GetHighlightMarked())
        {
            RecordGrid.dgwMain.CellFormatting += RecordGrid_CellFormatting;
        }

        WarningLabel.Visible = GetContext().GetHost().GetSettings().GetHighlightMarked();
        // The saved column layout is applied before binding, so the bound columns appear in the
        // stored arrangement.
        DataHelper.ApplyColumnLayout(RecordGrid.dgwMain, GetContext().GetHost().GetSettings().GetColumnLayout());
        BindGrids();
        // This sorts by the name used for the group grid's column above, in ascending order; the
        // record grid gets its sort column and direction from settings.
        GroupGrid.SortColumn(StringLookup.Get(-860842969), System.ComponentModel.ListSortDirection.Ascending);
        RecordGrid.SortColumn(GetContext().GetHost().GetSettings().GetSortColumn(), GetContext().GetHost().GetSettings().GetSortDirection());
        // The group and record keys are restored only after binding and sorting. If a saved key is
        // not found in its view, the view moves to its first row.
        if (GetContext().IsGrouped())
        {
            if (!DataHelper.SelectRow(GetContext().GetGroups(), StringLookup.Get(-860822655), GetContext().GetGroupKey()))
            {
                GetContext().GetGroups().MoveFirst();
            }
        }

        if (!DataHelper.SelectRow(GetContext().GetRecords(), StringLookup.Get(-860822655), GetContext().GetRecordKey()))
        {
            GetContext().GetRecords().MoveFirst();
        }

        GroupPanel.Width = GetContext().GetHost().GetSettings().GetGroupPanelWidth();
        // This also resets the records filter, so the grids start unfiltered.
        HideSearchInfo();
    }

    private void ShowSearchInfo(string s)
    {
        // Search calls this only after ApplySearch succeeds, so the count is read from the records
        // view as it stands after that call.
        int count = GetContext().GetRecords().Count;
        SearchResultLabel.Text = string.Format(StringLookup.Get(-860836954), s, count.ToString());
        SearchHintLabel.Text = StringLookup.Get(-860837113);
        if (GetContext().IsGrouped())
        {
            // In grouped mode the hint gets the same suffix that Search adds to its not-found
            // message.
            SearchHintLabel.Text += StringLookup.Get(-860837008);
        }

        System.Windows.Forms.Application.DoEvents();
        SearchInfoPanel.Visible = true;
    }

    /// <summary>
    /// Hiding the panel also removes the search: Filter is reset to empty, so the records view
    /// returns to its unfiltered rows.
    /// </summary>
    private void HideSearchInfo()
    {
        SearchInfoPanel.Visible = false;
        GetContext().GetRecords().Filter = string.Empty;
    }

    private void RecordGrid_ScrollDataChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    private void RecordGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Row index -1 is the column header row, so a double-click on a header does not select a
        // record.
        if (e.RowIndex == -1)
        {
            return;
        }

        // PerformClick on a ToolStripItem does nothing while the item is disabled, so a
        // double-click cannot select anything when UpdateButtons has disabled the button.
        SelectButton.PerformClick();
    }

    /// <summary>
    /// Moving through the groups hides any active search and clears its filter.
    /// </summary>
    private void GroupGrid_ScrollDataChanged(object sender, EventArgs e)
    {
        if (SearchVisible())
        {
            HideSearchInfo();
        }
    }

    /// <summary>
    /// Runs when the record grid's scroll data changes. Select is enabled only while the records
    /// view has rows, which keeps SelectRecord from reading Current on an empty view through the
    /// button, Enter or a double-click.
    /// </summary>
    private void UpdateButtons()
    {
        bool hasRecords = GetContext().GetRecords().Count > 0;
        SelectButton.Enabled = hasRecords;
    }

    private void RecordGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // BindGrids sets isBinding while it assigns data sources, so formatting events raised
        // during binding are skipped.
        if (isBinding)
        {
            return;
        }

        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            DataRowView rowView = RecordGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (rowView != null)
            {
                Color color = Color.Black;
                bool strikeout = false;
                // The lookup key joins the string forms of two row columns with a separator
                // string; a row is red when that key is in the data store's marked keys, and black
                // otherwise.
                if (GetContext().GetDataStore().GetMarkedKeys().ContainsKey(rowView[StringLookup.Get(-860826989)].ToString() + StringLookup.Get(-860825818) + rowView[StringLookup.Get(-860827006)].ToString()))
                {
                    color = Color.Red;
                }

                e.CellStyle.ForeColor = color;
                if (strikeout)
                {
                    e.CellStyle.Font = new Font(e.CellStyle.Font, System.Drawing.FontStyle.Strikeout);
                }
            }
        }
    }

    private void BindGrids()
    {
        // The flag is cleared at the end, after the data sources are assigned and focus is given
        // to the record grid.
        isBinding = true;
        // Without grouping the group panel is hidden, but the group grid is still bound to the
        // groups view.
        GroupPanel.Visible = GetContext().IsGrouped();
        GroupGrid.dgwMain.DataSource = GetContext().GetGroups();
        RecordGrid.dgwMain.DataSource = GetContext().GetRecords();
        try
        {
            // Any exception thrown while focusing the grid is swallowed, so binding still finishes
            // and isBinding is always reset.
            RecordGrid.Select();
        }
        catch
        {
        }

        isBinding = false;
    }

    private void RecordBrowserForm_Load(object sender, EventArgs e)
    {
        // If LoadData returns false, the grids are never configured or bound and the form shows
        // empty controls.
        if (GetContext().LoadData())
        {
            LoadGrids();
        }
    }

    private void RecordBrowserForm_Shown(object sender, EventArgs e)
    {
        System.Windows.Forms.Application.DoEvents();
    }

    private void SelectButton_Click(object sender, EventArgs e)
    {
        SelectRecord();
    }

    private void SelectRecord()
    {
        // This assumes the records view has a current row; UpdateButtons gates the entry points
        // that reach it.
        DataRow row = ((DataRowView)GetContext().GetRecords().Current).Row;
        Guid key = (Guid)row[StringLookup.Get(-860822655)];
        EntryValidator validator = new EntryValidator(GetContext().GetHost(), GetContext().GetDataStore());
        // The key must pass the validator first; on failure its message is shown, and if the
        // operator declines the confirmation nothing is sent.
        if (!validator.CheckKey(key))
        {
            GetContext().GetHost().ShowError(validator.GetErrorMessage());
            return;
        }

        if (!validator.Confirm())
        {
            return;
        }

        // The handler gets the row's fields plus the validator's group id, the operator name and
        // the current local time.
        GetContext().GetEntryHandler().Invoke((Guid)row[StringLookup.Get(-860826989)], (Guid)row[StringLookup.Get(-860827006)], (int)row[StringLookup.Get(-860820179)], (int)row[StringLookup.Get(-860820129)], validator.GetGroupId(), row[StringLookup.Get(-860820100)].ToString(), (int)row[StringLookup.Get(-860820109)], row[StringLookup.Get(-860820125)].ToString(), GetContext().GetOperatorName(), System.DateTime.Now, row[StringLookup.Get(-860820346)].ToString(), row[StringLookup.Get(-860820300)].ToString(), row[StringLookup.Get(-860820306)].ToString(), row[StringLookup.Get(-860820260)].ToString(), (decimal)row[StringLookup.Get(-860820269)], (decimal)row[StringLookup.Get(-860820228)]);
        // The grid is redrawn so that cell formatting runs again for the visible rows.
        RecordGrid.Refresh();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        CloseForm();
    }

    private void CloseForm()
    {
        // Setting DialogResult on a form shown modally closes it, which in turn raises FormClosed
        // and SaveLayout.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// KeyPreview is on, so the form gets these keys before the focused control. Each check is
    /// independent and goes through the matching button's PerformClick, which honours that button's
    /// enabled state.
    /// </summary>
    private void RecordBrowserForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == (int)Keys.Escape)
        {
            CloseButton.PerformClick();
        }

        if (e.KeyValue == (int)Keys.Enter)
        {
            SelectButton.PerformClick();
        }

        if (e.KeyValue == (int)Keys.F1)
        {
            CreateButton.PerformClick();
        }

        if (e.KeyValue == (int)Keys.F3)
        {
            SearchButton.PerformClick();
        }

        // F4 has no button; it only hides the search panel, and only while the panel is visible.
        if (e.KeyValue == (int)Keys.F4 & SearchVisible())
        {
            HideSearchInfo();
        }

        if (e.KeyValue == (int)Keys.F5)
        {
            ToggleModeButton.PerformClick();
        }

        if (e.KeyValue == (int)Keys.F9)
        {
            ListButton.PerformClick();
        }
    }

    private void CreateButton_Click(object sender, EventArgs e)
    {
        CreateRecord();
    }

    /// <summary>
    /// The creator runs with the host and data store; the grids are not reloaded afterwards.
    /// </summary>
    private void CreateRecord()
    {
        RecordCreator creator = new RecordCreator(GetContext().GetHost(), GetContext().GetDataStore());
        creator.Run();
    }

    private void ToggleModeButton_Click(object sender, EventArgs e)
    {
        ToggleMode();
    }

    private void ToggleMode()
    {
        // Sort settings and current keys are captured before ReloadData and rebinding replace the
        // views, and they are applied again afterwards.
        string recordSortColumn = RecordGrid.SortedColumnName;
        System.ComponentModel.ListSortDirection recordSortStyle = RecordGrid.SortStyle;
        string groupSortColumn = GroupGrid.SortedColumnName;
        System.ComponentModel.ListSortDirection groupSortStyle = GroupGrid.SortStyle;
        Guid recordKey = GetContext().GetRecords().Count > 0 ? (Guid)((DataRowView)GetContext().GetRecords().Current).Row[StringLookup.Get(-860822655)] : Guid.Empty;
        // The group key comes from the current record's group column, not from the group grid, so
        // switching into grouped mode selects the group of the record that was current. Both keys
        // are Guid.Empty when there are no records.
        Guid groupKey = GetContext().GetRecords().Count > 0 ? (Guid)((DataRowView)GetContext().GetRecords().Current).Row[StringLookup.Get(-860836626)] : Guid.Empty;
        if (SearchVisible())
        {
            HideSearchInfo();
        }

        GetContext().SetGrouped(!GetContext().IsGrouped());
        GetContext().ReloadData();
        BindGrids();
        GroupGrid.SortColumn(groupSortColumn, groupSortStyle);
        RecordGrid.SortColumn(recordSortColumn, recordSortStyle);
        if (GetContext().IsGrouped() && !DataHelper.SelectRow(GetContext().GetGroups(), StringLookup.Get(-860822655), groupKey))
        {
            GetContext().GetGroups().MoveFirst();
        }

        if (!DataHelper.SelectRow(GetContext().GetRecords(), StringLookup.Get(-860822655), recordKey))
        {
            GetContext().GetRecords().MoveFirst();
        }
    }

    private void ListButton_Click(object sender, EventArgs e)
    {
        OpenList();
    }

    private void OpenList()
    {
        ListSession session = new ListSession(GetContext().GetHost(), GetContext().GetDataStore());
        session.Run();
        // After the list session the context is flagged as modified and the grid is redrawn.
        GetContext().SetModified(true);
        RecordGrid.Refresh();
    }

    private void RecordBrowserForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SaveLayout();
    }

    /// <summary>
    /// Called from FormClosed; LoadGrids reads these values back the next time the form opens.
    /// </summary>
    private void SaveLayout()
    {
        GridLayoutStore layoutStore = GetContext().GetHost().GetSettings();
        layoutStore.SetColumnLayout(DataHelper.GetColumnLayout(RecordGrid.dgwMain));
        GetContext().GetHost().GetSettings().SetGrouped(GetContext().IsGrouped());
        GetContext().GetHost().GetSettings().SetSortColumn(RecordGrid.SortedColumnName);
        GetContext().GetHost().GetSettings().SetSortDirection(RecordGrid.SortStyle);
        GetContext().GetHost().GetSettings().SetGroupPanelWidth(GroupPanel.Width);
        // Keys are stored only when their view has rows; otherwise the context keeps whatever keys
        // it already held.
        if (GetContext().IsGrouped())
        {
            if (GetContext().GetGroups().Count > 0)
            {
                GetContext().SetGroupKey((Guid)((DataRowView)GetContext().GetGroups().Current).Row[StringLookup.Get(-860822655)]);
            }
        }

        if (GetContext().GetRecords().Count > 0)
        {
            GetContext().SetRecordKey((Guid)((DataRowView)GetContext().GetRecords().Current).Row[StringLookup.Get(-860822655)]);
        }
    }

    private void SearchButton_Click(object sender, EventArgs e)
    {
        Search();
    }

    private void Search()
    {
        Cursor = Cursors.WaitCursor;
        // A previous search is hidden first, which clears its filter, so each search starts from
        // the full records view.
        if (SearchVisible())
        {
            HideSearchInfo();
        }

        ConnectionOptions options = new ConnectionOptions(GetContext().GetHost(), StringLookup.Get(-860837135));
        options.SetPath(StringLookup.Get(-860837344));
        // Every early return, whether the dialog is cancelled or returns an empty title, sets the
        // cursor back to default.
        if (!options.ShowConnectionDialog())
        {
            Cursor = Cursors.Default;
            return;
        }

        if (string.IsNullOrEmpty(options.GetTitle()))
        {
            Cursor = Cursors.Default;
            return;
        }

        string searchText = options.GetTitle();
        if (GetContext().ApplySearch(searchText))
        {
            ShowSearchInfo(searchText);
        }
        else
        {
            // When ApplySearch finds nothing, a message names the search text, plus the grouping
            // suffix in grouped mode, and the panel stays hidden.
            GetContext().GetHost().ShowMessage(string.Format(StringLookup.Get(-860837292), searchText, GetContext().IsGrouped() ? StringLookup.Get(-860837008) : string.Empty));
        }

        Cursor = Cursors.Default;
        try
        {
            RecordGrid.Select();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Clicking the panel or any of its three child controls hides the search and clears the
    /// filter.
    /// </summary>
    private void SearchInfoPanel_Click(object sender, EventArgs e)
    {
        HideSearchInfo();
    }

    private void SearchPictureBox_Click(object sender, EventArgs e)
    {
        HideSearchInfo();
    }

    private void SearchResultLabel_Click(object sender, EventArgs e)
    {
        HideSearchInfo();
    }

    private void SearchHintLabel_Click(object sender, EventArgs e)
    {
        HideSearchInfo();
    }

    /// <summary>
    /// True only inside BindGrids; it makes RecordGrid_CellFormatting return early.
    /// </summary>
    private bool isBinding;
    /// <summary>
    /// Holds the context used by every handler; set through SetContext and read through GetContext.
    /// </summary>
    private AppContext context;
}
