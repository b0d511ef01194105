using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

/// <summary>Checks an item before the browser records it as an entry.</summary>
internal sealed class EntryValidator
{
    private readonly AppContext2 host;
    private readonly RowDuplicator record;
    private Guid groupId;
    private string errorMessage;

    public EntryValidator(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
    }

    /// <summary>True when the catalog holds the item; its group is then kept for GetGroupId.</summary>
    public bool CheckKey(Guid key)
    {
        SqlCeCommand command = record.GetConnection().CreateCommand();
        command.CommandText = "select [" + StringLookup.Get(-860836626) + "] from items where [" + StringLookup.Get(-860822655) + "] = @key";
        command.Parameters.AddWithValue("@key", key);
        object group = command.ExecuteScalar();
        if (group == null)
        {
            errorMessage = string.Format("El elemento {0} no está en el catálogo.", key);
            return false;
        }
        groupId = group is Guid ? (Guid)group : Guid.Empty;
        return true;
    }

    /// <summary>Asks the user to confirm the entry.</summary>
    public bool Confirm()
    {
        return host.ShowMessage("¿Registrar el elemento seleccionado?", host.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }

    public Guid GetGroupId()
    {
        return groupId;
    }

    public string GetErrorMessage()
    {
        return errorMessage;
    }
}
