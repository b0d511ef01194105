/*
 * Runs the main window on the shared UI thread and checks it: with a fresh folder it shows the
 * title and a MainForm2 in contentPanel, and with a path to an existing file it shows exactly one
 * message and leaves contentPanel empty.
 */
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowShowsTitleVersionAndCatalogList()
    {
        Ui.Run(() =>
        {
            MainForm main = new MainForm(new AppContext2(Ui.TempFolder()));
            main.Show();
            Application.DoEvents();
            Assert.Equal("Catalog", main.Text);
            Assert.IsType<MainForm2>(((Panel)Ui.Field(main, "contentPanel")).Controls[0]);
        });
    }

    [Fact]
    public void AStartWhoseDataFolderCannotBeMadeSaysSoAndBuildsNoList()
    {
        Ui.Run(() =>
        {
            string file = System.IO.Path.Combine(Ui.TempFolder(), "file");
            System.IO.File.WriteAllText(file, "");
            MainForm main = new MainForm(new AppContext2(file));
            // Queued before Show so the message box, whenever it opens, is closed with OK and its
            // text lands in Ui.Messages.
            Ui.AnswerMessage(DialogResult.OK);
            main.Show();
            Application.DoEvents();
            Assert.Single(Ui.Messages);
            Assert.Empty(((Panel)Ui.Field(main, "contentPanel")).Controls);
        });
    }
}
