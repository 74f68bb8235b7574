using System.Drawing;
using System.Windows.Forms;

namespace SCAN.resolution
{
    /// <summary>
    /// The layouts are drawn for a 480-pixel-wide screen; a 240-pixel-wide (QVGA) one gets them at
    /// half size.
    /// </summary>
    class ScreenSize
    {
        public static void VGAtoQVGA(Form form)
        {
            foreach (Control control in form.Controls)
            {
                control.Font = new Font(control.Font.FontFamily, control.Font.Size / 2, control.Font.Style);
                control.Location = new Point(control.Left / 2, control.Top / 2);
                control.Size = new Size(control.Width / 2, control.Height / 2);
            }
            form.ClientSize = new Size(form.ClientSize.Width / 2, form.ClientSize.Height / 2);
        }
    }
}
