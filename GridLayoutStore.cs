using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;

/// <summary>
/// The program's settings, the grids' layouts among them, kept in settings.xml in the data
/// folder. Values change in memory and reach the file on Save().
/// </summary>
internal sealed class GridLayoutStore
{
    private const string Section = "Settings";
    private readonly AppContext2 host;
    private XmlSettingsStore store;

    public GridLayoutStore(AppContext2 host)
    {
        this.host = host;
    }

    /// <summary>Reads the settings file; false, after saying why, when it can't be read.</summary>
    public bool Load()
    {
        try
        {
            store = new XmlSettingsStore(Path.Combine(host.GetDataFolder(), "settings.xml"), true);
            return true;
        }
        catch (Exception ex)
        {
            host.ShowError(ex.Message);
            return false;
        }
    }

    public void Save()
    {
        Store().Save();
    }

    /// <summary>
    /// Asks for the catalog server's address, showing the one in use; true when a new one was
    /// saved.
    /// </summary>
    public bool EditServerAddress()
    {
        ConnectionOptions options = new ConnectionOptions(host, "Dirección del servidor de catálogos:");
        options.SetPath(Get("server", "http://www.catalog-server.example"));
        if (!options.ShowConnectionDialog() || string.IsNullOrEmpty(options.GetTitle()))
            return false;
        Set("server", options.GetTitle());
        Save();
        return true;
    }

    /// <summary>Whether Lock stamps the record's creation time.</summary>
    public bool GetStampOnLock()
    {
        return Store().GetValue(Section, "stampOnLock", true);
    }

    /// <summary>The highest point discount the sale editor accepts.</summary>
    public decimal GetMaxPointDiscount()
    {
        return decimal.Parse(Get("maxPointDiscount", "10"), CultureInfo.InvariantCulture);
    }

    /// <summary>The list's column layout.</summary>
    public string GetListLayout()
    {
        return Get("listLayout", string.Empty);
    }

    public void SetListLayout(string layout)
    {
        Set("listLayout", layout);
    }

    public string GetLastLocalFile()
    {
        return Get("lastLocalFile", string.Empty);
    }

    public void SetLastLocalFile(string file)
    {
        Set("lastLocalFile", file);
    }

    public bool GetHighlightMarked()
    {
        return Store().GetValue(Section, "highlightMarked", true);
    }

    public string GetColumnLayout()
    {
        return Get("browserLayout", string.Empty);
    }

    public void SetColumnLayout(string layout)
    {
        Set("browserLayout", layout);
    }

    public string GetSortColumn()
    {
        return Get("sortColumn", string.Empty);
    }

    public void SetSortColumn(string column)
    {
        Set("sortColumn", column);
    }

    public ListSortDirection GetSortDirection()
    {
        return (ListSortDirection)Enum.Parse(typeof(ListSortDirection), Get("sortDirection", "Ascending"));
    }

    public void SetSortDirection(ListSortDirection direction)
    {
        Set("sortDirection", direction.ToString());
    }

    public int GetGroupPanelWidth()
    {
        return int.Parse(Get("groupPanelWidth", "200"), CultureInfo.InvariantCulture);
    }

    public void SetGroupPanelWidth(int width)
    {
        Set("groupPanelWidth", width.ToString(CultureInfo.InvariantCulture));
    }

    public bool GetGrouped()
    {
        return Store().GetValue(Section, "grouped", true);
    }

    public void SetGrouped(bool grouped)
    {
        Store().SetValue(Section, "grouped", grouped, false);
    }

    private XmlSettingsStore Store()
    {
        if (store == null)
            Load();
        return store;
    }

    private string Get(string key, string defaultValue)
    {
        return Store().GetValue(Section, key, defaultValue);
    }

    private void Set(string key, string value)
    {
        Store().SetValue(Section, key, value, false);
    }
}
