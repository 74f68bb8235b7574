namespace SCAN.lib
{
    class BtSysLib
    {
        /// <summary>
        /// Make a Buzzer sound.
        /// </summary>
        /// <param name="period">Buzzer Sound On / Off time (10ms-999ms)</param>
        /// <param name="count">Number of buzzer sound repetitions (1-99)</param>
        public static void  buzzerOn(uint period, uint count)
        {
            Bt.LibDef.BT_BUZZER_PARAM parm;
            parm = new Bt.LibDef.BT_BUZZER_PARAM();
            parm.dwOn = period;
            parm.dwOff = period;
            parm.dwCount = count;
            parm.bTone = 2;
            parm.bVolume = 3;
            Bt.SysLib.Device.btBuzzer(1, parm);
        }

        /// <summary>
        /// Uses the same on/off rule as buzzerOn: period is applied to both phases and repeated
        /// count times.
        /// </summary>
        public static void vibrateOn(uint period, uint count)
        {
            Bt.LibDef.BT_VIBRATOR_PARAM parm;
            parm = new Bt.LibDef.BT_VIBRATOR_PARAM();
            parm.dwOn = period;
            parm.dwOff = period;
            parm.dwCount = count;
            Bt.SysLib.Device.btVibrator(1, parm);
        }
    }
}
