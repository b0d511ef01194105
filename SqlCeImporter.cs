using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Class that contains method to load data from the older versions of the application.
/// </summary>
internal sealed class SqlCeImporter
{
	private AppContext2			context;                //       Application context holding the working folder and status output.
	private RowDuplicator		targetStore;            //       Main database manager.
	private string				sourceName;             //       Name of the database to be loaded.							This does NOT include the path to the xml file.
	private System.Data.DataSet	importedData;           //       Dataset that contains the reference database that was loaded and that we are importing the data from (in legacy xml format).
	private string				lastError;              //		   Error text.
	private SqlCeTransaction	transaction;            //       Transaction of the clearing and the inserts of an import.


	/// <summary>
	/// Constructor.
	/// </summary>
	/// 
	public SqlCeImporter(AppContext2 context, RowDuplicator store)
	{
        SetContext(context);
        SetTargetStore(store);
	}


    /// <summary>
    ///	Application context.
    /// </summary>
    /// 
    public AppContext2 GetContext()
    {
        return context;
    }
    public void SetContext(AppContext2 value)
    {
        this.context = value;
    }

    /// <summary>
    ///	Manager class for the primary database.
    /// </summary>
    /// 
    public RowDuplicator GetTargetStore()
    {
        return targetStore;
    }
    public void SetTargetStore(RowDuplicator value)
    {
        this.targetStore = value;
    }

    /// <summary>
    ///	Name of the source to be loaded.
    /// </summary>
    /// 
    public string GetSourceName()
    {
        return sourceName;
    }
    public void SetSourceName(string value)
    {
        this.sourceName = value;
    }


    /// <summary>
    ///	loaded reference database (legacy). 
    /// </summary>
    /// 
    public System.Data.DataSet GetImportedData()
    {
        return importedData;
    }
    public void SetImportedData(System.Data.DataSet value)
    {
        this.importedData = value;
    }

    public int GetExpectedVersion()
    {
        // Archives whose version field differs from this value are rejected in DownloadAndLoad.
        int		result = 1;

        return result;
    }

    public string GetLastError()
    {
        return lastError;
    }
    private void SetLastError(string value)
    {
        lastError = value;
    }


    public bool ShowConfirmation()
    {
        bool		result = false,
					confirmed;

        using (RestoreDialog dialog = new RestoreDialog())
        {
            // The dialog receives this importer so it can read the loaded data before confirming.
            dialog.Workspace = this;

            // Only OK confirms. Cancel, or closing the dialog, returns false.
            confirmed = dialog.ShowDialog() == DialogResult.OK;
        }

        if (confirmed)
            result = true;

        return result;
    }

    public bool ImportRecord()
    {
        bool				result = false;
        Guid				uniqueId;
        string				serialNumber;


        // This assumes DownloadAndLoad succeeded. It reads only the first row, and the cast throws
        // unless the field holds a Guid.
        uniqueId = (Guid)GetImportedData().Tables[StringLookup.Get(-860828031)].Rows[0][StringLookup.Get(-860827603)];
        serialNumber = GetImportedData().Tables[StringLookup.Get(-860828031)].Rows[0][StringLookup.Get(-860826049)].ToString();  //     reference serial number

        //   make sure we are not trying to load data from a wrong dbase, but only if the primary dbase was loaded from an existing file (and only load this file, not an xml representation)

        if (GetTargetStore().GetId() != Guid.Empty)
            if (GetTargetStore().GetId() != uniqueId)
            {
                SetLastError(StringLookup.Get(-860848083));

                return result;
            }

        // The clearing and the inserts run in one transaction: a false return or an error rolls
        // back the rows that were already cleared or inserted.
        using (transaction = GetTargetStore().GetConnection().BeginTransaction())
        {
            if (!ClearTables())
                return result;

            // The insert order differs from the order in ClearTables. Both lists must name the same
            // five tables so that every cleared table is refilled.
            if (!InsertTable(StringLookup.Get(-860844326)))
                return result;

            if (!InsertTable(StringLookup.Get(-860844343)))
                return result;

            if (!InsertTable(StringLookup.Get(-860844289)))
                return result;

            if (!InsertTable(StringLookup.Get(-860844302)))
                return result;

            if (!InsertTable(StringLookup.Get(-860844313)))
                return result;

            transaction.Commit();
        }

        //  finally, we change the id, serial no and the date saved.

        GetTargetStore().SetId(uniqueId);
        GetTargetStore().SetSerial(serialNumber);
        GetTargetStore().SetUpdated(DateTime.Now);        //       set the last modified field to now
        GetTargetStore().SetOperatorName(GetImportedData().Tables[StringLookup.Get(-860828031)].Rows[0][StringLookup.Get(-860823680)].ToString());   //  operator name
        GetTargetStore().SetOperatorFirm(GetImportedData().Tables[StringLookup.Get(-860828031)].Rows[0][StringLookup.Get(-860823607)].ToString());   //  operator firm

        GetTargetStore().Save();

        //    done

        result = true;

        return result;
    }

