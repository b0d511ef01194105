using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

/// <summary>
/// Creates items with a query the user writes in SearchForm. The last query run is kept per user.
/// </summary>
internal sealed class RecordCreator
{
    private readonly AppContext2 host;
    private readonly RowDuplicator record;
    private readonly SettingsStore userSettings;
    private string sql;
    private string errorMessage;

    public RecordCreator(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
        userSettings = new SettingsStore(host, record.GetConnection());
        sql = userSettings.GetSetting(Environment.UserName, "createQuery", string.Empty);
    }

    /// <summary>Shows the query in SearchForm and runs it when the form closes with OK.</summary>
    public void Run()
    {
        using (SearchForm form = new SearchForm())
        {
            form.Session(this);
            if (form.ShowDialog() != DialogResult.OK)
                return;
        }
        try
        {
            Command().ExecuteNonQuery();
            userSettings.SetSetting(Environment.UserName, "createQuery", sql);
        }
        catch (Exception ex)
        {
            host.ShowError(ex.Message);
        }
    }

    public RecordCreator Query()
    {
        return this;
    }

    public AppContext2 Messages()
    {
        return host;
    }

    public string GetSql()
    {
        return sql;
    }

    public void SetSql(string value)
    {
        sql = value;
    }

    /// <summary>True when the query is not empty and the database compiles it.</summary>
    public bool Validate()
    {
        try
        {
            if (string.IsNullOrEmpty(sql.Trim()))
                throw new ArgumentException("La consulta está vacía.");
            Command().Prepare();
            return true;
        }
        catch (Exception ex)
        {
            errorMessage = ex.Message;
            return false;
        }
    }

    public string ErrorMessage()
    {
        return errorMessage;
    }

    private SqlCeCommand Command()
    {
        SqlCeCommand command = record.GetConnection().CreateCommand();
        command.CommandText = sql;
        return command;
    }
}
