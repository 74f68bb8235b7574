/*
 * Runs a handheld scanning screen that checks one product against its box in five scans: TAG,
 * model on box, model on product, serial on product, serial on box. Every scan arrives at
 * btScanLib_OnScan, which picks the step from which of the five text boxes are still empty, so the
 * field contents are the only step state. A TAG is accepted only if the model master lookup
 * returns a model, and the box model must equal it. A full match is written to SQLite, shown as
 * OK, signalled over the BiCom link and cleared for the next product. A duplicate serial or a
 * final mismatch hands the data to MsgLeaderScan and closes the form after releasing the scanner.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Bt.LibDef;
using Bt.FileLib;
using Bt.CommLib;
using Bt.ScanLib;

using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using SCAN.lib;

using System.Threading;

using System.Net.Sockets;
namespace SCAN
{
    public partial class Form_Matching : Form
    {
        #region Declarations
        /// <summary>
        /// Set by each constructor to the newest instance; the OK path calls Update through it so
        /// the status repaints before the thread sleeps.
        /// </summary>
        public static Form_Matching _Form_MatchingInstance;
        /// <summary>
        /// Shared scanner singleton. Each constructor subscribes to OnScan, and each exit path
        /// shown unsubscribes and disables it before closing, so a closed form stops taking scans.
        /// </summary>
        BtScanLib btScanLib;

        /// <summary>
        /// Model returned by the master lookup for the accepted TAG; the box model step compares
        /// the trimmed scan against it exactly.
        /// </summary>
        string strModel;

        /// <summary>
        /// Native UI language query, used by GetCodePage to pick the encoding for tower light data.
        /// </summary>
        [DllImportAttribute("coredll.dll")]
        private static extern Int16 GetUserDefaultUILanguage();

        #region OCR settings
        /// <summary>
        /// Paths to two scanner config files, set in Load. The barcode config is active for the TAG
        /// step and the OCR config from the box model step on.
        /// </summary>
        private System.Text.StringBuilder filenameSetOCR;
        private System.Text.StringBuilder filenameSetBarcode;
        #endregion

        private int ret = 0;
        private TowerLightSignal.TowerlightSignal objTowerlight = new TowerLightSignal.TowerlightSignal();

        #endregion Declarations

        #region Construction

        /// <summary>
        /// Starts a fresh match: all fields empty, so the first scan goes to the TAG branch, and
        /// InitialData highlights the TAG box.
        /// </summary>
        public Form_Matching()
        {
            InitializeComponent();

            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false; // default
            btScanLib.Enable();
            _Form_MatchingInstance = this;
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
            InitialData();

        }
        /// <summary>
        /// Resumes a partly filled match from the given values. Focus and highlight go to the
        /// product serial box when serialatproduct is empty, otherwise to the box serial box;
        /// OnScan still picks its step only from which fields are filled.
        /// </summary>
        public Form_Matching(string TAG, string modelatbox, string modelatProduct, string serialatproduct, string serialatbox)
        {
            InitializeComponent();
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false; // default
            btScanLib.Enable();
            _Form_MatchingInstance = this;
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
            tbxTAG.Text = TAG;
            tbxModelNoatBox.Text = modelatbox;
            tbxModelNoatProduct.Text = modelatProduct;
            tbxSerialNoatProduct.Text = serialatproduct;
            if (serialatproduct == string.Empty)
            {
                tbxSerialNoatProduct.Focus();
                tbxSerialNoatProduct.BackColor = Color.GreenYellow;
            }
            else
            {
                tbxSerialNoatBox.Focus();
                tbxSerialNoatBox.BackColor = Color.GreenYellow;
            }
      }

        #endregion Construction

        private void Form_Matching_Load(object sender, EventArgs e)
        {
            // A primary screen 240 pixels wide gets the layout scaled down by VGAtoQVGA.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
               resolution.ScreenSize.VGAtoQVGA(this);
            }
            // Both flags are inverted: the designer's false MinimizeBox becomes true, and
            // MaximizeBox flips from its current value.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            filenameSetOCR = new StringBuilder("\\FlashDisk\\BT_FILES\\drv1\\ACME\\OCRSettingOCROnly.ini");
            filenameSetBarcode = new StringBuilder("\\FlashDisk\\BT_FILES\\drv1\\ACME\\OCRSettingBarcodeOnly.ini");
            // The barcode config is loaded because a new match begins with the TAG scan; OnScan
            // switches to OCR once a TAG is accepted.
            ret = Setting.btScanLoadOCRConfig(filenameSetBarcode);
            Utility.btScanSetServiceEnable(0);
            // Only the box model step reads strModel, and a TAG scan sets it again first.
            strModel = string.Empty;
        }
        private void InitialData()
        {
            tbxTAG.Focus();
            tbxTAG.BackColor = Color.GreenYellow;
            
        }

        /// <summary>
        /// Opens Bluetooth, drops any existing BiCom link, then connects to the address in the
        /// first login setting row with a 30000 ms timeout. On failure it releases the scanner,
        /// drops the link, shows the menu and closes the form. SendSignalTowerlight sends over this
        /// BiCom link.
        /// </summary>
        private void connectbluetooth()
        {
           
                string Name = "";
                string Address = Form_Login._Form_LoginInstance.Settings[0][2];
                Bluetooth.btBluetoothOpen();
                BiCom.btBiComDisconnect();

                int value = BiCom.btBiComConnect(new BT_BLUETOOTH_TARGET { name = Name, addr = Address }, 30000);
                if (value != btConst.BTRET_OK)
                {
                    MessageBox.Show("Error Connect Bluetooth");
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();
                    BiCom.btBiComDisconnect();
                    Form_Menu._Form_MenuInstance.Show();
                    this.Close();


                }
            
            
        }

        /// <summary>
        /// Returns to the TAG step: reloads the barcode config, resets the colours and empties all
        /// five fields so the next scan matches the TAG branch again.
        /// </summary>
        private void Clear()
        {
            ret = Setting.btScanLoadOCRConfig(filenameSetBarcode);
            Utility.btScanSetServiceEnable(0);
            tbxTAG.Focus();
            tbxTAG.BackColor = Color.GreenYellow;
            
            tbxModelNoatBox.BackColor=Color.White;
            tbxModelNoatProduct.BackColor = Color.White;
            tbxSerialNoatProduct.BackColor = Color.White;
            tbxSerialNoatBox.BackColor = Color.White;
            lblStatus.BackColor = Color.Silver;
            lblStatus.Text = string.Empty;
            tbxTAG.Text = string.Empty;
            tbxModelNoatBox.Text = string.Empty;
            tbxModelNoatProduct.Text = string.Empty;
            tbxSerialNoatProduct.Text = string.Empty;
            tbxSerialNoatBox.Text = string.Empty;
        }
        #region Scan
        /// <summary>
        /// Branches are tried in order by which fields are filled. A pattern that none of them
        /// match, such as an empty TAG beside a filled model, ignores the scan. Tests trim the
        /// text, but the stored text is the scan as received.
        /// </summary>
        void btScanLib_OnScan(string result)
        {

            if ((this.tbxTAG.Text.Trim()==string.Empty) && (this.tbxModelNoatBox.Text.Trim() == string.Empty) && (this.tbxModelNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatBox.Text.Trim() == string.Empty))
            {
                //  Scan the TAG
                // An empty string from the model master lookup means the TAG is unknown; the TAG
                // box stays empty so the next scan is treated as a TAG again.
                strModel = GetAccess.Instance.getModelMaster(result);
                if (strModel == string.Empty)
                {
                    MessageBox.Show("Not found Master");
                }
                else
                {

                    this.tbxTAG.Text = result;

                    ret = Setting.btScanLoadOCRConfig(filenameSetOCR);
                    Utility.btScanSetServiceEnable(0);
                    tbxModelNoatBox.Focus();
                    tbxTAG.BackColor = Color.White;
                    tbxModelNoatBox.BackColor = Color.GreenYellow;
                }
            }

          else  if ((this.tbxTAG.Text.Trim() != string.Empty) && (this.tbxModelNoatBox.Text.Trim() == string.Empty) && (this.tbxModelNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatBox.Text.Trim() == string.Empty))
            {
                //  Scan the part number
                if (result.Trim().Contains("MRO") || result.Trim().Contains("RE"))
                {
                    // Any scan containing "MRO" or "RE" passes the format check, then must equal
                    // the master model after trimming. Example: master "RE100" with a scan of "
                    // RE100 " passes and is stored with its spaces.
                    if (result.Trim() != strModel)
                    {
                        MessageBox.Show("Model No. not matching");
                        tbxModelNoatBox.Text = string.Empty;
                    }
                    else
                    {
                        this.tbxModelNoatBox.Text = result;

                        tbxModelNoatProduct.Focus();
                        tbxModelNoatBox.BackColor = Color.White;
                        tbxModelNoatProduct.BackColor = Color.GreenYellow;
                    }
                }
                else
                {
                    MessageBox.Show("format error");
                }

              
            }
            else if ((this.tbxTAG.Text.Trim() != string.Empty) && (this.tbxModelNoatBox.Text.Trim()!= string.Empty) && (this.tbxModelNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatBox.Text.Trim() == string.Empty))
            {
                // Second  the part Scan number
                if (result.Trim().Contains("MRO") || result.Trim().Contains("RE"))
                {
                    // The product model is stored before it is compared and emptied again on a
                    // mismatch, so the same step repeats on the next scan.
                    this.tbxModelNoatProduct.Text = result;

                    if (this.tbxModelNoatBox.Text.Trim() == this.tbxModelNoatProduct.Text.Trim())
                    {
                        //	Scan the Serial number
                        tbxSerialNoatProduct.Focus();
                        tbxModelNoatProduct.BackColor = Color.White;
                        tbxSerialNoatProduct.BackColor = Color.GreenYellow;
                    }
                    else
                    {
                        MessageBox.Show("Model No. not matching");
                        tbxModelNoatProduct.Text = string.Empty;

                    }
                }
                else
                {
                    MessageBox.Show("format error");
                }
            }

            else if ((this.tbxTAG.Text.Trim() != string.Empty) && (this.tbxModelNoatBox.Text.Trim() != string.Empty) && (this.tbxModelNoatProduct.Text.Trim() != string.Empty) && (this.tbxSerialNoatProduct.Text.Trim() == string.Empty) && (this.tbxSerialNoatBox.Text.Trim() == string.Empty))
            {
                // Scan the Serial number
                if (this.tbxModelNoatBox.Text.Trim().Contains("MRO"))
                {
                    // Serial length follows the box model: 7 characters if it contains "MRO",
                    // otherwise 8 if it contains "RE". A model containing both counts as MRO, and
                    // one with neither skips the length check.
                    if (result.Trim().Length != 7)
                    {
                        MessageBox.Show("format error");
                        return;
                    }
                }
                else if (this.tbxModelNoatBox.Text.Trim().Contains("RE"))
                {
                    if (result.Trim().Length != 8)
                    {
                        MessageBox.Show("format error");
                        return;
                    }
                }
                // The result of the duplicate lookup for this box model and serial is converted to
                // an int; any value above zero ends the match through the leader form.
                this.tbxSerialNoatProduct.Text = string.Empty;
                if ((Convert.ToInt32(GetAccess.Instance.getduplicatemodel(this.tbxModelNoatBox.Text, result.Trim())) > 0))
                {
                    // The scanner is released before handing off, because this form closes right
                    // after showing the leader form.
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();
                    Form MsgLS = new MsgLeaderScan("Data Duplicate", this.tbxTAG.Text, this.tbxModelNoatBox.Text, this.tbxModelNoatProduct.Text, result.Trim(), this.tbxSerialNoatBox.Text, this.tbxWorkingDate.Text, Color.Red);
                    MsgLS.Show();
                    this.Close();
                }
                else
                {
                    this.tbxSerialNoatProduct.Text = result;

                    tbxSerialNoatBox.Focus();
                    tbxSerialNoatProduct.BackColor = Color.White;
                    tbxSerialNoatBox.BackColor = Color.GreenYellow;
                }
            }
       
            else if ((this.tbxTAG.Text.Trim() != string.Empty) && (this.tbxModelNoatBox.Text.Trim() != string.Empty) && (this.tbxModelNoatProduct.Text.Trim() != string.Empty) && (this.tbxSerialNoatProduct.Text.Trim() != string.Empty) && (this.tbxSerialNoatBox.Text.Trim() == string.Empty))
            {
                // Scan the Serial number
                  if (this.tbxModelNoatBox.Text.Trim().Contains("MRO"))
                  {
                      if (result.Trim().Length != 7)
                      {
                          MessageBox.Show("format error");
                          return;
                      }
                  }
                  else if (this.tbxModelNoatBox.Text.Trim().Contains("RE"))
                  {
                      if (result.Trim().Length != 8)
                      {
                          MessageBox.Show("format error");
                          return;
                      }
                  }

                // The box serial is stored before the final comparison so the record and any NG
                // hand-off carry it.
                this.tbxSerialNoatBox.Text = result;

                // Both pairs are compared trimmed. Example: product serial "1234567" and box
                // serial "1234567" give an OK record; "1234568" on the box goes to the NG
                // hand-off.
                if ((this.tbxModelNoatBox.Text.Trim() == this.tbxModelNoatProduct.Text.Trim()) && (this.tbxSerialNoatProduct.Text.Trim() == this.tbxSerialNoatBox.Text.Trim()))
                {

                    ProductMatching productmatching = new ProductMatching();
                    productmatching.WorkDate = this.tbxWorkingDate.Text;
                    productmatching.TAG = this.tbxTAG.Text;
                    productmatching.ModelAtBox = this.tbxModelNoatBox.Text;
                    productmatching.ModelAtProduct = this.tbxModelNoatProduct.Text;
                    productmatching.SerialAtProduct = this.tbxSerialNoatProduct.Text;
                    productmatching.SerialAtBox = this.tbxSerialNoatBox.Text;
                    // Each record counts one unit, with status "OK" and the working date as its
                    // dd/MM/yyyy text.
                    productmatching.Qty = "1";
                    productmatching.UserID = Form_Login._Form_LoginInstance.userName;
                    productmatching.Status = "OK";

                    StringBuilder AddStr = AddAccess.Instance.getAddScanData(productmatching);

                    // The database file comes from the login form and is opened for this insert.
                    int dbHandle = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                    // A failed insert is reported and the box serial is emptied, so scanning it
                    // again retries the insert. The OK status and tower signal follow a stored row.
                    Int32 insert = SQLite.btSQLiteExecute(dbHandle, AddStr);
                    // A non-zero result from btSQLiteExecute counts as a failed insert.
                    if (insert != 0)
                    {
                        MessageBox.Show("Error:" + insert);
                        this.tbxSerialNoatBox.Text = string.Empty;
                        return;
                    }



                    lblStatus.BackColor = Color.Green;
                    lblStatus.Text = "OK";
                    // Update repaints now because Thread.Sleep blocks the UI thread; without it
                    // the green OK would not be seen before Clear empties it.
                    _Form_MatchingInstance.Update();
                    SendSignalTowerlight(3);
                    Thread.Sleep(400);
                    Clear();
                    _Form_MatchingInstance.Update();
                }
                else
                {

                    // NG path: the scanner is released before the leader form gets the scanned
                    // values, then this form closes.
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();
                     Form MsgLS = new MsgLeaderScan("NG", this.tbxTAG.Text, this.tbxModelNoatBox.Text, this.tbxModelNoatProduct.Text, this.tbxSerialNoatProduct.Text, this.tbxSerialNoatBox.Text, this.tbxWorkingDate.Text, Color.Red);
                    MsgLS.Show();
                    this.Close();
                }
            }
       }
        #endregion

        #region TCP/IP
        /// <summary>
        /// Encodes the fixed string with the code page from GetCodePage and copies it into an
        /// unmanaged buffer for btBiComSend. Ten ASCII digits give 10 bytes, so len is 10. The
        /// buffer is freed whether the send succeeds or not; a non-OK result is shown as an error.
        /// </summary>
        private void SendSignalTowerlight(int _Channel)
        {
            int ret = 0;
            // The channel select passed as the third argument to btBiComSend, separate from the
            // payload length.
            uint channel_select = 2;

            string strAsciiData = "";  //signal tower accepts only ascii code
            int len = 0;
            IntPtr intpTxData;
            byte[] byteAsciiStrArray = new byte[0];

            strAsciiData = "0123456789";


            if (strAsciiData.Length > 0)
            {

                byteAsciiStrArray = Encoding.GetEncoding(GetCodePage()).GetBytes(strAsciiData);
                len = byteAsciiStrArray.Length;
                intpTxData = Marshal.AllocCoTaskMem(byteAsciiStrArray.Length);
                Marshal.Copy(byteAsciiStrArray, 0, intpTxData, len);
                ret = BiCom.btBiComSend(intpTxData, Convert.ToUInt32(len), channel_select);
                    if (ret != btConst.BTRET_OK) //Data send fail
                    MessageBox.Show("Error:" + ret);

                Marshal.FreeCoTaskMem(intpTxData);
            }

        }
        /// <summary>
        /// Any language other than the two mapped IDs returns 0, which Encoding.GetEncoding treats
        /// as the default code page. The digits sent encode to the same single bytes in code pages
        /// 936 and 932 as in ASCII.
        /// </summary>
        int GetCodePage()
        {
            short language = GetUserDefaultUILanguage();
            if (language == 2052) return 936;//Chinese (Simplified) _People's Republic of China LANG_CHINESE SUBLANG_CHINESE_SIMPLIFIED 
            else if (language == 1041) return 932;//Japanese LANG_JAPANESE SUBLANG_DEFAULT 
            else if (language == 1033) return 0;//English_United States
            else return 0;
        }
        /// <summary>
        /// Connects a TCP socket to a fixed IPv4 endpoint, sends the ASCII bytes of data and
        /// closes. It returns true whenever no exception is thrown.
        /// </summary>
        private bool SendDatatest(string data)
        {
            System.Net.Sockets.Socket m_Client = new System.Net.Sockets.Socket
            (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPAddress local_IP = IPAddress.Parse("192.168.1.131");
            IPEndPoint end_point = new IPEndPoint(local_IP, 1002);
            m_Client.Connect(end_point);
            byte[] byteSend = Encoding.ASCII.GetBytes(data);
            m_Client.Send(byteSend);
            m_Client.Close();
            return true;
        }
        #endregion

        #region Button Event
        /// <summary>
        /// Releases the scanner before showing the menu instance, so this form gets no more scans
        /// once closed.
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Disable();
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }
        #endregion Button Event

        #region key board entry
        /// <summary>
        /// KeyPreview lets the form see F1 and F4 even while a text box has focus. The key is
        /// matched by the name that KeyCode converts to.
        /// </summary>
        private void Form_Matching_KeyDown(object sender, KeyEventArgs e)
        {
            switch (Convert.ToString(e.KeyCode))
            {
                case "F1":
                    btnMainMenu_Click(sender, e);
                    break;
                case "F4":
                    btnClear_Click(sender, e);
                    break;

            }
        }
        #endregion
                        
        }
}
