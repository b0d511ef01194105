using System;
using System.Data.Common;
using System.IO;
using System.Data.SqlServerCe;

/// <summary>
/// Creates a new catalog: gets its base name, lets the user confirm its settings, then creates an
/// empty .sdf database with the catalog schema. On any failure it returns false and leaves the
/// reason in GetErrorMessage.
/// </summary>
internal sealed class DatabaseBuilder
{
    private AppContext2 _host;
    private string _databasePath;
    private string _errorMessage;
    //Constructors

    //'''<summary>
    //'''Método para construir objetos de la clase DatabaseBuilder
    //'''</summary>
    //'''<param name="host">Información de profile</param>
    public DatabaseBuilder(AppContext2 host)
    {
        this.SetHost(host);
    }

    //Properties

    public AppContext2 GetHost()
    {
        return _host;
    }

    public void SetHost(AppContext2 host)
    {
        _host = host;
    }

    public string GetDatabasePath()
    {
        return _databasePath;
    }

    public void SetDatabasePath(string databasePath)
    {
        _databasePath = databasePath;
    }

    public string GetErrorMessage()
    {
        return _errorMessage;
    }

    private void SetErrorMessage(string errorMessage)
    {
        _errorMessage = errorMessage;
    }

    //Methods

    /// <summary>
    /// Método para crear un catálogo PCIM
    /// </summary>
    /// <returns>Verdadero si todo va bien</returns>
    public bool Build()
    {
        string defaultPCIM = string.Empty;
        string error = string.Empty;
        // DataHelper.GetNewCatalogName gives either the new base name, which is kept as the
        // database path, or an error text that becomes the error message.
        if (!DataHelper.GetNewCatalogName(this.GetHost().GetDataFolder(), out defaultPCIM, out error))
        {
            this.SetErrorMessage(error);
            return false;
        }

        this.SetDatabasePath(defaultPCIM);
        var lcDownload = new ConnectionSettings(this.GetHost(), this.GetDatabasePath());
        lcDownload.SetTitle("http://www.catalog-server.example");
        // ConfirmEdit is false whenever the settings dialog is not accepted with OK, and then no
        // database is created.
        if (!lcDownload.ConfirmEdit())
        {
            this.SetErrorMessage("No se pudo acceder al servidor o el archivo no existe. Revise su conexión");
            return false;
        }

        // ClearStatus runs on both the success and the failure path below, so it always follows
        // this ShowMessage call unless an exception escapes.
        this.GetHost().ShowMessage("nombrePCIMActivo", false);
        if (!this.CreateDatabase())
        {
            this.GetHost().ClearStatus();
            // File.Delete does nothing if the file is absent, but throws if its folder does not
            // exist.
            File.Delete(lcDownload.BuildFilePath());
            return false;
        }

        this.GetHost().ClearStatus();
        return true;
    }

    private bool CreateDatabase()
    {
        // With GetDataFolder() returning C:\Data and base name Cat1, this gives C:\Data\Cat1.sdf.
        string lcDataSource = string.Format(@"{0}\{1}.sdf", this.GetHost().GetDataFolder(), this.GetDatabasePath());
        SqlCeConnection lcConnection;
        string lcConnectionString;
        SqlCeEngine lcEngine;
        SqlCeCommand lcCommand;
        // An older file with the same name is removed first, because SqlCeEngine.CreateDatabase
        // throws if the file already exists.
        if (File.Exists(lcDataSource))
        {
            try
            {
                File.Delete(lcDataSource);
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex.Message);
                return false;
            }
        }

        // Max Database Size is in megabytes, so this database is capped at 256 MB.
        lcConnectionString = string.Format("Data Source={0};Max Database Size=256;persist security info=False;", lcDataSource);
        try
        {
            using (lcEngine = new SqlCeEngine())
            {
                lcEngine.LocalConnectionString = lcConnectionString;
                lcEngine.CreateDatabase();
            }
        }
        catch (Exception ex)
        {
            this.SetErrorMessage(ex.Message);
            return false;
        }

        lcConnection = new SqlCeConnection(lcConnectionString);
        try
        {
            lcConnection.Open();
        }
        catch (Exception ex)
        {
            this.SetErrorMessage("No se pudo abrir la conexión de la base de datos." + ex.Message);
            return false;
        }

        try
        {
            lcCommand = lcConnection.CreateCommand();
            // The schema script comes from SchemaScripts.GetCatalogSchema and runs on the open connection.
            lcCommand.CommandText = SchemaScripts.GetCatalogSchema();
            DataHelper.ExecuteScript(lcCommand);
        }
        catch (Exception ex)
        {
            this.SetErrorMessage("No se pudo crear la tabla de catálogos. Error:" + ex.Message);
            lcConnection.Close();
            return false;
        }

        lcConnection.Close();
        return true;
    }
}
