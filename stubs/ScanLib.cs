// Stand-in for the terminal's Bt.ScanLib. Scans come from standard input, one line a scan, or
// from a test's call of Control.Scan. A scan is delivered only while the reader is enabled, as
// message 848 to the MessageWindow, after which the program reads it through btScanGetData
// (and btScanGetOCRData while the OCR-only setting file is loaded). No setting file is read.
using System;
using System.Text;
using System.Threading;
using Bt.CommLib;
using Bt.LibDef;
using Microsoft.WindowsCE.Forms;

namespace Bt.ScanLib
{
    public static class Control
    {
        private const int BT_MSG_SCAN = 848;
        private const int CODE_OCR = 99;
        private const int CODE_BARCODE = 1;

        private static bool enabled = false;
        internal static bool ocr = false;
        private static byte[] data = null;
        private static Thread input = null;

        public static int btScanEnable()
        {
            enabled = true;
            if (input == null)
            {
                input = new Thread(ReadInput);
                input.IsBackground = true;
                input.Start();
            }
            return btConst.BTRET_OK;
        }

        public static int btScanDisable()
        {
            enabled = false;
            return btConst.BTRET_OK;
        }

        /// <summary>
        /// One scan of the given text, as a trigger press reading it.
        /// </summary>
        public static void Scan(string text)
        {
            if (!enabled)
                return;
            data = Encoding.ASCII.GetBytes(text);
            try
            {
                MessageWindow.Send(BT_MSG_SCAN, IntPtr.Zero);
            }
            finally
            {
                data = null;
            }
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string text = line.Trim();
                if (text.Length > 0)
                    MessageWindow.Post(delegate { Scan(text); });
            }
        }

        public static int btScanGetResultCount()
        {
            return data == null ? 0 : 1;
        }

        public static int btScanGetDataSize(uint index)
        {
            return data == null || index > 0 ? -1 : data.Length;
        }

        public static int btScanGetData(uint index, byte[] buffer, ref BT_SCAN_REPORT report, ref BT_SCAN_QR_REPORT qrReport)
        {
            if (data == null || index > 0)
                return btConst.BTRET_ERROR;
            Array.Copy(data, buffer, data.Length);
            report.keta = data.Length;
            report.codetype = ocr ? CODE_OCR : CODE_BARCODE;
            return btConst.BTRET_OK;
        }

        public static int btScanGetOCRData(ref BT_SCAN_OCR_REPORT ocrReport, ref BT_SCAN_OCR_REPORT_IMAGE imageReport)
        {
            if (data == null || !ocr)
                return btConst.BTRET_ERROR;
            ocrReport.SourceData = data;
            ocrReport.SourceDataLen = (uint)data.Length;
            ocrReport.CharAttention = new byte[data.Length];
            return btConst.BTRET_OK;
        }

        public static int btScanGetStringSize()
        {
            return data == null ? -1 : data.Length;
        }

        public static int btScanGetString(byte[] buffer, ref ushort symbol)
        {
            if (data == null)
                return btConst.BTRET_ERROR;
            Array.Copy(data, buffer, data.Length);
            symbol = CODE_BARCODE;
            return btConst.BTRET_OK;
        }
    }

    public static class Setting
    {
        /// <summary>
        /// The OCR-only file switches reads to OCR, the barcode-only file back to barcodes.
        /// </summary>
        public static int btScanLoadOCRConfig(StringBuilder fileName)
        {
            string name = fileName.ToString();
            if (name.EndsWith("OCRSettingOCROnly.ini"))
                Control.ocr = true;
            else if (name.EndsWith("OCRSettingBarcodeOnly.ini"))
                Control.ocr = false;
            else
                return btConst.BTRET_ERROR;
            return btConst.BTRET_OK;
        }
    }

    public static class Utility
    {
        public static int btScanSetServiceEnable(int enable)
        {
            return btConst.BTRET_OK;
        }
    }
}
