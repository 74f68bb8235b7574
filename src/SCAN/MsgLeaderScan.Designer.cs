using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SCAN
{
    public static class myGlobals
    {
        public static DateTime matchingDate = System.DateTime.Today;
        public static DateTime historyDate = System.DateTime.Today;
    }

    public partial class MsgLeaderScan : Form
    {
        /// <summary>
        /// Checks in what UI language current application is running.
        /// </summary>
        /// <returns>Current application ID.</returns>
        [DllImport("coredll.dll")]
        private static extern short GetUserDefaultUILanguage();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Dictionary<string, Users.User> userList;
        private lib.BtScanLib btScanLib;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblmodelatbox;
        private System.Windows.Forms.Label lblserialatproduct;
        private System.Windows.Forms.Label lblserialatbox;
        private System.Windows.Forms.Label lblworkingdate;
        private System.Windows.Forms.Label lblalert;
        private Button button1;
        private Button button2;
        private Label lblmodelatproduct;
        private Label lblTAG;

        public MsgLeaderScan(String message, String TAG, String modelatbox, String modelatproduct, String serialatproduct, String serialatbox, String workingdate, Color color)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
            this.lblTAG.Text = TAG;
            this.lblmodelatbox.Text = modelatbox;          
            this.lblmodelatproduct.Text = modelatproduct;
            this.lblserialatproduct.Text = serialatproduct;
            this.lblserialatbox.Text = serialatbox;
            this.lblworkingdate.Text = workingdate;
            this.BackColor = color;
        }

        private void MsgLeaderScan_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }
            this.btScanLib = lib.BtScanLib.getInstance();
            this.btScanLib.OnScan += new lib.ScanEventHandler(btScanLib_OnScan);
            this.btScanLib.Debug = false;
            this.btScanLib.Enable();
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
            SendSignalTowerlight(1);//send signal towerlight
            StringBuilder pOCRConfigFilename = new StringBuilder("\\FlashDisk\\BT_FILES\\drv1\\ACME\\OCRSettingBarcodeOnly.ini");
            int retval = Bt.ScanLib.Setting.btScanLoadOCRConfig(pOCRConfigFilename);
            Bt.ScanLib.Utility.btScanSetServiceEnable(0);

        }
        private void SendSignalTowerlight(int _Channel)
        {
            int ret = 0;

            UInt32 channel_select = 0;//channel 0

            /* Function to be used for communication:free area */
            channel_select += 1;                                //01 Free information acquisition 1

            /* Public storage select */
            channel_select += 4;                                //04 Public flash OFF (Bt.ini cannot be rewrite.)

            string str_data = "";
            int send_data_memory_length = 0;
            byte[] data_buffer = new byte[0];
            IntPtr send_data_memory = IntPtr.Zero;

            str_data = "0123456789";    //<--Set a hex text string to send.
            if (str_data.Length > 0)
            {
                //-----Allocate memory with an entered string-----
                data_buffer = Encoding.GetEncoding(GetCodePage()).GetBytes(str_data);
                send_data_memory_length = data_buffer.Length;
                send_data_memory = Marshal.AllocCoTaskMem(data_buffer.Length);
                Marshal.Copy(data_buffer, 0, send_data_memory, send_data_memory_length);

                //-----Send-----
                ret = Bt.CommLib.BiCom.btBiComSend(send_data_memory, Convert.ToUInt32(send_data_memory_length), channel_select);
                if (ret != Bt.CommLib.btConst.BTRET_OK) MessageBox.Show("Error:" + ret);
                Marshal.FreeCoTaskMem(send_data_memory);
            }
        }

        private int GetCodePage()
        {
            short ID = GetUserDefaultUILanguage();

            if (ID == 2052) // Simplified Chinese
                return 936;

            if (ID == 1041) // Japanese
                return 932;

            if (ID == 1033) //English
                return 0;
            else
                return 0;
        }

        void btScanLib_OnScan(string result)
        {
            userList = Users.GetInstance();

            List<string> row;
            CsvReadWrite.CsvReader stream = new CsvReadWrite.CsvReader(Form_Login._Form_LoginInstance.USER_INFO_FILE);
            try
            {
                while ((row = stream.ReadRow()) != null)
                {
                    if (row[1].Trim() == result.Trim())
                    {
                        if (row[4].Trim() == "head")
                        {
                            // call function to insert data into head-mathching table in db
                            Data.DataModel.ProductMatching modelPm = new Data.DataModel.ProductMatching();
                            modelPm.WorkDate = this.lblworkingdate.Text;
                            modelPm.TAG = this.lblTAG.Text;
                            modelPm.ModelAtBox = this.lblmodelatbox.Text;
                            modelPm.ModelAtProduct = this.lblmodelatproduct.Text;
                            modelPm.SerialAtProduct = this.lblserialatproduct.Text;
                            modelPm.SerialAtBox = this.lblserialatbox.Text;
                            modelPm.Qty = "1";
                            modelPm.UserID = Form_Login._Form_LoginInstance.userName;
                            modelPm.Status = this.lblMessage.Text;

                            // get scan data
                            StringBuilder myQueryString = Data.DataAccess.AddAccess.Instance.getAddScanData(modelPm);

                            // open db
                            int m_hSQLite = lib.SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);

                            // execute query 
                            int retSqlq = Bt.FileLib.SQLite.btSQLiteExecute(m_hSQLite, myQueryString);
                            if (retSqlq != 0)
                            {
                                MessageBox.Show("Error:" + retSqlq);
                                return;
                            }

                            btScanLib.OnScan -= new lib.ScanEventHandler(btScanLib_OnScan);
                            btScanLib.Disable();

                            if (this.lblMessage.Text != "NG")
                            {
                                this.lblserialatproduct.Text = string.Empty;
                            }

                            // call form matching 
                            
                            Form_Matching _frm_matching = new Form_Matching(this.lblTAG.Text, this.lblmodelatbox.Text,this.lblmodelatproduct.Text, this.lblserialatproduct.Text, this.lblserialatbox.Text);
                            _frm_matching.Show();

                            // close current form
                            this.Close();
                            return;

                        }
                        else
                        {
                            this.lblalert.Text = "Data is not leader code";
                            return;
                        }
                    }
                    else
                    {
                        this.lblalert.Text = "Data is not found";
                    }
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Bt.CommLib.Bluetooth.btBluetoothClose();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SendSignalTowerlight(1);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblmodelatbox = new System.Windows.Forms.Label();
            this.lblserialatproduct = new System.Windows.Forms.Label();
            this.lblserialatbox = new System.Windows.Forms.Label();
            this.lblworkingdate = new System.Windows.Forms.Label();
            this.lblalert = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lblmodelatproduct = new System.Windows.Forms.Label();
            this.lblTAG = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(106, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 60);
            this.label1.Text = "Scan";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F, System.Drawing.FontStyle.Regular);
            this.lblMessage.ForeColor = System.Drawing.Color.Yellow;
            this.lblMessage.Location = new System.Drawing.Point(16, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(456, 58);
            this.lblMessage.Text = "NG";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(16, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(456, 58);
            this.label2.Text = "Scan the";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(16, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(456, 58);
            this.label3.Text = "leader code";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblmodelatbox
            // 
            this.lblmodelatbox.ForeColor = System.Drawing.Color.Red;
            this.lblmodelatbox.Location = new System.Drawing.Point(0, 0);
            this.lblmodelatbox.Name = "lblmodelatbox";
            this.lblmodelatbox.Size = new System.Drawing.Size(100, 20);
            // 
            // lblserialatproduct
            // 
            this.lblserialatproduct.ForeColor = System.Drawing.Color.Red;
            this.lblserialatproduct.Location = new System.Drawing.Point(153, 302);
            this.lblserialatproduct.Name = "lblserialatproduct";
            this.lblserialatproduct.Size = new System.Drawing.Size(100, 20);
            this.lblserialatproduct.Text = "label5";
            // 
            // lblserialatbox
            // 
            this.lblserialatbox.ForeColor = System.Drawing.Color.Red;
            this.lblserialatbox.Location = new System.Drawing.Point(277, 302);
            this.lblserialatbox.Name = "lblserialatbox";
            this.lblserialatbox.Size = new System.Drawing.Size(100, 20);
            this.lblserialatbox.Text = "label6";
            // 
            // lblworkingdate
            // 
            this.lblworkingdate.ForeColor = System.Drawing.Color.Red;
            this.lblworkingdate.Location = new System.Drawing.Point(28, 322);
            this.lblworkingdate.Name = "lblworkingdate";
            this.lblworkingdate.Size = new System.Drawing.Size(100, 20);
            this.lblworkingdate.Text = "label4";
            // 
            // lblalert
            // 
            this.lblalert.BackColor = System.Drawing.Color.White;
            this.lblalert.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular);
            this.lblalert.ForeColor = System.Drawing.Color.Red;
            this.lblalert.Location = new System.Drawing.Point(0, 493);
            this.lblalert.Name = "lblalert";
            this.lblalert.Size = new System.Drawing.Size(484, 57);
            this.lblalert.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(277, 302);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 56);
            this.button1.TabIndex = 9;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(75, 301);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(121, 57);
            this.button2.TabIndex = 10;
            this.button2.Text = "button2";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblmodelatproduct
            // 
            this.lblmodelatproduct.ForeColor = System.Drawing.Color.Red;
            this.lblmodelatproduct.Location = new System.Drawing.Point(87, 4);
            this.lblmodelatproduct.Name = "lblmodelatproduct";
            this.lblmodelatproduct.Size = new System.Drawing.Size(100, 20);
            // 
            // lblTAG
            // 
            this.lblTAG.ForeColor = System.Drawing.Color.Red;
            this.lblTAG.Location = new System.Drawing.Point(333, 4);
            this.lblTAG.Name = "lblTAG";
            this.lblTAG.Size = new System.Drawing.Size(100, 20);
            // 
            // MsgLeaderScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(479, 608);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblalert);
            this.Controls.Add(this.lblworkingdate);
            this.Controls.Add(this.lblserialatbox);
            this.Controls.Add(this.lblserialatproduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblmodelatproduct);
            this.Controls.Add(this.lblTAG);
            this.Controls.Add(this.lblmodelatbox);
            this.MaximizeBox = false;
            this.Name = "MsgLeaderScan";
            this.Load += new System.EventHandler(this.MsgLeaderScan_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
