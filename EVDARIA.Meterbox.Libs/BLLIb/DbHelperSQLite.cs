using Microsoft.Data.Sqlite;
using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace EVDARIA.Meterbox.BLLIb.MBWin
{
    /// <summary>
    /// The SQLite database MBWin.db. Each call opens its own connection, which first applies the
    /// schema shipped with the library (MBWin.sql), so a new file gets its tables.
    /// </summary>
    public static class DbHelperSQLite
    {
        /// <summary>
        /// The database file: MBWin.db beside the program unless set otherwise.
        /// </summary>
        public static string DbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MBWin.db");

        /// <summary>
        /// The text form of times in the database; the program's where-strings compare it as text.
        /// </summary>
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly string schema = readSchema();

        private static string readSchema()
        {
            using (Stream stream = typeof(DbHelperSQLite).Assembly.GetManifestResourceStream("MBWin.sql"))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        private static SqliteConnection open()
        {
            SqliteConnection conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DbPath }.ToString());
            conn.Open();
            using (SqliteCommand cmd = new SqliteCommand(schema, conn))
                cmd.ExecuteNonQuery();
            return conn;
        }

        /// <summary>
        /// All columns of table, filtered by the caller's where-string as given (none when blank).
        /// The rows are Tables[0], which is there even when no row matches.
        /// </summary>
        public static DataSet Select(string table, string strWhere)
        {
            string sql = "SELECT * FROM " + table;
            if (strWhere.Trim() != "")
                sql += " WHERE " + strWhere;
            DataTable dt = new DataTable(table);
            using (SqliteConnection conn = open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
                dt.Load(reader);
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Runs sql with values bound in order as @p0, @p1, ...; a DateTime is bound as TimeFormat
        /// text and null as NULL. Returns the number of rows affected.
        /// </summary>
        public static int ExecuteSql(string sql, params object[] values)
        {
            using (SqliteConnection conn = open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    object value = values[i] is DateTime time ? time.ToString(TimeFormat, CultureInfo.InvariantCulture) : values[i];
                    cmd.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts one row into table: columns is the comma-separated column list, values follow
        /// it in order.
        /// </summary>
        public static int Insert(string table, string columns, params object[] values)
        {
            string[] names = new string[values.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = "@p" + i;
            return ExecuteSql("INSERT INTO " + table + " (" + columns + ") VALUES (" + string.Join(", ", names) + ")", values);
        }
    }
}
