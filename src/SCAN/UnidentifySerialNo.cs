/*
 * Models one scanned serial number that could not be identified and builds the SQL text for the
 * Undetect_sno table. That text can insert one record, select rows whose export flag is 0 with a
 * literal 'NG' status, or delete rows older than ten days. Values go into the SQL as double-quoted
 * literals, with embedded quotes doubled by escape. The CSV header lists its columns in the same
 * order the select query returns them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SCAN.lib;

namespace SCAN
{
    class UnidentifySerialNo
    {
        public static List<UnidentifySerialNo> unidentifySerialNos { get; set; }

        public int Id { get; set; }
        public string Barcode_txt { get; set; }
        public string Create_date { get; set; }
        public string Create_time { get; set; }
        public string Create_by { get; set; }
        public int Export { get; set; }

        public UnidentifySerialNo(int Id, string barcode_txt, string create_date, string create_time, string create_by, int export)
        {
            this.Id = Id;
            this.Barcode_txt = barcode_txt;
            this.Create_date = create_date;
            this.Create_time = create_time;
            this.Create_by = create_by;
            this.Export = export;
        }

        /// <summary>
        /// token needs at least three elements, laid out as barcode, date and time. Id and Export
        /// keep their default of 0.
        /// </summary>
        public UnidentifySerialNo(String[] token, String user)
        {
            this.Barcode_txt = token[0];
            this.Create_date = token[1];
            this.Create_time = token[2];
            this.Create_by = user;
        }

        public static String table_name = "Undetect_sno";

        /// <summary>
        /// The number of days kept before getRemoveExpireSql deletes a row.
        /// </summary>
        private static int REMOVE_OLD_EXPIRED_BEFORE_DAY = 10;

        /// <summary>
        /// Doubles each double quote so the value stays inside one SQL literal, so ab"c is written
        /// as "ab""c". A null comes back as null, and string concatenation then turns it into an
        /// empty literal "".
        /// </summary>
        private static string escape(string value)
        {
            return value == null ? value : value.Replace("\"", "\"\"");
        }

        public StringBuilder getInsertSql()
        {

            // Id and Export are not written, so the table's own defaults apply to them.
            StringBuilder sb = new StringBuilder(
                "INSERT INTO "
                + UnidentifySerialNo.table_name
                + "("
                + Column.barcode_txt
                + ","
                + Column.create_date
                + ","
                + Column.create_time
                + ","
                + Column.create_by
                + " ) VALUES(\""
                + escape(this.Barcode_txt) + "\",\""
                + escape(this.Create_date) + "\",\""
                + escape(this.Create_time) + "\",\""
                + escape(this.Create_by) + "\");"
            );

            return sb;
        }

        public static StringBuilder getSelectSql()
        {
            // The column order is date, time, barcode, the constant 'NG' and user. This matches
            // getCsvHeaderColumnName, where 'NG' fills the Status column.
            StringBuilder sb = new StringBuilder(
               "SELECT "
               + Column.create_date
               + ","
               + Column.create_time                
               + ","
               + Column.barcode_txt 
               + ", 'NG',"
               + Column.create_by
               + " FROM "
               + table_name
               + " WHERE "
               + Column.export + "=0"
               );
            return sb;
        }




        public static class Column
        {
            public static string id = "id";
            public static string barcode_txt = "barcodetxt";
            public static string create_date = "create_date";
            public static string create_time = "create_time";
            public static string create_by = "create_by";
            public static string export = "export";
        }

        public static class DisplayColumnName
        {
            public static string id = "Id";
            public static string barcode_txt = "Serial No";
            public static string create_date = "Date";
            public static string create_time = "Time";
            public static string create_by = "User";
            public static string export = "Export";
        }

        public static StringBuilder getCsvHeaderColumnName(String delimiter)
        {
            StringBuilder sb = new StringBuilder(
               UnidentifySerialNo.DisplayColumnName.create_date
               + delimiter
               + UnidentifySerialNo.DisplayColumnName.create_time
               + delimiter
               + UnidentifySerialNo.DisplayColumnName.barcode_txt
               + delimiter
               + "Status"
               + delimiter
               + UnidentifySerialNo.DisplayColumnName.create_by
               );
            return sb;
        }

        public static String getRemoveExpireSql()
        {
            String today;
            DateTime now = DateTime.Now;
    
            // The cutoff is ten days before now, formatted as the six-digit number yyMMdd. Rows
            // whose create_date, cast to decimal, is smaller than this are deleted. The comparison
            // only works if create_date is stored in that same yyMMdd form, because the year
            // digits come first.
            now = now.AddDays(-1*REMOVE_OLD_EXPIRED_BEFORE_DAY);
            today = now.ToString("yyMMdd");


            String sql = String.Format(
               "  DELETE\r\n                    FROM Undetect_sno \r\n                    WHERE CAST(create_date as decimal) < {0}\r\n                    "
               , today
               );
            

            return sql;
        }



    }
}