    public bool DownloadAndLoad()
    {
        bool				result = false;

        string				xmlPath = string.Concat(GetContext().GetWorkFolder(), StringLookup.Get(-860846792));              //        full path to temporary xml file.

        // A stale file is removed first so that the existence check after extraction proves this
        // archive produced the file.
        if (System.IO.File.Exists(xmlPath))
        {
            try
            {
                System.IO.File.Delete(xmlPath);
            }
            catch (Exception ex)
            {
                SetLastError(string.Concat(StringLookup.Get(-860844524), ex.Message));

                return result;
            }
        }

        ZipArchiver			archiver = new ZipArchiver(GetSourceName(), GetContext().GetWorkFolder());
        int					passwordSuffix = 1526;

        archiver.Password(string.Concat(StringLookup.Get(-860846974), passwordSuffix.ToString()));

        if (!archiver.Extract())
        {
            SetLastError(string.Concat(StringLookup.Get(-860844631), archiver.LastError()));
            
            return result;
        }

        // Extraction can succeed without producing the expected file. In that case the archive is
        // reported with the same message as a missing table.
        if (!System.IO.File.Exists(xmlPath))
        {
            SetLastError(string.Format(StringLookup.Get(-860844700), GetSourceName()));
            
            return result;
        }

        SetImportedData(new System.Data.DataSet());

        try
        {
            XmlReaderSettings	readerSettings = new XmlReaderSettings();

            // Any DTD makes reading fail, and with no resolver no external resource is fetched
            // while parsing.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;

            using (XmlReader reader = XmlReader.Create(xmlPath, readerSettings))
            {
                GetImportedData().ReadXml(reader);
            }
        }
        catch (Exception ex)
        {
            SetLastError(string.Format(StringLookup.Get(-860845184), GetSourceName(), ex.Message));
            
            // The temporary file is deleted on both the failure path and the success path, so it
            // does not outlive the import.
            System.IO.File.Delete(xmlPath);
            
            return result;
        }

        System.IO.File.Delete(xmlPath);


        //     check integrity of the data


        if (!GetImportedData().Tables.Contains(StringLookup.Get(-860828031)) || GetImportedData().Tables[StringLookup.Get(-860828031)].Rows.Count == 0)
        {
            SetLastError(string.Format(StringLookup.Get(-860844700), GetSourceName()));
            
            return result;
        }

        // The check above makes sure the table has a first row to read.
        if (GetImportedData().Tables[StringLookup.Get(-860828031)].Rows[0][StringLookup.Get(-860847024)].ToString() != StringLookup.Get(-860845350))
        {
            SetLastError(string.Format(StringLookup.Get(-860845373), GetSourceName()));	// not recognised format
            
            return result;
        }

        // The unboxing cast requires the stored value to be exactly Int32. Any other type throws
        // InvalidCastException.
        if (GetExpectedVersion() != (int)GetImportedData().Tables[StringLookup.Get(-860828031)].Rows[0][StringLookup.Get(-860847050)])
        {
            SetLastError(StringLookup.Get(-860845591));		// version condition for reject!

            return result;
        }

        //   success

        result = true;
        
        return result;
    }


