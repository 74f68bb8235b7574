// Stand-in for the terminal's Bt.FileLib: SQLite databases through Mono.Data.Sqlite, known to
// the program by int handles. Device paths such as \FlashDisk\... open as /FlashDisk/....
using System;
using System.Collections.Generic;
using System.Text;
using Bt.CommLib;
using Mono.Data.Sqlite;

namespace Bt.FileLib
{
    public static class SQLite
    {
        private static Dictionary<int, SqliteConnection> connections = new Dictionary<int, SqliteConnection>();
        private static int lastHandle = 0;

        public static int btSQLiteOpen(StringBuilder fileName, ref int handle)
        {
            try
            {
                SqliteConnection connection = new SqliteConnection("Data Source=" + fileName.ToString().Replace('\\', '/'));
                connection.Open();
                handle = ++lastHandle;
                connections.Add(handle, connection);
                return btConst.BTRET_OK;
            }
            catch (SqliteException)
            {
                return btConst.BTRET_ERROR;
            }
        }

        public static int btSQLiteExecute(int handle, StringBuilder sql)
        {
            return btSQLiteQuery(handle, sql, null);
        }

        /// <summary>
        /// Runs the statement and adds each row it gives to rows (when not null), every value as
        /// a string.
        /// </summary>
        public static int btSQLiteQuery(int handle, StringBuilder sql, List<string[]> rows)
        {
            SqliteConnection connection;
            if (!connections.TryGetValue(handle, out connection))
                return btConst.BTRET_ERROR;
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql.ToString(), connection))
                {
                    if (rows == null)
                    {
                        command.ExecuteNonQuery();
                        return btConst.BTRET_OK;
                    }
                    SqliteDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = Convert.ToString(reader.GetValue(i));
                        rows.Add(row);
                    }
                    reader.Close();
                }
                return btConst.BTRET_OK;
            }
            catch (SqliteException)
            {
                return btConst.BTRET_ERROR;
            }
        }

        public static int btSQLiteClose(int handle)
        {
            SqliteConnection connection;
            if (!connections.TryGetValue(handle, out connection))
                return btConst.BTRET_ERROR;
            connections.Remove(handle);
            connection.Close();
            return btConst.BTRET_OK;
        }
    }
}
