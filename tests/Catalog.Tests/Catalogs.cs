using System.IO;
using System.Windows.Forms;

/// <summary>Catalogs made through the program's own classes, and the main window over them.</summary>
internal static class Catalogs
{
    /// <summary>A catalog's database (with the schema) and its profile in the data folder.</summary>
    public static void Make(AppContext2 host, string name, string displayName, bool current = false)
    {
        RecordEditor2 storage = new RecordEditor2(host);
        storage.SetLocalFile(Path.Combine(host.akk(), name + ".sdf"));
        if (!storage.CreateLocalDatabase()) throw new IOException(storage.GetLastError());
        ConnectionSettings profile = new ConnectionSettings(host, name);
        profile.SetDisplayName(displayName);
        profile.SetIsLocked(current);
        profile.SaveToXml();
    }

    /// <summary>The main window started on the host, and the catalog list it embeds.</summary>
    public static MainForm2 Start(AppContext2 host)
    {
        MainForm main = new MainForm(host);
        main.Show();
        Application.DoEvents();
        return (MainForm2)((Panel)Ui.Field(main, "contentPanel")).Controls[0];
    }

    public static void Click(Form form, string button)
    {
        ((ToolStripItem)Ui.Field(form, button)).PerformClick();
    }
}
