using System;
using System.Data.SqlServerCe;

internal sealed class SettingsStore {
    private AppContext2 context;
    private SqlCeConnection connection;

    public SettingsStore(AppContext2 appContext, SqlCeConnection sqlConnection) {
        Context(appContext);
        Connection(sqlConnection);
    }

    public AppContext2 Context() {
        return context;
    }

    public void Context(AppContext2 value) {
        context = value;
    }

    public SqlCeConnection Connection() {
        return connection;
    }

    public void Connection(SqlCeConnection value) {
        connection = value;
    }

    // Summary:
    //     Returns a setting from the local db.
    //
    // Parameters:
    //   item:
    //     The setting to return.
    //
    // Returns:
    //     The setting, or the default value when it is not set.
    public bool GetSetting(string userId, string item, bool defaultValue) {
        string value = GetSetting(userId, item, string.Empty);
        if (string.IsNullOrEmpty(value)) {
            return defaultValue;
        }
        // A stored value other than "True"/"False" throws FormatException instead of falling back
        // to the default.
        return Convert.ToBoolean(value);
    }

    public Guid GetSetting(string userId, string item, Guid defaultValue) {
        string value = GetSetting(userId, item, string.Empty);
        if (string.IsNullOrEmpty(value)) {
            return defaultValue;
        }
        // A malformed stored value throws FormatException.
        return new Guid(value);
    }

    public int GetSetting(string userId, string item, int defaultValue) {
        string value = GetSetting(userId, item, string.Empty);
        if (string.IsNullOrEmpty(value)) {
            return defaultValue;
        }
        // Non-numeric text throws FormatException, and values outside the int range throw
        // OverflowException.
        return Convert.ToInt32(value);
    }

    // Summary:
    //     Returns a string value from the configuration table in the local database.
    //
    // Parameters:
    //   userId:
    //     The user for this configuration value.
    //
    //   item:
    //     The configuration setting to fetch.
    //
    // Returns:
    //     The configuration value from the local database.
    public string GetSetting(string userId, string item, string defaultValue) {
        // A setting is keyed by the user and item pair, and single quotes are doubled by Quote
        // before they go into the literal.
        object value = DataHelper.ExecuteScalar("select Value from usersettings where user_ID = '" + Quote(userId) + "' and item = '" + Quote(item) + "'", Connection());
        // Only a null result falls back to the default.
        if (value == null) {
            return defaultValue;
        }
        return value.ToString();
    }

    // Summary:
    //     Sets a value in the local database settings table.
    //
    // Parameters:
    //   userId:
    //     The specific user id of the setting to apply.
    //
    //   item:
    //     The setting name to apply.
    //
    //   value:
    //     The value to be applied for the specific setting.
    public void SetSetting(string userId, string item, bool value) {
        // Stored as "True" or "False", which Convert.ToBoolean reads back.
        SetSetting(userId, item, Convert.ToString(value));
    }

    public void SetSetting(string userId, string item, Guid value) {
        SetSetting(userId, item, value.ToString());
    }

    public void SetSetting(string userId, string item, int value) {
        SetSetting(userId, item, Convert.ToString(value));
    }

    public void SetSetting(string userId, string item, string value) {
        // Looks up the row first to decide between insert and update, so each user and item pair
        // keeps a single row.
        object existingId = DataHelper.ExecuteScalar("select ID from usersettings where user_ID = '" + Quote(userId) + "' and item = '" + Quote(item) + "'", Connection());
        // The fresh id is used only when no row exists yet.
        Guid id = Guid.NewGuid();
        using (SqlCeCommand command = Connection().CreateCommand()) {
            command.Parameters.Clear();
            if (existingId == null) {
                command.CommandText = "insert into usersettings ([ID], [user_ID], [item], [Value]) values (@ggfc741a1c@, @ggc2ee01d3@, @ggde7006fdo@, @ggaab6d0ff@)";
                command.Parameters.AddWithValue("@ggfc741a1c@", id);
                command.Parameters.AddWithValue("@ggc2ee01d3@", userId);
                command.Parameters.AddWithValue("@ggde7006fdo@", item);
                command.Parameters.AddWithValue("@ggaab6d0ff@", value);
            } else {
                // The ID column must hold a Guid, or this cast throws InvalidCastException.
                id = (Guid)existingId;
                command.CommandText = "update usersettings set [Value] = @ggaab6d0ff@ where [ID] = @ggfc741a1c@";
                command.Parameters.AddWithValue("@ggaab6d0ff@", value);
                command.Parameters.AddWithValue("@ggfc741a1c@", id);
            }
            command.ExecuteNonQuery();
        }
    }

    // Escapes a value for use inside a quoted SQL literal
    private static string Quote(string value) {
        // A null value stays null, and every single quote becomes two, e.g. "O'Neil" becomes
        // "O''Neil".
        return value == null ? null : value.Replace("'", "''");
    }
}
