using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace FallenTitan
{
    /// <summary>
    /// 本地配置表: the game's local tables in the SQLite file game.db under the data folder. When the
    /// file is missing, open makes it from the SQL text game.sql (the schema and the rows the game
    /// needs), which ships in the assembly or beside the file.
    /// </summary>
    public class LocalConifg
    {
        private static LocalConifg m_instance = null;

        private SqliteConnection m_connection = null;

        private string m_db_name = null;

        public static LocalConifg getInstance()
        {
            if (m_instance == null)
            {
                m_instance = new LocalConifg();
            }
            return m_instance;
        }

        /// <summary>
        /// Full path of a local table file: in the folder the game's files are kept in (where the
        /// update check puts them).
        /// </summary>
        public static string GetDbPath(string db_name)
        {
            return Path.GetFullPath(Path.Combine(ZalveFen.GTResourceManager.GetSavePath(), db_name));
        }

        /// <summary>
        /// Opens the named database (kept open; opening it again costs nothing).
        /// </summary>
        public bool open(string db_name)
        {
            if (m_connection != null && m_db_name == db_name)
            {
                return true;
            }
            close();
            string path = GetDbPath(db_name);
            try
            {
                if (!File.Exists(path) && !Create(path))
                {
                    return false;
                }
                SqliteConnection connection = new SqliteConnection("Data Source=" + path);
                connection.Open();
                m_connection = connection;
                m_db_name = db_name;
                return true;
            }
            catch (Exception e)
            {
                Helper.LogError("LocalConifg open " + path + " failed: " + e.Message);
                return false;
            }
        }

        private void close()
        {
            if (m_connection != null)
            {
                m_connection.Dispose();
                m_connection = null;
                m_db_name = null;
            }
        }

        /// <summary>
        /// Makes the database file from its SQL text; a failed run leaves no file.
        /// </summary>
        private static bool Create(string path)
        {
            string sql = ReadCreateSql(Path.GetFileNameWithoutExtension(path) + ".sql", Path.ChangeExtension(path, ".sql"));
            if (sql == null)
            {
                Helper.LogError("LocalConifg: no " + path + " and no SQL text to make it");
                return false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            try
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
                {
                    connection.Open();
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                SqliteConnection.ClearAllPools();
                Helper.Log("LocalConifg: made " + path);
                return true;
            }
            catch (Exception e)
            {
                SqliteConnection.ClearAllPools();
                File.Delete(path);
                Helper.LogError("LocalConifg: making " + path + " failed: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// The SQL text: the resource of that name in this assembly, else the file beside the database.
        /// </summary>
        private static string ReadCreateSql(string resource_name, string file_path)
        {
            Assembly assembly = typeof(LocalConifg).Assembly;
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (name == resource_name || name.EndsWith("." + resource_name))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(name))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            if (File.Exists(file_path))
            {
                return File.ReadAllText(file_path);
            }
            return null;
        }

        /// <summary>
        /// Runs a query; the rows are read through local_item. False (and no item) when the query
        /// fails.
        /// </summary>
        public bool getLocalItem(string sql, out localItem local_item)
        {
            return Query(sql, null, out local_item);
        }

        /// <summary>
        /// The row of table with that id.
        /// </summary>
        public bool getLocalItem(string table, uint id, out localItem local_item)
        {
            return Query("select * from " + table + " where id = $id", (long)id, out local_item);
        }

        public bool getLocalItem(string table, int id, out localItem local_item)
        {
            return Query("select * from " + table + " where id = $id", (long)id, out local_item);
        }

        /// <summary>
        /// The rows of table whose column holds that value.
        /// </summary>
        public bool getLocalItem(string table, uint value, string column, out localItem local_item)
        {
            return Query("select * from " + table + " where " + column + " = $id", (long)value, out local_item);
        }

        private bool Query(string sql, object id, out localItem local_item)
        {
            local_item = null;
            if (m_connection == null && !open("game.db"))
            {
                return false;
            }
            SqliteCommand command = m_connection.CreateCommand();
            command.CommandText = sql;
            if (id != null)
            {
                command.Parameters.AddWithValue("$id", id);
            }
            try
            {
                local_item = new localItem(command, command.ExecuteReader());
                return true;
            }
            catch (SqliteException e)
            {
                command.Dispose();
                Helper.LogError("LocalConifg query failed: " + sql + " : " + e.Message);
                return false;
            }
        }
    }
}

/// <summary>
/// The rows of one local table query: read() steps to the next row, the getters read the current
/// one. A value that is missing, NULL or does not convert gives the default passed in.
/// </summary>
public class localItem
{
    private SqliteCommand m_command;
    private SqliteDataReader m_reader;

    public localItem(SqliteCommand command, SqliteDataReader reader)
    {
        m_command = command;
        m_reader = reader;
    }

    public int ColumnCount
    {
        get { return m_reader == null ? 0 : m_reader.FieldCount; }
    }

    public bool read()
    {
        return m_reader != null && !m_reader.IsClosed && m_reader.Read();
    }

    public bool hasRows()
    {
        return m_reader != null && !m_reader.IsClosed && m_reader.HasRows;
    }

    public void close()
    {
        if (m_reader != null)
        {
            m_reader.Dispose();
            m_reader = null;
        }
        if (m_command != null)
        {
            m_command.Dispose();
            m_command = null;
        }
    }

    public string getColumnNameByIndex(int index)
    {
        if (m_reader == null || index < 0 || index >= m_reader.FieldCount)
        {
            return string.Empty;
        }
        return m_reader.GetName(index);
    }

    public int getByColumnName(string column_name)
    {
        return getByColumnName(column_name, 0);
    }

    public string getByColumnName(string column_name, string default_value)
    {
        return getByColumnName<string>(column_name, default_value);
    }

    public T getByColumnName<T>(string column_name, T default_value)
    {
        return getByIndex<T>(GetOrdinal(column_name), default_value);
    }

    public T getByIndex<T>(int index, T default_value)
    {
        if (m_reader == null || m_reader.IsClosed || index < 0 || index >= m_reader.FieldCount)
        {
            return default_value;
        }
        object value;
        try
        {
            value = m_reader.GetValue(index);
        }
        catch (InvalidOperationException)
        {
            // No current row.
            return default_value;
        }
        return Convert<T>(value, default_value);
    }

    private int GetOrdinal(string column_name)
    {
        if (m_reader == null || m_reader.IsClosed || column_name == null)
        {
            return -1;
        }
        for (int i = 0; i < m_reader.FieldCount; i++)
        {
            if (string.Equals(m_reader.GetName(i), column_name, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }
        return -1;
    }

    private static T Convert<T>(object value, T default_value)
    {
        if (value == null || value is DBNull)
        {
            return default_value;
        }
        Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        if (type == typeof(string))
        {
            return (T)(object)System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        try
        {
            if (type.IsEnum)
            {
                return (T)Enum.Parse(type, System.Convert.ToString(value, CultureInfo.InvariantCulture), true);
            }
            if (type == typeof(bool) && value is string)
            {
                string s = ((string)value).Trim();
                return (T)(object)(s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase));
            }
            return (T)System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
        catch (Exception)
        {
            // e.g. "1.5" read as an int: take the number, then cast it.
            double d;
            if (double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                try
                {
                    return (T)System.Convert.ChangeType(d, type, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            return default_value;
        }
    }
}
