/*
 * Loads one row of the entries table by its PCId and shows its columns to SaleEditorForm as
 * display text or amounts, writing back only the point discount. Edit caches the row and the
 * starting discount before handing itself to the form, so every column getter is valid only after
 * Edit has loaded a row. All commands run on the connection owned by the record's RowDuplicator.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

/// <summary>
/// One entry of the record's list as the sale editor (SaleEditorForm) shows it; only the point
/// discount is edited.
/// </summary>
internal sealed class RecordEditor
{
    private readonly AppContext2 host;
    private readonly RowDuplicator record;
    /// <summary>
    /// The row cached by Edit; every column getter reads from it, and it stays null until Edit
    /// runs.
    /// </summary>
    private DataRow entry;
    private decimal pointDiscount;
    /// <summary>
    /// Set only when Delete fails, so GetError returns null until a delete has failed.
    /// </summary>
    private string error;

    public RecordEditor(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
    }

    /// <summary>Shows the entry in the sale editor and saves its point discount on OK.</summary>
    public bool Edit(Guid id)
    {
        // The id must match an entry, because Rows[0] on an empty result throws before the form
        // opens.
        entry = DataHelper.GetTable(Command("select * from entries where PCId = @id", id)).Rows[0];
        // Seeds the editable value from the stored column; a database null starts it at 0.
        pointDiscount = Amount(-860820146);
        using (SaleEditorForm form = new SaleEditorForm())
        {
            form.SetOrder(this);
            // Cancel or closing returns false before any write, so the stored discount is left as
            // it was.
            if (form.ShowDialog() != DialogResult.OK)
                return false;
        }
        // A parameter can't name a column, so the column name is joined into the SQL text; only
        // the value and the id go in as parameters.
        SqlCeCommand command = Command("update entries set [" + StringLookup.Get(-860820146) + "] = @value where PCId = @id", id);
        command.Parameters.AddWithValue("@value", pointDiscount);
        command.ExecuteNonQuery();
        return true;
    }

    /// <summary>Deletes the entry; false, with the reason in GetError(), when it can't.</summary>
    public bool Delete(Guid id)
    {
        try
        {
            Command("delete from entries where PCId = @id", id).ExecuteNonQuery();
            return true;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return false;
        }
    }

    public string GetError()
    {
        return error;
    }

    public AppContext2 GetHost()
    {
        return host;
    }

    public void SetPointDiscount(decimal value)
    {
        pointDiscount = value;
    }

    /// <summary>The point discount.</summary>
    public decimal GetPointDiscount()
    {
        return pointDiscount;
    }

    /// <summary>The highest point discount allowed.</summary>
    public decimal GetMaxPointDiscount()
    {
        return host.GetSettings().GetMaxPointDiscount();
    }

    public string GetMaxDiscountPercent()
    {
        return GetMaxPointDiscount().ToString("0.##");
    }

    public string GetUpc()
    {
        return Text(-860820100);
    }

    public string GetDmrPoints()
    {
        return Text(-860820346);
    }

    public string GetZPoints()
    {
        return Text(-860820300);
    }

    public string GetYPoints()
    {
        return Text(-860820306);
    }

    public string GetAvgPurchase()
    {
        return Text(-860820260);
    }

    public int GetLastTicket()
    {
        // A null ticket reads as 0 instead of failing the cast.
        return entry.IsNull(StringLookup.Get(-860820109)) ? 0 : (int)entry[StringLookup.Get(-860820109)];
    }

    public decimal GetTarm()
    {
        return Amount(-860820269);
    }

    public decimal GetYarm()
    {
        return Amount(-860820228);
    }

    public string GetLastSource()
    {
        return Text(-860820125);
    }

    /// <summary>The operator who recorded the entry.</summary>
    public string GetOperatorName()
    {
        return Text(-860826071);
    }

    private SqlCeCommand Command(string sql, Guid id)
    {
        SqlCeCommand command = record.GetConnection().CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("@id", id);
        return command;
    }

    private string Text(int column)
    {
        // DBNull's ToString gives an empty string, so a null column shows as a blank field.
        return entry[StringLookup.Get(column)].ToString();
    }

    private decimal Amount(int column)
    {
        // Convert.ToDecimal accepts any numeric column type, and a null reads as 0m.
        return entry.IsNull(StringLookup.Get(column)) ? 0m : Convert.ToDecimal(entry[StringLookup.Get(column)]);
    }
}
