/*
 * Builds SQL statement text for the ProductMatching, ScanDataToPLC and TankAndMaterialMaster
 * tables and returns it in a StringBuilder without running it, so the caller has to execute it.
 * The insert builders wrap each model value in single quotes after passing it through Sql, which
 * turns null into an empty string and doubles apostrophes. Both scan inserts also write their
 * statement to the shared LogWriter and fill their time column with the database function time()
 * instead of a model value. The two delete builders carry no WHERE clause and clear their whole
 * table.
 */
using System;
using System.Linq;
using System.Text;
using SCAN.Data.DataModel;
using SCAN.lib;
using ACME.Properties;
using System.Windows.Forms;

namespace SCAN.Data.DataAccess
{
    public class AddAccess
    {
        #region Constructor
        /// <summary>
        /// Each read builds a new AddAccess; the class holds no fields, so any instance behaves the
        /// same.
        /// </summary>
        public static AddAccess Instance
        {
            get
            {
                return new AddAccess();
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// Formats any value with ToString, so numbers are written as quoted text: a Qty of 3
        /// becomes '3', and a model text it's becomes 'it''s', which SQL reads back with one
        /// apostrophe.
        /// </summary>
        private static string Sql(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// The column list and the VALUES list must keep the same order and count, ten each;
        /// WorkTime is the only column not taken from the model.
        /// </summary>
        public StringBuilder getAddScanData(ProductMatching objScanData)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("    INSERT INTO ProductMatching ");
            sb.Append("     ([WorkDate] ");
            sb.Append("    ,[WorkTime] ");
            sb.Append("    ,[TAG] ");
            sb.Append("    ,[ModelAtBox] ");

            sb.Append("    ,[ModelAtProduct] ");
            sb.Append("    ,[SerialAtProduct] ");
            sb.Append("    ,[SerialAtBox] ");
            sb.Append("    ,[Qty],[UserID] ,Status ) ");
            sb.Append("    VALUES  (");
            sb.Append("    '" + Sql(objScanData.WorkDate) + "'");
            // time() is evaluated by the database when the statement runs, not when this text is
            // built.
            sb.Append("   , time() ");
            sb.Append("   , '" + Sql(objScanData.TAG) + "'");
            sb.Append("   , '" + Sql(objScanData.ModelAtBox) + "'");

            sb.Append("   , '" + Sql(objScanData.ModelAtProduct) + "'");
            sb.Append("    , '" + Sql(objScanData.SerialAtProduct) + "'");
            sb.Append("   , '" + Sql(objScanData.SerialAtBox) + "'");
            sb.Append("   , '" + Sql(objScanData.Qty) + "'");
            sb.Append("   , '" + Sql(objScanData.UserID) + "'");
            sb.Append("   , '" + Sql(objScanData.Status) + "')");
           LogWriter logger = LogWriter.getInstance();
           logger.Log(sb.ToString());
            
            return sb;
        }

        /// <summary>
        /// With no WHERE clause the statement removes every row of TankAndMaterialMaster.
        /// </summary>
        public StringBuilder DeleteAllTankAndMaterialMaster()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("  delete from TankAndMaterialMaster  ");
            return sb;
        }

        /// <summary>
        /// Unlike the two scan inserts, this builder does not log its statement; the ten columns
        /// map one to one onto the ten quoted values that follow.
        /// </summary>
        public StringBuilder getAddTankAndMaterialMaster(TankAndMaterialMasterModel ObjTankAndMaterial)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("    INSERT INTO TankAndMaterialMaster ");
            sb.Append("     ([No] ");
            sb.Append("    ,[HopperNo] ");
            sb.Append("    ,[HopperQty] ");
            sb.Append("    ,[TankQty] ");
            sb.Append("    ,[MatName] ");
            sb.Append("    ,[Area] ");
            sb.Append("    ,[MatType] ");
            sb.Append("    ,[FixNoFixMaster] ");
            sb.Append("    ,[NoHaveTank] ");
            sb.Append("    ,[Finish]  ) ");
            sb.Append("    VALUES  (");
            sb.Append("    '" + Sql(ObjTankAndMaterial.No) + "'");
            sb.Append("    , '" + Sql(ObjTankAndMaterial.HopperNo) + "'");
            sb.Append("   , '" + Sql(ObjTankAndMaterial.HopperQty) + "'");
            sb.Append("    , '" + Sql(ObjTankAndMaterial.TankQty) + "'");
            sb.Append("   , '" + Sql(ObjTankAndMaterial.MatName) + "'");
            sb.Append("   , '" + Sql(ObjTankAndMaterial.Area) + "'");
            sb.Append("    , '" + Sql(ObjTankAndMaterial.MatType) + "'");
            sb.Append("   , '" + Sql(ObjTankAndMaterial.FixNoFixMaster) + "'");
            sb.Append("    , '" + Sql(ObjTankAndMaterial.NoHaveTank) + "'");
            sb.Append("    , '" + Sql(ObjTankAndMaterial.Finish) + "')");
            return sb;
        }

        /// <summary>
        /// Removes every row of ProductMatching; no filter is applied.
        /// </summary>
        public StringBuilder getDeleteafterExport()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("    delete from ProductMatching ");            
            return sb;
        }

        /// <summary>
        /// Overload picked by the argument type; eight columns here, with Time filled by time() in
        /// the seventh position to line up with the column list.
        /// </summary>
        public StringBuilder getAddScanData(ScanDataToPLC objScanData)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("    INSERT INTO ScanDataToPLC ");
            sb.Append("     ([TankNo] ");
            sb.Append("    ,[ItemCode] ");
            sb.Append("    ,[MType] ");
            sb.Append("    ,[WorkingDate] ");
            sb.Append("    ,[WorkStatus],[MaterialWeight] ,Time,Loginuser  ) ");
            sb.Append("    VALUES  (");
            sb.Append("    '" + Sql(objScanData.TankNo) + "'");
            sb.Append("   , '" + Sql(objScanData.ItemCode) + "'");
            sb.Append("    , '" + Sql(objScanData.MType) + "'");
            sb.Append("   , '" + Sql(objScanData.WorkingDate) + "'");
            sb.Append("   , '" + Sql(objScanData.WorkStatus) + "'");
            sb.Append("   , '" + Sql(objScanData.MaterialWeight) + "'");
            sb.Append("   , time() ");
            sb.Append("   , '" + Sql(objScanData.LoginUser) + "')");

            LogWriter logger = LogWriter.getInstance();
            logger.Log(sb.ToString());

            return sb;
        }

        #endregion
    }
}
