/*
 * Drives the logged-in menu through its keys and buttons, checking that the matching and data sync
 * screens hide the menu while open, that it shows again on return, and that F4 on the menu closes
 * every form.
 */
using System.Windows.Forms;
using SCAN;
using Xunit;

namespace ACME.Tests
{
    public class MenuTests : App
    {
        [Fact]
        public void KeysOpenMatchingAndDataSyncAndComeBack()
        {
            Form_Menu menu = LogIn();
            Key(menu, Keys.F1);
            Form_Matching matching = Open<Form_Matching>();
            Assert.NotNull(matching);
            Assert.False(menu.Visible);
            Key(matching, Keys.F1);
            Assert.True(menu.Visible);

            // Data sync opens from its button, and F4 there disposes that screen instead of just
            // hiding it.
            Get<Button>(menu, "btnDatasync").PerformClick();
            Form_Datasync datasync = Open<Form_Datasync>();
            Assert.NotNull(datasync);
            Key(datasync, Keys.F4);
            Assert.True(menu.Visible);
            Assert.True(datasync.IsDisposed);
        }

        [Fact]
        public void AppCloseClosesEveryScreen()
        {
            Form_Menu menu = LogIn();
            Key(menu, Keys.F4);
            Assert.Empty(Application.OpenForms);
            // Takes the quit message that Application.Exit posts, which would end the next
            // test's message box at once.
            Application.DoEvents();
        }
    }
}
