/*
 * These xUnit tests drive the catalog forms without real input. Ui.Answer and Catalogs queue
 * handlers and replies for each modal form before the call that opens it. Press and ClickLabelled
 * then fire the form's private handlers directly. Each test builds a fresh AppContext2 over a
 * temporary folder and a record from Data.Record, so no state is shared between tests. The checks
 * read back form fields, binding sources and SQL counts to confirm what each action stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lcdgv;
using Xunit;

/// <summary>Jobs P14-P19 and P21: the record browser, the list, the sale editor, the query editor and per-user settings.</summary>
public class BrowserTests
{
    /// <summary>
    /// The column names are looked up once and shared by every test, so the SQL text and row reads
    /// all use the same names.
    /// </summary>
    private static readonly string Key = StringLookup.Get(-860822655), Name = StringLookup.Get(-860820125), Discount = StringLookup.Get(-860820146);

    /// <summary>Opens the browser as Lock does (Publisher over an AppContext) and answers it with act.</summary>
    private static void Browse(AppContext2 host, RowDuplicator record, Action<RecordBrowserForm> act)
    {
        // The answer is queued before ShowBrowser because the browser is opened and answered
        // inside that call, and the code after Browse runs only once act has closed it.
        Ui.Answer(act);
        Publisher publisher = new Publisher(host, record);
        publisher.SetContext(new AppContext(host, record));
        publisher.ShowBrowser();
    }

    /// <summary>
    /// The KeyDown handler is called by name instead of sending a keystroke, and the form's type
    /// decides which handler is used.
    /// </summary>
    private static void Press(Form form, Keys key) => Ui.Call(form, form is RecordBrowserForm ? "RecordBrowserForm_KeyDown" : "RecordListForm_KeyDown", form, new KeyEventArgs(key));

    /// <summary>Clicks the list's toolbar button whose label begins with the action's name.</summary>
    private static void ClickLabelled(RecordListForm list, string action)
    {
        // Every item whose text starts with action is clicked, so a label that shares the prefix
        // would also be clicked.
        foreach (ToolStripItem item in ((ToolStrip)Ui.Field(list, "toolStripMain")).Items)
            if (item.Text != null && item.Text.StartsWith(action)) item.PerformClick();
    }

    /// <summary>
    /// This reads the Key column of the current row as a Guid, so it needs a current row.
    /// </summary>
    private static Guid CurrentKey(BindingSource rows) => (Guid)((DataRowView)rows.Current)[Key];

    [Fact]
    public void P14_GroupsSearchAndLayoutKeptBetweenOpenings()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Guid kept = Guid.Empty;
            Browse(host, record, browser =>
            {
                AppContext context = browser.GetContext();
                Assert.True(context.IsGrouped());
                LCGrid grid = (LCGrid)Ui.Field(browser, "RecordGrid");
                // The grid gets InterlockingSignal and is rebound before it is sorted and copied.
                grid.InterlockingSignal = "InterLockingSignal";
                Ui.Call(browser, "BindGrids");
                grid.SortColumn(Name, ListSortDirection.Descending);
                DataHelper.SelectRow(context.GetGroups(), Key, Data.South);
                // After South is selected, the current record is expected to be Arandela.
                Assert.Equal("Arandela", ((DataRowView)context.GetRecords().Current)[Name]);
                DataHelper.SelectRow(context.GetGroups(), Key, Data.North);
                // With a descending sort on Name, Tuerca comes before Tornillo because 'u' sorts
                // after 'o'.
                Assert.Equal("Tuerca", ((DataRowView)context.GetRecords()[0])[Name]);
                grid.CopyToClipboard();
                string[] lines = Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // The first cell of each copied line gives the header Name, then the two North
                // records in sorted order.
                Assert.Equal(new[] { Name, "Tuerca", "Tornillo" }, Array.ConvertAll(lines, line => line.Split('\t')[0]));
                Catalogs.Answer("tuer");
                Press(browser, Keys.F3);
                // A search for "tuer" leaves 1 record and shows the search panel; F4 and F5 then
                // widen it to 2 and 3.
                Assert.Equal(1, context.GetRecords().Count);
                Assert.True(((Panel)Ui.Field(browser, "SearchInfoPanel")).Visible);
                Press(browser, Keys.F4);
                Assert.Equal(2, context.GetRecords().Count);
                Press(browser, Keys.F5);
                Assert.Equal(3, context.GetRecords().Count);
                grid.CopyToClipboard();
                // Four lines are expected: the header plus the three records now listed.
                Assert.Equal(4, Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
                Catalogs.Answer("nada");
                Ui.AnswerMessage(DialogResult.OK);
                Press(browser, Keys.F3);
                // A search that matches nothing raises a message, answered OK here, and leaves the
                // 3 records as they were.
                Assert.Equal(3, context.GetRecords().Count);
                grid.SortColumn(Name, ListSortDirection.Descending);
                context.GetRecords().Position = 1;
                kept = CurrentKey(context.GetRecords());
                ((Panel)Ui.Field(browser, "GroupPanel")).Width = 150;
                // The sort, position and panel width are set just before Escape, so the next
                // opening can show what was kept on close.
                Press(browser, Keys.Escape);
            });
            // Closing the browser is expected to save the sort column to the host's settings.
            Assert.Equal(Name, host.GetSettings().GetSortColumn());
            Browse(host, record, browser =>
            {
                Assert.False(browser.GetContext().IsGrouped());
                // The second opening is expected to be ungrouped and positioned on the same row,
                // with the panel width kept but the panel hidden.
                Assert.Equal(kept, CurrentKey(browser.GetContext().GetRecords()));
                Assert.Equal(150, ((Panel)Ui.Field(browser, "GroupPanel")).Width);
                Assert.False(((Panel)Ui.Field(browser, "GroupPanel")).Visible);
                Press(browser, Keys.Escape);
            });
        });
    }

    [Fact]
    public void P15_SelectChecksConfirmsAndRecordsAnEntryThatIsMarked()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Browse(host, record, browser =>
            {
                AppContext context = browser.GetContext();
                DataRowView item = (DataRowView)context.GetRecords().Current;
                Ui.AnswerMessage(DialogResult.No);
                Press(browser, Keys.Enter);
                // Answering No to the confirmation records nothing; answering Yes records one
                // entry.
                Assert.Equal(0L, record.GetEntryCount());
                Ui.AnswerMessage(DialogResult.Yes);
                Press(browser, Keys.Enter);
                Assert.Equal(1L, record.GetEntryCount());
                // The marked key is built from two of the item's columns joined by a looked-up
                // separator.
                Assert.True(record.GetMarkedKeys().ContainsKey(item[StringLookup.Get(-860826989)] + StringLookup.Get(-860825818) + item[StringLookup.Get(-860827006)]));
                LCGrid grid = (LCGrid)Ui.Field(browser, "RecordGrid");
                grid.InterlockingSignal = "InterLockingSignal";
                Ui.Call(browser, "BindGrids");
                DataGridViewCellFormattingEventArgs cell = new DataGridViewCellFormattingEventArgs(0, context.GetRecords().Position, "", typeof(string), new DataGridViewCellStyle());
                Ui.Call(browser, "RecordGrid_CellFormatting", grid.dgwMain, cell);
                // The cell formatting handler is called on the current row and is expected to
                // colour the marked entry red.
                Assert.Equal(Color.Red, cell.CellStyle.ForeColor);

                Data.Sql(record, "delete from items where [" + Key + "] = @p0", item[Key]);
                Ui.AnswerMessage(DialogResult.OK);
                // After the item is removed from items, Enter shows a message and the entry count
                // stays at 1.
                Press(browser, Keys.Enter);
                Assert.Equal(1L, record.GetEntryCount());
                Press(browser, Keys.Escape);
            });
            // The three messages are the two confirmations plus the not-in-catalog notice, which
            // is the third.
            Assert.Equal(3, Ui.Messages.Count);
            Assert.Contains("no está en el catálogo", Ui.Messages[2]);
            // The looked-up column of the stored entry is expected to hold "Operador".
            Assert.Equal("Operador", DataHelper.GetTable("select * from entries", record.GetConnection()).Rows[0][StringLookup.Get(-860826071)]);
        });
    }

    [Fact]
    public void P16_CreateRunsTheQueryAndListOpensTheRecordsList()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Data.Entry(record, "Tornillo");
            Browse(host, record, browser =>
            {
                Ui.Answer<SearchForm>(search =>
                {
                    ((TextBox)Ui.Field(search, "queryTextBox")).Text = "insert into itemgroups values (randomblob(16), 'Este')";
                    Catalogs.Click(search, "saveButton");
                });
                // F1 opens the query editor, which saves and runs the queued insert.
                Press(browser, Keys.F1);
                Ui.Answer<RecordListForm>(list =>
                {
                    Assert.Equal(1, list.Session().GetEntryCount());
                    Press(list, Keys.Escape);
                });
                // F9 opens the records list, and its session is expected to see the one entry
                // added before browsing.
                Press(browser, Keys.F9);
                Press(browser, Keys.Escape);
            });
            // The count of 3 includes the row inserted through the query editor.
            Assert.Equal(3L, DataHelper.ExecuteScalar("select count(*) from itemgroups", record.GetConnection()));
        });
    }

    [Fact]
    public void P17_ListEditsDeletesAndInserts()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Data.Entry(record, "Tornillo");
            Data.Entry(record, "Tuerca");
            ListSession session = new ListSession(host, record);
            // All answers are queued before session.Run opens the list, and they are consumed in
            // the order the list opens its dialogs.
            Ui.Answer<RecordListForm>(list =>
            {
                Ui.Answer<SaleEditorForm>(editor =>
                {
                    ((TextBox)Ui.Field(editor, "numPointDisc")).Text = "3";
                    Catalogs.Click(editor, "cmdSave");
                });
                ClickLabelled(list, "Update");
                // Update opens the sale editor; saving 3 there is expected to set Discount on the
                // current entry.
                Assert.Equal(3m, ((DataRowView)session.GetEntries().Current)[Discount]);
                session.GetEntries().Position = 1;
                // Mono's KeyValue holds the modifiers too, so Shift+Del cannot reach the button there.
                ClickLabelled(list, "Delete");
                // Moving to position 1 makes Delete remove the second entry and leave one.
                Assert.Equal(1, session.GetEntryCount());
                // Insert opens the query editor; cancelling it adds nothing.
                Ui.Answer<SearchForm>(search => Catalogs.Click(search, "cancelButton"));
                ClickLabelled(list, "Insert");
                Catalogs.Click(list, "toolStripClose");
            });
            session.Run();
            Assert.Equal(1L, record.GetEntryCount());
            // After the list closes, the database holds the one remaining entry with its discount
            // of 3.
            Assert.Equal(3m, DataHelper.ExecuteScalar("select [" + Discount + "] from entries", record.GetConnection()));
        });
    }

    [Fact]
    public void P18_SaleEditorShowsTheOrderAndRefusesADiscountOverTheLimit()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Guid entry = Data.Entry(record, "Tornillo");
            Ui.Answer<SaleEditorForm>(editor =>
            {
                Assert.Equal("7", ((TextBox)Ui.Field(editor, "txtLastTicket")).Text);
                Assert.Equal("2.5", ((TextBox)Ui.Field(editor, "txtYARM")).Text);
                Assert.Equal("Tornillo", ((TextBox)Ui.Field(editor, "txtLastSource")).Text);
                // The editor is expected to show the last order and a maximum discount of 10
                // before any edit.
                Assert.Equal("10", ((TextBox)Ui.Field(editor, "txtMaxDiscPerc")).Text);
                ((TextBox)Ui.Field(editor, "numPointDisc")).Text = "10.5";
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(editor, "cmdSave");
                // Saving 10.5 against the maximum of 10 raises a message and keeps the editor
                // open; 10 is then accepted.
                Assert.False(editor.IsDisposed);
                ((TextBox)Ui.Field(editor, "numPointDisc")).Text = "10";
                Catalogs.Click(editor, "cmdSave");
            });
            RecordEditor order = new RecordEditor(host, record);
            Assert.True(order.Edit(entry));
            Assert.Equal(10m, order.GetPointDiscount());
            // The rejection is the only message raised, and Edit returns true with the saved
            // discount of 10.
            Assert.Equal(new[] { StringLookup.Get(-860820256) }, Ui.Messages);
            Ui.Answer<SaleEditorForm>(editor => Catalogs.Click(editor, "cmdCancel"));
            // Cancelling the editor makes Edit return false.
            Assert.False(new RecordEditor(host, record).Edit(entry));
        });
    }

    [Fact]
    public void P19_QueryEditorLoadsTheLastQueryAndRefusesAnInvalidOne()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            string query = "delete from items where [" + Name + "] = 'Tuerca'";
            Ui.Answer<SearchForm>(search =>
            {
                TextBox text = (TextBox)Ui.Field(search, "queryTextBox");
                // The query editor starts empty when no query has been saved yet.
                Assert.Equal("", text.Text);
                foreach (string invalid in new[] { " ", "delete from nowhere" })
                {
                    text.Text = invalid;
                    Ui.AnswerMessage(DialogResult.OK);
                    Catalogs.Click(search, "saveButton");
                    // A blank query and a query on an unknown table are both refused with a
                    // message, and the editor stays open each time.
                    Assert.False(search.IsDisposed);
                }
                text.Text = query;
                Catalogs.Click(search, "saveButton");
            });
            new RecordCreator(host, record).Run();
            // Only the valid query runs, deleting one item and leaving 2.
            Assert.Equal(2L, DataHelper.ExecuteScalar("select count(*) from items", record.GetConnection()));
            // The second message comes from the unknown-table attempt.
            Assert.Contains("nowhere", Ui.Messages[1]);
            RecordCreator creator = new RecordCreator(host, record);
            Ui.Answer<SearchForm>(search =>
            {
                TextBox text = (TextBox)Ui.Field(search, "queryTextBox");
                // A new RecordCreator loads the last saved query into the editor.
                Assert.Equal(query, text.Text);
                text.Text = "delete from nowhere";
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(search, "saveButton");
                Catalogs.Click(search, "cancelButton");
            });
            creator.Run();
            // A refused query followed by Cancel leaves GetSql returning the earlier query.
            Assert.Equal(query, creator.GetSql());
        });
    }

    [Fact]
    public void P21_SettingsStoreKeepsValuesPerUserAndGivesDefaults()
    {
        AppContext2 host = new AppContext2(Ui.TempFolder());
        RowDuplicator record = Data.Record(host);
        SettingsStore store = new SettingsStore(host, record.GetConnection());
        Guid id = Guid.NewGuid();
        store.SetSetting("ana", "flag", true);
        store.SetSetting("ana", "id", id);
        store.SetSetting("ana", "count", 5);
        store.SetSetting("ana", "name", "O'Neil");
        // Writing count again replaces the stored value for the same user and key instead of
        // adding a row.
        store.SetSetting("ana", "count", 6);
        Assert.True(store.GetSetting("ana", "flag", false));
        Assert.Equal(id, store.GetSetting("ana", "id", Guid.Empty));
        Assert.Equal(6, store.GetSetting("ana", "count", 0));
        // A value containing a single quote comes back unchanged.
        Assert.Equal("O'Neil", store.GetSetting("ana", "name", ""));
        // A user with no stored value gets the default that was passed in.
        Assert.Equal(-1, store.GetSetting("bea", "count", -1));
        // Four rows remain for four distinct keys, which shows the second write to count replaced
        // the first.
        Assert.Equal(4L, DataHelper.ExecuteScalar("select count(*) from usersettings", record.GetConnection()));
    }
}
