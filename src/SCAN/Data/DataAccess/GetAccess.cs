/*
 * Runs read-only queries against ProductMatching and ProductMaster through SqliteDb.query and
 * returns the first column of the result as a string. Each method builds its SQL with quoted,
 * apostrophe-doubled parameters, logs it with LogWriter, and when several rows come back keeps the
 * value from the last one. An empty result gives an empty string, except in getreport, which
 * returns "0" instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SCAN.Data.DataModel;
using SCAN.lib;


namespace SCAN.Data.DataAccess
{
    public class GetAccess
    {
        #region Constructor
        public static GetAccess Instance
        {
            get
            {
                return new GetAccess();
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// String-only form of the quoting helper: null becomes an empty string and every ' becomes
        /// ''.
        /// </summary>
        private static string Sql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns, as text, how many ProductMatching rows have this box model and product serial;
        /// an empty string when the query fills no rows.
        /// </summary>
        public string getduplicatemodel(string _ModelAtBox, string _serialproduct )
        {
            string count = string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(ModelAtBox) from ProductMatching ");
            sb.Append(" where ModelAtBox = '" + Sql(_ModelAtBox) + "' and serialatproduct = '" + Sql(_serialproduct) + "'  ");
            LogWriter logger = LogWriter.getInstance();
            logger.Log(sb.ToString());

            List<string[]> lResult = new List<string[]>();
            SqliteDb.query(sb.ToString(), ref lResult);
            if (lResult.Count > 0)
            {
                foreach (string[] i in lResult)
                {
                    count = i[0].ToString();
                }
            }
            return count;
        }

        /// <summary>
        /// Looks up the Model for a TAG; any exception is caught and the value held so far is
        /// returned, which is empty unless a row was already read.
        /// </summary>
        public string getModelMaster(string _TAG)
        {
            string model = string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append(" select Model from ProductMaster ");
            sb.Append(" where TAG = '" + Sql(_TAG) + "'");


            try
            {
                LogWriter logger = LogWriter.getInstance();
                logger.Log(sb.ToString());

                List<string[]> lResult = new List<string[]>();
                SqliteDb.query(sb.ToString(), ref lResult);
                if (lResult.Count > 0)
                {
                    foreach (string[] i in lResult)
                    {
                        model = i[0].ToString();
                    }
                }
                return model;
            }
            catch (Exception ex)
            {
                return model;
            }
        }

        /// <summary>
        /// Counts every ProductMatching row; falls back to "0" when no row comes back, unlike
        /// getduplicatemodel.
        /// </summary>
        public string getreport()
        {
           string count = string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append( " select count(ModelAtBox) from ProductMatching ");
            LogWriter logger = LogWriter.getInstance();
            logger.Log(sb.ToString());
            
            List<string[]> lResult = new List<string[]>();
            SqliteDb.query(sb.ToString(), ref lResult);
            if (lResult.Count > 0)
            {
                foreach (string[] i in lResult)
                {
                    count = i[0].ToString();
                }
            }
            
            else
            {
                count = "0";
            }
            return count;
        }
        #endregion
    }
}
