using System.Collections.Generic;
using System.Text;
using Bt.FileLib;

namespace SCAN.lib
{
    /// <summary>
    /// The program's one open database, known by its Bt.FileLib handle.
    /// </summary>
    class SqliteDb
    {
        private static int handle = 0;

        /// <summary>
        /// Opens the database on the first call; later calls get the same handle.
        /// </summary>
        public static int openDB(string path)
        {
            if (handle == 0)
                SQLite.btSQLiteOpen(new StringBuilder(path), ref handle);
            return handle;
        }

        /// <summary>
        /// Adds the rows of the query to result, opening the program's database when none is open.
        /// </summary>
        public static int query(string sql, ref List<string[]> result)
        {
            int db = openDB(Form_Login._Form_LoginInstance.DB_FILE);
            return SQLite.btSQLiteQuery(db, new StringBuilder(sql), result);
        }

        public static void closeDB()
        {
            if (handle != 0)
                SQLite.btSQLiteClose(handle);
            handle = 0;
        }
    }
}
