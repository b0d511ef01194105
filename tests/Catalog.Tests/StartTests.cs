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
}
