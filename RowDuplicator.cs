/*
 * Holds one catalog's record row in fields. On construction it reads them from the record table,
 * or, when that table is empty, inserts a row and writes fresh defaults into it. Setters change
 * only the fields, and nothing reaches the database until Save, which EditRecord calls after its
 * form closes. GetConnection opens the catalog's .sdf file on first use and RecordEditor shares
 * that connection; EditRecord closes it, and the next call reopens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// One catalog's data store (its database, name.sdf in the data folder) and its record: the one
/// row of the record table, made on first use as a new record.
/// </summary>
internal sealed class RowDuplicator
{
    private readonly AppContext2 host;
    private readonly string catalog;
    private SqlCeConnection connection;
    private Guid id;
    private string name;
    private string address;
    private string history;
    private string serial;
    private string operatorName;
    private string operatorFirm;
    /// <summary>
    /// Null dates are held as DataHelper's empty date, which StampCreated treats as "not yet set".
    /// </summary>
    private DateTime received;
    private DateTime creator;
    private DateTime created;
    private DateTime updated;
    private bool isNew;

    public RowDuplicator(AppContext2 host, string catalog)
    {
        this.host = host;
        this.catalog = catalog;
        DataTable table = DataHelper.GetTable("select * from record", GetConnection());
        // An empty record table means a new catalog, so a row is created with a null id and Save
        // then fills every column.
        if (table.Rows.Count == 0)
        {
            id = Guid.NewGuid();
            name = address = history = serial = operatorName = operatorFirm = string.Empty;
            received = creator = created = updated = DataHelper.GetEmptyDate();
            isNew = true;
            // Save issues an update with no where clause, so a row must exist before it can store
            // anything.
            DataHelper.ExecuteScalar("insert into record (id) values (null)", GetConnection());
            Save();
            return;
        }
        DataRow row = table.Rows[0];
        // A null id becomes Guid.Empty, not a new Guid, and stays that way until SetId and Save.
        id = row.IsNull("id") ? Guid.Empty : (Guid)row["id"];
        name = row["name"].ToString();
        address = row["address"].ToString();
        history = row["history"].ToString();
        serial = row["serial"].ToString();
        operatorName = row["operatorname"].ToString();
        operatorFirm = row["operatorfirm"].ToString();
        received = Date(row, "received");
        creator = Date(row, "creator");
        created = Date(row, "created");
        updated = Date(row, "updated");
        // A null isnew flag counts as false.
        isNew = !row.IsNull("isnew") && (bool)row["isnew"];
    }

    /// <summary>The catalog database's connection, opened on first use.</summary>
    public SqlCeConnection GetConnection()
    {
        if (connection == null)
        {
            // For catalog "shop" and data folder C:\data the data source is C:\data\shop.sdf.
            connection = new SqlCeConnection("Data Source=" + Path.Combine(host.GetDataFolder(), catalog + ".sdf"));
            connection.Open();
        }
        return connection;
    }

    public AppContext2 GetHost()
    {
        return host;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    /// <summary>Sets the received date.</summary>
    public void SetReceived(DateTime value)
    {
        received = value;
    }

    public string GetAddress()
    {
        return address;
    }

    public void SetAddress(string value)
    {
        address = value;
    }

    public string GetHistory()
    {
        return history;
    }

    public void SetHistory(string value)
    {
        history = value;
    }

    public string GetSerial()
    {
        return serial;
    }

    public void SetSerial(string value)
    {
        serial = value;
    }

    public string GetOperatorName()
    {
        return operatorName;
    }

    public void SetOperatorName(string value)
    {
        operatorName = value;
    }

    public void SetOperatorFirm(string value)
    {
        operatorFirm = value;
    }

    public DateTime GetReceived()
    {
        return received;
    }

    public DateTime GetCreator()
    {
        return creator;
    }

    public DateTime GetCreated()
    {
        return created;
    }

    public DateTime GetUpdated()
    {
        return updated;
    }

    /// <summary>The number of entries in the record's list.</summary>
    public long GetEntryCount()
    {
        return Convert.ToInt64(DataHelper.ExecuteScalar("select count(*) from entries", GetConnection()));
    }

    /// <summary>True while the record is new.</summary>
    public bool GetIsNew()
    {
        return isNew;
    }

    public void SetIsNew(bool value)
    {
        isNew = value;
    }

    public Guid GetId()
    {
        return id;
    }

    public void SetId(Guid value)
    {
        id = value;
    }

    /// <summary>Sets the last-modified time.</summary>
    public void SetUpdated(DateTime value)
    {
        updated = value;
    }

    /// <summary>Stamps the creation time, once.</summary>
    public void StampCreated()
    {
        // The empty date marks an unset creation time, so a second call keeps the first stamp.
        if (created == DataHelper.GetEmptyDate())
            created = DateTime.Now;
    }

    /// <summary>Writes the record to the database.</summary>
    public void Save()
    {
        // Every field is written on each call, so a change made only through a setter is lost
        // unless Save runs; without a where clause the update covers every row in the table.
        SqlCeCommand command = GetConnection().CreateCommand();
        command.CommandText = "update record set id = @id, name = @name, address = @address, history = @history, serial = @serial, operatorname = @operatorname, " +
            "operatorfirm = @operatorfirm, received = @received, creator = @creator, created = @created, updated = @updated, isnew = @isnew";
        command.Parameters.AddWithValue("@id", id);
        command.Parameters.AddWithValue("@name", name);
        command.Parameters.AddWithValue("@address", address);
        command.Parameters.AddWithValue("@history", history);
        command.Parameters.AddWithValue("@serial", serial);
        command.Parameters.AddWithValue("@operatorname", operatorName);
        command.Parameters.AddWithValue("@operatorfirm", operatorFirm);
        command.Parameters.AddWithValue("@received", received);
        command.Parameters.AddWithValue("@creator", creator);
        command.Parameters.AddWithValue("@created", created);
        command.Parameters.AddWithValue("@updated", updated);
        command.Parameters.AddWithValue("@isnew", isNew);
        command.ExecuteNonQuery();
    }

    /// <summary>Opens the record editor on this record and saves what it leaves.</summary>
    public void EditRecord()
    {
        using (MainForm3 form = new MainForm3())
        {
            form.SetCurrentRecord(this);
            form.ShowDialog();
        }
        // Save runs however the form was closed, so edits made through the setters are kept even
        // if the user cancels.
        Save();
        // Save has just gone through GetConnection, so the connection is open when it is closed
        // here.
        connection.Close();
        connection = null;
    }

    /// <summary>
    /// The entries of the record's list by their two keys joined with the separator the browser
    /// uses.
    /// </summary>
    public Dictionary<string, bool> GetMarkedKeys()
    {
        Dictionary<string, bool> keys = new Dictionary<string, bool>();
        foreach (DataRow row in DataHelper.GetTable("select * from entries", GetConnection()).Rows)
            keys[row[StringLookup.Get(-860826989)].ToString() + StringLookup.Get(-860825818) + row[StringLookup.Get(-860827006)].ToString()] = true;
        return keys;
    }

    private static DateTime Date(DataRow row, string column)
    {
        // Maps null to the empty date, so callers compare against one marker value instead of
        // DBNull.
        return row.IsNull(column) ? DataHelper.GetEmptyDate() : (DateTime)row[column];
    }
}
