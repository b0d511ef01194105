using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>Jobs P8-P13 and P20: the record editor (MainForm3) and its actions.</summary>
public class RecordTests
{
    private static T Get<T>(MainForm3 editor, string field) => (T)Ui.Field(editor, field);

    [Fact]
    public void P8_SavesNameAddressAndHistoryAndShowsThemAgain()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Make(host, "Norte", "Catálogo norte");
            Ui.Answer<MainForm3>(editor =>
            {
                Assert.True(Get<Label>(editor, "newBadgeLabel").Visible);
                Assert.Equal("", Get<TextBox>(editor, "receivedDateTextBox").Text);
                Assert.Equal("0", Get<TextBox>(editor, "messageCountTextBox").Text);
                Get<TextBox>(editor, "nameTextBox").Text = "Juan";
                Get<TextBox>(editor, "addressTextBox").Text = "Calle 1";
                Get<TextBox>(editor, "historyTextBox").Text = "Pantalla cambiada";
                Catalogs.Click(editor, "homeButton");
            });
            new RowDuplicator(host, "Norte").EditRecord();
            Ui.Answer<MainForm3>(editor =>
            {
                Assert.Equal(new[] { "Juan", "Calle 1", "Pantalla cambiada" }, new[] { Get<TextBox>(editor, "nameTextBox").Text, Get<TextBox>(editor, "addressTextBox").Text, Get<TextBox>(editor, "historyTextBox").Text });
                Assert.True(Get<TextBox>(editor, "imeiTextBox").ReadOnly && Get<TextBox>(editor, "createdTimeTextBox").ReadOnly);
                Catalogs.Click(editor, "homeButton");
            });
            new RowDuplicator(host, "Norte").EditRecord();
        });
    }

    [Fact]
    public void P9_LockOpensTheBrowserOnTheRecordsData()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Ui.Answer<MainForm3>(editor =>
            {
                Ui.Answer<RecordBrowserForm>(browser =>
                {
                    Assert.Equal(2, browser.GetContext().GetGroups().Count);
                    Assert.Equal(2, browser.GetContext().GetRecords().Count);
                    Assert.Same(record, browser.GetContext().GetDataStore());
                    Catalogs.Click(browser, "CloseButton");
                });
                Catalogs.Click(editor, "lockButton");
                Assert.NotEqual("", Get<TextBox>(editor, "createdTimeTextBox").Text);
                Catalogs.Click(editor, "homeButton");
            });
            record.EditRecord();
            Assert.NotEqual(DataHelper.GetEmptyDate(), new RowDuplicator(host, "Norte").GetCreated());
        });
    }

    [Fact]
    public void P10_ImportLoadsTheArchiveAndStopsAtTheHiddenImportSql()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            string archive = Archive(record.GetId(), 1);
            Ui.Answer<MainForm3>(editor =>
            {
                Ui.Answer<RestoreDialog>(dialog =>
                {
                    ((TextBox)Ui.Field(dialog, "archiveTextBox")).Text = archive;
                    Ui.AnswerMessage(DialogResult.OK);
                    ((Button)Ui.Field(dialog, "okButton")).PerformClick();
                    Assert.False(dialog.IsDisposed);
                    ((Button)Ui.Field(dialog, "cancelButton")).PerformClick();
                });
                Catalogs.Click(editor, "editNameButton");
                Catalogs.Click(editor, "homeButton");
            });
            record.EditRecord();
            Assert.Equal(new[] { StringLookup.Get(-860842225) }, Ui.Messages);
        });
    }

    [Fact]
    public void P10_ArchiveChecksRefuseAnotherRecordAnotherVersionOrAWrongArchive()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            SqlCeImporter importer = new SqlCeImporter(host, record);
            importer.SetSourceName(Archive(Guid.NewGuid(), 1));
            Assert.True(importer.DownloadAndLoad());
            Assert.False(importer.ImportRecord());
            Assert.Equal(StringLookup.Get(-860848083), importer.GetLastError());
            importer.SetSourceName(Archive(record.GetId(), 2));
            Assert.False(importer.DownloadAndLoad());
            Assert.Equal(StringLookup.Get(-860845591), importer.GetLastError());
            importer.SetSourceName(Path.Combine(host.GetDataFolder(), "Norte.sdf"));
            Assert.False(importer.DownloadAndLoad());
            Assert.StartsWith(StringLookup.Get(-860844631), importer.GetLastError());
        });
    }

    [Fact]
    public void P11_UnlockEmptiesTheListAndIsRefusedWhileItIsEmpty()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host);
            Ui.Answer<MainForm3>(editor =>
            {
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(editor, "unlockButton");
                Data.Entry(record, "Tornillo");
                Data.Entry(record, "Tuerca");
                Catalogs.Click(editor, "unlockButton");
                Assert.Equal("0", Get<TextBox>(editor, "messageCountTextBox").Text);
                Catalogs.Click(editor, "homeButton");
            });
            record.EditRecord();
            Assert.Equal(new[] { StringLookup.Get(-860824897) }, Ui.Messages);
        });
    }

    [Fact]
    public void P12_MessagesShowTheListReadOnlyWhileTheRecordIsNew()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host, isNew: true);
            Data.Entry(record, "Tornillo");
            Ui.Answer<MainForm3>(editor =>
            {
                foreach (string button in new[] { "sendMessageButton", "lockButton" })
                {
                    if (button == "lockButton") Ui.AnswerMessage(DialogResult.Yes);
                    Ui.Answer<RecordListForm>(list =>
                    {
                        Assert.False(((ToolStripItem)Ui.Field(list, "toolStripEdit")).Available);
                        Assert.Equal(1, list.Session().GetEntries().Count);
                        Catalogs.Click(list, "toolStripClose");
                    });
                    if (button == "lockButton") Catalogs.Click(editor, button);
                    else Get<Button>(editor, button).PerformClick();
                }
                Catalogs.Click(editor, "homeButton");
            });
            record.EditRecord();
        });
    }

    [Fact]
    public void P13_TheNewFlagClearsOnlyAfterTheAnswerAndYes()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            RowDuplicator record = Data.Record(host, isNew: true);
            Ui.Answer<MainForm3>(editor =>
            {
                foreach (string answer in new[] { "no", StringLookup.Get(-860825331), StringLookup.Get(-860825331) })
                {
                    Catalogs.Answer(answer);
                    if (answer != "no") Ui.AnswerMessage(Ui.Messages.Count == 0 ? DialogResult.No : DialogResult.Yes);
                    Ui.Call(editor, "NewBadgeLabel_DoubleClick", null, EventArgs.Empty);
                    Assert.Equal(Ui.Messages.Count < 2, Get<Label>(editor, "newBadgeLabel").Visible);
                }
                Catalogs.Click(editor, "homeButton");
            });
            record.EditRecord();
            Assert.False(new RowDuplicator(host, "Norte").GetIsNew());
        });
    }

    [Fact]
    public void P20_CompressesAndExtractsWithAPassword()
    {
        string source = Ui.TempFolder(), target = Ui.TempFolder(), zip = Path.Combine(Ui.TempFolder(), "a.zip");
        File.WriteAllText(Path.Combine(source, "a.txt"), "uno");
        File.WriteAllText(Path.Combine(source, "b.txt"), "dos");
        ZipArchiver archiver = new ZipArchiver(zip, source);
        archiver.AddFile("a.txt");
        archiver.AddFile("b.txt");
        archiver.Password("clave");
        archiver.IsSilent(true);
        Assert.True(archiver.Compress());
        ZipArchiver reader = new ZipArchiver(zip, target);
        reader.Password("otra");
        Assert.False(reader.Extract());
        Assert.StartsWith("The zip extraction failed", reader.LastError());
        // The same archiver, silent now, extracts once the password is right.
        reader.IsSilent(true);
        reader.Password("clave");
        Assert.True(reader.Extract());
        Assert.Equal("dos", File.ReadAllText(Path.Combine(target, "b.txt")));
        archiver.AddFile("missing.txt");
        Assert.False(archiver.Compress());
        Assert.False(File.Exists(zip));
    }

    /// <summary>A legacy archive as the import reads it: its table and fields under their hidden names.</summary>
    private static string Archive(Guid id, int version)
    {
        DataTable table = new DataTable(StringLookup.Get(-860828031));
        table.Columns.Add(StringLookup.Get(-860827603), typeof(Guid));
        table.Columns.Add(StringLookup.Get(-860826049), typeof(string));
        table.Columns.Add(StringLookup.Get(-860847024), typeof(string));
        table.Columns.Add(StringLookup.Get(-860847050), typeof(int));
        table.Columns.Add(StringLookup.Get(-860823680), typeof(string));
        table.Columns.Add(StringLookup.Get(-860823607), typeof(string));
        table.Rows.Add(id, "SN-1", StringLookup.Get(-860845350), version, "Operador", "Empresa");
        DataSet data = new DataSet();
        data.Tables.Add(table);
        string folder = Ui.TempFolder(), zip = Path.Combine(folder, "legacy.zip");
        data.WriteXml(Path.Combine(folder, StringLookup.Get(-860846792)), XmlWriteMode.WriteSchema);
        ZipArchiver archiver = new ZipArchiver(zip, folder);
        archiver.AddFile(StringLookup.Get(-860846792));
        archiver.Password(StringLookup.Get(-860846974) + "1526");
        Assert.True(archiver.Compress(), archiver.LastError());
        return zip;
    }
}
