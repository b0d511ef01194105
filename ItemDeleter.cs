using System;

/// <summary>The unlock step: empties the record's list.</summary>
internal sealed class ItemDeleter
{
    private readonly AppContext2 host;
    private readonly RowDuplicator record;

    public ItemDeleter(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
    }

    /// <summary>True when the list was emptied; otherwise says why.</summary>
    public bool DeleteEntries()
    {
        try
        {
            DataHelper.ExecuteScalar("delete from entries", record.GetConnection());
            return true;
        }
        catch (Exception ex)
        {
            host.ShowError(ex.Message);
            return false;
        }
    }
}
