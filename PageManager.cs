using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The catalogs of the data folder, one row per profile (name.ICLVer) beside its database
/// (name.sdf), and the catalog list that shows them.
/// </summary>
internal sealed class PageManager
{
    private readonly AppContext2 host;
    private readonly BindingSource pages = new BindingSource();
    private string lastError;

    public PageManager(AppContext2 host)
    {
        this.host = host;
    }

    public AppContext2 GetHost()
    {
        return host;
    }

    public string LastError()
    {
        return lastError;
    }

    /// <summary>Embeds the catalog list in the panel, with this manager as its data context.</summary>
    public void ShowEditor(Panel panel)
    {
        MainForm2 editor = new MainForm2();
        editor.SetDataContext(this);
        editor.TopLevel = false;
        editor.FormBorderStyle = FormBorderStyle.None;
        editor.Dock = DockStyle.Fill;
        panel.Controls.Add(editor);
        editor.Show();
    }

    public BindingSource PageBindings()
    {
        if (pages.DataSource == null)
            pages.DataSource = ReadPages();
        return pages;
    }

    /// <summary>
    /// Makes the named catalog the current one in every profile, lists the catalogs again and
    /// moves to that one.
    /// </summary>
    public void LoadPages(string name)
    {
        foreach (DataRow row in ReadPages().Rows)
        {
            ConnectionSettings profile = new ConnectionSettings(host, row["pcim"].ToString());
            profile.LoadFromXml();
            profile.SetIsLocked(profile.GetBaseName() == name);
            profile.SaveToXml();
        }
        pages.DataSource = ReadPages();
        int position = pages.Find("pcim", name);
        if (position > -1)
            pages.Position = position;
    }

    /// <summary>Removes the current catalog's database and profile, then lists the rest.</summary>
    public bool DeleteCurrentPage()
    {
        try
        {
            string name = ((DataRowView)PageBindings().Current).Row["pcim"].ToString();
            File.Delete(Path.Combine(host.GetDataFolder(), name + ".sdf"));
            File.Delete(new ConnectionSettings(host, name).BuildFilePath());
            pages.DataSource = ReadPages();
            return true;
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
            return false;
        }
    }

    private DataTable ReadPages()
    {
        DataTable table = new DataTable();
        table.Columns.Add(StringLookup.Get(-860822655), typeof(Guid));
        table.Columns.Add("pcim", typeof(string));
        table.Columns.Add("friendlyname", typeof(string));
        table.Columns.Add("datemodified", typeof(DateTime));
        table.Columns.Add("description", typeof(string));
        table.Columns.Add("currentPCIM", typeof(bool));
        foreach (string file in Directory.GetFiles(host.GetDataFolder(), "*." + ConnectionSettings.GetFileExtension()))
        {
            ConnectionSettings profile = new ConnectionSettings(host, Path.GetFileNameWithoutExtension(file));
            profile.LoadFromXml();
            table.Rows.Add(Guid.NewGuid(), profile.GetBaseName(), profile.GetDisplayName(), profile.GetLastModified(), profile.GetDescription(), profile.GetIsLocked());
        }
        return table;
    }
}
