using System;
using System.Text;

namespace SCAN
{
    /// <summary>
    /// Statement and header builders for exporting the ProductMatching rows.
    /// </summary>
    class Schedule
    {
        public static String table_name = "ProductMatching";

        /// <summary>
        /// The table's columns, in its order.
        /// </summary>
        private static String[] columns = { "WorkDate", "WorkTime", "TAG", "ModelAtBox", "ModelAtProduct", "SerialAtProduct", "SerialAtBox", "Qty", "UserID", "Status" };

        /// <summary>
        /// Every row is listed, since the export deletes them all once written.
        /// </summary>
        public static String getSuccessWorkbookSql()
        {
            return "SELECT " + String.Join(",", columns) + " FROM " + table_name;
        }

        /// <summary>
        /// "No" heads the row number that outputCSVFile puts before each row.
        /// </summary>
        public static StringBuilder getCsvHeaderColumnName(String delimiter)
        {
            return new StringBuilder("No" + delimiter + String.Join(delimiter, columns));
        }
    }
}
