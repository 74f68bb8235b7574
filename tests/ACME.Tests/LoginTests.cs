/*
 * Tests the login screen with OP01 and 1111, the pair App.LogIn also treats as valid. Login is
 * expected to open the menu and hide itself, a wrong password to show the error label, and a
 * failed tower connect to keep the login form open.
 */
using System.Windows.Forms;
using SCAN;
using Xunit;

namespace ACME.Tests
{
    public class LoginTests : App
    {
        [Fact]
        public void ScannedUserWithPasswordAndEnterOpensTheMenu()
        {
            // The stub delivers the scan synchronously through MessageWindow.Send, so the box is
            // filled by the next line.
            Bt.ScanLib.Control.Scan("OP01");
            Assert.Equal("OP01", Get<ComboBox>(login, "txtUsername").Text);
            Get<TextBox>(login, "txtPassword").Text = "1111";
            // Return is expected to log in just as the button does.
            Key(login, Keys.Return);
            Assert.NotNull(Open<Form_Menu>());
            Assert.False(login.Visible);
        }

        [Fact]
        public void WrongPasswordShowsInputError()
        {
            Get<ComboBox>(login, "txtUsername").Text = "OP01";
            Get<TextBox>(login, "txtPassword").Text = "9999";
            Get<Button>(login, "btnLogin").PerformClick();
            Assert.True(Get<Label>(login, "lblError").Visible);
            Assert.Null(Open<Form_Menu>());
        }

        [Fact]
        public void EmptyTowerAddressStaysOnLogin()
        {
            // A blank third field makes the BiCom stub refuse the connect, so ConnectBluetooth
            // shows its error.
            login.Settings[0][2] = "";
            Get<ComboBox>(login, "txtUsername").Text = "OP01";
            Get<TextBox>(login, "txtPassword").Text = "1111";
            Assert.Equal("Error Connect Bluetooth", Message(() => Get<Button>(login, "btnLogin").PerformClick()));
            Assert.Null(Open<Form_Menu>());
            Assert.True(login.Visible);
        }
    }
}
