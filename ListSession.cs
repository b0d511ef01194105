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

    public AppContext2 aga()
    {
        return host;
    }

    /// <summary>A read-only list hides edit, delete and insert.</summary>
    public void aga(bool value)
    {
        readOnly = value;
    }

    public bool avv()
    {
        return readOnly;
    }

    public BindingSource avt()
    {
        if (entries == null)
        {
            DataTable table = DataHelper.GetTable("select * from entries", record.ase());
            // A deleted entry is already gone from the database, so the list lets go of it at once.
            table.RowDeleted += (sender, e) => e.Row.AcceptChanges();
            entries = new BindingSource(table, null);
        }
        return entries;
    }

    public RowDuplicator avu()
    {
        return record;
    }

    public int avw()
    {
        return avt().Count;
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
