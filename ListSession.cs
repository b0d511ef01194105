using System.Data;
using System.Windows.Forms;

/// <summary>The record's list (its entries), shown in RecordListForm.</summary>
internal sealed class ListSession
{
    private readonly AppContext2 host;
    private readonly RowDuplicator record;
    private bool readOnly;
    private BindingSource entries;

    public ListSession(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
    }

    public AppContext2 GetHost()
    {
        return host;
    }

    /// <summary>A read-only list hides edit, delete and insert.</summary>
    public void SetReadOnly(bool value)
    {
        readOnly = value;
    }

    public bool IsReadOnly()
    {
        return readOnly;
    }

    public BindingSource GetEntries()
    {
        if (entries == null)
        {
            DataTable table = DataHelper.GetTable("select * from entries", record.GetConnection());
            // A deleted entry is already gone from the database, so the list lets go of it at once.
            table.RowDeleted += (sender, e) => e.Row.AcceptChanges();
            entries = new BindingSource(table, null);
        }
        return entries;
    }

    public RowDuplicator GetRecord()
    {
        return record;
    }

    public int GetEntryCount()
    {
        return GetEntries().Count;
    }

    public void Run()
    {
        using (RecordListForm form = new RecordListForm())
        {
            form.Session(this);
            form.ShowDialog();
        }
    }
}
