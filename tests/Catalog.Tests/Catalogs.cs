using System.IO;
using System.Windows.Forms;

/// <summary>Catalogs made through the program's own classes, and the main window over them.</summary>
internal static class Catalogs
{
    /// <summary>A catalog's database (with the schema) and its profile in the data folder.</summary>
    public static void Make(AppContext2 host, string name, string displayName, bool current = false)
    {
        RecordEditor2 storage = new RecordEditor2(host);
        storage.SetLocalFile(Path.Combine(host.GetDataFolder(), name + ".sdf"));
        if (!storage.CreateLocalDatabase()) throw new IOException(storage.GetLastError());
        ConnectionSettings profile = new ConnectionSettings(host, name);
        profile.SetDisplayName(displayName);
        profile.SetIsLocked(current);
        profile.SaveToXml();
    }

    /// <summary>The main window started on the host, and the catalog list it embeds.</summary>
    public static MainForm2 Start(AppContext2 host)
    {
        MainForm main = new MainForm(host);
        main.Show();
        Application.DoEvents();
        return (MainForm2)((Panel)Ui.Field(main, "contentPanel")).Controls[0];
    }

    /// <summary>The next ConnectionDialog is answered with the text and OK.</summary>
    public static void Answer(string text)
    {
        Ui.Answer<ConnectionDialog>(dialog =>
        {
            ((TextBox)Ui.Field(dialog, "answerTextBox")).Text = text;
            ((Button)Ui.Field(dialog, "okButton")).PerformClick();
        });
    }

    public static void Click(Form form, string button)
    {
        ((ToolStripItem)Ui.Field(form, button)).PerformClick();
    }
}

/// <summary>Test data in a catalog's database: item groups, items and entries of the record's list.</summary>
internal static class Data
{
    public static readonly System.Guid North = System.Guid.NewGuid(), South = System.Guid.NewGuid();

    /// <summary>A catalog that is no longer new, with two groups: North holds two items, South one.</summary>
    public static RowDuplicator Record(AppContext2 host, bool isNew = false)
    {
        Catalogs.Make(host, "Norte", "Catálogo norte");
        RowDuplicator record = new RowDuplicator(host, "Norte");
        record.SetIsNew(isNew);
        record.SetOperatorName("Operador");
        record.Save();
        Sql(record, "insert into itemgroups values (@p0, 'Norte'), (@p1, 'Sur')", North, South);
        Item(record, North, "Tornillo", "T-1", 4.5m);
        Item(record, North, "Tuerca", "T-2", 1.25m);
        Item(record, South, "Arandela", "A-1", 0.5m);
        return record;
    }

    public static System.Guid Item(RowDuplicator record, System.Guid group, string name, string code, decimal amount)
    {
        System.Guid key = System.Guid.NewGuid();
        Sql(record, "insert into items values (@p0, @p1, @p2, @p3, 1, 2, 3, @p4, @p5, 'e', 'f', 'g', 'h', 1.5, @p6)", key, group, System.Guid.NewGuid(), System.Guid.NewGuid(), code, name, amount);
        return key;
    }

    /// <summary>Copies an item into the record's list, as the browser's entry handler would.</summary>
    public static System.Guid Entry(RowDuplicator record, string name)
    {
        System.Guid key = System.Guid.NewGuid();
        Sql(record, "insert into entries (PCId, [" + StringLookup.Get(-860820125) + "], [" + StringLookup.Get(-860820109) + "], [" + StringLookup.Get(-860820228) + "]) values (@p0, @p1, 7, 2.5)", key, name);
        return key;
    }

    public static object Sql(RowDuplicator record, string sql, params object[] values)
    {
        System.Data.SqlServerCe.SqlCeCommand command = record.GetConnection().CreateCommand();
        command.CommandText = sql;
        for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
        return command.ExecuteScalar();
    }
}
