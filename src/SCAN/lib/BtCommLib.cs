/*
 * Static helpers over the handheld's Bt.CommLib library, covering USB setup and status, the
 * KProtocol link and file transfer with a PC, and a virtual COM port exchange. Library return
 * codes are compared with BTRET_OK. Failures end in a message box or a line in the shared log, and
 * nearly every method swallows exceptions, so callers only see a status code, a bool or nothing.
 * The KProtocol calls all pass a fixed last argument of 8, and listen and the file transfers also
 * pass a fixed 10.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace SCAN.lib
{
    class BtCommLib
    {
        /// <summary>
        /// Shared LogWriter singleton; its entries are appended to log.txt in the assembly's
        /// directory.
        /// </summary>
        static LogWriter logger = LogWriter.getInstance();

        /// <summary>
        /// USB setting
        /// </summary>
        public static void openUsb()
        {
            int ret = 0;
            string retValString = "";

            string value = "";
            // Settings read at the start; functionOrg and storageOrg are kept so the final step
            // can reopen USB exactly as it was found.
            int enable = 0;
            uint functionOrg = 0;
            uint storageOrg = 0;

            // Receives the temporary settings for display; function and storage also serve as the
            // arguments to both btUSBOpen calls.
            int enable2 = 0;
            uint function = 0;
            uint storage = 0;

            try
            {
                //-----Check the current setting-----
                ret = Bt.CommLib.Usb.btUSBGetSetting(ref enable, ref functionOrg, ref storageOrg);
                // A failed first read returns before anything is closed, so the USB state is left
                // untouched.
                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    retValString = "btUSBGetSetting error ret[" + ret.ToString() + "]";
                    MessageBox.Show(retValString, "Error");
                    return;
                }
                // Only 1 and 0 are mapped to text; any other value leaves value as it was.
                if (enable == 1)
                {
                    value = "Enable";
                }
                else if (enable == 0)
                {
                    value = "Disable";
                }
                retValString = "Enable/Disable:" + value + "\r\n" +
                               "Function:" + functionOrg + "\r\n" +
                               "Public storage:" + storageOrg + "\r\n";

                //-----Close USB to reset-----
                ret = Bt.CommLib.Usb.btUSBClose();
                // If this close fails, the temporary open is skipped, but the method still falls
                // through to the final close and restore.
                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    retValString = "btUSBClose error ret[" + ret.ToString() + "]";
                    MessageBox.Show(retValString, "Error");
                }
                else
                {
                    //-----Open USB temporarily-----
                    function = 3;
                    storage = 3;
                    // Temporary reopen with the fixed values 3 and 3, in place of the saved
                    // settings.
                    ret = Bt.CommLib.Usb.btUSBOpen(function, storage);
                    if (ret != Bt.CommLib.btConst.BTRET_OK)
                    {
                        retValString = "btUSBOpen error ret[" + ret.ToString() + "]";
                        MessageBox.Show(retValString, "Error");
                    }
                    else
                    {
                        //-----Display a new setting-----
                        ret = Bt.CommLib.Usb.btUSBGetSetting(ref enable2, ref function, ref storage);
                        // Reads the settings back to see what the device actually applied after
                        // the temporary open.
                        if (ret != Bt.CommLib.btConst.BTRET_OK)
                        {
                            retValString = "btUSBGetSetting error ret[" + ret.ToString() + "]";
                            MessageBox.Show(retValString, "Error");
                        }
                        else
                        {
                            if (enable2 == 1)
                            {
                                value = "Enable";
                            }
                            else if (enable2 == 0)
                            {
                                value = "Disable";
                            }
                            retValString = "Enable/Disable:" + value + "\r\n" +
                                           "Function:" + function + "\r\n" +
                                           "Public storage:" + storage + "\r\n";
                        }
                    }
                }

                //-----Close USB to reset-----
                ret = Bt.CommLib.Usb.btUSBClose();
                // This second close runs whatever happened above; an error is shown but the
                // restore below is still attempted.
                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    retValString = "btUSBClose error ret[" + ret.ToString() + "]";
                    MessageBox.Show(retValString, "Error");
                }

                //-----Open USB with the current setting-----
                function = functionOrg;
                storage = storageOrg;
                // Reopens with the settings captured at the start, so a fully successful run ends
                // with the original USB configuration.
                ret = Bt.CommLib.Usb.btUSBOpen(function, storage);
                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    retValString = "btUSBOpen error ret[" + ret.ToString() + "]";
                    MessageBox.Show(retValString, "Error");
                }
            }
            catch (Exception exp)
            {
                // A library exception only shows its message; no close or reopen is attempted
                // afterwards, so USB may stay in whatever state the failing step left.
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Check whether USB communication is possible. 
        /// </summary>
        public static int checkUsbStatus()
        {
            int ret = 0;
            string retValString = "";
            string value = "";
            int status = 0;

            try
            {
                ret = Bt.CommLib.Usb.btUSBGetConnectStatus(ref status);
                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    retValString = "btUSBGetConnectStatus error ret[" + ret.ToString() + "]";
                    // A library error returns 0, the same value as a reported "not possible"
                    // status, so callers cannot tell the two apart.
                    return 0;
                }
                if (status == 1)
                {
                    value = "Communication is possible.";
                }
                else if (status == 0)
                {
                    value = "Communication is not possible.";
                }

                // The status text is built here but never returned; callers get only the raw
                // number.
                retValString = value + "\r\n";
            }
            catch (Exception)
            {
            }

            // Returns the raw status, where 1 means communication is possible and 0 means it is
            // not; a swallowed exception returns whatever status held at that point.
            return status;
        }

        /// <summary>
        /// Listen for connect request from PC
        /// </summary>
        public static int listen(string logFile)
        {
            int ret = 0;
            try
            {
                // The log file path is passed to the library wrapped in a StringBuilder; an
                // exception is swallowed and leaves ret at 0.
                ret = Bt.CommLib.KProtocol.btCommListen(10, 8, new StringBuilder(logFile));
            }
            catch (Exception)
            {
            }
            
            return ret;
        }

        /// <summary>
        /// Connect with PC
        /// </summary>
        public static int connect(uint timeout)
        {
            int ret = 0;
            try
            {

                // The caller's timeout is passed straight through.
                ret = Bt.CommLib.KProtocol.btCommConnect(timeout, 8);

                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    logger.Log("btCommConnect error ret[" + ret.ToString() + "]");
                    // The early return gives the same value as the final return; it only skips to
                    // the end after logging.
                    return ret;
                }
            }
            catch (Exception exp)
            {
                // An exception thrown by btCommConnect leaves ret at its initial 0.
                logger.Log(exp.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Disconnect with PC
        /// </summary>
        public static int disconnect(uint timeout)
        {
            int ret = 0;
            try
            {

                ret = Bt.CommLib.KProtocol.btCommDisconnect(timeout, 8);

                if (ret != Bt.CommLib.btConst.BTRET_OK)
                {
                    logger.Log("btCommDisconnect error ret[" + ret.ToString() + "]");
                    return ret;
                }
            }
            catch (Exception exp)
            {
                logger.Log(exp.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Download file
        /// </summary>
        public static bool downloadFile(String local,String remote)
        {
            bool ret = false;
            StringBuilder localName = new StringBuilder(local);
            StringBuilder remoteName = new StringBuilder(remote);
            try
            {
                logger.Log(string.Format("download file: local=>{0},remote=>{1}", local,remote));
                // The library takes the remote name first and the local name second, the reverse
                // of this method's parameter order.
                int retval = Bt.CommLib.KProtocol.btCommGetFile(remoteName, localName, 10, 8);

                if (retval != Bt.CommLib.btConst.BTRET_OK)
                {
                    logger.Log("btCommGetFile error ret[" + retval.ToString() + "]");
                    return false;
                }
                // A successful download shows a blocking message box, whereas uploadFile only logs
                // its success.
                MessageBox.Show("file downloaded");
                ret = true;
            }
            catch (Exception exp)
            {
                // An exception is logged and false is returned.
                logger.Log(exp.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Sends a local file to the PC path remote via btCommPutFile, passing overWrite and
        /// createFolder straight to the library. Returns true only on BTRET_OK; a non-OK code or an
        /// exception is logged and gives false.
        /// </summary>
        public static bool uploadFile(String local, String remote, bool overWrite,bool createFolder)
        {
            bool ret = false;
            StringBuilder localName = new StringBuilder(local);
            StringBuilder remoteName = new StringBuilder(remote);
            try
            {
                logger.Log(string.Format("upload file: local=>{0},remote=>{1},overWrite=>{2},createFolder=>{3}", local, remote,overWrite,createFolder));
                // Here the local name comes first, unlike btCommGetFile in downloadFile.
                int retval = Bt.CommLib.KProtocol.btCommPutFile(localName, remoteName,overWrite,createFolder, 10, 8);

                if (retval != Bt.CommLib.btConst.BTRET_OK)
                {
                    logger.Log("btCommPutFile error ret[" + retval.ToString() + "]");
                    return ret;
                }
                logger.Log("file uploaded");
                ret = true;
            }
            catch (Exception exp)
            {
                logger.Log(exp.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Sending and receiving data of virtual serial port (COM port)
        /// </summary>
        public static void COMSend()
        {
            string retValString = "";
            SerialPort serialPort = new SerialPort();

            try
            {
                //-----Set port parameters-----
                serialPort.PortName = "COM1";
                // Fixed port settings: COM1 at 9600 baud, 8 data bits, no parity, one stop bit.
                serialPort.BaudRate = 9600;
                serialPort.Parity = Parity.None;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                //-----Open port-----
                serialPort.Open();

                //-----Send-----
                string sendDataValString = "Hello!!";
                // Code page 932 is used both to encode what is sent and to decode what is
                // received.
                byte[] SendData = Encoding.GetEncoding(932).GetBytes(sendDataValString);
                serialPort.Write(SendData, 0, SendData.GetLength(0));
                retValString = "Data to transmit:" + sendDataValString + "\r\nInput data with serial port communication terminal and then press OK.";
                // The dialog pauses the method so the other end can send data before the read
                // below.
                MessageBox.Show(retValString, "Virtual COM communication");

                //-----Receive-----
                byte[] receiveData = new byte[serialPort.BytesToRead];
                // Only bytes already buffered when the dialog closed are read; if none arrived,
                // the array is empty and an empty string is shown.
                serialPort.Read(receiveData, 0, receiveData.GetLength(0));
                retValString = "Received data:" + Encoding.GetEncoding(932).GetString(receiveData, 0, receiveData.Length);
                // Exceptions from opening, writing or reading are swallowed silently, with no
                // message shown.
                MessageBox.Show(retValString, "Virtual COM communication");

                //-----Close port-----
                serialPort.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
