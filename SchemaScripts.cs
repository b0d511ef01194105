/// <summary>
/// The catalog database's schema. Columns that the forms read under hidden names are named
/// through StringLookup.Get, as the forms read them.
/// </summary>
internal static class SchemaScripts
{
    /// <summary>The columns of an item, which an entry in the record's list copies.</summary>
    private static readonly string ItemColumns =
        Column(-860836626, "uniqueidentifier") + Column(-860826989, "uniqueidentifier") + Column(-860827006, "uniqueidentifier") +
        Column(-860820179, "int") + Column(-860820129, "int") + Column(-860820109, "int") +
        Column(-860820100, "nvarchar(50)") + Column(-860820125, "nvarchar(255)") + Column(-860820346, "nvarchar(100)") +
        Column(-860820300, "nvarchar(100)") + Column(-860820306, "nvarchar(100)") + Column(-860820260, "nvarchar(100)") +
        Column(-860820269, "numeric(18,2)") + Column(-860820228, "numeric(18,2)");

    public static string GetCatalogSchema()
    {
        return "create table record (id uniqueidentifier, name nvarchar(50), address nvarchar(50), history ntext, serial nvarchar(255), " +
            "operatorname nvarchar(100), operatorfirm nvarchar(100), received datetime, creator datetime, created datetime, updated datetime, isnew bit);" +
            "create table usersettings (ID uniqueidentifier primary key, user_ID nvarchar(100), item nvarchar(100), Value ntext);" +
            "create table itemgroups (" + Column(-860822655, "uniqueidentifier primary key") + "[" + StringLookup.Get(-860842969) + "] nvarchar(100));" +
            "create table items (" + Column(-860822655, "uniqueidentifier primary key") + ItemColumns.TrimEnd(',', ' ') + ");" +
            "create table entries (PCId uniqueidentifier primary key, " + ItemColumns + Column(-860820146, "numeric(18,2) default 0") +
            Column(-860826071, "nvarchar(100)") + "[" + StringLookup.Get(-860820329) + "] datetime);";
    }

    private static string Column(int id, string type)
    {
        return "[" + StringLookup.Get(id) + "] " + type + ", ";
    }
}
