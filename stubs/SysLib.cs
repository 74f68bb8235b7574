// Stand-in for the terminal's Bt.SysLib: there is no buzzer or vibrator here, so both calls
// just succeed.
using Bt.CommLib;
using Bt.LibDef;

namespace Bt.SysLib
{
    public static class Device
    {
        public static int btBuzzer(int control, BT_BUZZER_PARAM param)
        {
            return btConst.BTRET_OK;
        }

        public static int btVibrator(int control, BT_VIBRATOR_PARAM param)
        {
            return btConst.BTRET_OK;
        }
    }
}
