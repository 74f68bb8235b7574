/*
 * Opens the settings screen from the menu and steps the tower link through close, connect, open
 * and close. It reads the link state from a zero-length send, which is expected to return zero
 * once connected and nonzero when closed.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bt.CommLib;
using SCAN;
using Xunit;

namespace ACME.Tests
{
    public class SettingsTests : App
    {
        /// <summary>
        /// The one-byte buffer gives the call a valid pointer for a zero-byte send, and finally
        /// frees it even if the call throws.
        /// </summary>
        static int Send()
        {
            IntPtr data = Marshal.AllocCoTaskMem(1);
            try
            {
                return BiCom.btBiComSend(data, 0, 0);
            }
            finally
            {
                Marshal.FreeCoTaskMem(data);
            }
        }

        [Fact]
        public void OpenConnectAndCloseTheTowerLink()
        {
            Form_Menu menu = LogIn();
            // The handler is private, so reflection calls it with the menu as the sender.
            typeof(Form_Menu).GetMethod("btnSetting_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { menu, EventArgs.Empty });
            Form_Settings settings = Open<Form_Settings>();

            Get<Button>(settings, "buttonClose").PerformClick();
            Assert.NotEqual(0, Send());
            Assert.Equal("Error Connect Bluetooth", Message(() => Get<Button>(settings, "buttonConnect").PerformClick()));
            Get<Button>(settings, "buttonOpen").PerformClick();
            Get<Button>(settings, "buttonConnect").PerformClick();
            Assert.Equal(0, Send());
            Get<Button>(settings, "buttonClose").PerformClick();
            Assert.NotEqual(0, Send());

            Key(settings, Keys.F4);
            Assert.True(menu.Visible);
        }
    }
}
