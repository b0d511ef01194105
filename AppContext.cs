using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>Records the selected item as an entry in the record's list.</summary>
internal delegate void EntryHandler(Guid firstKey, Guid secondKey, int firstNumber, int secondNumber, Guid groupId, string code, int count, string name,
    string operatorName, DateTime date, string firstText, string secondText, string thirdText, string fourthText, decimal firstAmount, decimal secondAmount);

/// <summary>
/// The record browser's data: the catalog's item groups and items, grouped or not, the search on
/// them, and the keys that the browser returns to on its next opening, kept per user.
/// </summary>
internal sealed class AppContext
{
    /// <summary>The entries' columns that EntryHandler fills, in its order.</summary>
    private static readonly int[] EntryColumns = { -860826989, -860827006, -860820179, -860820129, -860836626, -860820100, -860820109, -860820125,
        -860826071, -860820329, -860820346, -860820300, -860820306, -860820260, -860820269, -860820228 };

    private readonly AppContext2 host;
    private readonly RowDuplicator record;
    private readonly SettingsStore userSettings;
    private DataSet data;
    private BindingSource groups;
    private BindingSource records;
    private bool grouped;
    private bool modified;

    public AppContext(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
        userSettings = new SettingsStore(host, record.GetConnection());
        grouped = host.GetSettings().GetGrouped();
    }

    /// <summary>Reads the groups and items; false, after saying why, when they can't be read.</summary>
    public bool LoadData()
    {
        try
        {
            data = new DataSet();
            DataTable groupTable = DataHelper.GetTable("select * from itemgroups", record.GetConnection());
            DataTable itemTable = DataHelper.GetTable("select * from items", record.GetConnection());
            data.Tables.Add(groupTable);
            data.Tables.Add(itemTable);
            data.Relations.Add("groupitems", groupTable.Columns[StringLookup.Get(-860822655)], itemTable.Columns[StringLookup.Get(-860836626)], false);
        }
        catch (Exception ex)
        {
            host.ShowError(ex.Message);
            return false;
        }
        ReloadData();
        return true;
    }

    /// <summary>New lists for the current mode: grouped, the items follow the current group.</summary>
    public void ReloadData()
    {
        groups = new BindingSource(data.Tables[0], null);
        if (!grouped)
        {
            records = new BindingSource(data.Tables[1], null);
            return;
        }
        records = new BindingSource();
        groups.CurrentChanged += (sender, e) => FollowGroup();
        FollowGroup();
    }

    /// <summary>
    /// The current group's items, in a table of their own, so the grid's copy finds a DataTable;
    /// with no group, none.
    /// </summary>
    private void FollowGroup()
    {
        DataTable items = data.Tables[1].Clone();
        if (groups.Count > 0)
        {
            foreach (DataRow row in ((DataRowView)groups.Current).Row.GetChildRows("groupitems"))
                items.ImportRow(row);
        }

        // Mono keeps the list's sort but does not apply it to a new data source.
        items.DefaultView.Sort = records.Sort;
        records.DataSource = items;
    }

    public BindingSource GetGroups()
    {
        return groups;
    }

    public BindingSource GetRecords()
    {
        return records;
    }

    public bool IsGrouped()
    {
        return grouped;
    }

    public void SetGrouped(bool value)
    {
        grouped = value;
    }

    /// <summary>
    /// Keeps the items whose text holds the search text; false, with the filter removed, when
    /// none does.
    /// </summary>
    public bool ApplySearch(string text)
    {
        string pattern = Regex.Replace(text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
        List<string> terms = new List<string>();
        foreach (DataColumn column in data.Tables[1].Columns)
        {
            if (column.DataType == typeof(string))
                terms.Add(string.Format("[{0}] LIKE '*{1}*'", column.ColumnName, pattern));
        }
        records.Filter = string.Join(" OR ", terms.ToArray());
        if (records.Count > 0)
            return true;
        records.RemoveFilter();
        return false;
    }

    public Guid GetGroupKey()
    {
        return userSettings.GetSetting(Environment.UserName, "browserGroup", Guid.Empty);
    }

    public void SetGroupKey(Guid key)
    {
        userSettings.SetSetting(Environment.UserName, "browserGroup", key);
    }

    public Guid GetRecordKey()
    {
        return userSettings.GetSetting(Environment.UserName, "browserItem", Guid.Empty);
    }

    public void SetRecordKey(Guid key)
    {
        userSettings.SetSetting(Environment.UserName, "browserItem", key);
    }

    public string GetOperatorName()
    {
        return record.GetOperatorName();
    }

    public void SetModified(bool value)
    {
        modified = value;
    }

    public RowDuplicator GetDataStore()
    {
        return record;
    }

    public AppContext2 GetHost()
    {
        return host;
    }

    public EntryHandler GetEntryHandler()
    {
        return RecordEntry;
    }

    /// <summary>Starts a browser session with nothing changed.</summary>
    public void BeginSession()
    {
        modified = false;
    }

    /// <summary>Ends the session: a changed list stamps the record's last-modified time.</summary>
    public void EndSession()
    {
        if (modified)
            record.SetUpdated(DateTime.Now);
    }

    private void RecordEntry(Guid firstKey, Guid secondKey, int firstNumber, int secondNumber, Guid groupId, string code, int count, string name,
        string operatorName, DateTime date, string firstText, string secondText, string thirdText, string fourthText, decimal firstAmount, decimal secondAmount)
    {
        object[] values = { firstKey, secondKey, firstNumber, secondNumber, groupId, code, count, name, operatorName, date, firstText, secondText, thirdText, fourthText, firstAmount, secondAmount };
        SqlCeCommand command = record.GetConnection().CreateCommand();
        string columns = "PCId";
        string parameters = "@id";
        command.Parameters.AddWithValue("@id", Guid.NewGuid());
        for (int i = 0; i < EntryColumns.Length; i++)
        {
            columns += ", [" + StringLookup.Get(EntryColumns[i]) + "]";
            parameters += ", @p" + i;
            command.Parameters.AddWithValue("@p" + i, values[i]);
        }
        command.CommandText = "insert into entries (" + columns + ") values (" + parameters + ")";
        command.ExecuteNonQuery();
        modified = true;
    }
}
