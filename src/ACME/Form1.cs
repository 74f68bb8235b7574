/*
 * Empty main form; its constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace ACME
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
