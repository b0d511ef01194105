using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

internal static class DataHelper
{
    /// <summary>The first column of the first row, or null when there is no row.</summary>
    public static object ExecuteScalar(string sql, SqlCeConnection connection)
    {
        SqlCeCommand command = connection.CreateCommand();
        command.CommandText = sql;
        return command.ExecuteScalar();
    }

    /// <summary>The rows of a query as a table.</summary>
    public static DataTable GetTable(string sql, SqlCeConnection connection)
    {
        SqlCeCommand command = connection.CreateCommand();
        command.CommandText = sql;
        return GetTable(command);
    }

    public static DataTable GetTable(SqlCeCommand command)
    {
        DataTable table = new DataTable();
        using (IDataReader reader = command.ExecuteReader())
        {
            table.Load(reader);
        }
        return table;
    }

    /// <summary>
    /// Applies a layout written by GetColumnLayout: the order, width and visibility of each
    /// column it names. Columns it does not name keep theirs.
    /// </summary>
    public static void ApplyColumnLayout(DataGridView grid, string layout)
    {
        foreach (string entry in (layout ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] part = entry.Split(',');
            DataGridViewColumn column = grid.Columns[part[0]];
            if (column == null)
                continue;
            column.DisplayIndex = Math.Min(int.Parse(part[1], CultureInfo.InvariantCulture), grid.Columns.Count - 1);
            column.Width = int.Parse(part[2], CultureInfo.InvariantCulture);
            column.Visible = bool.Parse(part[3]);
        }
    }

    /// <summary>Each column as name,display index,width,visible; columns end with ';'.</summary>
    public static string GetColumnLayout(DataGridView grid)
    {
        StringBuilder layout = new StringBuilder();
        foreach (DataGridViewColumn column in grid.Columns)
            layout.AppendFormat(CultureInfo.InvariantCulture, "{0},{1},{2},{3};", column.Name, column.DisplayIndex, column.Width, column.Visible);
        return layout.ToString();
    }

    /// <summary>Moves to the row whose column holds the key; false when no row does.</summary>
    public static bool SelectRow(BindingSource rows, string column, Guid key)
    {
        int position = rows.Find(column, key);
        if (position < 0)
            return false;
        rows.Position = position;
        return true;
    }

    /// <summary>The empty date: a date field that was never set.</summary>
    public static DateTime GetEmptyDate()
    {
        return DateTime.MinValue;
    }

    public static string FormatDate(DateTime value)
    {
        return value.ToString("g", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// A catalog name not yet used in the folder (Catalogo1, Catalogo2 ...), or false with the
    /// reason.
    /// </summary>
    public static bool GetNewCatalogName(string folder, out string name, out string error)
    {
        name = string.Empty;
        error = string.Empty;
        if (!Directory.Exists(folder))
        {
            error = string.Format("La carpeta {0} no existe.", folder);
            return false;
        }
        int number = 1;
        while (File.Exists(Path.Combine(folder, "Catalogo" + number + ".sdf")) || File.Exists(Path.Combine(folder, "Catalogo" + number + "." + ConnectionSettings.GetFileExtension())))
            number++;
        name = "Catalogo" + number;
        return true;
    }

    /// <summary>
    /// Runs the script held in the command's text on the command's connection, one statement at
    /// a time, as SQL Server Compact takes them.
    /// </summary>
    public static void ExecuteScript(SqlCeCommand command)
    {
        foreach (string statement in command.CommandText.Split(';'))
        {
            if (statement.Trim().Length == 0)
                continue;
            command.CommandText = statement;
            command.ExecuteNonQuery();
        }
    }
}
