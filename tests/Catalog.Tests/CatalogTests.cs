using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>Jobs P1-P7: the main window and the catalog list.</summary>
public class CatalogTests
{
    private static DataRowView Current(MainForm2 list) => (DataRowView)list.GetDataContext().PageBindings().Current;

    [Fact]
    public void P1_ConnectionAsksForTheServerAndKeepsIt()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Form main = Catalogs.Start(host).Parent.FindForm();
            Ui.Answer<ConnectionDialog>(dialog =>
            {
                Assert.Equal("http://www.catalog-server.example", ((Label)Ui.Field(dialog, "hintLabel")).Text);
                ((TextBox)Ui.Field(dialog, "answerTextBox")).Text = "http://127.0.0.1:8080";
                ((Button)Ui.Field(dialog, "okButton")).PerformClick();
            });
            Catalogs.Click(main, "connectionButton");
            Assert.Contains("http://127.0.0.1:8080", File.ReadAllText(Path.Combine(host.GetDataFolder(), "settings.xml")));
            Catalogs.Click(main, "closeButton");
            Assert.True(main.IsDisposed);
        });
    }

    [Fact]
    public void P2_ListsTheCatalogsOfTheDataFolderWithTheActiveOneMarked()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Make(host, "Norte", "Catálogo norte");
            Catalogs.Make(host, "Sur", "Catálogo sur", current: true);
            MainForm2 list = Catalogs.Start(host);
            DataView rows = (DataView)list.GetDataContext().PageBindings().List;
            Assert.Equal(2, rows.Count);
            rows.Sort = "pcim";
            Assert.Equal(new object[] { "Catálogo norte", false, "Catálogo sur", true }, new[] { rows[0]["friendlyname"], rows[0]["currentPCIM"], rows[1]["friendlyname"], rows[1]["currentPCIM"] });
            Assert.IsType<Guid>(rows[0][StringLookup.Get(-860822655)]);
            lcdgv.LCGrid grid = (lcdgv.LCGrid)Ui.Field(list, "MainGrid");
            grid.InterlockingSignal = "InterLockingSignal";
            grid.dgwMain.DataSource = list.GetDataContext().PageBindings();
            Assert.Equal(rows[0]["pcim"], grid.dgwMain.Rows[0].Cells[1].Value);
            Assert.True(((ToolStripButton)Ui.Field(list, "cmdSelect")).Enabled);
        });
    }

    [Fact]
    public void P3_DownloadCreatesACatalogWithItsDatabaseAndProfile()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Make(host, "Catalogo1", "Uno");
            MainForm2 list = Catalogs.Start(host);
            Ui.Answer<SettingsDialog>(dialog =>
            {
                ((TextBox)Ui.Field(dialog, "nameTextBox")).Text = "Nuevo";
                ((TextBox)Ui.Field(dialog, "descriptionTextBox")).Text = "Para pruebas";
                ((Button)Ui.Field(dialog, "okButton")).PerformClick();
            });
            Ui.Answer<MainForm3>(editor => Catalogs.Click(editor, "homeButton"));
            Catalogs.Click(list, "cmdDownload");
            Assert.Equal("Catalogo2", Current(list)["pcim"]);
            Assert.Equal("Nuevo", Current(list)["friendlyname"]);
            Assert.True((bool)Current(list)["currentPCIM"]);
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + Path.Combine(host.GetDataFolder(), "Catalogo2.sdf")))
            {
                connection.Open();
                Assert.Equal(1L, DataHelper.ExecuteScalar("select count(*) from record", connection));
                Assert.Equal(0L, DataHelper.ExecuteScalar("select count(*) from usersettings", connection));
            }
        });
    }

    [Fact]
    public void P3_AnEmptyNameIsRefusedAndCancelCreatesNothing()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            MainForm2 list = Catalogs.Start(host);
            Ui.Answer<SettingsDialog>(dialog =>
            {
                Ui.AnswerMessage(DialogResult.OK);
                ((Button)Ui.Field(dialog, "okButton")).PerformClick();
                Assert.False(dialog.IsDisposed);
                ((Button)Ui.Field(dialog, "cancelButton")).PerformClick();
            });
            Ui.AnswerMessage(DialogResult.OK);
            Catalogs.Click(list, "cmdDownload");
            Assert.Equal("El nombre del catálogo no puede estar en blanco.", Ui.Messages[0]);
            Assert.StartsWith("No se pudo descargar el PCIM.", Ui.Messages[1]);
            Assert.Empty(Directory.GetFiles(host.GetDataFolder()));
        });
    }

    [Fact]
    public void P4_SelectButtonDoubleClickAndEnterOpenTheRecordEditor()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Make(host, "Norte", "Catálogo norte");
            Catalogs.Make(host, "Sur", "Catálogo sur");
            MainForm2 list = Catalogs.Start(host);
            int opened = 0;
            for (int i = 0; i < 3; i++)
                Ui.Answer<MainForm3>(editor => { opened++; Assert.Equal(Guid.Empty != editor.GetCurrentRecord().GetId(), true); Catalogs.Click(editor, "homeButton"); });
            Catalogs.Click(list, "cmdSelect");
            Ui.Call(list, "SelectRow", list, new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)));
            // Enter as the bound grid gets it: KeyDown, then KeyPress; the current row stays.
            lcdgv.LCGrid grid = (lcdgv.LCGrid)Ui.Field(list, "MainGrid");
            grid.InterlockingSignal = "InterLockingSignal";
            grid.dgwMain.DataSource = list.GetDataContext().PageBindings();
            object first = Current(list)["pcim"];
            Ui.Call(grid.dgwMain, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Ui.Call(grid.dgwMain, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(3, opened);
            Assert.Equal(first, Current(list)["pcim"]);
            Assert.True((bool)Current(list)["currentPCIM"]);
        });
    }

    [Fact]
    public void P5_EditStorageCreatesANewFileOrConnectsAnExistingOne()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Make(host, "Norte", "Catálogo norte");
            MainForm2 list = Catalogs.Start(host);
            string localFile = Path.Combine(host.GetDataFolder(), "local.sdf");
            Ui.Answer<StorageSetupForm>(setup =>
            {
                Assert.Equal("Catálogo norte", ((TextBox)Ui.Field(setup, "sourceTextBox")).Text);
                ((ComboBox)Ui.Field(setup, "modeComboBox")).SelectedIndex = 0;
                ((TextBox)Ui.Field(setup, "localFileTextBox")).Text = localFile;
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(setup, "saveButton");
            });
            Catalogs.Click(list, "cmdEdit");
            Assert.True(File.Exists(localFile));
            Assert.Equal(localFile, host.GetSettings().GetLastLocalFile());

            File.WriteAllText(Path.Combine(host.GetDataFolder(), "other.sdf"), "not a database");
            Ui.Answer<StorageSetupForm>(setup =>
            {
                Assert.Equal(localFile, ((TextBox)Ui.Field(setup, "localFileTextBox")).Text);
                ((TextBox)Ui.Field(setup, "remoteFileTextBox")).Text = Path.Combine(host.GetDataFolder(), "other.sdf");
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(setup, "saveButton");
                Assert.False(setup.IsDisposed);
                ((TextBox)Ui.Field(setup, "remoteFileTextBox")).Text = localFile;
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(setup, "saveButton");
            });
            Catalogs.Click(list, "cmdEdit");
            Assert.Equal(new[] { StringLookup.Get(-860831214), StringLookup.Get(-860831460), StringLookup.Get(-860831379) }, Ui.Messages);
        });
    }

    [Fact]
    public void P6_DeleteNeedsTheTypedConfirmation()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Make(host, "Norte", "Catálogo norte");
            MainForm2 list = Catalogs.Start(host);
            foreach (string answer in new[] { "no", "Si" })
            {
                Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Answer(answer);
                if (answer == "no") Ui.AnswerMessage(DialogResult.OK);
                Catalogs.Click(list, "cmdDelete");
            }
            Assert.Equal(new[] { "", "Cancelado.", "" }, Ui.Messages);
            Assert.Empty(Directory.GetFiles(host.GetDataFolder()));
            Assert.Equal(0, list.GetDataContext().PageBindings().Count);
            Assert.False(((ToolStripButton)Ui.Field(list, "cmdDelete")).Enabled);
        });
    }

    [Fact]
    public void P7_HelpLinkPathFindsTheShippedPage()
    {
        Ui.Run(() =>
        {
            AppContext2 host = new AppContext2(Ui.TempFolder());
            Catalogs.Start(host);
            // The link's own relative path, from the folder the program starts in (MONO_IOMAP=all).
            Assert.Contains("<h1>Catálogos</h1>", File.ReadAllText(@"Resources\Help\descargarPCIM.html"));
            Assert.Equal(Path.GetFullPath("Resources/Help/descargarPCIM.html"), host.GetHelpFile());
        });
    }

    [Fact]
    public void DataFolderRuleGivesAnUnusedNameOrTheReason()
    {
        string folder = Ui.TempFolder();
        File.WriteAllText(Path.Combine(folder, "Catalogo1.ICLVer"), "");
        File.WriteAllText(Path.Combine(folder, "Catalogo2.sdf"), "");
        Assert.True(DataHelper.GetNewCatalogName(folder, out string name, out string error));
        Assert.Equal("Catalogo3", name);
        Assert.False(DataHelper.GetNewCatalogName(Path.Combine(folder, "missing"), out name, out error));
        Assert.Contains("missing", error);
    }
}
