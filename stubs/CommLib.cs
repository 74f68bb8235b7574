// Stand-in for the terminal's Bt.CommLib. Bluetooth and BiCom are the link to the signal tower:
// a send is written as one line to standard output. Usb keeps its settings here and reports the
// terminal on the cradle. KProtocol is the PC link: listening is logged, and the other calls fail
// because no PC is linked here.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Bt.LibDef;

namespace Bt.CommLib
{
    public static class btConst
    {
        public const int BTRET_OK = 0;
        internal const int BTRET_ERROR = -1;
    }

    public static class Bluetooth
    {
        internal static bool open = false;

        public static int btBluetoothOpen()
        {
            open = true;
            return btConst.BTRET_OK;
        }

        public static int btBluetoothClose()
        {
            BiCom.btBiComDisconnect();
            open = false;
            return btConst.BTRET_OK;
        }
    }

    public static class BiCom
    {
        private static bool connected = false;

        public static int btBiComConnect(BT_BLUETOOTH_TARGET target, uint timeout)
        {
            if (!Bluetooth.open || string.IsNullOrEmpty(target.addr))
                return btConst.BTRET_ERROR;
            connected = true;
            return btConst.BTRET_OK;
        }

        public static int btBiComDisconnect()
        {
            connected = false;
            return btConst.BTRET_OK;
        }

        public static int btBiComSend(IntPtr data, uint length, uint option)
        {
            if (!connected)
                return btConst.BTRET_ERROR;
            byte[] bytes = new byte[length];
            Marshal.Copy(data, bytes, 0, (int)length);
            Console.WriteLine("BiCom send: " + Encoding.ASCII.GetString(bytes) + " " + option);
            return btConst.BTRET_OK;
        }
    }

    public static class Usb
    {
        private static int enable = 1;
        private static uint function = 0;
        private static uint storage = 0;
        private static int connectStatus = 1;

        public static int btUSBGetSetting(ref int enable, ref uint function, ref uint storage)
        {
            enable = Usb.enable;
            function = Usb.function;
            storage = Usb.storage;
            return btConst.BTRET_OK;
        }

        public static int btUSBOpen(uint function, uint storage)
        {
            Usb.enable = 1;
            Usb.function = function;
            Usb.storage = storage;
            return btConst.BTRET_OK;
        }

        public static int btUSBClose()
        {
            enable = 0;
            return btConst.BTRET_OK;
        }

        /// <summary>
        /// 1 while the terminal sits on the cradle.
        /// </summary>
        public static int btUSBGetConnectStatus(ref int status)
        {
            status = connectStatus;
            return btConst.BTRET_OK;
        }

        /// <summary>
        /// For tests: puts the terminal on the cradle (true) or takes it off (false).
        /// </summary>
        public static void SetOnCradle(bool onCradle)
        {
            connectStatus = onCradle ? 1 : 0;
        }
    }

    public static class KProtocol
    {
        public static int btCommListen(uint timeout, int port, StringBuilder logFile)
        {
            File.AppendAllText(logFile.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " listening for a PC\r\n");
            return btConst.BTRET_OK;
        }

        public static int btCommConnect(uint timeout, int port)
        {
            return btConst.BTRET_ERROR;
        }

        public static int btCommDisconnect(uint timeout, int port)
        {
            return btConst.BTRET_ERROR;
        }

        public static int btCommGetFile(StringBuilder remote, StringBuilder local, uint timeout, int port)
        {
            return btConst.BTRET_ERROR;
        }

        public static int btCommPutFile(StringBuilder local, StringBuilder remote, bool overWrite, bool createFolder, uint timeout, int port)
        {
            return btConst.BTRET_ERROR;
        }
    }
}
