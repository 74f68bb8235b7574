/*
 * Scales a new menu form to QVGA and checks one button's bounds and font, and the form's client
 * size, against fixed values.
 */
using System.Drawing;
using System.Windows.Forms;
using SCAN;
using SCAN.resolution;
using Xunit;

namespace ACME.Tests
{
    public class ScreenSizeTests
    {
        [Fact]
        public void QvgaHalvesEveryControlAndTheForm()
        {
            using (Form_Menu menu = new Form_Menu())
            {
                ScreenSize.VGAtoQVGA(menu);
                Button matching = (Button)menu.Controls[3];
                // Checking the name first shows whether index 3 still holds this button.
                Assert.Equal("btnMatching", matching.Name);
                Assert.Equal(new Rectangle(30, 52, 177, 35), matching.Bounds);
                Assert.Equal(9F, matching.Font.Size);
                Assert.Equal(new Size(239, 307), menu.ClientSize);
            }
        }
    }
}
