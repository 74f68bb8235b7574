/*
 * Drives a data-sync screen that links the scanner with a PC over its cradle, imports tank and
 * material master rows from CSV files into the SQLite database, and exports result rows to a CSV
 * file before deleting them. Load records the application directory and a static handle to the
 * form. The cradle, export and menu actions are reached by buttons or by F1 to F4 through KeyDown.
 * Cradle connection blocks the UI thread while it polls the USB status, so the colour helpers
 * force a repaint first. Export writes the file before it deletes the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using Bt.ScanLib;
using SCAN.Data.DataModel;
using SCAN.Data.DataAccess;
using SCAN.Data.DataAccess.Common;
using SCAN.lib;

namespace SCAN
{
    /// <summary>
    /// A form reached from the main menu, which it shows again when it closes.
    /// </summary>
    public class Form_Datasync : Form
    {
        //===================================
        public static Form_Datasync _FormInstanceDatasync;
        //===================================
        string AppPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Button btnConnectPC;
        private System.Windows.Forms.Button btnExport;
        private System.ComponentModel.IContainer components = null;
        //==============================
        public Form_Datasync()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shrinks the layout when the primary screen is 240 pixels wide, then works out the folder
        /// that holds the running module.
        /// </summary>
        private void Form_Datasync_Load(object sender, EventArgs e)
        {
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }

            // The designer sets both flags to false, so these toggles turn them on at load.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            // For a module at \Program Files\SCAN\SCAN.exe, cutting at the last separator gives
            // \Program Files\SCAN.
            string path_name = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;
            int pos_last_slash = path_name.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            AppPath = path_name.Substring(0, pos_last_slash);

            // The colour helpers call Update through this static handle, so it must be set before
            // any button is used.
            _FormInstanceDatasync = this;

        }

        private void btnDatasync_Click(object sender, EventArgs e)
        {
        }

        private void btnTankMatching_Click(object sender, EventArgs e)
        {
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens USB, waits for the cradle, and only then starts listening; the button shows yellow
        /// while waiting and steel blue when ready.
        /// </summary>
        private void btnConnectPC_Click(object sender, EventArgs e)
        {
            this.setButtonUI(sender);

            BtCommLib.openUsb();

            // Up to ten polls one second apart, so the screen is frozen for about ten seconds when
            // no cradle is found.
            int timeout_open_usb = 10;

            while ((BtCommLib.checkUsbStatus() != 1) && (timeout_open_usb > 0))
            {
                timeout_open_usb -= 1;
                System.Threading.Thread.Sleep(1000);
            }

            // A cradle still not ready after every poll was used up resets the button to its idle
            // colour.
            if (BtCommLib.checkUsbStatus() != 1)
            {
                MessageBox.Show("Please attach it on the cradle.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                this.btnConnectPC.BackColor = Color.Silver;
                return;
            }

            this.setButtonUIReady(sender);
            // The listen call is given a file path inside the application folder.
            BtCommLib.listen(AppPath + "\\KPListen.txt");
        }

        /// <summary>
        /// Resets the connect button, then colours the sender; when the sender is the connect
        /// button it ends yellow.
        /// </summary>
        private void setButtonUI(object sender)
        {
            this.btnConnectPC.BackColor = Color.Silver;
            if(sender is Button){
                Button btn = sender as Button;
                btn.BackColor = Color.Yellow;
            }
            // Forces the repaint now, because the polling loop that follows sleeps on this same
            // thread and would keep the new colour from showing.
            _FormInstanceDatasync.Update();
        }

        private void setButtonUIReady(object sender)
        {
            this.btnConnectPC.BackColor = Color.Silver;
            if (sender is Button)
            {
                Button btn = sender as Button;
                btn.BackColor = Color.SteelBlue;
            }
            _FormInstanceDatasync.Update();
        }

        /// <summary>
        /// Shows the shared menu instance before closing, so the app keeps a visible form.
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            //------------------
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
            //------------------
        }

        private void importCSV2Db(String buffer_dir)
        {
            try
            {
                // Makes sure the folder exists so listing it does not fail on a first run.
                Utils.mkdir(buffer_dir);

                List<FileInfo> file_info_list = Utils.listFile(buffer_dir, "*.csv");

                // With no CSV files the method returns before the delete, so the existing master
                // rows stay.
                if (file_info_list.Count == 0) return;

                List<TankAndMaterialMasterModel> TankAndMasterList = new List<TankAndMaterialMasterModel>();
                // The delete runs before any file is read, so rows that are added later come only
                // from these files. The delete and the inserts are one transaction: an import that
                // fails never reaches COMMIT, and closeDB below rolls it back to the old rows.
                StringBuilder delete_sql = AddAccess.Instance.DeleteAllTankAndMaterialMaster();
                int dbHandleDel = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                Bt.FileLib.SQLite.btSQLiteExecute(dbHandleDel, new StringBuilder("BEGIN"));
                int dbResultDel = Bt.FileLib.SQLite.btSQLiteExecute(dbHandleDel, delete_sql);

                foreach (FileInfo file_info in file_info_list)
                {
                    using (StreamReader objStreamReader = new StreamReader(file_info.FullName))
                    {
                        String line;

                        while ((line = objStreamReader.ReadLine()) != null)
                        {
                            List<String> fields = CsvParser.Parse(line);

                            // Only one blank is added, so a nine-field row with a missing last
                            // column reaches ten; a shorter row throws on a later index and is
                            // reported by the catch.
                            if (fields.Count < 10)
                            {
                                fields.Add("");
                            }
                            //bypass header
                            if (fields[0].Trim() != "No.")
                            {
                                //do this when found new data row
                                TankAndMaterialMasterModel model = new TankAndMaterialMasterModel();
                                // Columns are read by fixed position, so the CSV column order must
                                // match this mapping.
                                model.No = fields[0].Trim();
                                model.HopperNo = fields[1].Trim();
                                model.HopperQty = fields[2].Trim();
                                model.TankQty = fields[3].Trim();
                                model.MatName = fields[4].Trim();
                                model.Area = fields[5].Trim();
                                model.MatType = fields[6].Trim();
                                model.FixNoFixMaster = fields[7].Trim();
                                model.NoHaveTank = fields[8].Trim();
                                model.Finish = fields[9].Trim();

                                StringBuilder insert_sql = AddAccess.Instance.getAddTankAndMaterialMaster(model);
                                int dbHandleInsert = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                                int dbResultInsert = Bt.FileLib.SQLite.btSQLiteExecute(dbHandleInsert, insert_sql);
                            }

                        }
                    }
                }
                Bt.FileLib.SQLite.btSQLiteExecute(dbHandleDel, new StringBuilder("COMMIT"));
            }
            catch (Exception ex)
            {
                // The error is shown, and the close below still runs.
                MessageBox.Show(ex.Message);
            }

            SqliteDb.closeDB();
        }

        /// <summary>
        /// Exports only when the report count is not zero, then deletes the exported rows so the
        /// next export does not repeat them.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(GetAccess.Instance.getreport()) == 0)
                {
                    MessageBox.Show("Data not found");
                    return;
                }

                String OUTPUT_DIR = Form_Login._Form_LoginInstance.CSV_EXPORT_DIR;
                // The file is written first; if writing throws, the catch is reached and the
                // delete is skipped, so the rows stay in the database.
                this.outputCSVFile(OUTPUT_DIR);


                StringBuilder deleteReport = AddAccess.Instance.getDeleteafterExport();
                int dbHandleReport = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                int dbResultReport = Bt.FileLib.SQLite.btSQLiteExecute(dbHandleReport, deleteReport);
                // A non-zero SQLite result is shown as a code, and the success message is skipped.
                if (dbResultReport != 0)
                {
                    MessageBox.Show("Error:" + dbResultReport);
                    return;
                }
                MessageBox.Show("Export Success.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void outputCSVFile(String buffer_dir)
        {
            /* read export from database */

            List<String[]> export_data = new List<String[]>();

            // The exported rows come from this query; the header written below must match its
            // column count plus the added row number.
            String sql = Schedule.getSuccessWorkbookSql();

            SqliteDb.query(sql, ref export_data);

            if (export_data.Count > 0)
            {
                // buffer_dir is joined to the name directly, so it must end with a separator.
                // 09:05:07.042 gives the suffix "090507042".
                using (StreamWriter objSW = File.AppendText(buffer_dir + "ResultData_" + DateTime.Now.ToString("dd-M-yyyy") + "_" + DateTime.Now.ToString("HHmmssfff") + ".csv"))
                {
                    objSW.WriteLine(Schedule.getCsvHeaderColumnName(","));

                    int counter = 0;
                    foreach (String[] column in export_data)
                    {
                        // Each row gets a 1-based running number in front, so the second row
                        // ["A","B"] becomes ["2","A","B"].
                        String[] new_row = new String[column.Length + 1];
                        new_row[0] = (++counter).ToString();
                        Array.Copy(column, 0, new_row, 1, column.Length);

                        bool first_col = true;

                        foreach (String col in new_row)
                        {
                            // Every value, including the row number, is wrapped in double quotes, and a
                            // quote inside a value is doubled.
                            objSW.Write(String.Format("{0}\"{1}\"", first_col ? "" : ",", col.Replace("\"", "\"\"")));
                            first_col = false;
                        }

                        // Ends the row after the last quoted value.
                        objSW.WriteLine("");
                    }
                }
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even when a button has focus.
        /// </summary>
        private void Form_Datasync_KeyDown(object sender, KeyEventArgs e)
        {
            String code = e.KeyCode.ToString();

            switch (code)
            {
                case "F1":
                    // The connect button is passed as sender, so the colour helpers, which colour
                    // only a Button, still mark it.
                    btnConnectPC_Click(btnConnectPC, e);
                    break;
                // F2 and F3 both start the export.
                case "F2":
                    btnExport_Click(sender, e);
                    break;
                case "F3":
                    btnExport_Click(sender, e);
                    break;
                case "F4":
                    btnMainMenu_Click(sender, e);
                    break;
                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title label and three buttons, then wires Click, Load and KeyDown to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.btnConnectPC = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MidnightBlue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(478, 51);
            this.label1.Text = "Data sync";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(61, 317);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(355, 70);
            this.btnMainMenu.TabIndex = 4;
            this.btnMainMenu.Text = "Main Menu [F4]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // btnConnectPC
            // 
            this.btnConnectPC.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnConnectPC.Location = new System.Drawing.Point(61, 82);
            this.btnConnectPC.Name = "btnConnectPC";
            this.btnConnectPC.Size = new System.Drawing.Size(355, 70);
            this.btnConnectPC.TabIndex = 1;
            this.btnConnectPC.Text = "Connect with PC [F1]";
            this.btnConnectPC.Click += new System.EventHandler(this.btnConnectPC_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnExport.Location = new System.Drawing.Point(61, 158);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(355, 70);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export [F2]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // Form_Datasync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.btnConnectPC);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Datasync";
            this.Load += new System.EventHandler(this.Form_Datasync_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Datasync_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
