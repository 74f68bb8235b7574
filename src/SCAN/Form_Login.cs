/*
 * Runs the login screen. The constructor turns on the scanner so that a scanned ID fills the user
 * box. Form load records the static instance, finds the program folder and reads the user and
 * settings CSV files. Enter or the button checks the password against the loaded users; on a match
 * it stops scanning, opens a Bluetooth link to the address from Settings and, only if that
 * succeeds, shows the menu and hides this form. Load must run before any login, because the
 * Bluetooth step reads Settings through the static instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCAN.lib;

using Bt.CommLib;
using Bt.LibDef;
using CsvReadWrite;

namespace SCAN
{
    public partial class Form_Login : Form
    {
        /// <summary>
        /// Set in frmLogin_Load. connectbluetooth reaches Settings through this field, so it is
        /// null before the form has loaded.
        /// </summary>
        public static Form_Login _Form_LoginInstance;

        public string AppPath = @"\FlashDisk\BT_FILES\drv1\ACME";
        public string userName = "";
        private LogWriter logger = LogWriter.getInstance();
        public Dictionary<string, Users.User> userList;
        public List<List<string>> mngList;
        public string DevNO = "HT01";
        public string DB_FILE = @"\FlashDisk\BT_FILES\drv1\ACME\ACMEDB.db";
        public string USER_INFO_FILE = @"\FlashDisk\BT_FILES\drv1\ACME\in\UserInfo.csv";
        public string LOG_DIR = @"\FlashDisk\BT_FILES\drv1\ACME\log\";
        public string CSV_IMPORT_DIRTank_and_material = @"\FlashDisk\BT_FILES\drv1\ACME\in\";
        public string CSV_EXPORT_DIR = @"\FlashDisk\BT_FILES\drv1\ACME\out\";
        public string CSV_REMOTE_DIR = @"";

        public List<List<string>> Settings;

        private BtScanLib btScanLib;

        public Form_Login()
        {
            InitializeComponent();

            LogWriter.Disable = false;

            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;

            btScanLib.Enable();

        }

        /// <summary>
        /// Keeps the raw scan in the hidden lblUid but puts the trimmed text in the user box,
        /// because that text is the key looked up at login.
        /// </summary>
        void btScanLib_OnScan(string result)
        {
            lblUid.Text = result;

            txtUsername.Text = result.Trim();
            txtPassword.Focus();
            lblError.Visible = false;
        }

        /// <summary>
        /// An unknown user makes the dictionary indexer throw KeyNotFoundException. The catch then
        /// shows the same error label as a wrong password.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)   
        {
            try
            {
                //Check id is exist;
                string pwd = this.userList[txtUsername.Text].Password;

                if (pwd == txtPassword.Text)
                {
                    userName = txtUsername.Text;
                    //Open Menu and close login screen
                    lblError.Visible = false;
                    // Removing a newly created delegate works because delegates compare equal by
                    // target and method. connectbluetooth adds the handler back if the link fails.
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();

                    //Open bluetooth
                    if (connectbluetooth())
                    {
                        Form frmMenu = new Form_Menu();
                        frmMenu.Show();

                        //Close Login
                        this.Hide();

                    }



                }
                else
                {
                    lblError.Visible = true;
                }
            }
            catch (Exception)
            {
                lblError.Visible = true;
            }
        }
        /// <summary>
        /// Drops any earlier link, then connects to the address in row 0, column 2 of Settings. On
        /// failure it restores scanning and returns false, so the login form stays shown.
        /// </summary>
        private bool connectbluetooth()
        {
            string name = "";
            string addr = _Form_LoginInstance.Settings[0][2];
            BT_BLUETOOTH_TARGET target = new BT_BLUETOOTH_TARGET();
            target.name = name;
            target.addr = addr;
            Bluetooth.btBluetoothOpen();
            BiCom.btBiComDisconnect();

            int ret = BiCom.btBiComConnect(target, 30000);
            if (ret != btConst.BTRET_OK)
            {
                MessageBox.Show("Error Connect Bluetooth");
                btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                btScanLib.Enable();
                Bt.CommLib.BiCom.btBiComDisconnect();
                return false;
            }
            return true;

        }
        private void frmLogin_Load(object sender, EventArgs e)
        {
            // The layout is drawn for a 480-pixel-wide client area, so a 240-pixel-wide screen
            // gets it scaled down.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
            _Form_LoginInstance = this;


            string execPath = this.GetType().Assembly.GetModules()[0].FullyQualifiedName;

            // Cuts the module path at its last separator to keep only the folder. For example,
            // \Disk\App\SCAN.exe gives \Disk\App.
            int index = execPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            AppPath = execPath.Substring(0, index);

            SetUserInfo();


        }
        //Set User Indormation Data
        public void SetUserInfo()
        {


            userList = Users.GetInstance();

            List<string> row = null;

            using (CsvReader cr = new CsvReader(USER_INFO_FILE))
            {

                Dictionary<string, string> userSource = new Dictionary<string, string>();

                while ((row = cr.ReadRow()) != null)
                {
                    // Each row needs at least five columns in this order: No, Uid, Password,
                    // Fullname, Role. A repeated Uid here, or a repeated No in userSource, makes
                    // Dictionary.Add throw.
                    userList.Add(row[1], new Users.User()
                    {
                        No = row[0],
                        Uid = row[1],
                        Password = row[2],
                        Fullname = row[3],
                        Role = row[4]
                    });
                    userSource.Add(row[0], row[1]);
                }


                // The box shows each Uid while its value is the No, so the Text read at login is
                // the Uid that keys userList.
                this.txtUsername.DataSource = new BindingSource(userSource, null);
                this.txtUsername.DisplayMember = "Value";
                this.txtUsername.ValueMember = "Key";


            }

            //Setting


            Settings = new List<List<string>>();
            row = null;
            using (CsvReader cr = new CsvReader(@"\FlashDisk\BT_FILES\drv1\ACME\in\Settings.csv"))
            {
                while ((row = cr.ReadRow()) != null)
                {
                    Settings.Add(row);
                }
            }

        }

        /// <summary>
        /// KeyPreview lets the form see keys before its controls do. Keys.Enter and Keys.Return
        /// share one value, so matching both names covers whichever name ToString returns.
        /// </summary>
        private void Form_Login_KeyDown(object sender, KeyEventArgs e)
        {
            string name = e.KeyCode.ToString();

            switch (name)
            {
                case "Return":
                case "Enter":
                    this.btnLogin_Click(sender, e);

                    break;

            }
        }

    }
}