    /// <summary>
    ///	Return true if successful.
    /// </summary>
    /// 
    private bool InsertTable(string tableName)
    {
        bool				result = false;
        DataTable			table;
        StringBuilder		sql;
        SqlCeCommand		command;
        int					nameIndex, 
							columnIndex;

        GetContext().ShowMessage(string.Format(StringLookup.Get(-860845876), tableName), false);

        Application.DoEvents();


        // A table that the data set lacks is reported like a missing table of the archive.
        table = GetImportedData().Tables[tableName];
        if (table == null)
        {
            SetLastError(string.Format(StringLookup.Get(-860844700), GetSourceName()));

            return result;
        }
        sql = new StringBuilder();

        sql.Append(string.Format(StringLookup.Get(-860846037), tableName));

        for (nameIndex = 0; nameIndex < table.Columns.Count; nameIndex++)
        {
            if (nameIndex != 0)
                sql.Append(StringLookup.Get(-860846003));

            // Column names come from the imported file, so they are bracket-quoted. Values go in
            // only as parameters.
            sql.Append(QuoteIdentifier(table.Columns[nameIndex].ColumnName));
        }

        sql.Append(StringLookup.Get(-860846012));

        for (columnIndex = 0; columnIndex < table.Columns.Count; columnIndex++)
        {
            if (columnIndex != 0)
                sql.Append(StringLookup.Get(-860846003));

            // Parameter names are built from the column position. For three columns this gives p0,
            // p1 and p2 after the prefix. The loop below must build the same names in the same
            // order.
            sql.Append(StringLookup.Get(-860845961) + "p" + columnIndex.ToString());
        }

        sql.Append(')');

        int					rowCount = 0;		// to report progress every 50 records!

        foreach (DataRow			row in table.Rows)
        {
            // A new command is created for each row, in the import's transaction. The SQL text stays
            // the same, and only the parameter values change.
            using (command = GetTargetStore().GetConnection().CreateCommand())
            {
                command.Transaction = transaction;

                command.CommandText = sql.ToString();

                for (columnIndex = 0; columnIndex < table.Columns.Count; columnIndex++)
                    command.Parameters.AddWithValue(StringLookup.Get(-860845961) + "p" + columnIndex.ToString(), row[table.Columns[columnIndex].ColumnName]);

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    SetLastError(string.Format(StringLookup.Get(-860845969), tableName, ex.Message));

                    return result;
                }
            }

            rowCount++;

            // Progress is reported after rows 50, 100, 150 and so on. A table with fewer than 50
            // rows reports only the starting message.
            if (rowCount % 50 == 0)
            {
                GetContext().ShowMessage(string.Format(StringLookup.Get(-860842036), tableName, rowCount.ToString()), false);

                // DoEvents lets the form repaint during long inserts. UI events can also run while
                // the import is in progress.
                Application.DoEvents();
            }
        }


        //      done

        result = true;
        
        return result;
    }

    private static string QuoteIdentifier(string name)
    {
        // A closing bracket inside a name is doubled, so "a]b" becomes "[a]]b]".
        return "[" + name.Replace("]", "]]") + "]";
    }

    private bool ClearTables()
    {
        bool				result = false;
        List<string>		tableNames = new List<string>();
        SqlCeCommand		command;

        //    here is the list of tables that may have been created anew in the reference dbase originating from an older version.
        //    This will overwrite an empty list created at database initialisation in case our primary dbase originated from an old version.

        tableNames.Add(StringLookup.Get(-860844326));
        tableNames.Add(StringLookup.Get(-860844343));
        tableNames.Add(StringLookup.Get(-860844302));
        tableNames.Add(StringLookup.Get(-860844313));
        tableNames.Add(StringLookup.Get(-860844289));

        foreach (string				tableName in tableNames)
        {
            using (command = GetTargetStore().GetConnection().CreateCommand())
            {
                command.Transaction = transaction;

                command.CommandText = string.Format(StringLookup.Get(-860842009), tableName);
            
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    SetLastError(string.Format(StringLookup.Get(-860842225), ex.Message));

                    return result;
                }
            }
        }


        result = true;

        return result;
    }

}
