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
    private DateTime received;
    private DateTime creator;
    private DateTime created;
    private DateTime updated;
    private bool isNew;

    public RowDuplicator(AppContext2 host, string catalog)
    {
        this.host = host;
        this.catalog = catalog;
        DataTable table = DataHelper.GetTable("select * from record", ase());
        if (table.Rows.Count == 0)
        {
            id = Guid.NewGuid();
            name = address = history = serial = operatorName = operatorFirm = string.Empty;
            received = creator = created = updated = DataHelper.mt();
            isNew = true;
            DataHelper.ExecuteScalar("insert into record (id) values (null)", ase());
            asr();
            return;
        }
        DataRow row = table.Rows[0];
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
        isNew = !row.IsNull("isnew") && (bool)row["isnew"];
    }

    /// <summary>The catalog database's connection, opened on first use.</summary>
    public SqlCeConnection ase()
    {
        if (connection == null)
        {
            connection = new SqlCeConnection("Data Source=" + Path.Combine(host.akk(), catalog + ".sdf"));
            connection.Open();
        }
        return connection;
    }

    public AppContext2 ru()
    {
        return host;
    }

    public string rx()
    {
        return name;
    }

    public void rx(string value)
    {
        name = value;
    }

    /// <summary>Sets the received date.</summary>
    public void rx(DateTime value)
    {
        received = value;
    }

    public string rz()
    {
        return address;
    }

    public void rz(string value)
    {
        address = value;
    }

    public string aso()
    {
        return history;
    }

    public void aso(string value)
    {
        history = value;
    }

    public string rv()
    {
        return serial;
    }

    public void rv(string value)
    {
        serial = value;
    }

    public string ry()
    {
        return operatorName;
    }

    public void ry(string value)
    {
        operatorName = value;
    }

    public void sa(string value)
    {
        operatorFirm = value;
    }

    public DateTime ask()
    {
        return received;
    }

    public DateTime asg()
    {
        return creator;
    }

    public DateTime rw()
    {
        return created;
    }

    public DateTime asq()
    {
        return updated;
    }

    /// <summary>The number of entries in the record's list.</summary>
    public long asn()
    {
        return Convert.ToInt64(DataHelper.ExecuteScalar("select count(*) from entries", ase()));
    }

    /// <summary>True while the record is new.</summary>
    public bool ash()
    {
        return isNew;
    }

    public void ru(bool value)
    {
        isNew = value;
    }

    public Guid asf()
    {
        return id;
    }

    public void ru(Guid value)
    {
        id = value;
    }

    /// <summary>Sets the last-modified time.</summary>
    public void ru(DateTime value)
    {
        updated = value;
    }

    /// <summary>Stamps the creation time, once.</summary>
    public void ast()
    {
        if (created == DataHelper.mt())
            created = DateTime.Now;
    }

    /// <summary>Writes the record to the database.</summary>
    public void asr()
    {
        SqlCeCommand command = ase().CreateCommand();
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
    public void ass()
    {
        using (MainForm3 form = new MainForm3())
        {
            form.SetCurrentRecord(this);
            form.ShowDialog();
        }
        asr();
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
        foreach (DataRow row in DataHelper.GetTable("select * from entries", ase()).Rows)
            keys[row[StringLookup.Get(-860826989)].ToString() + StringLookup.Get(-860825818) + row[StringLookup.Get(-860827006)].ToString()] = true;
        return keys;
    }

    private static DateTime Date(DataRow row, string column)
    {
        return row.IsNull(column) ? DataHelper.mt() : (DateTime)row[column];
    }
}
