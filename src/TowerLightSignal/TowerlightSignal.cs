/*
 * Wraps the terminal's Bluetooth calls for the signal tower: open the radio first, connect to the
 * address from the login form's settings, and close it at the end. Each method hands back the
 * library's status code, with BTRET_OK meaning success.
 */
using System.Windows.Forms;
using Bt.CommLib;
using Bt.LibDef;
using SCAN;

namespace TowerLightSignal
{
    /// <summary>
    /// The Bluetooth link to the signal tower whose address is the third field of Settings.csv.
    /// </summary>
    public class TowerlightSignal
    {
        public int OpenBluetooth()
        {
            return Bluetooth.btBluetoothOpen();
        }

        public int CloseBluetooth()
        {
            return Bluetooth.btBluetoothClose();
        }

        public int ConnectBluetooth()
        {
            BT_BLUETOOTH_TARGET target = new BT_BLUETOOTH_TARGET();
            target.name = "";
            target.addr = Form_Login._Form_LoginInstance.Settings[0][2];
            // Drops any link left from an earlier connect, so a repeated call starts from no
            // connection.
            BiCom.btBiComDisconnect();

            int ret = BiCom.btBiComConnect(target, 30000);
            // On failure the message is shown and the code is still returned, so the caller
            // decides whether to carry on.
            if (ret != btConst.BTRET_OK)
            {
                MessageBox.Show("Error Connect Bluetooth");
            }
            return ret;
        }
    }
}
