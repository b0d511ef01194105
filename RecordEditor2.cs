using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

/// <summary>Where records are stored; the values match StorageSetupForm's combo indexes.</summary>
internal enum RecordMode
{
    New = 0,
    Edit = 1
}

/// <summary>
/// The model of StorageSetupForm: a new local database file with the catalog schema, or an
/// existing file that must hold that schema.
/// </summary>
internal sealed class RecordEditor2
{
    private readonly AppContext2 host;
    private RecordMode mode;
    private string sourceName;
    private string sourceDisplay;
    private string localFile;
    private string remoteFile;
    private string lastError;

    public RecordEditor2(AppContext2 host)
    {
        this.host = host;
    }

    public AppContext2 GetHost()
    {
        return host;
    }

    public RecordMode GetMode()
    {
        return mode;
    }

    public void SetMode(RecordMode value)
    {
        mode = value;
    }

    public string GetSourceName()
    {
        return sourceName;
    }

    public void SetSourceName(string value)
    {
        sourceName = value;
    }

    public string GetSourceDisplay()
    {
        return sourceDisplay;
    }

    public void SetSourceDisplay(string value)
    {
        sourceDisplay = value;
    }

    public string GetLocalFile()
    {
        return localFile;
    }

    public void SetLocalFile(string value)
    {
        localFile = value;
    }

    public void SetRemoteFile(string value)
    {
        remoteFile = value;
    }

    public string GetLastError()
    {
        return lastError;
    }

    /// <summary>Shows StorageSetupForm; true when it closes with OK.</summary>
    public bool ShowSetup()
    {
        using (StorageSetupForm form = new StorageSetupForm())
        {
            form.SetModel(this);
            return form.ShowDialog() == DialogResult.OK;
        }
    }

    /// <summary>
    /// Creates the local file anew with the schema; the user has already agreed to replace an
    /// existing one.
    /// </summary>
    public bool CreateLocalDatabase()
    {
        try
        {
            File.Delete(localFile);
            using (SqlCeEngine engine = new SqlCeEngine())
            {
                engine.LocalConnectionString = "Data Source=" + localFile;
                engine.CreateDatabase();
            }
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + localFile))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = SchemaScripts.GetCatalogSchema();
                DataHelper.ExecuteScript(command);
            }
            return true;
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
            return false;
        }
    }

    /// <summary>Opens the existing file and checks that it holds the catalog's record.</summary>
    public bool ConnectRemoteDatabase()
    {
        try
        {
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + remoteFile))
            {
                connection.Open();
                DataHelper.ExecuteScalar("select count(*) from record", connection);
            }
            return true;
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
            return false;
        }
    }
}
