/*
 * Wraps the handheld's barcode scanner library as one shared message window that turns scan
 * results into OnScan events carrying the decoded text. getInstance creates the single instance on
 * first call, and Enable arms the reader. WndProc reacts to the message numbered BT_MSG_SCAN by
 * calling ScanData_once, which pulls every reported code, logs details when Debug is set, raises
 * OnScan per code and then disables and re-enables the reader so the next trigger press scans
 * again. ScanData_bulk reads one string instead and raises no event.
 */
using System;
using System.Text;
using ACME.Properties;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SCAN.lib
{
    public delegate void ScanEventHandler(string result);

    /// <summary>
    /// Abstracts the barcode scanner.
    /// </summary>
    class BtScanLib : MessageWindow
    {
        /// <summary>
        /// Obtained through LogWriter.getInstance; written to only when Debug is true.
        /// </summary>
        private static LogWriter logger = LogWriter.getInstance();
        /// <summary>
        /// Filled by the first getInstance call and returned by every later one.
        /// </summary>
        private static BtScanLib btScanLib = null;
        /// <summary>
        /// Backing delegate for OnScan; null while no handler is attached, which ScanData_once
        /// checks before each raise.
        /// </summary>
        private ScanEventHandler onScan;
        private bool debug = false;

        /// <summary>
        /// Frees the GDI bitmap handle returned in the OCR image report, on both the error and the
        /// success path of the OCR branch.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern Boolean DeleteObject(IntPtr hObject);

        /// <summary>
        /// Gets or sets if the class should log infos on the scanner.
        /// </summary>
        public bool Debug
        {
            get { return debug; }
            set { debug = value; }
        }

        /// <summary>
        /// Add and remove are synchronized on this instance, so concurrent subscriptions do not
        /// lose handlers.
        /// </summary>
        public event ScanEventHandler OnScan
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                onScan += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                onScan -= value;
            }
        }

        /// <summary>
        /// Returns the instance of BtScanLib.
        /// </summary>
        /// <returns></returns>
        public static BtScanLib getInstance()
        {
            // The private constructor, and with it its service call, runs only on this first call.
            if (btScanLib == null)
            {
                btScanLib = new BtScanLib();
            }
            return btScanLib;
        }

        private BtScanLib()
        {
            // Passes 0 to btScanSetServiceEnable when the instance is built, before Enable can be
            // called on it.
            Bt.ScanLib.Utility.btScanSetServiceEnable(0);           
        }

        /// <summary>
        /// Enables the barcode reader.
        /// Trigger on scanner must be pressed after this command is called.
        /// </summary>
        public void Enable()
        {
            // The return code is discarded here; ScanData_once checks it when it re-enables the
            // reader.
            Bt.ScanLib.Control.btScanEnable();
        }

        /// <summary>
        /// Disables the barcode reader.
        /// </summary>
        public void Disable()
        {
            Bt.ScanLib.Control.btScanDisable();
        }

        /// <summary>
        /// Listening to scan events.
        /// </summary>
        /// <param name="msg">event message</param>
        protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
        {
            // Only this message number is acted on; every other message falls to default.
            const int BT_MSG_SCAN = 848;
            switch (msg.Msg)
            {
                case BT_MSG_SCAN:
                    // Only a WParam of zero starts a read; the same message with any other WParam
                    // does nothing here.
                    if (msg.WParam.ToInt32() == 0x00000)
                    {
                        ScanData_once();
                    }
                    break;
                default:
                    break;
            }
            // Runs for every message so the base window keeps its default handling.
            base.WndProc(ref msg);
        }

        /// <summary>
        /// Single scan.
        /// Button is pressed once and one code is scanned.
        /// </summary>
        private void ScanData_once()
        {
            // Reads every result the library reports and raises onScan once per code. The first
            // failure stops the loop, but codes already handed out stay delivered. With no handler
            // attached, a code is dropped and the reader is still enabled again.
            int result = 0;
            string message = "";

            int resultCount = 0;
            byte[] buff;
            int len = 0;

            Bt.LibDef.BT_SCAN_REPORT report = new Bt.LibDef.BT_SCAN_REPORT();
            Bt.LibDef.BT_SCAN_QR_REPORT repqr = new Bt.LibDef.BT_SCAN_QR_REPORT();

            try
            {
                // A count of zero or below stores an error text and goes straight to the
                // disable/enable reset, so no event is raised.
                resultCount = Bt.ScanLib.Control.btScanGetResultCount();
                if (resultCount <= 0)
                {
                    message = "btScanGetResultCount error ret[" + resultCount + "]";
                }
                else
                {
                    // Indexes run from 0 to resultCount - 1; with two results the library is asked
                    // for data at 0 and then at 1.
                    for (UInt32 cnt = 0; cnt < resultCount; cnt++)
                    {
                        len = Bt.ScanLib.Control.btScanGetDataSize(cnt);
                        if (len <= 0)
                        {
                            message = "btScanGetDataSize error ret[" + len + "]";
                            break;
                        }
                        // The buffer is sized exactly to the length reported for this index and
                        // later decoded in full.
                        buff = new byte[len];
                        report = new Bt.LibDef.BT_SCAN_REPORT();
                        repqr = new Bt.LibDef.BT_SCAN_QR_REPORT();

                        // report and repqr are fresh for each index, so fields from an earlier
                        // code cannot carry over into this one's log text.
                        result = Bt.ScanLib.Control.btScanGetData(cnt, buff, ref report, ref repqr);
                        if (result != 0)
                        {
                            message = "btScanGetData error ret[" + result + "]";
                            break;
                        }

                        // A codetype of 99 sends the result down the OCR path, which asks the
                        // library for an extra OCR report before raising the event.
                        if (report.codetype == 99)
                        {
                            Bt.LibDef.BT_SCAN_OCR_REPORT ocrReport = new Bt.LibDef.BT_SCAN_OCR_REPORT();
                            Bt.LibDef.BT_SCAN_OCR_REPORT_IMAGE ocrImgReport = new Bt.LibDef.BT_SCAN_OCR_REPORT_IMAGE();
                            result = Bt.ScanLib.Control.btScanGetOCRData(ref ocrReport, ref ocrImgReport);
                            if (result != 0)
                            {
                                message = "btScanGetOCRData error";
                                // The bitmap handle is released even when the OCR call fails,
                                // before leaving the loop.
                                DeleteObject(ocrImgReport.bitmap);
                                break;
                            }
                            string CharAttention = "";
                            // Concatenates one CharAttention entry per recognized character,
                            // SourceDataLen entries in all.
                            for (UInt32 ocrCnt = 0; ocrCnt < ocrReport.SourceDataLen; ocrCnt++)
                            {
                                CharAttention = CharAttention + ocrReport.CharAttention[ocrCnt];
                            }
                            // The event text comes from buff, as in the other branch; the OCR
                            // SourceData bytes appear only in the log message.
                            string data = System.Text.Encoding.ASCII.GetString(buff, 0, buff.Length);
                            message = "OCR recognition pattern:"
                                + ocrReport.DataFormat.ToString()
                                + "\r\nMisidentification alert information:"
                                + ocrReport.AlertType.ToString()
                                + "\r\nFormat registration number:"
                                + ocrReport.FormatNumber.ToString()
                                + "\r\nRecognized string length:"
                                + ocrReport.SourceDataLen.ToString()
                                + "\r\nRecognized string:"
                                + System.Text.Encoding.ASCII.GetString(ocrReport.SourceData, 0, (int)ocrReport.SourceDataLen)
                                + "\r\nCharacter credit information:"
                                + CharAttention
                                + "\r\n";
                            //Log output
                            if (Debug) logger.Log(message);
                            //Release
                            DeleteObject(ocrImgReport.bitmap);

                            if (onScan != null) onScan(data);
                        }
                        else
                        {
                            // Decoded as ASCII over the whole buffer; the report and QR fields
                            // only reach the log text.
                            string data = System.Text.Encoding.ASCII.GetString(buff, 0, buff.Length);
                            message = "Data size:" + len
                                + "\r\n[Report] "
                                + "\r\nNumber of digits:" + report.keta
                                + "\r\nresult:" + data
                                + "\r\nCode type:" + report.codetype
                                + "\r\nIs it a composite:" + report.composite
                                + "\r\nQuality:" + report.quality
                                + "\r\nDetails:" + report.extraType
                                + "\r\nCode synthesis:" + report.codelink
                                + "\r\n[QR] "
                                + "\r\nRead result position:" + repqr.pos
                                + "\r\nParity:" + repqr.parity
                                + "\r\nTotal number of concatenations:" + repqr.count
                                + "\r\n";
                            //Log output
                            if (Debug) logger.Log(message);          
                            if (onScan != null) onScan(data);
                        }

                    }
                }

                // Disable then enable resets the reader; a failing disable still lets the enable
                // call run, and only the last error text is kept in message.
                result = Bt.ScanLib.Control.btScanDisable();
                if (result != 0)
                {
                    message = "btScanDisable error ret[" + result + "]";
                }

                result = Bt.ScanLib.Control.btScanEnable();
                if (result != 0)
                {
                    message = "btScanEnable error ret[" + result + "]";
                }

            }
            //Countermeasures in case the scanner library does not exist
            catch (MissingMethodException)
            {
                return;
            }
            catch (Exception e)
            {
                // Any other exception ends the method here, so one raised inside the loop skips
                // the disable/enable reset.
                return;
            }
        }

        /// <summary>
        /// Reads code in the bulk transfer mode.
        /// Press the trigger once and scan a code.
        /// </summary>
        private void ScanData_bulk()
        {
            // Reads one string of the size btScanGetStringSize reports, decodes it with code page
            // 932 and builds a log text; it then disables the reader without re-enabling it and
            // swallows every exception.
            int result = 0;
            string message = "";
            byte[] buff;
            string strCodeData = "";
            int intlen = 0;
            // Filled by btScanGetString and only copied into the message text.
            UInt16 currSymbol = 0;
            try
            {
                intlen = Bt.ScanLib.Control.btScanGetStringSize();
                if (intlen <= 0)
                {
                    message = "btScanGetStringSize error ret[" + intlen + "]";
                }
                else
                {
                    buff = new byte[intlen];
                    result = Bt.ScanLib.Control.btScanGetString(buff, ref currSymbol);
                    if (result != 0)
                    {
                        message = "btScanGetString error ret[" + result + "]";
                    }
                    else
                    {
                        // Code page 932 is used here while ScanData_once decodes with ASCII, so
                        // the same bytes can give different text in the two modes.
                        strCodeData = System.Text.Encoding.GetEncoding(932).GetString(buff, 0, intlen);
                        message = "Code length    :" + intlen
                                + "\r\nSymbol     :" + currSymbol
                                + "\r\nCode data :" + strCodeData
                                + "\r\n";
                    }
                }

                result = Bt.ScanLib.Control.btScanDisable();

                if (result != 0)
                {
                    message = "btScanDisable error ret[" + result + "]";
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
